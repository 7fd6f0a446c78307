/*
 * Shows the product name, program and library versions and the licence's company and entries in a
 * fixed dialog, filled in on Load from the properties the caller sets before showing it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CommonLicense;

namespace RemoteHandler
{
    /// <summary>
    /// About box: product, program and library version, and what the current licence grants.
    /// </summary>
    public partial class AboutBoxForm : Form
    {
        public AboutBoxForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Backed directly by the label text, so a value set before Show appears at once and Load
        /// reuses it for the window title.
        /// </summary>
        public string Product { get { return lblProduct.Text; } set { lblProduct.Text = value; } }

        public string AppVersion { get; set; } = "";

        public LTCLicense License { get; set; }

        private void AboutBoxForm_Load(object sender, EventArgs e)
        {
            Text = "About " + Product;
            lblVersion.Text = "Version " + AppVersion + "   DLL: " + AppInfo.AssemblyVersion;
            // Null licence or zero entries: show the notice and leave the default logo.
            if (License == null || License.Entries.Length == 0)
            {
                txtLicense.Text = "No valid licence.";
                return;
            }
            txtLicense.Text = "Company: " + License.CompanyIdentifier + Environment.NewLine
                + "Licensed: " + string.Join(", ", License.Entries.Select(entry => entry.ToString()));
            // A licence image replaces the default logo only when the licence has entries.
            if (License.HasImage)
                pictureLogo.Image = License.LogoImage;
        }
    }
}
