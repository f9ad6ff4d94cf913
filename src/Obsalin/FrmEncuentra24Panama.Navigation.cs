/*
 * Keeps the embedded browser on the listing page for the category chosen in the Category control.
 * Whenever a navigation finishes, the page address is rebuilt from that selection and the browser
 * is sent there only if it is somewhere else. Every navigation start first runs SetDataList(true).
 */
using Mapster;
using Microsoft.Web.WebView2.Core.DevToolsProtocolExtension;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json;
using Obsalin.Completed;
using Obsalin.NEntity;
using Obsalin.NEntity.Ext;
using Obsalin.Shared.Extensions;
using Shared;
using Shared.Enums;
using Shared.Extensions;
using Shared.Globals;
using Shared.Global;
using Shared.UI;
using System;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WebView2.DevTools.Dom;
using Z.ExtensionMethods;
using TextBox = System.Windows.Forms.TextBox;

namespace Obsalin
{
    /// <summary>
    /// Aplicación Panamá: Encuentra24.com
    /// </summary>
    public partial class FrmEncuentra24Panama : FrmWithCallBack
    {
        #region Form Events

        /// <summary>
        /// Evento que se dispara al Navegar a una dirección determinada y esperar hasta que esa página se cargue
        /// </summary>
        private async void Browser_NavigationCompleted(object sender, EventArgs e)
        {
            // Records how far the handler got, so the log entry shows which step threw.
            int step = 0;
            try
            {
                step = 1;
                Session.Category = Category.Text;
                step = 2;
                string categoryId = GetCategoryId(Session.Category);
                step = 3;
                string url = BaseUrl + "862" + categoryId;
                step = 4;
                // Comparing with the current address ends the cycle: the new navigation raises
                // this handler again, and once the browser is on the target page nothing more
                // happens.
                if (Browser != null && Browser.WebView.Source != new Uri(url))
                {
                    // Stops any load still in progress before the new one starts.
                    Browser.WebView.Stop();
                    await Browser.NavigateAndWaitAsync(url, 30000);
                }
            }
            catch (Exception ex)
            {
                AddLog(string.Format("Iteration: {0}: {1}", step, ex.Message), "", true);
            }
        }

        /// <summary>
        /// Fires for every navigation, including those started by Browser_NavigationCompleted, so
        /// the data list is refreshed each time the category page reloads.
        /// </summary>
        private async void Browser_NavigationStarting(object sender, EventArgs Args)
        {
            await SetDataList(true);
        }

        #endregion
    }
}
