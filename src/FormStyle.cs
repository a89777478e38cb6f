/*
 * A dialog for the settings that shape written menu files. Load copies each setting from the
 * shared Settings.Default into its control. OK copies the edited values back and closes with
 * DialogResult.OK, while Cancel stores nothing. The system comment is shown read-only, and only
 * its enabled flag is saved.
 */
using System;
using System.Windows.Forms;
namespace csmenuedt
{
	//生成格式窗体:菜单文件写出时的样式
	public class FormStyle : System.Windows.Forms.Form
	{
		public FormStyle()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.checkBox3 = new System.Windows.Forms.CheckBox();
			this.checkBox4 = new System.Windows.Forms.CheckBox();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.checkBox5 = new System.Windows.Forms.CheckBox();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 14);
			this.label1.Name = "label1";
			this.label1.Text = "缩进(0=制表符,正数=空格数,负数=不缩进):";
			// 
			// numericUpDown1
			// 
			this.numericUpDown1.Location = new System.Drawing.Point(290, 10);
			this.numericUpDown1.Maximum = new decimal(16);
			this.numericUpDown1.Minimum = new decimal(-1);
			this.numericUpDown1.Name = "numericUpDown1";
			this.numericUpDown1.Size = new System.Drawing.Size(50, 21);
			this.numericUpDown1.TabIndex = 0;
			// 
			// checkBox1
			// 
			this.checkBox1.AutoSize = true;
			this.checkBox1.Location = new System.Drawing.Point(12, 40);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.TabIndex = 1;
			this.checkBox1.Text = "左括号{紧随弹出项标题";
			// 
			// checkBox2
			// 
			this.checkBox2.AutoSize = true;
			this.checkBox2.Location = new System.Drawing.Point(12, 62);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.TabIndex = 2;
			this.checkBox2.Text = "每个弹出项之后空一行";
			// 
			// checkBox3
			// 
			this.checkBox3.AutoSize = true;
			this.checkBox3.Location = new System.Drawing.Point(12, 84);
			this.checkBox3.Name = "checkBox3";
			this.checkBox3.TabIndex = 3;
			this.checkBox3.Text = "弹出项标题后加上 > 标记";
			// 
			// checkBox4
			// 
			this.checkBox4.AutoSize = true;
			this.checkBox4.Location = new System.Drawing.Point(12, 110);
			this.checkBox4.Name = "checkBox4";
			this.checkBox4.TabIndex = 4;
			this.checkBox4.Text = "文件开头加入用户注释:";
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(12, 132);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBox1.Size = new System.Drawing.Size(328, 60);
			this.textBox1.TabIndex = 5;
			// 
			// checkBox5
			// 
			this.checkBox5.AutoSize = true;
			this.checkBox5.Location = new System.Drawing.Point(12, 200);
			this.checkBox5.Name = "checkBox5";
			this.checkBox5.TabIndex = 6;
			this.checkBox5.Text = "文件开头加入系统注释:";
			// 
			// textBox2
			// 
			this.textBox2.Location = new System.Drawing.Point(12, 222);
			this.textBox2.Multiline = true;
			this.textBox2.Name = "textBox2";
			this.textBox2.ReadOnly = true;
			this.textBox2.Size = new System.Drawing.Size(328, 40);
			this.textBox2.TabStop = false;
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(184, 272);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 26);
			this.button1.TabIndex = 7;
			this.button1.Text = "确定";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button2.Location = new System.Drawing.Point(265, 272);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(75, 26);
			this.button2.TabIndex = 8;
			this.button2.Text = "取消";
			// 
			// FormStyle
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.button2;
			this.ClientSize = new System.Drawing.Size(352, 310);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.numericUpDown1);
			this.Controls.Add(this.checkBox1);
			this.Controls.Add(this.checkBox2);
			this.Controls.Add(this.checkBox3);
			this.Controls.Add(this.checkBox4);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.checkBox5);
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.button2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormStyle";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "生成格式";
			this.Load += new System.EventHandler(this.FormStyle_Load);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		//各成员控件-----------------
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown numericUpDown1;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.CheckBox checkBox2;
		private System.Windows.Forms.CheckBox checkBox3;
		private System.Windows.Forms.CheckBox checkBox4;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.CheckBox checkBox5;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		//局部变量-------------------
		private	static csmenuedt.Properties.Settings uset = csmenuedt.Properties.Settings.Default;

		private void FormStyle_Load(object sender, EventArgs e)
		{
			Form1.载入样式(this);
			// The up-down box accepts -1 to 16, matching the label: -1 means no indent, 0 a tab,
			// and 1–16 that many spaces. A stored value outside that range makes Value throw.
			numericUpDown1.Value=uset.缩进符;
			checkBox1.Checked=uset.左括号紧随;
			checkBox2.Checked=uset.同级空行;
			checkBox3.Checked=uset.弹出标记;
			checkBox4.Checked=uset.用户注释启用;
			textBox1.Text=uset.用户注释;
			checkBox5.Checked=uset.系统注释启用;
			textBox2.Text=uset.系统注释;
		}
		//确定:存入设置,取消则不存
		private void button1_Click(object sender, EventArgs e)
		{
			// Mono may not yet have taken a number typed into the box into Value: the number shown is stored.
			decimal 缩进;
			// Clamping keeps Value from throwing: a typed 20 becomes 16. Unparsable text leaves
			// Value unchanged.
			if(decimal.TryParse(numericUpDown1.Text,out 缩进))numericUpDown1.Value=Math.Max(numericUpDown1.Minimum,Math.Min(numericUpDown1.Maximum,缩进));
			// The cast truncates any fraction: a typed 2.5 is stored as 2.
			uset.缩进符=(int)numericUpDown1.Value;
			uset.左括号紧随=checkBox1.Checked;
			uset.同级空行=checkBox2.Checked;
			uset.弹出标记=checkBox3.Checked;
			uset.用户注释启用=checkBox4.Checked;
			// Under Mono a typed line break is a bare \n; 生成文本 starts a new // line only after \r\n.
			uset.用户注释=textBox1.Text.Replace("\r\n","\n").Replace("\n","\r\n");
			uset.系统注释启用=checkBox5.Checked;
			this.DialogResult=DialogResult.OK;
		}
	}
}
