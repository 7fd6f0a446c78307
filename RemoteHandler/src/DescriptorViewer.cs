using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RemoteHandler
{
    /// <summary>
    /// Read-only live view of a list of registers: name, value and description (help text).
    /// The values are reloaded from the registers every 500 ms; the channel's poll keeps them current.
    /// </summary>
    public partial class DescriptorViewer : Form
    {
        public delegate void DescriptionColumnVisibleChangedDelegate(DescriptorViewer form, bool state);

        /// <summary>Raised when the user shows or hides the description column.</summary>
        public event DescriptionColumnVisibleChangedDelegate DescriptionColumnVisibleChanged;

        private List<LTCDevice.Register> _Registers;

        /// <summary>True while the form itself writes cells, so no cell change counts as an edit.</summary>
        protected bool _Updating = false;

        public DescriptorViewer()
        {
            InitializeComponent();
        }

        /// <summary>Name of the shown table.</summary>
        public string Table { get; set; } = "";

        /// <summary>The registers shown, one row each; null shows nothing.</summary>
        public List<LTCDevice.Register> Registers
        {
            get { return _Registers; }
            set
            {
                _Registers = value;
                dgvRegisters.Rows.Clear();
                if (value == null)
                    return;
                foreach (LTCDevice.Register r in value)
                    AddRow(RowName(r), r.HelpText, r);
                RefreshValues();
            }
        }

        public bool DescriptionColumnVisible
        {
            get { return colDescription.Visible; }
            set { colDescription.Visible = value; descriptionColumnToolStripMenuItem.Checked = value; }
        }

        public int DescriptionColumnWidth { get { return colDescription.Width; } set { colDescription.Width = value; } }

        public int ValueColumnWidth { get { return colValue.Width; } set { colValue.Width = value; } }

        /// <summary>Column width changes of the grid (the sender is the grid, its Parent this form).</summary>
        public event DataGridViewColumnEventHandler ColumnWidthChanged
        {
            add { dgvRegisters.ColumnWidthChanged += value; }
            remove { dgvRegisters.ColumnWidthChanged -= value; }
        }

        protected virtual string RowName(LTCDevice.Register register)
        {
            return register.Name;
        }

        /// <summary>Adds a row; its Tag is the register (or collection item) that holds the value.</summary>
        protected void AddRow(string name, string description, object source)
        {
            int index = dgvRegisters.Rows.Add(name, "", description);
            dgvRegisters.Rows[index].Tag = source;
        }

        protected static string ValueText(LTCDevice.Register register)
        {
            return register.NumberFormat == Device.NumberFormats.Signed ? ((short)register.Value).ToString() : register.Value.ToString();
        }

        protected virtual string ValueText(object source)
        {
            return source is LTCDevice.Register r ? ValueText(r) : "";
        }

        private void RefreshValues()
        {
            _Updating = true;
            foreach (DataGridViewRow row in dgvRegisters.Rows)
            {
                if (row.Cells[colValue.Index].IsInEditMode)
                    continue;
                string text = ValueText(row.Tag);
                if (!text.Equals(row.Cells[colValue.Index].Value))
                    row.Cells[colValue.Index].Value = text;
            }
            _Updating = false;
        }

        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            RefreshValues();
        }

        private void descriptionColumnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DescriptionColumnVisible = descriptionColumnToolStripMenuItem.Checked;
            DescriptionColumnVisibleChanged?.Invoke(this, DescriptionColumnVisible);
        }
    }
}
