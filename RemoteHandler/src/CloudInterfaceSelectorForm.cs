/*
 * Shows one CloudInterfaceItem per interface added by the owner in a scrolling top-down panel,
 * closing with OK when a row's Connect fires.
 */
using System;
using System.Windows.Forms;
using static CloudCommunication.CloudCommunicationInterface;

namespace RemoteHandler
{
    /// <summary>
    /// Lists the online cloud interfaces as CloudInterfaceItem rows. A row's Connect closes the
    /// dialog with OK and leaves the chosen interface in CloudInterfaceID and ParamsetID.
    /// Refresh raises OnRefresh; the owner then clears and refills the list.
    /// </summary>
    public class CloudInterfaceSelectorForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private FlowLayoutPanel flpInterfaces;
        private Button btnRefresh;
        private Button btnCancel;

        public event EventHandler OnRefresh;

        /// <summary>
        /// Valid only after the dialog closes with OK; otherwise left at its default.
        /// </summary>
        public Guid CloudInterfaceID { get; private set; }
        public int ParamsetID { get; private set; }

        public CloudInterfaceSelectorForm()
        {
            InitializeComponent();
        }

        public void ClearList()
        {
            // Disposing a control removes it from the panel, so index 0 is always the next one and
            // the loop stops when the panel is empty.
            while (flpInterfaces.Controls.Count > 0)
                flpInterfaces.Controls[0].Dispose();
        }

        public void AddCloudInterface(CloudInterface data)
        {
            var item = new CloudInterfaceItem()
            {
                CloudInterfaceOwner = data.CloudInterfaceOwner,
                CustomerID = data.CustomerID,
                Serial = data.Serial,
                Paramset = data.Paramset,
                CloudInterfaceUID = data.CloudInterfaceUID
            };
            // The handler captures this row, so the IDs recorded are those of the row clicked;
            // setting DialogResult closes a modal dialog.
            item.Connect += (sender, e) =>
            {
                CloudInterfaceID = item.CloudInterfaceUID;
                ParamsetID = item.Paramset;
                DialogResult = DialogResult.OK;
            };
            flpInterfaces.Controls.Add(item);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Does nothing when no handler is attached.
            OnRefresh?.Invoke(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.flpInterfaces = new System.Windows.Forms.FlowLayoutPanel();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // flpInterfaces
            // 
            this.flpInterfaces.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flpInterfaces.AutoScroll = true;
            this.flpInterfaces.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpInterfaces.Location = new System.Drawing.Point(12, 12);
            this.flpInterfaces.Name = "flpInterfaces";
            this.flpInterfaces.Size = new System.Drawing.Size(484, 340);
            this.flpInterfaces.TabIndex = 0;
            this.flpInterfaces.WrapContents = false;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRefresh.Location = new System.Drawing.Point(12, 362);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(90, 28);
            this.btnRefresh.TabIndex = 1;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(406, 362);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 28);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // CloudInterfaceSelectorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(508, 402);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.flpInterfaces);
            this.MinimizeBox = false;
            this.Name = "CloudInterfaceSelectorForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cloud interfaces";
            this.ResumeLayout(false);
        }
    }
}
