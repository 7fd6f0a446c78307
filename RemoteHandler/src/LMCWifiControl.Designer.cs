namespace RemoteHandler
{
    partial class LMCWifiControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.keyboardControl1 = new RemoteHandler.KeyboardControl();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.btnConnect = new System.Windows.Forms.Button();
            this.grpMotors = new System.Windows.Forms.GroupBox();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.rbM1 = new System.Windows.Forms.RadioButton();
            this.btnDisconnect = new System.Windows.Forms.Button();
            this.grpMotors.SuspendLayout();
            this.SuspendLayout();
            // 
            // keyboardControl1
            // 
            this.keyboardControl1.Location = new System.Drawing.Point(0, 102);
            this.keyboardControl1.Name = "keyboardControl1";
            this.keyboardControl1.Size = new System.Drawing.Size(286, 131);
            this.keyboardControl1.TabIndex = 0;
            this.keyboardControl1.Visible = false;
            this.keyboardControl1.KeyPressEvent += new RemoteHandler.KeyboardControl.KeyEventDelegate(this.keyboardControl1_KeyPressEvent);
            this.keyboardControl1.KeyReleaseEvent += new RemoteHandler.KeyboardControl.KeyEventDelegate(this.keyboardControl1_KeyReleaseEvent);
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(3, 3);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(183, 20);
            this.txtAddress.TabIndex = 28;
            this.txtAddress.Text = "192.168.10.245";
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(192, 3);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(91, 23);
            this.btnConnect.TabIndex = 27;
            this.btnConnect.Text = "Connect";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // grpMotors
            // 
            this.grpMotors.Controls.Add(this.radioButton3);
            this.grpMotors.Controls.Add(this.radioButton2);
            this.grpMotors.Controls.Add(this.radioButton1);
            this.grpMotors.Controls.Add(this.rbM1);
            this.grpMotors.Location = new System.Drawing.Point(3, 32);
            this.grpMotors.Name = "grpMotors";
            this.grpMotors.Size = new System.Drawing.Size(280, 54);
            this.grpMotors.TabIndex = 29;
            this.grpMotors.TabStop = false;
            this.grpMotors.Text = "Current motor";
            this.grpMotors.Visible = false;
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(207, 19);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(61, 17);
            this.radioButton3.TabIndex = 3;
            this.radioButton3.Tag = "3";
            this.radioButton3.Text = "Motor 4";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.CheckedChanged += new System.EventHandler(this.rbM1_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(140, 19);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(61, 17);
            this.radioButton2.TabIndex = 2;
            this.radioButton2.Tag = "2";
            this.radioButton2.Text = "Motor 3";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.rbM1_CheckedChanged);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(73, 19);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(61, 17);
            this.radioButton1.TabIndex = 1;
            this.radioButton1.Tag = "1";
            this.radioButton1.Text = "Motor 2";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.rbM1_CheckedChanged);
            // 
            // rbM1
            // 
            this.rbM1.AutoSize = true;
            this.rbM1.Checked = true;
            this.rbM1.Location = new System.Drawing.Point(6, 19);
            this.rbM1.Name = "rbM1";
            this.rbM1.Size = new System.Drawing.Size(61, 17);
            this.rbM1.TabIndex = 0;
            this.rbM1.TabStop = true;
            this.rbM1.Tag = "0";
            this.rbM1.Text = "Motor 1";
            this.rbM1.UseVisualStyleBackColor = true;
            this.rbM1.CheckedChanged += new System.EventHandler(this.rbM1_CheckedChanged);
            // 
            // btnDisconnect
            // 
            this.btnDisconnect.Location = new System.Drawing.Point(192, 3);
            this.btnDisconnect.Name = "btnDisconnect";
            this.btnDisconnect.Size = new System.Drawing.Size(91, 23);
            this.btnDisconnect.TabIndex = 30;
            this.btnDisconnect.Text = "Disconnect";
            this.btnDisconnect.UseVisualStyleBackColor = true;
            this.btnDisconnect.Visible = false;
            this.btnDisconnect.Click += new System.EventHandler(this.btnDisconnect_Click);
            // 
            // LMCWifiControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpMotors);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.keyboardControl1);
            this.Controls.Add(this.btnDisconnect);
            this.Name = "LMCWifiControl";
            this.Size = new System.Drawing.Size(286, 233);
            this.grpMotors.ResumeLayout(false);
            this.grpMotors.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private RemoteHandler.KeyboardControl keyboardControl1;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.GroupBox grpMotors;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton rbM1;
        private System.Windows.Forms.Button btnDisconnect;
    }
}
