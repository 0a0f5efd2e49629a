namespace ActionPlugin
{
    partial class ActionListPopup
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActionListPopup));
            this.dataGridView_Action = new System.Windows.Forms.DataGridView();
            this.column_Action = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column_Result = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Action)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView_Action
            // 
            this.dataGridView_Action.AllowUserToAddRows = false;
            this.dataGridView_Action.AllowUserToDeleteRows = false;
            this.dataGridView_Action.AllowUserToResizeColumns = false;
            this.dataGridView_Action.AllowUserToResizeRows = false;
            this.dataGridView_Action.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView_Action.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView_Action.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dataGridView_Action.ColumnHeadersVisible = false;
            this.dataGridView_Action.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.column_Action,
            this.column_Result});
            resources.ApplyResources(this.dataGridView_Action, "dataGridView_Action");
            this.dataGridView_Action.MultiSelect = false;
            this.dataGridView_Action.Name = "dataGridView_Action";
            this.dataGridView_Action.ReadOnly = true;
            this.dataGridView_Action.RowHeadersVisible = false;
            this.dataGridView_Action.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // column_Action
            // 
            this.column_Action.Name = "column_Action";
            this.column_Action.ReadOnly = true;
            this.column_Action.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // column_Result
            // 
            this.column_Result.Name = "column_Result";
            this.column_Result.ReadOnly = true;
            this.column_Result.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ActionListPopup
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Gray;
            this.Controls.Add(this.dataGridView_Action);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ActionListPopup";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Action)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dataGridView_Action;
        private System.Windows.Forms.DataGridViewTextBoxColumn column_Action;
        private System.Windows.Forms.DataGridViewTextBoxColumn column_Result;
    }
}
