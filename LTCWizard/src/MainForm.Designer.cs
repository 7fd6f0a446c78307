namespace LTCWizard
{
  partial class MainForm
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
      this.toolStrip1 = new System.Windows.Forms.ToolStrip();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.statusStrip1 = new System.Windows.Forms.StatusStrip();
      this.lblComPort = new System.Windows.Forms.ToolStripStatusLabel();
      this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
      this.tsDeviceInfo = new System.Windows.Forms.ToolStripStatusLabel();
      this.lblTitle = new System.Windows.Forms.Label();
      this.appLogo = new System.Windows.Forms.PictureBox();
      this.tsWizard = new System.Windows.Forms.ToolStripButton();
      this.tsShowErrors = new System.Windows.Forms.ToolStripButton();
      this.tsSelfdescriptor = new System.Windows.Forms.ToolStripButton();
      this.tsIdentify = new System.Windows.Forms.ToolStripButton();
      this.tsSelectComport = new System.Windows.Forms.ToolStripDropDownButton();
      this.tsAbout = new System.Windows.Forms.ToolStripButton();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.toolStrip1.SuspendLayout();
      this.statusStrip1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.appLogo)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      this.SuspendLayout();
      // 
      // toolStrip1
      // 
      this.toolStrip1.BackColor = System.Drawing.SystemColors.Control;
      this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsWizard,
            this.toolStripSeparator2,
            this.tsShowErrors,
            this.tsSelfdescriptor,
            this.toolStripSeparator1,
            this.tsIdentify,
            this.toolStripSeparator3,
            this.tsSelectComport,
            this.tsAbout});
      this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
      this.toolStrip1.Location = new System.Drawing.Point(0, 42);
      this.toolStrip1.Name = "toolStrip1";
      this.toolStrip1.Padding = new System.Windows.Forms.Padding(1);
      this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      this.toolStrip1.Size = new System.Drawing.Size(784, 40);
      this.toolStrip1.TabIndex = 17;
      this.toolStrip1.Text = "toolStrip1";
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(6, 38);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(6, 38);
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      this.toolStripSeparator3.Size = new System.Drawing.Size(6, 38);
      // 
      // statusStrip1
      // 
      this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblComPort,
            this.lblStatus,
            this.tsDeviceInfo});
      this.statusStrip1.Location = new System.Drawing.Point(0, 80);
      this.statusStrip1.Name = "statusStrip1";
      this.statusStrip1.Size = new System.Drawing.Size(784, 22);
      this.statusStrip1.SizingGrip = false;
      this.statusStrip1.TabIndex = 18;
      this.statusStrip1.Text = "statusStrip1";
      // 
      // lblComPort
      // 
      this.lblComPort.Name = "lblComPort";
      this.lblComPort.Size = new System.Drawing.Size(12, 17);
      this.lblComPort.Text = "-";
      // 
      // lblStatus
      // 
      this.lblStatus.Name = "lblStatus";
      this.lblStatus.Size = new System.Drawing.Size(12, 17);
      this.lblStatus.Text = "-";
      // 
      // tsDeviceInfo
      // 
      this.tsDeviceInfo.Name = "tsDeviceInfo";
      this.tsDeviceInfo.Size = new System.Drawing.Size(12, 17);
      this.tsDeviceInfo.Text = "-";
      // 
      // lblTitle
      // 
      this.lblTitle.AutoSize = true;
      this.lblTitle.BackColor = System.Drawing.Color.White;
      this.lblTitle.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.lblTitle.Location = new System.Drawing.Point(12, 6);
      this.lblTitle.Name = "lblTitle";
      this.lblTitle.Size = new System.Drawing.Size(116, 30);
      this.lblTitle.TabIndex = 20;
      this.lblTitle.Text = "LTC Wizard";
      // 
      // appLogo
      // 
      this.appLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.appLogo.BackColor = System.Drawing.Color.White;
      this.appLogo.Image = global::LTCWizard.Properties.Resources.LI2017_fin_4c;
      this.appLogo.Location = new System.Drawing.Point(686, 1);
      this.appLogo.Name = "appLogo";
      this.appLogo.Size = new System.Drawing.Size(92, 40);
      this.appLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.appLogo.TabIndex = 21;
      this.appLogo.TabStop = false;
      // 
      // tsWizard
      // 
      this.tsWizard.Image = global::LTCWizard.Properties.Resources.wand;
      this.tsWizard.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsWizard.Name = "tsWizard";
      this.tsWizard.Size = new System.Drawing.Size(47, 35);
      this.tsWizard.Text = "Wizard";
      this.tsWizard.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.tsWizard.Click += new System.EventHandler(this.tsWizard_Click);
      // 
      // tsShowErrors
      // 
      this.tsShowErrors.Image = global::LTCWizard.Properties.Resources.error;
      this.tsShowErrors.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsShowErrors.Name = "tsShowErrors";
      this.tsShowErrors.Size = new System.Drawing.Size(73, 35);
      this.tsShowErrors.Text = "Show errors";
      this.tsShowErrors.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.tsShowErrors.Click += new System.EventHandler(this.tsShowErrors_Click);
      // 
      // tsSelfdescriptor
      // 
      this.tsSelfdescriptor.Image = global::LTCWizard.Properties.Resources.information;
      this.tsSelfdescriptor.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsSelfdescriptor.Name = "tsSelfdescriptor";
      this.tsSelfdescriptor.Size = new System.Drawing.Size(86, 35);
      this.tsSelfdescriptor.Text = "Self descriptor";
      this.tsSelfdescriptor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.tsSelfdescriptor.Click += new System.EventHandler(this.tsSelfdescriptor_Click);
      // 
      // tsIdentify
      // 
      this.tsIdentify.Image = global::LTCWizard.Properties.Resources.find;
      this.tsIdentify.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsIdentify.Name = "tsIdentify";
      this.tsIdentify.Size = new System.Drawing.Size(51, 35);
      this.tsIdentify.Text = "Identify";
      this.tsIdentify.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.tsIdentify.Click += new System.EventHandler(this.tsIdentify_Click);
      // 
      // tsSelectComport
      // 
      this.tsSelectComport.Image = global::LTCWizard.Properties.Resources.connect;
      this.tsSelectComport.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsSelectComport.Name = "tsSelectComport";
      this.tsSelectComport.Size = new System.Drawing.Size(76, 35);
      this.tsSelectComport.Text = "Select Port";
      this.tsSelectComport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.tsSelectComport.DropDownOpening += new System.EventHandler(this.tsSelectComport_DropDownOpening);
      // 
      // tsAbout
      // 
      this.tsAbout.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.tsAbout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.tsAbout.Image = ((System.Drawing.Image)(resources.GetObject("tsAbout.Image")));
      this.tsAbout.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsAbout.Name = "tsAbout";
      this.tsAbout.Size = new System.Drawing.Size(44, 35);
      this.tsAbout.Text = "About";
      this.tsAbout.Click += new System.EventHandler(this.tsAbout_Click);
      // 
      // pictureBox1
      // 
      this.pictureBox1.BackColor = System.Drawing.Color.White;
      this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
      this.pictureBox1.Location = new System.Drawing.Point(0, 0);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(784, 42);
      this.pictureBox1.TabIndex = 19;
      this.pictureBox1.TabStop = false;
      // 
      // MainForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoSize = true;
      this.ClientSize = new System.Drawing.Size(784, 102);
      this.Controls.Add(this.appLogo);
      this.Controls.Add(this.lblTitle);
      this.Controls.Add(this.statusStrip1);
      this.Controls.Add(this.toolStrip1);
      this.Controls.Add(this.pictureBox1);
      this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "MainForm";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "LTC Wizard";
      this.Shown += new System.EventHandler(this.MainForm_Shown);
      this.toolStrip1.ResumeLayout(false);
      this.toolStrip1.PerformLayout();
      this.statusStrip1.ResumeLayout(false);
      this.statusStrip1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.appLogo)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.ToolStrip toolStrip1;
    private System.Windows.Forms.ToolStripDropDownButton tsSelectComport;
    private System.Windows.Forms.ToolStripButton tsIdentify;
    private System.Windows.Forms.ToolStripButton tsWizard;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.StatusStrip statusStrip1;
    private System.Windows.Forms.ToolStripStatusLabel lblComPort;
    private System.Windows.Forms.ToolStripStatusLabel lblStatus;
    private System.Windows.Forms.ToolStripStatusLabel tsDeviceInfo;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.ToolStripButton tsShowErrors;
    private System.Windows.Forms.ToolStripButton tsSelfdescriptor;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripButton tsAbout;
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.Label lblTitle;
    private System.Windows.Forms.PictureBox appLogo;
  }
}
