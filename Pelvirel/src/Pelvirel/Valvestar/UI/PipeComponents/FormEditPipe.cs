/*
 * Opens the bend and fitting editor for one pipe as a modal dialog and decides the fate of the
 * pipe's component edits. ShowDialog(line, pipe) loads the pipe into the segments control and
 * shows the form. It then commits the working list on OK or rolls it back on any other result.
 */
using System;
using System.Windows.Forms;
using Pelvirel.Valvestar.Core.Pipes;

namespace Pelvirel.Valvestar.UI.PipeComponents
{
    /// <summary>
    /// Dialog in which the user picks the bends and fittings of one pipe of an outlet line
    /// (PipePresenter opens it on EditPipe). PipeSegmentsControl edits the pipe's working list of
    /// components; OK commits that list to the pipe (the line then recalculates), Cancel rolls it
    /// back.
    /// </summary>
    public class FormEditPipe : Form
    {
        private PipeSegmentsControl pipeSegments;
        private Button buttonOK;
        private Button buttonCancel;
        private Panel panelButtons;

        public FormEditPipe()
        {
            InitializeComponent();
            this.Text = Utils.GetResourceString("Outlet.Pipe.EditPipe");
        }

        public DialogResult ShowDialog(OutletLine line, OutletLine.Pipe pipe)
        {
            // This must run before the form is shown so the control is bound to this pipe when the
            // user starts editing.
            pipeSegments.Initialize(line, pipe);
            DialogResult result = ShowDialog();
            // Any result other than OK, including closing through the title bar, rolls the edits
            // back.
            if (result == DialogResult.OK)
                pipe.Components.Commit();
            else
                pipe.Components.Rollback();
            return result;
        }

        private void InitializeComponent()
        {
            this.pipeSegments = new PipeSegmentsControl();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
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
            // buttonOK
            // 
            this.buttonOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(301, 6);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(382, 6);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.buttonOK);
            this.panelButtons.Controls.Add(this.buttonCancel);
            this.panelButtons.Dock = DockStyle.Bottom;
            this.panelButtons.Height = 35;
            this.panelButtons.Name = "panelButtons";
            // 
            // FormEditPipe
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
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
