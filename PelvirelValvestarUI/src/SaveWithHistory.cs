/*
 * Dialog that, on OK, appends one history item with the typed comment to every sizing in the
 * collection that reports itself dirty. The Click handler runs before the OK DialogResult closes
 * the dialog, and Cancel adds nothing.
 */
using System;
using System.Windows.Forms;

using Pelvirel.Valvestar.Core.Collections;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Sizings.History;

namespace Pelvirel.Valvestar.UI
{
    /// <summary>
    /// Asked before a changed project is saved: on OK every changed sizing gets a history entry
    /// with the comment, the user and the next version number. Cancel saves without an entry.
    /// </summary>
    public class SaveWithHistory : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label labelComment;
        private System.Windows.Forms.TextBox textBoxComment;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;

        /// <summary>
        /// This is the caller's collection, and items are added in place to the History of its
        /// sizings.
        /// </summary>
        private readonly GenericCollection<Sizing> _sizings;

        public SaveWithHistory(GenericCollection<Sizing> sizings)
        {
            _sizings = sizings;

            InitializeComponent();

            Text = Core.Utils.GetResourceString("SaveWithHistory");
            labelComment.Text = Core.Utils.GetResourceString("SaveWithHistory.labelComment");
            btnOk.Text = Core.Utils.GetResourceString("ButtonOk");
            btnCancel.Text = Core.Utils.GetResourceString("ButtonCancel");
        }

        private void InitializeComponent()
        {
            this.labelComment = new System.Windows.Forms.Label();
            this.textBoxComment = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // labelComment
            //
            this.labelComment.Location = new System.Drawing.Point(12, 9);
            this.labelComment.Name = "labelComment";
            this.labelComment.Size = new System.Drawing.Size(360, 20);
            this.labelComment.TabIndex = 0;
            //
            // textBoxComment
            //
            this.textBoxComment.Location = new System.Drawing.Point(12, 32);
            this.textBoxComment.Multiline = true;
            this.textBoxComment.Name = "textBoxComment";
            this.textBoxComment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxComment.Size = new System.Drawing.Size(360, 80);
            this.textBoxComment.TabIndex = 1;
            //
            // btnOk
            //
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(216, 124);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(297, 124);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            //
            // SaveWithHistory
            //
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 159);
            this.Controls.Add(this.labelComment);
            this.Controls.Add(this.textBoxComment);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveWithHistory";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            foreach (Sizing sizing in _sizings)
            {
                if (!sizing.IsDirty())
                    continue;

                // The new version is one above the highest existing version, whatever order the
                // items are in: versions 1, 3 and 2 give 4, and an empty history gives 1.
                int version = 0;
                foreach (HistoryItem historyItem in sizing.History)
                    version = Math.Max(version, historyItem.Version);

                HistoryItem item = HistoryItem.Create();
                item.Version = version + 1;
                // Every changed sizing gets the same comment, which is empty if nothing was typed.
                item.Comment = textBoxComment.Text;
                sizing.History.Add(item);
            }
        }
    }
}
