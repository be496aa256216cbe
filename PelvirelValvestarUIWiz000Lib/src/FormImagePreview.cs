/*
 * Shows an image in a stretched picture box that callers fill through the public PreviewPicture
 * field; the form closes itself when it is deactivated or loses focus, clearing the image first.
 */
using System;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    /// <summary>
    /// Summary description for FormImagePreview.
    /// </summary>
    public class FormImagePreview : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button btnClose;
        /// <summary>
        /// Public so callers can assign the Image to show; StretchImage scales it to the box, which
        /// is anchored on all four sides and so resizes with the form.
        /// </summary>
        public System.Windows.Forms.PictureBox PreviewPicture;
        private System.ComponentModel.Container components = null;

        public FormImagePreview()
        {
            InitializeComponent();
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.btnClose = new System.Windows.Forms.Button();
            this.PreviewPicture = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.PreviewPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Bottom;
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Font = new Font("Tahoma", 8.25F);
            this.btnClose.Location = new Point(170, 316);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            // 
            // PreviewPicture
            // 
            this.PreviewPicture.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.PreviewPicture.BorderStyle = BorderStyle.FixedSingle;
            this.PreviewPicture.Location = new Point(7, 8);
            this.PreviewPicture.Name = "PreviewPicture";
            this.PreviewPicture.Size = new Size(400, 298);
            this.PreviewPicture.SizeMode = PictureBoxSizeMode.StretchImage;
            this.PreviewPicture.TabIndex = 1;
            this.PreviewPicture.TabStop = false;
            // 
            // FormImagePreview
            // 
            this.AcceptButton = this.btnClose;
            this.CancelButton = this.btnClose;
            this.CausesValidation = false;
            this.ClientSize = new Size(414, 345);
            this.ControlBox = false;
            this.Controls.Add(this.PreviewPicture);
            this.Controls.Add(this.btnClose);
            this.Font = new Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Name = "FormImagePreview";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Show;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Preview";
            this.TopMost = true;
            this.Deactivate += new EventHandler(this.FormImagePreview_Deactivate);
            this.Leave += new EventHandler(this.FormImagePreview_Leave);
            ((System.ComponentModel.ISupportInitialize)(this.PreviewPicture)).EndInit();
            this.ResumeLayout(false);
        }

        private void FormImagePreview_Deactivate(object sender, EventArgs e)
        {
            DoClose();
        }

        private void FormImagePreview_Leave(object sender, EventArgs e)
        {
            DoClose();
        }

        /// <summary>
        /// Both lost-activation handlers route here; the image is set to null before Close so the
        /// form stops referencing it, but the image itself is not disposed.
        /// </summary>
        private void DoClose()
        {
            PreviewPicture.Image = null;
            Close();
        }
        #endregion
    }
}
