' 用法: cut.vbs "程序的完整路径" "建立快捷方式的目录"
' 在第二个参数所指的目录里建立指向第一个参数所指程序的快捷方式
Set args = WScript.Arguments
Set fso = CreateObject("Scripting.FileSystemObject")
Set shell = CreateObject("WScript.Shell")
Set link = shell.CreateShortcut(fso.BuildPath(args(1), fso.GetBaseName(args(0)) & ".lnk"))
link.TargetPath = args(0)
link.WorkingDirectory = fso.GetParentFolderName(args(0))
link.Save
