// The host's part, in short: creates the account and the plug-in, points the plug-in at the stand-in server, shows its window and starts it.
// Usage: Example.exe [server address, default http://127.0.0.1:5080]
using System;
using System.Windows.Forms;
using Obsalin;

static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        var server = args.Length > 0 ? args[0] : "http://127.0.0.1:5080";
        App.ApiUrl = server + "/api";
        var plugin = new AppPlugin(new Account { Id = 1, Code = "demo" }, null);
        plugin.FrmPlugin.UrlUtama = server + "/";
        plugin.FrmPlugin.BaseUrl = server;
        var form = plugin.PluginForm();
        form.Shown += async (sender, e) => await plugin.Start();
        Application.Run(form);
    }
}
