using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using Obsalin;
using StandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A started plug-in page, as the host starts it, against the stand-in server, on one UI thread with its own message loop.
/// </summary>
public sealed class Page : IDisposable
{
    static readonly Control Ui = StartUiThread();
    public static readonly string Initial = new AppSettings().FilterPhoneInitial;
    public readonly string Dir = Path.Combine(Path.GetTempPath(), "obsalin-" + Guid.NewGuid().ToString("N"));
    public readonly StandInServer Server;
    public readonly AppPlugin Plugin;
    public FrmEncuentra24Panama Form => Plugin.FrmPlugin;
    public AppSession Session => Get<AppSession>("Session");

    static Control StartUiThread()
    {
        Control ui = null;
        var ready = new ManualResetEvent(false);
        var thread = new Thread(() => { ui = new Control(); ui.CreateControl(); ready.Set(); Application.Run(); }) { IsBackground = true };
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        ready.WaitOne();
        return ui;
    }

    /// <summary>
    /// Each category has five ads, two a page; the third ad's phone doesn't begin with the phone filter's initial.
    /// </summary>
    public static List<Ad> Ads(int category) => Enumerable.Range(1, 5).Select(i => new Ad
    {
        Code = $"{category + 1}00{i}", Title = $"Ad {i}", Name = $"Name {category}-{i}", Phone = (i == 3 ? "x" : Initial) + $"55-010{i}"
    }).ToList();

    public Page(Action<AppSession> session = null, string apiUrl = null)
    {
        Directory.CreateDirectory(Dir);
        var data = new Data { PageSize = 2, Categories = Enumerable.Range(0, 20).ToDictionary(i => i.ToString(), Ads) };
        File.WriteAllText(Path.Combine(Dir, "site.json"), JsonConvert.SerializeObject(data));
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        Server = new StandInServer(Path.Combine(Dir, "site.json"), Path.Combine(Dir, "store.json"), port);
        Server.Start();
        // Under Mono the process's first HTTP request, made on the UI thread while the in-process server takes its first
        // request, can hang; one request from here first avoids it.
        new HttpClient().GetStringAsync(Server.Url + "/").ContinueWith(t => t.Exception).Wait();
        App.DataFolder = Path.Combine(Dir, "Data");
        App.ApiUrl = apiUrl ?? Server.Url + "/api";
        var saved = new AppSession("", "", new AppSettings { IntervalDetailMin = 0, IntervalDetailMax = 0, IntervalNextPageMin = 0, IntervalNextPageMax = 0 });
        session?.Invoke(saved);
        App.WriteDataSessionAsync(saved).Wait();
        Plugin = Do(() =>
        {
            var plugin = new AppPlugin(new Account { Id = 7, Code = "tester" }, null);
            plugin.FrmPlugin.BaseUrl = Server.Url;
            plugin.FrmPlugin.UrlUtama = Server.Url + "/";
            plugin.PluginForm().Show();
            plugin.Start();
            return plugin;
        });
        Until(() => Get<Button>("BtnProses").Enabled);
    }

    public static T Do<T>(Func<T> f) => (T)Ui.Invoke(f);

    public static void Do(Action a) => Ui.Invoke(a);

    public static void Until(Func<bool> condition, int ms = 20000)
    {
        var watch = Stopwatch.StartNew();
        while (!Do(condition))
        {
            if (watch.ElapsedMilliseconds > ms) throw new TimeoutException();
            Thread.Sleep(100);
        }
    }

    public T Get<T>(string name)
    {
        var type = typeof(FrmEncuentra24Panama);
        var member = (MemberInfo)type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
            ?? type.GetProperty(name, BindingFlags.NonPublic | BindingFlags.Instance);
        return Do(() => (T)(member is FieldInfo f ? f.GetValue(Form) : ((PropertyInfo)member).GetValue(Form)));
    }

    /// <summary>Clicks without waiting, since the click may open a modal dialog.</summary>
    public void Click(string button) => Ui.BeginInvoke(new Action(() => Get<Button>(button).PerformClick()));

    public bool Logged(string text) => Do(() => Session.Logs.Any(x => x.Message.Contains(text)));

    /// <summary>The dialog that the page opened, once it is shown.</summary>
    public static TForm Dialog<TForm>() where TForm : Form
    {
        Until(() => Application.OpenForms.OfType<TForm>().Any(x => x.Modal && x.Visible));
        return Do(() => Application.OpenForms.OfType<TForm>().First(x => x.Modal && x.Visible));
    }

    /// <summary>Types into the dialog's box of that name, then presses its OK button.</summary>
    public static void Answer(Form dialog, string box, string text) => Do(() =>
    {
        if (box != null) dialog.Controls.Find(box, true)[0].Text = text;
        ((Button)dialog.AcceptButton).PerformClick();
    });

    public void Dispose()
    {
        Do(() => { Form.Stop(); Plugin.PluginForm().Dispose(); });
        Server.Dispose();
    }
}
