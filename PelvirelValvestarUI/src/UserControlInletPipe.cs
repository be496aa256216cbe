/*
 * Shows the inlet-pipe results of one sizing in a grid, one header row per quantity, each with
 * number, designation, symbol, value and unit cells. A caller first sets Sizing and then calls
 * IBaseView.Update, which moves onto the UI thread and runs PopulateForm only when a sizing is
 * present. PopulateForm binds each value/unit cell pair to an InletLine quantity through the unit
 * controller and fills the label cells from designation numbers. It then registers the same
 * numbers with the comments controller, hides or shows the liquid-only H row, and sets the
 * parent's height to the rows shown. The Resize handler rescales the columns to the grid width.
 */
namespace Pelvirel.Valvestar.UI
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Pelvirel.Valvestar.Core;
	using Pelvirel.Valvestar.Core.Controllers;
	using Xceed.Grid;
	using Pelvirel.Valvestar.UI.Components;
	using Pelvirel.Valvestar.Rules;
	using Pelvirel.Valvestar.Core.Pipes;
	using Pelvirel.Valvestar.Core.DAL.Designations;
	using Pelvirel.Valvestar.Core.Sizings;
	using System.ComponentModel;
	using Pelvirel.Valvestar.UI.Wiz000Lib;
	using Pelvirel.Valvestar.Core.Views;

	/// <summary>
	/// Panel that lists the inlet pipe results of a sizing as grid rows of value, unit, symbol and
	/// designation number, with the H row shown only for liquids.
	/// </summary>
	public class UserControlInletPipe : UserControl, ISizingView, IBaseView
	{
		/// <summary>
		/// Stays null until the Sizing setter runs; while it is null, Update leaves the grid as it
		/// is.
		/// </summary>
		private Pelvirel.Valvestar.Core.Sizings.Sizing _currentSizing = null;
		/// <summary>
		/// Holds one fixed group-by caption row and 15 header ValueRows in display order. The
		/// values sit in these header rows, and the height formula in PopulateForm counts them.
		/// </summary>
		private Xceed.Grid.GridControl gridControlInletPipe;
		/// <summary>
		/// Designation column, read-only, at visible index 1. Its index is passed to the resize
		/// helper.
		/// </summary>
		private Xceed.Grid.Column column3;
		private Xceed.Grid.Column column4;
		private Xceed.Grid.Column column5;
		/// <summary>
		/// Symbol column ("Letter"), at visible index 2 between the designation and the value.
		/// </summary>
		private Xceed.Grid.Column column1;
		/// <summary>
		/// Data row template with one cell per column. The name passed to each cell's Initialize
		/// must match its column's Initialize name.
		/// </summary>
		private Xceed.Grid.DataRow dataRow1;
		private Xceed.Grid.DataCell celldataRow1Fieldname;
		private Xceed.Grid.DataCell celldataRow1Fieldvalue;
		private Xceed.Grid.DataCell celldataRow1column5;
		private Xceed.Grid.DataCell celldataRow1column1;
		/// <summary>
		/// Inlet diameter row; its label cell is the field named cellLabelP0.
		/// </summary>
		private Xceed.Grid.ValueRow valueRow6;
		private Xceed.Grid.ValueCell cellLabelP0;
		private Xceed.Grid.ValueCell cellValueDiameter;
		private Xceed.Grid.ValueCell cellUnitDiameter;
		private Xceed.Grid.ValueCell cellvalueRow6column1;
		private Xceed.Grid.ValueRow valueRow13;
		private Xceed.Grid.ValueCell cellvalueRow13Fieldname;
		private Xceed.Grid.ValueCell cellValueK;
		private Xceed.Grid.ValueCell cellUnitK;
		private Xceed.Grid.ValueCell cellvalueRow13column1;
		private Xceed.Grid.ValueRow valueRow1;
		private Xceed.Grid.ValueCell cellvalueRow1Fieldname;
		private Xceed.Grid.ValueCell cellValueLambda;
		private Xceed.Grid.ValueCell cellUnitLambda;
		private Xceed.Grid.ValueCell cellvalueRow1column1;
		private Xceed.Grid.ValueRow valueRow5;
		private Xceed.Grid.ValueCell cellvalueRow10Fieldname;
		private Xceed.Grid.ValueCell cellValueZeta;
		private Xceed.Grid.ValueCell cellUnitZeta;
		private Xceed.Grid.ValueCell cellvalueRow5column1;
		/// <summary>
		/// Row for the resistance of other fittings; its label cell is the field named
		/// cellLabelOverpressure.
		/// </summary>
		private Xceed.Grid.ValueRow valueRow7;
		private Xceed.Grid.ValueCell cellLabelOverpressure;
		private Xceed.Grid.ValueCell cellValueZetaOther;
		private Xceed.Grid.ValueCell cellUnitZetaOther;
		private Xceed.Grid.ValueCell cellvalueRow7column1;
		private Xceed.Grid.ValueRow valueRow2;
		private Xceed.Grid.ValueCell cellvalueRow2Fieldname;
		private Xceed.Grid.ValueCell cellValueZetaComplete;
		private Xceed.Grid.ValueCell cellUnitZetaComplete;
		private Xceed.Grid.ValueCell cellvalueRow2column1;
		private Xceed.Grid.ValueRow valueRow14;
		private Xceed.Grid.ValueCell cellvalueRow14Fieldname;
		private Xceed.Grid.ValueCell cellValueZetaPermitted;
		private Xceed.Grid.ValueCell cellUnitZetaPermitted;
		private Xceed.Grid.ValueCell cellvalueRow14column1;
		/// <summary>
		/// Pressure loss row; its label cell is the field named cellLabelFlow.
		/// </summary>
		private Xceed.Grid.ValueRow valueRow8;
		private Xceed.Grid.ValueCell cellLabelFlow;
		private Xceed.Grid.ValueCell cellValuePressureLoss;
		private Xceed.Grid.ValueCell cellUnitPressureLoss;
		private Xceed.Grid.ValueCell cellvalueRow8column1;
		private Xceed.Grid.ValueRow valueRow3;
		private Xceed.Grid.ValueCell cellvalueRow3Fieldname;
		private Xceed.Grid.ValueCell cellValuePressureLossPaf;
		private Xceed.Grid.ValueCell cellUnitPressureLossPaf;
		private Xceed.Grid.ValueCell cellvalueRow3column1;
		/// <summary>
		/// Allowed pressure loss row; its label cell is the field named cellNameVolumeflowStd.
		/// </summary>
		private Xceed.Grid.ValueRow valueRow4;
		private Xceed.Grid.ValueCell cellNameVolumeflowStd;
		private Xceed.Grid.ValueCell cellValuePressureLossAllowed;
		private Xceed.Grid.ValueCell cellUnitPressureLossAllowed;
		private Xceed.Grid.ValueCell cellvalueRow4column1;
		private Xceed.Grid.ValueRow valueRow9;
		private Xceed.Grid.ValueCell cellvalueRow9Fieldname;
		private Xceed.Grid.ValueCell cellValueLength;
		private Xceed.Grid.ValueCell cellUnitLength;
		private Xceed.Grid.ValueCell cellvalueRow9column1;
		/// <summary>
		/// Number column at visible index 0, so it is drawn first; the cells ending in column2 hold
		/// the designation numbers.
		/// </summary>
		private Xceed.Grid.Column column2;
		private Xceed.Grid.DataCell celldataRow1column2;
		private Xceed.Grid.ValueCell cellvalueRow9column2;
		private Xceed.Grid.ValueCell cellvalueRow6column2;
		private Xceed.Grid.ValueCell cellvalueRow13column2;
		private Xceed.Grid.ValueCell cellvalueRow1column2;
		private Xceed.Grid.ValueCell cellvalueRow5column2;
		private Xceed.Grid.ValueCell cellvalueRow7column2;
		private Xceed.Grid.ValueCell cellvalueRow2column2;
		private Xceed.Grid.ValueCell cellvalueRow14column2;
		private Xceed.Grid.ValueCell cellvalueRow8column2;
		private Xceed.Grid.ValueCell cellvalueRow3column2;
		private Xceed.Grid.ValueCell cellvalueRow4column2;
		private Xceed.Grid.GroupByRow groupByRow1;
		/// <summary>
		/// Maximum length row; its label cell is the field named cellTextVolumeStandard.
		/// </summary>
		private Xceed.Grid.ValueRow valueRow10;
		private Xceed.Grid.ValueCell cellTextVolumeStandard;
		private Xceed.Grid.ValueCell cellValueMaxLength;
		private Xceed.Grid.ValueCell cellUnitMaxLength;
		private Xceed.Grid.ValueCell cellvalueRow10column1;
		private Xceed.Grid.ValueCell cellvalueRow10column2;
		/// <summary>
		/// Row for the maximum length without pipe components; its cells are the fields named with
		/// Rapture.
		/// </summary>
		private Xceed.Grid.ValueRow rowRaptureDisk;
		private Xceed.Grid.ValueCell cellRaptureDesignation;
		private Xceed.Grid.ValueCell cellValueMaxLengthWithoutPipe;
		private Xceed.Grid.ValueCell cellUnitMaxLengthWithoutPipe;
		private Xceed.Grid.ValueCell cellRaptureSymbol;
		private Xceed.Grid.ValueCell cellRaptureNumber;
		/// <summary>
		/// Liquid-level row. Its cells are the fields named cellvalueRow11Fieldname,
		/// cellvalueRow11column1 and cellvalueRow11column2, not cells of valueRow11.
		/// </summary>
		private Xceed.Grid.ValueRow rowH;
		private Xceed.Grid.ValueCell cellvalueRow11Fieldname;
		private Xceed.Grid.ValueCell cellValueH;
		private Xceed.Grid.ValueCell cellUnitH;
		private Xceed.Grid.ValueCell cellvalueRow11column1;
		private Xceed.Grid.ValueCell cellvalueRow11column2;
		/// <summary>
		/// Top caption row for the calculation standard. Its own cells are the ones ending in
		/// column5, column11 and column21.
		/// </summary>
		private Xceed.Grid.ValueRow valueRow11;
		private Xceed.Grid.ValueCell cellTextAccordingTo;
		private Xceed.Grid.ValueCell cellValueAccordingTo;
		private Xceed.Grid.ValueCell cellvalueRow11column5;
		private Xceed.Grid.ValueCell cellvalueRow11column11;
		private Xceed.Grid.ValueCell cellvalueRow11column21;
		/// <summary>
		/// Disposed in Dispose, but InitializeComponent never assigns it, so it stays null.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Links value cells to inlet-line quantities and unit cells; PopulateForm registers all of
		/// them again on every Update.
		/// </summary>
		private XceedGridUnitController unitController1 = new XceedGridUnitController();
		/// <summary>
		/// Ties designation numbers to number-column cells; UpdateSizing is called on it once all
		/// rows are registered.
		/// </summary>
		private CommentsController commentsController1 = new CommentsController();
		/// <summary>
		/// Builds the grid with its designer labels only; no sizing data appears until the first
		/// Update with a sizing set.
		/// </summary>
		public UserControlInletPipe()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#region Dispose
		/// <summary>
		///    Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) 
		{
			// Managed components are released only on an explicit Dispose, not from a finalizer.
			if (disposing)
			{
				// This null check is what keeps Dispose from throwing, since components is never
				// created here.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base UserControl disposes its child controls, which includes the grid.
			base.Dispose(disposing);
		}
		#endregion

		#region Web Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.gridControlInletPipe = new Xceed.Grid.GridControl();
			this.column3 = new Xceed.Grid.Column();
			this.column4 = new Xceed.Grid.Column();
			this.column5 = new Xceed.Grid.Column();
			this.column1 = new Xceed.Grid.Column();
			this.column2 = new Xceed.Grid.Column();
			this.dataRow1 = new Xceed.Grid.DataRow();
			this.celldataRow1Fieldname = new Xceed.Grid.DataCell();
			this.celldataRow1Fieldvalue = new Xceed.Grid.DataCell();
			this.celldataRow1column5 = new Xceed.Grid.DataCell();
			this.celldataRow1column1 = new Xceed.Grid.DataCell();
			this.celldataRow1column2 = new Xceed.Grid.DataCell();
			this.groupByRow1 = new Xceed.Grid.GroupByRow();
			this.valueRow11 = new Xceed.Grid.ValueRow();
			this.cellTextAccordingTo = new Xceed.Grid.ValueCell();
			this.cellValueAccordingTo = new Xceed.Grid.ValueCell();
			this.cellvalueRow11column5 = new Xceed.Grid.ValueCell();
			this.cellvalueRow11column11 = new Xceed.Grid.ValueCell();
			this.cellvalueRow11column21 = new Xceed.Grid.ValueCell();
			this.valueRow9 = new Xceed.Grid.ValueRow();
			this.cellvalueRow9Fieldname = new Xceed.Grid.ValueCell();
			this.cellValueLength = new Xceed.Grid.ValueCell();
			this.cellUnitLength = new Xceed.Grid.ValueCell();
			this.cellvalueRow9column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow9column2 = new Xceed.Grid.ValueCell();
			this.valueRow6 = new Xceed.Grid.ValueRow();
			this.cellLabelP0 = new Xceed.Grid.ValueCell();
			this.cellValueDiameter = new Xceed.Grid.ValueCell();
			this.cellUnitDiameter = new Xceed.Grid.ValueCell();
			this.cellvalueRow6column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow6column2 = new Xceed.Grid.ValueCell();
			this.valueRow13 = new Xceed.Grid.ValueRow();
			this.cellvalueRow13Fieldname = new Xceed.Grid.ValueCell();
			this.cellValueK = new Xceed.Grid.ValueCell();
			this.cellUnitK = new Xceed.Grid.ValueCell();
			this.cellvalueRow13column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow13column2 = new Xceed.Grid.ValueCell();
			this.rowH = new Xceed.Grid.ValueRow();
			this.cellvalueRow11Fieldname = new Xceed.Grid.ValueCell();
			this.cellValueH = new Xceed.Grid.ValueCell();
			this.cellUnitH = new Xceed.Grid.ValueCell();
			this.cellvalueRow11column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow11column2 = new Xceed.Grid.ValueCell();
			this.valueRow1 = new Xceed.Grid.ValueRow();
			this.cellvalueRow1Fieldname = new Xceed.Grid.ValueCell();
			this.cellValueLambda = new Xceed.Grid.ValueCell();
			this.cellUnitLambda = new Xceed.Grid.ValueCell();
			this.cellvalueRow1column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow1column2 = new Xceed.Grid.ValueCell();
			this.valueRow5 = new Xceed.Grid.ValueRow();
			this.cellvalueRow10Fieldname = new Xceed.Grid.ValueCell();
			this.cellValueZeta = new Xceed.Grid.ValueCell();
			this.cellUnitZeta = new Xceed.Grid.ValueCell();
			this.cellvalueRow5column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow5column2 = new Xceed.Grid.ValueCell();
			this.valueRow7 = new Xceed.Grid.ValueRow();
			this.cellLabelOverpressure = new Xceed.Grid.ValueCell();
			this.cellValueZetaOther = new Xceed.Grid.ValueCell();
			this.cellUnitZetaOther = new Xceed.Grid.ValueCell();
			this.cellvalueRow7column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow7column2 = new Xceed.Grid.ValueCell();
			this.valueRow2 = new Xceed.Grid.ValueRow();
			this.cellvalueRow2Fieldname = new Xceed.Grid.ValueCell();
			this.cellValueZetaComplete = new Xceed.Grid.ValueCell();
			this.cellUnitZetaComplete = new Xceed.Grid.ValueCell();
			this.cellvalueRow2column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow2column2 = new Xceed.Grid.ValueCell();
			this.valueRow14 = new Xceed.Grid.ValueRow();
			this.cellvalueRow14Fieldname = new Xceed.Grid.ValueCell();
			this.cellValueZetaPermitted = new Xceed.Grid.ValueCell();
			this.cellUnitZetaPermitted = new Xceed.Grid.ValueCell();
			this.cellvalueRow14column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow14column2 = new Xceed.Grid.ValueCell();
			this.valueRow8 = new Xceed.Grid.ValueRow();
			this.cellLabelFlow = new Xceed.Grid.ValueCell();
			this.cellValuePressureLoss = new Xceed.Grid.ValueCell();
			this.cellUnitPressureLoss = new Xceed.Grid.ValueCell();
			this.cellvalueRow8column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow8column2 = new Xceed.Grid.ValueCell();
			this.valueRow3 = new Xceed.Grid.ValueRow();
			this.cellvalueRow3Fieldname = new Xceed.Grid.ValueCell();
			this.cellValuePressureLossPaf = new Xceed.Grid.ValueCell();
			this.cellUnitPressureLossPaf = new Xceed.Grid.ValueCell();
			this.cellvalueRow3column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow3column2 = new Xceed.Grid.ValueCell();
			this.valueRow4 = new Xceed.Grid.ValueRow();
			this.cellNameVolumeflowStd = new Xceed.Grid.ValueCell();
			this.cellValuePressureLossAllowed = new Xceed.Grid.ValueCell();
			this.cellUnitPressureLossAllowed = new Xceed.Grid.ValueCell();
			this.cellvalueRow4column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow4column2 = new Xceed.Grid.ValueCell();
			this.valueRow10 = new Xceed.Grid.ValueRow();
			this.cellTextVolumeStandard = new Xceed.Grid.ValueCell();
			this.cellValueMaxLength = new Xceed.Grid.ValueCell();
			this.cellUnitMaxLength = new Xceed.Grid.ValueCell();
			this.cellvalueRow10column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow10column2 = new Xceed.Grid.ValueCell();
			this.rowRaptureDisk = new Xceed.Grid.ValueRow();
			this.cellRaptureDesignation = new Xceed.Grid.ValueCell();
			this.cellValueMaxLengthWithoutPipe = new Xceed.Grid.ValueCell();
			this.cellUnitMaxLengthWithoutPipe = new Xceed.Grid.ValueCell();
			this.cellRaptureSymbol = new Xceed.Grid.ValueCell();
			this.cellRaptureNumber = new Xceed.Grid.ValueCell();
			((System.ComponentModel.ISupportInitialize)(this.gridControlInletPipe)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowH)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowRaptureDisk)).BeginInit();
			this.SuspendLayout();
			// 
			// gridControlInletPipe
			// 
			this.gridControlInletPipe.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridControlInletPipe.Columns.Add(this.column3);
			this.gridControlInletPipe.Columns.Add(this.column4);
			this.gridControlInletPipe.Columns.Add(this.column5);
			this.gridControlInletPipe.Columns.Add(this.column1);
			this.gridControlInletPipe.Columns.Add(this.column2);
			this.gridControlInletPipe.DataRowTemplate = this.dataRow1;
			this.gridControlInletPipe.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControlInletPipe.FixedColumnSplitter.Visible = false;
			this.gridControlInletPipe.FixedHeaderRows.Add(this.groupByRow1);
			this.gridControlInletPipe.HeaderRows.Add(this.valueRow11);
			this.gridControlInletPipe.HeaderRows.Add(this.valueRow9);
			this.gridControlInletPipe.HeaderRows.Add(this.valueRow6);
			this.gridControlInletPipe.HeaderRows.Add(this.valueRow13);
			this.gridControlInletPipe.HeaderRows.Add(this.rowH);
			this.gridControlInletPipe.HeaderRows.Add(this.valueRow1);
			this.gridControlInletPipe.HeaderRows.Add(this.valueRow5);
			this.gridControlInletPipe.HeaderRows.Add(this.valueRow7);
			this.gridControlInletPipe.HeaderRows.Add(this.valueRow2);
			this.gridControlInletPipe.HeaderRows.Add(this.valueRow14);
			this.gridControlInletPipe.HeaderRows.Add(this.valueRow8);
			this.gridControlInletPipe.HeaderRows.Add(this.valueRow3);
			this.gridControlInletPipe.HeaderRows.Add(this.valueRow4);
			this.gridControlInletPipe.HeaderRows.Add(this.valueRow10);
			this.gridControlInletPipe.HeaderRows.Add(this.rowRaptureDisk);
			this.gridControlInletPipe.Location = new System.Drawing.Point(0, 0);
			this.gridControlInletPipe.Name = "gridControlInletPipe";
			this.gridControlInletPipe.RowSelectorPane.Visible = false;
			this.gridControlInletPipe.RowSelectorPane.Width = 0;
			this.gridControlInletPipe.ScrollBars = Xceed.Grid.GridScrollBars.Automatic;
			this.gridControlInletPipe.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridControlInletPipe.ShowTreeLines = false;
			this.gridControlInletPipe.SingleClickEdit = true;
			this.gridControlInletPipe.Size = new System.Drawing.Size(616, 304);
			this.gridControlInletPipe.TabIndex = 78;
			this.gridControlInletPipe.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.gridControlInletPipe.Resize += new System.EventHandler(this.gridControlServiceCondition_Resize);
			// 
			// column3
			// 
			this.column3.BackColor = System.Drawing.SystemColors.Window;
			this.column3.ForeColor = System.Drawing.SystemColors.WindowText;
			this.column3.ReadOnly = true;
			this.column3.SortDirection = Xceed.Grid.SortDirection.None;
			this.column3.Title = "Designation";
			this.column3.VisibleIndex = 1;
			this.column3.Width = 282;
			this.column3.Initialize("Field name", typeof(string));
			// 
			// column4
			// 
			this.column4.BackColor = System.Drawing.SystemColors.Window;
			this.column4.ForeColor = System.Drawing.SystemColors.WindowText;
			this.column4.SortDirection = Xceed.Grid.SortDirection.None;
			this.column4.Title = "Value";
			this.column4.VisibleIndex = 3;
			this.column4.Width = 90;
			this.column4.Initialize("Field value", typeof(string));
			// 
			// column5
			// 
			this.column5.SortDirection = Xceed.Grid.SortDirection.None;
			this.column5.Title = "Units";
			this.column5.VisibleIndex = 4;
			this.column5.Width = 90;
			this.column5.Initialize("column5", typeof(string));
			// 
			// column1
			// 
			this.column1.SortDirection = Xceed.Grid.SortDirection.None;
			this.column1.Title = "Letter";
			this.column1.VisibleIndex = 2;
			this.column1.Width = 50;
			this.column1.Initialize("column1", typeof(string));
			// 
			// column2
			// 
			this.column2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.column2.VisibleIndex = 0;
			this.column2.Width = 46;
			this.column2.Initialize("column2", typeof(string));
			// 
			// dataRow1
			// 
			this.dataRow1.Cells.Add(this.celldataRow1Fieldname);
			this.dataRow1.Cells.Add(this.celldataRow1Fieldvalue);
			this.dataRow1.Cells.Add(this.celldataRow1column5);
			this.dataRow1.Cells.Add(this.celldataRow1column1);
			this.dataRow1.Cells.Add(this.celldataRow1column2);
			// 
			// celldataRow1Fieldname
			// 
			this.celldataRow1Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.celldataRow1Fieldname.Initialize("Field name");
			// 
			// celldataRow1Fieldvalue
			// 
			this.celldataRow1Fieldvalue.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.celldataRow1Fieldvalue.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.celldataRow1Fieldvalue.Initialize("Field value");
			// 
			// celldataRow1column5
			// 
			this.celldataRow1column5.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.celldataRow1column5.Initialize("column5");
			// 
			// celldataRow1column1
			// 
			this.celldataRow1column1.Initialize("column1");
			// 
			// celldataRow1column2
			// 
			this.celldataRow1column2.Initialize("column2");
			// 
			// groupByRow1
			// 
			this.groupByRow1.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.groupByRow1.Font = new System.Drawing.Font("Tahoma", 8.25F, (System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.groupByRow1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.groupByRow1.Height = 22;
			this.groupByRow1.NoGroupText = "Inlet pipe";
			this.groupByRow1.Tag = "groupByRow1";
			// 
			// valueRow11
			// 
			this.valueRow11.CanBeCurrent = false;
			this.valueRow11.Cells.Add(this.cellTextAccordingTo);
			this.valueRow11.Cells.Add(this.cellValueAccordingTo);
			this.valueRow11.Cells.Add(this.cellvalueRow11column5);
			this.valueRow11.Cells.Add(this.cellvalueRow11column11);
			this.valueRow11.Cells.Add(this.cellvalueRow11column21);
			this.valueRow11.Height = 22;
			this.valueRow11.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			// 
			// cellTextAccordingTo
			// 
			this.cellTextAccordingTo.Value = "Calculation according to";
			this.cellTextAccordingTo.Initialize("Field name");
			// 
			// cellValueAccordingTo
			// 
			this.cellValueAccordingTo.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellValueAccordingTo.Trimming = System.Drawing.StringTrimming.Character;
			this.cellValueAccordingTo.Initialize("Field value");
			// 
			// cellvalueRow11column5
			// 
			this.cellvalueRow11column5.Initialize("column5");
			// 
			// cellvalueRow11column11
			// 
			this.cellvalueRow11column11.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellvalueRow11column11.Initialize("column1");
			// 
			// cellvalueRow11column21
			// 
			this.cellvalueRow11column21.Initialize("column2");
			// 
			// valueRow9
			// 
			this.valueRow9.Cells.Add(this.cellvalueRow9Fieldname);
			this.valueRow9.Cells.Add(this.cellValueLength);
			this.valueRow9.Cells.Add(this.cellUnitLength);
			this.valueRow9.Cells.Add(this.cellvalueRow9column1);
			this.valueRow9.Cells.Add(this.cellvalueRow9column2);
			this.valueRow9.Height = 22;
			this.valueRow9.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			// 
			// cellvalueRow9Fieldname
			// 
			this.cellvalueRow9Fieldname.CanBeCurrent = false;
			this.cellvalueRow9Fieldname.Value = "Length of inlet pipe";
			this.cellvalueRow9Fieldname.Initialize("Field name");
			// 
			// cellValueLength
			// 
			this.cellValueLength.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueLength.Initialize("Field value");
			// 
			// cellUnitLength
			// 
			this.cellUnitLength.Initialize("column5");
			// 
			// cellvalueRow9column1
			// 
			this.cellvalueRow9column1.CanBeCurrent = false;
			this.cellvalueRow9column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellvalueRow9column1.Value = "Le";
			this.cellvalueRow9column1.Initialize("column1");
			// 
			// cellvalueRow9column2
			// 
			this.cellvalueRow9column2.CanBeCurrent = false;
			this.cellvalueRow9column2.Initialize("column2");
			// 
			// valueRow6
			// 
			this.valueRow6.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow6.Cells.Add(this.cellLabelP0);
			this.valueRow6.Cells.Add(this.cellValueDiameter);
			this.valueRow6.Cells.Add(this.cellUnitDiameter);
			this.valueRow6.Cells.Add(this.cellvalueRow6column1);
			this.valueRow6.Cells.Add(this.cellvalueRow6column2);
			this.valueRow6.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow6.Height = 22;
			// 
			// cellLabelP0
			// 
			this.cellLabelP0.CanBeCurrent = false;
			this.cellLabelP0.ReadOnly = true;
			this.cellLabelP0.Value = "Inlet pipe diameter";
			this.cellLabelP0.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellLabelP0.Initialize("Field name");
			// 
			// cellValueDiameter
			// 
			this.cellValueDiameter.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueDiameter.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellValueDiameter.Initialize("Field value");
			// 
			// cellUnitDiameter
			// 
			this.cellUnitDiameter.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellUnitDiameter.Initialize("column5");
			// 
			// cellvalueRow6column1
			// 
			this.cellvalueRow6column1.CanBeCurrent = false;
			this.cellvalueRow6column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellvalueRow6column1.Value = "De";
			this.cellvalueRow6column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow6column1.Initialize("column1");
			// 
			// cellvalueRow6column2
			// 
			this.cellvalueRow6column2.CanBeCurrent = false;
			this.cellvalueRow6column2.Initialize("column2");
			// 
			// valueRow13
			// 
			this.valueRow13.Cells.Add(this.cellvalueRow13Fieldname);
			this.valueRow13.Cells.Add(this.cellValueK);
			this.valueRow13.Cells.Add(this.cellUnitK);
			this.valueRow13.Cells.Add(this.cellvalueRow13column1);
			this.valueRow13.Cells.Add(this.cellvalueRow13column2);
			this.valueRow13.Height = 22;
			// 
			// cellvalueRow13Fieldname
			// 
			this.cellvalueRow13Fieldname.CanBeCurrent = false;
			this.cellvalueRow13Fieldname.Value = "Equivalent pipe roughness";
			this.cellvalueRow13Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow13Fieldname.Initialize("Field name");
			// 
			// cellValueK
			// 
			this.cellValueK.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueK.ReadOnly = true;
			this.cellValueK.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellValueK.Initialize("Field value");
			// 
			// cellUnitK
			// 
			this.cellUnitK.CanBeCurrent = false;
			this.cellUnitK.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellUnitK.Initialize("column5");
			// 
			// cellvalueRow13column1
			// 
			this.cellvalueRow13column1.CanBeCurrent = false;
			this.cellvalueRow13column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellvalueRow13column1.Value = "K";
			this.cellvalueRow13column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow13column1.Initialize("column1");
			// 
			// cellvalueRow13column2
			// 
			this.cellvalueRow13column2.CanBeCurrent = false;
			this.cellvalueRow13column2.Initialize("column2");
			// 
			// rowH
			// 
			this.rowH.Cells.Add(this.cellvalueRow11Fieldname);
			this.rowH.Cells.Add(this.cellValueH);
			this.rowH.Cells.Add(this.cellUnitH);
			this.rowH.Cells.Add(this.cellvalueRow11column1);
			this.rowH.Cells.Add(this.cellvalueRow11column2);
			this.rowH.Height = 22;
			this.rowH.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			// 
			// cellvalueRow11Fieldname
			// 
			this.cellvalueRow11Fieldname.CanBeCurrent = false;
			this.cellvalueRow11Fieldname.Value = "Distance valve seat to liquid level (above tank)";
			this.cellvalueRow11Fieldname.Initialize("Field name");
			// 
			// cellValueH
			// 
			this.cellValueH.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueH.Initialize("Field value");
			// 
			// cellUnitH
			// 
			this.cellUnitH.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellUnitH.Initialize("column5");
			// 
			// cellvalueRow11column1
			// 
			this.cellvalueRow11column1.CanBeCurrent = false;
			this.cellvalueRow11column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellvalueRow11column1.Value = "H";
			this.cellvalueRow11column1.Initialize("column1");
			// 
			// cellvalueRow11column2
			// 
			this.cellvalueRow11column2.CanBeCurrent = false;
			this.cellvalueRow11column2.Initialize("column2");
			// 
			// valueRow1
			// 
			this.valueRow1.Cells.Add(this.cellvalueRow1Fieldname);
			this.valueRow1.Cells.Add(this.cellValueLambda);
			this.valueRow1.Cells.Add(this.cellUnitLambda);
			this.valueRow1.Cells.Add(this.cellvalueRow1column1);
			this.valueRow1.Cells.Add(this.cellvalueRow1column2);
			this.valueRow1.Height = 22;
			// 
			// cellvalueRow1Fieldname
			// 
			this.cellvalueRow1Fieldname.CanBeCurrent = false;
			this.cellvalueRow1Fieldname.Value = "Pipe friction coefficient";
			this.cellvalueRow1Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow1Fieldname.Initialize("Field name");
			// 
			// cellValueLambda
			// 
			this.cellValueLambda.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueLambda.ReadOnly = true;
			this.cellValueLambda.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellValueLambda.Initialize("Field value");
			// 
			// cellUnitLambda
			// 
			this.cellUnitLambda.CanBeCurrent = false;
			this.cellUnitLambda.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellUnitLambda.Initialize("column5");
			// 
			// cellvalueRow1column1
			// 
			this.cellvalueRow1column1.CanBeCurrent = false;
			this.cellvalueRow1column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellvalueRow1column1.Value = "λ";
			this.cellvalueRow1column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow1column1.Initialize("column1");
			// 
			// cellvalueRow1column2
			// 
			this.cellvalueRow1column2.CanBeCurrent = false;
			this.cellvalueRow1column2.Initialize("column2");
			// 
			// valueRow5
			// 
			this.valueRow5.Cells.Add(this.cellvalueRow10Fieldname);
			this.valueRow5.Cells.Add(this.cellValueZeta);
			this.valueRow5.Cells.Add(this.cellUnitZeta);
			this.valueRow5.Cells.Add(this.cellvalueRow5column1);
			this.valueRow5.Cells.Add(this.cellvalueRow5column2);
			this.valueRow5.Height = 22;
			// 
			// cellvalueRow10Fieldname
			// 
			this.cellvalueRow10Fieldname.CanBeCurrent = false;
			this.cellvalueRow10Fieldname.Value = "Coefficient of resistance of the straight pipe line";
			this.cellvalueRow10Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow10Fieldname.Initialize("Field name");
			// 
			// cellValueZeta
			// 
			this.cellValueZeta.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueZeta.ReadOnly = true;
			this.cellValueZeta.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellValueZeta.Initialize("Field value");
			// 
			// cellUnitZeta
			// 
			this.cellUnitZeta.CanBeCurrent = false;
			this.cellUnitZeta.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellUnitZeta.Initialize("column5");
			// 
			// cellvalueRow5column1
			// 
			this.cellvalueRow5column1.CanBeCurrent = false;
			this.cellvalueRow5column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellvalueRow5column1.Value = "ζ";
			this.cellvalueRow5column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow5column1.Initialize("column1");
			// 
			// cellvalueRow5column2
			// 
			this.cellvalueRow5column2.CanBeCurrent = false;
			this.cellvalueRow5column2.Initialize("column2");
			// 
			// valueRow7
			// 
			this.valueRow7.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow7.Cells.Add(this.cellLabelOverpressure);
			this.valueRow7.Cells.Add(this.cellValueZetaOther);
			this.valueRow7.Cells.Add(this.cellUnitZetaOther);
			this.valueRow7.Cells.Add(this.cellvalueRow7column1);
			this.valueRow7.Cells.Add(this.cellvalueRow7column2);
			this.valueRow7.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow7.Height = 22;
			// 
			// cellLabelOverpressure
			// 
			this.cellLabelOverpressure.CanBeCurrent = false;
			this.cellLabelOverpressure.ReadOnly = true;
			this.cellLabelOverpressure.Value = "Coefficient of resistance of other fittings";
			this.cellLabelOverpressure.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellLabelOverpressure.Initialize("Field name");
			// 
			// cellValueZetaOther
			// 
			this.cellValueZetaOther.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueZetaOther.ReadOnly = true;
			this.cellValueZetaOther.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellValueZetaOther.Initialize("Field value");
			// 
			// cellUnitZetaOther
			// 
			this.cellUnitZetaOther.CanBeCurrent = false;
			this.cellUnitZetaOther.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellUnitZetaOther.Initialize("column5");
			// 
			// cellvalueRow7column1
			// 
			this.cellvalueRow7column1.CanBeCurrent = false;
			this.cellvalueRow7column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellvalueRow7column1.Value = "ζ_i";
			this.cellvalueRow7column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow7column1.Initialize("column1");
			// 
			// cellvalueRow7column2
			// 
			this.cellvalueRow7column2.CanBeCurrent = false;
			this.cellvalueRow7column2.Initialize("column2");
			// 
			// valueRow2
			// 
			this.valueRow2.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow2.Cells.Add(this.cellvalueRow2Fieldname);
			this.valueRow2.Cells.Add(this.cellValueZetaComplete);
			this.valueRow2.Cells.Add(this.cellUnitZetaComplete);
			this.valueRow2.Cells.Add(this.cellvalueRow2column1);
			this.valueRow2.Cells.Add(this.cellvalueRow2column2);
			this.valueRow2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow2.Height = 22;
			// 
			// cellvalueRow2Fieldname
			// 
			this.cellvalueRow2Fieldname.CanBeCurrent = false;
			this.cellvalueRow2Fieldname.ReadOnly = true;
			this.cellvalueRow2Fieldname.Value = "Coefficient of resistance complete pipe line";
			this.cellvalueRow2Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow2Fieldname.Initialize("Field name");
			// 
			// cellValueZetaComplete
			// 
			this.cellValueZetaComplete.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueZetaComplete.ReadOnly = true;
			this.cellValueZetaComplete.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellValueZetaComplete.Initialize("Field value");
			// 
			// cellUnitZetaComplete
			// 
			this.cellUnitZetaComplete.CanBeCurrent = false;
			this.cellUnitZetaComplete.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellUnitZetaComplete.Initialize("column5");
			// 
			// cellvalueRow2column1
			// 
			this.cellvalueRow2column1.CanBeCurrent = false;
			this.cellvalueRow2column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellvalueRow2column1.Value = "ζ";
			this.cellvalueRow2column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow2column1.Initialize("column1");
			// 
			// cellvalueRow2column2
			// 
			this.cellvalueRow2column2.CanBeCurrent = false;
			this.cellvalueRow2column2.Initialize("column2");
			// 
			// valueRow14
			// 
			this.valueRow14.Cells.Add(this.cellvalueRow14Fieldname);
			this.valueRow14.Cells.Add(this.cellValueZetaPermitted);
			this.valueRow14.Cells.Add(this.cellUnitZetaPermitted);
			this.valueRow14.Cells.Add(this.cellvalueRow14column1);
			this.valueRow14.Cells.Add(this.cellvalueRow14column2);
			this.valueRow14.Height = 22;
			// 
			// cellvalueRow14Fieldname
			// 
			this.cellvalueRow14Fieldname.CanBeCurrent = false;
			this.cellvalueRow14Fieldname.Value = "Coefficient of resistance permitted";
			this.cellvalueRow14Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow14Fieldname.Initialize("Field name");
			// 
			// cellValueZetaPermitted
			// 
			this.cellValueZetaPermitted.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueZetaPermitted.ReadOnly = true;
			this.cellValueZetaPermitted.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellValueZetaPermitted.Initialize("Field value");
			// 
			// cellUnitZetaPermitted
			// 
			this.cellUnitZetaPermitted.CanBeCurrent = false;
			this.cellUnitZetaPermitted.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellUnitZetaPermitted.Initialize("column5");
			// 
			// cellvalueRow14column1
			// 
			this.cellvalueRow14column1.CanBeCurrent = false;
			this.cellvalueRow14column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellvalueRow14column1.Value = "ζz";
			this.cellvalueRow14column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow14column1.Initialize("column1");
			// 
			// cellvalueRow14column2
			// 
			this.cellvalueRow14column2.CanBeCurrent = false;
			this.cellvalueRow14column2.Initialize("column2");
			// 
			// valueRow8
			// 
			this.valueRow8.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow8.Cells.Add(this.cellLabelFlow);
			this.valueRow8.Cells.Add(this.cellValuePressureLoss);
			this.valueRow8.Cells.Add(this.cellUnitPressureLoss);
			this.valueRow8.Cells.Add(this.cellvalueRow8column1);
			this.valueRow8.Cells.Add(this.cellvalueRow8column2);
			this.valueRow8.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow8.Height = 22;
			// 
			// cellLabelFlow
			// 
			this.cellLabelFlow.CanBeCurrent = false;
			this.cellLabelFlow.ReadOnly = false;
			this.cellLabelFlow.Value = "Pressure loss";
			this.cellLabelFlow.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellLabelFlow.Initialize("Field name");
			// 
			// cellValuePressureLoss
			// 
			this.cellValuePressureLoss.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValuePressureLoss.ReadOnly = true;
			this.cellValuePressureLoss.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellValuePressureLoss.Initialize("Field value");
			// 
			// cellUnitPressureLoss
			// 
			this.cellUnitPressureLoss.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellUnitPressureLoss.Initialize("column5");
			// 
			// cellvalueRow8column1
			// 
			this.cellvalueRow8column1.CanBeCurrent = false;
			this.cellvalueRow8column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellvalueRow8column1.Value = "Δpr";
			this.cellvalueRow8column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow8column1.Initialize("column1");
			// 
			// cellvalueRow8column2
			// 
			this.cellvalueRow8column2.CanBeCurrent = false;
			this.cellvalueRow8column2.Initialize("column2");
			// 
			// valueRow3
			// 
			this.valueRow3.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow3.Cells.Add(this.cellvalueRow3Fieldname);
			this.valueRow3.Cells.Add(this.cellValuePressureLossPaf);
			this.valueRow3.Cells.Add(this.cellUnitPressureLossPaf);
			this.valueRow3.Cells.Add(this.cellvalueRow3column1);
			this.valueRow3.Cells.Add(this.cellvalueRow3column2);
			this.valueRow3.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow3.Height = 22;
			// 
			// cellvalueRow3Fieldname
			// 
			this.cellvalueRow3Fieldname.CanBeCurrent = false;
			this.cellvalueRow3Fieldname.ReadOnly = false;
			this.cellvalueRow3Fieldname.Value = "Pressure loss based on p - paf (%)";
			this.cellvalueRow3Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow3Fieldname.Initialize("Field name");
			// 
			// cellValuePressureLossPaf
			// 
			this.cellValuePressureLossPaf.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValuePressureLossPaf.ReadOnly = true;
			this.cellValuePressureLossPaf.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellValuePressureLossPaf.Initialize("Field value");
			// 
			// cellUnitPressureLossPaf
			// 
			this.cellUnitPressureLossPaf.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellUnitPressureLossPaf.Initialize("column5");
			// 
			// cellvalueRow3column1
			// 
			this.cellvalueRow3column1.CanBeCurrent = false;
			this.cellvalueRow3column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellvalueRow3column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow3column1.Initialize("column1");
			// 
			// cellvalueRow3column2
			// 
			this.cellvalueRow3column2.CanBeCurrent = false;
			this.cellvalueRow3column2.Initialize("column2");
			// 
			// valueRow4
			// 
			this.valueRow4.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow4.Cells.Add(this.cellNameVolumeflowStd);
			this.valueRow4.Cells.Add(this.cellValuePressureLossAllowed);
			this.valueRow4.Cells.Add(this.cellUnitPressureLossAllowed);
			this.valueRow4.Cells.Add(this.cellvalueRow4column1);
			this.valueRow4.Cells.Add(this.cellvalueRow4column2);
			this.valueRow4.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow4.Height = 22;
			// 
			// cellNameVolumeflowStd
			// 
			this.cellNameVolumeflowStd.CanBeCurrent = false;
			this.cellNameVolumeflowStd.ReadOnly = false;
			this.cellNameVolumeflowStd.Value = "Allowed pressure loss based on p-paf (%)";
			this.cellNameVolumeflowStd.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellNameVolumeflowStd.Initialize("Field name");
			// 
			// cellValuePressureLossAllowed
			// 
			this.cellValuePressureLossAllowed.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValuePressureLossAllowed.ReadOnly = true;
			this.cellValuePressureLossAllowed.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellValuePressureLossAllowed.Initialize("Field value");
			// 
			// cellUnitPressureLossAllowed
			// 
			this.cellUnitPressureLossAllowed.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellUnitPressureLossAllowed.Initialize("column5");
			// 
			// cellvalueRow4column1
			// 
			this.cellvalueRow4column1.CanBeCurrent = false;
			this.cellvalueRow4column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellvalueRow4column1.Value = "Δp";
			this.cellvalueRow4column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow4column1.Initialize("column1");
			// 
			// cellvalueRow4column2
			// 
			this.cellvalueRow4column2.CanBeCurrent = false;
			this.cellvalueRow4column2.Initialize("column2");
			// 
			// valueRow10
			// 
			this.valueRow10.Cells.Add(this.cellTextVolumeStandard);
			this.valueRow10.Cells.Add(this.cellValueMaxLength);
			this.valueRow10.Cells.Add(this.cellUnitMaxLength);
			this.valueRow10.Cells.Add(this.cellvalueRow10column1);
			this.valueRow10.Cells.Add(this.cellvalueRow10column2);
			this.valueRow10.Height = 22;
			this.valueRow10.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			// 
			// cellTextVolumeStandard
			// 
			this.cellTextVolumeStandard.CanBeCurrent = false;
			this.cellTextVolumeStandard.Value = "Maximum length of inlet pipe";
			this.cellTextVolumeStandard.Initialize("Field name");
			// 
			// cellValueMaxLength
			// 
			this.cellValueMaxLength.CanBeCurrent = false;
			this.cellValueMaxLength.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueMaxLength.ReadOnly = true;
			this.cellValueMaxLength.Initialize("Field value");
			// 
			// cellUnitMaxLength
			// 
			this.cellUnitMaxLength.CanBeCurrent = true;
			this.cellUnitMaxLength.Initialize("column5");
			// 
			// cellvalueRow10column1
			// 
			this.cellvalueRow10column1.CanBeCurrent = false;
			this.cellvalueRow10column1.Font = new System.Drawing.Font("Tahoma", 8.25F, (System.Drawing.FontStyle.Regular), System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.cellvalueRow10column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellvalueRow10column1.Trimming = System.Drawing.StringTrimming.None;
			this.cellvalueRow10column1.Value = "Lmax";
			this.cellvalueRow10column1.Initialize("column1");
			// 
			// cellvalueRow10column2
			// 
			this.cellvalueRow10column2.CanBeCurrent = false;
			this.cellvalueRow10column2.Initialize("column2");
			// 
			// rowRaptureDisk
			// 
			this.rowRaptureDisk.Cells.Add(this.cellRaptureDesignation);
			this.rowRaptureDisk.Cells.Add(this.cellValueMaxLengthWithoutPipe);
			this.rowRaptureDisk.Cells.Add(this.cellUnitMaxLengthWithoutPipe);
			this.rowRaptureDisk.Cells.Add(this.cellRaptureSymbol);
			this.rowRaptureDisk.Cells.Add(this.cellRaptureNumber);
			this.rowRaptureDisk.Height = 22;
			this.rowRaptureDisk.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			// 
			// cellRaptureDesignation
			// 
			this.cellRaptureDesignation.CanBeCurrent = false;
			this.cellRaptureDesignation.Value = "Maximum length of the inlet pipe without pipe components";
			this.cellRaptureDesignation.Initialize("Field name");
			// 
			// cellValueMaxLengthWithoutPipe
			// 
			this.cellValueMaxLengthWithoutPipe.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueMaxLengthWithoutPipe.ReadOnly = true;
			this.cellValueMaxLengthWithoutPipe.Initialize("Field value");
			// 
			// cellUnitMaxLengthWithoutPipe
			// 
			this.cellUnitMaxLengthWithoutPipe.AccessibleName = "cellRaptureCheck";
			this.cellUnitMaxLengthWithoutPipe.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellUnitMaxLengthWithoutPipe.Initialize("column5");
			// 
			// cellRaptureSymbol
			// 
			this.cellRaptureSymbol.CanBeCurrent = false;
			this.cellRaptureSymbol.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellRaptureSymbol.Initialize("column1");
			// 
			// cellRaptureNumber
			// 
			this.cellRaptureNumber.CanBeCurrent = false;
			this.cellRaptureNumber.Initialize("column2");
			// 
			// UserControlInletPipe
			// 
			this.Controls.Add(this.gridControlInletPipe);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, (System.Drawing.FontStyle.Regular), System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Name = "UserControlInletPipe";
			this.Size = new System.Drawing.Size(616, 304);
			((System.ComponentModel.ISupportInitialize)(this.gridControlInletPipe)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowH)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowRaptureDisk)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region ISizingView impmlementation
		/// <summary>
		/// Setting the sizing does not refresh the grid; the contents change only on the next
		/// Update.
		/// </summary>
		public Pelvirel.Valvestar.Core.Sizings.Sizing Sizing
		{
			// Returns whatever was last assigned, which may be null.
			get { return this._currentSizing; }
			// There is no null check; assigning null makes every later Update skip population.
			set { this._currentSizing = value; }
		}

		#region IBaseView implementation

		/// <summary>
		/// Showing needs no work here; content is filled only through Update.
		/// </summary>
		void IBaseView.Show(Target target)
		{}

		/// <summary>
		/// The target argument is used only when re-invoking on the UI thread; the population
		/// itself does not read it.
		/// </summary>
		void IBaseView.Update(Target target)
		{
			// InvokeRequired is true when the caller runs on a thread other than the one that
			// created this control's handle.
			if (!this.InvokeRequired)
			{
				// Without a sizing there is nothing to show, and PopulateForm would fail on the
				// missing inlet line.
				if (this._currentSizing != null)
				{
					this.PopulateForm();
				}
			}
			else
			{
				// Marshals the call back onto the UI thread with the same target, so the grid is
				// only ever touched on the thread that created it.
				this.Invoke(new TargetMethodInvoker(((IBaseView)this).Update), new object[]{target});
			}
		}

		#endregion

		#endregion

		#region Private Methods
		#region PopulateForm
		/// <summary>
		/// Fills every row of the grid from the current sizing's inlet line. Requires a non-null
		/// sizing and parent control; it re-registers all cells each time it is called.
		/// </summary>
		private void PopulateForm()
		{
			// The caption is reloaded from resources on every update, replacing the designer text
			// "Inlet pipe".
			this.groupByRow1.NoGroupText = Pelvirel.Valvestar.Core.Utils.GetResourceString("UserControlInletPipe.groupByRow1");
			// Every row below reads from this one inlet line; if it were null, the first property
			// access would throw a NullReferenceException.
			InletLine inletPipe  = this._currentSizing.InletLine;

			#region XceedGridUnit Registrations
			// Only length and diameter get a rule attached; the other values are registered
			// without one.
			this.unitController1.Register(this.cellValueLength, this.cellUnitLength, inletPipe.Length, new MaximumInletLengthRule(inletPipe));
			// Diameter is the second quantity with a rule attached, so like length it may be
			// checked against the inlet line's limits.
			this.unitController1.Register(this.cellValueDiameter, this.cellUnitDiameter, inletPipe.InnerDiameter, new MinimumInletDiameterRule(inletPipe));
			// The rest of this list follows the same pattern: a value cell, its unit cell and the
			// quantity, with no rule.
			this.unitController1.Register(this.cellValueK, this.cellUnitK, inletPipe.Roughness, null);
			this.unitController1.Register(this.cellValueZetaComplete, this.cellUnitZetaComplete, inletPipe.ResistanceOfCompleteLine, null);
			this.unitController1.Register(this.cellValueZetaOther, this.cellUnitZetaOther, inletPipe.ResistanceOfPipeComponents, null);
			this.unitController1.Register(this.cellValuePressureLoss, this.cellUnitPressureLoss, inletPipe.PressureLoss, null);
			this.unitController1.Register(this.cellValueZeta, this.cellUnitZeta, inletPipe.ResistanceOfStraightLine, null);
			this.unitController1.Register(this.cellValueLambda, this.cellUnitLambda, inletPipe.Lambda, null);
			this.unitController1.Register(this.cellValuePressureLossAllowed, this.cellUnitPressureLossAllowed, inletPipe.AllowablePressureLoss, null);
			this.unitController1.Register(this.cellValuePressureLossPaf, this.cellUnitPressureLossPaf, inletPipe.PressureLossPercentage, null);
			this.unitController1.Register(this.cellValueZetaPermitted, this.cellUnitZetaPermitted, inletPipe.PermitedResistance, null);
			this.unitController1.Register(this.cellValueMaxLength, this.cellUnitMaxLength, inletPipe.MaximumLengthOfStraightLine, null);
			this.unitController1.Register(this.cellValueMaxLengthWithoutPipe, this.cellUnitMaxLengthWithoutPipe, inletPipe.MaximumLengthOfStraightLineWithoutComponents, null);
			// Must run before the standard is appended, because it sets the caption text that the
			// next lines extend.
			Utils.GetSymbolDesignationText(DesignationNumbers.ID_1195, this.cellvalueRow11column21, this.cellTextAccordingTo, this.cellvalueRow11column11);

			// Appends the calculation standard to the caption; for any other standard the caption
			// stays as the designation text alone.
			if (inletPipe.Standard == Standard.AD2000A2)
				this.cellTextAccordingTo.Value += " " + Pelvirel.Valvestar.Core.Utils.CalculationAccordingToAD2000;
			else if (inletPipe.Standard == Standard.ENISO4126)
				this.cellTextAccordingTo.Value += " " + Pelvirel.Valvestar.Core.Utils.CalculationAccordingToISO;

			// Argument order is number cell, then designation cell, then symbol cell, as the
			// Rapture cell names in the last call show. IDs 1160 to 1172 follow the rows in
			// display order, skipping the H row.
			Utils.GetSymbolDesignationText(DesignationNumbers.ID_1160, this.cellvalueRow9column2, this.cellvalueRow9Fieldname, this.cellvalueRow9column1);
			Utils.GetSymbolDesignationText(DesignationNumbers.ID_1161, this.cellvalueRow6column2, this.cellLabelP0, this.cellvalueRow6column1);
			Utils.GetSymbolDesignationText(DesignationNumbers.ID_1162, this.cellvalueRow13column2, this.cellvalueRow13Fieldname, this.cellvalueRow13column1);
			Utils.GetSymbolDesignationText(DesignationNumbers.ID_1163, this.cellvalueRow1column2, this.cellvalueRow1Fieldname, this.cellvalueRow1column1);
			// Despite its name, cellvalueRow10Fieldname is the label of valueRow5, the
			// straight-line resistance row.
			Utils.GetSymbolDesignationText(DesignationNumbers.ID_1164, this.cellvalueRow5column2, this.cellvalueRow10Fieldname, this.cellvalueRow5column1);
			Utils.GetSymbolDesignationText(DesignationNumbers.ID_1165, this.cellvalueRow7column2, this.cellLabelOverpressure, this.cellvalueRow7column1);
			Utils.GetSymbolDesignationText(DesignationNumbers.ID_1166, this.cellvalueRow2column2, this.cellvalueRow2Fieldname, this.cellvalueRow2column1);
			Utils.GetSymbolDesignationText(DesignationNumbers.ID_1167, this.cellvalueRow14column2, this.cellvalueRow14Fieldname, this.cellvalueRow14column1);
			Utils.GetSymbolDesignationText(DesignationNumbers.ID_1168, this.cellvalueRow8column2, this.cellLabelFlow, this.cellvalueRow8column1);
			Utils.GetSymbolDesignationText(DesignationNumbers.ID_1169, this.cellvalueRow3column2, this.cellvalueRow3Fieldname, this.cellvalueRow3column1);
			Utils.GetSymbolDesignationText(DesignationNumbers.ID_1170, this.cellvalueRow4column2, this.cellNameVolumeflowStd, this.cellvalueRow4column1);
			// Here the Row10 cells do belong to valueRow10, the maximum length row.
			Utils.GetSymbolDesignationText(DesignationNumbers.ID_1171, this.cellvalueRow10column2, this.cellTextVolumeStandard, this.cellvalueRow10column1);
			Utils.GetSymbolDesignationText(DesignationNumbers.ID_1172, this.cellRaptureNumber, this.cellRaptureDesignation, this.cellRaptureSymbol);

			// Each comment registration uses the same designation number and number-column cell as
			// the matching GetSymbolDesignationText call above; keep the two lists paired when
			// adding or removing a row.
			this.commentsController1.Register(DesignationNumbers.ID_1195, this.cellvalueRow11column21);
			// The order of these calls has no effect on the grid; each call only links one number
			// to one cell.
			this.commentsController1.Register(DesignationNumbers.ID_1160, this.cellvalueRow9column2);
			this.commentsController1.Register(DesignationNumbers.ID_1161, this.cellvalueRow6column2);
			this.commentsController1.Register(DesignationNumbers.ID_1162, this.cellvalueRow13column2);
			this.commentsController1.Register(DesignationNumbers.ID_1163, this.cellvalueRow1column2);
			this.commentsController1.Register(DesignationNumbers.ID_1164, this.cellvalueRow5column2);
			this.commentsController1.Register(DesignationNumbers.ID_1165, this.cellvalueRow7column2);
			this.commentsController1.Register(DesignationNumbers.ID_1166, this.cellvalueRow2column2);
			this.commentsController1.Register(DesignationNumbers.ID_1167, this.cellvalueRow14column2);
			this.commentsController1.Register(DesignationNumbers.ID_1168, this.cellvalueRow8column2);
			this.commentsController1.Register(DesignationNumbers.ID_1169, this.cellvalueRow3column2);
			this.commentsController1.Register(DesignationNumbers.ID_1170, this.cellvalueRow4column2);
			this.commentsController1.Register(DesignationNumbers.ID_1171, this.cellvalueRow10column2);
			this.commentsController1.Register(DesignationNumbers.ID_1172, this.cellRaptureNumber);
			#endregion

			// Counts the header rows to leave out of the height calculation; it stays 1 unless the
			// H row is shown.
			int hasHApplicable = 1;
			// The liquid-level height row is registered, labelled and shown only for liquid media;
			// for other media it is hidden and never registered.
			if (this._currentSizing.MediumType == MediumType.Liquid)
			{
				// Only liquids bind H. For other media the H value and unit cells are not
				// registered on this pass.
				this.unitController1.Register(this.cellValueH, this.cellUnitH, inletPipe.H, null);
				// The Row11-named cells passed here belong to rowH, so this fills the H row's
				// number, label and symbol.
				Utils.GetSymbolDesignationText(DesignationNumbers.ID_1173, this.cellvalueRow11column2, this.cellvalueRow11Fieldname, this.cellvalueRow11column1);

				// Registered after the fixed list but before UpdateSizing, so the liquid row's
				// number is included in the comment update.
				this.commentsController1.Register(DesignationNumbers.ID_1173, this.cellvalueRow11column2);
				// The visibility is set here, before the height formula below, which relies on it.
				this.rowH.Visible = true;
				// The H row is visible for liquids, so no row is excluded from the height.
				hasHApplicable--; // Subtract one
			}
			else
			{
				// A hidden row still counts in HeaderRows.Count, so hasHApplicable stays 1 and
				// removes it from the height.
				this.rowH.Visible = false;
			}

			// Runs after all cells are registered, so the comments refer to the full set of
			// designations for the inlet pipe report section.
			this.commentsController1.UpdateSizing(this._currentSizing, ReportSectionsEnumeration.Inletpipe);
			// Sizes the host to exactly the rows shown: 15 header rows minus the hidden H row for
			// non-liquids gives 14 × 22 + 22 = 330; for liquids 15 × 22 + 22 = 352. The formula
			// uses rowH.Height for every row, so it only holds while all header rows keep the same
			// height, and it writes to Parent, so the control must already be placed in a
			// container.
			this.Parent.Height = (this.gridControlInletPipe.HeaderRows.Count-hasHApplicable) * this.rowH.Height + this.groupByRow1.Height;
		}
		#endregion

		#region EventHandlers
		#endregion
		/// <summary>
		/// Rescales the columns whenever the grid changes size; column3's visible index is passed
		/// in to pick out the designation column.
		/// </summary>
		private void gridControlServiceCondition_Resize(object sender, EventArgs e)
		{
			// The as cast yields null instead of throwing when the sender is not a grid.
			GridControl myControl = sender as GridControl;
			// Ignores the event when it is raised by something other than a grid control.
			if(myControl == null)
				return;

			// The handler is wired to gridControlInletPipe's Resize in InitializeComponent, so it
			// runs after each change to the grid's size, including the one made by docking.
			Utils.ResizeGridColumns(myControl, this.column3.VisibleIndex);
		}
		#endregion
	}
}
