/*
 * xUnit checks that drive a Form1 through its private methods by reflection: parsing menu text
 * into the tree, generating text under the style settings, saving in the encoding chosen by 版本控制,
 * and editing the tree by insert, copy, cut and paste, and the drag menus. They also cover backups
 * and finding the game's menu file. Trees are compared as the compact strings built by 树, and the
 * 还原测试 base restores any setting changed here.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;
using static csmenuedt.Tests.私有;

namespace csmenuedt.Tests
{
	public class Form1Tests : 还原测试
	{
		readonly Form1 f = new Form1();
		TreeView 树图 { get { return 取<TreeView>(f, "treeView1"); } }
		ToolStripStatusLabel 路径栏 { get { return 取<ToolStripStatusLabel>(f, "toolStripStatusLabel2"); } }
		/// <summary>
		/// Popup P holding item L with command cmd, then top-level item Q; expectations built on it
		/// read P{L=cmd},Q=q.
		/// </summary>
		const string 样本 = "\"1\" \"P\"\r\n{\r\n\t\"1\" \"L\" \"cmd\"\r\n}\r\n\"2\" \"Q\" \"q\"\r\n";

		[Fact]
		public void OpenThenSaveWritesTextThatParsesBackIntoTheSameTree()
		{
			string d = 临时目录(), 原 = Path.Combine(d, "in.txt"), 新 = Path.Combine(d, "out.txt");
			File.WriteAllText(原, "// a comment \"with quotes\"\r\n\"7\" \"Buy\"\r\n{\r\n\t\"3\" \"Pistols\"\r\n\t{\r\n\t\t\"5\" \"USP\" \"usp\" // trailing\r\n\t}\r\n\t\"9\" \"Ammo\" \"buyammo1\"\r\n}\r\n\"4\" \"Empty\" \"\"\r\n\"5\" \"Later\"\r\n{\r\n}\r\n");
			Assert.True((bool)调用(f, "打开", 原));
			Assert.Equal(原, 路径栏.Text);
			// The empty popup Later has no children, so it prints like an item with no command.
			Assert.Equal("Buy{Pistols{USP=usp},Ammo=buyammo1},Empty=,Later=", 树(树图.Nodes));

			Assert.True((bool)调用(f, "保存", 新));
			string 文本 = File.ReadAllText(新);
			// Save renumbers items by position: Buy was 7 in the input and is written as 1, Empty
			// as 2.
			Assert.Contains("\"1\" \"Buy\"", 文本);
			Assert.Contains("\"2\" \"Empty\" \"\"", 文本);
			Form1 g = new Form1();
			// An empty report means a clean parse, and a fresh form rebuilt from the saved text
			// must give the same tree.
			Assert.Equal("", (string)调用(g, "解析文本", 文本));
			Assert.Equal(树(树图.Nodes), 树(取<TreeView>(g, "treeView1").Nodes));
		}

		[Fact]
		public void StrayClosingBraceIsReportedAndKeepsTheItemsBeforeIt()
		{
			// The second } closes no popup, so parsing stops there: A and P{L} are kept, B is
			// lost, and a later clean parse returns an empty report again.
			string 报告 = (string)调用(f, "解析文本", "\"1\" \"A\" \"a\"\r\n\"2\" \"P\"\r\n{\r\n\"1\" \"L\" \"l\"\r\n}\r\n}\r\n\"3\" \"B\" \"b\"\r\n");
			Assert.Contains("意外的}", 报告);
			Assert.Equal("A=a,P{L=l}", 树(树图.Nodes));
			Assert.Equal("", (string)调用(f, "解析文本", 样本));
		}

		string 生成()
		{
			调用(f, "解析文本", 样本);
			return (string)调用(f, "生成文本");
		}

		[Fact]
		public void GeneratedTextFollowsTheIndentSetting()
		{
			uset.用户注释启用 = uset.系统注释启用 = false;
			uset.缩进符 = 0;
			// 缩进符 0 indents with a tab, 3 with three spaces, and -1 not at all.
			Assert.Contains("\r\n\t\"1\" \"L\" \"cmd\"\r\n", 生成());
			uset.缩进符 = 3;
			Assert.Contains("\r\n   \"1\" \"L\" \"cmd\"\r\n", 生成());
			uset.缩进符 = -1;
			Assert.Contains("\r\n\"1\" \"L\" \"cmd\"\r\n", 生成());
		}

		[Fact]
		public void GeneratedTextFollowsTheBraceBlankLineAndMarkerSettings()
		{
			uset.用户注释启用 = uset.系统注释启用 = false;
			uset.左括号紧随 = false; uset.同级空行 = true; uset.弹出标记 = false;
			// 同级空行 adds a blank line between siblings, here after P's closing brace. 左括号紧随 joins {
			// to the popup line, and 弹出标记 appends " >" to popup titles.
			Assert.Equal("\"1\" \"P\"\r\n{\r\n\t\"1\" \"L\" \"cmd\"\r\n}\r\n\r\n\"2\" \"Q\" \"q\"\r\n", 生成());
			uset.左括号紧随 = true; uset.同级空行 = false; uset.弹出标记 = true;
			Assert.Equal("\"1\" \"P >\"{\r\n\t\"1\" \"L\" \"cmd\"\r\n}\r\n\"2\" \"Q\" \"q\"\r\n", 生成());
			//A title that already ends with the marker does not get it twice, and loading strips it.
			树图.Nodes[0].Text = "P >";
			Assert.StartsWith("\"1\" \"P >\"{", (string)调用(f, "生成文本"));
			调用(f, "解析文本", "\"1\" \"P >\"{\"1\" \"L\" \"cmd\"}");
			Assert.Equal("P", 树图.Nodes[0].Text);
		}

		[Fact]
		public void GeneratedTextStartsWithTheEnabledComments()
		{
			uset.用户注释 = "one\r\ntwo";
			uset.用户注释启用 = true; uset.系统注释启用 = true;
			// Each user comment line gets //, then the system comment, then one blank line before
			// the menu.
			Assert.StartsWith("//one\r\n//two\r\n//" + uset.系统注释 + "\r\n\r\n\"1\"", 生成());
			uset.用户注释启用 = false; uset.系统注释启用 = false;
			Assert.StartsWith("\"1\" \"P\"", 生成());
		}

		[Fact]
		public void SavedFileUsesTheChosenEncoding()
		{
			string p = Path.Combine(临时目录(), "e.txt");
			uset.版本控制 = 0;
			调用(f, "WriteAllText1", p, "中");
			// 版本控制 0 writes UTF-8 without a byte-order mark and 2 writes it with one. 1 writes a
			// different two-byte encoding.
			Assert.Equal(new byte[] { 0xE4, 0xB8, 0xAD }, File.ReadAllBytes(p));
			uset.版本控制 = 1;
			调用(f, "WriteAllText1", p, "中");
			Assert.Equal(new byte[] { 0xD6, 0xD0 }, File.ReadAllBytes(p));
			uset.版本控制 = 2;
			调用(f, "WriteAllText1", p, "中");
			Assert.Equal(new byte[] { 0xEF, 0xBB, 0xBF, 0xE4, 0xB8, 0xAD }, File.ReadAllBytes(p));
		}

		[Fact]
		public void InsertingSiblingsAndChildrenPlacesNewItems()
		{
			调用(f, "解析文本", 样本);
			TreeNode P = 树图.Nodes[0], L = P.Nodes[0], Q = 树图.Nodes[1];
			调用(f, "插入兄弟", P, null, true);
			调用(f, "插入兄弟", Q, null, false);
			调用(f, "插入兄弟", L, null, true);
			调用(f, "插入兄弟", L, null, false);
			调用(f, "插入子级", L);
			// The bool puts the new item before (true) or after (false) the node. A child inserted
			// under leaf L makes L a popup, hence L{new=}.
			Assert.Equal("new=,P{new=,L{new=},new=},Q=q,new=", 树(树图.Nodes));
		}

		[Fact]
		public void CopyingANodePlacesACopyBeforeAfterOrUnderTheTarget()
		{
			调用(f, "解析文本", 样本);
			TreeNode P = 树图.Nodes[0], L = P.Nodes[0], Q = 树图.Nodes[1];
			调用(f, "复制结点", Q, L, 0);
			调用(f, "复制结点", Q, L, 1);
			调用(f, "复制结点", Q, P, 2);
			// Mode 0 puts Q before L, 1 after it, and 2 as P's last child; the top-level Q stays,
			// so copies are added, not moved.
			Assert.Equal("P{Q=q,L=cmd,Q=q,Q=q},Q=q", 树(树图.Nodes));
		}

		[Fact]
		public void CutNodeIsPastedOnce()
		{
			调用(f, "解析文本", 样本);
			树图.SelectedNode = 树图.Nodes[0].Nodes[0];
			// Cut takes L out at once, leaving P childless, so it prints as P=.
			调用(f, "剪切tn_Click", null, null);
			Assert.Equal("P=,Q=q", 树(树图.Nodes));
			树图.SelectedNode = 树图.Nodes[1];
			调用(f, "粘贴结点", 1);
			Assert.Equal("P=,Q=q,L=cmd", 树(树图.Nodes));
			// Pasting with 1 puts L after the selected Q and clears 剪切板, so a second paste adds
			// nothing.
			Assert.Null(取<TreeNode>(f, "剪切板"));
		}

		[Fact]
		public void MenuAfterANodeDragMovesTheDraggedNode()
		{
			调用(f, "解析文本", 样本);
			TreeNode P = 树图.Nodes[0], Q = 树图.Nodes[1];
			树图.SelectedNode = Q;
			// Q also goes on the clipboard, yet the menu moves 原结点 rather than pasting: Q leaves
			// the top level and lands after L.
			调用(f, "复制tn_Click", null, null);
			//as treeView1_DragDrop leaves them when Q is dropped on L
			设(f, "原结点", Q);
			设(f, "目标结点", P.Nodes[0]);
			调用(f, "移至此结点下面ToolStripMenuItem_Click", null, null);
			Assert.Equal("P{L=cmd,Q=q}", 树(树图.Nodes));
			//P dropped on its own child stays put
			设(f, "原结点", P);
			设(f, "目标结点", P.Nodes[1]);
			// Placing P under its own child is refused and the tree stays as it was.
			调用(f, "作为此结点下属ToolStripMenuItem_Click", null, null);
			Assert.Equal("P{L=cmd,Q=q}", 树(树图.Nodes));
		}

		[Fact]
		public void BackupWritesADatedCopyUnderTheProgramFolder()
		{
			// Pointing 程序目录 at an empty temp folder means the 备份 subfolder holds just this copy,
			// named by date and time down to seconds.
			Form1.程序目录 = 临时目录();
			string 原 = Path.Combine(Form1.程序目录, "m.txt");
			File.WriteAllText(原, 样本);
			调用(f, "备份", 原);
			string 副本 = Directory.GetFiles(Path.Combine(Form1.程序目录, "备份")).Single();
			Assert.Matches(@"^\d{4}年\d+月\d+日\d+时\d+分\d+秒\.txt$", Path.GetFileName(副本));
			Assert.Equal(样本, File.ReadAllText(副本));
		}

		[Fact]
		public void LocatingTheGameMenuPrefersTheChineseFolder()
		{
			uset.CSPath = 临时目录();
			foreach (string 子 in new[] { "valve", "cstrike", "cstrike_schinese" })
			{
				Directory.CreateDirectory(Path.Combine(uset.CSPath, 子));
				File.WriteAllText(Path.Combine(uset.CSPath, 子, "commandmenu.txt"), "\"1\" \"" + 子 + "\" \"x\"");
			}
			// All three folders hold a commandmenu.txt, but the tree and status path both come
			// from cstrike_schinese.
			调用(f, "button2_Click", null, null);
			Assert.Equal("cstrike_schinese=x", 树(树图.Nodes));
			Assert.EndsWith("cstrike_schinese/commandmenu.txt", 路径栏.Text);
		}

		[Fact]
		public void SampleMenusOpenWithoutReportAndKeepTheEarlierPath()
		{
			foreach (string 模板 in new[] { Form1.模板文件名15, Form1.模板文件名16 })
				Assert.Equal("", (string)调用(f, "解析文本", File.ReadAllText(Path.Combine(Form1.程序目录, 模板))));
			树图.Nodes.Clear();
			路径栏.Text = "earlier.txt";
			// The two bundled templates parse with empty reports; button9 loads the one with a Buy
			// popup and button8 the one with 购买, neither changing the status-bar path.
			调用(f, "button9_Click", null, null);
			Assert.Contains("Buy{", 树(树图.Nodes));
			树图.Nodes.Clear();
			调用(f, "button8_Click", null, null);
			Assert.Contains("购买{", 树(树图.Nodes));
			Assert.Equal("earlier.txt", 路径栏.Text);
		}
	}
}
