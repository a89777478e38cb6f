/*
 * A read-only help dialog. In InitializeComponent the 说明 constant is assigned to a scrolling
 * multiline box, and the Cancel-result button closes the dialog.
 */
using System;
using System.Windows.Forms;
namespace csmenuedt
{
	//使用说明窗体
	public class FormIntr : System.Windows.Forms.Form
	{
		public FormIntr()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(12, 12);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBox1.Size = new System.Drawing.Size(440, 320);
			this.textBox1.TabStop = false;
			this.textBox1.Text = 说明;
			// 
			// button1
			// 
			this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button1.Location = new System.Drawing.Point(377, 340);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 26);
			this.button1.TabIndex = 0;
			this.button1.Text = "关闭";
			// 
			// FormIntr
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.button1;
			this.ClientSize = new System.Drawing.Size(464, 378);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.button1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormIntr";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "使用说明";
			this.Load += new System.EventHandler(this.FormIntr_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		//各成员控件-----------------
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button button1;
		/// <summary>
		/// One compile-time string of sections, each headed with 【】 and separated by a blank line.
		/// Breaks are written as \r\n, which a Windows multiline TextBox breaks on. Embedded quotes
		/// are escaped with backslashes. The text describes shortcuts and menus, so it must be
		/// edited by hand when they change.
		/// </summary>
		private const string 说明 =
			"【打开菜单】\r\n" +
			"菜单文件|打开(Alt+D)可以打开一个菜单文件(commandmenu.txt),也可以把文本文件拖到左边的菜单树上。" +
			"在设置|系统设置中设好游戏目录以后,点\"定位游戏菜单\"即可打开游戏目录里的菜单。" +
			"\"生成1.5\"和\"生成1.6\"生成一份样例菜单;菜单文件|新建(Alt+X)清空当前的菜单。\r\n\r\n" +
			"【编辑标题和命令】\r\n" +
			"在左边的菜单树中选中一项,在右边修改它的选项标题和执行的命令。带有下级的项是弹出项,它没有命令。" +
			"标题和命令里不能使用双引号。\r\n\r\n" +
			"【菜单树的按键和右键菜单】\r\n" +
			"Insert在选中项后面插入一项,Shift+Insert在前面插入,Ctrl+Insert插入子级,Delete删除。" +
			"这些操作也都在右键菜单里。\r\n\r\n" +
			"【拖放、复制、剪切和粘贴】\r\n" +
			"把一项拖到另一项上,可以选择移至其上方、下方或作为其下属。" +
			"Ctrl+C复制,Ctrl+X剪切,Ctrl+V粘贴到选中项的上方、下方或作为其下属;剪切的项只能粘贴一次。\r\n\r\n" +
			"【命令向导】\r\n" +
			"点\"命令向导\"、双击命令输入框或按Alt+F打开。在查找框中输入命令名或说明中的字词,选中命令,填上参数后点\"添加\"(或双击该命令)," +
			"命令就加到执行的命令后面;点确定把结果写回命令输入框。向导中还可以向命令库加入新命令或删除所选命令," +
			"备份|初始化命令库将命令库还原成出厂时的状态。\r\n\r\n" +
			"【保存和应用到游戏】\r\n" +
			"菜单文件|保存(Ctrl+S)和另存为(Ctrl+A)保存菜单。\"应用到游戏\"把菜单写进游戏目录的cstrike_schinese或cstrike目录," +
			"\"启动游戏\"按系统设置中的运行参数启动游戏。点击窗口底部的文件链接查看文件,右击打开它所在的目录。\r\n\r\n" +
			"【备份】\r\n" +
			"开启自动备份时,打开文件和应用到游戏之前都会在程序目录的\"备份\"文件夹里留一份以日期时间命名的副本。" +
			"备份菜单里可以导入备份、备份当前文件和打开备份目录。\r\n\r\n" +
			"【设置】\r\n" +
			"配置颜色:编辑器各部分的颜色。生成格式:保存时的缩进、左括号位置、弹出项后的空行、弹出项的>标记和文件开头的注释。" +
			"系统设置:游戏目录、运行参数、自动备份、启动时打开上次的文件和保存的编码。恢复默认:还原所有设置。";

		private void FormIntr_Load(object sender, EventArgs e)
		{
			Form1.载入样式(this);
		}
	}
}
