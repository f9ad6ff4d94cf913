/*
 * Base page for the plug-in's pages. It adds a Run button whose click goes to an overridable
 * handler that is empty by default. It also gives subclasses ways to run code on the UI thread and
 * to convert loosely typed values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace Obsalin
{
    /// <summary>
    /// Base of the plug-in's pages: the run button, the calls back into the page's thread and the value helpers.
    /// </summary>
    public class FrmWithCallBack : Sunny.UI.UIPage
    {
        protected readonly Button BtnRun = new Button { Text = "Run", Location = new Point(4, 4), Size = new Size(80, 27), Visible = true };
        public string URL { get; set; }
        public CancellationTokenSource cts = new CancellationTokenSource();
        public DataGridView DataGridView { get; set; }
        public bool NonActive { get; set; }
        public bool IsLongConnection { get; set; }

        public FrmWithCallBack()
        {
            BtnRun.Click += BtnRun_Click;
            Controls.Add(BtnRun);
        }

        protected virtual void BtnRun_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Off the UI thread, Control.Invoke runs the delegate there and returns the Task it
        /// produced, so the caller awaits the async work itself. On the UI thread the delegate is
        /// called directly.
        /// </summary>
        public Task Invoke(Func<Task> action) => InvokeRequired ? (Task)base.Invoke(action) : action();

        public void InvokeIf(Action action, Control control)
        {
            // Marshals to the given control's thread, which may differ from the page's own thread.
            if (control.InvokeRequired) control.Invoke(action);
            else action();
        }

        protected static bool IsEqual(object a, object b) => Equals(a, b);

        protected static T ConvertTo<T>(object value, T defaultValue)
        {
            // Any conversion failure, such as null for a value type or text in the wrong format,
            // gives defaultValue.
            try { return (T)Convert.ChangeType(value, typeof(T)); }
            catch { return defaultValue; }
        }

        /// <summary>
        /// Round-trips the value through JSON to map one shape onto another, for example an
        /// anonymous object onto a typed one.
        /// </summary>
        protected static T ConvertToJson<T>(object value) => JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(value));

        protected static string ConvertObjectToString(object value) => JsonConvert.SerializeObject(value);

        protected static KeyValuePair<string, object> Dictionary(string key, object value) => new KeyValuePair<string, object>(key, value);
    }
}
