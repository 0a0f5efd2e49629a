namespace Renbevia.UiSpace
{
    partial class FrmAlarm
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAlarm));
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.columnId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnErrorCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnRepairCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnDescriptionRepair = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnDescriptionError = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnSolution = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttonClear = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnId,
            this.columnName,
            this.columnErrorCode,
            this.columnTime,
            this.columnRepairCode,
            this.columnDescriptionRepair,
            this.columnDescriptionError,
            this.columnSolution});
            resources.ApplyResources(this.dataGridView, "dataGridView");
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            this.dataGridView.RowHeadersVisible = false;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // columnId
            // 
            this.columnId.FillWeight = 30F;
            this.columnId.Name = "columnId";
            this.columnId.ReadOnly = true;
            // 
            // columnName
            // 
            this.columnName.FillWeight = 100F;
            this.columnName.Name = "columnName";
            this.columnName.ReadOnly = true;
            // 
            // columnErrorCode
            // 
            this.columnErrorCode.FillWeight = 80F;
            this.columnErrorCode.Name = "columnErrorCode";
            this.columnErrorCode.ReadOnly = true;
            // 
            // columnTime
            // 
            this.columnTime.FillWeight = 125F;
            this.columnTime.Name = "columnTime";
            this.columnTime.ReadOnly = true;
            // 
            // columnRepairCode
            // 
            this.columnRepairCode.FillWeight = 75F;
            this.columnRepairCode.Name = "columnRepairCode";
            this.columnRepairCode.ReadOnly = true;
            // 
            // columnDescriptionRepair
            // 
            this.columnDescriptionRepair.FillWeight = 170F;
            this.columnDescriptionRepair.Name = "columnDescriptionRepair";
            this.columnDescriptionRepair.ReadOnly = true;
            // 
            // columnDescriptionError
            // 
            this.columnDescriptionError.FillWeight = 170F;
            this.columnDescriptionError.Name = "columnDescriptionError";
            this.columnDescriptionError.ReadOnly = true;
            // 
            // columnSolution
            // 
            this.columnSolution.FillWeight = 170F;
            this.columnSolution.Name = "columnSolution";
            this.columnSolution.ReadOnly = true;
            // 
            // panelButtons
            // 
            resources.ApplyResources(this.panelButtons, "panelButtons");
            this.panelButtons.Controls.Add(this.buttonClear);
            this.panelButtons.Controls.Add(this.buttonClose);
            this.panelButtons.Name = "panelButtons";
            // 
            // buttonClear
            // 
            resources.ApplyResources(this.buttonClear, "buttonClear");
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // FrmAlarm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonClose;
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.panelButtons);
            this.MinimizeBox = false;
            this.Name = "FrmAlarm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.VisibleChanged += new System.EventHandler(this.FrmAlarm_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnId;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnName;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnErrorCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnRepairCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnDescriptionRepair;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnDescriptionError;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnSolution;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button buttonClear;
        private System.Windows.Forms.Button buttonClose;
    }
}
