/*
 * Shows the selected valve's flanged inlet connection in an Xceed grid as four editable rows:
 * designation, DN/NPS, PN/PR and flange facing. PopulateData stores the wizard data, fills each
 * row's line-number and prompt cells from a designation number, and binds each value cell to one
 * part of the inlet connection. UnBindData depends on the data stored by PopulateData: it copies
 * the cell values back to the connection and then releases the bindings. Any resize of the grid
 * recomputes its column widths and height.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid;
using Pelvirel.Valvestar.Core.DAL.Designations;
using Pelvirel.Valvestar.Core.Valves.Connections;
using Pelvirel.Valvestar.UI.Components;
using Pelvirel.Valvestar.UI.Wizard;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
	public class CtlActualFlangedInletConnection : CtlWithProcessWizardData
	{
		/// <summary>
		/// Set only by PopulateData; until then UnBindData does nothing.
		/// </summary>
		private Wiz000WizardData _wizardData;
		private System.ComponentModel.IContainer components;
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

		public CtlActualFlangedInletConnection()
		{
			// Runs before InitializeComponent, which creates the Xceed grid, columns and rows.
			Utils.RegisterXceedComponents();
			InitializeComponent();
		}

		/// <summary>
		/// Wired to both Resize and ClientSizeChanged, and also called directly by PopulateData so
		/// the grid fits freshly bound content. Widths are computed around the value column's
		/// visible index, which is 2.
		/// </summary>
		private void gridBottom_Resize(object sender, EventArgs e)
		{
			Utils.ResizeGridColumns(gridBottom, columnBottomValue.VisibleIndex);
			Utils.SetActualGridHeight(gridBottom);
			gridBottom.ScrollBars = GridScrollBars.Both;
			// Scroll bars are switched to both and then back off, so the grid ends with none.
			gridBottom.ScrollBars = GridScrollBars.None;
		}

		public override void PopulateData(IWizardData wizardData)
		{
			// Any other IWizardData type is ignored, leaving earlier bindings and the stored data
			// untouched.
			if (wizardData != null && wizardData is Wiz000WizardData)
			{
				_wizardData = (Wiz000WizardData)wizardData;
				// With no valve or no inlet connection, the rows keep their current contents, but
				// the grid is still resized.
				if (_wizardData.SelectedValve != null
					&& _wizardData.SelectedValve.InletConnection != null)
				{
					// Each designation number fills the line-number and prompt cells of one row.
					// The sizing data is passed as well.
					Utils.GetSymbolDesignationText(DesignationNumbers.Vw_1303,
						cellBottomDesignation_LineNumber, cellBottomDesignation_Prompt,
						null, _wizardData.Sizing);
					Utils.GetSymbolDesignationText(DesignationNumbers.Vw_1304, cellBottomDnNps_LineNumber,
						cellBottomDnNps_Prompt, null, _wizardData.Sizing);
					Utils.GetSymbolDesignationText(DesignationNumbers.Vw_1305, cellBottomPnPr_LineNumber,
						cellBottomPnPr_Prompt, null, _wizardData.Sizing);
					Utils.GetSymbolDesignationText(DesignationNumbers.Vw_1306,
						cellBottomFacing_LineNumber, cellBottomFacing_Prompt,
						null, _wizardData.Sizing);

					// A connection that is not a FlangedConnection makes this cast throw.
					var inletConnection = (FlangedConnection)_wizardData.SelectedValve.InletConnection;
					StringBindingController.Bind(cellBottomDesignation_Value, inletConnection.Code, "Text");
					StringBindingController.Bind(cellBottomDnNps_Value, inletConnection.DN, "Display");
					StringBindingController.Bind(cellBottomPnPr_Value, inletConnection.PN, "Value");
					StringBindingController.Bind(cellBottomFacing_Value, inletConnection, "Facing");
					// The DN cell gets a DN editor in addition to its string binding.
					UserControlDNEditor.BindToCell(cellBottomDnNps_Value, inletConnection.DN);
				}
				gridBottom_Resize(this, EventArgs.Empty);
			}
		}

		public override void UnBindData()
		{
			if (_wizardData != null
				&& _wizardData.SelectedValve != null
				&& _wizardData.SelectedValve.InletConnection != null)
			{
				var inletConnection = (FlangedConnection)_wizardData.SelectedValve.InletConnection;
				// If any one of the four values differs, all four are written back. For example, a
				// change to facing alone still reassigns code, DN and PN from their cells.
				if ((cellBottomDesignation_Value.Value).ToString() != inletConnection.Code.Text
					|| (cellBottomDnNps_Value.Value).ToString() != inletConnection.DN.Display
					|| (cellBottomPnPr_Value.Value).ToString() != inletConnection.PN.Value
					|| (cellBottomFacing_Value.Value).ToString() != inletConnection.Facing)
				{
					inletConnection.Code.Text = (cellBottomDesignation_Value.Value).ToString();
					inletConnection.DN.Display = (cellBottomDnNps_Value.Value).ToString();
					inletConnection.PN.Value = (cellBottomPnPr_Value.Value).ToString();
					inletConnection.Facing = (cellBottomFacing_Value.Value).ToString();
				}

				// Unbinding comes after the write-back, so the cells still hold the edited values
				// when they are read.
				StringBindingController.UnBind(cellBottomDesignation_Value);
				StringBindingController.UnBind(cellBottomDnNps_Value);
				StringBindingController.UnBind(cellBottomPnPr_Value);
				StringBindingController.UnBind(cellBottomFacing_Value);
				UserControlDNEditor.UnBind(cellBottomDnNps_Value);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds three columns of widths 35, 100 and 203, a hidden zero-height header, and a
		/// zero-height data row template. It adds four footer rows whose line-number and prompt
		/// cells are read-only and cannot become current, so only the value column can be edited.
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
			this.gridBottom.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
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
			this.dataCell1.Initialize("column1");
			this.dataCell2.Initialize("column2");
			this.dataCell3.Initialize("column3");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.Cells.Add(this.columnManagerCell1);
			this.columnManagerRow1.Cells.Add(this.columnManagerCell2);
			this.columnManagerRow1.Cells.Add(this.columnManagerCell3);
			this.columnManagerRow1.Height = 0;
			this.columnManagerRow1.Visible = false;
			this.columnManagerCell1.Initialize("column1");
			this.columnManagerCell2.Initialize("column2");
			this.columnManagerCell3.Initialize("column3");
			// 
			// valueRow2
			// 
			this.valueRow2.AutoHeightMode = Xceed.Grid.AutoHeightMode.ShowCompleteCell;
			this.valueRow2.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow2.Cells.Add(this.cellBottomDesignation_LineNumber);
			this.valueRow2.Cells.Add(this.cellBottomDesignation_Prompt);
			this.valueRow2.Cells.Add(this.cellBottomDesignation_Value);
			this.valueRow2.MinHeight = 21;
			this.cellBottomDesignation_LineNumber.CanBeCurrent = false;
			this.cellBottomDesignation_LineNumber.ReadOnly = true;
			this.cellBottomDesignation_LineNumber.Initialize("column1");
			this.cellBottomDesignation_Prompt.CanBeCurrent = false;
			this.cellBottomDesignation_Prompt.ReadOnly = true;
			this.cellBottomDesignation_Prompt.Value = "Designation";
			this.cellBottomDesignation_Prompt.Initialize("column2");
			this.cellBottomDesignation_Value.Initialize("column3");
			// 
			// valueRow3
			// 
			this.valueRow3.AutoHeightMode = Xceed.Grid.AutoHeightMode.ShowCompleteCell;
			this.valueRow3.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow3.Cells.Add(this.cellBottomDnNps_LineNumber);
			this.valueRow3.Cells.Add(this.cellBottomDnNps_Prompt);
			this.valueRow3.Cells.Add(this.cellBottomDnNps_Value);
			this.valueRow3.MinHeight = 21;
			this.cellBottomDnNps_LineNumber.CanBeCurrent = false;
			this.cellBottomDnNps_LineNumber.ReadOnly = true;
			this.cellBottomDnNps_LineNumber.Initialize("column1");
			this.cellBottomDnNps_Prompt.CanBeCurrent = false;
			this.cellBottomDnNps_Prompt.ReadOnly = true;
			this.cellBottomDnNps_Prompt.Value = "DN / NPS";
			this.cellBottomDnNps_Prompt.Initialize("column2");
			this.cellBottomDnNps_Value.Initialize("column3");
			// 
			// valueRow4
			// 
			this.valueRow4.AutoHeightMode = Xceed.Grid.AutoHeightMode.ShowCompleteCell;
			this.valueRow4.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow4.Cells.Add(this.cellBottomPnPr_LineNumber);
			this.valueRow4.Cells.Add(this.cellBottomPnPr_Prompt);
			this.valueRow4.Cells.Add(this.cellBottomPnPr_Value);
			this.valueRow4.MinHeight = 21;
			this.cellBottomPnPr_LineNumber.CanBeCurrent = false;
			this.cellBottomPnPr_LineNumber.ReadOnly = true;
			this.cellBottomPnPr_LineNumber.Initialize("column1");
			this.cellBottomPnPr_Prompt.CanBeCurrent = false;
			this.cellBottomPnPr_Prompt.ReadOnly = true;
			this.cellBottomPnPr_Prompt.Value = "PN / PR";
			this.cellBottomPnPr_Prompt.Initialize("column2");
			this.cellBottomPnPr_Value.Initialize("column3");
			// 
			// valueRow5
			// 
			this.valueRow5.AutoHeightMode = Xceed.Grid.AutoHeightMode.ShowCompleteCell;
			this.valueRow5.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow5.Cells.Add(this.cellBottomFacing_LineNumber);
			this.valueRow5.Cells.Add(this.cellBottomFacing_Prompt);
			this.valueRow5.Cells.Add(this.cellBottomFacing_Value);
			this.valueRow5.MinHeight = 21;
			this.cellBottomFacing_LineNumber.CanBeCurrent = false;
			this.cellBottomFacing_LineNumber.ReadOnly = true;
			this.cellBottomFacing_LineNumber.Initialize("column1");
			this.cellBottomFacing_Prompt.CanBeCurrent = false;
			this.cellBottomFacing_Prompt.ReadOnly = true;
			this.cellBottomFacing_Prompt.Value = "Flange facing";
			this.cellBottomFacing_Prompt.Initialize("column2");
			this.cellBottomFacing_Value.Initialize("column3");
			// 
			// CtlActualFlangedInletConnection
			// 
			this.Controls.Add(this.gridBottom);
			this.Name = "CtlActualFlangedInletConnection";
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
	}
}
