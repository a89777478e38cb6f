/*
 * Keypress handlers that block spaces, quotes and semicolons by marking the key handled, then
 * explain the refusal with a brief tooltip from one shared ToolTip.
 */
using System.Windows.Forms;

namespace csmenuedt
{
    class Assi
    {
        private static ToolTip tip = new ToolTip();
        public static void 键_禁空格(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ' ')
            {
                // Handled stops the control from inserting the typed character.
                e.Handled = true;
                ShowTip(sender, "对不起,由于命令格式的限制,空格不可以使用");
            }
        }
        public static void 键_禁引号(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '"' || e.KeyChar == '\'')
            {
                e.Handled = true;
                ShowTip(sender, "对不起,引号不可以使用!");
            }
        }
        public static void 键_禁分号(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ';')
            {
                e.Handled = true;
                ShowTip(sender, "对不起,分号在此使用将使语句出现歧义!");
            }
        }
        public static void ShowTip(object sender, string s)
        {
            // Shows the message at the control's top-left corner (offset 0,0) for 1000 ms.
            tip.Show(s, sender as IWin32Window, 0, 0, 1000);
        }
    }
}
