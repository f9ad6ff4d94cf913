/*
 * Adapts an account and its plugin form to IPlugin2, passing start, stop and count reset on to
 * that form and exposing a template form that wraps it.
 */
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Obsalin
{
	public class AppPlugin : IPlugin2
	{
		public readonly Account Account;

		public readonly FrmEncuentra24Panama FrmPlugin;

		public readonly FrmTemplate FrmTemplate;

		public AppPlugin(Account account, dynamic frmMenu)
		{
			Account = account;
			FrmPlugin = new FrmEncuentra24Panama(account, frmMenu);
			FrmTemplate = new FrmTemplate(account, frmMenu, FrmPlugin);
		}

		public string Name()
		{
			// The separator between code and id comes from Module1.SERT.
			return Account.Code + Module1.SERT("瀎", 1621192739) + Account.Id;
		}

		public FrmTemplate PluginForm()
		{
			return FrmTemplate;
		}

		public async Task Start()
		{
			FrmPlugin.Start();
		}

		public void Stop()
		{
			FrmPlugin.Close();
		}

		public void ResetCount()
		{
			FrmPlugin.ResetCount();
		}
	}
}
