using System;
using System.Windows.Forms;
using Pelvirel.Valvestar.Core.Pipes;

namespace Pelvirel.Valvestar.UI.PipeComponents
{
    /// <summary>
    /// Dialog in which the user picks the bends and fittings of one pipe of an outlet line
    /// (PipePresenter opens it on EditPipe). PipeSegmentsControl edits the pipe's component list
    /// in place, so closing the dialog keeps the changes.
    /// </summary>
    public class FormEditPipe : Form
    {
        private PipeSegmentsControl pipeSegments;
        private Button buttonClose;
        private Panel panelButtons;

        public FormEditPipe()
        {
            InitializeComponent();
            this.Text = Utils.GetResourceString("Outlet.Pipe.EditPipe");
        }

        public DialogResult ShowDialog(OutletLine line, OutletLine.Pipe pipe)
        {
            pipeSegments.Initialize(line, pipe);
            return ShowDialog();
        }

        private void InitializeComponent()
        {
            this.pipeSegments = new PipeSegmentsControl();
            this.buttonClose = new Button();
            this.panelButtons = new Panel();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pipeSegments
            // 
            this.pipeSegments.Dock = DockStyle.Fill;
            this.pipeSegments.Name = "pipeSegments";
            this.pipeSegments.TabIndex = 0;
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonClose.DialogResult = DialogResult.OK;
            this.buttonClose.Location = new System.Drawing.Point(382, 6);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "OK";
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.buttonClose);
            this.panelButtons.Dock = DockStyle.Bottom;
            this.panelButtons.Height = 35;
            this.panelButtons.Name = "panelButtons";
            // 
            // FormEditPipe
            // 
            this.AcceptButton = this.buttonClose;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(465, 420);
            this.Controls.Add(this.pipeSegments);
            this.Controls.Add(this.panelButtons);
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.Name = "FormEditPipe";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
