// Stand-in for the Sunny.UI control library (not served here): thin subclasses of the WinForms controls with the properties the designer sets; colour and style properties are only stored.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public enum UIStyle { Custom, Blue, Green, Orange, Red, Gray, Colorful }
    public enum UIDropDownStyle { DropDown, DropDownList }
    public class BaseConfig<T> where T : BaseConfig<T>, new() { public static T Current { get; } = new T(); }

    public class UIPage : Form
    {
        public bool AllowShowTitle { get; set; } public bool ShowTitle { get; set; } public int PageIndex { get; set; } public int Symbol { get; set; }
        public Color RectColor { get; set; } public UIStyle Style { get; set; }
    }

    public class UISplitContainer : SplitContainer
    {
        public enum UICollapsePanel { None, Panel1, Panel2 }
        public UICollapsePanel CollapsePanel { get; set; } public Color ArrowColor { get; set; } public string TagString { get; set; }
        public UIStyle Style { get; set; } public Rectangle ZoomScaleRect { get; set; }
    }

    public class UITabControl : TabControl
    {
        /// <summary>
        /// WinForms calls OnDrawItem only when DrawMode is an owner-draw mode, and this stub never
        /// sets one, so tabs paint as a plain TabControl's and the colour properties do nothing,
        /// unlike Sunny.UI, which draws its own tabs.
        /// </summary>
        protected override void OnDrawItem(DrawItemEventArgs e) => TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, Font, e.Bounds, ForeColor);
        public Color FillColor { get; set; } public Color TabSelectedForeColor { get; set; } public Color TabSelectedHighColor { get; set; } public string MainPage { get; set; }
        public UIStyle Style { get; set; } public Rectangle ZoomScaleRect { get; set; }
    }

    public class UIButton : Button
    {
        public Color FillColor { get; set; } public Color FillColor2 { get; set; } public Color FillHoverColor { get; set; } public Color FillPressColor { get; set; } public Color FillSelectedColor { get; set; }
        public Color RectColor { get; set; } public Color RectHoverColor { get; set; } public Color RectPressColor { get; set; } public Color RectSelectedColor { get; set; }
        public UIStyle Style { get; set; } public bool StyleCustomMode { get; set; } public Font TipsFont { get; set; } public Rectangle ZoomScaleRect { get; set; }
    }

    public class UISymbolButton : UIButton { public int Symbol { get; set; } public int SymbolSize { get; set; } public bool IsCircle { get; set; } }

    public class UILabel : Label { public UIStyle Style { get; set; } public Rectangle ZoomScaleRect { get; set; } }

    public class UICheckBox : CheckBox { public Color CheckBoxColor { get; set; } public UIStyle Style { get; set; } public Rectangle ZoomScaleRect { get; set; } }

    public class UITextBox : TextBox
    {
        public enum UIEditType { String, Integer, Double }
        public UIEditType Type { get; set; } public bool ShowText { get; set; } public string Watermark { get; set; } public ContentAlignment TextAlignment { get; set; }
        public Color ButtonFillColor { get; set; } public Color ButtonFillHoverColor { get; set; } public Color ButtonFillPressColor { get; set; } public Color ButtonRectColor { get; set; } public Color ButtonRectHoverColor { get; set; } public Color ButtonRectPressColor { get; set; }
        public Color FillColor2 { get; set; } public Color RectColor { get; set; } public Color ScrollBarColor { get; set; } public UIStyle Style { get; set; } public Rectangle ZoomScaleRect { get; set; }
    }

    public class UIComboBox : ComboBox
    {
        UIDropDownStyle dds;
        public new UIDropDownStyle DropDownStyle { get => dds; set { dds = value; base.DropDownStyle = value == UIDropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; } }
        public Color FillColor { get; set; } public Color FillColor2 { get; set; } public Color RectColor { get; set; } public Color ItemHoverColor { get; set; } public Color ItemSelectBackColor { get; set; } public Color ItemSelectForeColor { get; set; }
        public int FilterMaxCount { get; set; } public string Watermark { get; set; } public ContentAlignment TextAlignment { get; set; } public UIStyle Style { get; set; } public Rectangle ZoomScaleRect { get; set; }
    }

    public class UIComboTreeView : UIComboBox
    {
        public bool CheckBoxes { get; set; }
        public void SetData(List<string> items) { Items.Clear(); Items.AddRange(items.ToArray()); }
        public void SelectFirstText() { if (Items.Count > 0) SelectedIndex = 0; }
    }

    public class UIProgressIndicator : Control { public UIStyle Style { get; set; } public Rectangle ZoomScaleRect { get; set; } }

    public class UIProcessBar : ProgressBar { public Color FillColor { get; set; } public Color RectColor { get; set; } public new UIStyle Style { get; set; } public Rectangle ZoomScaleRect { get; set; } }

    public class UIContextMenuStrip : ContextMenuStrip { public UIStyle Style { get; set; } public Rectangle ZoomScaleRect { get; set; } }

    public static class ControlEx { public static void ShowContextMenuStrip(this Control control, ContextMenuStrip menu, int x, int y) => menu.Show(control, x, y); }

    public static class UIMessageTip
    {
        public static void ShowOk(string text)
        {
            var f = new Form { Text = text, FormBorderStyle = FormBorderStyle.None, TopMost = true, ShowInTaskbar = false, StartPosition = FormStartPosition.CenterScreen, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
            f.Controls.Add(new Label { Text = text, AutoSize = true, Padding = new Padding(12) });
            var t = new Timer { Interval = 2000 };
            t.Tick += (s, e) => { t.Dispose(); f.Close(); };
            f.Show(); t.Start();
        }
    }

    public static class UIMessageDialogEx
    {
        /// <summary>
        /// The style argument is ignored here and the dialog is a plain form with Yes and No
        /// buttons, unlike Sunny.UI, which themes its dialog with that style; Enter means Yes,
        /// Escape means No, and the result is true only for Yes.
        /// </summary>
        public static bool ShowAskDialog(this Form owner, string title, string message, UIStyle style)
        {
            using (var f = new Form { Text = title, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false, ClientSize = new Size(360, 140) })
            {
                var yes = new Button { Text = "Yes", DialogResult = DialogResult.Yes, Location = new Point(180, 105) };
                var no = new Button { Text = "No", DialogResult = DialogResult.No, Location = new Point(270, 105) };
                f.Controls.AddRange(new Control[] { new Label { Text = message, Location = new Point(12, 12), Size = new Size(336, 85) }, yes, no });
                f.AcceptButton = yes; f.CancelButton = no;
                return f.ShowDialog(owner) == DialogResult.Yes;
            }
        }
    }
}
