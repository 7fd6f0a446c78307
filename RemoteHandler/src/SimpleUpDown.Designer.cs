namespace RemoteHandler
{
    partial class SimpleUpDown
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblPosition;
        private System.Windows.Forms.Button btnSimpleUp;
        private System.Windows.Forms.Button btnSimpleDown;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.Label lblMode;
        private System.Windows.Forms.Label lblSpeedM1;
        private System.Windows.Forms.Label lblSpeedM2;
        private System.Windows.Forms.Label lblSpeedM3;
        private System.Windows.Forms.Label lblPowerM3;
        private System.Windows.Forms.Label lblPowerM2;
        private System.Windows.Forms.Label lblPowerM1;
        private System.Windows.Forms.Label lblI2tM3;
        private System.Windows.Forms.Label lblI2tM2;
        private System.Windows.Forms.Label lblI2tM1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblI2tPS;
        private System.Windows.Forms.Label lblSpeedM4;
        private System.Windows.Forms.Label lblPowerM4;
        private System.Windows.Forms.Label lblI2tM4;
        private System.Windows.Forms.Label lblCurrentM4;
        private System.Windows.Forms.Label lblCurrentM3;
        private System.Windows.Forms.Label lblCurrentM2;
        private System.Windows.Forms.Label lblCurrentM1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel infoPanel;
        private System.Windows.Forms.Button btnErrorReset;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPosition = new System.Windows.Forms.Label();
            this.btnSimpleUp = new System.Windows.Forms.Button();
            this.btnSimpleDown = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblState = new System.Windows.Forms.Label();
            this.lblMode = new System.Windows.Forms.Label();
            this.lblSpeedM1 = new System.Windows.Forms.Label();
            this.lblSpeedM2 = new System.Windows.Forms.Label();
            this.lblSpeedM3 = new System.Windows.Forms.Label();
            this.lblPowerM3 = new System.Windows.Forms.Label();
            this.lblPowerM2 = new System.Windows.Forms.Label();
            this.lblPowerM1 = new System.Windows.Forms.Label();
            this.lblI2tM3 = new System.Windows.Forms.Label();
            this.lblI2tM2 = new System.Windows.Forms.Label();
            this.lblI2tM1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblI2tPS = new System.Windows.Forms.Label();
            this.lblSpeedM4 = new System.Windows.Forms.Label();
            this.lblPowerM4 = new System.Windows.Forms.Label();
            this.lblI2tM4 = new System.Windows.Forms.Label();
            this.lblCurrentM4 = new System.Windows.Forms.Label();
            this.lblCurrentM3 = new System.Windows.Forms.Label();
            this.lblCurrentM2 = new System.Windows.Forms.Label();
            this.lblCurrentM1 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.infoPanel = new System.Windows.Forms.Panel();
            this.btnErrorReset = new System.Windows.Forms.Button();
            this.infoPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPosition
            // 
            this.lblPosition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPosition.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblPosition.Location = new System.Drawing.Point(0, 1);
            this.lblPosition.Margin = new System.Windows.Forms.Padding(0);
            this.lblPosition.Name = "lblPosition";
            this.lblPosition.Size = new System.Drawing.Size(218, 33);
            this.lblPosition.TabIndex = 27;
            this.lblPosition.Text = "0";
            this.lblPosition.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSimpleUp
            // 
            this.btnSimpleUp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSimpleUp.Image = global::RemoteHandler.Properties.Resources.arrow_up;
            this.btnSimpleUp.Location = new System.Drawing.Point(0, 60);
            this.btnSimpleUp.Name = "btnSimpleUp";
            this.btnSimpleUp.Size = new System.Drawing.Size(105, 42);
            this.btnSimpleUp.TabIndex = 25;
            this.btnSimpleUp.Text = "UP";
            this.btnSimpleUp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSimpleUp.UseVisualStyleBackColor = true;
            this.btnSimpleUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnSimpleUp_MouseDown);
            this.btnSimpleUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnSimpleUp_MouseUp);
            // 
            // btnSimpleDown
            // 
            this.btnSimpleDown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSimpleDown.Image = global::RemoteHandler.Properties.Resources.arrow_down;
            this.btnSimpleDown.Location = new System.Drawing.Point(111, 60);
            this.btnSimpleDown.Name = "btnSimpleDown";
            this.btnSimpleDown.Size = new System.Drawing.Size(107, 42);
            this.btnSimpleDown.TabIndex = 26;
            this.btnSimpleDown.Text = "DOWN";
            this.btnSimpleDown.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSimpleDown.UseVisualStyleBackColor = true;
            this.btnSimpleDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnSimpleDown_MouseDown);
            this.btnSimpleDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnSimpleDown_MouseUp);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(0, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(218, 22);
            this.label1.TabIndex = 28;
            this.label1.Text = "mm / inch";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Gainsboro;
            this.label2.Location = new System.Drawing.Point(3, 1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(212, 17);
            this.label2.TabIndex = 29;
            this.label2.Text = "Speed [mm/s]";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Gainsboro;
            this.label4.Location = new System.Drawing.Point(3, 36);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(212, 17);
            this.label4.TabIndex = 31;
            this.label4.Text = "Power [W]";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Gainsboro;
            this.label6.Location = new System.Drawing.Point(3, 106);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(212, 17);
            this.label6.TabIndex = 33;
            this.label6.Text = "Energy limit [Ws]";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblState
            // 
            this.lblState.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblState.Location = new System.Drawing.Point(3, 171);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(212, 23);
            this.lblState.TabIndex = 36;
            this.lblState.Text = "-";
            this.lblState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMode
            // 
            this.lblMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMode.Location = new System.Drawing.Point(0, 194);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(215, 23);
            this.lblMode.TabIndex = 38;
            this.lblMode.Text = "-";
            this.lblMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSpeedM1
            // 
            this.lblSpeedM1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSpeedM1.Location = new System.Drawing.Point(3, 18);
            this.lblSpeedM1.Name = "lblSpeedM1";
            this.lblSpeedM1.Size = new System.Drawing.Size(50, 17);
            this.lblSpeedM1.TabIndex = 30;
            this.lblSpeedM1.Text = "0";
            this.lblSpeedM1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSpeedM2
            // 
            this.lblSpeedM2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSpeedM2.Location = new System.Drawing.Point(57, 18);
            this.lblSpeedM2.Name = "lblSpeedM2";
            this.lblSpeedM2.Size = new System.Drawing.Size(50, 17);
            this.lblSpeedM2.TabIndex = 39;
            this.lblSpeedM2.Text = "0";
            this.lblSpeedM2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSpeedM3
            // 
            this.lblSpeedM3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSpeedM3.Location = new System.Drawing.Point(111, 18);
            this.lblSpeedM3.Name = "lblSpeedM3";
            this.lblSpeedM3.Size = new System.Drawing.Size(50, 17);
            this.lblSpeedM3.TabIndex = 40;
            this.lblSpeedM3.Text = "0";
            this.lblSpeedM3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPowerM3
            // 
            this.lblPowerM3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPowerM3.Location = new System.Drawing.Point(111, 53);
            this.lblPowerM3.Name = "lblPowerM3";
            this.lblPowerM3.Size = new System.Drawing.Size(50, 17);
            this.lblPowerM3.TabIndex = 43;
            this.lblPowerM3.Text = "0";
            this.lblPowerM3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPowerM2
            // 
            this.lblPowerM2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPowerM2.Location = new System.Drawing.Point(57, 53);
            this.lblPowerM2.Name = "lblPowerM2";
            this.lblPowerM2.Size = new System.Drawing.Size(50, 17);
            this.lblPowerM2.TabIndex = 42;
            this.lblPowerM2.Text = "0";
            this.lblPowerM2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPowerM1
            // 
            this.lblPowerM1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPowerM1.Location = new System.Drawing.Point(3, 53);
            this.lblPowerM1.Name = "lblPowerM1";
            this.lblPowerM1.Size = new System.Drawing.Size(50, 17);
            this.lblPowerM1.TabIndex = 41;
            this.lblPowerM1.Text = "0";
            this.lblPowerM1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblI2tM3
            // 
            this.lblI2tM3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblI2tM3.Location = new System.Drawing.Point(111, 123);
            this.lblI2tM3.Name = "lblI2tM3";
            this.lblI2tM3.Size = new System.Drawing.Size(50, 17);
            this.lblI2tM3.TabIndex = 46;
            this.lblI2tM3.Text = "0";
            this.lblI2tM3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblI2tM2
            // 
            this.lblI2tM2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblI2tM2.Location = new System.Drawing.Point(57, 123);
            this.lblI2tM2.Name = "lblI2tM2";
            this.lblI2tM2.Size = new System.Drawing.Size(50, 17);
            this.lblI2tM2.TabIndex = 45;
            this.lblI2tM2.Text = "0";
            this.lblI2tM2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblI2tM1
            // 
            this.lblI2tM1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblI2tM1.Location = new System.Drawing.Point(3, 123);
            this.lblI2tM1.Name = "lblI2tM1";
            this.lblI2tM1.Size = new System.Drawing.Size(50, 17);
            this.lblI2tM1.TabIndex = 44;
            this.lblI2tM1.Text = "0";
            this.lblI2tM1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.BackColor = System.Drawing.Color.Gainsboro;
            this.label3.Location = new System.Drawing.Point(3, 141);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(168, 19);
            this.label3.TabIndex = 47;
            this.label3.Text = "PS I2t [Ws]";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblI2tPS
            // 
            this.lblI2tPS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblI2tPS.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblI2tPS.Location = new System.Drawing.Point(165, 141);
            this.lblI2tPS.Name = "lblI2tPS";
            this.lblI2tPS.Size = new System.Drawing.Size(50, 19);
            this.lblI2tPS.TabIndex = 48;
            this.lblI2tPS.Text = "0";
            this.lblI2tPS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSpeedM4
            // 
            this.lblSpeedM4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSpeedM4.Location = new System.Drawing.Point(165, 18);
            this.lblSpeedM4.Name = "lblSpeedM4";
            this.lblSpeedM4.Size = new System.Drawing.Size(50, 17);
            this.lblSpeedM4.TabIndex = 49;
            this.lblSpeedM4.Text = "0";
            this.lblSpeedM4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPowerM4
            // 
            this.lblPowerM4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPowerM4.Location = new System.Drawing.Point(165, 53);
            this.lblPowerM4.Name = "lblPowerM4";
            this.lblPowerM4.Size = new System.Drawing.Size(50, 17);
            this.lblPowerM4.TabIndex = 50;
            this.lblPowerM4.Text = "0";
            this.lblPowerM4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblI2tM4
            // 
            this.lblI2tM4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblI2tM4.Location = new System.Drawing.Point(165, 123);
            this.lblI2tM4.Name = "lblI2tM4";
            this.lblI2tM4.Size = new System.Drawing.Size(50, 17);
            this.lblI2tM4.TabIndex = 51;
            this.lblI2tM4.Text = "0";
            this.lblI2tM4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCurrentM4
            // 
            this.lblCurrentM4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCurrentM4.Location = new System.Drawing.Point(165, 88);
            this.lblCurrentM4.Name = "lblCurrentM4";
            this.lblCurrentM4.Size = new System.Drawing.Size(50, 17);
            this.lblCurrentM4.TabIndex = 56;
            this.lblCurrentM4.Text = "0";
            this.lblCurrentM4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCurrentM3
            // 
            this.lblCurrentM3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCurrentM3.Location = new System.Drawing.Point(111, 88);
            this.lblCurrentM3.Name = "lblCurrentM3";
            this.lblCurrentM3.Size = new System.Drawing.Size(50, 17);
            this.lblCurrentM3.TabIndex = 55;
            this.lblCurrentM3.Text = "0";
            this.lblCurrentM3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCurrentM2
            // 
            this.lblCurrentM2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCurrentM2.Location = new System.Drawing.Point(57, 88);
            this.lblCurrentM2.Name = "lblCurrentM2";
            this.lblCurrentM2.Size = new System.Drawing.Size(50, 17);
            this.lblCurrentM2.TabIndex = 54;
            this.lblCurrentM2.Text = "0";
            this.lblCurrentM2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCurrentM1
            // 
            this.lblCurrentM1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCurrentM1.Location = new System.Drawing.Point(3, 88);
            this.lblCurrentM1.Name = "lblCurrentM1";
            this.lblCurrentM1.Size = new System.Drawing.Size(50, 17);
            this.lblCurrentM1.TabIndex = 53;
            this.lblCurrentM1.Text = "0";
            this.lblCurrentM1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Gainsboro;
            this.label10.Location = new System.Drawing.Point(3, 71);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(212, 17);
            this.label10.TabIndex = 52;
            this.label10.Text = "Current [mA]";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // infoPanel
            // 
            this.infoPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.infoPanel.Controls.Add(this.label2);
            this.infoPanel.Controls.Add(this.lblCurrentM4);
            this.infoPanel.Controls.Add(this.lblSpeedM1);
            this.infoPanel.Controls.Add(this.lblCurrentM3);
            this.infoPanel.Controls.Add(this.label4);
            this.infoPanel.Controls.Add(this.lblCurrentM2);
            this.infoPanel.Controls.Add(this.label6);
            this.infoPanel.Controls.Add(this.lblCurrentM1);
            this.infoPanel.Controls.Add(this.lblState);
            this.infoPanel.Controls.Add(this.label10);
            this.infoPanel.Controls.Add(this.lblMode);
            this.infoPanel.Controls.Add(this.lblI2tM4);
            this.infoPanel.Controls.Add(this.lblSpeedM2);
            this.infoPanel.Controls.Add(this.lblPowerM4);
            this.infoPanel.Controls.Add(this.lblSpeedM3);
            this.infoPanel.Controls.Add(this.lblSpeedM4);
            this.infoPanel.Controls.Add(this.lblPowerM1);
            this.infoPanel.Controls.Add(this.lblI2tPS);
            this.infoPanel.Controls.Add(this.lblPowerM2);
            this.infoPanel.Controls.Add(this.label3);
            this.infoPanel.Controls.Add(this.lblPowerM3);
            this.infoPanel.Controls.Add(this.lblI2tM3);
            this.infoPanel.Controls.Add(this.lblI2tM1);
            this.infoPanel.Controls.Add(this.lblI2tM2);
            this.infoPanel.Location = new System.Drawing.Point(0, 108);
            this.infoPanel.Name = "infoPanel";
            this.infoPanel.Size = new System.Drawing.Size(218, 222);
            this.infoPanel.TabIndex = 57;
            // 
            // btnErrorReset
            // 
            this.btnErrorReset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnErrorReset.Location = new System.Drawing.Point(0, 307);
            this.btnErrorReset.Name = "btnErrorReset";
            this.btnErrorReset.Size = new System.Drawing.Size(218, 23);
            this.btnErrorReset.TabIndex = 58;
            this.btnErrorReset.Text = "Reset error";
            this.btnErrorReset.UseVisualStyleBackColor = true;
            this.btnErrorReset.Click += new System.EventHandler(this.btnErrorReset_Click);
            // 
            // SimpleUpDown
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnErrorReset);
            this.Controls.Add(this.infoPanel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblPosition);
            this.Controls.Add(this.btnSimpleUp);
            this.Controls.Add(this.btnSimpleDown);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "SimpleUpDown";
            this.Size = new System.Drawing.Size(218, 330);
            this.Load += new System.EventHandler(this.SimpleUpDown_Load);
            this.infoPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
