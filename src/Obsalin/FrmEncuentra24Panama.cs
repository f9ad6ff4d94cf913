/*
 * Runs a tool window that drives an embedded WebView2 browser through category pages of a listings
 * site, gathers results into an AxScrape grid, and uploads new results to a remote service. Start
 * loads the stored AppSession, builds the result grid and log views, wires their events, loads the
 * target lists from the service, and only then creates the browser. StartScrape navigates to the
 * chosen category and resets counters when the session identity changes. ApplyProcessingState ends
 * a run and ApplyLastProcessState resumes it from Session.LastProcess. Session is shared by nearly
 * every handler, and several of them dereference it without a null check, so Start must complete
 * first.
 */
namespace Obsalin
{
    using AngleSharp.Dom;
    using AngleSharp.Html.Parser;
    using Mapster;
    using Microsoft.Web.WebView2.Core;
    using Newtonsoft.Json;
    using Serenity.Services;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Timers;
    using Sunny.UI;
    using Sunny.UI.Win32;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Z.ExtensionMethods;
    using System.Runtime.InteropServices;
    using WebView2.DevTools.Dom;

    using static Module1;

    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
    public partial class FrmEncuentra24Panama : FrmWithCallBack
    {
        /// <summary>
        /// The constructor replaces a null account with a new Account. Its Code and Id name the
        /// browser session folder and are stamped onto the session on every save.
        /// </summary>
        public Account Account;
        public object FrmMenu;
        public int ToolId = 245;
        /// <summary>
        /// Used as the key under which SaveSession writes the page settings.
        /// </summary>
        public string ToolCode = SERT("\u0E64๏โ๔ไ๏๕๓เณตก\u0E71เ๏เ์เ", 1474498081);
        public string ToolName = SERT("ぞふへのまふはどぺ〩〯〻かぺふぺぶぺ〻〶〻くまぺぶ〻〸〪", 1803038747);
        /// <summary>
        /// StartScrape refuses to run while the browser's opening URL is empty or equal to this
        /// value.
        /// </summary>
        public string UrlUtama = SERT("", 1543455623);
        /// <summary>
        /// Prefix of every category URL, and also appended to the browser's filter URL list.
        /// </summary>
        public string BaseUrl = SERT("", 1237813995);
        /// <summary>
        /// Raised once per collected result and cleared by ResetCount.
        /// </summary>
        public int CountNewMessage = 0;
        private AxLog Log;
        private AxScrape Result;
        private AxBrowser Browser;
        private AppSession Session;
        private WebView2DevToolsContext Driver;
        /// <summary>
        /// While true, SaveToMyObsaLin skips uploading, and Start restores ResultSelect from the
        /// saved page settings.
        /// </summary>
        private bool IsLastSessionNotCompleted = false;
        private DateTime LastUpdateSession = DateTime.Now;
        private List<string> LstStr = new List<string>();
        private readonly HtmlParser Parser = new HtmlParser();
        private readonly System.Timers.Timer timerSaveSetting = new System.Timers.Timer { Interval = 30_000, Enabled = false };
        /// <summary>
        /// Runs every 3 seconds on a thread-pool thread once Start starts it; each tick uploads
        /// pending results.
        /// </summary>
        private readonly System.Timers.Timer timerSaveToDb = new System.Timers.Timer { Interval = 3_000, Enabled = false };
        private IContainer components = null;
        private UISplitContainer MainContainer;
        private UITabControl Tab1;
        private TabPage TabProcess;
        private TabPage TabResult;
        private TabPage TabLogs;
        private UIButton BtnProses;
        private UICheckBox IsLoadImages;
        private UIButton BtnExportToExcel;
        private UILabel LblOptions;
        private UILabel LblLimitResults;
        private UITextBox LimitResults;
        private UILabel LblData;
        private UICheckBox IsDebug;
        private UIButton BtnActions;
        private UIProcessBar Progres;
        private UIButton BtnOtherOptions;
        private UIProgressIndicator Waiting;
        private System.Windows.Forms.Timer TimerWaiting;
        private UIComboBox Category;
        private UILabel LblCategory;
        private UIButton BtnContinue;
        private UILabel LblSaveToList;
        private UIComboTreeView SaveToList;
        private UISymbolButton BtnAddList;
        private UISymbolButton BtnRefreshList;
        private UIContextMenuStrip MnActions;
        private ToolStripMenuItem MnClearCache;
        private ToolStripMenuItem MnTest;

        /// <summary>
        /// Only wires the upload timer here; it is not started until Start has loaded the session
        /// and result grid.
        /// </summary>
        public FrmEncuentra24Panama(Account account, dynamic frmMenu)
        {
            InitializeComponent();
            Account = account ?? new Account();
            FrmMenu = frmMenu;
            timerSaveToDb.Elapsed += OnTimerSaveToDb;
        }

        private void BtnProses_Click(object sender, EventArgs e)
        {
            // The same button both starts and stops a run, chosen by the session's processing
            // flag.
            if (Session.IsProcessing == false)
            {
                StartScrape();
            }
            else
            {
                StopScrape();
                AddLog(Sunny.UI.BaseConfig<TranslationTexts>.Current.StopByUser, SERT("ᏰᏗᏟᏖ", 1034752953), true);
            }
        }

        private void BtnContinue_Click(object sender, EventArgs e)
        {
            // Invoke marshals the resume onto the UI thread and blocks until it finishes.
            Invoke(new System.Action(ApplyLastProcessState));
        }

        private async void BtnAddList_Click(object sender, EventArgs e)
        {
            try
            {
                var dialog = new FrmInputData()
                {
                    StartPosition = FormStartPosition.CenterParent,
                    FrmMenu = FrmMenu
                };

                // On OK the new list is created through the service. A failed response returns
                // without logging, and a success reloads the lists before the confirmation shows.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    var response = await Service.Detect<UIntegerResponse>(this, AppInterfaces.CreateListInputData, dialog.Request);
                    if (!response.IsSuccess)
                    {
                        return;
                    }
                    await LoadListAccount();
                    ToolHelper.SuccessMessage(this, Sunny.UI.BaseConfig<TranslationTexts>.Current.SaveSuccess);
                }
            }
            catch (Exception ex)
            {
                AddLog(ex);
            }
        }

        private async void BtnRefreshList_Click(object sender, EventArgs e)
        {
            await LoadListAccount(true);
        }

        private void BtnExportToExcel_Click(object sender, EventArgs e)
        {
            Result.ExportData(SERT("", 2108840176));
        }

        private void BtnActions_Click(object sender, EventArgs e)
        {
            // Opens the actions menu directly below the button: x offset 0, y offset equal to the
            // button height.
            Sunny.UI.ControlEx.ShowContextMenuStrip(BtnActions, MnActions, 0, BtnActions.Height);
        }

        private async void BtnOtherOptions_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog is seeded from the current session. Flags become booleans through
                // IsEqual(1, …), numbers fall back to 0 when they cannot convert, and the account
                // lists are passed as JSON string lists.
                var dialog = new FrmOptions()
                {
                    StartPosition = FormStartPosition.CenterParent,
                    FrmMenu = FrmMenu,
                    Request = new DictionaryRequest
                    {
                        Dictionary("EnableAutoCrawl", IsEqual(1, Session.EnableAutoCrawl)),
                        Dictionary("AutoCrawlDelayMinutes", ConvertTo<int>(Session.AutoCrawlDelayMinutes, 0)),
                        Dictionary("IsMultipleLogin", IsEqual(1, Session.IsMultipleLogin)),
                        Dictionary("ConcurrentLogin", ConvertTo<int>(Session.ConcurrentLogin, 0)),
                        Dictionary("DelaySwitchAccount", ConvertTo<int>(Session.DelaySwitchAccount, 0)),
                        Dictionary("DelayFromPage", ConvertTo<int>(Session.DelayFromPage, 0)),
                        Dictionary("DelayToPage", ConvertTo<int>(Session.DelayToPage, 0)),
                        Dictionary("DelayAfterResults", ConvertTo<int>(Session.DelayAfterResults, 0)),
                        Dictionary("DetailMinDelay", ConvertTo<int>(Session.DetailMinDelay, 0)),
                        Dictionary("DetailMaxDelay", ConvertTo<int>(Session.DetailMaxDelay, 0)),
                        Dictionary("DetailAfterResults", ConvertTo<int>(Session.DetailAfterResults, 0)),
                        Dictionary("StopIfLowProfitPct", ConvertTo<int>(Session.StopIfLowProfitPct, 0)),
                        Dictionary("HideBrowsers", IsEqual(1, Session.HideBrowsers)),
                        Dictionary("UseAccount", ConvertToJson<List<string>>(Session.UseAccount)),
                        Dictionary("OtherAccounts", ConvertToJson<List<string>>(Session.OtherAccounts)),
                    }
                };
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // The edited request is copied onto Session through a JSON round trip.
                    // ObjectCreationHandling.Replace makes lists such as UseAccount get replaced
                    // rather than appended to. SaveSession(true) then persists the result and
                    // reloads the lists.
                    JsonConvert.PopulateObject(JsonConvert.SerializeObject(dialog.Request), Session, new JsonSerializerSettings { ObjectCreationHandling = ObjectCreationHandling.Replace });
                    SaveSession(true);
                }
            }
            catch (Exception ex)
            {
                AddLog(ex);
            }
        }

        private async void MnClearCache_Click(object sender, EventArgs e)
        {
            try
            {
                // Deletes the browser's profile folder and restarts the tool. Before SetupBrowser
                // has run, Browser is null and the error is only logged.
                AxDirectory.Remove(Browser.Cfg.SessionFolder);
                ToolHelper.RestartTool(this);
            }
            catch (Exception ex)
            {
                AddLog(ex);
            }
        }

        private void MnTest_Click(object sender, EventArgs e)
        {
        }

        private async void Category_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Guards against the event firing before Start has loaded Session, for example while
            // the form is being built.
            if (Session != null)
            {
                Session.Category = Category.Text;
                SaveSession(true);
            }
        }

        private void LimitResults_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Handled stops the key from being processed further; Enter then acts exactly like
                // clicking the start/stop button.
                e.Handled = true;
                BtnProses_Click(this, e);
            }
        }

        private void LimitResults_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(LimitResults.Text) == false)
            {
                // Only numeric text changes the limit. Empty or non-numeric text leaves the
                // previous TargetLimit in place.
                if (StringHelper.IsNumber(LimitResults.Text)) Session.TargetLimit = Convert.ToInt32(LimitResults.Text);
            }
        }

        private void IsDebug_CheckedChanged(object sender, EventArgs e)
        {
            // Kept in both the session and the browser config; Browser is null until SetupBrowser
            // runs.
            Session.IsDebug = IsDebug.Checked;
            if (Browser != null) Browser.Cfg.IsDebug = IsDebug.Checked;
        }

        private void IsLoadImages_CheckedChanged(object sender, EventArgs e)
        {
            Session.IsAllowImages = IsLoadImages.Checked;
            if (Browser != null) Browser.Cfg.IsAllowImages = IsLoadImages.Checked;
        }

        private void TimerWaiting_Tick(object sender, EventArgs e)
        {
            // Each tick hides the busy indicator and re-enables the start and actions buttons. The
            // tick also stops the timer, so the effect fires once per restart.
            Invoke(new System.Action(HideWaitingIndicator));
        }

        #region Events

        private void OnBrowserInitiated()
        {
            try
            {
                // Filter URLs are applied on the UI thread as soon as the browser exists, and any
                // failure here is silently ignored.
                Invoke(new System.Action(ApplyFilterUrls));
            }
            catch
            {
            }
        }

        private async void OnBrowserReady()
        {
            try
            {
                try
                {
                    TimerWaiting.Stop();
                    Waiting.Visible = false;

                    // Keeps reloading the opening URL while the browser reports an error page.
                    // Each pass waits up to 30 seconds for navigation plus 1 second, and there is
                    // no upper bound on the number of retries.
                    while (await CheckingErrorPage(Driver) > 0) { await Task.Delay(1000); }
                }
                catch (Exception ex)
                {
                    AddLog(ex);
                }
                finally
                {
                    Waiting.Visible = false;
                    // Restarting the timer lets its next tick hide the indicator and re-enable the
                    // buttons.
                    TimerWaiting.Start();
                }
            }
            catch (Exception ex)
            {
                AddLog(ex);
            }
        }

        private async void OnDriverInitiated()
        {
            try
            {
                // Only pauses one second; a cancelled delay is ignored and any other error is
                // logged.
                await Task.Delay(1000);
            }
            catch (TaskCanceledException)
            {
            }
            catch (Exception ex)
            {
                AddLog(ex);
            }
        }

        private void OnResponseFiltered(object sender, ObsalinEventArgs e)
        {
            // Network responses reach the result grid only during a run; Result is null before
            // Start creates it.
            if (Session.IsProcessing) Result?.ReadResponse(e);
        }

        private void OnResultOpenUrl(dynamic sender, string e)
        {
            // Lets the result grid steer the embedded browser to a URL it needs.
            Browser.WebView.Source = new Uri(e);
        }

        private async void OnTimerSaveToDb(Object source, EventArgs e)
        {
            try
            {
                // Stopping before the await prevents a second upload from starting while one is
                // running. The finally block restarts the timer even after a failure.
                timerSaveToDb.Stop();
                await SaveToMyObsaLin();
            }
            catch
            {
            }
            finally
            {
                timerSaveToDb.Start();
            }
        }
        #endregion

        private void SetupBrowser()
        {
            // Records how far setup got, so the error log shows which stage failed.
            int step = 0;
            try
            {
                step = 1;
                // One profile folder per account, built from the account's code and id, so each
                // account keeps its own browser cookies and cache.
                string sessionFolder = App.PathSessions + this.Account.Code + SERT("⤟", 455289138) + this.Account.Id + SERT("퓣", 442553535);
                // The category id is the item's index in the Category combo box, or "-1" when the
                // text is not among its items.
                string categoryId = GetCategoryId(Session.Category);
                string openingUrl = $"{BaseUrl}{SERT("ꝇ", 859350888)}{categoryId}";
                // The browser and driver are not initialised automatically by this config.
                ObsalinBrowserConfig browserConfig = new ObsalinBrowserConfig()
                {
                    IsDefaultImageDetection = true,
                    SessionFolder = sessionFolder,
                    OpeningUrl = openingUrl,
                    AutoInitBrowser = false,
                    AutoInitDriver = false,
                    AutoOpenDevTools = false,
                    IsAllowImages = IsLoadImages.Checked,
                    DeleteFolderBeforeStart = false,
                    IsDebug = IsDebug.Checked
                };

                Browser = new AxBrowser(browserConfig);
                step = 2;
                Browser.BrowserInitiated += OnBrowserInitiated;
                Browser.BrowserReady += OnBrowserReady;
                Browser.DriverInitiated += OnDriverInitiated;
                Browser.ResponseFiltered += OnResponseFiltered;
                step = 3;
                // The WebView control is placed in the left panel of the split container.
                MainContainer.Panel1.Controls.Add(Browser.WebView);
            }
            catch (Exception ex)
            {
                AddLog(string.Format(SERT("͢ሗen͢͠tֹ͠668͡͠ộ͟ûe৲֠͜৯ ໳͏e৵j9͏৹ ྄፴ඩ͜͞O6", 610600978), step, ex.Message), SERT("\uE77E\uE749\uE749\uE754\uE749", 1353443131), true);
            }
        }

        private async void StartScrape()
        {
            int step = 0;
            try
            {
                // A run needs at least one selected target list.
                if (Session.UseAccount.Count < 1)
                {
                    AddLog(Sunny.UI.BaseConfig<TranslationTexts>.Current.SelectFirst, SERT("ᏰᏗᏟᏖ", 1034752953));
                    return;
                }

                if (string.IsNullOrEmpty(Browser.Cfg.OpeningUrl) || Browser.Cfg.OpeningUrl == UrlUtama)
                {
                    AddLog(Sunny.UI.BaseConfig<TranslationTexts>.Current.ToolBrowser, SERT("ᏰᏗᏟᏖ", 1034752953));
                    return;
                }

                // Starts the log view on the UI thread.
                InvokeIf(() =>
                {
                    Log?.Start();
                }, this);

                AddLog(Sunny.UI.BaseConfig<TranslationTexts>.Current.Ready, "レウヹト");

                // The processing flag is set before saving, so the stored session records the run
                // as active.
                Session.IsProcessing = true;
                Session.Category = Category.Text;
                Session.TargetLimit = InternalFilter.ConvertToInt(LimitResults.Text);

                SaveSession();
                step = 1;
                AddLog(Sunny.UI.BaseConfig<TranslationTexts>.Current.Start, "ᜰ☶☶▶");

                // The URL is rebuilt from the current category, since the selection may have
                // changed since SetupBrowser. Setting Source starts the navigation.
                Browser.Cfg.OpeningUrl = $"{BaseUrl}{SERT("ꝇ", 859350888)}{GetCategoryId(Session.Category)}";
                Browser.WebView.Source = new Uri(Browser.Cfg.OpeningUrl);

                if (Driver == null)
                {
                    // Pauses once for a second when no driver is set yet; execution continues
                    // either way.
                    await Task.Delay(1000);
                }
                step = 2;

                string UniqueKey = Session.GetUniqueId();
                // Counters and patterns reset on a first run or when the session identity changed.
                // If GetUniqueId returns null, the comparison yields null rather than false, so
                // nothing is reset.
                if (Session.IsFirstRun || UniqueKey?.Equals(Session.UniqueId) == false)
                {
                    Session.ResultCount = 0;
                    Session.Account.Count = 0;
                    Session.Account.LastScraped = "";
                    Session.Patterns.Clear();
                }
                Session.UniqueId = UniqueKey;

                step = 3;
            }
            catch (Exception ex)
            {
                AddLog($"{step}: {ex.Message}", SERT("ᏰᏗᏟᏖ", 1034752953));
                // Stop also disposes the driver and browser, so a failed start leaves the window
                // without a working browser.
                Stop();
            }
        }

        private void StopScrape()
        {
            // Results events can arrive off the UI thread; Invoke runs the stop logic there and
            // waits for it.
            Invoke(new System.Action(ApplyProcessingState));
        }

        /// <summary>
        /// Declared async void, so callers cannot await it and its errors only reach the log. It
        /// always writes the session and page settings. With SaveData it also reloads the lists
        /// from the service, rebinds the list controls and writes the list-account data.
        /// </summary>
        public async void SaveSession(bool SaveData = false)
        {
            try
            {
                Session.UserId = Account.Id;
                Session.UserName = Account.Code;
                // An existing UniqueId is kept; a new one is computed only when none is set.
                Session.UniqueId = Session.UniqueId ?? Session.GetUniqueId();
                Session.LastUpdate = DateTime.Now;

                await App.WriteDataSessionAsync(Session);
                if (SaveData)
                {
                    // LoadListAccount already calls SetDataList on success, so on this path the
                    // list controls are rebuilt twice.
                    await LoadListAccount();
                    await SetDataList();
                    IsLastSessionNotCompleted = false;
                    await App.WriteDataListAccountAsync(Session.UserName, Session);
                }
                // The page settings snapshot the selected tab, the incomplete-session flag and the
                // Session object itself.
                PageSettings.TabPosition = Tab1.SelectedIndex;
                PageSettings.IsLastSessionNotCompleted = IsLastSessionNotCompleted;
                PageSettings.Options = Session;

                await App.WriteDataPageAsync(ToolCode, PageSettings);
            }
            catch (Exception ex)
            {
                AddLog(ex);
            }
        }

        public async Task SaveToMyObsaLin()
        {
            try
            {
                // Uploads happen only between runs and while no login, checkpoint or update state
                // is flagged.
                if (Session.IsLoginError || Session.IsCheckPointError || Session.IsUpdating || IsLastSessionNotCompleted || Session.IsProcessing)
                    return;

                var leads = Result.GetImportData();
                if (leads != null && leads.Count > 0)
                {
                    // Keeps only results whose numeric code is not yet recorded as exported. When
                    // ResultExported is null, the comparison is not true, so every result passes.
                    // A non-numeric code makes long.Parse throw, and the whole upload is skipped
                    // and logged.
                    var filteredAds = leads
                        .Where(ad => Session.ResultExported?.Contains(long.Parse(ad.ResultCode)) != true)
                        .Distinct()
                        .ToList();

                    if (filteredAds.Count > 0)
                    {
                        // Sends only each result's code and phone number. IsSentAll is true when
                        // no result was filtered out as already exported.
                        var response = await Service.Detect<UIntegerResponse>(this, AppInterfaces.SaveDataBox, new SaveDataRequest
                        {
                            FromTable = App.ListingsDbTable,
                            IsSentAll = filteredAds.Count == leads.Count,
                            FilterItems = ConvertObjectToString(filteredAds.Select(x => new { x.ResultCode, x.PhoneNumber })),
                        });
                        if (response.IsSuccess)
                        {
                            // Response is the number of rows the service saved. With 10 pending
                            // and a response of 7, the log shows 7 saved and 3 not, and all 10
                            // codes are marked exported.
                            if (response.Response > 0)
                            {
                                AddLog(string.Format(Sunny.UI.BaseConfig<TranslationTexts>.Current.LogSaveDb, response.Response, filteredAds.Count - response.Response));
                                Session.ResultExported.AddRange(filteredAds.Select(x => long.Parse(x.ResultCode)).Distinct().ToList());
                            }
                            else if (filteredAds.Count > response.Response)
                            {
                                // Nothing was saved, so nothing is marked exported, and the same
                                // results are offered again on the next tick.
                                AddLog(string.Format(Sunny.UI.BaseConfig<TranslationTexts>.Current.ErrorSaveDb, filteredAds.Count, filteredAds.Count - response.Response, response.ResponseText), "qॐद☸");
                            }
                        }
                        else
                        {
                            // On a service failure the log style and line break come from the
                            // response status.
                            AddLog(response.Message, response.Status.LogStatusStyle(), response.Status.BreakLine());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AddLog(ex);
            }
        }

        public async Task SetDataList(bool CallFromRefresh = false)
        {
            try
            {
                await Invoke(async () =>
                {
                    ResultSelect.Items.Clear();

                    // Copies the count and last-scraped time from the first list whose path equals
                    // the first selected list. When nothing matches, the previous values remain.
                    foreach (var item in Session.Options)
                    {
                        if (item.Value.FullPath == Session.UseAccount.FirstOrDefault())
                        {
                            Session.Account.Count = item.Value.Count;
                            Session.Account.LastScraped = item.Value.LastScraped;
                            break;
                        }
                    }

                    // Feeds the list picker with the list paths; the dictionary keys are already
                    // unique.
                    SaveToList.SetData(Session.Options.Select(x => x.Key).Distinct().ToList());
                    await App.WriteDataSessionAsync(Session);

                    // A normal load clears the current list-account record. It then shows the
                    // first selected list, or selects the first entry when none is chosen.
                    if (CallFromRefresh == false)
                    {
                        IsLastSessionNotCompleted = false;
                        App.ClearCurrentListAccount();

                        if (Session.UseAccount.Count < 1)
                        {
                            SaveToList.SelectFirstText();
                        }
                        else
                        {
                            SaveToList.Text = Session.UseAccount.FirstOrDefault();
                        }
                    }
                    else
                    {
                        // A refresh rereads the first selected list's stored data and drops the
                        // cached result selection.
                        await App.ReadDataListAccountAsync(Session.UseAccount.FirstOrDefault());
                        Session.ResultSelect = null;
                        SaveToList.Text = Session.UseAccount.FirstOrDefault();
                    }

                    string existingListAccountName = App.GetCurrentListAccount();
                    // A null UseAccount makes this comparison null rather than false, so the else
                    // branch runs.
                    if (Session.UseAccount?.Contains(existingListAccountName) == false)
                    {
                        await App.ReadDataListAccountAsync(existingListAccountName);

                        // A saved result selection is restored only on a normal load and only if
                        // it has items.
                        if (CallFromRefresh == false && Session.ResultSelect?.Items.Count > 0)
                        {
                            ResultSelect = Session.ResultSelect;
                            PageSettings.Options = Session;
                        }
                    }
                    else
                    {
                        IsLastSessionNotCompleted = false;
                    }
                    // This can only keep or clear the images checkbox; it never turns it on.
                    IsLoadImages.Checked = IsLoadImages.Checked && Session.IsAllowImages;
                });
            }
            catch (Exception ex)
            {
                AddLog(ex);
            }
        }

        public async void Start()
        {
            try
            {
                // The previous grid is stopped and disposed before the session is reread, so a
                // second Start does not leave two grids running.
                Result?.Stop();
                Result?.Dispose();
                Result = null;

                Session = await App.ReadDataSessionAsync();
                // An empty stored category takes the combo box's current text; otherwise the combo
                // box is set from the session.
                if (string.IsNullOrEmpty(Session.Category)) Session.Category = Category.Text;
                else Category.Text = Session.Category;
                if (IsLastSessionNotCompleted)
                {
                    ResultSelect = Session.ResultSelect = PageSettings.Options.ResultSelect;
                    // PageSettings becomes a deep copy of the session, made by a JSON round trip
                    // into AppSetting.
                    PageSettings = JsonConvert.DeserializeObject<AppSetting>(JsonConvert.SerializeObject(Session));
                }
                NonActive = false;
                IsLongConnection = Session.IsLongConnection;
                foreach (var account in Session.Options.Values)
                {
                    // Per-list counts start from zero for every window session.
                    account.Count = 0;
                }
                await App.WriteDataSessionAsync(Session);

                Result = new AxScrape(Session);
                DataGridView = Result;
                TabResult.Controls.Add(Result);
                Result.GetData += Result_GetData;
                Result.ExportStatus += OnExportStatus;
                Result.GetProfitInfo += Result_GetProfitInfo;
                Result.LogStatus += (obj, e) => AddLog(e);
                Result.PageLoadStatus += OnPageLoadStatus;
                // Grid-triggered saves write the session without reloading the lists.
                Result.SaveSetting += () => SaveSession();

                Log?.Dispose();
                // The new log view shares the session and the HTML parser with the window.
                Log = new AxLog(Session, Parser);
                TabLogs.Controls.Add(Log);
                Result.OpenUrl += OnResultOpenUrl;
                Result.GetListingCodeFromListingUrl += async (obj, e) => await Result_GetListingCodeFromListingUrl(obj, e);
                Result.CheckExistingCode += async (obj, e) => await Result_CheckExistingCode(obj, e);
                Result.RequestImportData += async (obj, e) => await Result_RequestImportData(obj, e);

                if (Session != null)
                {
                    // Refreshes the result count label and export button, clears the grid's
                    // session state and recomputes the identity that StartScrape compares against.
                    OnExportStatus(null, null);
                    Result.ClearSession();
                    Session.UniqueId = Session.GetUniqueId();
                }

                // Lists are loaded before the browser is created, and the upload timer starts only
                // once everything exists.
                await LoadListAccount();
                await SetDataList(false);

                SetupBrowser();
                timerSaveToDb.Start();

                foreach (ToolStripMenuItem item in MnActions.Items.OfType<ToolStripMenuItem>())
                {
                    // Restores each action menu item's checked state from a setting named
                    // "IsClickMenu" plus the item name.
                    item.Checked = SettingHelper.IsActive($"IsClickMenu{item.Name}");
                }
            }
            catch (Exception ex)
            {
                AddLog(ex);
            }
        }

        public void Stop()
        {
            // Halts the run, uploads, log and grid, then disposes the driver without awaiting it
            // and tears down the browser. The Browser field itself keeps its reference.
            Session.IsProcessing = false;
            timerSaveToDb.Stop();
            Log?.Stop();
            Result?.Stop();
            Driver?.DisposeAsync();
            Browser?.DisposeBrowser();
        }

        public void ResetCount()
        {
            CountNewMessage = 0;
        }

        /// <summary>
        /// Persisted under ToolCode by SaveSession and replaced by a session copy in Start when the
        /// last session was incomplete.
        /// </summary>
        private AppSetting PageSettings = new AppSetting();

        private ResultSelection ResultSelect { get; set; } = new ResultSelection();

        private void AddLog(string message, string style = "", bool breakLine = false)
        {
            // Messages are dropped while there is no session or log list. The lock serialises
            // writers, because timer and event threads log concurrently.
            var logs = Session?.Logs;
            if (logs == null) return;
            lock (logs) logs.Add(new Log { Time = DateTime.Now, Message = message, Style = style, BreakLine = breakLine });
        }

        private void AddLog(Exception ex)
        {
            // Exceptions are logged with the "error" style and a line break.
            AddLog(ex.Message, "error", true);
        }

        private string GetCategoryId(string category)
        {
            // With items "A", "B", "C", category "B" gives "1".
            return Category.Items.IndexOf(category).ToString();
        }

        private async Task LoadListAccount(bool refresh = false)
        {
            try
            {
                // On a failed response the existing Options stay unchanged and the list buttons
                // stay as they were.
                var response = await Service.Detect<ServiceResponse<List<ListAccount>>>(this, AppInterfaces.GetListInputData, new DictionaryRequest());
                if (!response.IsSuccess)
                {
                    AddLog(response.Message, response.Status.LogStatusStyle(), response.Status.BreakLine());
                    return;
                }
                // Lists are keyed by FullPath. A duplicate path makes ToDictionary throw, which is
                // logged and leaves Options unchanged.
                Session.Options = response.Response.ToDictionary(x => x.FullPath);
                BtnAddList.Enabled = BtnRefreshList.Enabled = true;
                // Passing refresh through makes a refresh reread the selected list's stored data.
                await SetDataList(refresh);
            }
            catch (Exception ex)
            {
                AddLog(ex);
            }
        }

        private void ApplyFilterUrls()
        {
            // Config filters and BaseUrl are split on commas, semicolons, pipes, spaces and line
            // breaks. For example, "x;y" yields x, y and BaseUrl. A null Config only leaves a
            // leading comma, which RemoveEmptyEntries drops.
            Browser.Cfg.FilterUrls = $"{Session.Config?.FilterUrls},{BaseUrl}".Split(new[] { ',', ';', '|', ' ', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        /// <summary>
        /// 1 while the browser shows an error page, which it then loads again; 0 once the page is good.
        /// </summary>
        private async Task<int> CheckingErrorPage(WebView2DevToolsContext driver)
        {
            if (!Browser.IsErrorPage) return 0;
            // The retry waits up to 30000 milliseconds for the reload.
            await Browser.NavigateAndWaitAsync(Browser.Cfg.OpeningUrl, 30000);
            return 1;
        }

        private void HideWaitingIndicator()
        {
            // Also stops the timer, so the indicator is hidden only once per restart.
            Waiting.Visible = false;
            TimerWaiting.Stop();
            BtnProses.Enabled = true;
            BtnActions.Enabled = true;
        }

        /// <summary>
        /// Ends a run; Continue is offered when it stopped before its last page and its limit.
        /// </summary>
        private void ApplyProcessingState()
        {
            Session.IsProcessing = false;
            Result?.Stop();
            Waiting.Visible = false;
            // Continue shows unless scrolling was stopped and the limit was reached. With a limit
            // of 50 and 20 results it shows; with a limit of 0 it always shows unless IsStopScroll
            // is set. A visible button clears IsFirstRun, so the next start keeps the counters.
            BtnContinue.Visible = !Session.IsStopScroll && (Session.TargetLimit < 1 || Session.ResultCount < Session.TargetLimit);
            Session.IsFirstRun = !BtnContinue.Visible;
            SaveSession();
        }

        /// <summary>
        /// Resumes the stopped run from the category page it was on; the ads already taken are known and left out.
        /// </summary>
        private void ApplyLastProcessState()
        {
            // Without a recorded last page there is nothing to resume, and the button stays as it
            // is.
            if (string.IsNullOrEmpty(Session.LastProcess)) return;
            BtnContinue.Visible = false;
            Session.IsProcessing = true;
            Log?.Start();
            Browser.WebView.Source = new Uri(Session.LastProcess);
        }

        private void Result_GetData(object sender, Lead e)
        {
            // Each result raises the session, list and unread counts. With a limit of 3, the third
            // result stops the run, and a limit of 0 never stops it.
            Session.ResultCount++;
            Session.Account.Count++;
            Session.Account.LastScraped = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            CountNewMessage++;
            if (Session.TargetLimit > 0 && Session.ResultCount >= Session.TargetLimit) StopScrape();
        }

        private void Result_GetProfitInfo(object sender, int e)
        {
            // A threshold of 0 disables the check; otherwise a reported percentage below it stops
            // the run.
            if (Session.StopIfLowProfitPct > 0 && e < Session.StopIfLowProfitPct) StopScrape();
        }

        private void OnExportStatus(object sender, EventArgs e)
        {
            LblData.Text = Session.Results.Count.ToString();
            BtnExportToExcel.Visible = Session.Results.Count > 0;
        }

        private void OnPageLoadStatus(object sender, bool e)
        {
            // The busy indicator follows the grid's page-loading state.
            Waiting.Visible = e;
        }

        private Task<string> Result_GetListingCodeFromListingUrl(object sender, string e)
        {
            // Takes the last run of digits followed only by non-digits up to the end. For
            // "ad-12-345x" this gives "345", and a URL with no digits gives an empty string.
            return Task.FromResult(System.Text.RegularExpressions.Regex.Match(e, @"(\d+)\D*$").Groups[1].Value);
        }

        private Task<bool> Result_CheckExistingCode(object sender, string e)
        {
            // A linear scan over the collected results.
            return Task.FromResult(Session.Results.Any(x => x.ResultCode == e));
        }

        private Task Result_RequestImportData(object sender, EventArgs e)
        {
            // An import request ends the run, which also saves the session and may offer Continue.
            StopScrape();
            return Task.CompletedTask;
        }


    }
}
