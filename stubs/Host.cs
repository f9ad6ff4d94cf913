// Stand-in for the host program that loads the plug-in: its plug-in interface, its account and the window that shows a plug-in page.
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Obsalin
{
    public interface IPlugin2
    {
        string Name();
        FrmTemplate PluginForm();
        Task Start();
        void Stop();
        void ResetCount();
    }

    public class Account
    {
        public int Id { get; set; }
        public string Code { get; set; }
    }

    public class FrmTemplate : Form
    {
        public readonly Account Account;
        public readonly object FrmMenu;

        public FrmTemplate(Account account, dynamic frmMenu, Form plugin)
        {
            Account = account;
            FrmMenu = frmMenu;
            Text = account?.Code;
            ClientSize = plugin.Size;
            plugin.TopLevel = false;
            plugin.FormBorderStyle = FormBorderStyle.None;
            plugin.Dock = DockStyle.Fill;
            Controls.Add(plugin);
            plugin.Show();
        }
    }
}
