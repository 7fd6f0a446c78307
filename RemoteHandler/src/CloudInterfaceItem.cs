/*
 * Shows one cloud interface as a fixed-size list row: owner, customer ID, a serial/paramset line,
 * the UID and a Connect button. Owner and customer ID live only in their labels. Serial, paramset,
 * UID and connection state keep backing fields and refresh their labels when set. Setting
 * Connected darkens the row and hides the button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RemoteHandler
{
    public class CloudInterfaceItem : UserControl
    {
        private string _Serial = "";
        private int _Paramset = 0;
        private Guid _CloudInterfaceUID;
        private bool _Connected = false;

        private System.ComponentModel.IContainer components = null;
        private Label lblOwner;
        private Label lblUID;
        private Button btnConnect;
        private Label lblCustomerID;
        private Label lblProductInfo;

        /// <summary>
        /// Handlers are attached straight to the button's Click, so the sender they receive is the
        /// button, not this item.
        /// </summary>
        public event EventHandler Connect
        {
            add { btnConnect.Click += value; }
            remove { btnConnect.Click -= value; }
        }

        public string CloudInterfaceOwner
        {
            get { return lblOwner.Text; }
            set { lblOwner.Text = value; }
        }

        public string CustomerID
        {
            get { return lblCustomerID.Text; }
            set { lblCustomerID.Text = value; }
        }

        /// <summary>
        /// Either setter rebuilds the product line from both fields, so serial "1234" with paramset
        /// 7 gives "SN: 1234 - V7".
        /// </summary>
        public string Serial { get { return _Serial; } set { _Serial = value; UpdateProductInfo(); } }
        public int Paramset { get { return _Paramset; } set { _Paramset = value; UpdateProductInfo(); } }
        public Guid CloudInterfaceUID { get { return _CloudInterfaceUID; } set { _CloudInterfaceUID = value; lblUID.Text = value.ToString(); } }
        public bool Connected
        {
            get { return _Connected; }
            set
            {
                _Connected = value;
                this.BackColor = value ? SystemColors.ControlDark : SystemColors.ControlLight;
                 btnConnect.Visible = !value;
            }
        }

        public CloudInterfaceItem()
        {
            InitializeComponent();
        }

        private void UpdateProductInfo()
        {
            lblProductInfo.Text = "SN: " + _Serial + " - V" + _Paramset.ToString();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CloudInterfaceItem));
            this.lblOwner = new System.Windows.Forms.Label();
            this.lblUID = new System.Windows.Forms.Label();
            this.btnConnect = new System.Windows.Forms.Button();
            this.lblCustomerID = new System.Windows.Forms.Label();
            this.lblProductInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblOwner
            // 
            this.lblOwner.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblOwner.Location = new System.Drawing.Point(6, 6);
            this.lblOwner.Name = "lblOwner";
            this.lblOwner.Size = new System.Drawing.Size(263, 25);
            this.lblOwner.TabIndex = 0;
            this.lblOwner.Text = "John Doe";
            this.lblOwner.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUID
            // 
            this.lblUID.AutoSize = true;
            this.lblUID.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblUID.Location = new System.Drawing.Point(7, 57);
            this.lblUID.Name = "lblUID";
            this.lblUID.Size = new System.Drawing.Size(214, 13);
            this.lblUID.TabIndex = 1;
            this.lblUID.Text = "7573fcd6-39b6-4c45-98f9-bee35da9973b";
            this.lblUID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnConnect
            // 
            this.btnConnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConnect.Image = ((System.Drawing.Image)(resources.GetObject("btnConnect.Image")));
            this.btnConnect.Location = new System.Drawing.Point(358, 6);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(90, 64);
            this.btnConnect.TabIndex = 2;
            this.btnConnect.Text = "Connect";
            this.btnConnect.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnConnect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnConnect.UseVisualStyleBackColor = true;
            // 
            // lblCustomerID
            // 
            this.lblCustomerID.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblCustomerID.Location = new System.Drawing.Point(264, 6);
            this.lblCustomerID.Name = "lblCustomerID";
            this.lblCustomerID.Size = new System.Drawing.Size(88, 25);
            this.lblCustomerID.TabIndex = 3;
            this.lblCustomerID.Text = "999999";
            this.lblCustomerID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblProductInfo
            // 
            this.lblProductInfo.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblProductInfo.Location = new System.Drawing.Point(6, 31);
            this.lblProductInfo.Name = "lblProductInfo";
            this.lblProductInfo.Size = new System.Drawing.Size(346, 22);
            this.lblProductInfo.TabIndex = 5;
            this.lblProductInfo.Text = "0000-00000";
            this.lblProductInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CloudInterfaceItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.Controls.Add(this.lblProductInfo);
            this.Controls.Add(this.lblCustomerID);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.lblUID);
            this.Controls.Add(this.lblOwner);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Name = "CloudInterfaceItem";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(454, 76);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
