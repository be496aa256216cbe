using System;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.DAL.Designations;
using Pelvirel.Valvestar.Core.Pipes;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.Views;
using Pelvirel.Valvestar.Rules;
using Pelvirel.Valvestar.UI;
using Pelvirel.Valvestar.UI.Components;
using Xceed.Editors;
using Xceed.Grid;
using Xceed.Validation;
using Xceed.Utils;
using Cell = Xceed.Grid.Cell;
using CellFilter = Xceed.Grid.CellFilter;
using CellRow = Xceed.Grid.CellRow;
using ColumnManagerCell = Xceed.Grid.ColumnManagerCell;
using ColumnManagerRow = Xceed.Grid.ColumnManagerRow;
using DataCell = Xceed.Grid.DataCell;
using DataCellStateIndicatorCell = Xceed.Grid.DataCellStateIndicatorCell;
using DataRow = Xceed.Grid.DataRow;
using GroupByRow = Xceed.Grid.GroupByRow;
using GroupHeaderRow = Xceed.Grid.GroupHeaderRow;
using GroupLevelDescription = Xceed.Grid.GroupLevelDescription;
using GroupSummaryRow = Xceed.Grid.GroupSummaryRow;
using InsertionRow = Xceed.Grid.InsertionRow;
using NewRecordRow = Xceed.Grid.NewRecordRow;
using NewRow = Xceed.Grid.NewRow;
using Row = Xceed.Grid.Row;
using RowSelectorCell = Xceed.Grid.RowSelectorCell;
using StateIndicatorCell = Xceed.Grid.StateIndicatorCell;
using ValueCell = Xceed.Grid.ValueCell;
using ValueRow = Xceed.Grid.ValueRow;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace Pelvirel.Valvestar.UI
{
	public class UserControlOutletTotal : System.Windows.Forms.UserControl, ISizingView, IBaseView
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;
		private Xceed.Grid.GridControl gridControlOutletPipe;
		private XceedGridUnitController unitController1 = new XceedGridUnitController();
		private Sizing _currentSizing;
		private Xceed.Grid.Column column3;
		private Xceed.Grid.Column column4;
		private Xceed.Grid.Column column5;
		private Xceed.Grid.Column column1;
		private Xceed.Grid.DataRow dataRow1;
		private Xceed.Grid.DataCell celldataRow1Fieldname;
		private Xceed.Grid.DataCell celldataRow1Fieldvalue;
		private Xceed.Grid.DataCell celldataRow1column5;
		private Xceed.Grid.DataCell celldataRow1column1;
		private Xceed.Grid.ValueRow rowSilencer;
		private Xceed.Grid.ValueCell cellvalueRow2Fieldname;
		private Xceed.Grid.ValueCell cellValueDeltaP;
		private Xceed.Grid.ValueCell cellUnitDeltaP;
		private Xceed.Grid.ValueCell cellvalueRow2column1;
		private Xceed.Grid.Column column2;
		private Xceed.Grid.DataCell celldataRow1column2;
		private Xceed.Grid.ValueCell cellvalueRow2column2;
		private Xceed.Grid.GroupByRow groupByRow1;
		private Xceed.Grid.ValueRow rowH;
		private Xceed.Grid.ValueCell cellvalueRow3Fieldname;
		private Xceed.Grid.ValueCell cellValueH;
		private Xceed.Grid.ValueCell cellUnitH;
		private Xceed.Grid.ValueCell cellvalueRow3column1;
		private Xceed.Grid.ValueCell cellvalueRow3column2;
		private Xceed.Grid.ValueRow valueRow8;
		private Xceed.Grid.ValueCell cellvalueRow8Fieldname;
		private Xceed.Grid.ValueCell cellValueZeta;
		private Xceed.Grid.ValueCell cellUnitZeta;
		private Xceed.Grid.ValueCell cellvalueRow8column1;
		private Xceed.Grid.ValueCell cellvalueRow8column2;
		private Xceed.Grid.ValueRow rowRatio;
		private Xceed.Grid.ValueCell cellvalueRow1Fieldname;
		private Xceed.Grid.ValueCell cellValueRatio;
		private Xceed.Grid.ValueCell cellUnitRatio;
		private Xceed.Grid.ValueCell cellvalueRow1column1;
		private Xceed.Grid.ValueCell cellvalueRow1column2;
		private Xceed.Grid.ValueRow valueRow3;
		private Xceed.Grid.ValueCell cellTextAccordingTo;
		private Xceed.Grid.ValueCell cellValueAccordingTo;
		private Xceed.Grid.ValueCell cellvalueRow3column5;
		private Xceed.Grid.ValueCell cellvalueRow3column11;
		private Xceed.Grid.ValueCell cellvalueRow3column21;
		private Pelvirel.Valvestar.UI.Components.CommentsController commentsController1 = new CommentsController();

		public UserControlOutletTotal()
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
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.gridControlOutletPipe = new Xceed.Grid.GridControl();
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
			this.valueRow3 = new Xceed.Grid.ValueRow();
			this.cellTextAccordingTo = new Xceed.Grid.ValueCell();
			this.cellValueAccordingTo = new Xceed.Grid.ValueCell();
			this.cellvalueRow3column5 = new Xceed.Grid.ValueCell();
			this.cellvalueRow3column11 = new Xceed.Grid.ValueCell();
			this.cellvalueRow3column21 = new Xceed.Grid.ValueCell();
			this.valueRow8 = new Xceed.Grid.ValueRow();
			this.cellvalueRow8Fieldname = new Xceed.Grid.ValueCell();
			this.cellValueZeta = new Xceed.Grid.ValueCell();
			this.cellUnitZeta = new Xceed.Grid.ValueCell();
			this.cellvalueRow8column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow8column2 = new Xceed.Grid.ValueCell();
			this.rowSilencer = new Xceed.Grid.ValueRow();
			this.cellvalueRow2Fieldname = new Xceed.Grid.ValueCell();
			this.cellValueDeltaP = new Xceed.Grid.ValueCell();
			this.cellUnitDeltaP = new Xceed.Grid.ValueCell();
			this.cellvalueRow2column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow2column2 = new Xceed.Grid.ValueCell();
			this.rowRatio = new Xceed.Grid.ValueRow();
			this.cellvalueRow1Fieldname = new Xceed.Grid.ValueCell();
			this.cellValueRatio = new Xceed.Grid.ValueCell();
			this.cellUnitRatio = new Xceed.Grid.ValueCell();
			this.cellvalueRow1column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow1column2 = new Xceed.Grid.ValueCell();
			this.rowH = new Xceed.Grid.ValueRow();
			this.cellvalueRow3Fieldname = new Xceed.Grid.ValueCell();
			this.cellValueH = new Xceed.Grid.ValueCell();
			this.cellUnitH = new Xceed.Grid.ValueCell();
			this.cellvalueRow3column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow3column2 = new Xceed.Grid.ValueCell();
			((System.ComponentModel.ISupportInitialize)this.gridControlOutletPipe).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowSilencer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowRatio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowH)).BeginInit();
			this.SuspendLayout();
			// 
			// gridControlOutletPipe
			// 
			this.gridControlOutletPipe.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridControlOutletPipe.Columns.Add(this.column3);
			this.gridControlOutletPipe.Columns.Add(this.column4);
			this.gridControlOutletPipe.Columns.Add(this.column5);
			this.gridControlOutletPipe.Columns.Add(this.column1);
			this.gridControlOutletPipe.Columns.Add(this.column2);
			this.gridControlOutletPipe.DataRowTemplate = this.dataRow1;
			this.gridControlOutletPipe.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControlOutletPipe.FixedHeaderRows.Add(this.groupByRow1);
			this.gridControlOutletPipe.HeaderRows.Add(this.valueRow3);
			this.gridControlOutletPipe.HeaderRows.Add(this.valueRow8);
			this.gridControlOutletPipe.HeaderRows.Add(this.rowSilencer);
			this.gridControlOutletPipe.HeaderRows.Add(this.rowRatio);
			this.gridControlOutletPipe.HeaderRows.Add(this.rowH);
			this.gridControlOutletPipe.Location = new System.Drawing.Point(0, 0);
			this.gridControlOutletPipe.Name = "gridControlOutletPipe";
			this.gridControlOutletPipe.RowSelectorPane.Visible = false;
			this.gridControlOutletPipe.ScrollBars = Xceed.Grid.GridScrollBars.Both;
			this.gridControlOutletPipe.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridControlOutletPipe.ShowTreeLines = false;
			this.gridControlOutletPipe.SingleClickEdit = true;
			this.gridControlOutletPipe.Size = new System.Drawing.Size(616, 132);
			this.gridControlOutletPipe.TabIndex = 78;
			this.gridControlOutletPipe.UIStyle = Xceed.UI.UIStyle.WindowsClassic;
			this.gridControlOutletPipe.Resize += new System.EventHandler(this.gridControlServiceCondition_Resize);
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
			this.column4.SortDirection = Xceed.Grid.SortDirection.Ascending;
			this.column4.Title = "Value";
			this.column4.VisibleIndex = 3;
			this.column4.Width = 90;
			this.column4.Initialize("Field value", typeof(string));
			// 
			// column5
			// 
			this.column5.SortDirection = Xceed.Grid.SortDirection.Ascending;
			this.column5.Title = "Units";
			this.column5.VisibleIndex = 4;
			this.column5.Width = 90;
			this.column5.Initialize("column5", typeof(string));
			// 
			// column1
			// 
			this.column1.SortDirection = Xceed.Grid.SortDirection.Ascending;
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
			this.groupByRow1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.groupByRow1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.groupByRow1.Height = 22;
			this.groupByRow1.NoGroupText = "Outlet pipe";
			this.groupByRow1.Tag = "groupByRow1";
			// 
			// valueRow3
			// 
			this.valueRow3.CanBeCurrent = false;
			this.valueRow3.Cells.Add(this.cellTextAccordingTo);
			this.valueRow3.Cells.Add(this.cellValueAccordingTo);
			this.valueRow3.Cells.Add(this.cellvalueRow3column5);
			this.valueRow3.Cells.Add(this.cellvalueRow3column11);
			this.valueRow3.Cells.Add(this.cellvalueRow3column21);
			this.valueRow3.Height = 22;
			this.valueRow3.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			// 
			// cellTextAccordingTo
			// 
			this.cellTextAccordingTo.Value = "Calculation according to";
			this.cellTextAccordingTo.Initialize("Field name");
			// 
			// cellValueAccordingTo
			// 
			this.cellValueAccordingTo.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellValueAccordingTo.Initialize("Field value");
			// 
			// cellvalueRow3column5
			// 
			this.cellvalueRow3column5.Initialize("column5");
			// 
			// cellvalueRow3column11
			// 
			this.cellvalueRow3column11.Initialize("column1");
			// 
			// cellvalueRow3column21
			// 
			this.cellvalueRow3column21.Initialize("column2");
			// 
			// valueRow8
			// 
			this.valueRow8.Cells.Add(this.cellvalueRow8Fieldname);
			this.valueRow8.Cells.Add(this.cellValueZeta);
			this.valueRow8.Cells.Add(this.cellUnitZeta);
			this.valueRow8.Cells.Add(this.cellvalueRow8column1);
			this.valueRow8.Cells.Add(this.cellvalueRow8column2);
			this.valueRow8.Height = 22;
			this.valueRow8.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			// 
			// cellvalueRow8Fieldname
			// 
			this.cellvalueRow8Fieldname.CanBeCurrent = false;
			this.cellvalueRow8Fieldname.Value = "Coefficient of resistance permitted";
			this.cellvalueRow8Fieldname.Initialize("Field name");
			// 
			// cellValueZeta
			// 
			this.cellValueZeta.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueZeta.ReadOnly = true;
			this.cellValueZeta.Initialize("Field value");
			// 
			// cellUnitZeta
			// 
			this.cellUnitZeta.CanBeCurrent = false;
			this.cellUnitZeta.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellUnitZeta.Initialize("column5");
			// 
			// cellvalueRow8column1
			// 
			this.cellvalueRow8column1.CanBeCurrent = false;
			this.cellvalueRow8column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellvalueRow8column1.Value = "ζ_i";
			this.cellvalueRow8column1.Initialize("column1");
			// 
			// cellvalueRow8column2
			// 
			this.cellvalueRow8column2.CanBeCurrent = false;
			this.cellvalueRow8column2.Initialize("column2");
			// 
			// rowSilencer
			// 
			this.rowSilencer.BackColor = System.Drawing.SystemColors.Window;
			this.rowSilencer.Cells.Add(this.cellvalueRow2Fieldname);
			this.rowSilencer.Cells.Add(this.cellValueDeltaP);
			this.rowSilencer.Cells.Add(this.cellUnitDeltaP);
			this.rowSilencer.Cells.Add(this.cellvalueRow2column1);
			this.rowSilencer.Cells.Add(this.cellvalueRow2column2);
			this.rowSilencer.ForeColor = System.Drawing.SystemColors.WindowText;
			this.rowSilencer.Height = 22;
			// 
			// cellvalueRow2Fieldname
			// 
			this.cellvalueRow2Fieldname.CanBeCurrent = false;
			this.cellvalueRow2Fieldname.ReadOnly = true;
			this.cellvalueRow2Fieldname.Value = "Pressure drop of silencer";
			this.cellvalueRow2Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow2Fieldname.Initialize("Field name");
			// 
			// cellValueDeltaP
			// 
			this.cellValueDeltaP.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueDeltaP.ReadOnly = false;
			this.cellValueDeltaP.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellValueDeltaP.Initialize("Field value");
			// 
			// cellUnitDeltaP
			// 
			this.cellUnitDeltaP.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellUnitDeltaP.Initialize("column5");
			// 
			// cellvalueRow2column1
			// 
			this.cellvalueRow2column1.CanBeCurrent = false;
			this.cellvalueRow2column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellvalueRow2column1.Value = "Δp";
			this.cellvalueRow2column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow2column1.Initialize("column1");
			// 
			// cellvalueRow2column2
			// 
			this.cellvalueRow2column2.CanBeCurrent = false;
			this.cellvalueRow2column2.Initialize("column2");
			// 
			// rowRatio
			// 
			this.rowRatio.Cells.Add(this.cellvalueRow1Fieldname);
			this.rowRatio.Cells.Add(this.cellValueRatio);
			this.rowRatio.Cells.Add(this.cellUnitRatio);
			this.rowRatio.Cells.Add(this.cellvalueRow1column1);
			this.rowRatio.Cells.Add(this.cellvalueRow1column2);
			this.rowRatio.Height = 22;
			this.rowRatio.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Stretch;
			this.rowRatio.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			// 
			// cellvalueRow1Fieldname
			// 
			this.cellvalueRow1Fieldname.CanBeCurrent = false;
			this.cellvalueRow1Fieldname.ReadOnly = true;
			this.cellvalueRow1Fieldname.Value = "Builtup backpressure ratio";
			this.cellvalueRow1Fieldname.Initialize("Field name");
			// 
			// cellValueRatio
			// 
			this.cellValueRatio.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueRatio.ReadOnly = true;
			this.cellValueRatio.Initialize("Field value");
			// 
			// cellUnitRatio
			// 
			this.cellUnitRatio.Initialize("column5");
			// 
			// cellvalueRow1column1
			// 
			this.cellvalueRow1column1.CanBeCurrent = false;
			this.cellvalueRow1column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellvalueRow1column1.ReadOnly = true;
			this.cellvalueRow1column1.Initialize("column1");
			// 
			// cellvalueRow1column2
			// 
			this.cellvalueRow1column2.CanBeCurrent = false;
			this.cellvalueRow1column2.ReadOnly = true;
			this.cellvalueRow1column2.Initialize("column2");
			// 
			// rowH
			// 
			this.rowH.Cells.Add(this.cellvalueRow3Fieldname);
			this.rowH.Cells.Add(this.cellValueH);
			this.rowH.Cells.Add(this.cellUnitH);
			this.rowH.Cells.Add(this.cellvalueRow3column1);
			this.rowH.Cells.Add(this.cellvalueRow3column2);
			this.rowH.Height = 22;
			this.rowH.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			// 
			// cellvalueRow3Fieldname
			// 
			this.cellvalueRow3Fieldname.CanBeCurrent = false;
			this.cellvalueRow3Fieldname.Value = "Distance valve seat to liquid level (above tank)";
			this.cellvalueRow3Fieldname.Initialize("Field name");
			// 
			// cellValueH
			// 
			this.cellValueH.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueH.ReadOnly = false;
			this.cellValueH.Initialize("Field value");
			// 
			// cellUnitH
			// 
			this.cellUnitH.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellUnitH.Initialize("column5");
			// 
			// cellvalueRow3column1
			// 
			this.cellvalueRow3column1.CanBeCurrent = false;
			this.cellvalueRow3column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellvalueRow3column1.Value = "H";
			this.cellvalueRow3column1.Initialize("column1");
			// 
			// cellvalueRow3column2
			// 
			this.cellvalueRow3column2.CanBeCurrent = false;
			this.cellvalueRow3column2.Initialize("column2");
			// 
			// UserControlOutletTotal
			// 
			this.Controls.Add(this.gridControlOutletPipe);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Name = "UserControlOutletTotal";
			this.Size = new System.Drawing.Size(616, 132);
			((System.ComponentModel.ISupportInitialize)this.gridControlOutletPipe).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowSilencer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowRatio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowH)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public Sizing Sizing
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

		void IBaseView.Show(Target target)
		{

		}

		void IBaseView.Update(Target target)
		{
			if (this.InvokeRequired)
				this.Invoke(new TargetMethodInvoker(((IBaseView)this).Update), new object[]{target});
			else
				if (_currentSizing != null)
			{
				PopulateForm();
			}
		}

		private void PopulateForm()
		{
			groupByRow1.NoGroupText = Pelvirel.Valvestar.Core.Utils.GetResourceString("UserControlOutletTotal.groupByRow1");
			OutletLine outletLine = _currentSizing.OutletLine;

			unitController1.Register(cellValueZeta, cellUnitZeta, outletLine.EffTotalResistance);
			unitController1.Register(cellValueDeltaP, cellUnitDeltaP, outletLine.SilencerPressureDrop);
			unitController1.Register(cellValueRatio, cellUnitRatio, outletLine.BuiltupRatio);
			Utils.GetSymbolDesignationText(DesignationNumbers.OutletPipeCalculationAccordingTo, cellvalueRow3column21, cellTextAccordingTo, cellvalueRow3column11);
			if ((int)outletLine.Standard == ((int)Standard.AD2000A2))
			{
				cellTextAccordingTo.Value = cellTextAccordingTo.Value + " " + Pelvirel.Valvestar.Core.Utils.CalculationAccordingToAD2000;
			}
			else
			{
				if ((int)outletLine.Standard == ((int)Standard.ENISO4126))
				{
					cellTextAccordingTo.Value = cellTextAccordingTo.Value + " " + Pelvirel.Valvestar.Core.Utils.CalculationAccordingToISO;
				}
			}
			Utils.GetSymbolDesignationText(DesignationNumbers.SilencerTotalResistanceCoefficient, cellvalueRow8column2, cellvalueRow8Fieldname, cellvalueRow8column1);
			Utils.GetSymbolDesignationText(DesignationNumbers.OutletPipeBuiltupBackpressureRatio, cellvalueRow1column2, cellvalueRow1Fieldname, cellvalueRow1column1);

			commentsController1.Register(DesignationNumbers.OutletPipeCalculationAccordingTo, cellvalueRow3column21);
			commentsController1.Register(DesignationNumbers.SilencerTotalResistanceCoefficient, cellvalueRow8column2);
			commentsController1.Register(DesignationNumbers.OutletPipeBuiltupBackpressureRatio, cellvalueRow1column2);

			int hide = 1;
			if (Sizing.MediumType == MediumType.Liquid)
			{
				unitController1.Register(cellValueH, cellUnitH, outletLine.HeightOfLiquidColumn);
				Utils.GetSymbolDesignationText(DesignationNumbers.OutletPipeHeightOfLiquidColumn, cellvalueRow3column2, cellvalueRow3Fieldname, cellvalueRow3column1);
				commentsController1.Register(DesignationNumbers.OutletPipeHeightOfLiquidColumn, cellvalueRow3column2);

				rowH.Visible = true;
				rowSilencer.Visible = false;
			}

			else
			{
				Utils.GetSymbolDesignationText(DesignationNumbers.SilencerPressureDrop, cellvalueRow2column2, cellvalueRow2Fieldname, cellvalueRow2column1);
				commentsController1.Register(DesignationNumbers.SilencerPressureDrop, cellvalueRow2column2);
				rowH.Visible = false;
				rowSilencer.Visible = true;
			}
			commentsController1.UpdateSizing(_currentSizing, ReportSectionsEnumeration.Outletpipe); 
			Parent.Height = (gridControlOutletPipe.HeaderRows.Count - hide) * rowH.Height + groupByRow1.Height;
		}
		private void gridControlServiceCondition_Resize(object sender, System.EventArgs e)
		{
			if (sender is Xceed.Grid.GridControl)
			{
				Utils.ResizeGridColumns(sender as Xceed.Grid.GridControl, 0, false);
			}
		}
	}
}
