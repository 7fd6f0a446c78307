using System;
using System.Windows.Forms;

namespace RemoteHandler
{
    /// <summary>
    /// Edits one register value (0..65535). With SelectText false the given text is not selected,
    /// so a digit typed to open the dialog is kept and typing continues after it.
    /// </summary>
    public partial class EditRegister : Form
    {
        public EditRegister()
        {
            InitializeComponent();
        }

        public int Value
        {
            get { ushort v; return ushort.TryParse(txtValue.Text, out v) ? v : 0; }
            set { txtValue.Text = value.ToString(); }
        }

        public string RegisterName { get { return lblName.Text; } set { lblName.Text = value; } }

        public ushort RegisterAddress { get; set; }

        public bool SelectText { get; set; } = true;

        private void EditRegister_Shown(object sender, EventArgs e)
        {
            lblAddress.Text = "Address: " + RegisterAddress;
            txtValue.Focus();
            if (SelectText)
                txtValue.SelectAll();
            else
                txtValue.Select(txtValue.Text.Length, 0);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            ushort v;
            if (!ushort.TryParse(txtValue.Text, out v))
            {
                // Not a register value: the dialog stays open.
                DialogResult = DialogResult.None;
                txtValue.SelectAll();
            }
        }
    }
}
