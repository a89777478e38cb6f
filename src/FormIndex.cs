/*
 * A command wizard dialog that also edits the shared, sorted command library 命令集. Static 载入命令集
 * fills 命令集 from the library file, or from the backup file, and 保存命令集 writes it back in load
 * format. The form's own buttons change 命令集 only in memory. The search box refilters the list
 * through 筛选. Add appends the selected name, its parameter and a semicolon to the command box. OK
 * copies that box into 命令 and closes with DialogResult.OK.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.IO;
namespace csmenuedt
{
	//命令向导窗体,兼管命令库
	public class FormIndex : System.Windows.Forms.Form
	{
		public FormIndex(string s)
		{
			InitializeComponent();
			textBox3.Text=s;
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.label2 = new System.Windows.Forms.Label();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.textBox3 = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label4 = new System.Windows.Forms.Label();
			this.textBox4 = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.textBox5 = new System.Windows.Forms.TextBox();
			this.button2 = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.button4 = new System.Windows.Forms.Button();
			this.button5 = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Text = "查找:";
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(60, 12);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(348, 21);
			this.textBox1.TabIndex = 0;
			this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
			// 
			// listBox1
			// 
			this.listBox1.Location = new System.Drawing.Point(12, 40);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new System.Drawing.Size(396, 184);
			this.listBox1.TabIndex = 1;
			this.listBox1.DoubleClick += new System.EventHandler(this.button1_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 237);
			this.label2.Name = "label2";
			this.label2.Text = "参数:";
			// 
			// textBox2
			// 
			this.textBox2.Location = new System.Drawing.Point(60, 234);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(267, 21);
			this.textBox2.TabIndex = 2;
			this.textBox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(Assi.键_禁引号);
			this.textBox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(Assi.键_禁分号);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(333, 231);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 26);
			this.button1.TabIndex = 3;
			this.button1.Text = "添加(&A)";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 264);
			this.label3.Name = "label3";
			this.label3.Text = "执行的命令:";
			// 
			// textBox3
			// 
			this.textBox3.Location = new System.Drawing.Point(12, 280);
			this.textBox3.Multiline = true;
			this.textBox3.Name = "textBox3";
			this.textBox3.Size = new System.Drawing.Size(396, 50);
			this.textBox3.TabIndex = 4;
			this.textBox3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(Assi.键_禁引号);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.textBox4);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.textBox5);
			this.groupBox1.Controls.Add(this.button2);
			this.groupBox1.Controls.Add(this.button3);
			this.groupBox1.Location = new System.Drawing.Point(12, 338);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(396, 80);
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "命令库";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(8, 22);
			this.label4.Name = "label4";
			this.label4.Text = "命令:";
			// 
			// textBox4
			// 
			this.textBox4.Location = new System.Drawing.Point(48, 19);
			this.textBox4.Name = "textBox4";
			this.textBox4.Size = new System.Drawing.Size(120, 21);
			this.textBox4.TabIndex = 5;
			this.textBox4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(Assi.键_禁空格);
			this.textBox4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(Assi.键_禁引号);
			this.textBox4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(Assi.键_禁分号);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(176, 22);
			this.label5.Name = "label5";
			this.label5.Text = "说明:";
			// 
			// textBox5
			// 
			this.textBox5.Location = new System.Drawing.Point(216, 19);
			this.textBox5.Name = "textBox5";
			this.textBox5.Size = new System.Drawing.Size(172, 21);
			this.textBox5.TabIndex = 6;
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(216, 46);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(84, 26);
			this.button2.TabIndex = 7;
			this.button2.Text = "加入命令库";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(304, 46);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(84, 26);
			this.button3.TabIndex = 8;
			this.button3.Text = "删除所选";
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// button4
			// 
			this.button4.Location = new System.Drawing.Point(252, 426);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(75, 26);
			this.button4.TabIndex = 9;
			this.button4.Text = "确定";
			this.button4.Click += new System.EventHandler(this.button4_Click);
			// 
			// button5
			// 
			this.button5.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button5.Location = new System.Drawing.Point(333, 426);
			this.button5.Name = "button5";
			this.button5.Size = new System.Drawing.Size(75, 26);
			this.button5.TabIndex = 10;
			this.button5.Text = "取消";
			// 
			// FormIndex
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.button5;
			this.ClientSize = new System.Drawing.Size(420, 462);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.listBox1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.textBox3);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.button4);
			this.Controls.Add(this.button5);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormIndex";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "命令向导";
			this.Load += new System.EventHandler(this.FormIndex_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		//各成员控件-----------------
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.ListBox listBox1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textBox3;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox textBox4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox textBox5;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Button button4;
		private System.Windows.Forms.Button button5;
		//全局变量-------------------
		public static string 库文件名="cmdlib.txt";
		public static string 库备份名="cmdlib.bak";
		//命令名->说明
		public static SortedList 命令集=new SortedList();
		//确定后的命令文本
		public string 命令="";
		//局部变量-------------------
		private	static csmenuedt.Properties.Settings uset = csmenuedt.Properties.Settings.Default;
		//方法列表-----------
		//载入命令库:每行一条,命令名与说明以第一个空格分开
		public static bool 载入命令集()
		{
			命令集.Clear();
			string f=Form1.程序目录+'/'+库文件名;
			// Until the user's copy is first saved, the factory copy is read.
			if(!File.Exists(f))f=Form1.程序目录+'/'+库备份名;
			try
			{
				foreach(string t in File.ReadAllLines(f,Form1.UTF8编码))
				{
					// The appended space makes sure IndexOf finds a space: "kill" gives i=4, key
					// "kill" and an empty description. A blank line gives i=0 and is skipped.
					string s=t.Trim()+' ';
					int i=s.IndexOf(' ');
					// The indexer overwrites, so with a duplicate name the later line wins.
					if(i>0)命令集[s.Substring(0,i)]=s.Substring(i).Trim();
				}
			}
			catch(Exception){return false;}
			// An unreadable file yields false, even if some lines were already loaded. So does a
			// file with no usable lines.
			return 命令集.Count>0;
		}
		public static void 保存命令集()
		{
			StringBuilder b=new StringBuilder();
			// Entries are written in key order, one "name description" per line. The trailing
			// space left by an empty description is trimmed away on reload.
			foreach(DictionaryEntry d in 命令集)b.Append(d.Key+" "+d.Value+"\r\n");
			try{File.WriteAllText(Form1.程序目录+'/'+库文件名,b.ToString(),Form1.UTF8编码);}
			catch(Exception){MessageBox.Show("保存命令库文件:"+库文件名+"失败!","错误");}
		}
		//按查找框的内容列出命令名或说明中含有它的项
		private void 筛选()
		{
			string k=textBox1.Text.Trim();
			listBox1.BeginUpdate();
			listBox1.Items.Clear();
			foreach(DictionaryEntry d in 命令集)
			{
				string s=d.Key+"  "+d.Value;
				// An empty search text matches every entry, because IndexOf("") returns 0.
				if(s.IndexOf(k,StringComparison.OrdinalIgnoreCase)>=0)listBox1.Items.Add(s);
			}
			listBox1.EndUpdate();
		}
		//列表中选定项的命令名,命令名中没有空格
		private string 选定命令()
		{
			string s=listBox1.SelectedItem as string;
			// Names never contain spaces (the loader cuts at the first one and textBox4 blocks the
			// space key), so the text before the first space is the key.
			return s==null?null:s.Substring(0,s.IndexOf(' '));
		}

		private void FormIndex_Load(object sender, EventArgs e)
		{
			Form1.载入样式(this);
			listBox1.DataBindings.Add("ForeColor",uset,"List_Clr");
			listBox1.DataBindings.Add("BackColor",uset,"List_BkClr");
			筛选();
		}

		private void textBox1_TextChanged(object sender, EventArgs e)
		{
			筛选();
		}
		//将选定的命令连同参数追加到命令框
		private void button1_Click(object sender, EventArgs e)
		{
			string n=选定命令();
			if(n==null)return;
			string p=textBox2.Text.Trim();
			// With box "a;", command "say" and parameter "hi", the box becomes "a;say hi;". An
			// empty parameter gives "a;say;".
			textBox3.Text=textBox3.Text+n+(p==""?"":" "+p)+';';
		}
		//加入命令库,已有的命令名则更新其说明
		private void button2_Click(object sender, EventArgs e)
		{
			string n=textBox4.Text.Trim();
			if(n=="")return;
			// The indexer is used instead of Add, so an existing name gets its description
			// replaced rather than throwing.
			命令集[n]=textBox5.Text.Trim();
			筛选();
		}

		private void button3_Click(object sender, EventArgs e)
		{
			string n=选定命令();
			// Short-circuit evaluation skips the confirmation when nothing is selected.
			if(n==null||!Form1.确认框("从命令库中删除"+n+"吗?","删除命令"))return;
			命令集.Remove(n);
			筛选();
		}

		private void button4_Click(object sender, EventArgs e)
		{
			// 命令 keeps its empty initial value if the dialog is cancelled.
			命令=textBox3.Text;
			this.DialogResult=DialogResult.OK;
		}
	}
}
