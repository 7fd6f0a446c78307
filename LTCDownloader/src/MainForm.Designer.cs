namespace LTCDownloader
{
    partial class MainForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnDoit = new System.Windows.Forms.Button();
            this.mainToolbar1 = new System.Windows.Forms.ToolStrip();
            this.tsOpenConfig = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsSaveConfig = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblComPort = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsDeviceInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblCurrentConfig = new System.Windows.Forms.Label();
            this.mainToolbar2 = new System.Windows.Forms.ToolStrip();
            this.tsShowErrors = new System.Windows.Forms.ToolStripButton();
            this.tsSelfdescriptor = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsIdentify = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsSelectComport = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsSystem = new System.Windows.Forms.ToolStripDropDownButton();
            this.assiciateToltcFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeFileAssociationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openAppFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openAppDataDirectoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblTableType = new System.Windows.Forms.Label();
            this.lblRemark = new System.Windows.Forms.Label();
            this.lblCustomer = new System.Windows.Forms.Label();
            this.lblArticleNumber = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblVendorProductID = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblVendorParam2 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblVendorParam1 = new System.Windows.Forms.Label();
            this.appLogo = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pbUpload = new System.Windows.Forms.ProgressBar();
            this.mainToolbar1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.mainToolbar2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.appLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.White;
            this.lblTitle.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblTitle.Location = new System.Drawing.Point(12, 6);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(163, 30);
            this.lblTitle.TabIndex = 13;
            this.lblTitle.Text = "LTC Downloader";
            // 
            // btnDoit
            // 
            this.btnDoit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDoit.Font = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Bold);
            this.btnDoit.Location = new System.Drawing.Point(200, 303);
            this.btnDoit.Name = "btnDoit";
            this.btnDoit.Size = new System.Drawing.Size(374, 59);
            this.btnDoit.TabIndex = 15;
            this.btnDoit.Tag = "";
            this.btnDoit.Text = "Download to device";
            this.btnDoit.UseVisualStyleBackColor = true;
            this.btnDoit.Click += new System.EventHandler(this.btnDoit_Click);
            // 
            // mainToolbar1
            // 
            this.mainToolbar1.BackColor = System.Drawing.SystemColors.Control;
            this.mainToolbar1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.mainToolbar1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsOpenConfig,
            this.toolStripSeparator3,
            this.tsSaveConfig,
            this.toolStripButton1});
            this.mainToolbar1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.mainToolbar1.Location = new System.Drawing.Point(0, 42);
            this.mainToolbar1.Name = "mainToolbar1";
            this.mainToolbar1.Padding = new System.Windows.Forms.Padding(1);
            this.mainToolbar1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.mainToolbar1.Size = new System.Drawing.Size(758, 42);
            this.mainToolbar1.TabIndex = 16;
            this.mainToolbar1.Text = "toolStrip1";
            // 
            // tsOpenConfig
            // 
            this.tsOpenConfig.Image = global::LTCDownloader.Properties.Resources.folder;
            this.tsOpenConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsOpenConfig.Name = "tsOpenConfig";
            this.tsOpenConfig.Padding = new System.Windows.Forms.Padding(1);
            this.tsOpenConfig.Size = new System.Drawing.Size(86, 37);
            this.tsOpenConfig.Text = "Open settings";
            this.tsOpenConfig.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsOpenConfig.Click += new System.EventHandler(this.tsOpenConfig_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 40);
            // 
            // tsSaveConfig
            // 
            this.tsSaveConfig.Image = global::LTCDownloader.Properties.Resources.disk;
            this.tsSaveConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsSaveConfig.Name = "tsSaveConfig";
            this.tsSaveConfig.Padding = new System.Windows.Forms.Padding(1);
            this.tsSaveConfig.Size = new System.Drawing.Size(81, 37);
            this.tsSaveConfig.Text = "Save settings";
            this.tsSaveConfig.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsSaveConfig.Click += new System.EventHandler(this.tsSaveConfig_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(44, 37);
            this.toolStripButton1.Text = "About";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblComPort,
            this.tsDeviceInfo});
            this.statusStrip1.Location = new System.Drawing.Point(0, 452);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(758, 24);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 17;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // lblComPort
            // 
            this.lblComPort.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.lblComPort.Name = "lblComPort";
            this.lblComPort.Size = new System.Drawing.Size(33, 19);
            this.lblComPort.Text = "Port";
            // 
            // tsDeviceInfo
            // 
            this.tsDeviceInfo.Name = "tsDeviceInfo";
            this.tsDeviceInfo.Size = new System.Drawing.Size(12, 19);
            this.tsDeviceInfo.Text = "-";
            // 
            // lblCurrentConfig
            // 
            this.lblCurrentConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCurrentConfig.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblCurrentConfig.Location = new System.Drawing.Point(12, 251);
            this.lblCurrentConfig.Name = "lblCurrentConfig";
            this.lblCurrentConfig.Size = new System.Drawing.Size(734, 49);
            this.lblCurrentConfig.TabIndex = 18;
            this.lblCurrentConfig.Text = "No settings";
            this.lblCurrentConfig.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mainToolbar2
            // 
            this.mainToolbar2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.mainToolbar2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsShowErrors,
            this.tsSelfdescriptor,
            this.toolStripSeparator4,
            this.tsIdentify,
            this.toolStripSeparator1,
            this.tsSelectComport,
            this.tsSystem});
            this.mainToolbar2.Location = new System.Drawing.Point(0, 84);
            this.mainToolbar2.Name = "mainToolbar2";
            this.mainToolbar2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.mainToolbar2.Size = new System.Drawing.Size(758, 38);
            this.mainToolbar2.TabIndex = 19;
            this.mainToolbar2.Text = "toolStrip3";
            // 
            // tsShowErrors
            // 
            this.tsShowErrors.Image = global::LTCDownloader.Properties.Resources.error;
            this.tsShowErrors.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsShowErrors.Name = "tsShowErrors";
            this.tsShowErrors.Size = new System.Drawing.Size(73, 35);
            this.tsShowErrors.Text = "Show errors";
            this.tsShowErrors.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsShowErrors.Click += new System.EventHandler(this.tsShowErrors_Click);
            // 
            // tsSelfdescriptor
            // 
            this.tsSelfdescriptor.Image = global::LTCDownloader.Properties.Resources.information;
            this.tsSelfdescriptor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsSelfdescriptor.Name = "tsSelfdescriptor";
            this.tsSelfdescriptor.Size = new System.Drawing.Size(86, 35);
            this.tsSelfdescriptor.Text = "Self descriptor";
            this.tsSelfdescriptor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsSelfdescriptor.Click += new System.EventHandler(this.tsSelfdescriptor_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 38);
            // 
            // tsIdentify
            // 
            this.tsIdentify.Image = global::LTCDownloader.Properties.Resources.find;
            this.tsIdentify.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsIdentify.Name = "tsIdentify";
            this.tsIdentify.Size = new System.Drawing.Size(67, 35);
            this.tsIdentify.Text = "Identify";
            this.tsIdentify.Click += new System.EventHandler(this.tsIdentify_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 38);
            // 
            // tsSelectComport
            // 
            this.tsSelectComport.Image = global::LTCDownloader.Properties.Resources.connect;
            this.tsSelectComport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsSelectComport.Name = "tsSelectComport";
            this.tsSelectComport.Size = new System.Drawing.Size(92, 35);
            this.tsSelectComport.Text = "Select Port";
            this.tsSelectComport.DropDownOpening += new System.EventHandler(this.tsSelectComport_DropDownOpening);
            // 
            // tsSystem
            // 
            this.tsSystem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsSystem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.assiciateToltcFilesToolStripMenuItem,
            this.removeFileAssociationToolStripMenuItem,
            this.openAppFolderToolStripMenuItem,
            this.openAppDataDirectoryToolStripMenuItem});
            this.tsSystem.Image = global::LTCDownloader.Properties.Resources.package;
            this.tsSystem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsSystem.Name = "tsSystem";
            this.tsSystem.Size = new System.Drawing.Size(58, 35);
            this.tsSystem.Text = "System";
            this.tsSystem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // assiciateToltcFilesToolStripMenuItem
            // 
            this.assiciateToltcFilesToolStripMenuItem.Name = "assiciateToltcFilesToolStripMenuItem";
            this.assiciateToltcFilesToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.assiciateToltcFilesToolStripMenuItem.Text = "Assiciate to .ltc files";
            this.assiciateToltcFilesToolStripMenuItem.Click += new System.EventHandler(this.assiciateToltcFilesToolStripMenuItem_Click);
            // 
            // removeFileAssociationToolStripMenuItem
            // 
            this.removeFileAssociationToolStripMenuItem.Name = "removeFileAssociationToolStripMenuItem";
            this.removeFileAssociationToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.removeFileAssociationToolStripMenuItem.Text = "Remove file association";
            this.removeFileAssociationToolStripMenuItem.Click += new System.EventHandler(this.removeFileAssociationToolStripMenuItem_Click);
            // 
            // openAppFolderToolStripMenuItem
            // 
            this.openAppFolderToolStripMenuItem.Name = "openAppFolderToolStripMenuItem";
            this.openAppFolderToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.openAppFolderToolStripMenuItem.Text = "Open App Folder";
            this.openAppFolderToolStripMenuItem.Click += new System.EventHandler(this.openAppFolderToolStripMenuItem_Click);
            // 
            // openAppDataDirectoryToolStripMenuItem
            // 
            this.openAppDataDirectoryToolStripMenuItem.Name = "openAppDataDirectoryToolStripMenuItem";
            this.openAppDataDirectoryToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.openAppDataDirectoryToolStripMenuItem.Text = "Open App Data Directory";
            this.openAppDataDirectoryToolStripMenuItem.Click += new System.EventHandler(this.openAppDataDirectoryToolStripMenuItem_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatus.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblStatus.Location = new System.Drawing.Point(12, 368);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(734, 39);
            this.lblStatus.TabIndex = 20;
            this.lblStatus.Text = "Idle";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTableType
            // 
            this.lblTableType.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblTableType.Location = new System.Drawing.Point(383, 142);
            this.lblTableType.Name = "lblTableType";
            this.lblTableType.Size = new System.Drawing.Size(180, 35);
            this.lblTableType.TabIndex = 44;
            this.lblTableType.Text = "-";
            this.lblTableType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRemark
            // 
            this.lblRemark.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblRemark.Location = new System.Drawing.Point(569, 142);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(180, 35);
            this.lblRemark.TabIndex = 43;
            this.lblRemark.Text = "-";
            this.lblRemark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCustomer
            // 
            this.lblCustomer.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblCustomer.Location = new System.Drawing.Point(197, 142);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(180, 35);
            this.lblCustomer.TabIndex = 42;
            this.lblCustomer.Text = "-";
            this.lblCustomer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblArticleNumber
            // 
            this.lblArticleNumber.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblArticleNumber.Location = new System.Drawing.Point(11, 142);
            this.lblArticleNumber.Name = "lblArticleNumber";
            this.lblArticleNumber.Size = new System.Drawing.Size(180, 35);
            this.lblArticleNumber.TabIndex = 45;
            this.lblArticleNumber.Text = "-";
            this.lblArticleNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 125);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 13);
            this.label2.TabIndex = 46;
            this.label2.Text = "Article number";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(197, 125);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 13);
            this.label3.TabIndex = 47;
            this.label3.Text = "Customer";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(383, 125);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 13);
            this.label4.TabIndex = 48;
            this.label4.Text = "Table type";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(569, 125);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(45, 13);
            this.label5.TabIndex = 49;
            this.label5.Text = "Remark";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 184);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(102, 13);
            this.label6.TabIndex = 51;
            this.label6.Text = "Vendor product ID";
            // 
            // lblVendorProductID
            // 
            this.lblVendorProductID.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblVendorProductID.Location = new System.Drawing.Point(11, 201);
            this.lblVendorProductID.Name = "lblVendorProductID";
            this.lblVendorProductID.Size = new System.Drawing.Size(242, 35);
            this.lblVendorProductID.TabIndex = 50;
            this.lblVendorProductID.Text = "-";
            this.lblVendorProductID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(507, 184);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(108, 13);
            this.label8.TabIndex = 53;
            this.label8.Text = "Vendor parameter 2";
            // 
            // lblVendorParam2
            // 
            this.lblVendorParam2.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblVendorParam2.Location = new System.Drawing.Point(507, 201);
            this.lblVendorParam2.Name = "lblVendorParam2";
            this.lblVendorParam2.Size = new System.Drawing.Size(242, 35);
            this.lblVendorParam2.TabIndex = 52;
            this.lblVendorParam2.Text = "-";
            this.lblVendorParam2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(259, 184);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(108, 13);
            this.label10.TabIndex = 55;
            this.label10.Text = "Vendor parameter 1";
            // 
            // lblVendorParam1
            // 
            this.lblVendorParam1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblVendorParam1.Location = new System.Drawing.Point(259, 201);
            this.lblVendorParam1.Name = "lblVendorParam1";
            this.lblVendorParam1.Size = new System.Drawing.Size(242, 35);
            this.lblVendorParam1.TabIndex = 54;
            this.lblVendorParam1.Text = "-";
            this.lblVendorParam1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // appLogo
            // 
            this.appLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.appLogo.BackColor = System.Drawing.Color.White;
            this.appLogo.Image = global::LTCDownloader.Properties.Resources.LI2017_fin_4c;
            this.appLogo.Location = new System.Drawing.Point(661, 1);
            this.appLogo.Name = "appLogo";
            this.appLogo.Size = new System.Drawing.Size(92, 40);
            this.appLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.appLogo.TabIndex = 14;
            this.appLogo.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(758, 42);
            this.pictureBox1.TabIndex = 11;
            this.pictureBox1.TabStop = false;
            // 
            // pbUpload
            // 
            this.pbUpload.Location = new System.Drawing.Point(8, 414);
            this.pbUpload.Name = "pbUpload";
            this.pbUpload.Size = new System.Drawing.Size(738, 23);
            this.pbUpload.TabIndex = 57;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(758, 476);
            this.Controls.Add(this.pbUpload);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.lblVendorParam1);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lblVendorParam2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lblVendorProductID);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblArticleNumber);
            this.Controls.Add(this.lblTableType);
            this.Controls.Add(this.lblRemark);
            this.Controls.Add(this.lblCustomer);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.mainToolbar2);
            this.Controls.Add(this.lblCurrentConfig);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.mainToolbar1);
            this.Controls.Add(this.btnDoit);
            this.Controls.Add(this.appLogo);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.pictureBox1);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LTC Downloader";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.mainToolbar1.ResumeLayout(false);
            this.mainToolbar1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.mainToolbar2.ResumeLayout(false);
            this.mainToolbar2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.appLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox appLogo;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnDoit;
        private System.Windows.Forms.ToolStrip mainToolbar1;
        private System.Windows.Forms.ToolStripButton tsSaveConfig;
        private System.Windows.Forms.ToolStripDropDownButton tsSelectComport;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsDeviceInfo;
        private System.Windows.Forms.ToolStripButton tsOpenConfig;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.Label lblCurrentConfig;
        private System.Windows.Forms.ToolStrip mainToolbar2;
        private System.Windows.Forms.ToolStripButton tsShowErrors;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton tsIdentify;
        private System.Windows.Forms.ToolStripStatusLabel lblComPort;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ToolStripButton tsSelfdescriptor;
        private System.Windows.Forms.Label lblTableType;
        private System.Windows.Forms.Label lblRemark;
        private System.Windows.Forms.Label lblCustomer;
        private System.Windows.Forms.Label lblArticleNumber;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblVendorProductID;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblVendorParam2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblVendorParam1;
        private System.Windows.Forms.ToolStripDropDownButton tsSystem;
        private System.Windows.Forms.ToolStripMenuItem assiciateToltcFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeFileAssociationToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripMenuItem openAppFolderToolStripMenuItem;
        private System.Windows.Forms.ProgressBar pbUpload;
        private System.Windows.Forms.ToolStripMenuItem openAppDataDirectoryToolStripMenuItem;
    }
}
