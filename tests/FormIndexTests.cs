/*
 * Checks for FormIndex's static command library and its wizard. 向导 resets 命令集 to two known entries
 * before building the form, so results do not depend on earlier tests. The cases cover falling
 * back to the factory copy, keeping an added entry through save and reload, appending found
 * commands with parameters, and replacing a known description.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;
using static csmenuedt.Tests.私有;

namespace csmenuedt.Tests
{
	public class FormIndexTests : 还原测试
	{
		[Fact]
		public void LibraryFallsBackToTheFactoryCopyAndKeepsAnAddedEntryAfterSaving()
		{
			string 出厂 = Path.Combine(Form1.程序目录, FormIndex.库备份名);
			Form1.程序目录 = 临时目录();
			// With nothing in the empty temp folder the load fails; it succeeds once the factory
			// copy 库备份名 is placed there.
			Assert.False(FormIndex.载入命令集());
			File.Copy(出厂, Path.Combine(Form1.程序目录, FormIndex.库备份名));
			Assert.True(FormIndex.载入命令集());
			Assert.Equal("打开购买菜单", FormIndex.命令集["buy"]);

			FormIndex.命令集["zz_new"] = "两个 词";
			FormIndex.保存命令集();
			FormIndex.命令集.Clear();
			Assert.True(FormIndex.载入命令集());
			Assert.Equal("两个 词", FormIndex.命令集["zz_new"]);
			Assert.Equal("打开购买菜单", FormIndex.命令集["buy"]);
		}

		FormIndex 向导(string s)
		{
			FormIndex.命令集.Clear();
			FormIndex.命令集["say"] = "向所有人发送聊天消息";
			FormIndex.命令集["buy"] = "打开购买菜单";
			FormIndex f = new FormIndex(s);
			事件(f, "FormIndex_Load");
			return f;
		}

		[Fact]
		public void WizardAppendsTheFoundCommandWithItsParameter()
		{
			FormIndex f = 向导("buy;");
			取<TextBox>(f, "textBox1").Text = "聊天";
			ListBox 列表 = 取<ListBox>(f, "listBox1");
			// 聊天 matches only say's description, so the list holds one entry.
			Assert.Equal(1, 列表.Items.Count);
			列表.SelectedIndex = 0;
			取<TextBox>(f, "textBox2").Text = "hello";
			事件(f, "button1_Click");
			取<TextBox>(f, "textBox2").Text = "";
			// An empty parameter appends the bare command, and each append ends with a semicolon
			// after the starting buy;.
			事件(f, "button1_Click");
			事件(f, "button4_Click");
			Assert.Equal("buy;say hello;say;", f.命令);
		}

		[Fact]
		public void AddingAnEntryWithAKnownNameReplacesItsDescription()
		{
			FormIndex f = 向导("");
			取<TextBox>(f, "textBox4").Text = "say";
			取<TextBox>(f, "textBox5").Text = "聊天";
			事件(f, "button2_Click");
			取<TextBox>(f, "textBox4").Text = "kill";
			取<TextBox>(f, "textBox5").Text = "自杀";
			事件(f, "button2_Click");
			// say already existed, so only kill is new: two entries become three, and the list
			// shows all of them.
			Assert.Equal(3, FormIndex.命令集.Count);
			Assert.Equal("聊天", FormIndex.命令集["say"]);
			Assert.Equal(3, 取<ListBox>(f, "listBox1").Items.Count);
		}
	}
}
