namespace RemoteHandler
{
  partial class KeyboardControl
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
            this.btnM1 = new System.Windows.Forms.Button();
            this.txtHeight = new System.Windows.Forms.Label();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnM2 = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnM3 = new System.Windows.Forms.Button();
            this.btnM4 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnM1
            // 
            this.btnM1.Location = new System.Drawing.Point(11, 98);
            this.btnM1.Name = "btnM1";
            this.btnM1.Size = new System.Drawing.Size(26, 26);
            this.btnM1.TabIndex = 0;
            this.btnM1.Tag = "1";
            this.btnM1.Text = "1";
            this.btnM1.UseVisualStyleBackColor = true;
            this.btnM1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
            this.btnM1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp);
            // 
            // txtHeight
            // 
            this.txtHeight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHeight.Font = new System.Drawing.Font("Segoe UI", 48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtHeight.Location = new System.Drawing.Point(0, 0);
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.Size = new System.Drawing.Size(275, 86);
            this.txtHeight.TabIndex = 1;
            this.txtHeight.Text = "564";
            this.txtHeight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnDown
            // 
            this.btnDown.Location = new System.Drawing.Point(206, 98);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(61, 26);
            this.btnDown.TabIndex = 6;
            this.btnDown.Tag = "6";
            this.btnDown.Text = "Down";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
            this.btnDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp);
            // 
            // btnM2
            // 
            this.btnM2.Location = new System.Drawing.Point(43, 98);
            this.btnM2.Name = "btnM2";
            this.btnM2.Size = new System.Drawing.Size(26, 26);
            this.btnM2.TabIndex = 2;
            this.btnM2.Tag = "2";
            this.btnM2.Text = "2";
            this.btnM2.UseVisualStyleBackColor = true;
            this.btnM2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
            this.btnM2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp);
            // 
            // btnUp
            // 
            this.btnUp.Location = new System.Drawing.Point(139, 98);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(61, 26);
            this.btnUp.TabIndex = 5;
            this.btnUp.Tag = "5";
            this.btnUp.Text = "Up";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
            this.btnUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp);
            // 
            // btnM3
            // 
            this.btnM3.Location = new System.Drawing.Point(75, 98);
            this.btnM3.Name = "btnM3";
            this.btnM3.Size = new System.Drawing.Size(26, 26);
            this.btnM3.TabIndex = 3;
            this.btnM3.Tag = "3";
            this.btnM3.Text = "3";
            this.btnM3.UseVisualStyleBackColor = true;
            this.btnM3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
            this.btnM3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp);
            // 
            // btnM4
            // 
            this.btnM4.Location = new System.Drawing.Point(107, 98);
            this.btnM4.Name = "btnM4";
            this.btnM4.Size = new System.Drawing.Size(26, 26);
            this.btnM4.TabIndex = 4;
            this.btnM4.Tag = "4";
            this.btnM4.Text = "4";
            this.btnM4.UseVisualStyleBackColor = true;
            this.btnM4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
            this.btnM4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp);
            // 
            // KeyboardControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnM1);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnM2);
            this.Controls.Add(this.txtHeight);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.btnM4);
            this.Controls.Add(this.btnM3);
            this.Name = "KeyboardControl";
            this.Size = new System.Drawing.Size(275, 131);
            this.ResumeLayout(false);

    }

    #endregion
  
    private System.Windows.Forms.Button btnM1;
    private System.Windows.Forms.Label txtHeight;
    private System.Windows.Forms.Button btnDown;
    private System.Windows.Forms.Button btnM2;
    private System.Windows.Forms.Button btnUp;
    private System.Windows.Forms.Button btnM3;
    private System.Windows.Forms.Button btnM4;
  }
}
