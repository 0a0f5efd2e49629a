namespace Renbevia.UiSpace
{
    partial class ErrorCode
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErrorCode));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageError = new System.Windows.Forms.TabPage();
            this.dataGridViewError = new System.Windows.Forms.DataGridView();
            this.columnErrorCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnErrorName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnErrorDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnErrorSolution = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPageRepair = new System.Windows.Forms.TabPage();
            this.dataGridViewRepair = new System.Windows.Forms.DataGridView();
            this.columnRepairCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnRepairDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttonClose = new System.Windows.Forms.Button();
            this.tabControl.SuspendLayout();
            this.tabPageError.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewError)).BeginInit();
            this.tabPageRepair.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRepair)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Controls.Add(this.tabPageError);
            this.tabControl.Controls.Add(this.tabPageRepair);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            // 
            // tabPageError
            // 
            resources.ApplyResources(this.tabPageError, "tabPageError");
            this.tabPageError.Controls.Add(this.dataGridViewError);
            this.tabPageError.Name = "tabPageError";
            this.tabPageError.UseVisualStyleBackColor = true;
            // 
            // dataGridViewError
            // 
            this.dataGridViewError.AllowUserToAddRows = false;
            this.dataGridViewError.AllowUserToDeleteRows = false;
            this.dataGridViewError.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewError.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridViewError.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewError.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewError.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnErrorCode,
            this.columnErrorName,
            this.columnErrorDescription,
            this.columnErrorSolution});
            resources.ApplyResources(this.dataGridViewError, "dataGridViewError");
            this.dataGridViewError.Name = "dataGridViewError";
            this.dataGridViewError.ReadOnly = true;
            this.dataGridViewError.RowHeadersVisible = false;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewError.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewError.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // columnErrorCode
            // 
            this.columnErrorCode.FillWeight = 60F;
            this.columnErrorCode.Name = "columnErrorCode";
            this.columnErrorCode.ReadOnly = true;
            // 
            // columnErrorName
            // 
            this.columnErrorName.FillWeight = 80F;
            this.columnErrorName.Name = "columnErrorName";
            this.columnErrorName.ReadOnly = true;
            // 
            // columnErrorDescription
            // 
            this.columnErrorDescription.FillWeight = 130F;
            this.columnErrorDescription.Name = "columnErrorDescription";
            this.columnErrorDescription.ReadOnly = true;
            // 
            // columnErrorSolution
            // 
            this.columnErrorSolution.FillWeight = 160F;
            this.columnErrorSolution.Name = "columnErrorSolution";
            this.columnErrorSolution.ReadOnly = true;
            // 
            // tabPageRepair
            // 
            resources.ApplyResources(this.tabPageRepair, "tabPageRepair");
            this.tabPageRepair.Controls.Add(this.dataGridViewRepair);
            this.tabPageRepair.Name = "tabPageRepair";
            this.tabPageRepair.UseVisualStyleBackColor = true;
            // 
            // dataGridViewRepair
            // 
            this.dataGridViewRepair.AllowUserToAddRows = false;
            this.dataGridViewRepair.AllowUserToDeleteRows = false;
            this.dataGridViewRepair.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewRepair.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridViewRepair.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewRepair.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRepair.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnRepairCode,
            this.columnRepairDescription});
            resources.ApplyResources(this.dataGridViewRepair, "dataGridViewRepair");
            this.dataGridViewRepair.Name = "dataGridViewRepair";
            this.dataGridViewRepair.ReadOnly = true;
            this.dataGridViewRepair.RowHeadersVisible = false;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewRepair.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewRepair.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // columnRepairCode
            // 
            this.columnRepairCode.FillWeight = 25F;
            this.columnRepairCode.Name = "columnRepairCode";
            this.columnRepairCode.ReadOnly = true;
            // 
            // columnRepairDescription
            // 
            this.columnRepairDescription.FillWeight = 175F;
            this.columnRepairDescription.Name = "columnRepairDescription";
            this.columnRepairDescription.ReadOnly = true;
            // 
            // panelButtons
            // 
            resources.ApplyResources(this.panelButtons, "panelButtons");
            this.panelButtons.Controls.Add(this.buttonClose);
            this.panelButtons.Name = "panelButtons";
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // ErrorCode
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonClose;
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.panelButtons);
            this.MinimizeBox = false;
            this.Name = "ErrorCode";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.ErrorCode_Load);
            this.tabControl.ResumeLayout(false);
            this.tabPageError.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewError)).EndInit();
            this.tabPageRepair.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRepair)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageError;
        private System.Windows.Forms.DataGridView dataGridViewError;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnErrorCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnErrorName;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnErrorDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnErrorSolution;
        private System.Windows.Forms.TabPage tabPageRepair;
        private System.Windows.Forms.DataGridView dataGridViewRepair;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnRepairCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnRepairDescription;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button buttonClose;
    }
}
