/*
 * A modal dialog for entering one pressure value in a single grid row, with a resource-driven
 * description and a red warning label. PopulateData copies the service condition's set pressure
 * into a private working Pressure and builds a rule from the original value. It then ties the
 * value and unit cells to both through the unit controller. Each value change asks the controller
 * to validate and enables or disables OK to match. Closing with OK checks the rule once more: a
 * failure keeps the dialog open, and a pass unregisters the cell and drops the controller.
 * SetPressure then hands out a copy of the working value.
 */
using System;
using System.Windows.Forms;

using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Rules;
using Pelvirel.Valvestar.UI.Components;



namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
	/// <summary>
	/// Dialog asking for the set pressure of an additional valve. PopulateData must run before
	/// SetPressure is read, or _setPressure is still null.
	/// </summary>
	public class FormAdditionalValveParams : Form
	{
		#region Variablen
		//***********************************************************************
		private XceedGridUnitController		_unitController;
		/// <summary>
		/// Working copy edited through the grid. It is kept apart from the wizard's service
		/// condition, so the caller decides whether to use the result.
		/// </summary>
		private Pressure					_setPressure;
		/// <summary>
		/// Shared by the unit controller, which receives it in Register, and by FormClosing, which
		/// checks it directly before accepting OK.
		/// </summary>
		private MviPressureRule				_setPressureRule;

		/// <summary>
		/// Designer container; Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Button btnOk;
		private Button btnCancel;
		private Panel panelBottom;
		private Panel panelLeft;
		private Panel panelRight;
		private Panel panelTop;
		private Label labelDescription;
		private Panel panel3;
		private Xceed.Grid.GridControl gridControl;
		private Xceed.Grid.ColumnManagerRow rowColumnManager;
		/// <summary>
		/// The only row that shows. It is added as a footer row, while the template and header rows
		/// stay hidden.
		/// </summary>
		private Xceed.Grid.ValueRow rowSetPressure;
		private Xceed.Grid.Column columnPrompt;
		private Xceed.Grid.Column columnLabel;
		private Xceed.Grid.Column columnValue;
		private Xceed.Grid.Column columnUnit;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column2;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column3;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column4;
		private Xceed.Grid.ValueCell cellSetPressureePrompt;
		private Xceed.Grid.ValueCell cellSetPressureeLabel;
		private Xceed.Grid.ValueCell cellSetPressureValue;
		private Xceed.Grid.ValueCell cellSetPressureUnit;
		private Xceed.Grid.DataRow rowDataRowTemplate;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column2;
		private Xceed.Grid.DataCell celldataRowTemplate1column3;
		private Xceed.Grid.DataCell celldataRowTemplate1column4;
		#endregion
		#region Label
		/// <summary>
		/// Docked to the bottom. PopulateData replaces its designer text with a resource string.
		/// </summary>
		private Label labelWarning;

		#endregion
		#region Properties
		//***********************************************************************
		public Pressure SetPressure
		{
			// The copy keeps the unit the user picked, so a value entered as 12 in some unit comes
			// back as 12 in that same unit.
			get
			{
				// Returns a new instance on each call, so callers never hold the object the grid
				// edits.
				return new Pressure(_setPressure[_setPressure.SelectedUnit], _setPressure.SelectedUnit);
			}
		}
		#endregion

		#region Construktion/Destruktion
		//***********************************************************************
		public FormAdditionalValveParams()
		{
			// Created once per form instance. FormClosing sets it to null after an accepted OK,
			// and PopulateData needs it non-null, so one instance supports one accepted use.
			_unitController = new XceedGridUnitController();

			// Runs before InitializeComponent, which creates the Xceed grid, columns and cells.
			Utils.RegisterXceedComponents();

			InitializeComponent();

			// Repeats the designer's hidden state, leaving only rowSetPressure visible in the
			// grid.
			rowDataRowTemplate.Visible	= false;
			rowColumnManager.Visible	= false;

			//Einmal muss Resize des cePropertyGrid aufgerufen werden, damit sich Spalten richtig stellen.
			this.gridControl_Resize(this, null);
		}
		#endregion
		#region Functions
		//***********************************************************************
		private void gridControl_Resize(object sender, EventArgs e)
		{
			// Also wired to width changes of the label, value and unit columns, so every column
			// resize refits the grid.
			Utils.ResizeGridColumns(this.gridControl, columnPrompt.VisibleIndex);
		}
		//***********************************************************************
		public void PopulateData(Wiz000WizardData wizardData)
		{
			// Resource texts replace the designer's fixed English defaults, including the button
			// captions below.
			this.Text					= Utils.GetResourceString("Wizard.FormAdditionalValveParams.Text");
			this.labelDescription.Text	= Utils.GetResourceString("Wizard.FormAdditionalValveParams.labelDescription");
			this.labelWarning.Text = Utils.GetResourceString("Wizard.FormAdditionalValveParams.labelWarning");
			this.btnOk.Text				= Utils.GetResourceString("ButtonOk");
			this.btnCancel.Text			= Utils.GetResourceString("ButtonCancel");

			//Fixed Labels bzw. Symbol Texts
			Utils.GetSymbolDesignationText(Core.DAL.Designations.DesignationNumbers.Main07_SetPressure, null, cellSetPressureePrompt, cellSetPressureeLabel,	wizardData.Sizing);
			
			//Units
			Pressure serviceSetPressure = wizardData.Sizing.ServiceCondition.SetPressure;
			// Starts from the current set pressure in its selected unit. As a separate object,
			// edits in the dialog leave the service condition unchanged.
			_setPressure = new Pressure(serviceSetPressure[serviceSetPressure.SelectedUnit], serviceSetPressure.SelectedUnit);
			// The rule is built from the existing set pressure. This is the value the new one is
			// checked against.
			_setPressureRule = new MviPressureRule(serviceSetPressure);
			// From here on, the controller's Validate result is what setPressure_Changed uses to
			// drive the OK button.
			_unitController.Register(cellSetPressureValue, cellSetPressureUnit, _setPressure, _setPressureRule);
			// Removing before adding leaves exactly one handler even if PopulateData runs twice,
			// so each change validates once.
			cellSetPressureValue.ValueChanged -= new EventHandler(setPressure_Changed);
			cellSetPressureValue.ValueChanged += new EventHandler(setPressure_Changed);
			// Run once so OK is enabled only if the starting value already validates.
			setPressure_Changed(this, EventArgs.Empty);
		}

		//***********************************************************************
		private void setPressure_Changed(object sender, EventArgs e)
		{
			// Tracks every edit, but FormClosing still runs the rule itself, so a disabled-looking
			// state is not the only guard.
			btnOk.Enabled = _unitController.Validate();
		}
		//***********************************************************************
		public DialogResult ShowDialog(Wiz000WizardData wizardData)
		{
			// Fill the grid and texts first; ShowDialog without this shows an empty form.
			this.PopulateData(wizardData);
			// Returns only when the form really closes, and a rule failure on OK keeps it open.
			return base.ShowDialog();
		}
		#endregion
		#region Events

		//***********************************************************************
		private void FormAdditionalValveParams_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Cancel, the close box or a non-modal close skip validation entirely.
			if (false == this.Modal || DialogResult.OK != this.DialogResult)
				return;

			// A failed rule cancels the close, so the dialog stays open with the entered value and
			// shows the rule's message.
			e.Cancel = false == _setPressureRule.Validate(_setPressure);
			if (e.Cancel)
			{
				// Shown with an empty caption; only the rule's own message explains the rejection.
				MessageBox.Show(_setPressureRule.ErrorMessage, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// The value cell is detached only after the value is accepted. SetPressure still reads
			// _setPressure afterwards.
			_unitController.UnRegisterByValueCell(cellSetPressureValue);
			// Only the controller is released here. The working pressure stays, so SetPressure can
			// still be read after the dialog closes.
			_unitController = null;
		}
		/// <summary>
		/// Releases only the designer container; the unit controller is handled in FormClosing
		/// instead.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Windows Form Designer generated code
		//***********************************************************************
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.panelBottom = new System.Windows.Forms.Panel();
			this.panelLeft = new System.Windows.Forms.Panel();
			this.panelRight = new System.Windows.Forms.Panel();
			this.panelTop = new System.Windows.Forms.Panel();
			this.labelDescription = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.gridControl = new Xceed.Grid.GridControl();
			this.columnPrompt = new Xceed.Grid.Column();
			this.columnLabel = new Xceed.Grid.Column();
			this.columnValue = new Xceed.Grid.Column();
			this.columnUnit = new Xceed.Grid.Column();
			this.rowDataRowTemplate = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column2 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column3 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column4 = new Xceed.Grid.DataCell();
			this.rowColumnManager = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column2 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column3 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column4 = new Xceed.Grid.ColumnManagerCell();
			this.rowSetPressure = new Xceed.Grid.ValueRow();
			this.cellSetPressureePrompt = new Xceed.Grid.ValueCell();
			this.cellSetPressureeLabel = new Xceed.Grid.ValueCell();
			this.cellSetPressureValue = new Xceed.Grid.ValueCell();
			this.cellSetPressureUnit = new Xceed.Grid.ValueCell();
			this.labelWarning = new System.Windows.Forms.Label();
			this.panelBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowDataRowTemplate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowColumnManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowSetPressure)).BeginInit();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.btnOk.Location = new System.Drawing.Point(301, 10);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 0;
			this.btnOk.Text = "Ok";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.btnCancel.Location = new System.Drawing.Point(382, 10);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			// 
			// panelBottom
			// 
			this.panelBottom.Controls.Add(this.btnCancel);
			this.panelBottom.Controls.Add(this.btnOk);
			this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBottom.Location = new System.Drawing.Point(0, 255);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(469, 45);
			this.panelBottom.TabIndex = 3;
			// 
			// panelLeft
			// 
			this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLeft.Location = new System.Drawing.Point(0, 0);
			this.panelLeft.Name = "panelLeft";
			this.panelLeft.Size = new System.Drawing.Size(17, 255);
			this.panelLeft.TabIndex = 4;
			// 
			// panelRight
			// 
			this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelRight.Location = new System.Drawing.Point(452, 0);
			this.panelRight.Name = "panelRight";
			this.panelRight.Size = new System.Drawing.Size(17, 255);
			this.panelRight.TabIndex = 5;
			// 
			// panelTop
			// 
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Location = new System.Drawing.Point(17, 0);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(435, 11);
			this.panelTop.TabIndex = 6;
			// 
			// labelDescription
			// 
			this.labelDescription.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelDescription.Location = new System.Drawing.Point(17, 11);
			this.labelDescription.MinimumSize = new System.Drawing.Size(0, 35);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new System.Drawing.Size(435, 35);
			this.labelDescription.TabIndex = 7;
			this.labelDescription.Text = "Additional valve installation";
			this.labelDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(17, 46);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(435, 11);
			this.panel3.TabIndex = 8;
			// 
			// gridControl
			// 
			this.gridControl.BackColor = System.Drawing.SystemColors.Control;
			this.gridControl.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridControl.Columns.Add(this.columnPrompt);
			this.gridControl.Columns.Add(this.columnLabel);
			this.gridControl.Columns.Add(this.columnValue);
			this.gridControl.Columns.Add(this.columnUnit);
			this.gridControl.DataRowTemplate = this.rowDataRowTemplate;
			this.gridControl.Dock = System.Windows.Forms.DockStyle.Top;
			this.gridControl.FixedHeaderRows.Add(this.rowColumnManager);
			this.gridControl.FooterRows.Add(this.rowSetPressure);
			this.gridControl.Location = new System.Drawing.Point(17, 57);
			this.gridControl.Name = "gridControl";
			this.gridControl.RowSelectorPane.Visible = false;
			this.gridControl.SingleClickEdit = true;
			this.gridControl.Size = new System.Drawing.Size(435, 65);
			this.gridControl.TabIndex = 1;
			this.gridControl.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.gridControl.Resize += new System.EventHandler(this.gridControl_Resize);
			// 
			// columnPrompt
			// 
			this.columnPrompt.CanBeSorted = false;
			this.columnPrompt.ReadOnly = true;
			this.columnPrompt.SortDirection = Xceed.Grid.SortDirection.None;
			this.columnPrompt.VisibleIndex = 0;
			this.columnPrompt.Width = 179;
			this.columnPrompt.Initialize("column1", typeof(string));
			// 
			// columnLabel
			// 
			this.columnLabel.CanBeSorted = false;
			this.columnLabel.ReadOnly = true;
			this.columnLabel.SortDirection = Xceed.Grid.SortDirection.None;
			this.columnLabel.VisibleIndex = 1;
			this.columnLabel.Width = 55;
			this.columnLabel.WidthChanged += new System.EventHandler(this.gridControl_Resize);
			this.columnLabel.Initialize("column2", typeof(string));
			// 
			// columnValue
			// 
			this.columnValue.SortDirection = Xceed.Grid.SortDirection.None;
			this.columnValue.VisibleIndex = 2;
			this.columnValue.Width = 65;
			this.columnValue.WidthChanged += new System.EventHandler(this.gridControl_Resize);
			this.columnValue.Initialize("column3", typeof(string));
			// 
			// columnUnit
			// 
			this.columnUnit.SortDirection = Xceed.Grid.SortDirection.None;
			this.columnUnit.VisibleIndex = 3;
			this.columnUnit.WidthChanged += new System.EventHandler(this.gridControl_Resize);
			this.columnUnit.Initialize("column4", typeof(string));
			// 
			// rowDataRowTemplate
			// 
			this.rowDataRowTemplate.BackColor = System.Drawing.SystemColors.Window;
			this.rowDataRowTemplate.Cells.Add(this.celldataRowTemplate1column1);
			this.rowDataRowTemplate.Cells.Add(this.celldataRowTemplate1column2);
			this.rowDataRowTemplate.Cells.Add(this.celldataRowTemplate1column3);
			this.rowDataRowTemplate.Cells.Add(this.celldataRowTemplate1column4);
			this.rowDataRowTemplate.Visible = false;
			this.celldataRowTemplate1column1.CanBeCurrent = false;
			this.celldataRowTemplate1column1.ReadOnly = true;
			this.celldataRowTemplate1column1.Initialize("column1");
			this.celldataRowTemplate1column2.CanBeCurrent = false;
			this.celldataRowTemplate1column2.ReadOnly = true;
			this.celldataRowTemplate1column2.Initialize("column2");
			this.celldataRowTemplate1column3.CanBeCurrent = true;
			this.celldataRowTemplate1column3.ReadOnly = false;
			this.celldataRowTemplate1column3.Initialize("column3");
			this.celldataRowTemplate1column4.Initialize("column4");
			// 
			// rowColumnManager
			// 
			this.rowColumnManager.Cells.Add(this.cellcolumnManagerRow1column1);
			this.rowColumnManager.Cells.Add(this.cellcolumnManagerRow1column2);
			this.rowColumnManager.Cells.Add(this.cellcolumnManagerRow1column3);
			this.rowColumnManager.Cells.Add(this.cellcolumnManagerRow1column4);
			this.rowColumnManager.Visible = false;
			this.cellcolumnManagerRow1column1.CanBeCurrent = false;
			this.cellcolumnManagerRow1column1.ReadOnly = true;
			this.cellcolumnManagerRow1column1.Initialize("column1");
			this.cellcolumnManagerRow1column2.CanBeCurrent = false;
			this.cellcolumnManagerRow1column2.ReadOnly = true;
			this.cellcolumnManagerRow1column2.Initialize("column2");
			this.cellcolumnManagerRow1column3.CanBeCurrent = true;
			this.cellcolumnManagerRow1column3.ReadOnly = false;
			this.cellcolumnManagerRow1column3.Initialize("column3");
			this.cellcolumnManagerRow1column4.Initialize("column4");
			// 
			// rowSetPressure
			// 
			this.rowSetPressure.BackColor = System.Drawing.SystemColors.Window;
			this.rowSetPressure.Cells.Add(this.cellSetPressureePrompt);
			this.rowSetPressure.Cells.Add(this.cellSetPressureeLabel);
			this.rowSetPressure.Cells.Add(this.cellSetPressureValue);
			this.rowSetPressure.Cells.Add(this.cellSetPressureUnit);
			this.rowSetPressure.Height = 21;
			this.cellSetPressureePrompt.CanBeCurrent = false;
			this.cellSetPressureePrompt.ReadOnly = true;
			this.cellSetPressureePrompt.Value = "Set pressure";
			this.cellSetPressureePrompt.Initialize("column1");
			this.cellSetPressureeLabel.CanBeCurrent = false;
			this.cellSetPressureeLabel.ReadOnly = true;
			this.cellSetPressureeLabel.Initialize("column2");
			this.cellSetPressureValue.CanBeCurrent = true;
			this.cellSetPressureValue.ReadOnly = false;
			this.cellSetPressureValue.Initialize("column3");
			this.cellSetPressureUnit.Initialize("column4");

            // 
            // labelWarning
            //
            this.labelWarning.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelWarning.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelWarning.ForeColor = System.Drawing.Color.Red;
            this.labelWarning.Location = new System.Drawing.Point(17, 170);
            this.labelWarning.MinimumSize = new System.Drawing.Size(0, 35);
            this.labelWarning.Name = "labelWarning";
            this.labelWarning.Size = new System.Drawing.Size(435, 85);
            this.labelWarning.TabIndex = 10;
            this.labelWarning.Text = "Warning: Same set pressures lead to an instable function of the safety valve.";
            this.labelWarning.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.labelWarning.UseMnemonic = false;
            // 
			// FormAdditionalValveParams
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

			this.ClientSize = new System.Drawing.Size(469, 300);
			this.Controls.Add(this.labelWarning);
			this.Controls.Add(this.gridControl);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.labelDescription);
			this.Controls.Add(this.panelTop);
			this.Controls.Add(this.panelRight);
			this.Controls.Add(this.panelLeft);
			this.Controls.Add(this.panelBottom);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = "FormAdditionalValveParams";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Additional valve installation";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAdditionalValveParams_FormClosing);
			this.panelBottom.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowDataRowTemplate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowColumnManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowSetPressure)).EndInit();
			this.ResumeLayout(false);

		}
        #endregion
    }
}
