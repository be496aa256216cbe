using System;
using System.Windows.Forms;

namespace Pelvirel.Valvestar.UI
{
    /// <summary>
    /// Subject and message of a feedback mail; the caller sends it on OK.
    /// </summary>
    public class FormSendFeedback : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label labelSubject;
        /// <summary>
        /// Public so the caller can read the subject once ShowDialog returns OK; this form sends
        /// nothing itself.
        /// </summary>
        public System.Windows.Forms.TextBox textBoxSubject;
        private System.Windows.Forms.Label labelMessage;
        public System.Windows.Forms.TextBox textBoxMessage;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnCancel;

        public FormSendFeedback()
        {
            InitializeComponent();

            // Captions are set here from the string table because InitializeComponent leaves every
            // text empty.
            Text = Core.Utils.GetResourceString("FormSendFeedback");
            labelSubject.Text = Core.Utils.GetResourceString("FormSendFeedback.labelSubject");
            labelMessage.Text = Core.Utils.GetResourceString("FormSendFeedback.labelMessage");
            btnSend.Text = Core.Utils.GetResourceString("FormSendFeedback.btnSend");
            btnCancel.Text = Core.Utils.GetResourceString("ButtonCancel");
        }

        private void InitializeComponent()
        {
            this.labelSubject = new System.Windows.Forms.Label();
            this.textBoxSubject = new System.Windows.Forms.TextBox();
            this.labelMessage = new System.Windows.Forms.Label();
            this.textBoxMessage = new System.Windows.Forms.TextBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // labelSubject
            //
            this.labelSubject.Location = new System.Drawing.Point(12, 12);
            this.labelSubject.Name = "labelSubject";
            this.labelSubject.Size = new System.Drawing.Size(100, 20);
            this.labelSubject.TabIndex = 0;
            //
            // textBoxSubject
            //
            this.textBoxSubject.Location = new System.Drawing.Point(118, 9);
            this.textBoxSubject.Name = "textBoxSubject";
            this.textBoxSubject.Size = new System.Drawing.Size(354, 20);
            this.textBoxSubject.TabIndex = 1;
            //
            // labelMessage
            //
            this.labelMessage.Location = new System.Drawing.Point(12, 40);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(100, 20);
            this.labelMessage.TabIndex = 2;
            //
            // textBoxMessage
            //
            this.textBoxMessage.Location = new System.Drawing.Point(118, 37);
            this.textBoxMessage.Multiline = true;
            this.textBoxMessage.Name = "textBoxMessage";
            this.textBoxMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxMessage.Size = new System.Drawing.Size(354, 200);
            this.textBoxMessage.TabIndex = 3;
            //
            // btnSend
            //
            this.btnSend.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSend.Location = new System.Drawing.Point(316, 249);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(75, 23);
            this.btnSend.TabIndex = 4;
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(397, 249);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            //
            // FormSendFeedback
            //
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(484, 284);
            this.Controls.Add(this.labelSubject);
            this.Controls.Add(this.textBoxSubject);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.textBoxMessage);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSendFeedback";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
