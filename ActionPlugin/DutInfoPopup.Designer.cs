namespace ActionPlugin
{
    partial class DutInfoPopup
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DutInfoPopup));
            this.dataGridView_Info = new System.Windows.Forms.DataGridView();
            this.column_Key = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column_Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Info)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView_Info
            // 
            this.dataGridView_Info.AllowUserToAddRows = false;
            this.dataGridView_Info.AllowUserToDeleteRows = false;
            this.dataGridView_Info.AllowUserToResizeColumns = false;
            this.dataGridView_Info.AllowUserToResizeRows = false;
            this.dataGridView_Info.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView_Info.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView_Info.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dataGridView_Info.ColumnHeadersVisible = false;
            this.dataGridView_Info.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.column_Key,
            this.column_Value});
            resources.ApplyResources(this.dataGridView_Info, "dataGridView_Info");
            this.dataGridView_Info.MultiSelect = false;
            this.dataGridView_Info.Name = "dataGridView_Info";
            this.dataGridView_Info.ReadOnly = true;
            this.dataGridView_Info.RowHeadersVisible = false;
            this.dataGridView_Info.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // column_Key
            // 
            this.column_Key.Name = "column_Key";
            this.column_Key.ReadOnly = true;
            this.column_Key.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // column_Value
            // 
            this.column_Value.Name = "column_Value";
            this.column_Value.ReadOnly = true;
            this.column_Value.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DutInfoPopup
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Gray;
            this.Controls.Add(this.dataGridView_Info);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DutInfoPopup";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Info)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dataGridView_Info;
        private System.Windows.Forms.DataGridViewTextBoxColumn column_Key;
        private System.Windows.Forms.DataGridViewTextBoxColumn column_Value;
    }
}
