/*
 * Displays a valve's approval limits (minimum and maximum pressure and temperature under ASME and
 * TÜV) in a grid of eight fixed header rows beneath a titled group row. The host first assigns a
 * valve through IValveView.Valve, which stores it in _currentValve. It then calls
 * IBaseView.Update. Update binds each value and unit cell pair to one Approvals quantity, labels
 * each row's symbol and name cells from a designation number, and registers the symbol cells with
 * the comments controller before passing it the valve's owning sizing. Last, Update sets the value
 * column's editability from the application mode.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Xceed.Grid;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.DAL;
using Pelvirel.Valvestar.Core.DAL.Designations;
using Pelvirel.Valvestar.Core.Valves;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.Views;
using Pelvirel.Valvestar.Rules;
using Pelvirel.Valvestar.UI.Components;

namespace Pelvirel.Valvestar.UI
{
	/// <summary>
	/// Panel listing the valve's minimum and maximum pressure and temperature limits for ASME and
	/// TÜV. Each row holds four cells in visible order: symbol (column1), field name, value, unit
	/// (column3).
	/// </summary>
	public class UserControlApprovals : UserControl, IValveView, IBaseView
	{

		/// <summary>
		/// Starts null and holds the last valve assigned through IValveView.Valve; Update reads it
		/// with no null check.
		/// </summary>
		Valve _currentValve = null;

		/// <summary>
		/// Converts each registered value into the user's unit system and writes the number and
		/// unit symbol into a paired pair of cells.
		/// </summary>
		XceedGridUnitController unitController1 = new XceedGridUnitController();
		/// <summary>
		/// Attaches the special comments to each row's symbol cell.
		/// </summary>
		CommentsController commentsController1 = new CommentsController();
		/// <summary>
		/// The eight limits live in HeaderRows, in the order they are added: ASME rows 11 to 14,
		/// then TÜV rows 1 to 4. The data row template only defines the same four cells.
		/// </summary>
		private GridControl gridControlApprovals;
		private Column column8;
		/// <summary>
		/// The only column whose editability Update changes at run time; the name and symbol
		/// columns are fixed read-only.
		/// </summary>
		private Column columnValues;
		/// <summary>
		/// Holds the unit symbols, so its cells are the second argument of each unit registration.
		/// </summary>
		private Column column10;
		private DataRow dataRow3;
		private DataCell dataCell8;
		private DataCell dataCell9;
		private DataCell dataCell10;
		/// <summary>
		/// First ASME row; each row holds its cells in the column order of name, value, unit,
		/// symbol.
		/// </summary>
		private ValueRow valueRow11;
		/// <summary>
		/// Holds the designer label text and is also passed to the designation lookup in Update.
		/// </summary>
		private ValueCell valueCell21;
		/// <summary>
		/// Value cells are bound to the "Field value" column. Their unit partners are bound to
		/// "column3", which is what the unit controller pairs them by.
		/// </summary>
		private ValueCell cellValueMinPressureASME;
		private ValueCell cellUnitMinPressureASME;
		private ValueRow valueRow12;
		private ValueCell valueCell26;
		private ValueCell cellValueMaxPressureASME;
		private ValueCell cellUnitMaxPressureASME;
		private ValueRow valueRow13;
		private ValueCell valueCell29;
		private ValueCell cellValueMinTemperatureASME;
		private ValueCell cellUnitMinTemperatureASME;
		private ValueRow valueRow14;
		private ValueCell valueCell32;
		private ValueCell cellValueMaxTemperatureASME;
		private ValueCell cellUnitMaxTemperatureASME;
		/// <summary>
		/// Nothing is grouped, so this row shows its NoGroupText as the panel title.
		/// </summary>
		private GroupByRow groupByRow1;
		/// <summary>
		/// Added last to Columns but placed first on screen by VisibleIndex 0; it holds each row's
		/// symbol.
		/// </summary>
		private Column column1;
		/// <summary>
		/// Symbol cells serve two roles in Update: designation lookup and comments registration.
		/// </summary>
		private DataCell celldataRow3column1;
		private ValueCell cellvalueRow11column1;
		private ValueCell cellvalueRow12column1;
		private ValueCell cellvalueRow13column1;
		private ValueCell cellvalueRow14column1;
        /// <summary>
        /// First TÜV row. Unlike the ASME rows, these set no colours of their own, and CanBeCurrent
        /// is turned off on their symbol cells rather than left as is.
        /// </summary>
        private ValueRow valueRow1;
        private ValueCell cellvalueRow1Fieldname;
        private ValueCell cellValueMinPressureTUV;
        private ValueCell cellUnitMinPressureTUV;
        private ValueCell cellvalueRow1column1;
        private ValueRow valueRow2;
        private ValueCell cellvalueRow2Fieldname;
        private ValueCell cellValueMaxPressureTUV;
        private ValueCell cellUnitMaxPressureTUV;
        private ValueCell cellvalueRow2column1;
        private ValueRow valueRow3;
        private ValueCell cellvalueRow3Fieldname;
        private ValueCell cellValueMinTemperatureTUV;
        private ValueCell cellUnitMinTemperatureTUV;
        private ValueCell cellvalueRow3column1;
        private ValueRow valueRow4;
        private ValueCell cellvalueRow4Fieldname;
        private ValueCell cellValueMaxTemperatureTUV;
        private ValueCell cellUnitMaxTemperatureTUV;
        private ValueCell cellvalueRow4column1;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Builds the grid only. No valve exists yet, so Update must not run before a valve is
		/// assigned.
		/// </summary>
		public UserControlApprovals()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not when called from a
			// finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base Dispose also disposes child controls, which includes the grid added in
			// InitializeComponent.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.gridControlApprovals = new Xceed.Grid.GridControl();
			this.column8 = new Xceed.Grid.Column();
			this.columnValues = new Xceed.Grid.Column();
			this.column10 = new Xceed.Grid.Column();
			this.column1 = new Xceed.Grid.Column();
			this.dataRow3 = new Xceed.Grid.DataRow();
			this.dataCell8 = new Xceed.Grid.DataCell();
			this.dataCell9 = new Xceed.Grid.DataCell();
			this.dataCell10 = new Xceed.Grid.DataCell();
			this.celldataRow3column1 = new Xceed.Grid.DataCell();
			this.groupByRow1 = new Xceed.Grid.GroupByRow();
			this.valueRow11 = new Xceed.Grid.ValueRow();
			this.valueCell21 = new Xceed.Grid.ValueCell();
			this.cellValueMinPressureASME = new Xceed.Grid.ValueCell();
			this.cellUnitMinPressureASME = new Xceed.Grid.ValueCell();
			this.cellvalueRow11column1 = new Xceed.Grid.ValueCell();
			this.valueRow12 = new Xceed.Grid.ValueRow();
			this.valueCell26 = new Xceed.Grid.ValueCell();
			this.cellValueMaxPressureASME = new Xceed.Grid.ValueCell();
			this.cellUnitMaxPressureASME = new Xceed.Grid.ValueCell();
			this.cellvalueRow12column1 = new Xceed.Grid.ValueCell();
			this.valueRow13 = new Xceed.Grid.ValueRow();
			this.valueCell29 = new Xceed.Grid.ValueCell();
			this.cellValueMinTemperatureASME = new Xceed.Grid.ValueCell();
			this.cellUnitMinTemperatureASME = new Xceed.Grid.ValueCell();
			this.cellvalueRow13column1 = new Xceed.Grid.ValueCell();
			this.valueRow14 = new Xceed.Grid.ValueRow();
			this.valueCell32 = new Xceed.Grid.ValueCell();
			this.cellValueMaxTemperatureASME = new Xceed.Grid.ValueCell();
			this.cellUnitMaxTemperatureASME = new Xceed.Grid.ValueCell();
			this.cellvalueRow14column1 = new Xceed.Grid.ValueCell();
			this.valueRow1 = new Xceed.Grid.ValueRow();
			this.cellvalueRow1Fieldname = new Xceed.Grid.ValueCell();
			this.cellValueMinPressureTUV = new Xceed.Grid.ValueCell();
			this.cellUnitMinPressureTUV = new Xceed.Grid.ValueCell();
			this.cellvalueRow1column1 = new Xceed.Grid.ValueCell();
			this.valueRow2 = new Xceed.Grid.ValueRow();
			this.cellvalueRow2Fieldname = new Xceed.Grid.ValueCell();
			this.cellValueMaxPressureTUV = new Xceed.Grid.ValueCell();
			this.cellUnitMaxPressureTUV = new Xceed.Grid.ValueCell();
			this.cellvalueRow2column1 = new Xceed.Grid.ValueCell();
			this.valueRow3 = new Xceed.Grid.ValueRow();
			this.cellvalueRow3Fieldname = new Xceed.Grid.ValueCell();
			this.cellValueMinTemperatureTUV = new Xceed.Grid.ValueCell();
			this.cellUnitMinTemperatureTUV = new Xceed.Grid.ValueCell();
			this.cellvalueRow3column1 = new Xceed.Grid.ValueCell();
			this.valueRow4 = new Xceed.Grid.ValueRow();
			this.cellvalueRow4Fieldname = new Xceed.Grid.ValueCell();
			this.cellValueMaxTemperatureTUV = new Xceed.Grid.ValueCell();
			this.cellUnitMaxTemperatureTUV = new Xceed.Grid.ValueCell();
			this.cellvalueRow4column1 = new Xceed.Grid.ValueCell();
			((System.ComponentModel.ISupportInitialize)(this.gridControlApprovals)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRow3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow4)).BeginInit();
			this.SuspendLayout();
			this.gridControlApprovals.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridControlApprovals.Columns.Add(this.column8);
			this.gridControlApprovals.Columns.Add(this.columnValues);
			this.gridControlApprovals.Columns.Add(this.column10);
			this.gridControlApprovals.Columns.Add(this.column1);
			this.gridControlApprovals.DataRowTemplate = this.dataRow3;
			this.gridControlApprovals.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControlApprovals.FixedHeaderRows.Add(this.groupByRow1);
			this.gridControlApprovals.HeaderRows.Add(this.valueRow11);
			this.gridControlApprovals.HeaderRows.Add(this.valueRow12);
			this.gridControlApprovals.HeaderRows.Add(this.valueRow13);
			this.gridControlApprovals.HeaderRows.Add(this.valueRow14);
            this.gridControlApprovals.HeaderRows.Add(this.valueRow1);
            this.gridControlApprovals.HeaderRows.Add(this.valueRow2);
            this.gridControlApprovals.HeaderRows.Add(this.valueRow3);
            this.gridControlApprovals.HeaderRows.Add(this.valueRow4);
			this.gridControlApprovals.Location = new System.Drawing.Point(0, 0);
			this.gridControlApprovals.Name = "gridControlApprovals";
			this.gridControlApprovals.RowSelectorPane.Visible = false;
			this.gridControlApprovals.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridControlApprovals.Size = new System.Drawing.Size(652, 198);
			this.gridControlApprovals.TabIndex = 82;
			this.gridControlApprovals.UIStyle = Xceed.UI.UIStyle.Standard;
			this.gridControlApprovals.Resize += new System.EventHandler(this.gridControlRange_Resize);
			// 
			// column8
			// 
			this.column8.BackColor = System.Drawing.SystemColors.Window;
			this.column8.ForeColor = System.Drawing.SystemColors.WindowText;
			this.column8.ReadOnly = true;
			this.column8.SortDirection = Xceed.Grid.SortDirection.None;
			this.column8.VisibleIndex = 1;
			this.column8.Width = 323;
			this.column8.Initialize("Field name", typeof(string));
			// 
			// columnValues
			// 
			this.columnValues.BackColor = System.Drawing.SystemColors.Window;
			this.columnValues.ForeColor = System.Drawing.SystemColors.WindowText;
			this.columnValues.SortDirection = Xceed.Grid.SortDirection.None;
			this.columnValues.VisibleIndex = 2;
			this.columnValues.Width = 140;
			this.columnValues.Initialize("Field value", typeof(string));
			// 
			// column10
			// 
			this.column10.BackColor = System.Drawing.SystemColors.Window;
			this.column10.CanBeGrouped = true;
			this.column10.ForeColor = System.Drawing.SystemColors.WindowText;
			this.column10.SortDirection = Xceed.Grid.SortDirection.None;
			this.column10.VisibleIndex = 3;
			this.column10.Width = 90;
			this.column10.Initialize("column3", typeof(string));
			// 
			// column1
			// 
			this.column1.ReadOnly = true;
			this.column1.VisibleIndex = 0;
			this.column1.Width = 40;
			this.column1.Initialize("column1", typeof(string));
			// 
			// dataRow3
			// 
			this.dataRow3.Cells.Add(this.dataCell8);
			this.dataRow3.Cells.Add(this.dataCell9);
			this.dataRow3.Cells.Add(this.dataCell10);
			this.dataRow3.Cells.Add(this.celldataRow3column1);
			this.dataRow3.Height = 22;
			this.dataCell8.Initialize("Field name");
			this.dataCell9.Initialize("Field value");
			this.dataCell10.Initialize("column3");
			this.celldataRow3column1.Initialize("column1");
			// 
			// groupByRow1
			// 
			this.groupByRow1.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.groupByRow1.CellBackColor = System.Drawing.SystemColors.Control;
			this.groupByRow1.CellForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.groupByRow1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.groupByRow1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.groupByRow1.Height = 22;
			this.groupByRow1.NoGroupText = "Approvals";
			this.groupByRow1.Tag = "groupByRow1";
			// 
			// valueRow11
			// 
			this.valueRow11.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow11.Cells.Add(this.valueCell21);
			this.valueRow11.Cells.Add(this.cellValueMinPressureASME);
			this.valueRow11.Cells.Add(this.cellUnitMinPressureASME);
			this.valueRow11.Cells.Add(this.cellvalueRow11column1);
			this.valueRow11.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow11.Height = 22;
			this.valueCell21.CanBeCurrent = false;
			this.valueCell21.ReadOnly = true;
			this.valueCell21.Value = "Minimum allowed pressure ASME";
			this.valueCell21.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.valueCell21.Initialize("Field name");
			this.cellValueMinPressureASME.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueMinPressureASME.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellValueMinPressureASME.Initialize("Field value");
			this.cellUnitMinPressureASME.CanBeCurrent = true;
			this.cellUnitMinPressureASME.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellUnitMinPressureASME.Initialize("column3");
			this.cellvalueRow11column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow11column1.Initialize("column1");
			// 
			// valueRow12
			// 
			this.valueRow12.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow12.Cells.Add(this.valueCell26);
			this.valueRow12.Cells.Add(this.cellValueMaxPressureASME);
			this.valueRow12.Cells.Add(this.cellUnitMaxPressureASME);
			this.valueRow12.Cells.Add(this.cellvalueRow12column1);
			this.valueRow12.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow12.Height = 22;
			this.valueCell26.CanBeCurrent = false;
			this.valueCell26.ReadOnly = true;
			this.valueCell26.Value = "Maximum allowed pressure ASME";
			this.valueCell26.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.valueCell26.Initialize("Field name");
			this.cellValueMaxPressureASME.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueMaxPressureASME.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellValueMaxPressureASME.Initialize("Field value");
			this.cellUnitMaxPressureASME.CanBeCurrent = true;
			this.cellUnitMaxPressureASME.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellUnitMaxPressureASME.Initialize("column3");
			this.cellvalueRow12column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow12column1.Initialize("column1");
			// 
			// valueRow13
			// 
			this.valueRow13.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow13.Cells.Add(this.valueCell29);
			this.valueRow13.Cells.Add(this.cellValueMinTemperatureASME);
			this.valueRow13.Cells.Add(this.cellUnitMinTemperatureASME);
			this.valueRow13.Cells.Add(this.cellvalueRow13column1);
			this.valueRow13.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow13.Height = 22;
			this.valueCell29.CanBeCurrent = false;
			this.valueCell29.ReadOnly = true;
			this.valueCell29.Value = "Minimum allowed temperature ASME";
			this.valueCell29.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.valueCell29.Initialize("Field name");
			this.cellValueMinTemperatureASME.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueMinTemperatureASME.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellValueMinTemperatureASME.Initialize("Field value");
			this.cellUnitMinTemperatureASME.CanBeCurrent = true;
			this.cellUnitMinTemperatureASME.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellUnitMinTemperatureASME.Initialize("column3");
			this.cellvalueRow13column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow13column1.Initialize("column1");
			// 
			// valueRow14
			// 
			this.valueRow14.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow14.Cells.Add(this.valueCell32);
			this.valueRow14.Cells.Add(this.cellValueMaxTemperatureASME);
			this.valueRow14.Cells.Add(this.cellUnitMaxTemperatureASME);
			this.valueRow14.Cells.Add(this.cellvalueRow14column1);
			this.valueRow14.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow14.Height = 22;
			this.valueCell32.CanBeCurrent = false;
			this.valueCell32.ReadOnly = true;
			this.valueCell32.Value = "Maximum allowed temperature ASME";
			this.valueCell32.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.valueCell32.Initialize("Field name");
			this.cellValueMaxTemperatureASME.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueMaxTemperatureASME.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellValueMaxTemperatureASME.Initialize("Field value");
			this.cellUnitMaxTemperatureASME.CanBeCurrent = true;
			this.cellUnitMaxTemperatureASME.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellUnitMaxTemperatureASME.Initialize("column3");
			this.cellvalueRow14column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow14column1.Initialize("column1");
            // 
            // valueRow1
            // 
            this.valueRow1.Cells.Add(this.cellvalueRow1Fieldname);
            this.valueRow1.Cells.Add(this.cellValueMinPressureTUV);
            this.valueRow1.Cells.Add(this.cellUnitMinPressureTUV);
            this.valueRow1.Cells.Add(this.cellvalueRow1column1);
            this.valueRow1.Height = 22;
            this.cellvalueRow1Fieldname.CanBeCurrent = false;
            this.cellvalueRow1Fieldname.Value = "Minimum allowed pressure TÜV";
            this.cellvalueRow1Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow1Fieldname.Initialize("Field name");
            this.cellValueMinPressureTUV.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValueMinPressureTUV.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellValueMinPressureTUV.Initialize("Field value");
            this.cellUnitMinPressureTUV.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellUnitMinPressureTUV.Initialize("column3");
            this.cellvalueRow1column1.CanBeCurrent = false;
            this.cellvalueRow1column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow1column1.Initialize("column1");
            // 
            // valueRow2
            // 
            this.valueRow2.Cells.Add(this.cellvalueRow2Fieldname);
            this.valueRow2.Cells.Add(this.cellValueMaxPressureTUV);
            this.valueRow2.Cells.Add(this.cellUnitMaxPressureTUV);
            this.valueRow2.Cells.Add(this.cellvalueRow2column1);
            this.valueRow2.Height = 22;
            this.cellvalueRow2Fieldname.CanBeCurrent = false;
            this.cellvalueRow2Fieldname.Value = "Maximum allowed pressure TÜV";
            this.cellvalueRow2Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow2Fieldname.Initialize("Field name");
            this.cellValueMaxPressureTUV.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValueMaxPressureTUV.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellValueMaxPressureTUV.Initialize("Field value");
            this.cellUnitMaxPressureTUV.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellUnitMaxPressureTUV.Initialize("column3");
            this.cellvalueRow2column1.CanBeCurrent = false;
            this.cellvalueRow2column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow2column1.Initialize("column1");
            // 
            // valueRow3
            // 
            this.valueRow3.Cells.Add(this.cellvalueRow3Fieldname);
            this.valueRow3.Cells.Add(this.cellValueMinTemperatureTUV);
            this.valueRow3.Cells.Add(this.cellUnitMinTemperatureTUV);
            this.valueRow3.Cells.Add(this.cellvalueRow3column1);
            this.valueRow3.Height = 22;
            this.cellvalueRow3Fieldname.CanBeCurrent = false;
            this.cellvalueRow3Fieldname.Value = "Minimum allowed temperature TÜV";
            this.cellvalueRow3Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow3Fieldname.Initialize("Field name");
            this.cellValueMinTemperatureTUV.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValueMinTemperatureTUV.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellValueMinTemperatureTUV.Initialize("Field value");
            this.cellUnitMinTemperatureTUV.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellUnitMinTemperatureTUV.Initialize("column3");
            this.cellvalueRow3column1.CanBeCurrent = false;
            this.cellvalueRow3column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow3column1.Initialize("column1");
            // 
            // valueRow4
            // 
            this.valueRow4.Cells.Add(this.cellvalueRow4Fieldname);
            this.valueRow4.Cells.Add(this.cellValueMaxTemperatureTUV);
            this.valueRow4.Cells.Add(this.cellUnitMaxTemperatureTUV);
            this.valueRow4.Cells.Add(this.cellvalueRow4column1);
            this.valueRow4.Height = 22;
            this.cellvalueRow4Fieldname.CanBeCurrent = false;
            this.cellvalueRow4Fieldname.Value = "Maximum allowed temperature TÜV";
            this.cellvalueRow4Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow4Fieldname.Initialize("Field name");
            this.cellValueMaxTemperatureTUV.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValueMaxTemperatureTUV.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellValueMaxTemperatureTUV.Initialize("Field value");
            this.cellUnitMaxTemperatureTUV.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellUnitMaxTemperatureTUV.Initialize("column3");
            this.cellvalueRow4column1.CanBeCurrent = false;
            this.cellvalueRow4column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow4column1.Initialize("column1");
            // 
            // UserControlApprovals
            // 
            this.Controls.Add(this.gridControlApprovals);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "UserControlApprovals";
            this.Size = new System.Drawing.Size(652, 198);
            this.Load += new System.EventHandler(this.UserControlApprovals_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlApprovals)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow4)).EndInit();
            this.ResumeLayout(false);
		}
		#endregion

        /// <summary>
        /// Any resize refits the column widths to the grid.
        /// </summary>
        private void gridControlRange_Resize(object sender, EventArgs e)
        {
            // The sender is checked because ResizeGridColumns needs the grid itself.
            if (sender is GridControl)
            {
                // Fires on every grid resize, including those caused by the Dock fill when the
                // parent lays the control out.
                Utils.ResizeGridColumns(sender as GridControl, 0, false);
            }
        }

        #region IValveView Members

        /// <summary>
        /// Explicit implementation, so it is reachable only through an IValveView reference.
        /// </summary>
        Valve IValveView.Valve
        {
            set
            {
                // A null valve hides the panel only if it is currently visible, and the null is
                // still stored. A later Update before a new valve arrives would dereference it.
                if (value == null && Visible)
                {
                    // Nothing in this setter shows the panel again, so a non-null valve assigned
                    // later leaves it hidden.
                    Hide();
                }

                // Stored in every case, so the getter returns null after a null assignment.
                _currentValve = value;
            }
            get
            {
                return _currentValve;
            }
        }

        #endregion

        #region IBaseView Members

        /// <summary>
        /// Precondition: a non-null valve must have been assigned through IValveView.Valve before
        /// this runs, because every registration below reads _currentValve.Approvals or
        /// _currentValve.ParentSizing with no null check. Each call registers all eight cells
        /// again.
        /// </summary>
        void IBaseView.Update(Target target)
        {
            // used together with UnitSystemNotify Event
            unitController1.Register(cellValueMinPressureASME, cellUnitMinPressureASME, _currentValve.Approvals.PMINASME, null);
            // Each call pairs one row's value and unit cells with one Approvals quantity. For
            // example, PMAXASME lands in valueRow12, with its number in cellValueMaxPressureASME
            // and its unit in cellUnitMaxPressureASME.
            unitController1.Register(cellValueMaxPressureASME, cellUnitMaxPressureASME, _currentValve.Approvals.PMAXASME, null);
            unitController1.Register(cellValueMinTemperatureASME, cellUnitMinTemperatureASME, _currentValve.Approvals.TMINASME, null);
            unitController1.Register(cellValueMaxTemperatureASME, cellUnitMaxTemperatureASME, _currentValve.Approvals.TMAXASME, null);
            // The Approvals and DesignationNumbers members spell TÜV as TUEV, while the cell
            // fields use TUV. Keep the pairing matched by hand when editing.
            unitController1.Register(cellValueMinPressureTUV, cellUnitMinPressureTUV, _currentValve.Approvals.PMINTUEV, null);
            unitController1.Register(cellValueMaxPressureTUV, cellUnitMaxPressureTUV, _currentValve.Approvals.PMAXTUEV, null);
            unitController1.Register(cellValueMinTemperatureTUV, cellUnitMinTemperatureTUV, _currentValve.Approvals.TMINTUEV, null);
            unitController1.Register(cellValueMaxTemperatureTUV, cellUnitMaxTemperatureTUV, _currentValve.Approvals.TMAXTUEV, null);

            // Apply names according to the mapping, and align the names when the designation is valid
            Utils.GetSymbolDesignationText(DesignationNumbers.PMINASMEDescription, cellvalueRow11column1, valueCell21, null);
            // Each call joins a designation number with the symbol and name cells of one row, such
            // as PMAXASMEDescription with cellvalueRow12column1 and valueCell26. A mismatch would
            // label a row with another limit's text.
            Utils.GetSymbolDesignationText(DesignationNumbers.PMAXASMEDescription, cellvalueRow12column1, valueCell26, null);
            Utils.GetSymbolDesignationText(DesignationNumbers.TMINASMEDescription, cellvalueRow13column1, valueCell29, null);
            Utils.GetSymbolDesignationText(DesignationNumbers.TMAXASMEDescription, cellvalueRow14column1, valueCell32, null);
            Utils.GetSymbolDesignationText(DesignationNumbers.PMINTUEVDescription, cellvalueRow1column1, cellvalueRow1Fieldname, null);
            Utils.GetSymbolDesignationText(DesignationNumbers.PMAXTUEVDescription, cellvalueRow2column1, cellvalueRow2Fieldname, null);
            Utils.GetSymbolDesignationText(DesignationNumbers.TMINTUEVDescription, cellvalueRow3column1, cellvalueRow3Fieldname, null);
            Utils.GetSymbolDesignationText(DesignationNumbers.TMAXTUEVDescription, cellvalueRow4column1, cellvalueRow4Fieldname, null);


            // declare the participant in the special comments, do this always after unit registration
            commentsController1.Register(DesignationNumbers.PMINASMEDescription, cellvalueRow11column1);
            // Uses the same designation numbers and symbol cells as the lookups above, so each
            // comment attaches to the row that the lookup labelled.
            commentsController1.Register(DesignationNumbers.PMAXASMEDescription, cellvalueRow12column1);
            commentsController1.Register(DesignationNumbers.TMINASMEDescription, cellvalueRow13column1);
            commentsController1.Register(DesignationNumbers.TMAXASMEDescription, cellvalueRow14column1);
            commentsController1.Register(DesignationNumbers.PMINTUEVDescription, cellvalueRow1column1);
            commentsController1.Register(DesignationNumbers.PMAXTUEVDescription, cellvalueRow2column1);
            commentsController1.Register(DesignationNumbers.TMINTUEVDescription, cellvalueRow3column1);
            commentsController1.Register(DesignationNumbers.TMAXTUEVDescription, cellvalueRow4column1);
            // Comments are resolved against the sizing that owns the valve, restricted to the
            // Approvals report section. The participants must be registered before this call so
            // they are included.
            commentsController1.UpdateSizing(_currentValve.ParentSizing, ReportSectionsEnumeration.ValveGeneral);

            // The value column is made read-only or editable from the application mode. It runs
            // last so the registrations above cannot leave the column's editability in another
            // state.
            Utils.SetColumnReadonlyDependOnAppMode(columnValues, Mode.Professional);
        }

        /// <summary>
        /// Intentionally empty: all population happens in Update.
        /// </summary>
        void IBaseView.Show(Target target)
        {
        }
        #endregion

        /// <summary>
        /// Wired to Load in InitializeComponent, so it runs once the control is first loaded, after
        /// the designer text has been set.
        /// </summary>
        private void UserControlApprovals_Load(object sender, EventArgs e)
        {
            // Replaces the designer's fixed "Approvals" header with the localized resource string
            // once the control loads.
            groupByRow1.NoGroupText = Core.Utils.GetResourceString("UserControlApprovals.groupByRow1");
        }

	}
}
