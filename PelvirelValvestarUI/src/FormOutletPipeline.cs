using System;
using System.Windows.Forms;

using Pelvirel.Valvestar.Core.Pipes;
using Pelvirel.Valvestar.UI.Pipeline;

namespace Pelvirel.Valvestar.UI
{
    /// <summary>
    /// Edits an outlet pipeline (up to four pipes and the built-up back pressure) in the pipeline
    /// control. The caller passes a copy and commits it on OK.
    /// </summary>
    public class FormOutletPipeline : System.Windows.Forms.Form
    {
        private Pelvirel.Valvestar.UI.Pipeline.PipelineControl pipelineControl;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;

        public FormOutletPipeline(OutletLine outletLine)
        {
            InitializeComponent();

            Text = Core.Utils.GetResourceString("FormOutletPipeline");
            btnOk.Text = Core.Utils.GetResourceString("ButtonOk");
            btnCancel.Text = Core.Utils.GetResourceString("ButtonCancel");

            pipelineControl.LineModel = outletLine;
        }

        private void InitializeComponent()
        {
            this.pipelineControl = new Pelvirel.Valvestar.UI.Pipeline.PipelineControl();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            //
            // pipelineControl
            //
            this.pipelineControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pipelineControl.Name = "pipelineControl";
            this.pipelineControl.TabIndex = 0;
            //
            // panelButtons
            //
            this.panelButtons.Controls.Add(this.btnOk);
            this.panelButtons.Controls.Add(this.btnCancel);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(792, 40);
            this.panelButtons.TabIndex = 1;
            //
            // btnOk
            //
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(624, 9);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 0;
            //
            // btnCancel
            //
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(705, 9);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            //
            // FormOutletPipeline
            //
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(this.pipelineControl);
            this.Controls.Add(this.panelButtons);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.MinimizeBox = false;
            this.Name = "FormOutletPipeline";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
