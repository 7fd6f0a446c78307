using System;
using System.Windows.Forms;

namespace RemoteHandler
{
    /// <summary>
    /// Register table whose values can be edited: an accepted value is written into its register
    /// (the device then sends it). Shows either a list of registers or the items of a collection.
    /// </summary>
    public partial class TableEditor : DescriptorViewer
    {
        private LTCDevice.ConfigCollectionDescriptor _Collection;

        public TableEditor()
        {
            InitializeComponent();
        }

        /// <summary>Rows show the full name (Table.Name) of each register.</summary>
        public bool FullNameField { get; set; }

        /// <summary>A collection to edit: one row per item, whose value goes into all its registers.</summary>
        public LTCDevice.ConfigCollectionDescriptor Collection
        {
            get { return _Collection; }
            set
            {
                _Collection = value;
                Registers = null;
                foreach (LTCDevice.ConfigCollectionDescriptor.Item item in value.Items)
                    AddRow(item.Name, "", item);
            }
        }

        protected override string RowName(LTCDevice.Register register)
        {
            return FullNameField ? register.FullName : register.Name;
        }

        protected override string ValueText(object source)
        {
            var item = source as LTCDevice.ConfigCollectionDescriptor.Item;
            return item != null ? item.Value.ToString() : base.ValueText(source);
        }

        private void dgvRegisters_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (_Updating || e.RowIndex < 0 || e.ColumnIndex != colValue.Index)
                return;

            DataGridViewRow row = dgvRegisters.Rows[e.RowIndex];
            string text = Convert.ToString(row.Cells[e.ColumnIndex].Value);
            var register = row.Tag as LTCDevice.Register;
            bool signed = register != null && register.NumberFormat == Device.NumberFormats.Signed;
            ushort value;
            short signedValue;
            if (signed && short.TryParse(text, out signedValue))
                value = (ushort)signedValue;
            else if (signed || !ushort.TryParse(text, out value))
            {
                // Not a register value: show the stored one again.
                _Updating = true;
                row.Cells[e.ColumnIndex].Value = ValueText(row.Tag);
                _Updating = false;
                return;
            }

            if (register != null)
                register.Value = value;
            else
                ((LTCDevice.ConfigCollectionDescriptor.Item)row.Tag).Value = value;
        }
    }
}
