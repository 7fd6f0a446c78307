namespace RemoteHandler
{
    partial class DeviceMetadataForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtArticleNumber = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCustomer = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtTableType = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.nudVendorProductID = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.nudVendorParam1 = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.nudVendorParam2 = new System.Windows.Forms.NumericUpDown();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudVendorProductID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVendorParam1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVendorParam2)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Article number";
            // 
            // txtArticleNumber
            // 
            this.txtArticleNumber.Location = new System.Drawing.Point(140, 12);
            this.txtArticleNumber.Name = "txtArticleNumber";
            this.txtArticleNumber.Size = new System.Drawing.Size(232, 20);
            this.txtArticleNumber.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "Customer";
            // 
            // txtCustomer
            // 
            this.txtCustomer.Location = new System.Drawing.Point(140, 38);
            this.txtCustomer.Name = "txtCustomer";
            this.txtCustomer.Size = new System.Drawing.Size(232, 20);
            this.txtCustomer.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 67);
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            this.label3.Text = "Table type";
            // 
            // txtTableType
            // 
            this.txtTableType.Location = new System.Drawing.Point(140, 64);
            this.txtTableType.Name = "txtTableType";
            this.txtTableType.Size = new System.Drawing.Size(232, 20);
            this.txtTableType.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 93);
            this.label4.Name = "label4";
            this.label4.TabIndex = 6;
            this.label4.Text = "Remark";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(140, 90);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(232, 20);
            this.txtRemark.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 119);
            this.label5.Name = "label5";
            this.label5.TabIndex = 8;
            this.label5.Text = "Vendor product ID";
            // 
            // nudVendorProductID
            // 
            this.nudVendorProductID.Location = new System.Drawing.Point(140, 116);
            this.nudVendorProductID.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nudVendorProductID.Name = "nudVendorProductID";
            this.nudVendorProductID.Size = new System.Drawing.Size(90, 20);
            this.nudVendorProductID.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 145);
            this.label6.Name = "label6";
            this.label6.TabIndex = 10;
            this.label6.Text = "Vendor parameter 1";
            // 
            // nudVendorParam1
            // 
            this.nudVendorParam1.Location = new System.Drawing.Point(140, 142);
            this.nudVendorParam1.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nudVendorParam1.Name = "nudVendorParam1";
            this.nudVendorParam1.Size = new System.Drawing.Size(90, 20);
            this.nudVendorParam1.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 171);
            this.label7.Name = "label7";
            this.label7.TabIndex = 12;
            this.label7.Text = "Vendor parameter 2";
            // 
            // nudVendorParam2
            // 
            this.nudVendorParam2.Location = new System.Drawing.Point(140, 168);
            this.nudVendorParam2.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nudVendorParam2.Name = "nudVendorParam2";
            this.nudVendorParam2.Size = new System.Drawing.Size(90, 20);
            this.nudVendorParam2.TabIndex = 13;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(216, 202);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 14;
            this.btnOk.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(297, 202);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "Cancel";
            // 
            // DeviceMetadataForm
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 237);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtArticleNumber);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtCustomer);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtTableType);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.nudVendorProductID);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.nudVendorParam1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.nudVendorParam2);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeviceMetadataForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Configuration metadata";
            ((System.ComponentModel.ISupportInitialize)(this.nudVendorProductID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVendorParam1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVendorParam2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtArticleNumber;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtCustomer;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtTableType;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown nudVendorProductID;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown nudVendorParam1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown nudVendorParam2;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
