/*
 * Shows a borderless modal box whose prompt blinks while a BackgroundWorker runs. ShowDialog(bw)
 * starts the worker and then blocks in the modal loop. The Load handler starts a 150 ms timer that
 * toggles the label's Enabled state, and FormClosed stops it and leaves the label enabled.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.UI.Wizard;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    public class WaitingDialog : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private Label labelPrompt;
        private Timer timerUpdatePrompt;

        public WaitingDialog()
        {
            InitializeComponent();
            // Replaces the designer's fixed text with the localized prompt; this must follow
            // InitializeComponent, which creates the label.
            labelPrompt.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.WaitingDialog.labelProcessing");
        }

        private void timerUpdatePrompt_Tick(object sender, EventArgs e)
        {
            // Flipping Enabled greys the label out and back, so at a 150 ms interval the text
            // blinks about three times a second.
            labelPrompt.Enabled = !labelPrompt.Enabled;
        }

        private void WaitingDialog_Load(object sender, EventArgs e)
        {
            labelPrompt.Enabled = true;
            timerUpdatePrompt.Enabled = true;
        }

        private void WaitingDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            labelPrompt.Enabled = true;
            timerUpdatePrompt.Enabled = false;
        }

        public DialogResult ShowDialog(BackgroundWorker bw)
        {
            // The worker is started before the modal loop begins, and this method never closes the
            // dialog itself.
            bw.RunWorkerAsync();
            return ShowDialog();
        }

        protected override void WndProc(ref Message m)
        {
            // Close sends WM_CLOSE, which Mono's Form refuses while another form is the active
            // one, as the wizard is until this box is mapped. The page's close, whenever it
            // comes, ends the modal wait through DialogResult instead.
            const int WM_CLOSE = 0x0010;
            if (m.Msg == WM_CLOSE && Modal)
                DialogResult = DialogResult.Cancel;
            else
                base.WndProc(ref m);
        }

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
            this.components = new System.ComponentModel.Container();
            this.labelPrompt = new System.Windows.Forms.Label();
            this.timerUpdatePrompt = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // labelPrompt
            // 
            this.labelPrompt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelPrompt.Location = new System.Drawing.Point(0, 0);
            this.labelPrompt.Margin = new System.Windows.Forms.Padding(0);
            this.labelPrompt.Name = "labelPrompt";
            this.labelPrompt.Size = new System.Drawing.Size(237, 66);
            this.labelPrompt.TabIndex = 0;
            this.labelPrompt.Text = "Processing...";
            this.labelPrompt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelPrompt.UseWaitCursor = true;
            // 
            // timerUpdatePrompt
            // 
            this.timerUpdatePrompt.Interval = 150;
            this.timerUpdatePrompt.Tick += new System.EventHandler(this.timerUpdatePrompt_Tick);
            // 
            // WaitingDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(237, 66);
            this.Controls.Add(this.labelPrompt);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "WaitingDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "WaitingDialog";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.WaitingDialog_FormClosed);
            this.Load += new System.EventHandler(this.WaitingDialog_Load);
            this.ResumeLayout(false);
        }
    }
}
