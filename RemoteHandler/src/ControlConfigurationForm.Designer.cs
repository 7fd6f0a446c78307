using System;

namespace RemoteHandler
{
    using System.Linq;
    partial class ControlConfigurationForm
    {

        public ControlConfigHandler.ControlConfig Config
        {
            get
            {
                return _Config;
            }
            set
            {
                _Config = value;
            }
        }

        public System.Collections.Generic.List<ControlConfigHandler.GroupDescriptor> Groups
        {
            get
            {
                return _Groups;
            }
            set
            {
                _Groups = value;
            }
        }

        public Device RemoteDevice { get; set; }

        private ControlConfigHandler.ControlConfig _Config;
        private System.Windows.Forms.TextBox _Addnew;

        private System.Collections.Generic.List<ControlConfigHandler.GroupDescriptor> _Groups;

        private void LoadGroups()
        {
            
        
            int controlpos = 10;
            

            foreach (ControlConfigHandler.GroupDescriptor group in Groups)
            {
                System.Windows.Forms.CheckBox chkbx = new System.Windows.Forms.CheckBox();

                chkbx.Location = new System.Drawing.Point(10, controlpos);
                chkbx.Text = group.Name;
                chkbx.Tag = group.ID;
                chkbx.AutoSize = true;
                chkbx.Checked = _Config.Groups.Contains(group.ID);
                chkbx.CheckedChanged += CheckBox_CheckedChanged;
                panelGroups.Controls.Add(chkbx);
                controlpos += 24;
            }

            System.Windows.Forms.CheckBox cbadd = new System.Windows.Forms.CheckBox();
            cbadd.Location = new System.Drawing.Point(10, controlpos);
            cbadd.Text = "Add new";
            cbadd.Tag = "0";
            cbadd.CheckedChanged += CheckBox_CheckedChanged;
            panelGroups.Controls.Add(cbadd);

            _Addnew = new System.Windows.Forms.TextBox();
            _Addnew.Location = new System.Drawing.Point(30, controlpos + 24);
            _Addnew.Size = new System.Drawing.Size(200, 22);
            _Addnew.LostFocus += _Addnew_LostFocus;
            _Addnew.Visible = false;
            panelGroups.Controls.Add(_Addnew);
        }

        private void _Addnew_LostFocus(object sender, System.EventArgs e)
        {
            string newgroup = _Addnew.Text.Trim();
            if (newgroup.Length == 0) return;

            if (Groups.Count(g => g.Name == newgroup) == 0)
            {
                ControlConfigHandler.GroupDescriptor newgrp = new ControlConfigHandler.GroupDescriptor(newgroup);
                Groups.Add(newgrp);
                _Config.Groups.Add(newgrp.ID);
            }
        }

        private void CheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            System.Windows.Forms.CheckBox chkbx = (System.Windows.Forms.CheckBox)sender;
            string grId = chkbx.Tag.ToString();
            if (chkbx.Checked)
            {
                if (grId == "0")
                {
                    _Addnew.Visible = true;
                    _Addnew.Focus();
                }
                else if (!_Config.Groups.Contains(grId))
                {
                    _Config.Groups.Add(grId);
                }

            }
            else
            {
                if (grId == "0")
                {
                    _Addnew.Visible = false;
                    _Addnew.Text = "";
                }
                else
                {
                    _Config.Groups.Remove(grId);
                }
            }
        }

        private void ProgramConfiguration_Shown(object sender, EventArgs e)
        {
            LoadGroups();
            pgProgramConfig.SelectedObject = Config;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {

        }

        private void btnReference_Click(object sender, EventArgs e)
        {
            RemoteDevice["SystemControl.SystemMode"].Value = (ushort)Device.SystemModes.Idle;
            RemoteDevice["SystemControl.SystemMode"].Value = (ushort)Device.SystemModes.ReferenceMode;
        }

        private void btnDeviceEdit_Click(object sender, EventArgs e)
        {
            System.Collections.Generic.List<string> configTables = RemoteDevice.RegisterRange.
                Where(r => r.Type == LTCDevice.RegisterRange.RangeTypes.Configuration || r.Type == LTCDevice.RegisterRange.RangeTypes.Control).Select(r => r.Name).ToList();
            TableEditor tableEditor = new TableEditor();
            tableEditor.FullNameField = true;
            tableEditor.Registers = RemoteDevice.Registers.Where(r => configTables.Contains(r.Table)).ToList();
            tableEditor.Table = "Remote device";
            tableEditor.Size = new System.Drawing.Size(400, 600);
            tableEditor.DescriptionColumnWidth = 250;
            tableEditor.ValueColumnWidth = 100;
            tableEditor.ShowDialog();

        }

        private void btnReadBack_Click(object sender, EventArgs e)
        {
            RemoteDevice.CustomTrigger(0);
        }

        private void MemSave_Click(object sender, EventArgs e)
        {
            int memnr = int.Parse((sender as System.Windows.Forms.Button).Tag.ToString());
            RemoteDevice["UserSettings.UserPosition" + memnr.ToString()].Value = RemoteDevice["GUISupport.TablePosition"].Value;
            RemoteDevice["SystemControl.Save"].Value = (ushort)Device.NVMActions.Save;
        }

        private void btnParamList_Click(object sender, EventArgs e)
        {
            MassParamList paramlist = new MassParamList() { TargetDevice = RemoteDevice };
            paramlist.Show();
        }

        private void BtnDelete_Click(object sender, EventArgs e)
        {
            btnDelete2.Visible = true;
        }

        private void BtnDelete2_Click(object sender, EventArgs e)
        {
            this.Config.PendingDelete = true;
            lblDelInfo.Visible = true;
        }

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
            this.pgProgramConfig = new System.Windows.Forms.PropertyGrid();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panelGroups = new System.Windows.Forms.Panel();
            this.btnReference = new System.Windows.Forms.Button();
            this.btnDeviceEdit = new System.Windows.Forms.Button();
            this.btnReadBack = new System.Windows.Forms.Button();
            this.btnParamList = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnDelete2 = new System.Windows.Forms.Button();
            this.lblDelInfo = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pgProgramConfig
            // 
            this.pgProgramConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pgProgramConfig.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.pgProgramConfig.Location = new System.Drawing.Point(12, 12);
            this.pgProgramConfig.Name = "pgProgramConfig";
            this.pgProgramConfig.PropertySort = System.Windows.Forms.PropertySort.Alphabetical;
            this.pgProgramConfig.Size = new System.Drawing.Size(501, 264);
            this.pgProgramConfig.TabIndex = 0;
            this.pgProgramConfig.ToolbarVisible = false;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(594, 282);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(675, 282);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.panelGroups);
            this.groupBox1.Location = new System.Drawing.Point(519, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(231, 221);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Groups";
            // 
            // panelGroups
            // 
            this.panelGroups.Location = new System.Drawing.Point(6, 21);
            this.panelGroups.Name = "panelGroups";
            this.panelGroups.Size = new System.Drawing.Size(219, 194);
            this.panelGroups.TabIndex = 0;
            // 
            // btnReference
            // 
            this.btnReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReference.Location = new System.Drawing.Point(409, 282);
            this.btnReference.Name = "btnReference";
            this.btnReference.Size = new System.Drawing.Size(104, 23);
            this.btnReference.TabIndex = 1;
            this.btnReference.Text = "Reference mode";
            this.btnReference.UseVisualStyleBackColor = true;
            this.btnReference.Click += new System.EventHandler(this.btnReference_Click);
            // 
            // btnDeviceEdit
            // 
            this.btnDeviceEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDeviceEdit.Location = new System.Drawing.Point(107, 282);
            this.btnDeviceEdit.Name = "btnDeviceEdit";
            this.btnDeviceEdit.Size = new System.Drawing.Size(75, 23);
            this.btnDeviceEdit.TabIndex = 2;
            this.btnDeviceEdit.Text = "Edit device";
            this.btnDeviceEdit.UseVisualStyleBackColor = true;
            this.btnDeviceEdit.Click += new System.EventHandler(this.btnDeviceEdit_Click);
            // 
            // btnReadBack
            // 
            this.btnReadBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnReadBack.Location = new System.Drawing.Point(12, 282);
            this.btnReadBack.Name = "btnReadBack";
            this.btnReadBack.Size = new System.Drawing.Size(89, 23);
            this.btnReadBack.TabIndex = 4;
            this.btnReadBack.Text = "Read config";
            this.btnReadBack.UseVisualStyleBackColor = true;
            this.btnReadBack.Click += new System.EventHandler(this.btnReadBack_Click);
            // 
            // btnParamList
            // 
            this.btnParamList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnParamList.Location = new System.Drawing.Point(188, 282);
            this.btnParamList.Name = "btnParamList";
            this.btnParamList.Size = new System.Drawing.Size(75, 23);
            this.btnParamList.TabIndex = 5;
            this.btnParamList.Text = "Param list";
            this.btnParamList.UseVisualStyleBackColor = true;
            this.btnParamList.Click += new System.EventHandler(this.btnParamList_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Location = new System.Drawing.Point(519, 239);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 6;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
            // 
            // btnDelete2
            // 
            this.btnDelete2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete2.BackColor = System.Drawing.Color.Red;
            this.btnDelete2.ForeColor = System.Drawing.Color.White;
            this.btnDelete2.Location = new System.Drawing.Point(638, 239);
            this.btnDelete2.Name = "btnDelete2";
            this.btnDelete2.Size = new System.Drawing.Size(112, 23);
            this.btnDelete2.TabIndex = 7;
            this.btnDelete2.Text = "Are u sure? Click!";
            this.btnDelete2.UseVisualStyleBackColor = false;
            this.btnDelete2.Visible = false;
            this.btnDelete2.Click += new System.EventHandler(this.BtnDelete2_Click);
            // 
            // lblDelInfo
            // 
            this.lblDelInfo.AutoSize = true;
            this.lblDelInfo.Location = new System.Drawing.Point(522, 265);
            this.lblDelInfo.Name = "lblDelInfo";
            this.lblDelInfo.Size = new System.Drawing.Size(123, 13);
            this.lblDelInfo.TabIndex = 8;
            this.lblDelInfo.Text = "Save settings to delete";
            this.lblDelInfo.Visible = false;
            // 
            // ControlConfigurationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(762, 317);
            this.Controls.Add(this.lblDelInfo);
            this.Controls.Add(this.btnDelete2);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnReference);
            this.Controls.Add(this.btnParamList);
            this.Controls.Add(this.btnReadBack);
            this.Controls.Add(this.btnDeviceEdit);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.pgProgramConfig);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ControlConfigurationForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Control setup";
            this.Shown += new System.EventHandler(this.ProgramConfiguration_Shown);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PropertyGrid pgProgramConfig;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panelGroups;
        private System.Windows.Forms.Button btnReference;
        private System.Windows.Forms.Button btnDeviceEdit;
        private System.Windows.Forms.Button btnReadBack;
        private System.Windows.Forms.Button btnParamList;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnDelete2;
        private System.Windows.Forms.Label lblDelInfo;
    }
}
