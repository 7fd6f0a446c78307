/*
 * Binds a property grid to the application's default settings instance, so every edit changes that
 * object in place.
 */
using System.Windows.Forms;

namespace ServiceApplication
{
    /// <summary>
    /// Edits the program's settings in a property grid; the caller saves them when it closes.
    /// </summary>
    public class UserConfigForm : Form
    {
        public UserConfigForm()
        {
            InitializeComponent();
            propertyGrid.SelectedObject = Properties.Settings.Default;
        }

        #region Windows Form Designer generated code

        private System.Windows.Forms.PropertyGrid propertyGrid;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button btnOK;

        private void InitializeComponent()
        {
            this.propertyGrid = new System.Windows.Forms.PropertyGrid();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // propertyGrid
            // 
            this.propertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.ToolbarVisible = false;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btnOK);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(434, 32);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(347, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "OK";
            // 
            // UserConfigForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(434, 461);
            this.Controls.Add(this.propertyGrid);
            this.Controls.Add(this.panelButtons);
            this.Name = "UserConfigForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "App settings";
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
