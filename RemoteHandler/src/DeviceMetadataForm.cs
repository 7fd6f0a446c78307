/*
 * A dialog whose properties read and write its text boxes and numeric spinners directly, so
 * callers set values before showing it and read them back after it closes. The form keeps no copy
 * of the values apart from the controls themselves.
 */
using System.Windows.Forms;

namespace RemoteHandler
{
    /// <summary>
    /// Edits the metadata of a configuration (DeviceConfiguration.MetaDataDescriptor) and the vendor
    /// identifiers of the device before the configuration is saved.
    /// </summary>
    public partial class DeviceMetadataForm : Form
    {
        public DeviceMetadataForm()
        {
            InitializeComponent();
        }

        public string ArticleNumber { get { return txtArticleNumber.Text; } set { txtArticleNumber.Text = value; } }

        public string Customer { get { return txtCustomer.Text; } set { txtCustomer.Text = value; } }

        public string TableType { get { return txtTableType.Text; } set { txtTableType.Text = value; } }

        public string Remark { get { return txtRemark.Text; } set { txtRemark.Text = value; } }

        /// <summary>
        /// The decimal-to-ushort cast drops any fraction and throws OverflowException if the
        /// spinner holds a value outside 0..65535.
        /// </summary>
        public ushort VendorProductID { get { return (ushort)nudVendorProductID.Value; } set { nudVendorProductID.Value = value; } }

        public ushort VendorParam1 { get { return (ushort)nudVendorParam1.Value; } set { nudVendorParam1.Value = value; } }

        public ushort VendorParam2 { get { return (ushort)nudVendorParam2.Value; } set { nudVendorParam2.Value = value; } }
    }
}
