/*
 * Shows and edits the steam or hot-water service conditions of one sizing in a single grid of
 * fixed header rows with five cells each. A caller assigns Sizing and then calls Update. Update
 * moves itself onto the UI thread and, once a sizing is set, runs PopulateForm. PopulateForm binds
 * each value cell to a service-condition quantity through the shared unit controller, with a
 * validation rule chosen by standard and medium. The same pass fills labels and symbols from
 * designation numbers, registers comment cells, shows or hides rows, and sets the parent
 * container's height from the count of hidden rows.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.DAL;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Sizings.ISO4126;
using Pelvirel.Valvestar.Core.Views;
using Pelvirel.Valvestar.Rules;
using Pelvirel.Valvestar.UI.Components;

using Xceed.Grid;

namespace Pelvirel.Valvestar.UI
{
	/// <summary>
	/// Steam service condition panel for a sizing. Which rows and validation rules appear depends
	/// on the sizing's standard and medium type.
	/// </summary>
	public class UserControlSizingServiceConditionSteam : System.Windows.Forms.UserControl, ISizingView
	{
		#region Fields

		/// <summary>
		/// This one unit controller holds every value and unit cell binding for this panel.
		/// </summary>
		private readonly XceedGridUnitController _uc = new XceedGridUnitController();
		/// <summary>
		/// Links comment text, keyed by designation number, to each row's line-number cell.
		/// PopulateForm registers the cells first and then hands it the sizing.
		/// </summary>
		private readonly CommentsController _cc = new CommentsController();
		/// <summary>
		/// Set only through the Sizing property. While it is null, Update draws nothing;
		/// PopulateForm and Overpressure_Changed both read through it without a null check.
		/// </summary>
		private Sizing _currentSizing;
		/// <summary>
		/// Fills the rupture disk row's five cells. PopulateForm calls it only for ASMEVIII and
		/// API520 sizings.
		/// </summary>
		private readonly RaptureDiskUtils _raptureDiskController;

		#endregion // Fields

		#region Designer fields

		/// <summary>
		/// The grid shows five columns in this order: line number (column2, 40 px), designation
		/// (column3), symbol letter (column1), value (column4) and units (column5). Each cell joins
		/// its column through the field name passed to Initialize, such as "Field value" or
		/// "column5".
		/// </summary>
		private Xceed.Grid.GridControl gridControl;
		private Xceed.Grid.Column column3;
		private Xceed.Grid.Column column4;
		private Xceed.Grid.Column column5;
		private Xceed.Grid.Column column1;
		private Xceed.Grid.DataRow dataRow1;
		private Xceed.Grid.DataCell celldataRow1Fieldname;
		private Xceed.Grid.DataCell celldataRow1Fieldvalue;
		private Xceed.Grid.DataCell celldataRow1column5;
		private Xceed.Grid.DataCell celldataRow1column1;
		private Xceed.Grid.ValueRow valueRow6;
		private Xceed.Grid.ValueCell cellLabelP0;
		private Xceed.Grid.ValueCell cellValueSetpressure;
		private Xceed.Grid.ValueCell cellUnitSetpressure;
		private Xceed.Grid.ValueCell cellvalueRow6column1;
		private Xceed.Grid.ValueRow rowConstantBackPressure;
		private Xceed.Grid.ValueCell cellvalueRow13Fieldname;
		private Xceed.Grid.ValueCell cellValueConstantBackpressure;
		private Xceed.Grid.ValueCell cellUnitConstantBackpressure;
		private Xceed.Grid.ValueCell cellvalueRow13column1;
		private Xceed.Grid.ValueRow rowBuiltUpBackPressure;
		private Xceed.Grid.ValueCell cellvalueRow1Fieldname;
		private Xceed.Grid.ValueCell cellValueBuiltUpBackpressure;
		private Xceed.Grid.ValueCell cellUnitBuiltUpBackpressure;
		private Xceed.Grid.ValueCell cellvalueRow1column1;
		private Xceed.Grid.ValueRow rowSuperBackPressure;
		private Xceed.Grid.ValueCell cellvalueRow10Fieldname;
		private Xceed.Grid.ValueCell cellValueSuperimpBackpressure;
		private Xceed.Grid.ValueCell cellUnitSuperimpBackpressure;
		private Xceed.Grid.ValueCell cellvalueRow5column1;
		private Xceed.Grid.ValueRow valueRow7;
		private Xceed.Grid.ValueCell cellLabelOverpressure;
		private Xceed.Grid.ValueCell cellValueOverpressure;
		private Xceed.Grid.ValueCell cellUnitOverpressure;
		private Xceed.Grid.ValueCell cellvalueRow7column1;
		private Xceed.Grid.ValueRow valueRow2;
		private Xceed.Grid.ValueCell cellvalueRow2Fieldname;
		private Xceed.Grid.ValueCell cellValueEnvironPressure;
		private Xceed.Grid.ValueCell cellUnitEnvironPressure;
		private Xceed.Grid.ValueCell cellvalueRow2column1;
		private Xceed.Grid.ValueRow rowTemperature;
		private Xceed.Grid.ValueCell cellvalueRow14Fieldname;
		private Xceed.Grid.ValueCell cellValueTemperature;
		private Xceed.Grid.ValueCell cellUnitTemperature;
		private Xceed.Grid.ValueCell cellvalueRow14column1;
		private Xceed.Grid.ValueRow valueRow8;
		private Xceed.Grid.ValueCell cellLabelFlow;
		private Xceed.Grid.ValueCell cellValueReqMassflow;
		private Xceed.Grid.ValueCell cellUnitReqMassflow;
		private Xceed.Grid.ValueCell cellvalueRow8column1;
		private Xceed.Grid.ValueRow rowVolumeFlow;
		private Xceed.Grid.ValueCell cellvalueRow3Fieldname;
		private Xceed.Grid.ValueCell cellValueVolumeflowWork;
		private Xceed.Grid.ValueCell cellUnitVolumeflowWork;
		private Xceed.Grid.ValueCell cellvalueRow3column1;
		private Xceed.Grid.ValueRow rowMAWP;
		private Xceed.Grid.ValueCell cellvalueRow4Fieldname;
		private Xceed.Grid.ValueCell cellValueMaxPressure;
		private Xceed.Grid.ValueCell cellUnitMaxPressure;
		private Xceed.Grid.ValueCell cellvalueRow4column1;
		private Xceed.Grid.Column column2;
		private Xceed.Grid.DataCell celldataRow1column2;
		private Xceed.Grid.ValueCell cellvalueRow4column2;
		private Xceed.Grid.ValueCell cellvalueRow6column2;
		private Xceed.Grid.ValueCell cellvalueRow13column2;
		private Xceed.Grid.ValueCell cellvalueRow1column2;
		private Xceed.Grid.ValueCell cellvalueRow5column2;
		private Xceed.Grid.ValueCell cellvalueRow7column2;
		private Xceed.Grid.ValueCell cellvalueRow2column2;
		private Xceed.Grid.ValueCell cellvalueRow14column2;
		private Xceed.Grid.ValueCell cellvalueRow8column2;
		private Xceed.Grid.ValueCell cellvalueRow3column2;
		private Xceed.Grid.GroupByRow groupByRow1;
		private Xceed.Grid.ValueRow rowDryness;
		private Xceed.Grid.ValueCell cellvalueRow9Fieldname;
		private Xceed.Grid.ValueCell cellValueDryness;
		private Xceed.Grid.ValueCell cellUnitDryness;
		private Xceed.Grid.ValueCell cellvalueRow9column1;
		private Xceed.Grid.ValueCell cellvalueRow9column2;
		/// <summary>
		/// Unlike the other rows, its third cell is a check cell sitting in the units column. Its
		/// Height is the per-row height PopulateForm uses for every header row when sizing the
		/// parent.
		/// </summary>
		private Xceed.Grid.ValueRow rowRaptureDisk;
		private Xceed.Grid.ValueCell cellRaptureDesignation;
		private Xceed.Grid.ValueCell cellRaptureValue;
		private Xceed.Grid.ValueCell cellRaptureCheck;
		private Xceed.Grid.ValueCell cellRaptureSymbol;
		private Xceed.Grid.ValueCell cellRaptureNumber;
		/// <summary>
		/// This row and rowOperatingTemperature set MinHeight to 22 instead of a fixed Height.
		/// </summary>
		private Xceed.Grid.ValueRow rowVarSupImpBackPressure;
		private Xceed.Grid.ValueCell cellVarSupImpBackPressure_Prompt;
		private Xceed.Grid.ValueCell cellVarSupImpBackPressure_Value;
		private Xceed.Grid.ValueCell cellVarSupImpBackPressure_Unit;
		private Xceed.Grid.ValueCell cellVarSupImpBackPressure_Symbol;
		private Xceed.Grid.ValueCell cellVarSupImpBackPressure_LineNo;
		private Xceed.Grid.ValueRow rowOperatingTemperature;
		private Xceed.Grid.ValueCell cellOperatingTemperature_Prompt;
		private Xceed.Grid.ValueCell cellOperatingTemperature_Value;
		private Xceed.Grid.ValueCell cellOperatingTemperature_Unit;
		private Xceed.Grid.ValueCell cellOperatingTemperature_Symbol;
		private Xceed.Grid.ValueCell cellOperatingTemperature_LineNo;
		private System.ComponentModel.Container components = null;

		#endregion // Designer fields

		#region Constructors

		public UserControlSizingServiceConditionSteam()
		{
			InitializeComponent();
			// This must come after InitializeComponent, because the rupture disk cells it is given
			// are created there.
			_raptureDiskController = new RaptureDiskUtils(_uc, cellRaptureNumber, cellRaptureDesignation, cellRaptureSymbol, cellRaptureValue, cellRaptureCheck);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion // Constructors

		#region Component Designer generated code

		/// <summary>
		/// Fourteen header rows are added below the fixed title row. PopulateForm subtracts the
		/// hidden rows from that count, so adding or removing a header row here changes the parent
		/// height it computes. The grid and every row are wrapped in BeginInit/EndInit, and layout
		/// stays suspended until the end.
		/// </summary>
		private void InitializeComponent()
		{
			this.gridControl = new Xceed.Grid.GridControl();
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
			this.rowMAWP = new Xceed.Grid.ValueRow();
			this.cellvalueRow4Fieldname = new Xceed.Grid.ValueCell();
			this.cellValueMaxPressure = new Xceed.Grid.ValueCell();
			this.cellUnitMaxPressure = new Xceed.Grid.ValueCell();
			this.cellvalueRow4column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow4column2 = new Xceed.Grid.ValueCell();
			this.valueRow6 = new Xceed.Grid.ValueRow();
			this.cellLabelP0 = new Xceed.Grid.ValueCell();
			this.cellValueSetpressure = new Xceed.Grid.ValueCell();
			this.cellUnitSetpressure = new Xceed.Grid.ValueCell();
			this.cellvalueRow6column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow6column2 = new Xceed.Grid.ValueCell();
			this.rowConstantBackPressure = new Xceed.Grid.ValueRow();
			this.cellvalueRow13Fieldname = new Xceed.Grid.ValueCell();
			this.cellValueConstantBackpressure = new Xceed.Grid.ValueCell();
			this.cellUnitConstantBackpressure = new Xceed.Grid.ValueCell();
			this.cellvalueRow13column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow13column2 = new Xceed.Grid.ValueCell();
			this.rowVarSupImpBackPressure = new Xceed.Grid.ValueRow();
			this.cellVarSupImpBackPressure_Prompt = new Xceed.Grid.ValueCell();
			this.cellVarSupImpBackPressure_Value = new Xceed.Grid.ValueCell();
			this.cellVarSupImpBackPressure_Unit = new Xceed.Grid.ValueCell();
			this.cellVarSupImpBackPressure_Symbol = new Xceed.Grid.ValueCell();
			this.cellVarSupImpBackPressure_LineNo = new Xceed.Grid.ValueCell();
			this.rowBuiltUpBackPressure = new Xceed.Grid.ValueRow();
			this.cellvalueRow1Fieldname = new Xceed.Grid.ValueCell();
			this.cellValueBuiltUpBackpressure = new Xceed.Grid.ValueCell();
			this.cellUnitBuiltUpBackpressure = new Xceed.Grid.ValueCell();
			this.cellvalueRow1column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow1column2 = new Xceed.Grid.ValueCell();
			this.rowSuperBackPressure = new Xceed.Grid.ValueRow();
			this.cellvalueRow10Fieldname = new Xceed.Grid.ValueCell();
			this.cellValueSuperimpBackpressure = new Xceed.Grid.ValueCell();
			this.cellUnitSuperimpBackpressure = new Xceed.Grid.ValueCell();
			this.cellvalueRow5column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow5column2 = new Xceed.Grid.ValueCell();
			this.valueRow7 = new Xceed.Grid.ValueRow();
			this.cellLabelOverpressure = new Xceed.Grid.ValueCell();
			this.cellValueOverpressure = new Xceed.Grid.ValueCell();
			this.cellUnitOverpressure = new Xceed.Grid.ValueCell();
			this.cellvalueRow7column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow7column2 = new Xceed.Grid.ValueCell();
			this.valueRow2 = new Xceed.Grid.ValueRow();
			this.cellvalueRow2Fieldname = new Xceed.Grid.ValueCell();
			this.cellValueEnvironPressure = new Xceed.Grid.ValueCell();
			this.cellUnitEnvironPressure = new Xceed.Grid.ValueCell();
			this.cellvalueRow2column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow2column2 = new Xceed.Grid.ValueCell();
			this.rowTemperature = new Xceed.Grid.ValueRow();
			this.cellvalueRow14Fieldname = new Xceed.Grid.ValueCell();
			this.cellValueTemperature = new Xceed.Grid.ValueCell();
			this.cellUnitTemperature = new Xceed.Grid.ValueCell();
			this.cellvalueRow14column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow14column2 = new Xceed.Grid.ValueCell();
			this.rowDryness = new Xceed.Grid.ValueRow();
			this.cellvalueRow9Fieldname = new Xceed.Grid.ValueCell();
			this.cellValueDryness = new Xceed.Grid.ValueCell();
			this.cellUnitDryness = new Xceed.Grid.ValueCell();
			this.cellvalueRow9column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow9column2 = new Xceed.Grid.ValueCell();
			this.valueRow8 = new Xceed.Grid.ValueRow();
			this.cellLabelFlow = new Xceed.Grid.ValueCell();
			this.cellValueReqMassflow = new Xceed.Grid.ValueCell();
			this.cellUnitReqMassflow = new Xceed.Grid.ValueCell();
			this.cellvalueRow8column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow8column2 = new Xceed.Grid.ValueCell();
			this.rowVolumeFlow = new Xceed.Grid.ValueRow();
			this.cellvalueRow3Fieldname = new Xceed.Grid.ValueCell();
			this.cellValueVolumeflowWork = new Xceed.Grid.ValueCell();
			this.cellUnitVolumeflowWork = new Xceed.Grid.ValueCell();
			this.cellvalueRow3column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow3column2 = new Xceed.Grid.ValueCell();
			this.rowRaptureDisk = new Xceed.Grid.ValueRow();
			this.cellRaptureDesignation = new Xceed.Grid.ValueCell();
			this.cellRaptureValue = new Xceed.Grid.ValueCell();
			this.cellRaptureCheck = new Xceed.Grid.ValueCell();
			this.cellRaptureSymbol = new Xceed.Grid.ValueCell();
			this.cellRaptureNumber = new Xceed.Grid.ValueCell();
			this.rowOperatingTemperature = new Xceed.Grid.ValueRow();
			this.cellOperatingTemperature_Prompt = new Xceed.Grid.ValueCell();
			this.cellOperatingTemperature_Value = new Xceed.Grid.ValueCell();
			this.cellOperatingTemperature_Unit = new Xceed.Grid.ValueCell();
			this.cellOperatingTemperature_Symbol = new Xceed.Grid.ValueCell();
			this.cellOperatingTemperature_LineNo = new Xceed.Grid.ValueCell();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowMAWP)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowConstantBackPressure)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowVarSupImpBackPressure)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowBuiltUpBackPressure)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowSuperBackPressure)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowTemperature)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowDryness)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowVolumeFlow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowRaptureDisk)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowOperatingTemperature)).BeginInit();
			this.SuspendLayout();
			// 
			// gridControl
			// 
			this.gridControl.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridControl.Columns.Add(this.column3);
			this.gridControl.Columns.Add(this.column4);
			this.gridControl.Columns.Add(this.column5);
			this.gridControl.Columns.Add(this.column1);
			this.gridControl.Columns.Add(this.column2);
			this.gridControl.DataRowTemplate = this.dataRow1;
			this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControl.FixedHeaderRows.Add(this.groupByRow1);
			this.gridControl.HeaderRows.Add(this.rowMAWP);
			this.gridControl.HeaderRows.Add(this.valueRow6);
			this.gridControl.HeaderRows.Add(this.rowConstantBackPressure);
			this.gridControl.HeaderRows.Add(this.rowVarSupImpBackPressure);
			this.gridControl.HeaderRows.Add(this.rowBuiltUpBackPressure);
			this.gridControl.HeaderRows.Add(this.rowSuperBackPressure);
			this.gridControl.HeaderRows.Add(this.valueRow7);
			this.gridControl.HeaderRows.Add(this.valueRow2);
			this.gridControl.HeaderRows.Add(this.rowTemperature);
			this.gridControl.HeaderRows.Add(this.rowOperatingTemperature);
			this.gridControl.HeaderRows.Add(this.rowDryness);
			this.gridControl.HeaderRows.Add(this.valueRow8);
			this.gridControl.HeaderRows.Add(this.rowVolumeFlow);
			this.gridControl.HeaderRows.Add(this.rowRaptureDisk);
			this.gridControl.Location = new System.Drawing.Point(0, 0);
			this.gridControl.Name = "gridControl";
			this.gridControl.RowSelectorPane.Visible = false;
			this.gridControl.ScrollBars = Xceed.Grid.GridScrollBars.ForcedVertical;
			this.gridControl.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridControl.ShowTreeLines = false;
			this.gridControl.Size = new System.Drawing.Size(616, 286);
			this.gridControl.SortedColumns.AddRange(new Xceed.Grid.Column[] {
				this.column3});
			this.gridControl.TabIndex = 78;
			this.gridControl.UIStyle = Xceed.UI.UIStyle.WindowsClassic;
			this.gridControl.Resize += new System.EventHandler(this.gridControlServiceCondition_Resize);
			// 
			// column3
			// 
			this.column3.BackColor = System.Drawing.SystemColors.Window;
			this.column3.ForeColor = System.Drawing.SystemColors.WindowText;
			this.column3.ReadOnly = true;
			this.column3.SortDirection = Xceed.Grid.SortDirection.Ascending;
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
			this.column2.Width = 40;
			this.column2.Initialize("column2", typeof(string));
			// 
			// dataRow1
			// 
			this.dataRow1.Cells.Add(this.celldataRow1Fieldname);
			this.dataRow1.Cells.Add(this.celldataRow1Fieldvalue);
			this.dataRow1.Cells.Add(this.celldataRow1column5);
			this.dataRow1.Cells.Add(this.celldataRow1column1);
			this.dataRow1.Cells.Add(this.celldataRow1column2);
			this.celldataRow1Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.celldataRow1Fieldname.Initialize("Field name");
			this.celldataRow1Fieldvalue.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.celldataRow1Fieldvalue.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.celldataRow1Fieldvalue.Initialize("Field value");
			this.celldataRow1column5.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.celldataRow1column5.Initialize("column5");
			this.celldataRow1column1.Initialize("column1");
			this.celldataRow1column2.Initialize("column2");
			// 
			// groupByRow1
			// 
			this.groupByRow1.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.groupByRow1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.groupByRow1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.groupByRow1.Height = 22;
			this.groupByRow1.NoGroupText = "Service condition";
			this.groupByRow1.Tag = "groupByRow1";
			// 
			// rowMAWP
			// 
			this.rowMAWP.Cells.Add(this.cellvalueRow4Fieldname);
			this.rowMAWP.Cells.Add(this.cellValueMaxPressure);
			this.rowMAWP.Cells.Add(this.cellUnitMaxPressure);
			this.rowMAWP.Cells.Add(this.cellvalueRow4column1);
			this.rowMAWP.Cells.Add(this.cellvalueRow4column2);
			this.rowMAWP.Height = 22;
			this.rowMAWP.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow4Fieldname.CanBeCurrent = false;
			this.cellvalueRow4Fieldname.Value = "Maximum allowable working pressure";
			this.cellvalueRow4Fieldname.Initialize("Field name");
			this.cellValueMaxPressure.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueMaxPressure.Initialize("Field value");
			this.cellUnitMaxPressure.Initialize("column5");
			this.cellvalueRow4column1.CanBeCurrent = false;
			this.cellvalueRow4column1.Initialize("column1");
			this.cellvalueRow4column2.CanBeCurrent = false;
			this.cellvalueRow4column2.Initialize("column2");
			// 
			// valueRow6
			// 
			this.valueRow6.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow6.Cells.Add(this.cellLabelP0);
			this.valueRow6.Cells.Add(this.cellValueSetpressure);
			this.valueRow6.Cells.Add(this.cellUnitSetpressure);
			this.valueRow6.Cells.Add(this.cellvalueRow6column1);
			this.valueRow6.Cells.Add(this.cellvalueRow6column2);
			this.valueRow6.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow6.Height = 22;
			this.cellLabelP0.CanBeCurrent = false;
			this.cellLabelP0.ReadOnly = true;
			this.cellLabelP0.Value = "Set pressure";
			this.cellLabelP0.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellLabelP0.Initialize("Field name");
			this.cellValueSetpressure.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueSetpressure.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellValueSetpressure.Initialize("Field value");
			this.cellUnitSetpressure.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellUnitSetpressure.Initialize("column5");
			this.cellvalueRow6column1.CanBeCurrent = false;
			this.cellvalueRow6column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellvalueRow6column1.Value = "p";
			this.cellvalueRow6column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow6column1.Initialize("column1");
			this.cellvalueRow6column2.CanBeCurrent = false;
			this.cellvalueRow6column2.Initialize("column2");
			// 
			// rowConstantBackPressure
			// 
			this.rowConstantBackPressure.Cells.Add(this.cellvalueRow13Fieldname);
			this.rowConstantBackPressure.Cells.Add(this.cellValueConstantBackpressure);
			this.rowConstantBackPressure.Cells.Add(this.cellUnitConstantBackpressure);
			this.rowConstantBackPressure.Cells.Add(this.cellvalueRow13column1);
			this.rowConstantBackPressure.Cells.Add(this.cellvalueRow13column2);
			this.rowConstantBackPressure.Height = 22;
			this.cellvalueRow13Fieldname.CanBeCurrent = false;
			this.cellvalueRow13Fieldname.Value = "Constant back pressure";
			this.cellvalueRow13Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow13Fieldname.Initialize("Field name");
			this.cellValueConstantBackpressure.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueConstantBackpressure.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellValueConstantBackpressure.Initialize("Field value");
			this.cellUnitConstantBackpressure.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellUnitConstantBackpressure.Initialize("column5");
			this.cellvalueRow13column1.CanBeCurrent = false;
			this.cellvalueRow13column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellvalueRow13column1.Value = "paf";
			this.cellvalueRow13column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow13column1.Initialize("column1");
			this.cellvalueRow13column2.CanBeCurrent = false;
			this.cellvalueRow13column2.Initialize("column2");
			// 
			// rowVarSupImpBackPressure
			// 
			this.rowVarSupImpBackPressure.Cells.Add(this.cellVarSupImpBackPressure_Prompt);
			this.rowVarSupImpBackPressure.Cells.Add(this.cellVarSupImpBackPressure_Value);
			this.rowVarSupImpBackPressure.Cells.Add(this.cellVarSupImpBackPressure_Unit);
			this.rowVarSupImpBackPressure.Cells.Add(this.cellVarSupImpBackPressure_Symbol);
			this.rowVarSupImpBackPressure.Cells.Add(this.cellVarSupImpBackPressure_LineNo);
			this.rowVarSupImpBackPressure.MinHeight = 22;
			this.rowVarSupImpBackPressure.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellVarSupImpBackPressure_Prompt.CanBeCurrent = false;
			this.cellVarSupImpBackPressure_Prompt.Value = "variable superimposed backpressure";
			this.cellVarSupImpBackPressure_Prompt.Initialize("Field name");
			this.cellVarSupImpBackPressure_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellVarSupImpBackPressure_Value.Initialize("Field value");
			this.cellVarSupImpBackPressure_Unit.Initialize("column5");
			this.cellVarSupImpBackPressure_Symbol.CanBeCurrent = false;
			this.cellVarSupImpBackPressure_Symbol.ReadOnly = true;
			this.cellVarSupImpBackPressure_Symbol.Initialize("column1");
			this.cellVarSupImpBackPressure_LineNo.CanBeCurrent = false;
			this.cellVarSupImpBackPressure_LineNo.ReadOnly = true;
			this.cellVarSupImpBackPressure_LineNo.Initialize("column2");
			// 
			// rowBuiltUpBackPressure
			// 
			this.rowBuiltUpBackPressure.Cells.Add(this.cellvalueRow1Fieldname);
			this.rowBuiltUpBackPressure.Cells.Add(this.cellValueBuiltUpBackpressure);
			this.rowBuiltUpBackPressure.Cells.Add(this.cellUnitBuiltUpBackpressure);
			this.rowBuiltUpBackPressure.Cells.Add(this.cellvalueRow1column1);
			this.rowBuiltUpBackPressure.Cells.Add(this.cellvalueRow1column2);
			this.rowBuiltUpBackPressure.Height = 22;
			this.cellvalueRow1Fieldname.CanBeCurrent = false;
			this.cellvalueRow1Fieldname.Value = "Built up back pressure";
			this.cellvalueRow1Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow1Fieldname.Initialize("Field name");
			this.cellValueBuiltUpBackpressure.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueBuiltUpBackpressure.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellValueBuiltUpBackpressure.Initialize("Field value");
			this.cellUnitBuiltUpBackpressure.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellUnitBuiltUpBackpressure.Initialize("column5");
			this.cellvalueRow1column1.CanBeCurrent = false;
			this.cellvalueRow1column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellvalueRow1column1.Value = "pae";
			this.cellvalueRow1column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow1column1.Initialize("column1");
			this.cellvalueRow1column2.CanBeCurrent = false;
			this.cellvalueRow1column2.Initialize("column2");
			// 
			// rowSuperBackPressure
			// 
			this.rowSuperBackPressure.Cells.Add(this.cellvalueRow10Fieldname);
			this.rowSuperBackPressure.Cells.Add(this.cellValueSuperimpBackpressure);
			this.rowSuperBackPressure.Cells.Add(this.cellUnitSuperimpBackpressure);
			this.rowSuperBackPressure.Cells.Add(this.cellvalueRow5column1);
			this.rowSuperBackPressure.Cells.Add(this.cellvalueRow5column2);
			this.rowSuperBackPressure.Height = 22;
			this.cellvalueRow10Fieldname.CanBeCurrent = false;
			this.cellvalueRow10Fieldname.Value = "Superimposed back pressure";
			this.cellvalueRow10Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow10Fieldname.Initialize("Field name");
			this.cellValueSuperimpBackpressure.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueSuperimpBackpressure.ReadOnly = true;
			this.cellValueSuperimpBackpressure.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellValueSuperimpBackpressure.Initialize("Field value");
			this.cellUnitSuperimpBackpressure.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellUnitSuperimpBackpressure.Initialize("column5");
			this.cellvalueRow5column1.CanBeCurrent = false;
			this.cellvalueRow5column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellvalueRow5column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow5column1.Initialize("column1");
			this.cellvalueRow5column2.CanBeCurrent = false;
			this.cellvalueRow5column2.Initialize("column2");
			// 
			// valueRow7
			// 
			this.valueRow7.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow7.Cells.Add(this.cellLabelOverpressure);
			this.valueRow7.Cells.Add(this.cellValueOverpressure);
			this.valueRow7.Cells.Add(this.cellUnitOverpressure);
			this.valueRow7.Cells.Add(this.cellvalueRow7column1);
			this.valueRow7.Cells.Add(this.cellvalueRow7column2);
			this.valueRow7.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow7.Height = 22;
			this.cellLabelOverpressure.CanBeCurrent = false;
			this.cellLabelOverpressure.ReadOnly = true;
			this.cellLabelOverpressure.Value = "Overpressure";
			this.cellLabelOverpressure.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellLabelOverpressure.Initialize("Field name");
			this.cellValueOverpressure.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueOverpressure.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellValueOverpressure.Initialize("Field value");
			this.cellUnitOverpressure.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellUnitOverpressure.Initialize("column5");
			this.cellvalueRow7column1.CanBeCurrent = false;
			this.cellvalueRow7column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellvalueRow7column1.Value = "dp";
			this.cellvalueRow7column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow7column1.Initialize("column1");
			this.cellvalueRow7column2.CanBeCurrent = false;
			this.cellvalueRow7column2.Initialize("column2");
			// 
			// valueRow2
			// 
			this.valueRow2.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow2.Cells.Add(this.cellvalueRow2Fieldname);
			this.valueRow2.Cells.Add(this.cellValueEnvironPressure);
			this.valueRow2.Cells.Add(this.cellUnitEnvironPressure);
			this.valueRow2.Cells.Add(this.cellvalueRow2column1);
			this.valueRow2.Cells.Add(this.cellvalueRow2column2);
			this.valueRow2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow2.Height = 22;
			this.cellvalueRow2Fieldname.CanBeCurrent = false;
			this.cellvalueRow2Fieldname.ReadOnly = true;
			this.cellvalueRow2Fieldname.Value = "Environmental pressure";
			this.cellvalueRow2Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow2Fieldname.Initialize("Field name");
			this.cellValueEnvironPressure.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueEnvironPressure.ReadOnly = true;
			this.cellValueEnvironPressure.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellValueEnvironPressure.Initialize("Field value");
			this.cellUnitEnvironPressure.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellUnitEnvironPressure.Initialize("column5");
			this.cellvalueRow2column1.CanBeCurrent = false;
			this.cellvalueRow2column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellvalueRow2column1.Value = "pu";
			this.cellvalueRow2column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow2column1.Initialize("column1");
			this.cellvalueRow2column2.CanBeCurrent = false;
			this.cellvalueRow2column2.Initialize("column2");
			// 
			// rowTemperature
			// 
			this.rowTemperature.Cells.Add(this.cellvalueRow14Fieldname);
			this.rowTemperature.Cells.Add(this.cellValueTemperature);
			this.rowTemperature.Cells.Add(this.cellUnitTemperature);
			this.rowTemperature.Cells.Add(this.cellvalueRow14column1);
			this.rowTemperature.Cells.Add(this.cellvalueRow14column2);
			this.rowTemperature.Height = 22;
			this.cellvalueRow14Fieldname.CanBeCurrent = false;
			this.cellvalueRow14Fieldname.Value = "Temperature";
			this.cellvalueRow14Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow14Fieldname.Initialize("Field name");
			this.cellValueTemperature.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueTemperature.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellValueTemperature.Initialize("Field value");
			this.cellUnitTemperature.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellUnitTemperature.Initialize("column5");
			this.cellvalueRow14column1.CanBeCurrent = false;
			this.cellvalueRow14column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellvalueRow14column1.Value = "T";
			this.cellvalueRow14column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow14column1.Initialize("column1");
			this.cellvalueRow14column2.CanBeCurrent = false;
			this.cellvalueRow14column2.Initialize("column2");
			// 
			// rowDryness
			// 
			this.rowDryness.Cells.Add(this.cellvalueRow9Fieldname);
			this.rowDryness.Cells.Add(this.cellValueDryness);
			this.rowDryness.Cells.Add(this.cellUnitDryness);
			this.rowDryness.Cells.Add(this.cellvalueRow9column1);
			this.rowDryness.Cells.Add(this.cellvalueRow9column2);
			this.rowDryness.Height = 22;
			this.cellvalueRow9Fieldname.CanBeCurrent = false;
			this.cellvalueRow9Fieldname.Value = "Dryness";
			this.cellvalueRow9Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow9Fieldname.Initialize("Field name");
			this.cellValueDryness.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueDryness.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellValueDryness.Initialize("Field value");
			this.cellUnitDryness.CanBeCurrent = false;
			this.cellUnitDryness.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellUnitDryness.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellUnitDryness.Initialize("column5");
			this.cellvalueRow9column1.CanBeCurrent = false;
			this.cellvalueRow9column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellvalueRow9column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow9column1.Initialize("column1");
			this.cellvalueRow9column2.CanBeCurrent = false;
			this.cellvalueRow9column2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow9column2.Initialize("column2");
			// 
			// valueRow8
			// 
			this.valueRow8.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow8.Cells.Add(this.cellLabelFlow);
			this.valueRow8.Cells.Add(this.cellValueReqMassflow);
			this.valueRow8.Cells.Add(this.cellUnitReqMassflow);
			this.valueRow8.Cells.Add(this.cellvalueRow8column1);
			this.valueRow8.Cells.Add(this.cellvalueRow8column2);
			this.valueRow8.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow8.Height = 22;
			this.cellLabelFlow.CanBeCurrent = false;
			this.cellLabelFlow.ReadOnly = false;
			this.cellLabelFlow.Value = "Required massflow";
			this.cellLabelFlow.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellLabelFlow.Initialize("Field name");
			this.cellValueReqMassflow.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueReqMassflow.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellValueReqMassflow.Initialize("Field value");
			this.cellUnitReqMassflow.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellUnitReqMassflow.Initialize("column5");
			this.cellvalueRow8column1.CanBeCurrent = false;
			this.cellvalueRow8column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellvalueRow8column1.Value = "qm,ab";
			this.cellvalueRow8column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow8column1.Initialize("column1");
			this.cellvalueRow8column2.CanBeCurrent = false;
			this.cellvalueRow8column2.Initialize("column2");
			// 
			// rowVolumeFlow
			// 
			this.rowVolumeFlow.BackColor = System.Drawing.SystemColors.Window;
			this.rowVolumeFlow.Cells.Add(this.cellvalueRow3Fieldname);
			this.rowVolumeFlow.Cells.Add(this.cellValueVolumeflowWork);
			this.rowVolumeFlow.Cells.Add(this.cellUnitVolumeflowWork);
			this.rowVolumeFlow.Cells.Add(this.cellvalueRow3column1);
			this.rowVolumeFlow.Cells.Add(this.cellvalueRow3column2);
			this.rowVolumeFlow.ForeColor = System.Drawing.SystemColors.WindowText;
			this.rowVolumeFlow.Height = 22;
			this.cellvalueRow3Fieldname.CanBeCurrent = false;
			this.cellvalueRow3Fieldname.ReadOnly = false;
			this.cellvalueRow3Fieldname.Value = "Volume flow to be discharged (working condition)";
			this.cellvalueRow3Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow3Fieldname.Initialize("Field name");
			this.cellValueVolumeflowWork.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueVolumeflowWork.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellValueVolumeflowWork.Initialize("Field value");
			this.cellUnitVolumeflowWork.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellUnitVolumeflowWork.Initialize("column5");
			this.cellvalueRow3column1.CanBeCurrent = false;
			this.cellvalueRow3column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellvalueRow3column1.Value = "qvb,ab";
			this.cellvalueRow3column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow3column1.Initialize("column1");
			this.cellvalueRow3column2.CanBeCurrent = false;
			this.cellvalueRow3column2.Initialize("column2");
			// 
			// rowRaptureDisk
			// 
			this.rowRaptureDisk.Cells.Add(this.cellRaptureDesignation);
			this.rowRaptureDisk.Cells.Add(this.cellRaptureValue);
			this.rowRaptureDisk.Cells.Add(this.cellRaptureCheck);
			this.rowRaptureDisk.Cells.Add(this.cellRaptureSymbol);
			this.rowRaptureDisk.Cells.Add(this.cellRaptureNumber);
			this.rowRaptureDisk.Height = 22;
			this.rowRaptureDisk.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellRaptureDesignation.CanBeCurrent = false;
			this.cellRaptureDesignation.Initialize("Field name");
			this.cellRaptureValue.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellRaptureValue.Initialize("Field value");
			this.cellRaptureCheck.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellRaptureCheck.Initialize("column5");
			this.cellRaptureSymbol.CanBeCurrent = false;
			this.cellRaptureSymbol.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellRaptureSymbol.Initialize("column1");
			this.cellRaptureNumber.CanBeCurrent = false;
			this.cellRaptureNumber.Initialize("column2");
			// 
			// rowOperatingTemperature
			// 
			this.rowOperatingTemperature.Cells.Add(this.cellOperatingTemperature_Prompt);
			this.rowOperatingTemperature.Cells.Add(this.cellOperatingTemperature_Value);
			this.rowOperatingTemperature.Cells.Add(this.cellOperatingTemperature_Unit);
			this.rowOperatingTemperature.Cells.Add(this.cellOperatingTemperature_Symbol);
			this.rowOperatingTemperature.Cells.Add(this.cellOperatingTemperature_LineNo);
			this.rowOperatingTemperature.MinHeight = 22;
			this.rowOperatingTemperature.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellOperatingTemperature_Prompt.CanBeCurrent = false;
			this.cellOperatingTemperature_Prompt.Value = "operating temperature";
			this.cellOperatingTemperature_Prompt.Initialize("Field name");
			this.cellOperatingTemperature_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellOperatingTemperature_Value.Initialize("Field value");
			this.cellOperatingTemperature_Unit.Initialize("column5");
			this.cellOperatingTemperature_Symbol.CanBeCurrent = false;
			this.cellOperatingTemperature_Symbol.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellOperatingTemperature_Symbol.Initialize("column1");
			this.cellOperatingTemperature_LineNo.CanBeCurrent = false;
			this.cellOperatingTemperature_LineNo.Initialize("column2");
			// 
			// UserControlSizingServiceConditionSteam
			// 
			this.Controls.Add(this.gridControl);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.Name = "UserControlSizingServiceConditionSteam";
			this.Size = new System.Drawing.Size(616, 286);
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowMAWP)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowConstantBackPressure)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowVarSupImpBackPressure)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowBuiltUpBackPressure)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowSuperBackPressure)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowTemperature)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowDryness)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowVolumeFlow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowRaptureDisk)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowOperatingTemperature)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion // Component Designer generated code

		#region ISizingView implementation

		/// <summary>
		/// Setting the sizing redraws nothing; the panel only shows it after the next
		/// IBaseView.Update.
		/// </summary>
		public Sizing Sizing {
			get { return _currentSizing; }
			set { _currentSizing = value; }
		}

		#endregion // ISizingView implementation
		
		#region IBaseController implmenetation
		
		/// <summary>
		/// Showing needs no work; the panel is filled on Update.
		/// </summary>
		void IBaseView.Show(Target target) {
			
		}
		
		/// <summary>
		/// Calls from another thread are marshalled onto the UI thread by Invoke, which blocks
		/// until the update finishes. Nothing is drawn until a sizing has been assigned.
		/// </summary>
		void IBaseView.Update(Target target) {
			if(!this.InvokeRequired) {
				// Without a sizing there is nothing to bind, because PopulateForm reads through
				// _currentSizing at once.
				if(_currentSizing != null) {	
					PopulateForm();
				}
			} else {
				// The re-entrant call goes through the interface. On the UI thread InvokeRequired
				// is then false, so the first branch runs.
				this.Invoke(new TargetMethodInvoker(((IBaseView)this).Update), new object [] { target });
			}
		}
		
		#endregion // IBaseController implmenetation

		#region Methods

		/// <summary>
		/// Binds every value cell to the current sizing's service condition with a validation rule.
		/// It sets the labels and comments, then hides the rows that don't apply and resizes the
		/// parent to fit. It requires _currentSizing to be non-null.
		/// </summary>
		private void PopulateForm()
		{
			// The title text is reloaded from resources on every populate, replacing the
			// designer's "Service condition".
			groupByRow1.NoGroupText = Core.Utils.GetResourceString("UserControlSizingServiceConditionSteam.groupByRow1");

			// The condition is held as the base ServiceCondition type. Only the ENISO4126 wet
			// steam branch narrows it to the wet-steam subtype.
			ServiceCondition ServiceConditionSteam                    = _currentSizing.ServiceCondition;

			// Each Register call ties a value cell and its unit cell to one quantity with a rule.
			// These ten registrations run for every standard and medium, before any
			// standard-specific ones.
			_uc.Register(cellValueMaxPressure,          cellUnitMaxPressure,          ServiceConditionSteam.MAWP,                      new MAWPRule());
			_uc.Register(cellValueConstantBackpressure, cellUnitConstantBackpressure, ServiceConditionSteam.BackPressureConstant,       new ConstantBackPressureRule(ServiceConditionSteam));
			_uc.Register(cellVarSupImpBackPressure_Value, cellVarSupImpBackPressure_Unit, ServiceConditionSteam.BackPressureSupImpVariable, new SuperimposedBackPressureRule(ServiceConditionSteam));
			// Environmental pressure is bound to the sizing's Configuration rather than to its
			// service condition.
			_uc.Register(cellValueEnvironPressure,      cellUnitEnvironPressure,      _currentSizing.Configuration.EnvironmentalPressure, new EnvironmentalPressureRule());
			_uc.Register(cellValueOverpressure,         cellUnitOverpressure,            ServiceConditionSteam.Overpressure,              new OverpressureRule());
			// This is the generic set pressure rule. Most standard branches below register the
			// same cell again with a standard-specific pressure rule, so that registration comes
			// after this one.
			_uc.Register(cellValueSetpressure,          cellUnitSetpressure,             ServiceConditionSteam.SetPressure,               new SetPressureRule());
			// The mass flow rule is given the whole sizing, not just the service condition.
			_uc.Register(cellValueReqMassflow,          cellUnitReqMassflow,             ServiceConditionSteam.RequiredMassFlow,          new MassFlowRule(_currentSizing));
			// Calculated
			_uc.Register(cellValueSuperimpBackpressure, cellUnitSuperimpBackpressure, ServiceConditionSteam.BackPressure,               new SuperimposedBackPressureRule(ServiceConditionSteam));
			// Built-up back pressure is checked by VariableBackPressureRule, while both
			// superimposed cells use SuperimposedBackPressureRule.
			_uc.Register(cellValueBuiltUpBackpressure,  cellUnitBuiltUpBackpressure,  ServiceConditionSteam.BackPressureBuiltUp,         new VariableBackPressureRule(ServiceConditionSteam));
			_uc.Register(cellValueVolumeflowWork,       cellUnitVolumeflowWork,       ServiceConditionSteam.RequiredVolumeFlow,        new VolumeFlowRule());

			// The designer makes the environmental pressure cell read-only. Only super-user mode
			// makes it editable.
			if (Core.Profiles.Profile.CurrentProfile.Options.IsSuperUserMode())
			{
				// Nothing in this method sets the cell back to read-only. Once a populate runs in
				// super-user mode, the cell stays editable for later populates as well.
				cellValueEnvironPressure.ReadOnly = false;
			}

			// Rules depend on the standard and the medium. Saturated steam temperature follows
			// from pressure, so the temperature cell is read-only there. Superheated steam lets
			// the user type it.
			if (_currentSizing.Standard == Standard.AD2000A2)
			{
				// Under AD2000A2, any medium other than saturated steam takes the superheated
				// branch, wet steam included.
				if (_currentSizing.MediumType == Core.MediumType.SaturatedSteam)
				{
					cellValueTemperature.ReadOnly = true;
					// Both temperature cells get the saturated rule. This method only makes the
					// main temperature cell read-only; it never sets ReadOnly on the operating
					// temperature cell.
					_uc.Register(cellValueTemperature,          cellUnitTemperature,          ServiceConditionSteam.Temperature,               new IAPWSIF97SaturatedSteamTemperatureRule());
					_uc.Register(cellOperatingTemperature_Value, cellOperatingTemperature_Unit, ServiceConditionSteam.OperatingTemperature,    new IAPWSIF97SaturatedSteamTemperatureRule());
				}
				else
				{
					cellValueTemperature.ReadOnly = false;
					_uc.Register(cellValueTemperature,          cellUnitTemperature,          ServiceConditionSteam.Temperature,               new IAPWSIF97SuperheatedSteamTemperatureRule(ServiceConditionSteam, _currentSizing));
					// The operating temperature keeps the saturated-steam rule even for
					// superheated steam under this standard.
					_uc.Register(cellOperatingTemperature_Value, cellOperatingTemperature_Unit, ServiceConditionSteam.OperatingTemperature,    new IAPWSIF97SaturatedSteamTemperatureRule());
				}
				// Both media get the same set pressure rule under this standard, registered after
				// the temperature rules.
				_uc.Register(cellValueSetpressure, cellUnitSetpressure, ServiceConditionSteam.SetPressure, new IAPWSIF97SteamFullPressureRule(ServiceConditionSteam));
			}
			else if (_currentSizing.Standard == Standard.ASMEVIII || _currentSizing.Standard == Standard.API520)
			{
                // As with AD2000A2, every non-saturated medium gets the superheated rules here,
                // wet steam included. The dryness row shown later for wet steam has no value
                // binding under these standards.
                if (_currentSizing.MediumType == Core.MediumType.SaturatedSteam)
                {
                    cellValueTemperature.ReadOnly = true;
                    _uc.Register(cellValueTemperature, cellUnitTemperature, ServiceConditionSteam.Temperature, new ASMEVIIISaturatedSteamTemperatureRule());
                    _uc.Register(cellOperatingTemperature_Value, cellOperatingTemperature_Unit, ServiceConditionSteam.OperatingTemperature, new ASMEVIIISaturatedSteamTemperatureRule());
                    _uc.Register(cellValueSetpressure, cellUnitSetpressure, ServiceConditionSteam.SetPressure, new ASMEVIIISaturatedSteamFullPressureRule(ServiceConditionSteam));
                }
                else
                {
                    cellValueTemperature.ReadOnly = false;
                    _uc.Register(cellValueTemperature, cellUnitTemperature, ServiceConditionSteam.Temperature, new ASMEVIIISuperheatedSteamTemperatureRule(ServiceConditionSteam, _currentSizing));
                    _uc.Register(cellOperatingTemperature_Value, cellOperatingTemperature_Unit, ServiceConditionSteam.OperatingTemperature, new ASMEVIIISuperheatedSteamTemperatureRule(ServiceConditionSteam, _currentSizing));
                    _uc.Register(cellValueSetpressure, cellUnitSetpressure, ServiceConditionSteam.SetPressure, new ASMEVIIISuperheatedSteamFullPressureRule(ServiceConditionSteam));
                }
			}
			// If it's wet steam, add the dryness & a modified temperature rule
            else if (_currentSizing.Standard == Standard.ENISO4126)
            {
                // Only the three media named here are handled. Any other medium registers neither
                // temperature cell and keeps the generic set pressure rule.
                if (_currentSizing.MediumType == Core.MediumType.WettedSteam)
                {
                    // The as-cast requires ServiceCondition to be a
                    // ServiceConditionWettedSteamISO4126 whenever wet steam is sized under this
                    // standard. Any other type gives null, and reading x throws a
                    // NullReferenceException.
                    _uc.Register(cellValueDryness, cellUnitDryness, (ServiceConditionSteam as Core.Sizings.ISO4126.ServiceConditionWettedSteamISO4126).x, new XRule());

                    // Wet steam registers both temperature cells with a null rule and makes the
                    // main temperature cell read-only. Its rows are tied to dryness instead.
                    _uc.Register(cellValueTemperature, cellUnitTemperature, ServiceConditionSteam.Temperature, null);
                    _uc.Register(cellOperatingTemperature_Value, cellOperatingTemperature_Unit, ServiceConditionSteam.OperatingTemperature, null);

                    // Wet steam also keeps the generic set pressure rule, because this branch does
                    // not register the set pressure cell again.
                    cellValueTemperature.ReadOnly = true;
                }
                else if (_currentSizing.MediumType == Core.MediumType.SaturatedSteam)
                {
                    cellValueTemperature.ReadOnly = true;
                    _uc.Register(cellValueTemperature, cellUnitTemperature, ServiceConditionSteam.Temperature, new ISO4126SaturatedSteamTemperatureRule());
                    _uc.Register(cellOperatingTemperature_Value, cellOperatingTemperature_Unit, ServiceConditionSteam.OperatingTemperature, new ISO4126SaturatedSteamTemperatureRule());
                    _uc.Register(cellValueSetpressure, cellUnitSetpressure, ServiceConditionSteam.SetPressure, new ISO4126SteamFullPressureRule(ServiceConditionSteam));
                }
                else if (_currentSizing.MediumType == Core.MediumType.SuperheatedSteam)
                {
                    cellValueTemperature.ReadOnly = false;
                    _uc.Register(cellValueTemperature, cellUnitTemperature, ServiceConditionSteam.Temperature, new ISO4126SuperheatedSteamTemperatureRule(ServiceConditionSteam, _currentSizing));
                    _uc.Register(cellOperatingTemperature_Value, cellOperatingTemperature_Unit, ServiceConditionSteam.OperatingTemperature, new ISO4126SuperheatedSteamTemperatureRule(ServiceConditionSteam, _currentSizing));
                    _uc.Register(cellValueSetpressure, cellUnitSetpressure, ServiceConditionSteam.SetPressure, new ISO4126SteamFullPressureRule(ServiceConditionSteam));
                }
            }
			else if(_currentSizing.Standard == Standard.HotWater){
				// Hot water makes the temperature editable and keeps the generic set pressure rule
				// from above.
				cellValueTemperature.ReadOnly = false;
				_uc.Register(cellValueTemperature, cellUnitTemperature, ServiceConditionSteam.Temperature, new HotWaterTemperatureRule(ServiceConditionSteam));
				_uc.Register(cellOperatingTemperature_Value, cellOperatingTemperature_Unit, ServiceConditionSteam.OperatingTemperature, new HotWaterTemperatureRule(ServiceConditionSteam));
			}
			else if(_currentSizing.Standard == Standard.VdTÜV_100_2){
				// Only the set pressure rule changes here. Neither temperature cell is registered,
				// and both temperature rows are hidden further down.
				_uc.Register(cellValueSetpressure, cellUnitSetpressure, ServiceConditionSteam.SetPressure, new Pelvirel.Valvestar.Rules.VdTUV100PressureRule(ServiceConditionSteam));
			}

			// Designations
			Utils.GetSymbolDesignationText(Core.DAL.Designations.DesignationNumbers.Maximum_allowable_working_pressure,					cellvalueRow4column2,				cellvalueRow4Fieldname,				cellvalueRow4column1);
			Utils.GetSymbolDesignationText(Core.DAL.Designations.DesignationNumbers.Set_pressure,					cellvalueRow6column2,				cellLabelP0,						cellvalueRow6column1);
			Utils.GetSymbolDesignationText(Core.DAL.Designations.DesignationNumbers.Constant_back_pressure,			cellvalueRow13column2,				cellvalueRow13Fieldname,			cellvalueRow13column1);
			Utils.GetSymbolDesignationText(Core.DAL.Designations.DesignationNumbers.Superimposed_variable_backpressure,		cellVarSupImpBackPressure_LineNo,	cellVarSupImpBackPressure_Prompt,	cellVarSupImpBackPressure_Symbol);
			Utils.GetSymbolDesignationText(Core.DAL.Designations.DesignationNumbers.Built_up_back_pressure,				cellvalueRow1column2,				cellvalueRow1Fieldname,				cellvalueRow1column1);
			Utils.GetSymbolDesignationText(Core.DAL.Designations.DesignationNumbers.Superimposed_back_pressure,			cellvalueRow5column2,				cellvalueRow10Fieldname,			cellvalueRow5column1);
			Utils.GetSymbolDesignationText(Core.DAL.Designations.DesignationNumbers.Overpressure,					cellvalueRow7column2,				cellLabelOverpressure,				cellvalueRow7column1);
			Utils.GetSymbolDesignationText(Core.DAL.Designations.DesignationNumbers.Environmental_pressure,		cellvalueRow2column2,				cellvalueRow2Fieldname,				cellvalueRow2column1);
			Utils.GetSymbolDesignationText(Core.DAL.Designations.DesignationNumbers.RelievingTemperature,					cellvalueRow14column2,				cellvalueRow14Fieldname,			cellvalueRow14column1);
			Utils.GetSymbolDesignationText(Core.DAL.Designations.DesignationNumbers.OperatingTemperature,					cellOperatingTemperature_LineNo,				cellOperatingTemperature_Prompt,			cellOperatingTemperature_Symbol);
			Utils.GetSymbolDesignationText(Core.DAL.Designations.DesignationNumbers.Required_massflow,				cellvalueRow8column2,				cellLabelFlow,						cellvalueRow8column1);
			Utils.GetSymbolDesignationText(Core.DAL.Designations.DesignationNumbers.Volume_flow_to_be_discharged_working_condition,			cellvalueRow3column2,				cellvalueRow3Fieldname,				cellvalueRow3column1);

			// Comments are keyed by designation number and attached to the line-number cell of
			// each row.
			_cc.Register(Core.DAL.Designations.DesignationNumbers.Maximum_allowable_working_pressure,						cellvalueRow4column2                   );
			_cc.Register(Core.DAL.Designations.DesignationNumbers.Set_pressure,					cellvalueRow6column2                   );
			_cc.Register(Core.DAL.Designations.DesignationNumbers.Constant_back_pressure,		cellvalueRow13column2                  );
			_cc.Register(Core.DAL.Designations.DesignationNumbers.Superimposed_variable_backpressure,		cellVarSupImpBackPressure_LineNo       );
			_cc.Register(Core.DAL.Designations.DesignationNumbers.Built_up_back_pressure,				cellvalueRow1column2                   );
			_cc.Register(Core.DAL.Designations.DesignationNumbers.Superimposed_back_pressure,		cellvalueRow5column2                   );
			_cc.Register(Core.DAL.Designations.DesignationNumbers.Overpressure,				cellvalueRow7column2                   );
			_cc.Register(Core.DAL.Designations.DesignationNumbers.Environmental_pressure,		cellvalueRow2column2                   );
			_cc.Register(Core.DAL.Designations.DesignationNumbers.RelievingTemperature,				cellvalueRow14column2                  );
			_cc.Register(Core.DAL.Designations.DesignationNumbers.OperatingTemperature,				cellOperatingTemperature_LineNo                  );
			_cc.Register(Core.DAL.Designations.DesignationNumbers.Required_massflow,				cellvalueRow8column2                   );
			_cc.Register(Core.DAL.Designations.DesignationNumbers.Volume_flow_to_be_discharged_working_condition,			cellvalueRow3column2                   );

			// This must run after all rows are registered, so the comment area starts from the
			// current sizing.
			_cc.UpdateSizing(_currentSizing, Core.DAL.Designations.ReportSectionsEnumeration.SizingServicecondition);			// Set the initial value of the comment area

			// Hide the components that are irrelevant
			
			// Change the height of the bottom panel based on the hidden rows
			// First off assume that most rows have to be displayed for all cases
			int registeredRows = 2;				// Cope with the non appear (0) && the header
			
			// Show all relevant rows
			rowMAWP.Visible = true;
			// All rows are made visible again on every populate because the same control can be
			// populated with a different sizing. Without this reset, rows hidden for an earlier
			// hot water or VdTÜV_100_2 sizing would stay hidden. The set pressure, overpressure,
			// environmental pressure and mass flow rows are never hidden here.
			rowVarSupImpBackPressure.Visible = true;
			rowBuiltUpBackPressure.Visible = true;
			rowSuperBackPressure.Visible = true;
			rowVolumeFlow.Visible = true;
			rowRaptureDisk.Visible = true;
			rowDryness.Visible = true;
			rowConstantBackPressure.Visible = true;
			rowTemperature.Visible = true;
			rowOperatingTemperature.Visible = true;			
			// Hot water hides seven rows. It keeps constant back pressure, both temperature rows
			// and the four always-shown rows, so seven rows stay visible before the CDTP check.
			if (_currentSizing.Standard == Standard.HotWater)
			{
				rowMAWP.Visible = false;
				rowBuiltUpBackPressure.Visible = false;
				rowSuperBackPressure.Visible = false;
				rowVarSupImpBackPressure.Visible = false;
				rowVolumeFlow.Visible = false;
				rowRaptureDisk.Visible = false;
				rowDryness.Visible = false;
				// These are the seven rows hidden just above. Keep the number in step with that
				// list.
				registeredRows = 7;
			}
			else if(_currentSizing.Standard == Standard.VdTÜV_100_2){
				// VdTÜV_100_2 leaves only the four always-shown rows: set pressure, overpressure,
				// environmental pressure and required mass flow. That gives (14 - 10) * 22 + 22 =
				// 110 pixels.
				rowMAWP.Visible = false;
				rowConstantBackPressure.Visible = false;
				rowBuiltUpBackPressure.Visible = false;
				rowSuperBackPressure.Visible = false;
				rowVarSupImpBackPressure.Visible = false;
				rowVolumeFlow.Visible = false;
				rowRaptureDisk.Visible = false;
				rowDryness.Visible = false;
				rowTemperature.Visible = false;
				rowOperatingTemperature.Visible = false;
				// These are the ten rows hidden just above. Keep the number in step with that
				// list.
				registeredRows = 10;
			}else
			{
				// For every other standard the count starts at 2, for the dryness and rupture disk
				// rows, and each of those two that is shown takes one off.
				if (_currentSizing.MediumType == Core.MediumType.WettedSteam)
				{
					// This repeats the visibility already set by the reset above.
					rowDryness.Visible = true;
					// Showing the dryness row takes back one of the two rows counted as hidden by
					// default.
					registeredRows--;
					// The dryness designation is only loaded when its row is shown.
					Utils.GetSymbolDesignationText(Core.DAL.Designations.DesignationNumbers._SIZING_SERVICE_STEAM_DRYNESS, cellvalueRow9column2, cellvalueRow9Fieldname, cellvalueRow9column1);
				}
				else
				{
					rowDryness.Visible = false;
				}
				
				// Rupture disk data is shown for ASMEVIII and API520, the same pair that gets the
				// ASME temperature rules above.
				if (_currentSizing.Standard == Standard.ASMEVIII || _currentSizing.Standard == Standard.API520)
				{
					rowRaptureDisk.Visible = true;
					// Showing the rupture disk row takes back the other row counted as hidden by
					// default. PopulateRaptureData only runs while the row is visible.
					registeredRows--;
					// This runs on every populate for these standards, after the row is made
					// visible, with the current sizing.
					_raptureDiskController.PopulateRaptureData(_currentSizing);
				}
				else
				{
					rowRaptureDisk.Visible = false;
				}
			}
			// The operating temperature row is only shown when CDTP calculation is selected. The
			// Visible check stops it being counted twice when a VdTUV100_804 sizing has already
			// hidden it.
			if (!_currentSizing.IsCDTPCalculationSelected && rowOperatingTemperature.Visible) {
				// Example: an ENISO4126 superheated sizing without CDTP hides dryness, rupture
				// disk and operating temperature. registeredRows is then 3, and the parent becomes
				// (14 - 3) * 22 + 22 = 264 pixels. Hot water without CDTP reaches 8, giving 154.
				rowOperatingTemperature.Visible = false;
				registeredRows++;
			}
			// Each visible header row is assumed to share the disk row's 22-pixel height, plus one
			// 22-pixel title row. With no rows hidden, registeredRows is 2: 14 header rows, so (14
			// - 2) * 22 + 22 = 286, the designer size. VdTUV100 gives (14 - 7) * 22 + 22 = 176.
			// VdTUV100_804 gives (14 - 10) * 22 + 22 = 110. Wet steam under ASMEVIII or EN4126
			// brings registeredRows to 0, giving 14 * 22 + 22 = 330. This needs a non-null Parent,
			// so the control must already be placed in its container before Update runs.
			this.Parent.Height = (gridControl.HeaderRows.Count - registeredRows)*rowRaptureDisk.Height + groupByRow1.Height;
		}
		
		/// <summary>
		/// Overpressure is registered again with no rule, so it is no longer checked by the
		/// OverpressureRule used in PopulateForm.
		/// </summary>
		protected virtual void Overpressure_Changed(Object sender, EventArgs e)
		{
			// Needs _currentSizing to be set, since it reads the service condition through it.
			ServiceCondition ServiceConditionSteam = _currentSizing.ServiceCondition;
			_uc.Register(cellValueOverpressure, cellUnitOverpressure, ServiceConditionSteam.Overpressure, null);
		}

		#endregion // Methods
		
		#region Event Handlers

		/// <summary>
		/// Column widths are recomputed whenever the grid is resized, so the columns keep fitting
		/// the docked control.
		/// </summary>
		private void gridControlServiceCondition_Resize(object sender, EventArgs e)
		{
			if (sender is GridControl)
			{
				// Only a GridControl sender is handled; any other sender is ignored.
				Utils.ResizeGridColumns(sender as GridControl, 0, false);
			}
		}

		#endregion // Event Handlers
	}
}
