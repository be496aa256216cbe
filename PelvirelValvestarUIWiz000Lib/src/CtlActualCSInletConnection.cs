/*
 * Shows the selected valve's inlet connection, cast to a clean service connection, as grid footer
 * rows for pipe standard, designation, DN/NPS, code and PN/PR, plus a read-only information row.
 * The wizard calls PopulateData to refresh the prompt texts and bind each value cell to a property
 * of the connection through StringBindingController, with the DN cell also tied to the DN editor.
 * UnBindData then copies cell values back when they differ and releases those bindings, so the two
 * calls are meant to be paired. The _wizardData field set on populate is the only state the two
 * share. Resizing spreads the prompt and value columns and clears the scroll bars, both on size
 * changes and after each populate.
 */
#region Imports

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Xceed.Grid;

using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.DAL.Designations;
using Pelvirel.Valvestar.Core.Valves.Connections;

using Pelvirel.Valvestar.UI.Wizard;
using Pelvirel.Valvestar.UI.Components;




#endregion

namespace Pelvirel.Valvestar.UI.Wiz000Lib {
	#region Real-> Actual CtlActualCSInletConnection
	/// <summary>
	/// Wizard page that shows the selected valve's inlet connection as five editable grid rows plus
	/// a read-only information row, bound to a CleanServiceConnection.
	/// </summary>
	public class CtlActualCSInletConnection : CtlWithProcessWizardData {

		#region Fields
		// wizard data
		private Wiz000WizardData _wizardData;

		#endregion

		#region Constructor

		/// <summary>
		/// Xceed components are registered before InitializeComponent because the designer code
		/// builds Xceed grid, row and cell objects.
		/// </summary>
		public CtlActualCSInletConnection() {

			// Ensure Xceed componets are already registered
			Utils.RegisterXceedComponents();

			// Besides building the grid, this hooks gridBottom_Resize to both Resize and
			// ClientSizeChanged.
			InitializeComponent();
		}
		#endregion

		#region Events Handlers
		/// <summary>
		/// Sender and event arguments are ignored, so PopulateData can call this directly with this
		/// and EventArgs.Empty.
		/// </summary>
		private void gridBottom_Resize(object sender, System.EventArgs e) {
			// Spreads the width over the prompt and value columns; also runs on ClientSizeChanged
			// and from PopulateData.
			Utils.ResizeGridColumns(gridBottom, columnBottomPrompt.VisibleIndex, columnBottomValue.VisibleIndex);
			// The scroll bar setting is switched to forced vertical and back, so the grid always
			// ends with no scroll bars.
			gridBottom.ScrollBars = Xceed.Grid.GridScrollBars.ForcedVertical;
			gridBottom.ScrollBars = Xceed.Grid.GridScrollBars.None;
		}
		#endregion

		#region BaseWizardPageControl Methods

		//--- Populate Page controls with data
		public override void PopulateData(IWizardData wizardData) {
			
			// Any other wizard data type leaves the page unchanged and _wizardData unset, so
			// UnBindData then does nothing.
			if (wizardData != null && wizardData is Wiz000WizardData) {
				// UnBindData finds the connection to unbind only through this reference, so unbind
				// before populating with different wizard data.
				_wizardData = (Wiz000WizardData)wizardData;

				// Set cell text of those cells that need to change it due to measument system change.
				Utils.GetSymbolDesignationText(DesignationNumbers.PipingStandardCode, cellBottomPipeStandard_LineNumber, cellBottomPipeStandard_Prompt, null, _wizardData.Sizing);
				// Prompts and line numbers are refreshed on every populate because their text
				// depends on the sizing's measurement system.
				Utils.GetSymbolDesignationText(DesignationNumbers.Designation, cellBottomDesignation_LineNumber, cellBottomDesignation_Prompt, null, _wizardData.Sizing);
				Utils.GetSymbolDesignationText(DesignationNumbers.DnNpsCode, cellBottomDnNps_LineNumber, cellBottomDnNps_Prompt, null, _wizardData.Sizing);
				Utils.GetSymbolDesignationText(DesignationNumbers.PnPrCode, cellBottomPnPr_LineNumber, cellBottomPnPr_Prompt, null, _wizardData.Sizing);
				// The code row takes its line number and prompt from CodeKey, replacing the
				// designer prompt "code".
				Utils.GetSymbolDesignationText(DesignationNumbers.CodeKey, cellCode_LineNumber, cellCode_Prompt, null, _wizardData.Sizing);

				// Bind cells to data
				if (_wizardData.SelectedValve != null && _wizardData.SelectedValve.InletConnection != null) {
					// The cast throws InvalidCastException if the inlet connection is not a
					// CleanServiceConnection; a null connection leaves the cells unbound.
					CleanServiceConnection csConn = (CleanServiceConnection)_wizardData.SelectedValve.InletConnection;
					
					// Bind cells to Inlet data
					StringBindingController.Bind(cellBottomPipeStandard_Value, csConn.PipeStandard, "Text");
					// Designation and Code bind on the connection itself, while pipe standard, DN
					// and PN bind on its sub-objects; UnBindData compares and writes back along
					// these same paths.
					StringBindingController.Bind(cellBottomDesignation_Value, csConn, "Designation");
					// The DN cell is also attached to the DN editor below, so both must be undone
					// together in UnBindData.
					StringBindingController.Bind(cellBottomDnNps_Value, csConn.DN, "Display");
					StringBindingController.Bind(cellCode_Value, csConn, "Code");
					// The PN/PR cell shows the PN object's Value text, not a number.
					StringBindingController.Bind(cellBottomPnPr_Value, csConn.PN, "Value");

					// Bind DN editor
					UserControlDNEditor.BindToCell(cellBottomDnNps_Value, csConn.DN);

					// Bind Information
					rowInformation.NoGroupText = csConn.Information;
				}

				// Force call to resize.
				gridBottom_Resize(this, System.EventArgs.Empty);
			}

		}

		/// <summary>
		/// Pushes any cell values the bindings have not yet written back, then releases every
		/// binding made in PopulateData.
		/// </summary>
		public override void UnBindData() {

			// Nothing to write back or unbind when no valve or inlet connection is selected.
			if (_wizardData != null && _wizardData.SelectedValve != null && _wizardData.SelectedValve.InletConnection != null) {

				// The connection is read again from the wizard data, so if the selected valve
				// changed after populate, the write-back below goes to the current connection
				// rather than the one that was bound.
				CleanServiceConnection csConn = (CleanServiceConnection)_wizardData.SelectedValve.InletConnection;

				// Set data from control again, we must sure that cells are correctly unbinded, as they may
				// not be if focus is no lost when form is validated.
				if (
					cellBottomDesignation_Value.Value.ToString() != csConn.Designation
					|| cellBottomDnNps_Value.Value.ToString() != csConn.DN.Display
					|| cellCode_Value.Value.ToString() != csConn.Code
					|| cellBottomPnPr_Value.Value.ToString() != csConn.PN.Value
					|| cellBottomPipeStandard_Value.Value.ToString() != csConn.PipeStandard.Text
				) {
					// If any one of the five values differs, all five are written, so every cell
					// value overwrites the model.
					csConn.PipeStandard.Text = cellBottomPipeStandard_Value.Value.ToString();
					// Each cell's Value is turned to text both in the comparison and here. For
					// example, if only the code cell changed from "A" to "B", all five writes run
					// and the four unchanged cells write back their equal text.
					csConn.Designation = cellBottomDesignation_Value.Value.ToString();
					csConn.DN.Display = cellBottomDnNps_Value.Value.ToString();
					csConn.Code = cellCode_Value.Value.ToString();
					csConn.PN.Value = cellBottomPnPr_Value.Value.ToString();
				}

				// Unbind cells
				StringBindingController.UnBind(cellBottomPipeStandard_Value);
				// Every cell bound in PopulateData must be unbound here, or a later populate
				// stacks bindings on the same cell.
				StringBindingController.UnBind(cellBottomDesignation_Value);
				// The DN cell is released from the string binding here and from the DN editor just
				// below.
				StringBindingController.UnBind(cellBottomDnNps_Value);
				StringBindingController.UnBind(cellCode_Value);
				StringBindingController.UnBind(cellBottomPnPr_Value);

				// Unbind DN editor
				UserControlDNEditor.UnBind(cellBottomDnNps_Value);

			}
		}
		#endregion

		#region Windows Forms Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			// Designer pattern: managed components are released only on explicit disposal, never
			// from the finalizer.
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			// The Windows Forms base Dispose also disposes the child controls in Controls, which
			// include gridBottom.
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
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
			this.rowBottomPipeStandard = new Xceed.Grid.ValueRow();
			this.cellBottomPipeStandard_LineNumber = new Xceed.Grid.ValueCell();
			this.cellBottomPipeStandard_Prompt = new Xceed.Grid.ValueCell();
			this.cellBottomPipeStandard_Value = new Xceed.Grid.ValueCell();
			this.rowBottomDesignation = new Xceed.Grid.ValueRow();
			this.cellBottomDesignation_LineNumber = new Xceed.Grid.ValueCell();
			this.cellBottomDesignation_Prompt = new Xceed.Grid.ValueCell();
			this.cellBottomDesignation_Value = new Xceed.Grid.ValueCell();
			this.rowBottomDN = new Xceed.Grid.ValueRow();
			this.cellBottomDnNps_LineNumber = new Xceed.Grid.ValueCell();
			this.cellBottomDnNps_Prompt = new Xceed.Grid.ValueCell();
			this.cellBottomDnNps_Value = new Xceed.Grid.ValueCell();
			this.rowCode = new Xceed.Grid.ValueRow();
			this.cellCode_LineNumber = new Xceed.Grid.ValueCell();
			this.cellCode_Prompt = new Xceed.Grid.ValueCell();
			this.cellCode_Value = new Xceed.Grid.ValueCell();
			this.rowBottomPn = new Xceed.Grid.ValueRow();
			this.cellBottomPnPr_LineNumber = new Xceed.Grid.ValueCell();
			this.cellBottomPnPr_Prompt = new Xceed.Grid.ValueCell();
			this.cellBottomPnPr_Value = new Xceed.Grid.ValueCell();
			this.rowInformation = new Xceed.Grid.GroupByRow();
			this.valueCell1 = new Xceed.Grid.ValueCell();
			this.valueCell2 = new Xceed.Grid.ValueCell();
			this.valueCell3 = new Xceed.Grid.ValueCell();
			((System.ComponentModel.ISupportInitialize)(this.gridBottom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowBottomPipeStandard)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowBottomDesignation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowBottomDN)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowBottomPn)).BeginInit();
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
			this.gridBottom.FixedColumnSplitter.Visible = false;
			this.gridBottom.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridBottom.FooterRows.Add(this.rowBottomPipeStandard);
			this.gridBottom.FooterRows.Add(this.rowBottomDesignation);
			this.gridBottom.FooterRows.Add(this.rowBottomDN);
			this.gridBottom.FooterRows.Add(this.rowCode);
			this.gridBottom.FooterRows.Add(this.rowBottomPn);
			this.gridBottom.FooterRows.Add(this.rowInformation);
			this.gridBottom.Location = new System.Drawing.Point(0, 0);
			this.gridBottom.Margin = new System.Windows.Forms.Padding(0);
			this.gridBottom.MinimumSize = new System.Drawing.Size(200, 100);
			this.gridBottom.Name = "gridBottom";
			this.gridBottom.RowSelectorPane.Visible = false;
			this.gridBottom.RowSelectorPane.Width = 10;
			this.gridBottom.SelectionMode = System.Windows.Forms.SelectionMode.None;
			this.gridBottom.SingleClickEdit = true;
			this.gridBottom.Size = new System.Drawing.Size(389, 256);
			this.gridBottom.TabIndex = 4;
			this.gridBottom.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.gridBottom.Resize += new System.EventHandler(this.gridBottom_Resize);
			this.gridBottom.ClientSizeChanged += new System.EventHandler(this.gridBottom_Resize);
			// 
			// columnBottomLineNumber
			// 
			this.columnBottomLineNumber.VisibleIndex = 0;
			this.columnBottomLineNumber.Width = 35;
			this.columnBottomLineNumber.Initialize("column1", typeof(string));
			// 
			// columnBottomPrompt
			// 
			this.columnBottomPrompt.VisibleIndex = 1;
			this.columnBottomPrompt.Width = 95;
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
			this.dataRow1.MinHeight = 0;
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
			// rowBottomPipeStandard
			// 
			this.rowBottomPipeStandard.AutoHeightMode = Xceed.Grid.AutoHeightMode.Minimize;
			this.rowBottomPipeStandard.BackColor = System.Drawing.SystemColors.Window;
			this.rowBottomPipeStandard.Cells.Add(this.cellBottomPipeStandard_LineNumber);
			this.rowBottomPipeStandard.Cells.Add(this.cellBottomPipeStandard_Prompt);
			this.rowBottomPipeStandard.Cells.Add(this.cellBottomPipeStandard_Value);
			this.rowBottomPipeStandard.MinHeight = 21;
			this.cellBottomPipeStandard_LineNumber.CanBeCurrent = false;
			this.cellBottomPipeStandard_LineNumber.ReadOnly = true;
			this.cellBottomPipeStandard_LineNumber.Initialize("column1");
			this.cellBottomPipeStandard_Prompt.CanBeCurrent = false;
			this.cellBottomPipeStandard_Prompt.ReadOnly = true;
			this.cellBottomPipeStandard_Prompt.Value = "Pipe standard";
			this.cellBottomPipeStandard_Prompt.Initialize("column2");
			this.cellBottomPipeStandard_Value.Initialize("column3");
			// 
			// rowBottomDesignation
			// 
			this.rowBottomDesignation.AutoHeightMode = Xceed.Grid.AutoHeightMode.Minimize;
			this.rowBottomDesignation.BackColor = System.Drawing.SystemColors.Window;
			this.rowBottomDesignation.Cells.Add(this.cellBottomDesignation_LineNumber);
			this.rowBottomDesignation.Cells.Add(this.cellBottomDesignation_Prompt);
			this.rowBottomDesignation.Cells.Add(this.cellBottomDesignation_Value);
			this.rowBottomDesignation.MinHeight = 21;
			this.cellBottomDesignation_LineNumber.CanBeCurrent = false;
			this.cellBottomDesignation_LineNumber.ReadOnly = true;
			this.cellBottomDesignation_LineNumber.Initialize("column1");
			this.cellBottomDesignation_Prompt.CanBeCurrent = false;
			this.cellBottomDesignation_Prompt.ReadOnly = true;
			this.cellBottomDesignation_Prompt.Value = "Designation";
			this.cellBottomDesignation_Prompt.Initialize("column2");
			this.cellBottomDesignation_Value.Initialize("column3");
			// 
			// rowBottomDN
			// 
			this.rowBottomDN.AutoHeightMode = Xceed.Grid.AutoHeightMode.Minimize;
			this.rowBottomDN.BackColor = System.Drawing.SystemColors.Window;
			this.rowBottomDN.Cells.Add(this.cellBottomDnNps_LineNumber);
			this.rowBottomDN.Cells.Add(this.cellBottomDnNps_Prompt);
			this.rowBottomDN.Cells.Add(this.cellBottomDnNps_Value);
			this.rowBottomDN.MinHeight = 21;
			this.cellBottomDnNps_LineNumber.CanBeCurrent = false;
			this.cellBottomDnNps_LineNumber.ReadOnly = true;
			this.cellBottomDnNps_LineNumber.Initialize("column1");
			this.cellBottomDnNps_Prompt.CanBeCurrent = false;
			this.cellBottomDnNps_Prompt.ReadOnly = true;
			this.cellBottomDnNps_Prompt.Value = "DN / NPS";
			this.cellBottomDnNps_Prompt.Initialize("column2");
			this.cellBottomDnNps_Value.Initialize("column3");
			// 
			// rowCode
			// 
			this.rowCode.AutoHeightMode = Xceed.Grid.AutoHeightMode.Minimize;
			this.rowCode.BackColor = System.Drawing.SystemColors.Window;
			this.rowCode.Cells.Add(this.cellCode_LineNumber);
			this.rowCode.Cells.Add(this.cellCode_Prompt);
			this.rowCode.Cells.Add(this.cellCode_Value);
			this.rowCode.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.rowCode.MinHeight = 21;
			this.cellCode_LineNumber.CanBeCurrent = false;
			this.cellCode_LineNumber.ReadOnly = true;
			this.cellCode_LineNumber.Initialize("column1");
			this.cellCode_Prompt.CanBeCurrent = false;
			this.cellCode_Prompt.ReadOnly = true;
			this.cellCode_Prompt.Value = "code";
			this.cellCode_Prompt.Initialize("column2");
			this.cellCode_Value.Initialize("column3");
			// 
			// rowBottomPn
			// 
			this.rowBottomPn.AutoHeightMode = Xceed.Grid.AutoHeightMode.Minimize;
			this.rowBottomPn.BackColor = System.Drawing.SystemColors.Window;
			this.rowBottomPn.Cells.Add(this.cellBottomPnPr_LineNumber);
			this.rowBottomPn.Cells.Add(this.cellBottomPnPr_Prompt);
			this.rowBottomPn.Cells.Add(this.cellBottomPnPr_Value);
			this.rowBottomPn.MinHeight = 21;
			this.cellBottomPnPr_LineNumber.CanBeCurrent = false;
			this.cellBottomPnPr_LineNumber.ReadOnly = true;
			this.cellBottomPnPr_LineNumber.Initialize("column1");
			this.cellBottomPnPr_Prompt.CanBeCurrent = false;
			this.cellBottomPnPr_Prompt.ReadOnly = true;
			this.cellBottomPnPr_Prompt.Value = "PN / PR";
			this.cellBottomPnPr_Prompt.Initialize("column2");
			this.cellBottomPnPr_Value.Initialize("column3");
			// 
			// rowInformation
			// 
			this.rowInformation.AutoHeightMode = Xceed.Grid.AutoHeightMode.Minimize;
			this.rowInformation.BackColor = System.Drawing.SystemColors.Window;
			this.rowInformation.CellBackColor = System.Drawing.SystemColors.Window;
			this.rowInformation.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.rowInformation.MaxHeight = 100;
			this.rowInformation.MinHeight = 21;
			this.rowInformation.NoGroupText = "-";
			this.rowInformation.ReadOnly = true;
			this.rowInformation.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.valueCell1.CanBeCurrent = false;
			this.valueCell1.ReadOnly = true;
			this.valueCell2.CanBeCurrent = false;
			this.valueCell2.ReadOnly = true;
			this.valueCell2.Value = "PN / PR";
			// 
			// CtlActualCSInletConnection
			// 
			this.Controls.Add(this.gridBottom);
			this.Name = "CtlActualCSInletConnection";
			this.Size = new System.Drawing.Size(389, 256);
			((System.ComponentModel.ISupportInitialize)(this.gridBottom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowBottomPipeStandard)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowBottomDesignation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowBottomDN)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowBottomPn)).EndInit();
			this.ResumeLayout(false);

		}
		/// <summary>
		/// The grid shows no data rows: the data row template and the column header row have zero
		/// height, and every visible row is a footer row.
		/// </summary>
		private GridControl gridBottom;
		private Column columnBottomLineNumber;
		private Column columnBottomPrompt;
		private Column columnBottomValue;
		private Xceed.Grid.DataRow dataRow1;
		private DataCell dataCell1;
		private DataCell dataCell2;
		private DataCell dataCell3;
		private ColumnManagerRow columnManagerRow1;
		private ColumnManagerCell columnManagerCell1;
		private ColumnManagerCell columnManagerCell2;
		private ColumnManagerCell columnManagerCell3;
		/// <summary>
		/// Each value row has three cells in column order: a line number and a prompt, both
		/// read-only and never current, then the editable value cell that PopulateData binds.
		/// </summary>
		private ValueRow rowBottomPipeStandard;
		private ValueCell cellBottomPipeStandard_LineNumber;
		private ValueCell cellBottomPipeStandard_Prompt;
		private ValueCell cellBottomPipeStandard_Value;
		private ValueRow rowBottomDesignation;
		private ValueCell cellBottomDesignation_LineNumber;
		private ValueCell cellBottomDesignation_Prompt;
		private ValueCell cellBottomDesignation_Value;
		private ValueRow rowBottomDN;
		private ValueCell cellBottomDnNps_LineNumber;
		private ValueCell cellBottomDnNps_Prompt;
		private ValueCell cellBottomDnNps_Value;
		private ValueRow rowBottomPn;
		private ValueCell cellBottomPnPr_LineNumber;
		private ValueCell cellBottomPnPr_Prompt;
		private ValueCell cellBottomPnPr_Value;
		/// <summary>
		/// A group-by row is used so NoGroupText can show the connection's information text; it
		/// reads "-" until populated and grows to at most 100 pixels high.
		/// </summary>
		private GroupByRow rowInformation;
		private ValueCell valueCell1;
		private ValueCell valueCell2;
		private ValueCell valueCell3;
		private ValueRow rowCode;
		private ValueCell cellCode_LineNumber;
		private ValueCell cellCode_Prompt;
		private ValueCell cellCode_Value;
		#endregion
	}
	#endregion
}
