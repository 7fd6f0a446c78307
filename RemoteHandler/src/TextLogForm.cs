using System;
using System.Windows.Forms;

namespace RemoteHandler
{
    /// <summary>
    /// A log window: each AddText call appends one line. Call it on the UI thread.
    /// </summary>
    public partial class TextLogForm : Form
    {
        public TextLogForm()
        {
            InitializeComponent();
        }

        public void AddText(string text)
        {
            txtLog.AppendText(text + Environment.NewLine);
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            txtLog.Clear();
        }
    }
}
