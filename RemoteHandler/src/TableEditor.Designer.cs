namespace RemoteHandler
{
    partial class TableEditor
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.dgvRegisters)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvRegisters
            // 
            this.dgvRegisters.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRegisters_CellValueChanged);
            // 
            // colValue
            // 
            this.colValue.ReadOnly = false;
            // 
            // TableEditor
            // 
            this.Name = "TableEditor";
            this.Text = "TableEditor";
            ((System.ComponentModel.ISupportInitialize)(this.dgvRegisters)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
