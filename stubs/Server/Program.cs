// A stand-in, on 127.0.0.1, for the classifieds site and for the plug-in's backend, made from a data file it is given; the backend keeps its store in a JSON file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StandIn;

public class Ad { public string Code, Title, Name, Phone; }
public class Data { public int PageSize = 10; public string SettingUrl = "/verify"; public Dictionary<string, List<Ad>> Categories = new(); }
public class ListInfo { public int Count; public string LastScraped = ""; }
public class Item { public string ResultCode, PhoneNumber; }
public class Store { public Dictionary<string, ListInfo> Lists = new(); public Dictionary<string, List<Item>> Tables = new(); }

public class StandInServer : IDisposable
{
    readonly Data data;
    readonly Store store = new();
    readonly string storeFile;
    readonly HttpListener listener = new();
    readonly object gate = new();
    public string Url { get; }

    public StandInServer(string dataFile, string storeFile, int port)
    {
        data = JsonConvert.DeserializeObject<Data>(File.ReadAllText(dataFile)) ?? new Data();
        data.Categories ??= new();
        this.storeFile = storeFile;
        if (File.Exists(storeFile)) store = JsonConvert.DeserializeObject<Store>(File.ReadAllText(storeFile)) ?? store;
        Url = "http://127.0.0.1:" + port;
        listener.Prefixes.Add(Url + "/");
    }

    public void Start()
    {
        listener.Start();
        new Thread(Loop) { IsBackground = true }.Start();
    }

    public void Dispose()
    {
        try { if (listener.IsListening) listener.Stop(); listener.Close(); } catch { }
    }

    void Loop()
    {
        while (listener.IsListening)
        {
            HttpListenerContext ctx;
            try { ctx = listener.GetContext(); } catch { continue; }
            try { Handle(ctx); }
            catch { try { ctx.Response.StatusCode = 500; ctx.Response.Close(); } catch { } }
        }
    }

    void Handle(HttpListenerContext ctx)
    {
        var req = ctx.Request;
        var path = req.Url.AbsolutePath;
        if (req.HttpMethod == "POST" && path.StartsWith("/api/")) { Api(ctx, path.Substring(5)); return; }
        if (path == data.SettingUrl) { Html(ctx, 200, "<h1>Settings</h1>"); return; }
        if (path.StartsWith("/ad/"))
        {
            var ad = data.Categories.Values.SelectMany(a => a).FirstOrDefault(a => a.Code == path.Substring(4));
            if (ad == null) Html(ctx, 404, "<h1>Ad not found</h1>");
            else Html(ctx, 200, $"<h1 class=\"title\">{E(ad.Title)}</h1><span class=\"name\">{E(ad.Name)}</span><a class=\"phone\" href=\"tel:{E(ad.Phone)}\">{E(ad.Phone)}</a>");
            return;
        }
        var m = Regex.Match(path, @"(\d+)$");
        if (!m.Success) { Html(ctx, 404, "<h1>Not found</h1>"); return; }
        if (!int.TryParse(req.QueryString["page"], out var page) || page < 1) page = 1;
        var size = Math.Max(1, data.PageSize);
        data.Categories.TryGetValue(m.Groups[1].Value, out var ads);
        ads ??= new();
        var sb = new StringBuilder();
        foreach (var ad in ads.Skip((page - 1) * size).Take(size))
            sb.Append($"<a class=\"ad\" href=\"/ad/{E(ad.Code)}\">{E(ad.Title)}</a>");
        if (ads.Count > page * size) sb.Append($"<a rel=\"next\" href=\"{E(path)}?page={page + 1}\">Next</a>");
        Html(ctx, 200, sb.ToString());
    }

    static string E(string s) => WebUtility.HtmlEncode(s ?? "");

    void Html(HttpListenerContext ctx, int status, string body)
    {
        var sb = new StringBuilder("<!DOCTYPE html><html><body>");
        sb.Append(body).Append("<div id=\"setting\"><div>");
        for (int i = 1; i <= 9; i++) sb.Append("<p>Info ").Append(i).Append("</p>");
        sb.Append($"<p><a href=\"{E(data.SettingUrl)}\">Settings</a></p></div></div></body></html>");
        Send(ctx, status, "text/html; charset=utf-8", sb.ToString());
    }

    static void Send(HttpListenerContext ctx, int status, string type, string text)
    {
        var bytes = Encoding.UTF8.GetBytes(text);
        var res = ctx.Response;
        res.StatusCode = status; res.ContentType = type; res.ContentLength64 = bytes.Length;
        res.OutputStream.Write(bytes, 0, bytes.Length);
        res.Close();
    }

    void Api(HttpListenerContext ctx, string name)
    {
        string text;
        using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) text = r.ReadToEnd();
        var body = string.IsNullOrWhiteSpace(text) ? new JObject() : JObject.Parse(text);
        object response = null; string responseText = "", error = null; var status = 200;
        lock (gate)
        {
            switch (name)
            {
                case "CreateListInputData":
                    var list = (string)body["Name"];
                    if (string.IsNullOrWhiteSpace(list)) { error = "Name is required"; break; }
                    var added = !store.Lists.ContainsKey(list);
                    if (added) { store.Lists[list] = new ListInfo(); Save(); }
                    response = added ? 1 : 0;
                    break;
                case "GetListInputData":
                    response = store.Lists.Select(p => new { FullPath = p.Key, p.Value.Count, p.Value.LastScraped }).ToList();
                    break;
                case "SaveDataBox":
                    var table = (string)body["FromTable"] ?? "";
                    var items = JsonConvert.DeserializeObject<List<Item>>((string)body["FilterItems"] ?? "[]") ?? new();
                    if (!store.Tables.TryGetValue(table, out var rows)) store.Tables[table] = rows = new();
                    int n = 0;
                    foreach (var it in items.Where(x => x != null))
                    {
                        var row = rows.FirstOrDefault(x => x.ResultCode == it.ResultCode);
                        if (row == null) rows.Add(it); else row.PhoneNumber = it.PhoneNumber;
                        n++;
                    }
                    if (n > 0) Save();
                    response = n;
                    responseText = $"{n} saved, {items.Count - n} not saved";
                    break;
                default: status = 404; error = "Unknown call " + name; break;
            }
        }
        var answer = new { IsSuccess = error == null, Response = response, ResponseText = responseText, Message = error ?? "", Status = error == null ? 0 : 2 };
        Send(ctx, status, "application/json; charset=utf-8", JsonConvert.SerializeObject(answer));
    }

    void Save() => File.WriteAllText(storeFile, JsonConvert.SerializeObject(store, Formatting.Indented));
}

static class Program
{
    static void Main(string[] args)
    {
        var server = new StandInServer(args[0], args[1], args.Length > 2 ? int.Parse(args[2]) : 5080);
        server.Start();
        Console.WriteLine("Stand-in site and backend on " + server.Url);
        Thread.Sleep(Timeout.Infinite);
    }
}
