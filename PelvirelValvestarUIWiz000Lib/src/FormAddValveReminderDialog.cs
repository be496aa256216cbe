/*
 * Modal dialog with a message, a read-only grid showing one valve, and Yes, No and Cancel buttons,
 * each bound to the matching DialogResult. Enter answers Yes and Escape answers Cancel. The caller
 * fills the public grid before showing the dialog. Its resize handler refits the columns around
 * the TEXT column.
 */
using System;
using System.Windows.Forms;
using Xceed.Grid;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
	/// <summary>
	/// Asked when the user leaves the valve selection page without selecting a valve: shows the
	/// current available valve and answers Yes (select it), No (go on without a valve) or Cancel
	/// (stay on the page). The caller fills gridAvailableSelectedValve.
	/// </summary>
	public class FormAddValveReminderDialog : Form
	{
		public FormAddValveReminderDialog()
		{
			// Runs before InitializeComponent, which creates the Xceed grid and its rows.
			Utils.RegisterXceedComponents();
			InitializeComponent();
			this.Text = Core.Utils.GetAppTitle();
			this.labelMessage.Text = Core.Utils.GetResourceString("FormAddValveReminderDialog.labelMessage");
			this.buttonYes.Text = Core.Utils.GetResourceString("FormAddValveReminderDialog.buttonYes");
			this.buttonNo.Text = Core.Utils.GetResourceString("FormAddValveReminderDialog.buttonNo");
			this.buttonCancel.Text = Core.Utils.GetResourceString("ButtonCancel");
		}

		public void gridSelectedValve_Resize(object sender, EventArgs e)
		{
			// The TEXT column exists only once the caller has filled the grid; until then the
			// lookup gives null and the resize does nothing.
			Column column = gridAvailableSelectedValve.Columns["TEXT"];
			if (null != column)
			{
				Utils.ResizeGridColumns(gridAvailableSelectedValve, column.VisibleIndex);
			}
		}

		/// <summary>
		/// A double click on the valve answers Yes.
		/// </summary>
		public void gridAvailableSelectedValve_DoubleClick(object sender, EventArgs e)
		{
			// Setting DialogResult on a modal form closes it, so a double click acts just like
			// pressing Yes.
			DialogResult = DialogResult.Yes;
		}

		#region Designer required
		public Xceed.Grid.GridControl gridAvailableSelectedValve;
		private Xceed.Grid.DataRow rowDataTemplate;
		private Xceed.Grid.ColumnManagerRow rowColumnManager;
		private Label labelMessage;
		private Panel panelButtons;
		private Button buttonYes;
		private Button buttonNo;
		private Button buttonCancel;

		private void InitializeComponent()
		{
			this.gridAvailableSelectedValve = new Xceed.Grid.GridControl();
			this.rowDataTemplate = new Xceed.Grid.DataRow();
			this.rowColumnManager = new Xceed.Grid.ColumnManagerRow();
			this.labelMessage = new System.Windows.Forms.Label();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.buttonYes = new System.Windows.Forms.Button();
			this.buttonNo = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.gridAvailableSelectedValve)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowDataTemplate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowColumnManager)).BeginInit();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelMessage
			// 
			this.labelMessage.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelMessage.Name = "labelMessage";
			this.labelMessage.Padding = new System.Windows.Forms.Padding(5);
			this.labelMessage.Size = new System.Drawing.Size(640, 40);
			// 
			// gridAvailableSelectedValve
			// 
			this.gridAvailableSelectedValve.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.gridAvailableSelectedValve.DataRowTemplate = this.rowDataTemplate;
			this.gridAvailableSelectedValve.Dock = System.Windows.Forms.DockStyle.Top;
			this.gridAvailableSelectedValve.FixedColumnSplitter.Visible = false;
			this.gridAvailableSelectedValve.FixedHeaderRows.Add(this.rowColumnManager);
			this.gridAvailableSelectedValve.Name = "gridAvailableSelectedValve";
			this.gridAvailableSelectedValve.ReadOnly = true;
			this.gridAvailableSelectedValve.RowSelectorPane.Visible = false;
			this.gridAvailableSelectedValve.Size = new System.Drawing.Size(640, 54);
			this.gridAvailableSelectedValve.TabIndex = 0;
			this.gridAvailableSelectedValve.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.gridAvailableSelectedValve.Resize += new System.EventHandler(this.gridSelectedValve_Resize);
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.buttonYes);
			this.panelButtons.Controls.Add(this.buttonNo);
			this.panelButtons.Controls.Add(this.buttonCancel);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(640, 40);
			// 
			// buttonYes
			// 
			this.buttonYes.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.buttonYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.buttonYes.Location = new System.Drawing.Point(370, 8);
			this.buttonYes.Name = "buttonYes";
			this.buttonYes.Size = new System.Drawing.Size(80, 24);
			this.buttonYes.TabIndex = 1;
			// 
			// buttonNo
			// 
			this.buttonNo.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.buttonNo.DialogResult = System.Windows.Forms.DialogResult.No;
			this.buttonNo.Location = new System.Drawing.Point(460, 8);
			this.buttonNo.Name = "buttonNo";
			this.buttonNo.Size = new System.Drawing.Size(80, 24);
			this.buttonNo.TabIndex = 2;
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(550, 8);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(80, 24);
			this.buttonCancel.TabIndex = 3;
			// 
			// FormAddValveReminderDialog
			// 
			this.AcceptButton = this.buttonYes;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(640, 140);
			this.Controls.Add(this.gridAvailableSelectedValve);
			this.Controls.Add(this.labelMessage);
			this.Controls.Add(this.panelButtons);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormAddValveReminderDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			((System.ComponentModel.ISupportInitialize)(this.gridAvailableSelectedValve)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowDataTemplate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowColumnManager)).EndInit();
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
