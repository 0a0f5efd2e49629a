namespace ActionPlugin
{
    partial class DutContainer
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DutContainer));
            this.tbVArea = new Global.GUIHelp.UsrTbVArea();
            this.SuspendLayout();
            // 
            // tbVArea
            // 
            resources.ApplyResources(this.tbVArea, "tbVArea");
            this.tbVArea.Name = "tbVArea";
            // 
            // DutContainer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tbVArea);
            resources.ApplyResources(this, "$this");
            this.Name = "DutContainer";
            this.ResumeLayout(false);

        }

        #endregion

        private Global.GUIHelp.UsrTbVArea tbVArea;
    }
}
