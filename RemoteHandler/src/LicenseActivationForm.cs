/*
 * Shows a reason text and the target licence path. Choosing a file copies it over that path,
 * creating the folder and overwriting any file already there, then loads it through
 * LTCLicenseChecker, whose LastMessage replaces the reason text. If the copy fails, the exception
 * message is shown instead and nothing is loaded.
 */
namespace RemoteHandler
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Shows why no licence is in force and where the licence file belongs, and lets the user pick
    /// a licence file: it is copied to that place and loaded, and so verified.
    /// </summary>
    public class LicenseActivationForm : Form
    {
        /// <summary>
        /// Target path fixed by the constructor; the chosen file is always copied here, never
        /// loaded from where it was picked.
        /// </summary>
        private string _LicenceFile;
        private Label lblReason;
        private Label label1;
        private TextBox txtTarget;
        private Button btnChoose;
        private Button btnClose;
        private IContainer components = null;

        public LicenseActivationForm(string licenceFile, string reason)
        {
            this.InitializeComponent();
            this._LicenceFile = licenceFile;
            this.lblReason.Text = reason;
            this.txtTarget.Text = licenceFile;
        }

        private void btnChoose_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Licence files (*.lic)|*.lic|All files (*.*)|*.*";
                // Cancelling the dialog leaves the file and the message unchanged.
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                try
                {
                    // File.Copy throws when the target folder does not exist, so the folder is
                    // created first.
                    Directory.CreateDirectory(Path.GetDirectoryName(this._LicenceFile));
                    File.Copy(dialog.FileName, this._LicenceFile, true);
                }
                catch (Exception ex)
                {
                    this.lblReason.Text = "The licence file cannot be copied to " + this._LicenceFile + ": " + ex.Message;
                    return;
                }
                // The load runs on the copied file, so the licence in force is the one at the
                // target path.
                LTCLicenseChecker.LoadLicense(this._LicenceFile);
                this.lblReason.Text = LTCLicenseChecker.LastMessage;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblReason = new Label();
            this.label1 = new Label();
            this.txtTarget = new TextBox();
            this.btnChoose = new Button();
            this.btnClose = new Button();
            base.SuspendLayout();
            this.lblReason.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblReason.Location = new Point(12, 9);
            this.lblReason.Name = "lblReason";
            this.lblReason.Size = new Size(460, 60);
            this.lblReason.TabIndex = 0;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 78);
            this.label1.Name = "label1";
            this.label1.Size = new Size(63, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Licence file";
            this.txtTarget.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtTarget.Location = new Point(90, 75);
            this.txtTarget.Name = "txtTarget";
            this.txtTarget.ReadOnly = true;
            this.txtTarget.Size = new Size(382, 20);
            this.txtTarget.TabIndex = 2;
            this.btnChoose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnChoose.Location = new Point(256, 110);
            this.btnChoose.Name = "btnChoose";
            this.btnChoose.Size = new Size(130, 23);
            this.btnChoose.TabIndex = 3;
            this.btnChoose.Text = "Load licence file...";
            this.btnChoose.UseVisualStyleBackColor = true;
            this.btnChoose.Click += new EventHandler(this.btnChoose_Click);
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(397, 110);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.btnClose;
            base.ClientSize = new Size(484, 145);
            base.Controls.Add(this.btnClose);
            base.Controls.Add(this.btnChoose);
            base.Controls.Add(this.txtTarget);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.lblReason);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "LicenseActivationForm";
            base.StartPosition = FormStartPosition.CenterScreen;
            base.Text = "Licence activation";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
