namespace RemoteHandler
{
    partial class NumericUpDownField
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
            this.lblText = new System.Windows.Forms.Label();
            this.nudValue = new System.Windows.Forms.NumericUpDown();
            this.cbOptions = new System.Windows.Forms.ComboBox();
            this.lblUnit = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nudValue)).BeginInit();
            this.SuspendLayout();
            // 
            // lblText
            // 
            this.lblText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblText.Name = "lblText";
            this.lblText.TabIndex = 0;
            this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudValue
            // 
            this.nudValue.Dock = System.Windows.Forms.DockStyle.Right;
            this.nudValue.Name = "nudValue";
            this.nudValue.Size = new System.Drawing.Size(90, 20);
            this.nudValue.TabIndex = 1;
            this.nudValue.ValueChanged += new System.EventHandler(this.nudValue_ValueChanged);
            // 
            // cbOptions
            // 
            this.cbOptions.Dock = System.Windows.Forms.DockStyle.Right;
            this.cbOptions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOptions.Name = "cbOptions";
            this.cbOptions.Size = new System.Drawing.Size(160, 21);
            this.cbOptions.TabIndex = 2;
            this.cbOptions.Visible = false;
            this.cbOptions.SelectedIndexChanged += new System.EventHandler(this.cbOptions_SelectedIndexChanged);
            // 
            // lblUnit
            // 
            this.lblUnit.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(45, 22);
            this.lblUnit.TabIndex = 3;
            this.lblUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // NumericUpDownField
            // 
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.nudValue);
            this.Controls.Add(this.cbOptions);
            this.Controls.Add(this.lblUnit);
            this.Name = "NumericUpDownField";
            this.Size = new System.Drawing.Size(361, 22);
            ((System.ComponentModel.ISupportInitialize)(this.nudValue)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.NumericUpDown nudValue;
        private System.Windows.Forms.ComboBox cbOptions;
        private System.Windows.Forms.Label lblUnit;
    }
}
