/*
 * A modal one-line prompt: the caller sets Title, Prompt, optionally InputText and IsPasswordMode,
 * then shows the form and reads InputText afterwards. Enter and Esc map to OK and Cancel.
 */
using System;
using System.Windows.Forms;

namespace Pelvirel.Valvestar.UI
{
    /// <summary>
    /// Asks the user for one line of text, optionally hidden as a password.
    /// </summary>
    public class FormInputBox : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label labelPrompt;
        private System.Windows.Forms.TextBox textBoxInput;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;

        public FormInputBox()
        {
            InitializeComponent();

            btnOk.Text = Core.Utils.GetResourceString("ButtonOk");
            btnCancel.Text = Core.Utils.GetResourceString("ButtonCancel");
        }

        private void InitializeComponent()
        {
            this.labelPrompt = new System.Windows.Forms.Label();
            this.textBoxInput = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // labelPrompt
            //
            this.labelPrompt.Location = new System.Drawing.Point(12, 9);
            this.labelPrompt.Name = "labelPrompt";
            this.labelPrompt.Size = new System.Drawing.Size(320, 32);
            this.labelPrompt.TabIndex = 0;
            //
            // textBoxInput
            //
            this.textBoxInput.Location = new System.Drawing.Point(12, 44);
            this.textBoxInput.Name = "textBoxInput";
            this.textBoxInput.Size = new System.Drawing.Size(320, 20);
            this.textBoxInput.TabIndex = 1;
            //
            // btnOk
            //
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(176, 76);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 2;
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(257, 76);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            //
            // FormInputBox
            //
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(344, 111);
            this.Controls.Add(this.labelPrompt);
            this.Controls.Add(this.textBoxInput);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormInputBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Title is the form's caption bar text.
        /// </summary>
        public string Title
        {
            get { return Text; }
            set { Text = value; }
        }

        public string Prompt
        {
            get { return labelPrompt.Text; }
            set { labelPrompt.Text = value; }
        }

        /// <summary>
        /// Setting it before showing prefills the box; reading it returns the box text whichever
        /// button closed the dialog, so callers check DialogResult first.
        /// </summary>
        public string InputText
        {
            get { return textBoxInput.Text; }
            set { textBoxInput.Text = value; }
        }

        /// <summary>
        /// The typed text is shown as stars.
        /// </summary>
        public bool IsPasswordMode
        {
            // Masking uses the system password character rather than a fixed one.
            get { return textBoxInput.UseSystemPasswordChar; }
            set { textBoxInput.UseSystemPasswordChar = value; }
        }
    }
}
