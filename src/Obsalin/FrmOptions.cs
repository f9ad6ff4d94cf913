/*
 * A generic options dialog built from a DictionaryRequest, which must be set before the form
 * loads. On load it adds a label and an editor for each entry: a check box for bool values and a
 * text box for anything else, with string lists joined by commas. OK copies each editor's value
 * back into Request, then closes with OK only if IsValid passes. Subclasses override IsValid;
 * FrmInputData uses the dialog to ask for one name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Obsalin
{
    /// <summary>
    /// Shows each entry of Request to be changed; OK puts the changed values back into Request,
    /// a ticked box as the session's 0/1 flag.
    /// </summary>
    public class FrmOptions : Form
    {
        public object FrmMenu { get; set; }
        public DictionaryRequest Request { get; set; }
        private readonly TableLayoutPanel Table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
        private readonly Dictionary<string, Control> Editors = new Dictionary<string, Control>();

        public FrmOptions()
        {
            var ok = new Button { Text = "OK", Dock = DockStyle.Bottom };
            ok.Click += (sender, e) =>
            {
                Apply();
                // Values are written back before validation, so a refused entry still leaves its
                // changed text in Request while the dialog stays open.
                if (IsValid()) DialogResult = DialogResult.OK;
            };
            Controls.Add(Table);
            Controls.Add(ok);
            AcceptButton = ok;
            Size = new Size(460, 520);
        }

        protected override void OnLoad(EventArgs e)
        {
            foreach (var item in Request)
            {
                // The editor follows the value's runtime type, and only a bool gets a check box.
                var editor = item.Value is bool check ? new CheckBox { Checked = check } : (Control)new TextBox
                {
                    // A list of a and b shows as "a, b"; a null value shows as empty text.
                    Text = item.Value is IEnumerable<string> list ? string.Join(", ", list) : Convert.ToString(item.Value),
                    Width = 220
                };
                editor.Name = item.Key;
                Table.Controls.Add(new Label { Text = item.Key, AutoSize = true });
                Table.Controls.Add(editor);
                Editors[item.Key] = editor;
            }
            base.OnLoad(e);
        }

        private void Apply()
        {
            foreach (var editor in Editors)
            {
                var old = Request[editor.Key];
                var text = editor.Value.Text;
                // A ticked box becomes 1 and an unticked one 0, not a bool. Text under an old list
                // is split on commas, trimmed and cleared of empty items, so "a, ,b" gives a and
                // b. Text under an old int is parsed, and the old number is kept if the text is
                // not a number. Anything else is stored as text.
                Request[editor.Key] = editor.Value is CheckBox check ? (check.Checked ? 1 : 0)
                    : old is IEnumerable<string> ? text.Split(',').Select(x => x.Trim()).Where(x => x != "").ToList()
                    : old is int ? (int.TryParse(text, out var number) ? number : old)
                    : text;
            }
        }

        protected virtual bool IsValid() => true;
    }

    /// <summary>
    /// Asks the name of a new list; an empty name is refused.
    /// </summary>
    public class FrmInputData : FrmOptions
    {
        public FrmInputData()
        {
            Text = "New list";
            Request = new DictionaryRequest { { "Name", "" } };
        }

        /// <summary>
        /// The as cast makes a non-string value count as empty, so it is refused too.
        /// </summary>
        protected override bool IsValid() => !string.IsNullOrWhiteSpace(Request["Name"] as string);
    }
}
