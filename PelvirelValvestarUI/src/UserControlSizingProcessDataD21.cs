/*
 * Shows and edits the process-data inputs of a two-phase omega sizing in an Xceed grid whose rows
 * are all header rows built in InitializeComponent. A caller assigns the Sizing property and then
 * calls IBaseView.Update, which moves to the UI thread and runs PopulateForm. PopulateForm reads
 * the ProcessDataD21 of the sizing's service condition and binds each value cell to its field
 * through the unit controller. It then fills labels and comments, shows only the rows for the
 * current case and loads that case's equation image. Last, it sets the parent's height to fit the
 * grid, and the Resize handler refits the column widths whenever the grid changes size.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.DAL.Designations;
using Xceed.Grid;
using Pelvirel.Valvestar.Core.Views;
using Pelvirel.Valvestar.Core.Sizings.API520;
using Pelvirel.Valvestar.Rules;
using Pelvirel.Valvestar.UI.Components;

namespace Pelvirel.Valvestar.UI
{
	/// <summary>
	/// Process-data panel for the two-phase omega method. It shows only the input rows that the
	/// selected case (D1 to D4) needs, with the equation image for that case.
	/// </summary>
	public class UserControlSizingProcessDataD21 : System.Windows.Forms.UserControl, ISizingView, IBaseView
	{
		/// <summary>
		/// Holds the sizing that PopulateForm reads the service condition from; it is null until
		/// the Sizing setter runs.
		/// </summary>
		private Pelvirel.Valvestar.Core.Sizings.Sizing _currentSizing = null;
		/// <summary>
		/// Docked to fill the control with only a horizontal scroll bar, so every visible row has
		/// to fit vertically; PopulateForm grows the parent to the grid's height for that reason.
		/// </summary>
		private Xceed.Grid.GridControl gridControlProcessData;
		private Xceed.Grid.Column column3;
		private Xceed.Grid.Column column4;
		private Xceed.Grid.Column column5;
		private Xceed.Grid.Column column1;
		private Xceed.Grid.DataRow dataRow1;
		private Xceed.Grid.DataCell celldataRow1Fieldname;
		private Xceed.Grid.DataCell celldataRow1Fieldvalue;
		private Xceed.Grid.DataCell celldataRow1column5;
		private Xceed.Grid.DataCell celldataRow1column1;
		/// <summary>
		/// Each input row below is a ValueRow of five cells, tied by field name to the five
		/// columns: designation, value, unit, letter and comment. On screen the comment column
		/// comes first (VisibleIndex 0), then designation, letter, value and units.
		/// </summary>
		private Xceed.Grid.ValueRow rowVV0;
		private Xceed.Grid.ValueCell cellLabelP0;
		private Xceed.Grid.ValueCell cellValueVv0;
		private Xceed.Grid.ValueCell cellUnitVv0;
		private Xceed.Grid.ValueCell cellvalueRow6column1;
		private Xceed.Grid.ValueRow rowV0;
		private Xceed.Grid.ValueCell cellvalueRow13Fieldname;
		private Xceed.Grid.ValueCell cellValueV0;
		private Xceed.Grid.ValueCell cellUnitV0;
		private Xceed.Grid.ValueCell cellvalueRow13column1;
		private Xceed.Grid.ValueRow rowVV10;
		private Xceed.Grid.ValueCell cellvalueRow1Fieldname;
		private Xceed.Grid.ValueCell cellValueVv10;
		private Xceed.Grid.ValueCell cellUnitVv10;
		private Xceed.Grid.ValueCell cellvalueRow1column1;
		private Xceed.Grid.ValueRow rowHVI0;
		private Xceed.Grid.ValueCell cellvalueRow10Fieldname;
		private Xceed.Grid.ValueCell cellValuehvi0;
		private Xceed.Grid.ValueCell cellUnithvi0;
		private Xceed.Grid.ValueCell cellvalueRow5column1;
		private Xceed.Grid.ValueRow rowCp;
		private Xceed.Grid.ValueCell cellLabelOverpressure;
		private Xceed.Grid.ValueCell cellValueCp;
		private Xceed.Grid.ValueCell cellUnitCp;
		private Xceed.Grid.ValueCell cellvalueRow7column1;
		private Xceed.Grid.ValueRow rowK;
		private Xceed.Grid.ValueCell cellvalueRow2Fieldname;
		private Xceed.Grid.ValueCell cellValuek;
		private Xceed.Grid.ValueCell cellUnitk;
		private Xceed.Grid.ValueCell cellvalueRow2column1;
		private Xceed.Grid.ValueRow rowV9;
		private Xceed.Grid.ValueCell cellvalueRow14Fieldname;
		private Xceed.Grid.ValueCell cellValueV9;
		private Xceed.Grid.ValueCell cellUnitV9;
		private Xceed.Grid.ValueCell cellvalueRow14column1;
		private Xceed.Grid.ValueRow rowVVG0;
		private Xceed.Grid.ValueCell cellLabelFlow;
		private Xceed.Grid.ValueCell cellValueVvg0;
		private Xceed.Grid.ValueCell cellUnitVvg0;
		private Xceed.Grid.ValueCell cellvalueRow8column1;
		private Xceed.Grid.ValueRow rowNc;
		private Xceed.Grid.ValueCell cellvalueRow3Fieldname;
		private Xceed.Grid.ValueCell cellValuenc;
		private Xceed.Grid.ValueCell cellUnitnc;
		private Xceed.Grid.ValueCell cellvalueRow3column1;
		private Xceed.Grid.ValueRow rowX0;
		private Xceed.Grid.ValueCell cellvalueRow9Fieldname;
		private Xceed.Grid.ValueCell cellValuex0;
		private Xceed.Grid.ValueCell cellUnitx0;
		private Xceed.Grid.ValueCell cellvalueRow9column1;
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
		/// <summary>
		/// Fixed header whose NoGroupText serves as the panel title; PopulateForm replaces the
		/// designer text with a resource string.
		/// </summary>
		private Xceed.Grid.GroupByRow groupByRow1;
		private Xceed.Grid.ValueRow rowPicture;
		private Xceed.Grid.ValueCell cellPicture;
		/// <summary>
		/// Read-only, so omega is displayed in the picture row beside the equation image but cannot
		/// be typed in, unlike the ten input value cells, which all have ReadOnly set to false.
		/// </summary>
		private Xceed.Grid.ValueCell cellValueOmega;
		private Xceed.Grid.ValueCell cellUnitOmega;
		private Xceed.Grid.ValueCell cellvalueRow1column11;
		private Xceed.Grid.ValueCell cellvalueRow1column21;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// These controllers belong to this panel and hold the cell registrations made in
		/// PopulateForm.
		/// </summary>
		private XceedGridUnitController unitController1 = new XceedGridUnitController();
		private CommentsController commentsController1 = new CommentsController();
		
		/// <summary>
		/// The grid is built here without any process data; values and labels appear only after
		/// Sizing is set and Update runs.
		/// </summary>
		public UserControlSizingProcessDataD21()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
				if(components != null)
				{
					components.Dispose();
				}
			// Runs whether or not disposing is true; the grid is a child control, so the base
			// class releases it.
			base.Dispose( disposing );
		}

		/// <summary>
		/// All inputs are header rows rather than data rows, so they show without any data source.
		/// Each cell's Initialize call binds it to a column by field name, and the letter cells get
		/// a preset symbol text.
		/// </summary>
		private void InitializeComponent()
		{
            this.gridControlProcessData = new Xceed.Grid.GridControl();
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
            this.rowPicture = new Xceed.Grid.ValueRow();
            this.cellPicture = new Xceed.Grid.ValueCell();
            this.cellValueOmega = new Xceed.Grid.ValueCell();
            this.cellUnitOmega = new Xceed.Grid.ValueCell();
            this.cellvalueRow1column11 = new Xceed.Grid.ValueCell();
            this.cellvalueRow1column21 = new Xceed.Grid.ValueCell();
            this.rowX0 = new Xceed.Grid.ValueRow();
            this.cellvalueRow9Fieldname = new Xceed.Grid.ValueCell();
            this.cellValuex0 = new Xceed.Grid.ValueCell();
            this.cellUnitx0 = new Xceed.Grid.ValueCell();
            this.cellvalueRow9column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow9column2 = new Xceed.Grid.ValueCell();
            this.rowVV0 = new Xceed.Grid.ValueRow();
            this.cellLabelP0 = new Xceed.Grid.ValueCell();
            this.cellValueVv0 = new Xceed.Grid.ValueCell();
            this.cellUnitVv0 = new Xceed.Grid.ValueCell();
            this.cellvalueRow6column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow6column2 = new Xceed.Grid.ValueCell();
            this.rowV0 = new Xceed.Grid.ValueRow();
            this.cellvalueRow13Fieldname = new Xceed.Grid.ValueCell();
            this.cellValueV0 = new Xceed.Grid.ValueCell();
            this.cellUnitV0 = new Xceed.Grid.ValueCell();
            this.cellvalueRow13column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow13column2 = new Xceed.Grid.ValueCell();
            this.rowVV10 = new Xceed.Grid.ValueRow();
            this.cellvalueRow1Fieldname = new Xceed.Grid.ValueCell();
            this.cellValueVv10 = new Xceed.Grid.ValueCell();
            this.cellUnitVv10 = new Xceed.Grid.ValueCell();
            this.cellvalueRow1column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow1column2 = new Xceed.Grid.ValueCell();
            this.rowHVI0 = new Xceed.Grid.ValueRow();
            this.cellvalueRow10Fieldname = new Xceed.Grid.ValueCell();
            this.cellValuehvi0 = new Xceed.Grid.ValueCell();
            this.cellUnithvi0 = new Xceed.Grid.ValueCell();
            this.cellvalueRow5column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow5column2 = new Xceed.Grid.ValueCell();
            this.rowCp = new Xceed.Grid.ValueRow();
            this.cellLabelOverpressure = new Xceed.Grid.ValueCell();
            this.cellValueCp = new Xceed.Grid.ValueCell();
            this.cellUnitCp = new Xceed.Grid.ValueCell();
            this.cellvalueRow7column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow7column2 = new Xceed.Grid.ValueCell();
            this.rowK = new Xceed.Grid.ValueRow();
            this.cellvalueRow2Fieldname = new Xceed.Grid.ValueCell();
            this.cellValuek = new Xceed.Grid.ValueCell();
            this.cellUnitk = new Xceed.Grid.ValueCell();
            this.cellvalueRow2column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow2column2 = new Xceed.Grid.ValueCell();
            this.rowV9 = new Xceed.Grid.ValueRow();
            this.cellvalueRow14Fieldname = new Xceed.Grid.ValueCell();
            this.cellValueV9 = new Xceed.Grid.ValueCell();
            this.cellUnitV9 = new Xceed.Grid.ValueCell();
            this.cellvalueRow14column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow14column2 = new Xceed.Grid.ValueCell();
            this.rowVVG0 = new Xceed.Grid.ValueRow();
            this.cellLabelFlow = new Xceed.Grid.ValueCell();
            this.cellValueVvg0 = new Xceed.Grid.ValueCell();
            this.cellUnitVvg0 = new Xceed.Grid.ValueCell();
            this.cellvalueRow8column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow8column2 = new Xceed.Grid.ValueCell();
            this.rowNc = new Xceed.Grid.ValueRow();
            this.cellvalueRow3Fieldname = new Xceed.Grid.ValueCell();
            this.cellValuenc = new Xceed.Grid.ValueCell();
            this.cellUnitnc = new Xceed.Grid.ValueCell();
            this.cellvalueRow3column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow3column2 = new Xceed.Grid.ValueCell();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlProcessData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowX0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowVV0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowV0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowVV10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowHVI0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowCp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowV9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowVVG0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowNc)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControlProcessData
            // 
            this.gridControlProcessData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridControlProcessData.Columns.Add(this.column3);
            this.gridControlProcessData.Columns.Add(this.column4);
            this.gridControlProcessData.Columns.Add(this.column5);
            this.gridControlProcessData.Columns.Add(this.column1);
            this.gridControlProcessData.Columns.Add(this.column2);
            this.gridControlProcessData.DataRowTemplate = this.dataRow1;
            this.gridControlProcessData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlProcessData.FixedHeaderRows.Add(this.groupByRow1);
            this.gridControlProcessData.HeaderRows.Add(this.rowPicture);
            this.gridControlProcessData.HeaderRows.Add(this.rowX0);
            this.gridControlProcessData.HeaderRows.Add(this.rowVV0);
            this.gridControlProcessData.HeaderRows.Add(this.rowV0);
            this.gridControlProcessData.HeaderRows.Add(this.rowVV10);
            this.gridControlProcessData.HeaderRows.Add(this.rowHVI0);
            this.gridControlProcessData.HeaderRows.Add(this.rowCp);
            this.gridControlProcessData.HeaderRows.Add(this.rowK);
            this.gridControlProcessData.HeaderRows.Add(this.rowV9);
            this.gridControlProcessData.HeaderRows.Add(this.rowVVG0);
            this.gridControlProcessData.HeaderRows.Add(this.rowNc);
            this.gridControlProcessData.Location = new System.Drawing.Point(0, 0);
            this.gridControlProcessData.Name = "gridControlProcessData";
            this.gridControlProcessData.RowSelectorPane.Visible = false;
            this.gridControlProcessData.ScrollBars = Xceed.Grid.GridScrollBars.Horizontal;
            this.gridControlProcessData.SelectionMode = System.Windows.Forms.SelectionMode.One;
            this.gridControlProcessData.ShowTreeLines = false;
            this.gridControlProcessData.Size = new System.Drawing.Size(616, 289);
            this.gridControlProcessData.TabIndex = 78;
            this.gridControlProcessData.UIStyle = Xceed.UI.UIStyle.Office2007;
            this.gridControlProcessData.Resize += new System.EventHandler(this.gridControlServiceCondition_Resize);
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
            this.column2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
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
            // 
            // celldataRow1Fieldname
            // 
            this.celldataRow1Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            this.celldataRow1Fieldname.Initialize("Field name");
            // 
            // celldataRow1Fieldvalue
            // 
            this.celldataRow1Fieldvalue.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.celldataRow1Fieldvalue.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            this.celldataRow1Fieldvalue.Initialize("Field value");
            // 
            // celldataRow1column5
            // 
            this.celldataRow1column5.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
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
            this.groupByRow1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupByRow1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupByRow1.Height = 22;
            this.groupByRow1.NoGroupText = "Process data";
            this.groupByRow1.Tag = "groupByRow1";
            // 
            // rowPicture
            // 
            this.rowPicture.Cells.Add(this.cellPicture);
            this.rowPicture.Cells.Add(this.cellValueOmega);
            this.rowPicture.Cells.Add(this.cellUnitOmega);
            this.rowPicture.Cells.Add(this.cellvalueRow1column11);
            this.rowPicture.Cells.Add(this.cellvalueRow1column21);
            this.rowPicture.Height = 47;
            // 
            // cellPicture
            // 
            this.cellPicture.BackgroundImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cellPicture.BackgroundImageStyle = Xceed.Grid.ImageStyle.Stretch;
            this.cellPicture.CanBeCurrent = false;
            this.cellPicture.Initialize("Field name");
            // 
            // cellValueOmega
            // 
            this.cellValueOmega.CanBeCurrent = true;
            this.cellValueOmega.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValueOmega.ReadOnly = true;
            this.cellValueOmega.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            this.cellValueOmega.Initialize("Field value");
            // 
            // cellUnitOmega
            // 
            this.cellUnitOmega.CanBeCurrent = false;
            this.cellUnitOmega.Initialize("column5");
            // 
            // cellvalueRow1column11
            // 
            this.cellvalueRow1column11.CanBeCurrent = false;
            this.cellvalueRow1column11.Initialize("column1");
            // 
            // cellvalueRow1column21
            // 
            this.cellvalueRow1column21.CanBeCurrent = false;
            this.cellvalueRow1column21.Initialize("column2");
            // 
            // rowX0
            // 
            this.rowX0.Cells.Add(this.cellvalueRow9Fieldname);
            this.rowX0.Cells.Add(this.cellValuex0);
            this.rowX0.Cells.Add(this.cellUnitx0);
            this.rowX0.Cells.Add(this.cellvalueRow9column1);
            this.rowX0.Cells.Add(this.cellvalueRow9column2);
            this.rowX0.Height = 22;
            this.rowX0.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            // 
            // cellvalueRow9Fieldname
            // 
            this.cellvalueRow9Fieldname.CanBeCurrent = false;
            this.cellvalueRow9Fieldname.Initialize("Field name");
            // 
            // cellValuex0
            // 
            this.cellValuex0.CanBeCurrent = true;
            this.cellValuex0.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValuex0.ReadOnly = false;
            this.cellValuex0.Initialize("Field value");
            // 
            // cellUnitx0
            // 
            this.cellUnitx0.CanBeCurrent = false;
            this.cellUnitx0.Initialize("column5");
            // 
            // cellvalueRow9column1
            // 
            this.cellvalueRow9column1.CanBeCurrent = false;
            this.cellvalueRow9column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellvalueRow9column1.Value = "x0";
            this.cellvalueRow9column1.Initialize("column1");
            // 
            // cellvalueRow9column2
            // 
            this.cellvalueRow9column2.CanBeCurrent = false;
            this.cellvalueRow9column2.Initialize("column2");
            // 
            // rowVV0
            // 
            this.rowVV0.BackColor = System.Drawing.SystemColors.Window;
            this.rowVV0.Cells.Add(this.cellLabelP0);
            this.rowVV0.Cells.Add(this.cellValueVv0);
            this.rowVV0.Cells.Add(this.cellUnitVv0);
            this.rowVV0.Cells.Add(this.cellvalueRow6column1);
            this.rowVV0.Cells.Add(this.cellvalueRow6column2);
            this.rowVV0.ForeColor = System.Drawing.SystemColors.WindowText;
            this.rowVV0.Height = 22;
            // 
            // cellLabelP0
            // 
            this.cellLabelP0.CanBeCurrent = false;
            this.cellLabelP0.ReadOnly = true;
            this.cellLabelP0.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            this.cellLabelP0.Initialize("Field name");
            // 
            // cellValueVv0
            // 
            this.cellValueVv0.CanBeCurrent = true;
            this.cellValueVv0.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValueVv0.ReadOnly = false;
            this.cellValueVv0.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            this.cellValueVv0.Initialize("Field value");
            // 
            // cellUnitVv0
            // 
            this.cellUnitVv0.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            this.cellUnitVv0.Initialize("column5");
            // 
            // cellvalueRow6column1
            // 
            this.cellvalueRow6column1.CanBeCurrent = false;
            this.cellvalueRow6column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellvalueRow6column1.Value = "Vv0";
            this.cellvalueRow6column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            this.cellvalueRow6column1.Initialize("column1");
            // 
            // cellvalueRow6column2
            // 
            this.cellvalueRow6column2.CanBeCurrent = false;
            this.cellvalueRow6column2.Initialize("column2");
            // 
            // rowV0
            // 
            this.rowV0.Cells.Add(this.cellvalueRow13Fieldname);
            this.rowV0.Cells.Add(this.cellValueV0);
            this.rowV0.Cells.Add(this.cellUnitV0);
            this.rowV0.Cells.Add(this.cellvalueRow13column1);
            this.rowV0.Cells.Add(this.cellvalueRow13column2);
            this.rowV0.Height = 22;
            // 
            // cellvalueRow13Fieldname
            // 
            this.cellvalueRow13Fieldname.CanBeCurrent = false;
            this.cellvalueRow13Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            this.cellvalueRow13Fieldname.Initialize("Field name");
            // 
            // cellValueV0
            // 
            this.cellValueV0.CanBeCurrent = true;
            this.cellValueV0.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValueV0.ReadOnly = false;
            this.cellValueV0.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            this.cellValueV0.Initialize("Field value");
            // 
            // cellUnitV0
            // 
            this.cellUnitV0.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            this.cellUnitV0.Initialize("column5");
            // 
            // cellvalueRow13column1
            // 
            this.cellvalueRow13column1.CanBeCurrent = false;
            this.cellvalueRow13column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellvalueRow13column1.Value = "V0";
            this.cellvalueRow13column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            this.cellvalueRow13column1.Initialize("column1");
            // 
            // cellvalueRow13column2
            // 
            this.cellvalueRow13column2.CanBeCurrent = false;
            this.cellvalueRow13column2.Initialize("column2");
            // 
            // rowVV10
            // 
            this.rowVV10.Cells.Add(this.cellvalueRow1Fieldname);
            this.rowVV10.Cells.Add(this.cellValueVv10);
            this.rowVV10.Cells.Add(this.cellUnitVv10);
            this.rowVV10.Cells.Add(this.cellvalueRow1column1);
            this.rowVV10.Cells.Add(this.cellvalueRow1column2);
            this.rowVV10.Height = 22;
            // 
            // cellvalueRow1Fieldname
            // 
            this.cellvalueRow1Fieldname.CanBeCurrent = false;
            this.cellvalueRow1Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            this.cellvalueRow1Fieldname.Initialize("Field name");
            // 
            // cellValueVv10
            // 
            this.cellValueVv10.CanBeCurrent = true;
            this.cellValueVv10.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValueVv10.ReadOnly = false;
            this.cellValueVv10.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            this.cellValueVv10.Initialize("Field value");
            // 
            // cellUnitVv10
            // 
            this.cellUnitVv10.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            this.cellUnitVv10.Initialize("column5");
            // 
            // cellvalueRow1column1
            // 
            this.cellvalueRow1column1.CanBeCurrent = false;
            this.cellvalueRow1column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellvalueRow1column1.Value = "Vv10";
            this.cellvalueRow1column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            this.cellvalueRow1column1.Initialize("column1");
            // 
            // cellvalueRow1column2
            // 
            this.cellvalueRow1column2.CanBeCurrent = false;
            this.cellvalueRow1column2.Initialize("column2");
            // 
            // rowHVI0
            // 
            this.rowHVI0.Cells.Add(this.cellvalueRow10Fieldname);
            this.rowHVI0.Cells.Add(this.cellValuehvi0);
            this.rowHVI0.Cells.Add(this.cellUnithvi0);
            this.rowHVI0.Cells.Add(this.cellvalueRow5column1);
            this.rowHVI0.Cells.Add(this.cellvalueRow5column2);
            this.rowHVI0.Height = 22;
            // 
            // cellvalueRow10Fieldname
            // 
            this.cellvalueRow10Fieldname.CanBeCurrent = false;
            this.cellvalueRow10Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            this.cellvalueRow10Fieldname.Initialize("Field name");
            // 
            // cellValuehvi0
            // 
            this.cellValuehvi0.CanBeCurrent = true;
            this.cellValuehvi0.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValuehvi0.ReadOnly = false;
            this.cellValuehvi0.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            this.cellValuehvi0.Initialize("Field value");
            // 
            // cellUnithvi0
            // 
            this.cellUnithvi0.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            this.cellUnithvi0.Initialize("column5");
            // 
            // cellvalueRow5column1
            // 
            this.cellvalueRow5column1.CanBeCurrent = false;
            this.cellvalueRow5column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellvalueRow5column1.Value = "hvi0";
            this.cellvalueRow5column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            this.cellvalueRow5column1.Initialize("column1");
            // 
            // cellvalueRow5column2
            // 
            this.cellvalueRow5column2.CanBeCurrent = false;
            this.cellvalueRow5column2.Initialize("column2");
            // 
            // rowCp
            // 
            this.rowCp.BackColor = System.Drawing.SystemColors.Window;
            this.rowCp.Cells.Add(this.cellLabelOverpressure);
            this.rowCp.Cells.Add(this.cellValueCp);
            this.rowCp.Cells.Add(this.cellUnitCp);
            this.rowCp.Cells.Add(this.cellvalueRow7column1);
            this.rowCp.Cells.Add(this.cellvalueRow7column2);
            this.rowCp.ForeColor = System.Drawing.SystemColors.WindowText;
            this.rowCp.Height = 22;
            // 
            // cellLabelOverpressure
            // 
            this.cellLabelOverpressure.CanBeCurrent = false;
            this.cellLabelOverpressure.ReadOnly = true;
            this.cellLabelOverpressure.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            this.cellLabelOverpressure.Initialize("Field name");
            // 
            // cellValueCp
            // 
            this.cellValueCp.CanBeCurrent = true;
            this.cellValueCp.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValueCp.ReadOnly = false;
            this.cellValueCp.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            this.cellValueCp.Initialize("Field value");
            // 
            // cellUnitCp
            // 
            this.cellUnitCp.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            this.cellUnitCp.Initialize("column5");
            // 
            // cellvalueRow7column1
            // 
            this.cellvalueRow7column1.CanBeCurrent = false;
            this.cellvalueRow7column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellvalueRow7column1.Value = "Cp";
            this.cellvalueRow7column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            this.cellvalueRow7column1.Initialize("column1");
            // 
            // cellvalueRow7column2
            // 
            this.cellvalueRow7column2.CanBeCurrent = false;
            this.cellvalueRow7column2.Initialize("column2");
            // 
            // rowK
            // 
            this.rowK.BackColor = System.Drawing.SystemColors.Window;
            this.rowK.Cells.Add(this.cellvalueRow2Fieldname);
            this.rowK.Cells.Add(this.cellValuek);
            this.rowK.Cells.Add(this.cellUnitk);
            this.rowK.Cells.Add(this.cellvalueRow2column1);
            this.rowK.Cells.Add(this.cellvalueRow2column2);
            this.rowK.ForeColor = System.Drawing.SystemColors.WindowText;
            this.rowK.Height = 22;
            // 
            // cellvalueRow2Fieldname
            // 
            this.cellvalueRow2Fieldname.CanBeCurrent = false;
            this.cellvalueRow2Fieldname.ReadOnly = true;
            this.cellvalueRow2Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            this.cellvalueRow2Fieldname.Initialize("Field name");
            // 
            // cellValuek
            // 
            this.cellValuek.CanBeCurrent = true;
            this.cellValuek.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValuek.ReadOnly = false;
            this.cellValuek.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            this.cellValuek.Initialize("Field value");
            // 
            // cellUnitk
            // 
            this.cellUnitk.CanBeCurrent = false;
            this.cellUnitk.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            this.cellUnitk.Initialize("column5");
            // 
            // cellvalueRow2column1
            // 
            this.cellvalueRow2column1.CanBeCurrent = false;
            this.cellvalueRow2column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellvalueRow2column1.Value = "k";
            this.cellvalueRow2column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            this.cellvalueRow2column1.Initialize("column1");
            // 
            // cellvalueRow2column2
            // 
            this.cellvalueRow2column2.CanBeCurrent = false;
            this.cellvalueRow2column2.Initialize("column2");
            // 
            // rowV9
            // 
            this.rowV9.Cells.Add(this.cellvalueRow14Fieldname);
            this.rowV9.Cells.Add(this.cellValueV9);
            this.rowV9.Cells.Add(this.cellUnitV9);
            this.rowV9.Cells.Add(this.cellvalueRow14column1);
            this.rowV9.Cells.Add(this.cellvalueRow14column2);
            this.rowV9.Height = 22;
            // 
            // cellvalueRow14Fieldname
            // 
            this.cellvalueRow14Fieldname.CanBeCurrent = false;
            this.cellvalueRow14Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            this.cellvalueRow14Fieldname.Initialize("Field name");
            // 
            // cellValueV9
            // 
            this.cellValueV9.CanBeCurrent = true;
            this.cellValueV9.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValueV9.ReadOnly = false;
            this.cellValueV9.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            this.cellValueV9.Initialize("Field value");
            // 
            // cellUnitV9
            // 
            this.cellUnitV9.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            this.cellUnitV9.Initialize("column5");
            // 
            // cellvalueRow14column1
            // 
            this.cellvalueRow14column1.CanBeCurrent = false;
            this.cellvalueRow14column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellvalueRow14column1.Value = "V9";
            this.cellvalueRow14column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            this.cellvalueRow14column1.Initialize("column1");
            // 
            // cellvalueRow14column2
            // 
            this.cellvalueRow14column2.CanBeCurrent = false;
            this.cellvalueRow14column2.Initialize("column2");
            // 
            // rowVVG0
            // 
            this.rowVVG0.BackColor = System.Drawing.SystemColors.Window;
            this.rowVVG0.Cells.Add(this.cellLabelFlow);
            this.rowVVG0.Cells.Add(this.cellValueVvg0);
            this.rowVVG0.Cells.Add(this.cellUnitVvg0);
            this.rowVVG0.Cells.Add(this.cellvalueRow8column1);
            this.rowVVG0.Cells.Add(this.cellvalueRow8column2);
            this.rowVVG0.ForeColor = System.Drawing.SystemColors.WindowText;
            this.rowVVG0.Height = 22;
            // 
            // cellLabelFlow
            // 
            this.cellLabelFlow.CanBeCurrent = false;
            this.cellLabelFlow.ReadOnly = false;
            this.cellLabelFlow.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            this.cellLabelFlow.Initialize("Field name");
            // 
            // cellValueVvg0
            // 
            this.cellValueVvg0.CanBeCurrent = true;
            this.cellValueVvg0.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValueVvg0.ReadOnly = false;
            this.cellValueVvg0.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            this.cellValueVvg0.Initialize("Field value");
            // 
            // cellUnitVvg0
            // 
            this.cellUnitVvg0.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            this.cellUnitVvg0.Initialize("column5");
            // 
            // cellvalueRow8column1
            // 
            this.cellvalueRow8column1.CanBeCurrent = false;
            this.cellvalueRow8column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellvalueRow8column1.Value = "Vvg0";
            this.cellvalueRow8column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            this.cellvalueRow8column1.Initialize("column1");
            // 
            // cellvalueRow8column2
            // 
            this.cellvalueRow8column2.CanBeCurrent = false;
            this.cellvalueRow8column2.Initialize("column2");
            // 
            // rowNc
            // 
            this.rowNc.BackColor = System.Drawing.SystemColors.Window;
            this.rowNc.Cells.Add(this.cellvalueRow3Fieldname);
            this.rowNc.Cells.Add(this.cellValuenc);
            this.rowNc.Cells.Add(this.cellUnitnc);
            this.rowNc.Cells.Add(this.cellvalueRow3column1);
            this.rowNc.Cells.Add(this.cellvalueRow3column2);
            this.rowNc.ForeColor = System.Drawing.SystemColors.WindowText;
            this.rowNc.Height = 22;
            // 
            // cellvalueRow3Fieldname
            // 
            this.cellvalueRow3Fieldname.CanBeCurrent = false;
            this.cellvalueRow3Fieldname.ReadOnly = false;
            this.cellvalueRow3Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            this.cellvalueRow3Fieldname.Initialize("Field name");
            // 
            // cellValuenc
            // 
            this.cellValuenc.CanBeCurrent = true;
            this.cellValuenc.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValuenc.ReadOnly = false;
            this.cellValuenc.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            this.cellValuenc.Initialize("Field value");
            // 
            // cellUnitnc
            // 
            this.cellUnitnc.CanBeCurrent = false;
            this.cellUnitnc.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            this.cellUnitnc.Initialize("column5");
            // 
            // cellvalueRow3column1
            // 
            this.cellvalueRow3column1.CanBeCurrent = false;
            this.cellvalueRow3column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellvalueRow3column1.Value = "nc";
            this.cellvalueRow3column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            this.cellvalueRow3column1.Initialize("column1");
            // 
            // cellvalueRow3column2
            // 
            this.cellvalueRow3column2.CanBeCurrent = false;
            this.cellvalueRow3column2.Initialize("column2");
            // 
            // UserControlSizingProcessDataD21
            // 
            this.Controls.Add(this.gridControlProcessData);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "UserControlSizingProcessDataD21";
            this.Size = new System.Drawing.Size(616, 289);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlProcessData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowX0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowVV0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowV0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowVV10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowHVI0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowCp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowV9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowVVG0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowNc)).EndInit();
            this.ResumeLayout(false);

		}
		#region ISizingView Members

		/// <summary>
		/// Setting the sizing does not redraw the grid; the content is refreshed only through
		/// IBaseView.Update.
		/// </summary>
		public Pelvirel.Valvestar.Core.Sizings.Sizing Sizing
		{
			get
			{
				return _currentSizing;
			}
			set
			{
				_currentSizing = value;
			}
		}

		#endregion

		#region IBaseView Members

		/// <summary>
		/// Nothing to do on Show; the content is built in Update.
		/// </summary>
		void IBaseView.Show(Pelvirel.Valvestar.Core.Target target)
		{
		}

		/// <summary>
		/// Invoke blocks the calling thread until the UI thread has run this same method again,
		/// where InvokeRequired is false and the populate branch is taken.
		/// </summary>
		void IBaseView.Update(Pelvirel.Valvestar.Core.Target target)
		{
			// Grid cells may only be touched from the thread that created the control, so calls
			// from other threads are redirected below.
			if(this.InvokeRequired == false)
			{
				// Without an assigned sizing there is nothing to show, and the grid is left as it
				// is.
				if(_currentSizing != null)
					PopulateForm();
			}
			else
			{
				// La méthode Update doit être appelée par le thread principal
				// Appel invoqué de Update
				this.Invoke(	new TargetMethodInvoker(((IBaseView)this).Update), new object[] { target} );		
			}
		}
		#endregion IBaseView Members

		/// <summary>
		/// Fills the grid from the current sizing. The steps run in a fixed order: units,
		/// designations and comments are set up first, then row visibility, then heights. The
		/// parent height must be computed last, because it depends on which rows are visible and on
		/// the picture row height.
		/// </summary>
		private void PopulateForm()
		{
			// Runs on every Update, so the title always follows the current resource text.
			groupByRow1.NoGroupText = Pelvirel.Valvestar.Core.Utils.GetResourceString("UserControlSizingProcessData.groupByRow1");

			// This panel expects a two-phase API520 service condition whose process data is
			// ProcessDataD21.
			ServiceConditionTwoPhaseFlowAPI520 serviceCondition = _currentSizing.ServiceCondition as ServiceConditionTwoPhaseFlowAPI520;

			// The Register calls below read fields of this object, so the process data must be a
			// ProcessDataD21.
			ProcessDataD21 processData = serviceCondition.ProcessData as ProcessDataD21;

			// register Cells for metric/us conversions
			unitController1.Register(cellValueOmega, cellUnitOmega, processData.omega, null);
			// Each value cell is tied to its unit cell and process-data field, so the value can be
			// shown and converted between metric and US units.
			unitController1.Register(cellValuex0, cellUnitx0, processData.x0, null);
			unitController1.Register(cellValueV0, cellUnitV0, processData.v0, null);
			unitController1.Register(cellValuek, cellUnitk, processData.k, null);
			unitController1.Register(cellValueCp, cellUnitCp, processData.Cp, null);
			unitController1.Register(cellValueVvg0, cellUnitVvg0, processData.vvg0, null);
			unitController1.Register(cellValueVv0, cellUnitVv0, processData.vv0, null);
			// The hvi0 row is bound to the hvl0 field, and its designation below uses DATA_hlv0;
			// keep these three names together when editing this row.
			unitController1.Register(cellValuehvi0, cellUnithvi0, processData.hvl0, null);
			unitController1.Register(cellValueVv10, cellUnitVv10, processData.vvl0, null);
			unitController1.Register(cellValuenc, cellUnitnc, processData.nc, null);
			unitController1.Register(cellValueV9, cellUnitV9, processData.v9, null);

			// Each call fills the comment, designation and letter cells of one row from its
			// designation number.
			Utils.GetSymbolDesignationText(DesignationNumbers.DATA_x0, cellvalueRow9column2, cellvalueRow9Fieldname, cellvalueRow9column1);
			// Label cells are matched by row, not by name: cellLabelP0 is the designation cell of
			// rowVV0, cellLabelOverpressure that of rowCp, and cellLabelFlow that of rowVVG0.
			Utils.GetSymbolDesignationText(DesignationNumbers.DATA_Vv0, cellvalueRow6column2, cellLabelP0, cellvalueRow6column1);
			Utils.GetSymbolDesignationText(DesignationNumbers.DATA_V0, cellvalueRow13column2, cellvalueRow13Fieldname, cellvalueRow13column1);
			Utils.GetSymbolDesignationText(DesignationNumbers.DATA_Vv10, cellvalueRow1column2, cellvalueRow1Fieldname, cellvalueRow1column1);
			Utils.GetSymbolDesignationText(DesignationNumbers.DATA_hlv0, cellvalueRow5column2, cellvalueRow10Fieldname, cellvalueRow5column1);
			Utils.GetSymbolDesignationText(DesignationNumbers.DATA_Cp, cellvalueRow7column2, cellLabelOverpressure, cellvalueRow7column1);
			Utils.GetSymbolDesignationText(DesignationNumbers.DATA_k, cellvalueRow2column2, cellvalueRow2Fieldname, cellvalueRow2column1);
			Utils.GetSymbolDesignationText(DesignationNumbers.DATA_v9, cellvalueRow14column2, cellvalueRow14Fieldname, cellvalueRow14column1);
			Utils.GetSymbolDesignationText(DesignationNumbers.DATA_vvg0, cellvalueRow8column2, cellLabelFlow, cellvalueRow8column1);
			Utils.GetSymbolDesignationText(DesignationNumbers.DATA_nc, cellvalueRow3column2, cellvalueRow3Fieldname, cellvalueRow3column1);

			// Each comment cell registered here is the same column2 cell passed to
			// GetSymbolDesignationText for that designation, so a new row needs both calls with
			// matching cells.
			commentsController1.Register(DesignationNumbers.DATA_x0, cellvalueRow9column2);
			commentsController1.Register(DesignationNumbers.DATA_Vv0, cellvalueRow6column2);
			commentsController1.Register(DesignationNumbers.DATA_V0, cellvalueRow13column2);
			commentsController1.Register(DesignationNumbers.DATA_Vv10, cellvalueRow1column2);
			commentsController1.Register(DesignationNumbers.DATA_hlv0, cellvalueRow5column2);
			commentsController1.Register(DesignationNumbers.DATA_Cp, cellvalueRow7column2);
			commentsController1.Register(DesignationNumbers.DATA_k, cellvalueRow2column2);
			commentsController1.Register(DesignationNumbers.DATA_v9, cellvalueRow14column2);
			commentsController1.Register(DesignationNumbers.DATA_vvg0, cellvalueRow8column2);
			commentsController1.Register(DesignationNumbers.DATA_nc, cellvalueRow3column2);
			// The comments controller is refreshed only after all comment cells are registered, so
			// every row receives its comment text.
			commentsController1.UpdateSizing(_currentSizing, Pelvirel.Valvestar.Core.DAL.Designations.ReportSectionsEnumeration.Processdata);

			// Visibility defaults
			rowX0.Visible = false;
			// All ten rows are hidden first because PopulateForm runs on each Update and the case
			// may have changed. For example, going from D2 to D3 would otherwise leave x0, Vv0,
			// Vv10, hvi0, Cp and k visible next to the two D3 rows.
			rowVV0.Visible = false;
			rowV0.Visible = false;
			rowVV10.Visible = false;
			rowHVI0.Visible = false;
			rowCp.Visible = false;
			rowK.Visible = false;
			rowV9.Visible = false;
			rowVVG0.Visible = false;
			rowNc.Visible = false;

			// Each case shows its own set of input rows and loads the matching equation image into
			// the picture row. D3 uses only V9 and V0, while D1, D2 and D4 share x0 and V0.
			switch(serviceCondition.Case)
			{
				// D1 shows six rows: x0, Vv0, V0, Vv10, hvi0 and Cp. Any Case value without a
				// label here leaves all rows hidden.
				case Case.CaseD1:
					rowX0.Visible = true;
					rowVV0.Visible = true;
					rowV0.Visible = true;
					rowVV10.Visible = true;
					rowHVI0.Visible = true;
					rowCp.Visible = true;
					cellPicture.BackgroundImage = Pelvirel.Valvestar.Core.Utils.GetImageFromResources("Pelvirel.Valvestar.Core.Images.omega_equation_D1.emf");
				break;
				// D2 shows the six D1 rows plus k, seven in all.
				case Case.CaseD2:
					rowX0.Visible = true;
					rowVV0.Visible = true;
					rowV0.Visible = true;
					rowVV10.Visible = true;
					rowHVI0.Visible = true;
					rowCp.Visible = true;
					rowK.Visible = true;
					cellPicture.BackgroundImage = Pelvirel.Valvestar.Core.Utils.GetImageFromResources("Pelvirel.Valvestar.Core.Images.omega_equation_D2.emf");
                    break;
				case Case.CaseD3:
					rowV9.Visible = true;
					rowV0.Visible = true;
					cellPicture.BackgroundImage = Pelvirel.Valvestar.Core.Utils.GetImageFromResources("Pelvirel.Valvestar.Core.Images.omega_equation_D3.emf");
					break;
				// D4 shows four rows: x0, Vvg0, V0 and k.
				case Case.CaseD4:
					rowX0.Visible = true;
					rowVVG0.Visible = true;
					rowV0.Visible = true;
					rowK.Visible = true;
					cellPicture.BackgroundImage = Pelvirel.Valvestar.Core.Utils.GetImageFromResources("Pelvirel.Valvestar.Core.Images.omega_equation_D4.emf");
					break;
				// CASE_NOT_USED leaves every input row hidden and keeps whatever image the picture
				// cell already holds.
				case Case.CASE_NOT_USED:
					break;
			}

			// The row is kept 2 pixels taller than the equation image so the picture is not
			// clipped; a 45-pixel-high image gives a 47-pixel row, the same as the designer
			// default.
			if(cellPicture.BackgroundImage != null)
				rowPicture.Height = cellPicture.BackgroundImage.Height + 2;
			// Ajuster la hauteur du UserControl à la hauteur du GridControl
			this.Parent.Height = Utils.SetActualGridHeight(gridControlProcessData);

		}

		/// <summary>
		/// Column widths are recalculated each time the grid is resized, so the columns keep
		/// fitting the panel width.
		/// </summary>
		private void gridControlServiceCondition_Resize(object sender, System.EventArgs e)
		{
			// The handler is wired only to gridControlProcessData. The type test keeps the cast
			// from yielding null if another sender is ever attached.
			if ( sender is GridControl )
			{
				Utils.ResizeGridColumns(sender as GridControl, 0, false);
			}
		}
	}
}
