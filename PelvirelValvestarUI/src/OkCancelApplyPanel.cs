using System;
using System.Windows.Forms;

namespace Pelvirel.Valvestar.UI
{
    /// <summary>
    /// The OK, Cancel and Apply buttons of the editor forms, right-aligned; the forms wire the
    /// buttons' Click events themselves. OK and Cancel close the dialog unless its Closing
    /// handler cancels.
    /// </summary>
    public class OkCancelApplyPanel : System.Windows.Forms.UserControl
    {
        public System.Windows.Forms.Button btnOk;
        public System.Windows.Forms.Button btnCancel;
        public System.Windows.Forms.Button btnApply;

        public OkCancelApplyPanel()
        {
            InitializeComponent();

            btnOk.Text = Core.Utils.GetResourceString("ButtonOk");
            btnCancel.Text = Core.Utils.GetResourceString("ButtonCancel");
            btnApply.Text = Core.Utils.GetResourceString("ButtonApply");
        }

        /// <summary>
        /// Mono closes a dialog as soon as a button with a DialogResult is clicked, before the
        /// button's Click handlers run; this one runs the form's Click handlers first, then gives
        /// the form its DialogResult, so the form's Closing handler decides whether it closes.
        /// </summary>
        private class DialogButton : System.Windows.Forms.Button
        {
            protected override void OnClick(EventArgs e)
            {
                DialogResult result = this.DialogResult;
                this.DialogResult = DialogResult.None;
                base.OnClick(e);
                this.DialogResult = result;
                Form form = this.FindForm();
                if (form != null)
                    form.DialogResult = result;
            }
        }

        private void InitializeComponent()
        {
            this.btnOk = new DialogButton();
            this.btnCancel = new DialogButton();
            this.btnApply = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // btnOk
            //
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(481, 12);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 0;
            //
            // btnCancel
            //
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(562, 12);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            //
            // btnApply
            //
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.Location = new System.Drawing.Point(643, 12);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 2;
            //
            // OkCancelApplyPanel
            //
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Name = "OkCancelApplyPanel";
            this.Size = new System.Drawing.Size(730, 46);
            this.ResumeLayout(false);
        }
    }
}
