/*
 * Shows device registers in a two-column grid of name and value, lets the user filter them from a
 * search box, and edits a value through an EditRegister dialog. The Registers setter stores the
 * full list and builds one table row per register. A 500 ms timer then copies each register's
 * current value into its row. Filtering replaces _Registers with the matching subset and rebuilds
 * the rows, so row i stands for _Registers[i]. An accepted edit writes the new value into both the
 * row and the register.
 */
namespace RemoteHandler
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class SearchForm : Form
    {
        /// <summary>
        /// Registers currently shown. Row i of _Dt belongs to element i, and RefreshGrid and the
        /// cell handlers rely on that when they index by row.
        /// </summary>
        private List<LTCDevice.Register> _Registers;
        /// <summary>
        /// The full list given through Registers. The search filter reads from it without changing
        /// it.
        /// </summary>
        private List<LTCDevice.Register> _All;
        /// <summary>
        /// Cleared while a click-opened edit dialog is up, so timer ticks during the modal dialog
        /// leave the grid alone.
        /// </summary>
        private bool _EnableUpdate = true;
        /// <summary>
        /// Ticks every 500 ms on the UI thread and drives RefreshGrid.
        /// </summary>
        private Timer _Timer;
        /// <summary>
        /// Grid data source: column 0 holds a Device.Field and column 1 holds the value.
        /// </summary>
        private DataTable _Dt = new DataTable();
        private DataGridView dataGridView1;
        private ToolTip toolTip1;
        private Label label1;
        private TextBox txtSearch;
        private Label lblHelpText;
        private IContainer components = null;

        public List<LTCDevice.Register> Registers
        {
            get => 
                this._All;
            set
            {
                // Both fields point at the same list until the search box filters it. After that,
                // _Registers is a separate subset and the getter still returns the full list.
                this._Registers = this._All = value;
                this._Dt.Rows.Clear();
                this.AddRegisterRows();
                base.Refresh();
                // Called directly because the SizeChanged handler is only attached once the form
                // is shown. This replaces the fixed widths set in the constructor.
                this.dataGridView1_SizeChanged(null, null);
            }
        }

        public SearchForm()
        {
            this.InitializeComponent();
            // Passing components ties the timer to the form's Dispose.
            this._Timer = new Timer(this.components);
            this._Timer.Tick += new EventHandler(this._Timer_Tick);
            this._Timer.Interval = 500;
            this._Timer.Start();
            // Column order matters: every handler reads the field from index 0 and the value from
            // index 1.
            this._Dt.Columns.Add("Field", typeof(Device.Field));
            this._Dt.Columns.Add("Value");
            this.dataGridView1.DataSource = this._Dt;
            this.dataGridView1.Columns[0].Width = 150;
            this.dataGridView1.Columns[0].ReadOnly = true;
            this.dataGridView1.Columns[1].Width = 100;
            this.dataGridView1.Columns[1].ReadOnly = true;
            this.dataGridView1.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        private void AddRegisterRows()
        {
            // Appends in list order, so rows line up with _Registers by index. Callers clear the
            // table first to keep that true.
            foreach (LTCDevice.Register reg in this._Registers)
            {
                Device.Field item = new Device.Field(reg.Address, "Field", reg.FullName + " @{Address}", reg.HelpText);
                this._Dt.Rows.Add(new object[] { item, reg.Value });
            }
        }

        private void RefreshGrid()
        {
            if (this._EnableUpdate)
            {
                int rowIndex = 0;
                if (this._Registers != null)
                {
                    CurrencyManager manager = (CurrencyManager) this.BindingContext[this.dataGridView1.DataSource];
                    manager.SuspendBinding();
                    foreach (LTCDevice.Register reg in this._Registers)
                    {
                        // Writes rows by position. This assumes _Dt has a row for every entry of
                        // _Registers, which each rebuild through AddRegisterRows provides.
                        this._Dt.Rows[rowIndex][1] = reg.Value;
                        rowIndex++;
                    }
                    manager.ResumeBinding();
                }
                this.dataGridView1.Refresh();
            }
        }

        private void _Timer_Tick(object sender, EventArgs e)
        {
            this.RefreshGrid();
        }

        public int DescriptionColumnWidth
        {
            get => 
                this.dataGridView1.Columns[0].Width;
            set => 
                this.dataGridView1.Columns[0].Width = value;
        }

        public int ValueColumnWidth
        {
            get => 
                this.dataGridView1.Columns[1].Width;
            set => 
                this.dataGridView1.Columns[1].Width = value;
        }

        public event DataGridViewColumnEventHandler ColumnWidthChanged
        {
            add => 
                this.dataGridView1.ColumnWidthChanged += value;
            remove => 
                this.dataGridView1.ColumnWidthChanged -= value;
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the name column do nothing. Any other column opens the editor for that
            // row.
            if (e.ColumnIndex != 0)
            {
                ushort cellValue;
                // The shown value must parse as a ushort (0 to 65535). An empty or non-numeric
                // cell ends the click without a dialog.
                if (!ushort.TryParse(this.dataGridView1.Rows[e.RowIndex].Cells[1].Value.ToString(), out cellValue))
                {
                    return;
                }
                // Pauses timer refreshes so the row's value is not rewritten while the dialog is
                // open.
                this._EnableUpdate = false;
                EditRegister editor = new EditRegister();
                editor.Value = cellValue;
                editor.RegisterName = this.dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString();
                editor.RegisterAddress = this._Registers[e.RowIndex].Address;
                if (editor.ShowDialog() == DialogResult.OK)
                {
                    // The row gets the value as text, which suits the untyped Value column, and
                    // the register gets it as a ushort.
                    this.dataGridView1.Rows[e.RowIndex].Cells[1].Value = editor.Value.ToString();
                    if (this._Registers != null)
                    {
                        CurrencyManager manager = (CurrencyManager) this.BindingContext[this.dataGridView1.DataSource];
                        manager.SuspendBinding();
                        this._Registers[e.RowIndex].Value = (ushort) editor.Value;
                        manager.ResumeBinding();
                    }
                }
                // Both OK and Cancel end here, so the timer refresh is re-enabled either way.
                editor.Dispose();
                this._EnableUpdate = true;
            }
        }

        private void dataGridView1_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (this._Registers != null)
            {
                // The tooltip is set for the whole grid, so it shows the address of the last row
                // the mouse entered.
                this.toolTip1.SetToolTip(this.dataGridView1, "Address: " + this._Registers[e.RowIndex].Address.ToString());
                // The help label reads: access string, the address in brackets, a line break, then
                // the help text.
                this.lblHelpText.Text = this._Registers[e.RowIndex].AccessString + " [" + this._Registers[e.RowIndex].Address.ToString() + "]:\r\n" + this._Registers[e.RowIndex].HelpText;
            }
        }

        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            // The bounds are exclusive, so only digits 1 through 8 on the main row or the keypad
            // open the editor; 0 and 9 do not.
            if (((e.KeyCode > Keys.D0) && (e.KeyCode < Keys.D9)) || ((e.KeyCode > Keys.NumPad0) && (e.KeyCode < Keys.NumPad9)))
            {
                DataGridViewRow currentRow = this.dataGridView1.CurrentRow;
                if (currentRow != null)
                {
                    // The dialog starts from the pressed digit, converted by Helpers.GetKeyValue,
                    // rather than from the row's current value.
                    EditRegister editor = new EditRegister {
                        SelectText = false,
                        Value = (ushort) Helpers.GetKeyValue(e.KeyValue),
                        RegisterName = this.dataGridView1.Rows[this.dataGridView1.CurrentRow.Index].Cells[0].Value.ToString(),
                        RegisterAddress = this._Registers[this.dataGridView1.CurrentRow.Index].Address
                    };
                    if (editor.ShowDialog() == DialogResult.OK)
                    {
                        // The current row is checked again after the dialog closes, before its
                        // index is used for the write.
                        DataGridViewRow rowAfterEdit = this.dataGridView1.CurrentRow;
                        if (rowAfterEdit != null)
                        {
                            this.dataGridView1.Rows[this.dataGridView1.CurrentRow.Index].Cells[1].Value = editor.Value.ToString();
                            if (this._Registers != null)
                            {
                                this._Registers[this.dataGridView1.CurrentRow.Index].Value = (ushort) editor.Value;
                            }
                        }
                    }
                    editor.Dispose();
                }
            }
        }

        private void dataGridView1_SizeChanged(object sender, EventArgs e)
        {
            // Example: a grid 667 wide gives column 0 a width of 444 (1334 divided by 3, rounded
            // down). With the form 700 wide, column 1 gets 700 - 444 - 40 = 216.
            this.dataGridView1.Columns[0].Width = (this.dataGridView1.Width * 2) / 3;
            this.dataGridView1.Columns[1].Width = (base.Size.Width - this.dataGridView1.Columns[0].Width) - 40;
        }

        private void SearchForm_Shown(object sender, EventArgs e)
        {
            // Attached only here, so layout and resizing before the form appears do not run the
            // width rule.
            this.dataGridView1.SizeChanged += new EventHandler(this.dataGridView1_SizeChanged);
            this.txtSearch.Focus();
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            ushort searchAddress;
            // When the text is not a number, searchAddress is left at 0, so a register at address
            // 0 still counts as a match.
            if (ushort.TryParse(this.txtSearch.Text, out searchAddress))
            {
            }
            // The rows are rebuilt from the registers that match, so rows and _Registers keep the
            // same order.
            this._Registers = new List<LTCDevice.Register>();
            foreach (LTCDevice.Register reg in this._All)
            {
                Device.Field field = new Device.Field(reg.Address, "Field", reg.FullName + " @{Address}", reg.HelpText);
                // A register matches if its address equals the number, if its friendly name or
                // help text contains the text ignoring case, or if its address digits contain the
                // text. Example: the text 12 matches addresses 12, 112 and 1200.
                bool visible = ((field.Address == searchAddress) || (field.FriendlyName.ToLower().Contains(this.txtSearch.Text.ToLower()) || field.HelpText.ToLower().Contains(this.txtSearch.Text.ToLower()))) || field.Address.ToString().Contains(this.txtSearch.Text);
                if (visible)
                {
                    this._Registers.Add(reg);
                }
            }
            // Rebuilds from the new subset, and RefreshGrid then writes values by the same
            // indexes.
            this._Dt.Rows.Clear();
            this.AddRegisterRows();
            this.dataGridView1.Refresh();
        }

        private void SearchForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape closes the form even when the grid or the search box has
            // focus.
            if (e.KeyCode == Keys.Escape)
            {
                base.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                // components owns the timer and the tooltip, so both are disposed with the form.
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: headers hidden, full-row selection, and the user cannot add, delete
        /// or resize rows. The form has KeyPreview on, so it sees keys before its controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle rowStyle = new DataGridViewCellStyle();
            this.dataGridView1 = new DataGridView();
            this.toolTip1 = new ToolTip(this.components);
            this.label1 = new Label();
            this.txtSearch = new TextBox();
            this.lblHelpText = new Label();
            ((ISupportInitialize) this.dataGridView1).BeginInit();
            base.SuspendLayout();
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.BackgroundColor = Color.White;
            this.dataGridView1.BorderStyle = BorderStyle.Fixed3D;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.ColumnHeadersVisible = false;
            this.dataGridView1.EditMode = DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView1.GridColor = Color.DarkGray;
            this.dataGridView1.Location = new Point(0, 40);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Sunken;
            this.dataGridView1.RowHeadersVisible = false;
            rowStyle.BackColor = Color.White;
            rowStyle.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
            rowStyle.ForeColor = Color.Black;
            rowStyle.Format = "N0";
            rowStyle.NullValue = "0";
            rowStyle.SelectionBackColor = Color.Black;
            this.dataGridView1.RowsDefaultCellStyle = rowStyle;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.ShowCellErrors = false;
            this.dataGridView1.ShowCellToolTips = false;
            this.dataGridView1.ShowEditingIcon = false;
            this.dataGridView1.ShowRowErrors = false;
            this.dataGridView1.Size = new Size(667, 317);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.CellClick += new DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.CellMouseEnter += new DataGridViewCellEventHandler(this.dataGridView1_CellMouseEnter);
            this.dataGridView1.KeyDown += new KeyEventHandler(this.dataGridView1_KeyDown);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(80, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Register name";
            this.txtSearch.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtSearch.Location = new Point(98, 12);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new Size(557, 22);
            this.txtSearch.TabIndex = 3;
            this.txtSearch.TextChanged += new EventHandler(this.txtSearch_TextChanged);
            this.lblHelpText.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblHelpText.Location = new Point(0, 360);
            this.lblHelpText.Name = "lblHelpText";
            this.lblHelpText.Size = new Size(667, 62);
            this.lblHelpText.TabIndex = 4;
            this.lblHelpText.Text = "-";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            base.ClientSize = new Size(667, 422);
            base.Controls.Add(this.lblHelpText);
            base.Controls.Add(this.txtSearch);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.dataGridView1);
            this.DoubleBuffered = true;
            this.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
            base.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            base.KeyPreview = true;
            base.Name = "SearchForm";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.Manual;
            this.Text = "SearchForm";
            base.Shown += new EventHandler(this.SearchForm_Shown);
            base.KeyDown += new KeyEventHandler(this.SearchForm_KeyDown);
            ((ISupportInitialize) this.dataGridView1).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
