/*
 * A dialog for the game directory, launch arguments, the automatic backup and reopen flags, and
 * the save encoding. Load copies these from Settings.Default, and OK writes them back and closes
 * with OK. 路径更新 records whether the directory text changed. Cancel stores nothing. Browse opens
 * the folder dialog starting at the typed path.
 */
using System;
using System.Windows.Forms;
namespace csmenuedt
{
	//系统设置窗体:游戏目录、运行参数、备份与编码
	public class FormSys : System.Windows.Forms.Form
	{
		public FormSys()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.button2 = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Text = "游戏目录(cstrike.exe所在的目录):";
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(12, 33);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(260, 21);
			this.textBox1.TabIndex = 0;
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(278, 31);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(62, 25);
			this.button1.TabIndex = 1;
			this.button1.Text = "浏览...";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 64);
			this.label2.Name = "label2";
			this.label2.Text = "游戏运行参数:";
			// 
			// textBox2
			// 
			this.textBox2.Location = new System.Drawing.Point(12, 82);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(328, 21);
			this.textBox2.TabIndex = 2;
			// 
			// checkBox1
			// 
			this.checkBox1.AutoSize = true;
			this.checkBox1.Location = new System.Drawing.Point(12, 114);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.TabIndex = 3;
			this.checkBox1.Text = "打开文件和应用到游戏时自动备份";
			// 
			// checkBox2
			// 
			this.checkBox2.AutoSize = true;
			this.checkBox2.Location = new System.Drawing.Point(12, 136);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.TabIndex = 4;
			this.checkBox2.Text = "启动时打开上次编辑的文件";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 166);
			this.label3.Name = "label3";
			this.label3.Text = "保存编码:";
			// 
			// comboBox1
			// 
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.Items.AddRange(new object[] {
			"UTF-8(无BOM)",
			"GBK(代码页936)",
			"UTF-8(带BOM)"});
			this.comboBox1.Location = new System.Drawing.Point(80, 162);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(140, 20);
			this.comboBox1.TabIndex = 5;
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(184, 196);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(75, 26);
			this.button2.TabIndex = 6;
			this.button2.Text = "确定";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// button3
			// 
			this.button3.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button3.Location = new System.Drawing.Point(265, 196);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(75, 26);
			this.button3.TabIndex = 7;
			this.button3.Text = "取消";
			// 
			// FormSys
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.button3;
			this.ClientSize = new System.Drawing.Size(352, 234);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.checkBox1);
			this.Controls.Add(this.checkBox2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.comboBox1);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button3);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormSys";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "系统设置";
			this.Load += new System.EventHandler(this.FormSys_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		//各成员控件-----------------
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.CheckBox checkBox2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		//确定时游戏目录是否有变
		public bool 路径更新 = false;
		//局部变量-------------------
		private	static csmenuedt.Properties.Settings uset = csmenuedt.Properties.Settings.Default;

		private void FormSys_Load(object sender, EventArgs e)
		{
			Form1.载入样式(this);
			textBox1.Text=uset.CSPath;
			textBox2.Text=uset.运行参数;
			checkBox1.Checked=uset.AutoBak;
			checkBox2.Checked=uset.AutoOpen;
			// The index follows Items order: 0 is UTF-8 without BOM, 1 is GBK, and 2 is UTF-8 with
			// BOM. A stored value outside -1..2 throws.
			comboBox1.SelectedIndex=uset.版本控制;
		}

		private void button1_Click(object sender, EventArgs e)
		{
			folderBrowserDialog1.SelectedPath=textBox1.Text;
			if(folderBrowserDialog1.ShowDialog()==DialogResult.OK)textBox1.Text=folderBrowserDialog1.SelectedPath;
		}
		//确定:存入设置,取消则不存
		private void button2_Click(object sender, EventArgs e)
		{
			// This must run before CSPath is overwritten, or it would always be false. The
			// comparison is exact, so a case or trailing-slash change counts as a change.
			路径更新=(textBox1.Text!=uset.CSPath);
			uset.CSPath=textBox1.Text;
			uset.运行参数=textBox2.Text;
			uset.AutoBak=checkBox1.Checked;
			uset.AutoOpen=checkBox2.Checked;
			// If no entry is selected, -1 is stored.
			uset.版本控制=comboBox1.SelectedIndex;
			this.DialogResult=DialogResult.OK;
		}
	}
}
