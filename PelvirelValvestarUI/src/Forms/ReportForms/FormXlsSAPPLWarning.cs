/*
 * Modal warning whose caller reads the result: OK returns DialogResult.OK, while Cancel, Escape or
 * closing the window gives Cancel.
 */
using System;
using System.Windows.Forms;

namespace Pelvirel.Valvestar.UI.Forms.ReportForms
{
    /// <summary>
    /// Warns before a SAPPL template is filled; only OK lets the report go on.
    /// </summary>
    public class FormXlsSAPPLWarning : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label labelWarning;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;

        public FormXlsSAPPLWarning()
        {
            InitializeComponent();

            Text = Core.Utils.GetResourceString("FormXlsSAPPLWarning");
            labelWarning.Text = Core.Utils.GetResourceString("FormXlsSAPPLWarning.labelWarning");
            btnOk.Text = Core.Utils.GetResourceString("ButtonOk");
            btnCancel.Text = Core.Utils.GetResourceString("ButtonCancel");
        }

        /// <summary>
        /// AcceptButton and CancelButton map Enter to OK and Escape to Cancel; the constructor
        /// fills the texts from resources after this runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelWarning = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // labelWarning
            //
            this.labelWarning.Location = new System.Drawing.Point(12, 12);
            this.labelWarning.Name = "labelWarning";
            this.labelWarning.Size = new System.Drawing.Size(360, 80);
            this.labelWarning.TabIndex = 0;
            //
            // btnOk
            //
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(216, 104);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 1;
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(297, 104);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            //
            // FormXlsSAPPLWarning
            //
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 139);
            this.Controls.Add(this.labelWarning);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormXlsSAPPLWarning";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
