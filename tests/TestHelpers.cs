using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using csmenuedt;
using Xunit;

// The forms share static state (settings, 程序目录, the command library and the clipboard node).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace csmenuedt.Tests
{
	//Reaches the forms' private members the way their own events would.
	static class 私有
	{
		const BindingFlags 全部 = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
		public static object 调用(object o, string 名, params object[] 参数)
		{
			return o.GetType().GetMethod(名, 全部).Invoke(o, 参数);
		}
		public static void 事件(object o, string 名)
		{
			调用(o, 名, null, EventArgs.Empty);
		}
		public static T 取<T>(object o, string 名)
		{
			return (T)o.GetType().GetField(名, 全部).GetValue(o);
		}
		public static void 设(object o, string 名, object 值)
		{
			o.GetType().GetField(名, 全部).SetValue(o, 值);
		}
		//A tree as text: title=command for an item, title{...} for a popup.
		public static string 树(TreeNodeCollection c)
		{
			return string.Join(",", c.Cast<TreeNode>().Select(n => n.Nodes.Count > 0 ? n.Text + "{" + 树(n.Nodes) + "}" : n.Text + "=" + n.Tag));
		}
		public static string 临时目录()
		{
			string d = Path.Combine(Path.GetTempPath(), "csmenuedt-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(d);
			return d;
		}
	}

	//Each test leaves the settings as it found them (nothing is saved) and starts in the folder
	//where the build puts the program's files, beside this assembly as beside the exe.
	public abstract class 还原测试 : IDisposable
	{
		internal static csmenuedt.Properties.Settings uset = csmenuedt.Properties.Settings.Default;
		readonly Dictionary<string, object> 原值 = new Dictionary<string, object>();
		protected 还原测试()
		{
			foreach (SettingsProperty p in uset.Properties) 原值[p.Name] = uset[p.Name];
			Form1.程序目录 = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
		}
		public void Dispose()
		{
			foreach (var kv in 原值) if (!Equals(uset[kv.Key], kv.Value)) uset[kv.Key] = kv.Value;
		}
	}
}
