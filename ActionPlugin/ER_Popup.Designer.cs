namespace ActionPlugin
{
    partial class ER_Popup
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ER_Popup));
            this.tableLayoutPanel_Error = new System.Windows.Forms.TableLayoutPanel();
            this.label_Action = new System.Windows.Forms.Label();
            this.label_ActionValue = new System.Windows.Forms.Label();
            this.label_ErrorCode = new System.Windows.Forms.Label();
            this.label_ErrorCodeValue = new System.Windows.Forms.Label();
            this.label_ErrorDescription = new System.Windows.Forms.Label();
            this.label_ErrorDescriptionValue = new System.Windows.Forms.Label();
            this.label_Solution = new System.Windows.Forms.Label();
            this.label_SolutionValue = new System.Windows.Forms.Label();
            this.label_RepairCode = new System.Windows.Forms.Label();
            this.label_RepairCodeValue = new System.Windows.Forms.Label();
            this.label_RepairDescription = new System.Windows.Forms.Label();
            this.label_RepairDescriptionValue = new System.Windows.Forms.Label();
            this.tableLayoutPanel_Error.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel_Error
            // 
            resources.ApplyResources(this.tableLayoutPanel_Error, "tableLayoutPanel_Error");
            this.tableLayoutPanel_Error.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel_Error.ColumnCount = 2;
            this.tableLayoutPanel_Error.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_Error.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_Error.Controls.Add(this.label_Action, 0, 0);
            this.tableLayoutPanel_Error.Controls.Add(this.label_ActionValue, 1, 0);
            this.tableLayoutPanel_Error.Controls.Add(this.label_ErrorCode, 0, 1);
            this.tableLayoutPanel_Error.Controls.Add(this.label_ErrorCodeValue, 1, 1);
            this.tableLayoutPanel_Error.Controls.Add(this.label_ErrorDescription, 0, 2);
            this.tableLayoutPanel_Error.Controls.Add(this.label_ErrorDescriptionValue, 1, 2);
            this.tableLayoutPanel_Error.Controls.Add(this.label_Solution, 0, 3);
            this.tableLayoutPanel_Error.Controls.Add(this.label_SolutionValue, 1, 3);
            this.tableLayoutPanel_Error.Controls.Add(this.label_RepairCode, 0, 4);
            this.tableLayoutPanel_Error.Controls.Add(this.label_RepairCodeValue, 1, 4);
            this.tableLayoutPanel_Error.Controls.Add(this.label_RepairDescription, 0, 5);
            this.tableLayoutPanel_Error.Controls.Add(this.label_RepairDescriptionValue, 1, 5);
            this.tableLayoutPanel_Error.Name = "tableLayoutPanel_Error";
            this.tableLayoutPanel_Error.RowCount = 6;
            this.tableLayoutPanel_Error.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Error.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Error.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Error.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Error.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Error.RowStyles.Add(new System.Windows.Forms.RowStyle());
            // 
            // label_Action
            // 
            resources.ApplyResources(this.label_Action, "label_Action");
            this.label_Action.ForeColor = System.Drawing.Color.DimGray;
            this.label_Action.Name = "label_Action";
            // 
            // label_ActionValue
            // 
            resources.ApplyResources(this.label_ActionValue, "label_ActionValue");
            this.label_ActionValue.Name = "label_ActionValue";
            // 
            // label_ErrorCode
            // 
            resources.ApplyResources(this.label_ErrorCode, "label_ErrorCode");
            this.label_ErrorCode.ForeColor = System.Drawing.Color.DimGray;
            this.label_ErrorCode.Name = "label_ErrorCode";
            // 
            // label_ErrorCodeValue
            // 
            resources.ApplyResources(this.label_ErrorCodeValue, "label_ErrorCodeValue");
            this.label_ErrorCodeValue.Name = "label_ErrorCodeValue";
            // 
            // label_ErrorDescription
            // 
            resources.ApplyResources(this.label_ErrorDescription, "label_ErrorDescription");
            this.label_ErrorDescription.ForeColor = System.Drawing.Color.DimGray;
            this.label_ErrorDescription.Name = "label_ErrorDescription";
            // 
            // label_ErrorDescriptionValue
            // 
            resources.ApplyResources(this.label_ErrorDescriptionValue, "label_ErrorDescriptionValue");
            this.label_ErrorDescriptionValue.Name = "label_ErrorDescriptionValue";
            // 
            // label_Solution
            // 
            resources.ApplyResources(this.label_Solution, "label_Solution");
            this.label_Solution.ForeColor = System.Drawing.Color.DimGray;
            this.label_Solution.Name = "label_Solution";
            // 
            // label_SolutionValue
            // 
            resources.ApplyResources(this.label_SolutionValue, "label_SolutionValue");
            this.label_SolutionValue.Name = "label_SolutionValue";
            // 
            // label_RepairCode
            // 
            resources.ApplyResources(this.label_RepairCode, "label_RepairCode");
            this.label_RepairCode.ForeColor = System.Drawing.Color.DimGray;
            this.label_RepairCode.Name = "label_RepairCode";
            // 
            // label_RepairCodeValue
            // 
            resources.ApplyResources(this.label_RepairCodeValue, "label_RepairCodeValue");
            this.label_RepairCodeValue.Name = "label_RepairCodeValue";
            // 
            // label_RepairDescription
            // 
            resources.ApplyResources(this.label_RepairDescription, "label_RepairDescription");
            this.label_RepairDescription.ForeColor = System.Drawing.Color.DimGray;
            this.label_RepairDescription.Name = "label_RepairDescription";
            // 
            // label_RepairDescriptionValue
            // 
            resources.ApplyResources(this.label_RepairDescriptionValue, "label_RepairDescriptionValue");
            this.label_RepairDescriptionValue.Name = "label_RepairDescriptionValue";
            // 
            // ER_Popup
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Gray;
            this.Controls.Add(this.tableLayoutPanel_Error);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ER_Popup";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.tableLayoutPanel_Error.ResumeLayout(false);
            this.tableLayoutPanel_Error.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Error;
        private System.Windows.Forms.Label label_Action;
        private System.Windows.Forms.Label label_ActionValue;
        private System.Windows.Forms.Label label_ErrorCode;
        private System.Windows.Forms.Label label_ErrorCodeValue;
        private System.Windows.Forms.Label label_ErrorDescription;
        private System.Windows.Forms.Label label_ErrorDescriptionValue;
        private System.Windows.Forms.Label label_Solution;
        private System.Windows.Forms.Label label_SolutionValue;
        private System.Windows.Forms.Label label_RepairCode;
        private System.Windows.Forms.Label label_RepairCodeValue;
        private System.Windows.Forms.Label label_RepairDescription;
        private System.Windows.Forms.Label label_RepairDescriptionValue;
    }
}
