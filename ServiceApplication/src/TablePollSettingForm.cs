/*
 * Shows each register range as a grid row of name, start and poll interval, lets only the interval
 * column be edited, and on OK writes the parsed intervals back into the same range objects. Ranges
 * must be set before the dialog is shown, because Apply matches grid row i to range i.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using RemoteHandler;

namespace ServiceApplication
{
    /// <summary>
    /// Edits the poll interval (ms, 0 = not polled) of each register range; OK applies them.
    /// </summary>
    public class TablePollSettingForm : Form
    {
        private readonly DataGridView _Grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        private List<LTCDevice.RegisterRange> _Ranges;

        public TablePollSettingForm()
        {
            Text = "Table poll rate";
            Size = new System.Drawing.Size(450, 500);
            StartPosition = FormStartPosition.CenterParent;
            _Grid.Columns.Add("Table", "Table");
            _Grid.Columns.Add("Start", "Start");
            _Grid.Columns.Add("PollInterval", "Poll interval (ms)");
            // Name and start are read-only, and rows can't be added, deleted or sorted away, so
            // row i stays paired with _Ranges[i].
            _Grid.Columns[0].ReadOnly = _Grid.Columns[1].ReadOnly = true;
            var ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            ok.Click += (s, e) => Apply();
            Controls.Add(_Grid);
            Controls.Add(ok);
            AcceptButton = ok;
        }

        public List<LTCDevice.RegisterRange> Ranges
        {
            get { return _Ranges; }
            set
            {
                // The list is kept by reference: Apply changes its range objects in place, so the
                // caller sees the new intervals without copying anything back.
                _Ranges = value;
                _Grid.Rows.Clear();
                value.ForEach(r => _Grid.Rows.Add(r.Name, r.Start, r.PollInterval));
            }
        }

        private void Apply()
        {
            // Commits a cell that is still being edited; otherwise a value typed just before OK
            // would not be read.
            _Grid.EndEdit();
            // A cell that is empty, not a number or negative leaves that range unchanged: "abc" or
            // "-5" keep the old interval, while "0" is accepted.
            for (int i = 0; i < _Ranges.Count; i++)
                if (int.TryParse(_Grid.Rows[i].Cells[2].Value?.ToString(), out int ms) && ms >= 0)
                    _Ranges[i].PollInterval = ms;
        }
    }
}
