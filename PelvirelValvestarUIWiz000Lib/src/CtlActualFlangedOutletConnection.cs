/*
 * Shows and edits the selected valve's flanged outlet connection in a grid with four rows:
 * designation, DN/NPS, PN/PR and flange facing. PopulateData takes the shared wizard data, fills
 * each row's line number and prompt from a designation number, then binds each value cell to a
 * property of the outlet connection and attaches a DN option list to the DN cell. UnBindData
 * expects PopulateData to have run first. It copies edited cell text back to the connection and
 * then detaches every binding. gridBottom_Resize fits the columns and height to the control, and
 * PopulateData also calls it once at the end.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Xceed.Grid;
using Xceed.Editors;
using Xceed.Validation;

using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.DAL.Designations;
using Pelvirel.Valvestar.Core.Valves.Connections;
using Pelvirel.Valvestar.UI.Wizard;
using Pelvirel.Valvestar.UI.Components;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
	public class CtlActualFlangedOutletConnection : CtlWithProcessWizardData
	{
		#region Members

		/// <summary>
		/// Set only by PopulateData and read by UnBindData; while it is null, UnBindData does
		/// nothing.
		/// </summary>
		private Wiz000WizardData _wizardData = null;

		#endregion // Members

		#region Constructors

		/// <summary>
		/// Xceed registration has to come before InitializeComponent, because that method
		/// constructs the grid, columns and cells.
		/// </summary>
		public CtlActualFlangedOutletConnection() 
			: base()
		{
			// Xceed's custom control registration (IMPORTANT!)
			Utils.RegisterXceedComponents();

			// Required designer variable.
			InitializeComponent();
		}

		#endregion // Constructors

		#region Events

		/// <summary>
		/// Handles both Resize and ClientSizeChanged of the grid, and PopulateData also calls it
		/// directly; the value column's visible index (2) is passed to the column resize.
		/// </summary>
		private void gridBottom_Resize(object sender, EventArgs e)
		{
			// Resize columns.
			Utils.ResizeGridColumns(gridBottom, columnBottomValue.VisibleIndex);
			// Resize Y.
			Utils.SetActualGridHeight(gridBottom);
			// Vertical scroller disappearing fix.
			gridBottom.ScrollBars = GridScrollBars.ForcedVertical;
			// The last assignment wins, so the grid is left with no scroll bars after the
			// forced-vertical toggle.
			gridBottom.ScrollBars = GridScrollBars.None;
		}

		#endregion // Events

		#region Methods

		public override void PopulateData(IWizardData wizardData)
		{
			// Null input, or wizard data of any other type, is ignored: _wizardData keeps its old
			// value and no resize runs.
			if (wizardData != null) {
				if (wizardData is Wiz000WizardData) {
					_wizardData = (Wiz000WizardData)wizardData;

					// With no valve selected, the labels and bindings are skipped, but the resize
					// below still runs.
					if (_wizardData.SelectedValve != null) {
						// Common designations.
						// * Designation
						Utils.GetSymbolDesignationText(DesignationNumbers.O1353, cellBottomDesignation_LineNumber, cellBottomDesignation_Prompt, null, _wizardData.Sizing);
						// * DN / NPS
						Utils.GetSymbolDesignationText(DesignationNumbers.O1354, cellBottomDnNps_LineNumber, cellBottomDnNps_Prompt, null, _wizardData.Sizing);
						// * PN / PR
						Utils.GetSymbolDesignationText(DesignationNumbers.O1355, cellBottomPnPr_LineNumber, cellBottomPnPr_Prompt, null, _wizardData.Sizing);
						// * Facing
						Utils.GetSymbolDesignationText(DesignationNumbers.O1356, cellBottomFacing_LineNumber, cellBottomFacing_Prompt, null, _wizardData.Sizing);

						if (_wizardData.SelectedValve.OutletConnection != null) {
							// This is a direct cast, so an outlet connection of any other type
							// throws InvalidCastException here.
							FlangedConnection flangedConnection = (FlangedConnection)_wizardData.SelectedValve.OutletConnection;

							// * Designation			=> LValve.OutletConnection.Code.Text
							StringBindingController.Bind(cellBottomDesignation_Value, flangedConnection.Code, "Text");
							// * DN / NPS				=> LValve.OutletConnection.DN.Display
							StringBindingController.Bind(cellBottomDnNps_Value, flangedConnection.DN, "Display");
							// * PN / PR				=> LValve.OutletConnection.PN.Value
							StringBindingController.Bind(cellBottomPnPr_Value, flangedConnection.PN, "Value");
							// * Facing					=> LValve.OutletConnection.Facing
							StringBindingController.Bind(cellBottomFacing_Value, flangedConnection, "Facing");

							// Set List of options to each cell also.
							UserControlDNEditor.BindToCell(cellBottomDnNps_Value, flangedConnection.DN);
						}
					}

					// Runs after the cells are filled, so the layout is set even when no resize
					// event follows.
					gridBottom_Resize(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// The same three null checks decide whether there is anything to save; if any one fails,
		/// the cells are left bound.
		/// </summary>
		public override void UnBindData()
		{
			// Save existing values only if the outlet connection has been set.
			if ((_wizardData != null) && (_wizardData.SelectedValve != null) && (_wizardData.SelectedValve.OutletConnection != null)) {
				FlangedConnection flangedConnection = (FlangedConnection)_wizardData.SelectedValve.OutletConnection;

				// * Designation
				// * DN / NPS
				// * PN / PR
				// * Facing
				if ((((Cell)cellBottomDesignation_Value).Value).ToString() != flangedConnection.Code.Text
					|| (((Cell)cellBottomDnNps_Value).Value).ToString() != flangedConnection.DN.Display
					|| (((Cell)cellBottomPnPr_Value).Value).ToString() != flangedConnection.PN.Value
					|| (((Cell)cellBottomFacing_Value).Value).ToString() != flangedConnection.Facing)
				{
					// If any one of the four cells differs, all four are written back, so
					// unchanged values are reassigned their current text.
					flangedConnection.Code.Text = ((Cell)cellBottomDesignation_Value).Value.ToString();
					flangedConnection.DN.Display = ((Cell)cellBottomDnNps_Value).Value.ToString();
					flangedConnection.PN.Value = ((Cell)cellBottomPnPr_Value).Value.ToString();
					flangedConnection.Facing = ((Cell)cellBottomFacing_Value).Value.ToString();
				}

				// Bindings are removed only after the comparison and write-back, so the cell
				// values read above are the user's edits.
				StringBindingController.UnBind(cellBottomDesignation_Value);
				StringBindingController.UnBind(cellBottomDnNps_Value);
				StringBindingController.UnBind(cellBottomPnPr_Value);
				StringBindingController.UnBind(cellBottomFacing_Value);

				// Unbind here so that cells wouldn't have data source as NULL.
				UserControlDNEditor.UnBind(cellBottomDnNps_Value);
			}
		}

		#endregion // Methods

		#region Dispose

		/// <summary>
		/// Disposes the designer component container, if one exists, before the base control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion // Dispose

		#region Component Designer code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.gridBottom = new Xceed.Grid.GridControl();
			this.columnBottomLineNumber = new Xceed.Grid.Column();
			this.columnBottomPrompt = new Xceed.Grid.Column();
			this.columnBottomValue = new Xceed.Grid.Column();
			this.dataRow1 = new Xceed.Grid.DataRow();
			this.dataCell1 = new Xceed.Grid.DataCell();
			this.dataCell2 = new Xceed.Grid.DataCell();
			this.dataCell3 = new Xceed.Grid.DataCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.columnManagerCell1 = new Xceed.Grid.ColumnManagerCell();
			this.columnManagerCell2 = new Xceed.Grid.ColumnManagerCell();
			this.columnManagerCell3 = new Xceed.Grid.ColumnManagerCell();
			this.valueRow2 = new Xceed.Grid.ValueRow();
			this.cellBottomDesignation_LineNumber = new Xceed.Grid.ValueCell();
			this.cellBottomDesignation_Prompt = new Xceed.Grid.ValueCell();
			this.cellBottomDesignation_Value = new Xceed.Grid.ValueCell();
			this.valueRow3 = new Xceed.Grid.ValueRow();
			this.cellBottomDnNps_LineNumber = new Xceed.Grid.ValueCell();
			this.cellBottomDnNps_Prompt = new Xceed.Grid.ValueCell();
			this.cellBottomDnNps_Value = new Xceed.Grid.ValueCell();
			this.valueRow4 = new Xceed.Grid.ValueRow();
			this.cellBottomPnPr_LineNumber = new Xceed.Grid.ValueCell();
			this.cellBottomPnPr_Prompt = new Xceed.Grid.ValueCell();
			this.cellBottomPnPr_Value = new Xceed.Grid.ValueCell();
			this.valueRow5 = new Xceed.Grid.ValueRow();
			this.cellBottomFacing_LineNumber = new Xceed.Grid.ValueCell();
			this.cellBottomFacing_Prompt = new Xceed.Grid.ValueCell();
			this.cellBottomFacing_Value = new Xceed.Grid.ValueCell();
			((System.ComponentModel.ISupportInitialize)(this.gridBottom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow5)).BeginInit();
			this.SuspendLayout();
			// 
			// gridBottom
			// 
			this.gridBottom.BackColor = System.Drawing.SystemColors.Control;
			this.gridBottom.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridBottom.Columns.Add(this.columnBottomLineNumber);
			this.gridBottom.Columns.Add(this.columnBottomPrompt);
			this.gridBottom.Columns.Add(this.columnBottomValue);
			this.gridBottom.DataRowTemplate = this.dataRow1;
			this.gridBottom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridBottom.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridBottom.FooterRows.Add(this.valueRow2);
			this.gridBottom.FooterRows.Add(this.valueRow3);
			this.gridBottom.FooterRows.Add(this.valueRow4);
			this.gridBottom.FooterRows.Add(this.valueRow5);
			this.gridBottom.Location = new System.Drawing.Point(0, 0);
			this.gridBottom.Margin = new System.Windows.Forms.Padding(0);
			this.gridBottom.MinimumSize = new System.Drawing.Size(200, 100);
			this.gridBottom.Name = "gridBottom";
			this.gridBottom.RowSelectorPane.Visible = false;
			this.gridBottom.RowSelectorPane.Width = 10;
			this.gridBottom.SelectionMode = System.Windows.Forms.SelectionMode.None;
			this.gridBottom.SingleClickEdit = true;
			this.gridBottom.Size = new System.Drawing.Size(449, 250);
			this.gridBottom.TabIndex = 3;
			this.gridBottom.VerticalAlignment = Xceed.Grid.VerticalAlignment.Both;
			this.gridBottom.Resize += new System.EventHandler(this.gridBottom_Resize);
			this.gridBottom.ClientSizeChanged += new System.EventHandler(this.gridBottom_Resize);
			// 
			// columnBottomLineNumber
			// 
			this.columnBottomLineNumber.ReadOnly = true;
			this.columnBottomLineNumber.VisibleIndex = 0;
			this.columnBottomLineNumber.Width = 35;
			this.columnBottomLineNumber.Initialize("column1", typeof(string));
			// 
			// columnBottomPrompt
			// 
			this.columnBottomPrompt.ReadOnly = true;
			this.columnBottomPrompt.VisibleIndex = 1;
			this.columnBottomPrompt.Width = 100;
			this.columnBottomPrompt.Initialize("column2", typeof(string));
			// 
			// columnBottomValue
			// 
			this.columnBottomValue.VisibleIndex = 2;
			this.columnBottomValue.Width = 203;
			this.columnBottomValue.Initialize("column3", typeof(string));
			// 
			// dataRow1
			// 
			this.dataRow1.Cells.Add(this.dataCell1);
			this.dataRow1.Cells.Add(this.dataCell2);
			this.dataRow1.Cells.Add(this.dataCell3);
			this.dataRow1.Height = 0;
			// 
			// dataCell1
			// 
			this.dataCell1.Initialize("column1");
			// 
			// dataCell2
			// 
			this.dataCell2.Initialize("column2");
			// 
			// dataCell3
			// 
			this.dataCell3.Initialize("column3");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.Cells.Add(this.columnManagerCell1);
			this.columnManagerRow1.Cells.Add(this.columnManagerCell2);
			this.columnManagerRow1.Cells.Add(this.columnManagerCell3);
			this.columnManagerRow1.Height = 0;
			this.columnManagerRow1.Visible = false;
			// 
			// columnManagerCell1
			// 
			this.columnManagerCell1.Initialize("column1");
			// 
			// columnManagerCell2
			// 
			this.columnManagerCell2.Initialize("column2");
			// 
			// columnManagerCell3
			// 
			this.columnManagerCell3.Initialize("column3");
			// 
			// valueRow2
			// 
			this.valueRow2.AutoHeightMode = Xceed.Grid.AutoHeightMode.Nowrap;
			this.valueRow2.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow2.Cells.Add(this.cellBottomDesignation_LineNumber);
			this.valueRow2.Cells.Add(this.cellBottomDesignation_Prompt);
			this.valueRow2.Cells.Add(this.cellBottomDesignation_Value);
			this.valueRow2.MinHeight = 21;
			// 
			// cellBottomDesignation_LineNumber
			// 
			this.cellBottomDesignation_LineNumber.CanBeCurrent = false;
			this.cellBottomDesignation_LineNumber.ReadOnly = true;
			this.cellBottomDesignation_LineNumber.Initialize("column1");
			// 
			// cellBottomDesignation_Prompt
			// 
			this.cellBottomDesignation_Prompt.CanBeCurrent = false;
			this.cellBottomDesignation_Prompt.ReadOnly = true;
			this.cellBottomDesignation_Prompt.Value = "Designation";
			this.cellBottomDesignation_Prompt.Initialize("column2");
			// 
			// cellBottomDesignation_Value
			// 
			this.cellBottomDesignation_Value.Initialize("column3");
			// 
			// valueRow3
			// 
			this.valueRow3.AutoHeightMode = Xceed.Grid.AutoHeightMode.Nowrap;
			this.valueRow3.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow3.Cells.Add(this.cellBottomDnNps_LineNumber);
			this.valueRow3.Cells.Add(this.cellBottomDnNps_Prompt);
			this.valueRow3.Cells.Add(this.cellBottomDnNps_Value);
			this.valueRow3.MinHeight = 21;
			// 
			// cellBottomDnNps_LineNumber
			// 
			this.cellBottomDnNps_LineNumber.CanBeCurrent = false;
			this.cellBottomDnNps_LineNumber.ReadOnly = true;
			this.cellBottomDnNps_LineNumber.Initialize("column1");
			// 
			// cellBottomDnNps_Prompt
			// 
			this.cellBottomDnNps_Prompt.CanBeCurrent = false;
			this.cellBottomDnNps_Prompt.ReadOnly = true;
			this.cellBottomDnNps_Prompt.Value = "DN / NPS";
			this.cellBottomDnNps_Prompt.Initialize("column2");
			// 
			// cellBottomDnNps_Value
			// 
			this.cellBottomDnNps_Value.Initialize("column3");
			// 
			// valueRow4
			// 
			this.valueRow4.AutoHeightMode = Xceed.Grid.AutoHeightMode.Nowrap;
			this.valueRow4.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow4.Cells.Add(this.cellBottomPnPr_LineNumber);
			this.valueRow4.Cells.Add(this.cellBottomPnPr_Prompt);
			this.valueRow4.Cells.Add(this.cellBottomPnPr_Value);
			this.valueRow4.MinHeight = 21;
			// 
			// cellBottomPnPr_LineNumber
			// 
			this.cellBottomPnPr_LineNumber.CanBeCurrent = false;
			this.cellBottomPnPr_LineNumber.ReadOnly = true;
			this.cellBottomPnPr_LineNumber.Initialize("column1");
			// 
			// cellBottomPnPr_Prompt
			// 
			this.cellBottomPnPr_Prompt.CanBeCurrent = false;
			this.cellBottomPnPr_Prompt.ReadOnly = true;
			this.cellBottomPnPr_Prompt.Value = "PN / PR";
			this.cellBottomPnPr_Prompt.Initialize("column2");
			// 
			// cellBottomPnPr_Value
			// 
			this.cellBottomPnPr_Value.Initialize("column3");
			// 
			// valueRow5
			// 
			this.valueRow5.AutoHeightMode = Xceed.Grid.AutoHeightMode.Nowrap;
			this.valueRow5.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow5.Cells.Add(this.cellBottomFacing_LineNumber);
			this.valueRow5.Cells.Add(this.cellBottomFacing_Prompt);
			this.valueRow5.Cells.Add(this.cellBottomFacing_Value);
			this.valueRow5.MinHeight = 21;
			// 
			// cellBottomFacing_LineNumber
			// 
			this.cellBottomFacing_LineNumber.CanBeCurrent = false;
			this.cellBottomFacing_LineNumber.ReadOnly = true;
			this.cellBottomFacing_LineNumber.Initialize("column1");
			// 
			// cellBottomFacing_Prompt
			// 
			this.cellBottomFacing_Prompt.CanBeCurrent = false;
			this.cellBottomFacing_Prompt.ReadOnly = true;
			this.cellBottomFacing_Prompt.Value = "Flange facing";
			this.cellBottomFacing_Prompt.Initialize("column2");
			// 
			// cellBottomFacing_Value
			// 
			this.cellBottomFacing_Value.Initialize("column3");
			// 
			// CtlActualFlangedOutletConnection
			// 
			this.Controls.Add(this.gridBottom);
			this.Name = "CtlActualFlangedOutletConnection";
			this.Size = new System.Drawing.Size(449, 250);
			((System.ComponentModel.ISupportInitialize)(this.gridBottom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow5)).EndInit();
			this.ResumeLayout(false);

		}

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The grid has three columns: line number and prompt are read-only and value is editable.
		/// The four rows are footer value rows. The data row template and the column header row
		/// have zero height.
		/// </summary>
		private Xceed.Grid.GridControl gridBottom;
		private Xceed.Grid.Column columnBottomLineNumber;
		private Xceed.Grid.Column columnBottomPrompt;
		private Xceed.Grid.Column columnBottomValue;
		private Xceed.Grid.DataRow dataRow1;
		private Xceed.Grid.DataCell dataCell1;
		private Xceed.Grid.DataCell dataCell2;
		private Xceed.Grid.DataCell dataCell3;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.ColumnManagerCell columnManagerCell1;
		private Xceed.Grid.ColumnManagerCell columnManagerCell2;
		private Xceed.Grid.ColumnManagerCell columnManagerCell3;
		/// <summary>
		/// valueRow2 through valueRow5 hold the designation, DN/NPS, PN/PR and facing rows in that
		/// order.
		/// </summary>
		private Xceed.Grid.ValueRow valueRow2;
		private Xceed.Grid.ValueCell cellBottomDesignation_LineNumber;
		private Xceed.Grid.ValueCell cellBottomDesignation_Prompt;
		private Xceed.Grid.ValueCell cellBottomDesignation_Value;
		private Xceed.Grid.ValueRow valueRow3;
		private Xceed.Grid.ValueCell cellBottomDnNps_LineNumber;
		private Xceed.Grid.ValueCell cellBottomDnNps_Prompt;
		private Xceed.Grid.ValueCell cellBottomDnNps_Value;
		private Xceed.Grid.ValueRow valueRow4;
		private Xceed.Grid.ValueCell cellBottomPnPr_LineNumber;
		private Xceed.Grid.ValueCell cellBottomPnPr_Prompt;
		private Xceed.Grid.ValueCell cellBottomPnPr_Value;
		private Xceed.Grid.ValueRow valueRow5;
		private Xceed.Grid.ValueCell cellBottomFacing_LineNumber;
		private Xceed.Grid.ValueCell cellBottomFacing_Prompt;
		private Xceed.Grid.ValueCell cellBottomFacing_Value;

		#endregion // Component Designer code
	}
}
