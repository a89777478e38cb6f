/*
 * Checks for the FormSys and FormStyle dialogs: values typed into the controls reach the settings
 * only when the OK handler runs, and disposing the form without it leaves them unchanged. FormSys
 * also reports through 路径更新 whether the game path changed.
 */
using System.Windows.Forms;
using Xunit;
using static csmenuedt.Tests.私有;

namespace csmenuedt.Tests
{
	public class SettingsFormTests : 还原测试
	{
		[Fact]
		public void SystemSettingsOkStoresValuesAndFlagsOnlyAChangedGamePath()
		{
			FormSys f = new FormSys();
			事件(f, "FormSys_Load");
			取<TextBox>(f, "textBox2").Text = "-game cstrike";
			取<ComboBox>(f, "comboBox1").SelectedIndex = 2;
			取<CheckBox>(f, "checkBox1").Checked = !uset.AutoBak;
			bool 备份 = !uset.AutoBak;
			事件(f, "button2_Click");
			// Changing the arguments, encoding and backup flag does not raise 路径更新; only a new
			// path in textBox1 does.
			Assert.False(f.路径更新);
			Assert.Equal("-game cstrike", uset.运行参数);
			Assert.Equal(2, uset.版本控制);
			Assert.Equal(备份, uset.AutoBak);

			f = new FormSys();
			事件(f, "FormSys_Load");
			取<TextBox>(f, "textBox1").Text = uset.CSPath + "/other";
			事件(f, "button2_Click");
			Assert.True(f.路径更新);
			Assert.EndsWith("/other", uset.CSPath);
		}

		[Fact]
		public void SystemSettingsWithoutOkStoreNothing()
		{
			string 路径 = uset.CSPath;
			FormSys f = new FormSys();
			事件(f, "FormSys_Load");
			取<TextBox>(f, "textBox1").Text = "/elsewhere";
			取<TextBox>(f, "textBox2").Text = "-x";
			f.Dispose();
			Assert.False(f.路径更新);
			Assert.Equal(路径, uset.CSPath);
			Assert.NotEqual("-x", uset.运行参数);
		}

		[Fact]
		public void StyleOkStoresTheLayoutAndCommentWithWindowsLineBreaks()
		{
			FormStyle f = new FormStyle();
			事件(f, "FormStyle_Load");
			// The box is set through its Text, and -1 is the no-indent value checked in
			// GeneratedTextFollowsTheIndentSetting.
			取<NumericUpDown>(f, "numericUpDown1").Text = "-1";
			取<CheckBox>(f, "checkBox1").Checked = true;
			取<CheckBox>(f, "checkBox3").Checked = true;
			取<TextBox>(f, "textBox1").Text = "one\ntwo";
			事件(f, "button1_Click");
			Assert.Equal(-1, uset.缩进符);
			Assert.True(uset.左括号紧随);
			Assert.True(uset.弹出标记);
			// The bare \n typed in the comment box is stored as \r\n.
			Assert.Equal("one\r\ntwo", uset.用户注释);
		}

		[Fact]
		public void StyleWithoutOkStoresNothing()
		{
			int 缩进 = uset.缩进符;
			bool 标记 = uset.弹出标记;
			FormStyle f = new FormStyle();
			事件(f, "FormStyle_Load");
			取<NumericUpDown>(f, "numericUpDown1").Value = 缩进 + 2;
			取<CheckBox>(f, "checkBox3").Checked = !标记;
			// The form is disposed without button1_Click, so the changed indent and marker are
			// never stored.
			f.Dispose();
			Assert.Equal(缩进, uset.缩进符);
			Assert.Equal(标记, uset.弹出标记);
		}
	}
}
