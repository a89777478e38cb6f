/*
 * A fixed dialog of ten color buttons, two per row with text color on the left and background on
 * the right; each click edits the setting named in the button's Tag and then passes this form to
 * Form1.载入样式 again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace csmenuedt
{
	//配置颜色窗体
	public class FormView : System.Windows.Forms.Form
	{
		public FormView()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.button1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// 颜色按钮:每行一个部件,左为文字色,右为背景色,Tag是对应的设置名
			// 
			string[,] 项 = {
				{"Form_BkClr", "窗体背景"}, {"Label_Clr", "标签文字"},
				{"Button_Clr", "按钮文字"}, {"Button_BkClr", "按钮背景"},
				{"Tree_Clr", "菜单树文字"}, {"Tree_BkClr", "菜单树背景"},
				{"Text_Clr", "输入框文字"}, {"Text_BkClr", "输入框背景"},
				{"List_Clr", "命令列表文字"}, {"List_BkClr", "命令列表背景"}};
			for (int i = 0; i < 10; i++)
			{
				System.Windows.Forms.Button b = new System.Windows.Forms.Button();
				b.Location = new System.Drawing.Point(12 + i % 2 * 120, 12 + i / 2 * 32);
				b.Size = new System.Drawing.Size(110, 26);
				b.TabIndex = i;
				b.Tag = 项[i, 0];
				b.Text = 项[i, 1];
				b.Click += new System.EventHandler(this.选色_Click);
				this.Controls.Add(b);
			}
			// 
			// button1
			// 
			this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button1.Location = new System.Drawing.Point(157, 176);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 26);
			this.button1.TabIndex = 10;
			this.button1.Text = "关闭";
			// 
			// FormView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.button1;
			this.ClientSize = new System.Drawing.Size(244, 214);
			this.Controls.Add(this.button1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormView";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "配置颜色";
			this.Load += new System.EventHandler(this.FormView_Load);
			this.ResumeLayout(false);
		}
		//各成员控件-----------------
		private System.Windows.Forms.ColorDialog colorDialog1;
		private System.Windows.Forms.Button button1;
		//局部变量-------------------
		private	static csmenuedt.Properties.Settings uset = csmenuedt.Properties.Settings.Default;

		private void FormView_Load(object sender, EventArgs e)
		{
			Form1.载入样式(this);
		}
		//以当前颜色打开颜色对话框,选定后存入按钮所对应的设置
		private void 选色_Click(object sender, EventArgs e)
		{
			string k=(string)((Button)sender).Tag;
			colorDialog1.Color=(Color)uset[k];
			// Cancelling the dialog leaves the setting untouched.
			if(colorDialog1.ShowDialog()!=DialogResult.OK)return;
			uset[k]=colorDialog1.Color;
			Form1.载入样式(this);
		}
	}
}
