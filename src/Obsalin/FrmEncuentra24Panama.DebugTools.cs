using AngleSharp;
using Mapster;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using Obsalin.WebView2FeatureTesting;
using Obsalin.WebView2FeatureTesting.FormWithCallBack;
using Obsalin.WebView2FeatureTesting.XYF;
using Serenity.Services;
using Sunny.UI;
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Forms.VisualStyles;
using WebView2.DevTools.Dom;
using Z.ExtensionMethods;
using Task = System.Threading.Tasks.Task;

namespace Obsalin
{
    /// <summary>
    /// 窗体和注入的前端JS通讯
    /// </summary>
    public partial class FrmEncuentra24Panama : FrmWithCallBack
    {

       

        public FrmEncuentra24Panama()
        {
            Shown += FrmEncuentra24Panama_Shown;


        }

     



        protected async override void BtnRun_Click(object sender, EventArgs e)
        {




            if (this.ShowAskDialog(@"提示", "确打开认证页面？", UIStyle.Green))
            {

                await WebView2Helper.ClearCache(Browser.WebView);


                var result = await Browser.EvaluateScriptAsync("document.querySelector(\"#setting > div > p:nth-child(10) > a\")?.href");


                if (!string.IsNullOrEmpty(result))
                {
                    UIMessageTip.ShowOk(BaseConfig<TranslationTexts>.Current.Successfully);
                    await Browser.NavigateToAsync(result);
                }


            }



        }

        private async void BtnGetFav_Click(object sender, EventArgs e)
        {

            new Thread(async() =>
            {

                try
                {


                    this.Invoke(async() =>
                    {

                        await CrawlerHelper_Encuentra24.CrawlerGetFav(Browser, cts.Token);
                    }).GetAwaiter().GetResult();

                }
                catch (Exception ex)
                {
                    this.AddLog($"{ex.Message}");
                }



            }) { IsBackground = true }.Start();
        }

        private async void BtnExportGrid_Click(object sender, EventArgs e)
        {

            new Thread(() =>
            {
                try
                {


                    this.Invoke(new Action(() =>
                    {
                        Common.ExportDataToExcel(DataGridView);
                    }));


                }
                catch (Exception ex)
                {
                    this.AddLog($"{ex.Message}");
                }



            })
            { IsBackground = true }.Start();
        }


        private async void FrmEncuentra24Panama_Shown(object sender, EventArgs e)
        {
            new Thread(async () =>
            {
                try
                {


                    this.Invoke(async () =>
                    {
                        BtnRun.Visible = true;

                        await Browser.NavigateToAsync(URL);

#if DEBUG


#else
                        await WebView2Helper.ClearCache(Browser.WebView);
                        await WebView2Helper.ResetZoom(Browser);

                        Browser.WebView.ZoomFactor = 0.53;

#endif
                    }).GetAwaiter().GetResult();


                }
                catch (Exception ex)
                {
                    this.AddLog($"{ex.Message}");
                }



            })
            { IsBackground = true }.Start();

        }

    }
}
