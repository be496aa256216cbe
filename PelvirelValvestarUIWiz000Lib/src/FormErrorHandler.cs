/*
 * Shows an exception's message together with a read-only report text built from it. The report is
 * stored in _report so that the Send button sends exactly the text on screen. Send disables itself
 * after one send, and each ShowDialog call enables it again. The Close button returns OK and
 * serves as both the accept and the cancel button.
 */
using System;
using System.Windows.Forms;

namespace Pelvirel.Valvestar.UI
{
    /// <summary>
    /// Shows an exception to the user: its message and the exception report, which the user can
    /// send. Shared by the wizard (001) and the main window (006).
    /// </summary>
    public class FormErrorHandler : Form
    {
        private Label labelMessage;
        private TextBox textReport;
        private Panel panelButtons;
        private Button buttonSend;
        private Button buttonClose;
        private string _report;

        public FormErrorHandler()
        {
            InitializeComponent();
            this.Text = Core.Utils.GetAppTitle();
            this.buttonClose.Text = Core.Utils.GetResourceString("ButtonOk");
            this.buttonSend.Text = Core.Utils.GetResourceString("FormErrorHandler.buttonSend");
        }

        /// <summary>
        /// Sends an exception report without showing anything.
        /// </summary>
        public static void SendInternalExceptionInfo(string report)
        {
            Core.Utils.SendInternalExceptionReport(report);
        }

        public DialogResult ShowDialog(Exception ex)
        {
            // Uses the exception's own message as the label text.
            return ShowDialog(ex, ex.Message);
        }

        public DialogResult ShowDialog(Exception ex, string message)
        {
            // The report is kept in a field because buttonSend_Click needs it after ShowDialog has
            // started.
            _report = Core.Utils.GetExceptionReport(ex);
            labelMessage.Text = message;
            textReport.Text = _report;
            buttonSend.Enabled = true;
            return ShowDialog();
        }

        private void buttonSend_Click(object sender, EventArgs e)
        {
            SendInternalExceptionInfo(_report);
            // Disabled so the same report is not sent twice while the dialog stays open.
            buttonSend.Enabled = false;
        }

        private void InitializeComponent()
        {
            this.labelMessage = new System.Windows.Forms.Label();
            this.textReport = new System.Windows.Forms.TextBox();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttonSend = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelMessage
            // 
            this.labelMessage.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Padding = new System.Windows.Forms.Padding(5);
            this.labelMessage.Size = new System.Drawing.Size(500, 50);
            // 
            // textReport
            // 
            this.textReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textReport.Multiline = true;
            this.textReport.Name = "textReport";
            this.textReport.ReadOnly = true;
            this.textReport.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textReport.WordWrap = false;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.buttonSend);
            this.panelButtons.Controls.Add(this.buttonClose);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(500, 40);
            // 
            // buttonSend
            // 
            this.buttonSend.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonSend.Location = new System.Drawing.Point(300, 8);
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.Size = new System.Drawing.Size(100, 24);
            this.buttonSend.TabIndex = 1;
            this.buttonSend.Click += new System.EventHandler(this.buttonSend_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonClose.Location = new System.Drawing.Point(410, 8);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(80, 24);
            this.buttonClose.TabIndex = 0;
            // 
            // FormErrorHandler
            // 
            this.AcceptButton = this.buttonClose;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(500, 300);
            this.Controls.Add(this.textReport);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.panelButtons);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.Name = "FormErrorHandler";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
