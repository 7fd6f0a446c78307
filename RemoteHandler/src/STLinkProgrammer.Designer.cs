namespace RemoteHandler
{
    partial class STLinkProgrammer
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkForce = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmdSelectPort = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblMotorTest = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblMotorType = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblParamset = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblPCB = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblWifi = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblBluetooth = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblGyro = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblOpto = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblFirmware = new System.Windows.Forms.Label();
            this.btnSelectFirmware = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblControllerInfo = new System.Windows.Forms.Label();
            this.lblState = new System.Windows.Forms.Label();
            this.btnProgram = new System.Windows.Forms.Button();
            this.lblBuildNumber = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.chkForce);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cmdSelectPort);
            this.groupBox1.Location = new System.Drawing.Point(12, 19);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(935, 56);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "1. Setup";
            // 
            // chkForce
            // 
            this.chkForce.AutoSize = true;
            this.chkForce.Location = new System.Drawing.Point(835, 21);
            this.chkForce.Name = "chkForce";
            this.chkForce.Size = new System.Drawing.Size(94, 17);
            this.chkForce.TabIndex = 3;
            this.chkForce.Text = "Force update";
            this.chkForce.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Select Port";
            // 
            // cmdSelectPort
            // 
            this.cmdSelectPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmdSelectPort.FormattingEnabled = true;
            this.cmdSelectPort.Location = new System.Drawing.Point(73, 19);
            this.cmdSelectPort.Name = "cmdSelectPort";
            this.cmdSelectPort.Size = new System.Drawing.Size(121, 21);
            this.cmdSelectPort.TabIndex = 1;
            this.cmdSelectPort.SelectedIndexChanged += new System.EventHandler(this.cmdSelectPort_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.lblBuildNumber);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.lblMotorTest);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.lblMotorType);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.lblParamset);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.lblPCB);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.lblVersion);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.lblWifi);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.lblBluetooth);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.lblGyro);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.lblOpto);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.lblFirmware);
            this.groupBox2.Controls.Add(this.btnSelectFirmware);
            this.groupBox2.Location = new System.Drawing.Point(12, 81);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(935, 94);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "2. Firmware";
            // 
            // lblMotorTest
            // 
            this.lblMotorTest.AutoSize = true;
            this.lblMotorTest.Location = new System.Drawing.Point(843, 70);
            this.lblMotorTest.Name = "lblMotorTest";
            this.lblMotorTest.Size = new System.Drawing.Size(76, 13);
            this.lblMotorTest.TabIndex = 19;
            this.lblMotorTest.Text = "Not compiled";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(771, 70);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(64, 13);
            this.label10.TabIndex = 18;
            this.label10.Text = "Motor test:";
            // 
            // lblMotorType
            // 
            this.lblMotorType.AutoSize = true;
            this.lblMotorType.Location = new System.Drawing.Point(623, 59);
            this.lblMotorType.Name = "lblMotorType";
            this.lblMotorType.Size = new System.Drawing.Size(11, 13);
            this.lblMotorType.TabIndex = 17;
            this.lblMotorType.Text = "-";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(539, 59);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(78, 13);
            this.label9.TabIndex = 16;
            this.label9.Text = "MotorControl";
            // 
            // lblParamset
            // 
            this.lblParamset.AutoSize = true;
            this.lblParamset.Location = new System.Drawing.Point(623, 46);
            this.lblParamset.Name = "lblParamset";
            this.lblParamset.Size = new System.Drawing.Size(11, 13);
            this.lblParamset.TabIndex = 15;
            this.lblParamset.Text = "-";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(539, 46);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(74, 13);
            this.label8.TabIndex = 14;
            this.label8.Text = "ParameterSet";
            // 
            // lblPCB
            // 
            this.lblPCB.AutoSize = true;
            this.lblPCB.Location = new System.Drawing.Point(623, 33);
            this.lblPCB.Name = "lblPCB";
            this.lblPCB.Size = new System.Drawing.Size(11, 13);
            this.lblPCB.TabIndex = 13;
            this.lblPCB.Text = "-";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(539, 33);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "PCB:";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(623, 20);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(11, 13);
            this.lblVersion.TabIndex = 11;
            this.lblVersion.Text = "-";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(539, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Version:";
            // 
            // lblWifi
            // 
            this.lblWifi.AutoSize = true;
            this.lblWifi.Location = new System.Drawing.Point(843, 57);
            this.lblWifi.Name = "lblWifi";
            this.lblWifi.Size = new System.Drawing.Size(76, 13);
            this.lblWifi.TabIndex = 9;
            this.lblWifi.Text = "Not compiled";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(771, 57);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(31, 13);
            this.label7.TabIndex = 8;
            this.label7.Text = "Wifi:";
            // 
            // lblBluetooth
            // 
            this.lblBluetooth.AutoSize = true;
            this.lblBluetooth.Location = new System.Drawing.Point(842, 44);
            this.lblBluetooth.Name = "lblBluetooth";
            this.lblBluetooth.Size = new System.Drawing.Size(76, 13);
            this.lblBluetooth.TabIndex = 7;
            this.lblBluetooth.Text = "Not compiled";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(770, 44);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(61, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Bluetooth:";
            // 
            // lblGyro
            // 
            this.lblGyro.AutoSize = true;
            this.lblGyro.Location = new System.Drawing.Point(842, 31);
            this.lblGyro.Name = "lblGyro";
            this.lblGyro.Size = new System.Drawing.Size(76, 13);
            this.lblGyro.TabIndex = 5;
            this.lblGyro.Text = "Not compiled";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(770, 31);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Gyrosense:";
            // 
            // lblOpto
            // 
            this.lblOpto.AutoSize = true;
            this.lblOpto.Location = new System.Drawing.Point(842, 18);
            this.lblOpto.Name = "lblOpto";
            this.lblOpto.Size = new System.Drawing.Size(76, 13);
            this.lblOpto.TabIndex = 3;
            this.lblOpto.Text = "Not compiled";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(770, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Optosense:";
            // 
            // lblFirmware
            // 
            this.lblFirmware.AutoSize = true;
            this.lblFirmware.Location = new System.Drawing.Point(6, 20);
            this.lblFirmware.Name = "lblFirmware";
            this.lblFirmware.Size = new System.Drawing.Size(115, 13);
            this.lblFirmware.TabIndex = 1;
            this.lblFirmware.Text = "No firmware selected";
            // 
            // btnSelectFirmware
            // 
            this.btnSelectFirmware.Location = new System.Drawing.Point(6, 44);
            this.btnSelectFirmware.Name = "btnSelectFirmware";
            this.btnSelectFirmware.Size = new System.Drawing.Size(133, 23);
            this.btnSelectFirmware.TabIndex = 0;
            this.btnSelectFirmware.Text = "Select firmware";
            this.btnSelectFirmware.UseVisualStyleBackColor = true;
            this.btnSelectFirmware.Click += new System.EventHandler(this.btnSelectFirmware_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.lblControllerInfo);
            this.groupBox3.Controls.Add(this.lblState);
            this.groupBox3.Controls.Add(this.btnProgram);
            this.groupBox3.Location = new System.Drawing.Point(12, 181);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(935, 130);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "3. Progress";
            // 
            // lblControllerInfo
            // 
            this.lblControllerInfo.Location = new System.Drawing.Point(18, 47);
            this.lblControllerInfo.Margin = new System.Windows.Forms.Padding(10);
            this.lblControllerInfo.Name = "lblControllerInfo";
            this.lblControllerInfo.Size = new System.Drawing.Size(904, 25);
            this.lblControllerInfo.TabIndex = 3;
            this.lblControllerInfo.Text = "-";
            this.lblControllerInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblState
            // 
            this.lblState.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblState.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblState.Location = new System.Drawing.Point(13, 80);
            this.lblState.Margin = new System.Windows.Forms.Padding(10);
            this.lblState.Name = "lblState";
            this.lblState.Padding = new System.Windows.Forms.Padding(5);
            this.lblState.Size = new System.Drawing.Size(909, 37);
            this.lblState.TabIndex = 2;
            this.lblState.Text = "Idle";
            this.lblState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnProgram
            // 
            this.btnProgram.Location = new System.Drawing.Point(430, 21);
            this.btnProgram.Name = "btnProgram";
            this.btnProgram.Size = new System.Drawing.Size(75, 23);
            this.btnProgram.TabIndex = 1;
            this.btnProgram.Text = "Start";
            this.btnProgram.UseVisualStyleBackColor = true;
            this.btnProgram.Click += new System.EventHandler(this.btnProgram_Click);
            // 
            // lblBuildNumber
            // 
            this.lblBuildNumber.AutoSize = true;
            this.lblBuildNumber.Location = new System.Drawing.Point(623, 72);
            this.lblBuildNumber.Name = "lblBuildNumber";
            this.lblBuildNumber.Size = new System.Drawing.Size(11, 13);
            this.lblBuildNumber.TabIndex = 21;
            this.lblBuildNumber.Text = "-";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(539, 72);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(76, 13);
            this.label12.TabIndex = 20;
            this.label12.Text = "Build number";
            // 
            // STLinkProgrammer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(959, 323);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "STLinkProgrammer";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LTC ST Link Programmer";
            this.Load += new System.EventHandler(this.STLinkProgrammer_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblFirmware;
        private System.Windows.Forms.Button btnSelectFirmware;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnProgram;
        private System.Windows.Forms.ComboBox cmdSelectPort;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.Label lblOpto;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblBluetooth;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblGyro;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblWifi;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblMotorType;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblParamset;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblPCB;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblMotorTest;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblControllerInfo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chkForce;
        private System.Windows.Forms.Label lblBuildNumber;
        private System.Windows.Forms.Label label12;
    }
}
