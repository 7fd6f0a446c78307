namespace RemoteHandler
{
    partial class RemoteKeyboardControl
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
            this.lblControlName = new System.Windows.Forms.Label();
            this.btnM1 = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnM2 = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnM4 = new System.Windows.Forms.Button();
            this.btnM3 = new System.Windows.Forms.Button();
            this.chkLock = new System.Windows.Forms.CheckBox();
            this.btnSetup = new System.Windows.Forms.Button();
            this.pbConnection = new System.Windows.Forms.PictureBox();
            this.lblError = new System.Windows.Forms.Label();
            this.lblSerial = new System.Windows.Forms.Label();
            this.txtHeight = new System.Windows.Forms.Label();
            this.pbRun = new System.Windows.Forms.PictureBox();
            this.btnStop = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbConnection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRun)).BeginInit();
            this.SuspendLayout();
            // 
            // lblControlName
            // 
            this.lblControlName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblControlName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblControlName.Location = new System.Drawing.Point(31, 3);
            this.lblControlName.Name = "lblControlName";
            this.lblControlName.Size = new System.Drawing.Size(807, 29);
            this.lblControlName.TabIndex = 7;
            this.lblControlName.Text = "LTC Control 1";
            this.lblControlName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblControlName.Click += new System.EventHandler(this.TxtHeight_Click);
            // 
            // btnM1
            // 
            this.btnM1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnM1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnM1.Location = new System.Drawing.Point(3, 37);
            this.btnM1.Name = "btnM1";
            this.btnM1.Size = new System.Drawing.Size(90, 60);
            this.btnM1.TabIndex = 0;
            this.btnM1.Tag = "1";
            this.btnM1.Text = "1";
            this.btnM1.UseVisualStyleBackColor = true;
            this.btnM1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
            this.btnM1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp);
            // 
            // btnDown
            // 
            this.btnDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDown.Location = new System.Drawing.Point(461, 37);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(68, 60);
            this.btnDown.TabIndex = 6;
            this.btnDown.Tag = "6";
            this.btnDown.Text = "Down";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
            this.btnDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp);
            // 
            // btnM2
            // 
            this.btnM2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnM2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnM2.Location = new System.Drawing.Point(99, 37);
            this.btnM2.Name = "btnM2";
            this.btnM2.Size = new System.Drawing.Size(90, 60);
            this.btnM2.TabIndex = 2;
            this.btnM2.Tag = "2";
            this.btnM2.Text = "2";
            this.btnM2.UseVisualStyleBackColor = true;
            this.btnM2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
            this.btnM2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp);
            // 
            // btnUp
            // 
            this.btnUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUp.Location = new System.Drawing.Point(387, 37);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(68, 60);
            this.btnUp.TabIndex = 5;
            this.btnUp.Tag = "5";
            this.btnUp.Text = "Up";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
            this.btnUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp);
            // 
            // btnM4
            // 
            this.btnM4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnM4.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnM4.Location = new System.Drawing.Point(291, 37);
            this.btnM4.Name = "btnM4";
            this.btnM4.Size = new System.Drawing.Size(90, 60);
            this.btnM4.TabIndex = 4;
            this.btnM4.Tag = "4";
            this.btnM4.Text = "4";
            this.btnM4.UseVisualStyleBackColor = true;
            this.btnM4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
            this.btnM4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp);
            // 
            // btnM3
            // 
            this.btnM3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnM3.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnM3.Location = new System.Drawing.Point(195, 37);
            this.btnM3.Name = "btnM3";
            this.btnM3.Size = new System.Drawing.Size(90, 60);
            this.btnM3.TabIndex = 3;
            this.btnM3.Tag = "3";
            this.btnM3.Text = "3";
            this.btnM3.UseVisualStyleBackColor = true;
            this.btnM3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
            this.btnM3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp);
            // 
            // chkLock
            // 
            this.chkLock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkLock.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkLock.BackColor = System.Drawing.SystemColors.Control;
            this.chkLock.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkLock.Location = new System.Drawing.Point(844, 37);
            this.chkLock.Name = "chkLock";
            this.chkLock.Size = new System.Drawing.Size(74, 60);
            this.chkLock.TabIndex = 9;
            this.chkLock.Text = "Lock";
            this.chkLock.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkLock.UseVisualStyleBackColor = false;
            this.chkLock.CheckedChanged += new System.EventHandler(this.chkLock_CheckedChanged);
            // 
            // btnSetup
            // 
            this.btnSetup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetup.Location = new System.Drawing.Point(844, 3);
            this.btnSetup.Name = "btnSetup";
            this.btnSetup.Size = new System.Drawing.Size(26, 23);
            this.btnSetup.TabIndex = 10;
            this.btnSetup.Text = "...";
            this.btnSetup.UseVisualStyleBackColor = true;
            this.btnSetup.Click += new System.EventHandler(this.BtnSetup_Click);
            // 
            // pbConnection
            // 
            this.pbConnection.BackColor = System.Drawing.Color.OrangeRed;
            this.pbConnection.Location = new System.Drawing.Point(3, 5);
            this.pbConnection.Name = "pbConnection";
            this.pbConnection.Size = new System.Drawing.Size(22, 23);
            this.pbConnection.TabIndex = 11;
            this.pbConnection.TabStop = false;
            // 
            // lblError
            // 
            this.lblError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblError.BackColor = System.Drawing.Color.OrangeRed;
            this.lblError.ForeColor = System.Drawing.Color.White;
            this.lblError.Location = new System.Drawing.Point(638, 0);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(200, 16);
            this.lblError.TabIndex = 16;
            this.lblError.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblError.Visible = false;
            // 
            // lblSerial
            // 
            this.lblSerial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSerial.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblSerial.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblSerial.Location = new System.Drawing.Point(638, 84);
            this.lblSerial.Name = "lblSerial";
            this.lblSerial.Size = new System.Drawing.Size(200, 16);
            this.lblSerial.TabIndex = 15;
            this.lblSerial.Text = "Serial";
            this.lblSerial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSerial.DoubleClick += new System.EventHandler(this.lblSerial_DoubleClick);
            // 
            // txtHeight
            // 
            this.txtHeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHeight.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtHeight.Font = new System.Drawing.Font("Segoe UI Semibold", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtHeight.Location = new System.Drawing.Point(638, 0);
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.Size = new System.Drawing.Size(200, 100);
            this.txtHeight.TabIndex = 14;
            this.txtHeight.Text = "---";
            this.txtHeight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.txtHeight.Click += new System.EventHandler(this.TxtHeight_Click);
            // 
            // pbRun
            // 
            this.pbRun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbRun.BackColor = System.Drawing.Color.DarkGreen;
            this.pbRun.Location = new System.Drawing.Point(894, 3);
            this.pbRun.Name = "pbRun";
            this.pbRun.Size = new System.Drawing.Size(24, 23);
            this.pbRun.TabIndex = 17;
            this.pbRun.TabStop = false;
            this.pbRun.Visible = false;
            // 
            // btnStop
            // 
            this.btnStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStop.Location = new System.Drawing.Point(535, 37);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(68, 60);
            this.btnStop.TabIndex = 18;
            this.btnStop.Tag = "0";
            this.btnStop.Text = "Stop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
            this.btnStop.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp);
            // 
            // RemoteKeyboardControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.pbRun);
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.lblSerial);
            this.Controls.Add(this.txtHeight);
            this.Controls.Add(this.pbConnection);
            this.Controls.Add(this.btnSetup);
            this.Controls.Add(this.chkLock);
            this.Controls.Add(this.lblControlName);
            this.Controls.Add(this.btnM1);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnM2);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.btnM4);
            this.Controls.Add(this.btnM3);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MinimumSize = new System.Drawing.Size(682, 100);
            this.Name = "RemoteKeyboardControl";
            this.Size = new System.Drawing.Size(921, 100);
            ((System.ComponentModel.ISupportInitialize)(this.pbConnection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRun)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnM1;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnM2;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnM3;
        private System.Windows.Forms.Button btnM4;
        private System.Windows.Forms.Label lblControlName;
        private System.Windows.Forms.CheckBox chkLock;
        private System.Windows.Forms.Button btnSetup;
        private System.Windows.Forms.PictureBox pbConnection;
        private System.Windows.Forms.Label lblError;
        private System.Windows.Forms.Label lblSerial;
        private System.Windows.Forms.Label txtHeight;
        private System.Windows.Forms.PictureBox pbRun;
        private System.Windows.Forms.Button btnStop;
    }
}
