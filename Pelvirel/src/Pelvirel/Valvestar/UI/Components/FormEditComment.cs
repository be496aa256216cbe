/*
 * Shows a resizable tool window with one multiline text box that starts with the given comment
 * text. The OK and Cancel buttons close it through their DialogResult values, and the AcceptButton
 * and CancelButton settings tie Enter and Escape to them.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

using Xceed.Editors;

using Pelvirel.Valvestar.Core.DAL.Designations;
using Pelvirel.Valvestar.Core.Sizings;

namespace Pelvirel.Valvestar.UI.Components
{
	/// <summary>
	/// Dialog that CommentsController opens to edit the comment of one designation; the text is
	/// read back from winTextBoxComment when the dialog returns OK.
	/// </summary>
	public class FormEditComment : Form
	{
		public WinTextBox winTextBoxComment;
		private Button buttonOK;
		private Button buttonCancel;
		private Panel panelButtons;

		public FormEditComment(DesignationNumbers itemID, string comment)
		{
			InitializeComponent();

			// The caption names the commented designation in the current sizing's standard.
			this.Text = Utils.GetResourceString("MenuEditComment");
			// Without a current sizing the caption is only the resource text, with no designation
			// suffix.
			if (Sizing.CurrentSizing != null)
				this.Text += " - " + Designations.GetDesignationText(Sizing.CurrentSizing.Standard, CultureInfo.CurrentCulture.LCID, itemID);

			winTextBoxComment.TextBoxArea.Text = comment;
		}

		private void InitializeComponent()
		{
			this.winTextBoxComment = new WinTextBox();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.panelButtons = new Panel();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// winTextBoxComment
			// 
			this.winTextBoxComment.Dock = DockStyle.Fill;
			this.winTextBoxComment.TextBoxArea.Multiline = true;
			this.winTextBoxComment.TextBoxArea.AcceptsReturn = true;
			this.winTextBoxComment.Name = "winTextBoxComment";
			this.winTextBoxComment.TabIndex = 0;
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(214, 6);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(295, 6);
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
			// FormEditComment
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(378, 180);
			this.Controls.Add(this.winTextBoxComment);
			this.Controls.Add(this.panelButtons);
			this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			this.MinimizeBox = false;
			this.MaximizeBox = false;
			this.Name = "FormEditComment";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
