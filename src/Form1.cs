/*
 * Loads a menu text file into treeView1 and writes it back out after editing. Each entry in the
 * file is either three quoted strings (key, title, command) or two quoted strings followed by a
 * brace block, and each becomes a tree node whose Text is the title and whose Tag holds the
 * command. The user edits titles and commands in the two text boxes and moves nodes with keys,
 * context menus, drag and drop, and a node clipboard. 生成文本 then rebuilds the text from the tree
 * using the output style in the settings, and WriteAllText1 saves it in the chosen encoding.
 * toolStripStatusLabel2 holds the current file path, which save, backup, folder and
 * button-enabling code all read. The static node fields carry a drag or copy/cut over to the later
 * click on contextMenuStrip2.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
namespace csmenuedt
{
	//主窗体
	public class Form1 : System.Windows.Forms.Form
	{
		public Form1()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls and wires their events. textBox2 reuses textBox1_KeyPress, so both
		/// boxes reject quotes. 取消_tn has no Click handler, so choosing it only closes
		/// contextMenuStrip2.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.前插兄弟ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.后插同级项ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.插入子级ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.复制_tn = new System.Windows.Forms.ToolStripMenuItem();
			this.剪切_tn = new System.Windows.Forms.ToolStripMenuItem();
			this.粘贴_tn = new System.Windows.Forms.ToolStripMenuItem();
			this.删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.treeView1 = new System.Windows.Forms.TreeView();
			this.label2 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.菜单文件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.新建ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.打开ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.另存为ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.编辑ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.打开备份ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.备份当前文件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.打开备份目录ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.初始化命令库ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.系统ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.生成格式ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.系统设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.恢复默认ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.帮助ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.创建快捷方式ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.桌面ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cS目录ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.手动选择ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.使用说明ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.关于ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.button3 = new System.Windows.Forms.Button();
			this.button5 = new System.Windows.Forms.Button();
			this.button6 = new System.Windows.Forms.Button();
			this.button4 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.button9 = new System.Windows.Forms.Button();
			this.button10 = new System.Windows.Forms.Button();
			this.button8 = new System.Windows.Forms.Button();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.button7 = new System.Windows.Forms.Button();
			this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.上_tn = new System.Windows.Forms.ToolStripMenuItem();
			this.下_tn = new System.Windows.Forms.ToolStripMenuItem();
			this.子_tn = new System.Windows.Forms.ToolStripMenuItem();
			this.取消_tn = new System.Windows.Forms.ToolStripMenuItem();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.contextMenuStrip1.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.contextMenuStrip2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.前插兄弟ToolStripMenuItem,
			this.后插同级项ToolStripMenuItem,
			this.插入子级ToolStripMenuItem,
			this.复制_tn,
			this.剪切_tn,
			this.粘贴_tn,
			this.删除ToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(196, 158);
			// 
			// 前插兄弟ToolStripMenuItem
			// 
			this.前插兄弟ToolStripMenuItem.Name = "前插兄弟ToolStripMenuItem";
			this.前插兄弟ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Insert)));
			this.前插兄弟ToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
			this.前插兄弟ToolStripMenuItem.Text = "前插一项";
			this.前插兄弟ToolStripMenuItem.ToolTipText = "在此结点的前面插入一个新的结点";
			this.前插兄弟ToolStripMenuItem.Click += new System.EventHandler(this.前插兄弟ToolStripMenuItem_Click);
			// 
			// 后插同级项ToolStripMenuItem
			// 
			this.后插同级项ToolStripMenuItem.Name = "后插同级项ToolStripMenuItem";
			this.后插同级项ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Insert;
			this.后插同级项ToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
			this.后插同级项ToolStripMenuItem.Text = "后插一项";
			this.后插同级项ToolStripMenuItem.ToolTipText = "在此结点的后面插入一个新结点";
			this.后插同级项ToolStripMenuItem.Click += new System.EventHandler(this.后插兄弟ToolStripMenuItem_Click);
			// 
			// 插入子级ToolStripMenuItem
			// 
			this.插入子级ToolStripMenuItem.Name = "插入子级ToolStripMenuItem";
			this.插入子级ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Insert)));
			this.插入子级ToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
			this.插入子级ToolStripMenuItem.Text = "插入子级";
			this.插入子级ToolStripMenuItem.ToolTipText = "在此结点上增加一个新的子结点";
			this.插入子级ToolStripMenuItem.Click += new System.EventHandler(this.插入子级ToolStripMenuItem_Click);
			// 
			// 复制_tn
			// 
			this.复制_tn.Name = "复制_tn";
			this.复制_tn.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
			this.复制_tn.Size = new System.Drawing.Size(195, 22);
			this.复制_tn.Text = "复制";
			this.复制_tn.Click += new System.EventHandler(this.复制tn_Click);
			// 
			// 剪切_tn
			// 
			this.剪切_tn.Name = "剪切_tn";
			this.剪切_tn.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
			this.剪切_tn.Size = new System.Drawing.Size(195, 22);
			this.剪切_tn.Text = "剪切";
			this.剪切_tn.Click += new System.EventHandler(this.剪切tn_Click);
			// 
			// 粘贴_tn
			// 
			this.粘贴_tn.Name = "粘贴_tn";
			this.粘贴_tn.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
			this.粘贴_tn.Size = new System.Drawing.Size(195, 22);
			this.粘贴_tn.Text = "粘贴";
			this.粘贴_tn.ToolTipText = "粘贴到选定结点的指定位置";
			this.粘贴_tn.Click += new System.EventHandler(this.粘贴tn_Click);
			// 
			// 删除ToolStripMenuItem
			// 
			this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
			this.删除ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
			this.删除ToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
			this.删除ToolStripMenuItem.Text = "删除";
			this.删除ToolStripMenuItem.ToolTipText = "删除此结点";
			this.删除ToolStripMenuItem.Click += new System.EventHandler(this.删除ToolStripMenuItem_Click);
			// 
			// treeView1
			// 
			this.treeView1.AllowDrop = true;
			this.treeView1.Location = new System.Drawing.Point(12, 33);
			this.treeView1.Name = "treeView1";
			this.treeView1.PathSeparator = "/";
			this.treeView1.Size = new System.Drawing.Size(258, 332);
			this.treeView1.TabIndex = 0;
			this.treeView1.TabStop = false;
			this.treeView1.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeView1_DragDrop);
			this.treeView1.DragOver += new System.Windows.Forms.DragEventHandler(this.treeView1_DragOver);
			this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
			this.treeView1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseUp);
			this.treeView1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.treeView1_KeyPress);
			this.treeView1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.treeView1_KeyUp);
			this.treeView1.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeView1_ItemDrag);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(276, 33);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(59, 12);
			this.label2.TabIndex = 2;
			this.label2.Text = "选项标题:";
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(336, 28);
			this.textBox1.MaxLength = 32;
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(154, 21);
			this.textBox1.TabIndex = 3;
			this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
			this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(276, 59);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(71, 12);
			this.label3.TabIndex = 2;
			this.label3.Text = "执行的命令:";
			// 
			// textBox2
			// 
			this.textBox2.Enabled = false;
			this.textBox2.Location = new System.Drawing.Point(278, 74);
			this.textBox2.Multiline = true;
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(215, 78);
			this.textBox2.TabIndex = 4;
			this.textBox2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBox2_MouseDoubleClick);
			this.textBox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
			this.textBox2.TextChanged += new System.EventHandler(this.textBox2_TextChanged);
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.菜单文件ToolStripMenuItem,
			this.编辑ToolStripMenuItem,
			this.设置ToolStripMenuItem,
			this.帮助ToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(505, 24);
			this.menuStrip1.TabIndex = 8;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// 菜单文件ToolStripMenuItem
			// 
			this.菜单文件ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.新建ToolStripMenuItem,
			this.打开ToolStripMenuItem1,
			this.保存ToolStripMenuItem,
			this.另存为ToolStripMenuItem});
			this.菜单文件ToolStripMenuItem.Name = "菜单文件ToolStripMenuItem";
			this.菜单文件ToolStripMenuItem.Size = new System.Drawing.Size(65, 20);
			this.菜单文件ToolStripMenuItem.Text = "菜单文件";
			// 
			// 新建ToolStripMenuItem
			// 
			this.新建ToolStripMenuItem.Name = "新建ToolStripMenuItem";
			this.新建ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.X)));
			this.新建ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.新建ToolStripMenuItem.Text = "新建";
			this.新建ToolStripMenuItem.ToolTipText = "建立一个空白菜单";
			this.新建ToolStripMenuItem.Click += new System.EventHandler(this.新建ToolStripMenuItem_Click);
			// 
			// 打开ToolStripMenuItem1
			// 
			this.打开ToolStripMenuItem1.Name = "打开ToolStripMenuItem1";
			this.打开ToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D)));
			this.打开ToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
			this.打开ToolStripMenuItem1.Text = "打开";
			this.打开ToolStripMenuItem1.ToolTipText = "打开一个已有的菜单文件";
			this.打开ToolStripMenuItem1.Click += new System.EventHandler(this.打开ToolStripMenuItem_Click);
			// 
			// 保存ToolStripMenuItem
			// 
			this.保存ToolStripMenuItem.Name = "保存ToolStripMenuItem";
			this.保存ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
			this.保存ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.保存ToolStripMenuItem.Text = "保存";
			this.保存ToolStripMenuItem.ToolTipText = "保存所作的变更";
			this.保存ToolStripMenuItem.Click += new System.EventHandler(this.保存tn_Click);
			// 
			// 另存为ToolStripMenuItem
			// 
			this.另存为ToolStripMenuItem.Name = "另存为ToolStripMenuItem";
			this.另存为ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
			this.另存为ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.另存为ToolStripMenuItem.Text = "另存为";
			this.另存为ToolStripMenuItem.ToolTipText = "保存到别的地方";
			this.另存为ToolStripMenuItem.Click += new System.EventHandler(this.另存为ToolStripMenuItem_Click);
			// 
			// 编辑ToolStripMenuItem
			// 
			this.编辑ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.打开备份ToolStripMenuItem,
			this.备份当前文件ToolStripMenuItem,
			this.打开备份目录ToolStripMenuItem,
			this.初始化命令库ToolStripMenuItem});
			this.编辑ToolStripMenuItem.Name = "编辑ToolStripMenuItem";
			this.编辑ToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
			this.编辑ToolStripMenuItem.Text = "备份";
			// 
			// 打开备份ToolStripMenuItem
			// 
			this.打开备份ToolStripMenuItem.Name = "打开备份ToolStripMenuItem";
			this.打开备份ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.打开备份ToolStripMenuItem.Text = "导入备份";
			this.打开备份ToolStripMenuItem.ToolTipText = "浏览备份文件导入到这里";
			this.打开备份ToolStripMenuItem.Click += new System.EventHandler(this.打开备份ToolStripMenuItem_Click);
			// 
			// 备份当前文件ToolStripMenuItem
			// 
			this.备份当前文件ToolStripMenuItem.Name = "备份当前文件ToolStripMenuItem";
			this.备份当前文件ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.备份当前文件ToolStripMenuItem.Text = "备份当前文件";
			this.备份当前文件ToolStripMenuItem.ToolTipText = "程序默认会自动建立备份而并不需要你手动备份";
			this.备份当前文件ToolStripMenuItem.Click += new System.EventHandler(this.备份当前文件ToolStripMenuItem_Click);
			// 
			// 打开备份目录ToolStripMenuItem
			// 
			this.打开备份目录ToolStripMenuItem.Name = "打开备份目录ToolStripMenuItem";
			this.打开备份目录ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.打开备份目录ToolStripMenuItem.Text = "打开备份目录";
			this.打开备份目录ToolStripMenuItem.ToolTipText = "浏览备份目录";
			this.打开备份目录ToolStripMenuItem.Click += new System.EventHandler(this.打开备份目录ToolStripMenuItem_Click);
			// 
			// 初始化命令库ToolStripMenuItem
			// 
			this.初始化命令库ToolStripMenuItem.Name = "初始化命令库ToolStripMenuItem";
			this.初始化命令库ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.初始化命令库ToolStripMenuItem.Text = "初始化命令库";
			this.初始化命令库ToolStripMenuItem.ToolTipText = "将命令库还原成出厂时的状态(慎用!)";
			this.初始化命令库ToolStripMenuItem.Click += new System.EventHandler(this.初始化命令库ToolStripMenuItem_Click);
			// 
			// 设置ToolStripMenuItem
			// 
			this.设置ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.系统ToolStripMenuItem,
			this.生成格式ToolStripMenuItem,
			this.系统设置ToolStripMenuItem,
			this.恢复默认ToolStripMenuItem});
			this.设置ToolStripMenuItem.Name = "设置ToolStripMenuItem";
			this.设置ToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
			this.设置ToolStripMenuItem.Text = "设置";
			// 
			// 系统ToolStripMenuItem
			// 
			this.系统ToolStripMenuItem.Name = "系统ToolStripMenuItem";
			this.系统ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.系统ToolStripMenuItem.Text = "配置颜色";
			this.系统ToolStripMenuItem.ToolTipText = "配置此编辑器的颜色";
			this.系统ToolStripMenuItem.Click += new System.EventHandler(this.配色ToolStripMenuItem_Click);
			// 
			// 生成格式ToolStripMenuItem
			// 
			this.生成格式ToolStripMenuItem.Name = "生成格式ToolStripMenuItem";
			this.生成格式ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.生成格式ToolStripMenuItem.Text = "生成格式";
			this.生成格式ToolStripMenuItem.ToolTipText = "设置自己偏爱的目标文本样式";
			this.生成格式ToolStripMenuItem.Click += new System.EventHandler(this.生成格式ToolStripMenuItem_Click);
			// 
			// 系统设置ToolStripMenuItem
			// 
			this.系统设置ToolStripMenuItem.Name = "系统设置ToolStripMenuItem";
			this.系统设置ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.系统设置ToolStripMenuItem.Text = "系统设置";
			this.系统设置ToolStripMenuItem.ToolTipText = "配置游戏路径等相关设置";
			this.系统设置ToolStripMenuItem.Click += new System.EventHandler(this.系统设置Tn_Click);
			// 
			// 恢复默认ToolStripMenuItem
			// 
			this.恢复默认ToolStripMenuItem.Name = "恢复默认ToolStripMenuItem";
			this.恢复默认ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.恢复默认ToolStripMenuItem.Text = "恢复默认";
			this.恢复默认ToolStripMenuItem.ToolTipText = "将设置还原成出厂设置...";
			this.恢复默认ToolStripMenuItem.Click += new System.EventHandler(this.恢复默认ToolStripMenuItem_Click);
			// 
			// 帮助ToolStripMenuItem
			// 
			this.帮助ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.创建快捷方式ToolStripMenuItem,
			this.使用说明ToolStripMenuItem,
			this.关于ToolStripMenuItem});
			this.帮助ToolStripMenuItem.Name = "帮助ToolStripMenuItem";
			this.帮助ToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
			this.帮助ToolStripMenuItem.Text = "帮助";
			// 
			// 创建快捷方式ToolStripMenuItem
			// 
			this.创建快捷方式ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.桌面ToolStripMenuItem,
			this.cS目录ToolStripMenuItem,
			this.手动选择ToolStripMenuItem});
			this.创建快捷方式ToolStripMenuItem.Name = "创建快捷方式ToolStripMenuItem";
			this.创建快捷方式ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.创建快捷方式ToolStripMenuItem.Text = "创建快捷方式";
			this.创建快捷方式ToolStripMenuItem.ToolTipText = "创建此编辑器的快捷方式";
			// 
			// 桌面ToolStripMenuItem
			// 
			this.桌面ToolStripMenuItem.Name = "桌面ToolStripMenuItem";
			this.桌面ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
			this.桌面ToolStripMenuItem.Text = "桌面";
			this.桌面ToolStripMenuItem.Click += new System.EventHandler(this.桌面ToolStripMenuItem_Click);
			// 
			// cS目录ToolStripMenuItem
			// 
			this.cS目录ToolStripMenuItem.Name = "cS目录ToolStripMenuItem";
			this.cS目录ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
			this.cS目录ToolStripMenuItem.Text = "CS根目录";
			this.cS目录ToolStripMenuItem.Click += new System.EventHandler(this.cS目录ToolStripMenuItem_Click);
			// 
			// 手动选择ToolStripMenuItem
			// 
			this.手动选择ToolStripMenuItem.Name = "手动选择ToolStripMenuItem";
			this.手动选择ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
			this.手动选择ToolStripMenuItem.Text = "手动选择";
			this.手动选择ToolStripMenuItem.Click += new System.EventHandler(this.手动选择ToolStripMenuItem_Click);
			// 
			// 使用说明ToolStripMenuItem
			// 
			this.使用说明ToolStripMenuItem.Name = "使用说明ToolStripMenuItem";
			this.使用说明ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
			this.使用说明ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.使用说明ToolStripMenuItem.Text = "使用说明";
			this.使用说明ToolStripMenuItem.Click += new System.EventHandler(this.使用说明ToolStripMenuItem_Click);
			// 
			// 关于ToolStripMenuItem
			// 
			this.关于ToolStripMenuItem.Name = "关于ToolStripMenuItem";
			this.关于ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F2;
			this.关于ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.关于ToolStripMenuItem.Text = "关于";
			this.关于ToolStripMenuItem.Click += new System.EventHandler(this.关于ToolStripMenuItem_Click);
			// 
			// toolTip1
			// 
			this.toolTip1.ShowAlways = true;
			// 
			// button3
			// 
			this.button3.Enabled = false;
			this.button3.Location = new System.Drawing.Point(278, 352);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(91, 28);
			this.button3.TabIndex = 10;
			this.button3.Text = "打开菜单目录";
			this.toolTip1.SetToolTip(this.button3, "打开当前菜单文件所在的目录\r\n还可以用右键点击底部显示的文件链接打开");
			this.button3.UseVisualStyleBackColor = true;
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// button5
			// 
			this.button5.Location = new System.Drawing.Point(278, 158);
			this.button5.Name = "button5";
			this.button5.Size = new System.Drawing.Size(75, 31);
			this.button5.TabIndex = 14;
			this.button5.Text = "应用到游戏";
			this.toolTip1.SetToolTip(this.button5, "将现在你编辑的菜单保存到设置好的游戏目录");
			this.button5.UseVisualStyleBackColor = true;
			this.button5.Click += new System.EventHandler(this.button5_Click);
			// 
			// button6
			// 
			this.button6.Location = new System.Drawing.Point(405, 158);
			this.button6.Name = "button6";
			this.button6.Size = new System.Drawing.Size(88, 41);
			this.button6.TabIndex = 15;
			this.button6.Text = "命令向导(&F)";
			this.toolTip1.SetToolTip(this.button6, "点击来查询想完成指定操作的命令\r\n快捷方式1:双击上面的命令输入框\r\n快捷方式2:Alt+F\r\n");
			this.button6.UseVisualStyleBackColor = true;
			this.button6.Click += new System.EventHandler(this.button6_Click);
			// 
			// button4
			// 
			this.button4.Location = new System.Drawing.Point(418, 339);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(75, 41);
			this.button4.TabIndex = 13;
			this.button4.Text = "启动游戏";
			this.toolTip1.SetToolTip(this.button4, "进入游戏来看看自己的成果吧");
			this.button4.UseVisualStyleBackColor = true;
			this.button4.Click += new System.EventHandler(this.button4_Click);
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(278, 225);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(91, 29);
			this.button2.TabIndex = 13;
			this.button2.Text = "定位游戏菜单";
			this.toolTip1.SetToolTip(this.button2, "设置好游戏路径以后\r\n点此按钮来搜索并打开游戏目录的菜单");
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// button9
			// 
			this.button9.Location = new System.Drawing.Point(6, 21);
			this.button9.Name = "button9";
			this.button9.Size = new System.Drawing.Size(69, 25);
			this.button9.TabIndex = 13;
			this.button9.Text = "生成1.5";
			this.toolTip1.SetToolTip(this.button9, "生成一份功能简洁的英文菜单");
			this.button9.UseVisualStyleBackColor = true;
			this.button9.Click += new System.EventHandler(this.button9_Click);
			// 
			// button10
			// 
			this.button10.Enabled = false;
			this.button10.Location = new System.Drawing.Point(278, 318);
			this.button10.Name = "button10";
			this.button10.Size = new System.Drawing.Size(91, 28);
			this.button10.TabIndex = 10;
			this.button10.Text = "查看菜单文件";
			this.toolTip1.SetToolTip(this.button10, "用记事本打开菜单文件\r\n另:左击底部的文件链接来打开");
			this.button10.UseVisualStyleBackColor = true;
			this.button10.Click += new System.EventHandler(this.button10_Click);
			// 
			// button8
			// 
			this.button8.Location = new System.Drawing.Point(136, 21);
			this.button8.Name = "button8";
			this.button8.Size = new System.Drawing.Size(69, 25);
			this.button8.TabIndex = 13;
			this.button8.Text = "生成1.6";
			this.toolTip1.SetToolTip(this.button8, "生成一份功能简洁的中文菜单");
			this.button8.UseVisualStyleBackColor = true;
			this.button8.Click += new System.EventHandler(this.button8_Click);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.Filter = "菜单文本文件(*.txt)|*.txt";
			this.openFileDialog1.Title = "浏览菜单文件(commandmenu.txt)";
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripStatusLabel1,
			this.toolStripStatusLabel2});
			this.statusStrip1.Location = new System.Drawing.Point(0, 386);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(505, 22);
			this.statusStrip1.TabIndex = 12;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.ForeColor = System.Drawing.Color.Black;
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(35, 17);
			this.toolStripStatusLabel1.Text = "路径:";
			this.toolStripStatusLabel1.ToolTipText = "111";
			// 
			// toolStripStatusLabel2
			// 
			this.toolStripStatusLabel2.IsLink = true;
			this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
			this.toolStripStatusLabel2.Size = new System.Drawing.Size(17, 17);
			this.toolStripStatusLabel2.Text = "空";
			this.toolStripStatusLabel2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.toolStripStatusLabel2_MouseUp);
			this.toolStripStatusLabel2.TextChanged += new System.EventHandler(this.toolStripStatusLabel2_TextChanged);
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.Filter = "CS菜单文件(*.txt)|*.txt";
			this.saveFileDialog1.Title = "保存菜单文件";
			// 
			// button7
			// 
			this.button7.Location = new System.Drawing.Point(421, 225);
			this.button7.Name = "button7";
			this.button7.Size = new System.Drawing.Size(72, 29);
			this.button7.TabIndex = 16;
			this.button7.Text = "小提示";
			this.button7.UseVisualStyleBackColor = true;
			this.button7.Click += new System.EventHandler(this.button7_Click);
			// 
			// contextMenuStrip2
			// 
			this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.上_tn,
			this.下_tn,
			this.子_tn,
			this.取消_tn});
			this.contextMenuStrip2.Name = "contextMenuStrip2";
			this.contextMenuStrip2.Size = new System.Drawing.Size(155, 92);
			// 
			// 上_tn
			// 
			this.上_tn.Name = "上_tn";
			this.上_tn.Size = new System.Drawing.Size(154, 22);
			this.上_tn.Text = "置于此结点上面";
			this.上_tn.Click += new System.EventHandler(this.移动至此结点上面ToolStripMenuItem_Click);
			// 
			// 下_tn
			// 
			this.下_tn.Name = "下_tn";
			this.下_tn.Size = new System.Drawing.Size(154, 22);
			this.下_tn.Text = "置于此结点下面";
			this.下_tn.Click += new System.EventHandler(this.移至此结点下面ToolStripMenuItem_Click);
			// 
			// 子_tn
			// 
			this.子_tn.Name = "子_tn";
			this.子_tn.Size = new System.Drawing.Size(154, 22);
			this.子_tn.Text = "作为此结点下属";
			this.子_tn.Click += new System.EventHandler(this.作为此结点下属ToolStripMenuItem_Click);
			// 
			// 取消_tn
			// 
			this.取消_tn.Name = "取消_tn";
			this.取消_tn.Size = new System.Drawing.Size(154, 22);
			this.取消_tn.Text = "取消";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.button8);
			this.groupBox1.Controls.Add(this.button9);
			this.groupBox1.Location = new System.Drawing.Point(279, 260);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(211, 52);
			this.groupBox1.TabIndex = 17;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "样例菜单生成";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(10, 368);
			this.label1.Name = "label1";
			this.label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label1.Size = new System.Drawing.Size(35, 12);
			this.label1.TabIndex = 18;
			this.label1.Text = "状态:";
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(505, 408);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.treeView1);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.button6);
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.menuStrip1);
			this.Controls.Add(this.button7);
			this.Controls.Add(this.button3);
			this.Controls.Add(this.button10);
			this.Controls.Add(this.button4);
			this.Controls.Add(this.button5);
			this.Controls.Add(this.button2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MainMenuStrip = this.menuStrip1;
			this.MaximizeBox = false;
			this.Name = "Form1";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "CS游戏菜单编辑器1.4测试版";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
			this.Load += new System.EventHandler(this.Form1_Load);
			this.contextMenuStrip1.ResumeLayout(false);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.contextMenuStrip2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		//各成员控件-----------------
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// A node's Text is the menu title; for a leaf, Tag holds the command string.
		/// </summary>
		private System.Windows.Forms.TreeView treeView1;
		/// <summary>
		/// The open popup node while parsing: 解析结点 adds new nodes under it, null means the root
		/// level, and each '}' moves it to its parent.
		/// </summary>
		private System.Windows.Forms.TreeNode 分级;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem 菜单文件ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 新建ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 打开ToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem 保存ToolStripMenuItem;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem 前插兄弟ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 插入子级ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 删除ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 帮助ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 使用说明ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 关于ToolStripMenuItem;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.ToolStripMenuItem 另存为ToolStripMenuItem;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.ToolStripMenuItem 设置ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 系统ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 生成格式ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 后插同级项ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 恢复默认ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 系统设置ToolStripMenuItem;
		/// <summary>
		/// Its Text is the path of the current menu file, or empty when there is none; an empty
		/// value makes saving ask for a path and disables button3 and button10.
		/// </summary>
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
		private System.Windows.Forms.ToolStripMenuItem 编辑ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 打开备份ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 备份当前文件ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 打开备份目录ToolStripMenuItem;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.Button button4;
		private System.Windows.Forms.Button button5;
		private System.Windows.Forms.Button button6;
		private System.Windows.Forms.Button button7;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
		private System.Windows.Forms.ToolStripMenuItem 上_tn;
		private System.Windows.Forms.ToolStripMenuItem 下_tn;
		private System.Windows.Forms.ToolStripMenuItem 子_tn;
		private System.Windows.Forms.ToolStripMenuItem 取消_tn;
		private System.Windows.Forms.ToolStripMenuItem 复制_tn;
		private System.Windows.Forms.ToolStripMenuItem 剪切_tn;
		private System.Windows.Forms.ToolStripMenuItem 粘贴_tn;
		private System.Windows.Forms.ToolStripMenuItem 创建快捷方式ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 桌面ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem cS目录ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 手动选择ToolStripMenuItem;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.ToolStripMenuItem 初始化命令库ToolStripMenuItem;
		private System.Windows.Forms.Button button9;
		private System.Windows.Forms.Button button10;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button button8;
		private System.Windows.Forms.Label label1;
		//全局变量-------------------
		public static System.Text.Encoding 中文编码 = System.Text.Encoding.GetEncoding(936);
		public static System.Text.Encoding UTF8编码 = System.Text.Encoding.UTF8;
		/// <summary>
		/// Base folder for the backup folder, template files, command library and shortcut script.
		/// </summary>
		public static string 程序目录 =System.Windows.Forms.Application.StartupPath;
		//模板的名字----------------------------------
		public static string 模板文件名15= "normal15.bak";
		/// <summary>
		/// The templates are ordinary menu text, loaded through 打开 by 生成样例.
		/// </summary>
		public static string 模板文件名16= "normal16.bak";
		//局部变量-------------------
		private	static csmenuedt.Properties.Settings uset = csmenuedt.Properties.Settings.Default;
        //拖放，复制相关
        static TreeNode 原结点 = null;
        /// <summary>
        /// Set by treeView1_DragDrop and read when a contextMenuStrip2 item is clicked; a non-null
        /// 原结点 there means a move rather than a paste.
        /// </summary>
        static TreeNode 目标结点 = null;
        /// <summary>
        /// Holds a reference to the node, not a copy; the clone is made at paste time, so edits
        /// made to the node before pasting show up in the pasted copy.
        /// </summary>
        static TreeNode 剪切板 = null;
        /// <summary>
        /// When true, a paste clears 剪切板, so a cut node can be pasted once while a copied one can
        /// be pasted repeatedly.
        /// </summary>
        static bool iscut = false;
		//方法列表-----------
		//确认对话框
		public static bool 确认框(string 文本,string 标题)
		{
			// Only OK returns true; closing the box counts as Cancel.
			return (MessageBox.Show(文本,标题,MessageBoxButtons.OKCancel)==DialogResult.OK);
		}
		//加载样式
		private static void 载入样式1(System.Windows.Forms.Control c)
		{
			// Labels, check boxes and radio buttons get only a text colour; buttons and text
			// inputs get text and background colours.
			if(c is System.Windows.Forms.Label||c is System.Windows.Forms.CheckBox||c is System.Windows.Forms.RadioButton)
			{
				c.ForeColor=uset.Label_Clr;
			}
			else if(c is System.Windows.Forms.Button)
			{
				c.ForeColor=uset.Button_Clr;
				c.BackColor=uset.Button_BkClr;
			}
			else if(c is System.Windows.Forms.TextBox ||c is System.Windows.Forms.ComboBox)
			{
				c.ForeColor=uset.Text_Clr;
				c.BackColor=uset.Text_BkClr;
			}
			// Recursion reaches nested controls such as the buttons inside groupBox1, even though
			// the group box itself matches none of the types above.
			if(c.Controls!=null)
			{
				foreach(Control t in c.Controls)
				{
					载入样式1(t);
				}
			}
		}
		/// <summary>
		/// Called on load, after the colour dialog and after a settings reset; the tree and status
		/// strip colours come from data bindings instead.
		/// </summary>
		public static void 载入样式(System.Windows.Forms.Form f)
		{
			f.BackColor = uset.Form_BkClr;
			foreach(Control c in f.Controls)
			{
				载入样式1(c);
			}
		}
		//将文件解析成菜单树形图
		//第二个双引号里是标题，第三个双引号是命令，命令可以为空，层级可用{ }
		//清除代码中无用的制表\换行\空格等，还有注释行，不改变引号中的内容
		private void 清理(ref string s)
		{
			// Splits into non-empty lines and trims each. It cuts each line at the first "//" met
			// after an even number of quote characters, so slashes inside a quoted string survive:
			// in "2" "a//b" "" the count is 3 at the slashes. The lines are then joined with no
			// separator, which works because the regexes in 解析文本 allow zero whitespace between
			// quoted strings.
			string[] sl;
			int i, j,k, l, x;
			s = s.Trim();
			sl = s.Split(new char[] { '\r', '\n' }
				, System.StringSplitOptions.RemoveEmptyEntries);
			s = "";//here for rewriting s
			//每行去掉注释部分
			for (i = 0; i < sl.Length; i++)
			{
				sl[i] = sl[i].Trim();
				k = 0;
				l = sl[i].Length;
				x = -1;//定位注释的位置
				for (j = 0; j < l; j++)
				{
					if (sl[i][j] == '"') k++; else if (sl[i][j] == '/' && j < l - 1 && sl[i][j + 1] == '/' && k % 2 == 0)
					{
						x = j;
						break;
					}
				}
				if (x!= -1) sl[i] = sl[i].Remove(x).TrimEnd();
			}
			//拼合		
			foreach (string t in sl) s = s + t;
		}
		//将字符串s加到指针结点
		private void 解析结点(ref TreeNode 指针结点,bool 叶子,string s)
		{
			// Records quote positions in x; only 解析文本 calls this, with a regex match. An r1 match
			// has six quotes, so x[2]..x[3] bound the title and x[4]..x[5] the command, and the
			// key pair x[0]..x[1] is dropped. An r2 match has four quotes. Example: in "1" "Buy >"
			// { the quotes sit at 0, 2, 4 and 10, giving Substring(5, 5) = "Buy >".
			System.Windows.Forms.TreeNode n=new System.Windows.Forms.TreeNode("空结点");
			int i = -1;
			int j = 0;
			n.ContextMenuStrip = this.contextMenuStrip1;
			int[] x = new int[6];
			if (叶子)
			{
				//找出每个双引号符的位置
				while ((i = s.IndexOf('"', i+1)) != -1) x[j++] = i;
				n.Text = s.Substring(x[2] + 1, x[3] - x[2] - 1);
				n.Tag = s.Substring(x[4] + 1, x[5] - x[4] - 1);
				if (分级 != null) 分级.Nodes.Add(n);
				else treeView1.Nodes.Add(n);
			}
			else
			{
				//找出每个双引号符的位置
				while ((i = s.IndexOf('"', i + 1)) != -1) x[j++] = i;
				n.Text = s.Substring(x[2] + 1, x[3] - x[2] - 1);
				if (分级 != null) 分级.Nodes.Add(n);
				else treeView1.Nodes.Add(n);
				// The popup becomes the current level, so the entries that follow, up to the
				// matching '}', are added under it.
				分级=n;
			}
			//从标签中去掉箭头符号
			string s1=n.Text;
			// A trailing " >" marks a popup in the file; it is stripped here, and 遍历结点 adds it
			// back when 弹出标记 is set.
			if(s1.EndsWith(" >"))n.Text=s1.Substring(0,s1.Length-2);
			指针结点 = n;
		}
		//将文件解析成菜单树,返回解析中的所遇问题报告
		private string 解析文本(string s)
		{
			// Starts from an empty tree and root level so a second load does not nest under old
			// nodes.
			treeView1.Nodes.Clear();
			分级 = null;
			//清理：去掉注释行，无用的空格制表制回车行
			清理(ref s);
			//正则，用于定位菜单项的两种形式
			Regex r1 = new Regex("\"[^\"]+\"\\s*\"[^\"]+\"\\s*\"[^\"]*\"",RegexOptions.Compiled);
			// r2 matches a popup header: two non-empty quoted strings followed by '{'.
			Regex r2 = new Regex("\"[^\"]+\"\\s*\"[^\"]+\"\\s*{", RegexOptions.Compiled);
			string re = "";
			int i = 0;
			int l=s.Length;
			System.Windows.Forms.TreeNode 指针结点=null;
			// Each pass either consumes a '}' at i or the earlier of the next r1 and r2 matches.
			// Text between i and a match is skipped without a report, and the loop ends quietly
			// when neither regex matches again.
			while (i < l)
			{
				if (s[i] =='}')
				{
					// A '}' with no open level is the only reported problem; parsing stops there
					// and keeps the nodes already built.
					if(指针结点==null||分级==null)
					{
						// Shows about 20 characters around the brace. Example: length 15 and i = 3
						// give a = 0 and b = 14, so Substring(0, 14).
						int a = i - 10;
						int b = 20;
						if (a < 0) a = 0;
						if (a + b > s.Length - 1)b = s.Length - a-1;						
						re = re + "文本:\r\n" + s.Substring(a, b) + "\r\n前后出现意外的}号...!\r\n";
						break;
					}
					分级 = 分级.Parent;
					指针结点 = 指针结点.Parent;
					++i;
					continue;
				}		
				Match m1 = r1.Match(s, i);
				Match m2 = r2.Match(s, i);
				if (!m1.Success && !m2.Success) break;
				// m2.Index is not meaningful when m2 failed, so the !m2.Success test lets a lone
				// leaf match win.
				if (m1.Success&&(m1.Index < m2.Index||!m2.Success))
				{
					解析结点(ref 指针结点,true,m1.Value);
					i = m1.Index + m1.Length;
				}
				else
				{
					解析结点(ref 指针结点,false,m2.Value);
					i = m2.Index + m2.Length;
				}
				
			}
			return re;
		}
		//从结点节点开始递归遍历,同时按顺序将其生成命令文本
		private void 遍历结点(ref string 目标文本,TreeNode 结点, int 深度)
		{
			// A null node means the roots. Output lines are built with "\n", and 生成文本 converts
			// them to "\r\n" at the end.
			TreeNodeCollection col = 结点==null?treeView1.Nodes:结点.Nodes;

			int n = col.Count;
			string s;
			for(int i=0;i<n;i=i+1)
			{
				TreeNode nd=col[i] as System.Windows.Forms.TreeNode;						
				s="";
				// Indent rule: 缩进符 0 gives one tab per depth, a positive value gives that many
				// spaces per depth, and a negative value gives none.
				if(uset.缩进符==0)
					for(int k=0;k<深度;k=k+1)
						s=s+"\t";
				else if(uset.缩进符>0)
					for(int k=0;k<深度*uset.缩进符;k=k+1)
						s=s+" ";
				目标文本=目标文本+s;
				if(nd.Nodes.Count>0)
				{
					// Keys are (i+1)%10, so items 1 to 9 get "1" to "9", the tenth gets "0" and an
					// eleventh gets "1" again.
					目标文本=目标文本+"\""+(i+1)%10+"\" \""+nd.Text;
					目标文本=目标文本+(uset.弹出标记&&(!nd.Text.EndsWith(" >"))?" >\"":"\"");
					// When 左括号紧随 is false, the brace goes on its own line at the same indent as
					// the popup.
					if(!uset.左括号紧随)
						目标文本=目标文本+"\n"+s;
					目标文本=目标文本+"{\n";
					遍历结点(ref 目标文本,nd,深度+1);
					目标文本=目标文本+s+"}\n";
					if(uset.同级空行)
						目标文本=目标文本+"\n";
				}
				else
				{
					// Leaf example: depth 1, 缩进符 4, second item "Buy" with Tag "buy" gives four
					// spaces then "2" "Buy" "buy". A null Tag is written as an empty command.
					目标文本=目标文本+"\""+(i+1)%10+"\" \""+nd.Text+"\" ";
					目标文本=目标文本+"\""+(nd.Tag==null?"":nd.Tag.ToString())+"\"\n";
				}
			}
		}
		//生成文本
		private string 生成文本()
		{
			// Each header line gets "//", including lines after a CRLF inside the setting text,
			// and a blank line follows whenever either header is present.
			string res=uset.用户注释启用?"//"+uset.用户注释.Replace("\r\n","\n//")+'\n':"";
			if(uset.系统注释启用)
				res=res+"//"+uset.系统注释.Replace("\r\n","\n//")+'\n';
			if(uset.用户注释启用||uset.系统注释启用)
				res=res+'\n';
			遍历结点(ref res,null, 0);
			res=res.Replace("\n","\r\n");
			return res;
		}
		private void treeView1_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			textBox1.Text=e.Node.Text;
			textBox1.Enabled=true;
			// A node with children is treated as a popup: its command box is disabled and shows a
			// placeholder. textBox2_TextChanged skips that placeholder, and the binding set up on
			// load disables button6 with the box.
			if(e.Node.Nodes.Count==0)
			{
				object t=e.Node.Tag;
				textBox2.Text=(t!=null?t.ToString():"");
				textBox2.Enabled=true;
			}
			else
			{
				textBox2.Text="此项为弹出项,无法编辑命令!";
				textBox2.Enabled=false;
			}
		}

		private void textBox1_TextChanged(object sender, System.EventArgs e)
		{
			// Also runs when AfterSelect fills the box, which just writes the same title back.
			if(treeView1.SelectedNode!=null)
			treeView1.SelectedNode.Text=textBox1.Text;
		}

		private void Form1_Load(object sender, System.EventArgs e)
		{
			// Order matters here. Colours are applied first, then the tree and status strip
			// colours are bound to settings so dialog changes show at once. Clearing the path
			// label runs its TextChanged handler, which disables the file buttons, before 打开最近 may
			// set a path.
			载入样式 (this);
			treeView1.DataBindings.Add("ForeColor",uset,"Tree_Clr");
			treeView1.DataBindings.Add("BackColor",uset,"Tree_BkClr");
			statusStrip1.DataBindings.Add("BackColor",uset,"Form_BkClr");			
			button6.DataBindings.Add("Enabled",textBox2,"Enabled");
			// Mono's bindings miss the settings' PropertyChanged, so the bound colours are read again here.
			uset.PropertyChanged+=delegate{foreach(Binding b in treeView1.DataBindings)b.ReadValue();foreach(Binding b in statusStrip1.DataBindings)b.ReadValue();};
			toolStripStatusLabel2.Text = "";
			if (uset.AutoOpen && uset.LastClose != "")打开最近();
			// A missing command library file is taken as a first run and offers the settings
			// dialog.
			if(!File.Exists(程序目录+'/'+FormIndex.库文件名)&&确认框("首次运行,是否进行必要的配置?", "首次配置"))
			{
				系统设置Tn_Click(null,null);				
			}
			if(FormIndex.命令集.Count==0&&!FormIndex.载入命令集())
			MessageBox.Show("载入命令库文件:"+FormIndex.库文件名+"失败,你将不能使用命令的索引功能!",	"错误");
		}

		private void Form1_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Yes, and any other result but Cancel or No, saves through 保存tn_Click, which asks for
			// a path when none is set.
			switch(MessageBox.Show("退出前是否保存?是=保存,否=不保存,取消=返回程序","退出",MessageBoxButtons.YesNoCancel))
			{
				case DialogResult.Cancel :e.Cancel = true;break;
				case DialogResult.No : break;
				default : 保存tn_Click(null,null);break;
			}			
			if(e.Cancel) return;//不退出
			FormIndex.保存命令集();
			// Stores the current path so the next start can reopen it through 打开最近 when AutoOpen
			// is set; an empty path is skipped on load.
			uset.LastClose=toolStripStatusLabel2.Text;
			csmenuedt.Properties.Settings.Default.Save();//保存用户设置，并退出						
		}
		private void 删除结点(System.Windows.Forms.TreeNode n)
		{	
			if(n==null)return;				
			// Only nodes with children ask for confirmation; leaves are removed at once.
			if(n.Nodes.Count>0&&MessageBox.Show("此结点还有子级,还是要删除吗?","删除结点",MessageBoxButtons.OKCancel)!=DialogResult.OK)
				return;
			n.Remove();
		}
		private void 插入子级(System.Windows.Forms.TreeNode n)
		{
			if(n==null)return;
			// New nodes get an empty command and the node context menu, matching nodes created by
			// the parser.
			System.Windows.Forms.TreeNode n1=new System.Windows.Forms.TreeNode("new");
			n1.Tag="";
			n1.ContextMenuStrip = this.contextMenuStrip1;
			n.Nodes.Add(n1);
			treeView1.SelectedNode=n1;
		}
		private void 插入兄弟(System.Windows.Forms.TreeNode n,System.Windows.Forms.TreeNode n1,bool 前)
		{
			// Callers here pass null for n1, so a "new" node is created. With n at index 2, 前
			// inserts at 2 and pushes n to 3; otherwise the new node goes to 3.
			if(n==null)return;
			TreeNode p=n.Parent;			
			if(n1==null)
			{
				n1=new System.Windows.Forms.TreeNode("new");
				n1.Tag="";
			}
			n1.ContextMenuStrip = this.contextMenuStrip1;
			if(p==null){
				int k=treeView1.Nodes.IndexOf(n);
				treeView1.Nodes.Insert(前?k:k+1,n1);
			}else
			{
				int k=p.Nodes.IndexOf(n);
				p.Nodes.Insert(前?k:k+1,n1);
			}
			treeView1.SelectedNode=n1;
		}
		private void 前插兄弟ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			插入兄弟(treeView1.SelectedNode,null,true);
		}

		private void 后插兄弟ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			插入兄弟(treeView1.SelectedNode,null,false);
		}

		private void treeView1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// An empty tree gets a root "new" so there is a node to work on. The node under the
			// pointer is then selected, so the context menu acts on the clicked node rather than
			// the previous selection.
			if(treeView1.Nodes.Count==0)treeView1.Nodes.Add("new");
			System.Windows.Forms.TreeNode n=treeView1.GetNodeAt(e.Location);
			if(n!=null)treeView1.SelectedNode=n;
		}

		private void 插入子级ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			插入子级(treeView1.SelectedNode);
		}

		private void 删除ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			删除结点(treeView1.SelectedNode);
		}

		private void treeView1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Marks every character key as handled so typed characters are not processed by the
			// tree.
			e.Handled=true;
		}

		private void treeView1_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
			{
				删除结点(treeView1.SelectedNode);
				return;
			}
			if (e.KeyCode == Keys.Insert)
			{
				// An empty tree has no node to insert beside, so Insert just adds a root "新项".
				if (treeView1.Nodes.Count == 0)
				{
					treeView1.Nodes.Add("新项");
					return;
				}
				// Modifiers pick the mode, matching contextMenuStrip1: Shift inserts before, Ctrl
				// adds a child, and Insert alone inserts after.
				if (e.Shift)插入兄弟(treeView1.SelectedNode, null, true);
				else if (e.Control)插入子级(treeView1.SelectedNode);
				else 插入兄弟(treeView1.SelectedNode, null, false);//default key "insert"
				return;
			}
            if (e.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.C:复制tn_Click(null, null);
                        break;
                    case Keys.X:剪切tn_Click(null, null);
                        break;
                    case Keys.V:粘贴tn_Click(null, null);
                        break;
                    // Ctrl+W does nothing but is still marked handled below.
                    case Keys.W:
                        break;
                    default: break;
                }
                e.Handled = true;
            }
		}

		private void textBox2_TextChanged(object sender, System.EventArgs e)
		{
            System.Windows.Forms.TreeNode n = treeView1.SelectedNode;
            // Keeps the popup placeholder text out of Tag.
            if (textBox2.Text == "此项为弹出项,无法编辑命令!" || n == null) return;
            n.Tag = textBox2.Text;
		}

		private void 恢复默认ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if(MessageBox.Show("此操作将所有设置还原成出厂设置,你真的要这样吗?","恢复默认",MessageBoxButtons.OKCancel)==DialogResult.OK)
			{
				// After Reset, the bound tree and status strip colours refresh through the
				// PropertyChanged handler added on load, and 载入样式 repaints the rest.
				uset.Reset();
				载入样式 (this);
			}
		}

		private void 配色ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			FormView f = new FormView();
			f.ShowDialog();
			载入样式 (this);
		}

		private void 生成格式ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			FormStyle f = new FormStyle();
			f.ShowDialog();
		}

		private void toolStripStatusLabel2_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// A left click opens the file with its associated program; a right click opens its
			// folder.
			string f=toolStripStatusLabel2.Text;
			if(f=="")return;
			//左键直接打开，右键打开目录
			Process.Start(e.Button==MouseButtons.Left?f:Path.GetDirectoryName(f)+'\\');
		}

		private void 打开ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if(treeView1.Nodes.Count>0) if(!确认框("打开新文件将使当前编辑内容无效,确定吗?","打开新文件")) return;		
			if(openFileDialog1.ShowDialog()!=DialogResult.OK) return;
			// 打开 returns true even when parsing reported problems, so the backup below still runs.
			if(!打开(openFileDialog1.FileName))
				{
					MessageBox.Show("打开文件:"+openFileDialog1.FileName+"失败,文件可能不存在或被保护!");
					return;
				}
			if(uset.AutoBak) 备份(openFileDialog1.FileName);
			
		}

		private void button3_Click(object sender, System.EventArgs e)
		{
			// Only reachable with a path set, since the button is enabled only then.
			Process.Start(Path.GetDirectoryName(toolStripStatusLabel2.Text)+'\\');
		}

		private void 新建ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Clearing the path makes the next save ask for a location.
			if(treeView1.Nodes.Count==0)return;
			if(treeView1.Nodes.Count>0) if(!确认框("将清空当前编辑的内容,继续吗?","新建菜单"))return;	
			treeView1.Nodes.Clear();
			toolStripStatusLabel2.Text="";
		}
		/// <summary>
		/// Returns false on an empty tree or a failed write so button5_Click can stop before
		/// offering to start the game.
		/// </summary>
		private bool 保存(string 路径)
		{
            if (treeView1.Nodes.Count == 0)
			{
				MessageBox.Show("好像尚未编辑任何项...", "提示");
				return false;
			}			
			if(!WriteAllText1(路径,生成文本()))return false;					
			return true;
		}
		private void 保存tn_Click(object sender, System.EventArgs e)
		{			
			string f=toolStripStatusLabel2.Text;
			if(f=="")
			{
				if(saveFileDialog1.ShowDialog()!=DialogResult.OK)return;
				f=saveFileDialog1.FileName;
			}
			保存(f);			
		}

		private void 另存为ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            if (treeView1.Nodes.Count == 0)
			{
				MessageBox.Show("好像尚未编辑任何项...", "提示");
				return;
			}			
			if(saveFileDialog1.ShowDialog()!=DialogResult.OK) return;
			// The label takes the new path before the write, whatever the write's result.
			toolStripStatusLabel2.Text=saveFileDialog1.FileName;
			WriteAllText1(saveFileDialog1.FileName,生成文本());
		}
		//按照用户设定的编码方式保存文件
		private bool WriteAllText1(string path, string str)
		{
			try {
				// Setting 1 writes code page 936; setting 2 writes UTF-8 with a byte order mark,
				// since Encoding.UTF8 emits one.
				switch (uset.版本控制)
				{
					case 1: File.WriteAllText(path, str, 中文编码); break;
					case 2: File.WriteAllText(path, str, UTF8编码); break;
					default	: File.WriteAllText(path, str); break;//with default encoding--UTF8 without BOM
				}
			}
			catch (Exception) { MessageBox.Show(path+"可能该文件被写保护,请选择别的路径...", "保存失败"); return false; }
			return true;
		}

		private void 系统设置Tn_Click(object sender, System.EventArgs e)
		{
			FormSys f = new FormSys();
			f.ShowDialog();
			// 路径更新 is read after the dialog closes; only a changed game path leads to the offer to
			// open its menu.
			if(f.路径更新&&确认框("游戏目录更新,是否打开其目录的菜单?","打开游戏菜单"))
			button2_Click(null,null);
		}

		private void button4_Click(object sender, System.EventArgs e)
		{
			// Any failure to start the process is reported as a wrong game folder.
			String f = uset.CSPath+"\\cstrike.exe";
			try {
				Process.Start(f,uset.运行参数);
			}
			catch(Exception) 
			{
				MessageBox.Show("打开"+f+"失败\r\n请在设置|系统设置里设置好自己正确的游戏目录!","路径未找到");
			}
		}

		private void button5_Click(object sender, System.EventArgs e)
		{
			//执行写入
			string path=uset.CSPath+"\\cstrike_schinese";
			// Prefers the cstrike_schinese folder and falls back to cstrike.
			if(!Directory.Exists(path))
			{
				path=uset.CSPath+"\\cstrike";
				if(!Directory.Exists(path))							
				{MessageBox.Show("游戏菜单保存路径:"+path+"未找到,无法应用,请到设置|系统设置中确认游戏目录!");return;}				
			}			
			// Backs up the existing game menu before overwriting it; if that file is missing, 备份
			// shows its failure message and the save still goes ahead.
			if(uset.AutoBak)备份(path+"\\commandmenu.txt");
			if(!保存(path+"\\commandmenu.txt"))return;				
			if(确认框("启动游戏吗?","提示"))button4_Click(null,null);	
		}

		private void 使用说明ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			FormIntr f = new FormIntr();
			f.ShowDialog();
		}

		private void 关于ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			FormAbout f = new FormAbout();
			f.ShowDialog();
		}

		private void 打开备份目录ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			try
			{
				Process.Start(程序目录+"\\备份");
			}
			catch(Exception){MessageBox.Show("尚未创建任何备份!");return;}
		}
		//备份到一文件，其全名包含年月日等信息
		private void 备份(string 原)
		{
			// Time fields are not zero-padded, so month 3 and minute 5 appear as "3" and "5". Two
			// backups within the same second produce the same name, and File.Copy then fails
			// without overwriting.
			string 备份目录=程序目录+"\\备份";
			if(!Directory.Exists(备份目录))
			Directory.CreateDirectory(备份目录);																
			DateTime d=DateTime.Now;			
			try{File.Copy(原,备份目录+"\\"+d.Year+"年"+d.Month+"月"+d.Day+"日"+d.Hour+"时"+d.Minute+"分"+d.Second+"秒"+".txt");}
			catch(Exception){MessageBox.Show("备份创建失败!");return;}								
		}
		private void 备份当前文件ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// With no current file the path is empty and the copy fails with the backup error
			// message.
			备份(toolStripStatusLabel2.Text);
		}
		//打开指定路径的菜单文本并解析
		private bool 打开(string 路径)
		{
            string err = "";
			// Read or parse exceptions return false, and callers show their own message.
			try {err= 解析文本(File.ReadAllText(路径));}
			catch(Exception) {return false;}
			if(err!="")
			{
				// On parse problems the partial tree is kept but no longer tied to the file, so a
				// later save asks for a path rather than overwriting it.
				toolStripStatusLabel2.Text="";
				FormErr f=new FormErr(err,路径);
				f.ShowDialog();
				return true;
			}
			toolStripStatusLabel2.Text=路径;
			return true;												
		}
		private void 打开最近()
		{
			if(!打开(uset.LastClose))
			{
				MessageBox.Show("打开文件:"+uset.LastClose+"失败!","错误");
				return;
			}
		}

        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Quotes delimit every field in the menu format, so one typed into a title or command
            // would break parsing.
            if (e.KeyChar == '"')
            {
                toolTip1.Show("对不起,双引号是菜单文本的保留符,你不能使用!", sender as TextBox, 100, 10, 2000);
                e.Handled = true;
            }
        }
	
		private void button6_Click(object sender, EventArgs e)
		{
			string s=textBox2.Text.Trim();
			// The wizard gets the command with a trailing ';' and gives back text with one
			// trailing ';' removed and all CRLFs dropped. Example: "buy;\r\nvesthelm;" becomes
			// "buy;vesthelm".
			if(s!=""&&!s.EndsWith(";"))s= s+';';
			FormIndex f=new FormIndex(s);
			if(f.ShowDialog()!=DialogResult.OK)return;
			s=f.命令;
			if(s.EndsWith(";"))s=s.Remove(s.Length-1);
			textBox2.Text=s.Replace("\r\n","");
		}

		private void 打开备份ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{			
			openFileDialog1.InitialDirectory=程序目录+"\\备份";
			openFileDialog1.FileName="";
			if(openFileDialog1.ShowDialog()!=DialogResult.OK)return;			
			string t=toolStripStatusLabel2.Text;		
			// Keeps the current file as the save target, so importing a backup never redirects
			// saves into the backup folder.
			if(打开(openFileDialog1.FileName))
				toolStripStatusLabel2.Text=t;//预留属性
		}

		private void button7_Click(object sender, System.EventArgs e)
		{
			MessageBox.Show("★双击上面的命令输入框可以打开向导\r\n☆左边菜单中的项可以使用右键菜单和快捷键\r\n★左击窗口底部的文件链接查看文件,右击可以打开它所在目录\r\n☆可以将文本的图标拖动到菜单视图来打开\r\n★菜单项的位置可以通过拖动来调整,也支持复制等操作","小提示");
		}

		private void textBox2_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			button6_Click(null,null);
		}
		//使用菜单拖放转移原点到目的点，并询问用户
		private void treeView1_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode"))
			{
				// Drop coordinates are in screen space and must be converted before hit-testing.
				Point p = treeView1.PointToClient(new Point(e.X,e.Y));
				目标结点 = treeView1.GetNodeAt(p);
				原结点 =(System.Windows.Forms.TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");
				// Dropping on empty space or on the dragged node does nothing; otherwise the move
				// waits for a choice in contextMenuStrip2.
				if (目标结点 == null||原结点==null||目标结点==原结点)return;
				//右键菜单项
                 p = this.PointToClient(Control.MousePosition);	
				上_tn.Text="移至此结点上方";
				下_tn.Text="移至此结点下方";
				子_tn.Text="作为此结点下属";														
				contextMenuStrip2.Show(this,p.X,p.Y);
				return;
			}
			// For a file drop, only the first file is used; it opens without confirmation or
			// backup.
			string[] s =(string[])e.Data.GetData(DataFormats.FileDrop);
			string t=s.GetValue(0).ToString();
            if (!t.ToLower().EndsWith(".txt")) { MessageBox.Show("菜单文件必须是文本文件*.txt!","错误");return; }			
			打开(t);
		}
		//区分文件拖放和结点拖放
		private void treeView1_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Files dropped from outside show Copy, a dragged node shows Move, and anything else is refused.
			if(e.Data.GetDataPresent(DataFormats.FileDrop))	e.Effect = DragDropEffects.Copy;
			else if(e.Data.GetDataPresent("System.Windows.Forms.TreeNode")) e.Effect = DragDropEffects.Move;
			else e.Effect = DragDropEffects.None;
		}

		private void treeView1_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
		{
			// The node itself is the drag data, so DragOver and DragDrop find it under its type's
			// full name.
			this.DoDragDrop(e.Item,DragDropEffects.Move);
		}
			////////////以下复制粘贴菜单的实现，注意为了和剪切板配合使用///////////
		private void 移动至此结点上面ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// contextMenuStrip2 follows a node drag, which sets 原结点, or a paste, which clears it,
			// so 原结点 tells a move from a paste (Mono leaves SourceControl unset).
			if(原结点!=null)			
				移动结点(0);	
			else 粘贴结点(0);
		}

		/// <summary>
		/// Positions passed on: 0 above the node, 1 below it, 2 as its last child.
		/// </summary>
		private void 移至此结点下面ToolStripMenuItem_Click(object sender, EventArgs e)
		{	
			if(原结点!=null)
				移动结点(1);	
			else 粘贴结点(1);
		}

		private void 作为此结点下属ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if(原结点!=null)
				移动结点(2);	
			else 粘贴结点(2);
		}		
		/// <summary>
		/// 原結点 is not cleared after a move; 粘贴tn_Click resets it before showing the same menu for a
		/// paste.
		/// </summary>
		private void 移动结点(int pos)
		{
			// A node dropped on one of its own descendants stays put: the clone would land inside
			// the subtree that the removal below deletes.
			for (TreeNode n = 目标结点; n != null; n = n.Parent) if (n == 原结点) return;
			// Clone before Remove: the clone carries the whole subtree to its new place, and then
			// the original is detached.
			复制结点(原结点, 目标结点, pos);
			原结点.Remove();		
		}		
		//复制结点到指定的目的结点的相应位置
		private void 复制结点(System.Windows.Forms.TreeNode src, System.Windows.Forms.TreeNode dst, int pos)
		{
			if (src == null || dst == null) return;
			// TreeNode.Clone copies child nodes as well, so a popup moves or pastes with all its
			// entries.
			System.Windows.Forms.TreeNode p = (System.Windows.Forms.TreeNode)src.Clone();
			//选中的是子菜单
			if (pos == 2)
			{
				dst.Nodes.Add(p);//追加为目标结点的下属
			}
			else
			{
				System.Windows.Forms.TreeNode pp = dst.Parent;
				System.Windows.Forms.TreeNodeCollection clt = pp==null?treeView1.Nodes:pp.Nodes;
				// Example: dst at index 1 with pos 1 inserts the clone at 2, right after dst.
				int j = clt.IndexOf(dst);
				if (pos == 1) j++;//置于目标结点下
				clt.Insert(j, p);//同级插入
			}
			// Selecting the clone runs AfterSelect, which loads it into the edit boxes.
			treeView1.SelectedNode = p;
		}
		//粘贴
		private void 粘贴结点(int pos)
		{
			if(剪切板==null)
			{
				MessageBox.Show("未复制或剪切任何结点!","不可粘贴");
				return;
			}
			// Pastes relative to the selected node, which 粘贴tn_Click used to place the menu.
			System.Windows.Forms.TreeNode d = treeView1.SelectedNode;
			if(d==null)
			{
				MessageBox.Show("未选定粘贴的目标结点!","粘贴失败");
				return;
			}
			复制结点(剪切板,d,pos);
			if (iscut) {剪切板.Remove();剪切板 = null;}
		}

		private void 复制tn_Click(object sender, System.EventArgs e)
		{
            剪切板 = treeView1.SelectedNode;iscut = false;
            this.label1.Text = 剪切板 == null ? "复制失败!" : this.label1.Text = "已复制项:" + 剪切板.Text; 

		}

		private void 剪切tn_Click(object sender, System.EventArgs e)
		{
            // The node leaves the tree now, and only a later paste puts a clone back.
            剪切板 = treeView1.SelectedNode; iscut = true;
            if (剪切板 != null){
                this.label1.Text = "已剪切项:" + 剪切板.Text; 剪切板.Remove();
            }else this.label1.Text = "剪切失败!"; 
		}

		private void 粘贴tn_Click(object sender, System.EventArgs e)
		{
            System.Windows.Forms.TreeNode n = treeView1.SelectedNode;
            if (n == null) { this.label1.Text = "未选中任何结点作为粘贴的目标位置!"; return; }
            // Clearing 原結点 makes the contextMenuStrip2 handlers paste rather than move.
            原结点 = null;
            Rectangle r = treeView1.SelectedNode.Bounds;
			//右键菜单项
			上_tn.Text="贴至此结点上方";
			下_tn.Text="贴至此结点下方";
			子_tn.Text="贴为此结点下属";
			// The menu opens at the right edge of the selected node's row.
			contextMenuStrip2.Show(treeView1,r.Right,r.Top);
		}

		private static void 建立快捷(string folder)
		{
			string exe=Application.ExecutablePath;
			string vbs= 程序目录+"\\cut.vbs";
			// Passes the program path and the target folder as two quoted arguments to the script;
			// Process.Start returns without waiting, so callers report "完成!" before the script
			// ends.
			Process.Start(vbs,'"'+exe+"\" \""+folder+'"');
		}


		private void 桌面ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			建立快捷(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
			MessageBox.Show("完成!");
		}

		private void cS目录ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if(!Directory.Exists(uset.CSPath))
			{
				MessageBox.Show("你的CS目录好像设置得不对\r\n请在设置|系统设置中设置","不可建立快捷方式");
				return;
			}
			建立快捷(uset.CSPath);
			MessageBox.Show("完成!");
		}

		private void 手动选择ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			FolderBrowserDialog f=new FolderBrowserDialog();
			if(f.ShowDialog()!=DialogResult.OK) return;
			建立快捷(f.SelectedPath);
			MessageBox.Show("完成!");
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			string p="";
			// Later checks override earlier ones, so cstrike_schinese beats cstrike, which beats
			// valve.
			if(File.Exists(uset.CSPath+"/valve/commandmenu.txt"))p=uset.CSPath+"/valve/commandmenu.txt";
			if(File.Exists(uset.CSPath+"/cstrike/commandmenu.txt"))p=uset.CSPath+"/cstrike/commandmenu.txt";
			if(File.Exists(uset.CSPath+"/cstrike_schinese/commandmenu.txt"))p=uset.CSPath+ "/cstrike_schinese/commandmenu.txt";			
			if(p==""){MessageBox.Show("无法找到菜单文件,请检查你的游戏目录下是否cstrike.exe文件,可能你需要点击设置|系统设置来重新指定游戏目录");return;}
			if(treeView1.Nodes.Count==0||确认框("打开游戏目录:\r\n"+uset.CSPath+"\r\n里的菜单将放弃现在编辑的内容,继续吗?","定位并打开游戏菜单"))
				打开(p);
		}

		private void 初始化命令库ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if(!确认框("你真的要将命令库还原成初始的版本吗?","还原命令库"))return;
			// Overwrites the library with its backup copy, then reloads it into FormIndex.命令集.
			File.Copy(程序目录+'/'+FormIndex.库备份名,程序目录+'/'+FormIndex.库文件名,true);
			FormIndex.载入命令集();
		}
		//打开菜单文件
		private void button10_Click(object sender, EventArgs e)
		{
			string s=toolStripStatusLabel2.Text;
			if(s=="")return;			
			Process.Start(s);
		}
		//通过模板来生成新菜单
		private void 生成样例(bool cs15){
			// The template is opened like a menu file, then the previous path is restored so
			// saving never overwrites the template.
			if(treeView1.Nodes.Count!=0) if(!确认框("放弃当前编辑内容?","生成样例"))return;
			string p=toolStripStatusLabel2.Text;//保留菜单文件的路径信息
			if(打开(程序目录+'/'+(cs15?模板文件名15:模板文件名16)))
				toolStripStatusLabel2.Text=p;//预留属性
		}

		private void button9_Click(object sender, EventArgs e)
		{
			生成样例(true);
		}

		private void button8_Click(object sender, EventArgs e)
		{
			生成样例(false);
		}

		private void toolStripStatusLabel2_TextChanged(object sender, EventArgs e)
		{
			// Both file buttons are enabled exactly when a path is set.
			button10.Enabled = button3.Enabled=(toolStripStatusLabel2.Text != "");
		}
}
}
