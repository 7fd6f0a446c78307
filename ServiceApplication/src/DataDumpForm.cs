/*
 * Formats every register of the assigned device as one semicolon-separated line in a read-only
 * text box. The text is refreshed when the form is first shown and on the Dump button. Save writes
 * the box content as it stands, so a file holds the last dump, not fresh values.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RemoteHandler;

namespace ServiceApplication
{
    /// <summary>
    /// Data dump: every register of the device as "address;name;value" text, taken on demand and
    /// saved to a file.
    /// </summary>
    public class DataDumpForm : Form
    {
        private readonly TextBox _Text = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9) };

        public Device Device { get; set; }

        public DataDumpForm()
        {
            Text = "Data dump";
            Size = new System.Drawing.Size(600, 600);
            var bar = new ToolStrip();
            bar.Items.Add("Dump", null, (s, e) => Dump());
            bar.Items.Add("Save", null, (s, e) => Save());
            Controls.Add(_Text);
            Controls.Add(bar);
            Shown += (s, e) => Dump();
        }

        private void Dump()
        {
            // With no device set, the text keeps what it already showed.
            if (Device == null) return;
            // Lines are joined with CRLF and there is no header row.
            _Text.Text = string.Join("\r\n", Device.Registers.Select(r => r.Address + ";" + r.FullName + ";" + r.Value));
        }

        private void Save()
        {
            var dlg = new SaveFileDialog { Filter = "CSV file (.csv)|*.csv|Text file (.txt)|*.txt", DefaultExt = "csv" };
            // Cancelling writes nothing; an existing file of that name is overwritten.
            if (dlg.ShowDialog() == DialogResult.OK)
                File.WriteAllText(dlg.FileName, _Text.Text);
        }
    }
}
