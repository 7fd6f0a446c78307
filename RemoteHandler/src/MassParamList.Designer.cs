namespace RemoteHandler
{
    partial class MassParamList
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
            this.components = new System.ComponentModel.Container();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSet = new System.Windows.Forms.Button();
            this.txtParams = new System.Windows.Forms.TextBox();
            this.btnGetConfigList = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.chkClear = new System.Windows.Forms.CheckBox();
            this.chkAutoRun = new System.Windows.Forms.CheckBox();
            this.btnLoadFromBackup = new System.Windows.Forms.Button();
            this.lstNames = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.btnExportMinimal = new System.Windows.Forms.Button();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.loadWithCurrentValuesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(906, 543);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSet
            // 
            this.btnSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSet.Location = new System.Drawing.Point(825, 543);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(75, 23);
            this.btnSet.TabIndex = 1;
            this.btnSet.Text = "Set";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // txtParams
            // 
            this.txtParams.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtParams.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtParams.Location = new System.Drawing.Point(503, 38);
            this.txtParams.Multiline = true;
            this.txtParams.Name = "txtParams";
            this.txtParams.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtParams.Size = new System.Drawing.Size(478, 499);
            this.txtParams.TabIndex = 2;
            // 
            // btnGetConfigList
            // 
            this.btnGetConfigList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnGetConfigList.Location = new System.Drawing.Point(12, 544);
            this.btnGetConfigList.Name = "btnGetConfigList";
            this.btnGetConfigList.Size = new System.Drawing.Size(115, 23);
            this.btnGetConfigList.TabIndex = 4;
            this.btnGetConfigList.Text = "Get config list";
            this.btnGetConfigList.UseVisualStyleBackColor = true;
            this.btnGetConfigList.Click += new System.EventHandler(this.btnGetConfigList_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(504, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(28, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Key:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(670, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Value:";
            // 
            // txtKey
            // 
            this.txtKey.Location = new System.Drawing.Point(538, 12);
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new System.Drawing.Size(109, 20);
            this.txtKey.TabIndex = 7;
            // 
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(713, 12);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(102, 20);
            this.txtValue.TabIndex = 8;
            this.txtValue.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtValue_KeyUp);
            // 
            // chkClear
            // 
            this.chkClear.AutoSize = true;
            this.chkClear.Location = new System.Drawing.Point(824, 12);
            this.chkClear.Name = "chkClear";
            this.chkClear.Size = new System.Drawing.Size(91, 17);
            this.chkClear.TabIndex = 9;
            this.chkClear.Text = "Clear after set";
            this.chkClear.UseVisualStyleBackColor = true;
            // 
            // chkAutoRun
            // 
            this.chkAutoRun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkAutoRun.AutoSize = true;
            this.chkAutoRun.Location = new System.Drawing.Point(262, 548);
            this.chkAutoRun.Name = "chkAutoRun";
            this.chkAutoRun.Size = new System.Drawing.Size(187, 17);
            this.chkAutoRun.TabIndex = 11;
            this.chkAutoRun.Text = "Run when connection established";
            this.chkAutoRun.UseVisualStyleBackColor = true;
            // 
            // btnLoadFromBackup
            // 
            this.btnLoadFromBackup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLoadFromBackup.Location = new System.Drawing.Point(133, 544);
            this.btnLoadFromBackup.Name = "btnLoadFromBackup";
            this.btnLoadFromBackup.Size = new System.Drawing.Size(123, 23);
            this.btnLoadFromBackup.TabIndex = 12;
            this.btnLoadFromBackup.Text = "Load from backup";
            this.btnLoadFromBackup.UseVisualStyleBackColor = true;
            this.btnLoadFromBackup.Click += new System.EventHandler(this.btnLoadFromBackup_Click);
            // 
            // lstNames
            // 
            this.lstNames.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lstNames.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lstNames.FullRowSelect = true;
            this.lstNames.GridLines = true;
            this.lstNames.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstNames.HideSelection = false;
            this.lstNames.Location = new System.Drawing.Point(12, 12);
            this.lstNames.Name = "lstNames";
            this.lstNames.Size = new System.Drawing.Size(485, 525);
            this.lstNames.TabIndex = 14;
            this.lstNames.UseCompatibleStateImageBehavior = false;
            this.lstNames.View = System.Windows.Forms.View.Details;
            this.lstNames.SelectedIndexChanged += new System.EventHandler(this.lstNames_SelectedIndexChanged);
            this.lstNames.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lstNames_MouseClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 101;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Description";
            this.columnHeader2.Width = 236;
            // 
            // btnExportMinimal
            // 
            this.btnExportMinimal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExportMinimal.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnExportMinimal.Location = new System.Drawing.Point(503, 543);
            this.btnExportMinimal.Name = "btnExportMinimal";
            this.btnExportMinimal.Size = new System.Drawing.Size(137, 23);
            this.btnExportMinimal.TabIndex = 15;
            this.btnExportMinimal.Text = "Export as patch";
            this.btnExportMinimal.UseVisualStyleBackColor = true;
            this.btnExportMinimal.Click += new System.EventHandler(this.btnExportMinimal_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadWithCurrentValuesToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(241, 26);
            // 
            // loadWithCurrentValuesToolStripMenuItem
            // 
            this.loadWithCurrentValuesToolStripMenuItem.Name = "loadWithCurrentValuesToolStripMenuItem";
            this.loadWithCurrentValuesToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.loadWithCurrentValuesToolStripMenuItem.Text = "Load with current device values";
            this.loadWithCurrentValuesToolStripMenuItem.Click += new System.EventHandler(this.loadWithCurrentValuesToolStripMenuItem_Click);
            // 
            // MassParamList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(993, 578);
            this.Controls.Add(this.btnExportMinimal);
            this.Controls.Add(this.lstNames);
            this.Controls.Add(this.btnLoadFromBackup);
            this.Controls.Add(this.chkAutoRun);
            this.Controls.Add(this.chkClear);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.txtKey);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnGetConfigList);
            this.Controls.Add(this.txtParams);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.btnCancel);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MassParamList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Mass Param Set";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MassParamList_FormClosing);
            this.Shown += new System.EventHandler(this.MassParamList_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MassParamList_KeyDown);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.TextBox txtParams;
        private System.Windows.Forms.Button btnGetConfigList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtKey;
        private System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.CheckBox chkClear;
        private System.Windows.Forms.CheckBox chkAutoRun;
        private System.Windows.Forms.Button btnLoadFromBackup;
        private System.Windows.Forms.ListView lstNames;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button btnExportMinimal;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem loadWithCurrentValuesToolStripMenuItem;
    }
}
