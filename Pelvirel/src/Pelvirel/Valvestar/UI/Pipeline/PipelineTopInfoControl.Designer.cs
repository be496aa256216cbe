namespace Pelvirel.Valvestar.UI.Pipeline {
    partial class PipelineTopInfoControl {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // PipelineTopInfoControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Name = "VSPipeInfoControl";
            this.Size = new System.Drawing.Size(414, 132);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
