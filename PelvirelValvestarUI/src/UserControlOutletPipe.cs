/*
 * Displays one outlet pipe segment of a sizing in a five-column grid of fixed header rows, each
 * holding a comment cell, a designation, a symbol, a value and its unit. The constructor fixes
 * which segment is shown. The host assigns Sizing and then calls Update, which moves to the UI
 * thread and runs PopulateForm. PopulateForm binds the pipe's quantities to value and unit cells
 * through the unit controller, replaces the designer texts with designation-table texts, registers
 * comment cells, loads comments and resizes the parent to fit. A grid resize recomputes the column
 * widths.
 */
namespace Pelvirel.Valvestar.UI
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;
	using Xceed.Editors;
	using Xceed.Grid;
	using Xceed.Grid.Editors;
	using Xceed.SmartUI;
	using Xceed.UI;

	/// <summary>
	/// Shows one outlet pipe segment as eight fixed header rows. The grid has no data rows, so all
	/// content lives in named value cells filled by PopulateForm.
	/// </summary>
	public class UserControlOutletPipe : System.Windows.Forms.UserControl, 
			Pelvirel.Valvestar.Core.Views.ISizingView
	{
		private Xceed.Grid.GridControl gridControlOutletPipe;
		/// <summary>
		/// The declaration order differs from the on-screen order, which VisibleIndex sets: column2
		/// (comments), column3 (designation), column1 (symbol), column4 (value), column5 (units).
		/// </summary>
		private Xceed.Grid.Column column3;
		private Xceed.Grid.Column column4;
		private Xceed.Grid.Column column5;
		private Xceed.Grid.Column column1;
		/// <summary>
		/// Only the grid's DataRowTemplate; its cells hold no values and just follow the column
		/// field names.
		/// </summary>
		private Xceed.Grid.DataRow dataRow1;
		private Xceed.Grid.DataCell celldataRow1Fieldname;
		private Xceed.Grid.DataCell celldataRow1Fieldvalue;
		private Xceed.Grid.DataCell celldataRow1column5;
		private Xceed.Grid.DataCell celldataRow1column1;
		/// <summary>
		/// The numbers in row and cell names do not match their content or screen position; the
		/// Cells.Add calls in InitializeComponent decide which cell belongs to which row.
		/// </summary>
		private Xceed.Grid.ValueRow valueRow6;
		/// <summary>
		/// Designation cell of the inner-diameter row, not a pressure label.
		/// </summary>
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
		/// <summary>
		/// Despite its name, this is the designation cell of valueRow5, the straight-pipe
		/// resistance row; valueRow10 uses cellvalueRow10Fieldname1.
		/// </summary>
		private Xceed.Grid.ValueCell cellvalueRow10Fieldname;
		private Xceed.Grid.ValueCell cellValueZeta;
		private Xceed.Grid.ValueCell cellUnitZeta;
		private Xceed.Grid.ValueCell cellvalueRow5column1;
		private Xceed.Grid.ValueRow valueRow7;
		/// <summary>
		/// Designation cell of valueRow7, the fittings resistance row; it sits in column3, the
		/// "Field name" column.
		/// </summary>
		private Xceed.Grid.ValueCell cellvalueRow7column3;
		private Xceed.Grid.ValueCell cellValueZetaOther;
		private Xceed.Grid.ValueCell cellUnitZetaOther;
		private Xceed.Grid.ValueCell cellvalueRow7column1;
		private Xceed.Grid.ValueRow valueRow9;
		private Xceed.Grid.ValueCell cellvalueRow9Fieldname;
		private Xceed.Grid.ValueCell cellValueLength;
		private Xceed.Grid.ValueCell cellUnitLength;
		private Xceed.Grid.ValueCell cellvalueRow9column1;
		private Xceed.Grid.Column column2;
		private Xceed.Grid.DataCell celldataRow1column2;
		/// <summary>
		/// Each row's column2 cell is its comment cell, passed both to GetSymbolDesignationText and
		/// to commentsController1.Register.
		/// </summary>
		private Xceed.Grid.ValueCell cellvalueRow9column2;
		private ValueCell cellvalueRow6column2;
		private ValueCell cellvalueRow13column2;
		private ValueCell cellvalueRow1column2;
		private ValueCell cellvalueRow5column2;
		private ValueCell cellvalueRow7column2;
		/// <summary>
		/// A fixed title bar that never groups anything; PopulateForm overwrites its NoGroupText
		/// with the numbered segment title.
		/// </summary>
		private Xceed.Grid.GroupByRow groupByRow1;
		private ValueRow valueRow10;
		private ValueCell cellvalueRow10Fieldname1;
		private ValueCell cellValueZetaComplete;
		private ValueCell cellUnitZetaComplete;
		private ValueCell cellvalueRow10column1;
		private ValueCell cellvalueRow10column2;
		private ValueRow valueRow4;
		private ValueCell cellvalueRow4Fieldname;
		private ValueCell cellValueMaxLength;
		private ValueCell cellUnitMaxLength;
		private ValueCell cellvalueRow4column1;
		private ValueCell cellvalueRow4column2;
		
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		/// <summary>
		/// Both controllers are created with the control and are not added to components, so
		/// Dispose does not reach them.
		/// </summary>
		private Pelvirel.Valvestar.UI.Components.XceedGridUnitController
			unitController1
		= new Pelvirel.Valvestar.UI.Components.XceedGridUnitController();
		private Pelvirel.Valvestar.UI.Components.CommentsController commentsController1
		= new Pelvirel.Valvestar.UI.Components.CommentsController();
		
		/// <summary>
		/// segmentNo is the zero-based index into the sizing's outlet pipe list; it stays fixed for
		/// the life of the control.
		/// </summary>
		public UserControlOutletPipe(int segmentNo)
		{
			// Both controllers already exist here, because field initializers run before the
			// constructor body.
			_segmentNo = segmentNo;
			InitializeComponent();
		}
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The grid is in Controls, so the base Control disposal also disposes it.
			base.Dispose( disposing );
		}
		/// <summary>
		/// BeginInit on the grid and on every row defers layout until the matching EndInit calls at
		/// the end. The eight value rows are added to HeaderRows in display order: length,
		/// diameter, roughness, friction, straight resistance, fittings resistance, complete
		/// resistance, maximum length. Each cell is tied to a column by passing that column's field
		/// name to Initialize. Length, diameter and roughness value cells are left editable, with
		/// single-click editing. The other value cells are read-only. Label cells have CanBeCurrent
		/// false, so the current cell cannot land on them.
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
			this.cellvalueRow7column3 = new Xceed.Grid.ValueCell();
			this.cellValueZetaOther = new Xceed.Grid.ValueCell();
			this.cellUnitZetaOther = new Xceed.Grid.ValueCell();
			this.cellvalueRow7column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow7column2 = new Xceed.Grid.ValueCell();
			this.valueRow10 = new Xceed.Grid.ValueRow();
			this.cellvalueRow10Fieldname1 = new Xceed.Grid.ValueCell();
			this.cellValueZetaComplete = new Xceed.Grid.ValueCell();
			this.cellUnitZetaComplete = new Xceed.Grid.ValueCell();
			this.cellvalueRow10column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow10column2 = new Xceed.Grid.ValueCell();
			this.valueRow4 = new Xceed.Grid.ValueRow();
			this.cellvalueRow4Fieldname = new Xceed.Grid.ValueCell();
			this.cellValueMaxLength = new Xceed.Grid.ValueCell();
			this.cellUnitMaxLength = new Xceed.Grid.ValueCell();
			this.cellvalueRow4column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow4column2 = new Xceed.Grid.ValueCell();
			((System.ComponentModel.ISupportInitialize)(this.gridControlOutletPipe)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow4)).BeginInit();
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
			this.gridControlOutletPipe.HeaderRows.Add(this.valueRow9);
			this.gridControlOutletPipe.HeaderRows.Add(this.valueRow6);
			this.gridControlOutletPipe.HeaderRows.Add(this.valueRow13);
			this.gridControlOutletPipe.HeaderRows.Add(this.valueRow1);
			this.gridControlOutletPipe.HeaderRows.Add(this.valueRow5);
			this.gridControlOutletPipe.HeaderRows.Add(this.valueRow7);
			this.gridControlOutletPipe.HeaderRows.Add(this.valueRow10);
			this.gridControlOutletPipe.HeaderRows.Add(this.valueRow4);
			this.gridControlOutletPipe.Location = new System.Drawing.Point(0, 0);
			this.gridControlOutletPipe.Name = "gridControlOutletPipe";
			this.gridControlOutletPipe.RowSelectorPane.Visible = false;
			this.gridControlOutletPipe.ScrollBars = Xceed.Grid.GridScrollBars.ForcedVertical;
			this.gridControlOutletPipe.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridControlOutletPipe.ShowTreeLines = false;
			this.gridControlOutletPipe.SingleClickEdit = true;
			this.gridControlOutletPipe.Size = new System.Drawing.Size(616, 198);
			this.gridControlOutletPipe.TabIndex = 78;
			this.gridControlOutletPipe.UIStyle = Xceed.UI.UIStyle.WindowsClassic;
			this.gridControlOutletPipe.Resize += new EventHandler(gridControlServiceCondition_Resize);
			// 
			// Column3
			// 
			this.column3.BackColor = System.Drawing.SystemColors.Window;
			this.column3.ForeColor = System.Drawing.SystemColors.WindowText;
			this.column3.ReadOnly = true;
			this.column3.SortDirection = Xceed.Grid.SortDirection.None;
			this.column3.Title = "Designation";
			this.column3.VisibleIndex = 1;
			this.column3.Width = 282;
			this.column3.Initialize("Field name", typeof(System.String));
			// 
			// Column4
			// 
			this.column4.BackColor = System.Drawing.SystemColors.Window;
			this.column4.ForeColor = System.Drawing.SystemColors.WindowText;
			this.column4.SortDirection = Xceed.Grid.SortDirection.None;
			this.column4.Title = "Value";
			this.column4.VisibleIndex = 3;
			this.column4.Width = 90;
			this.column4.Initialize("Field value", typeof(System.String));
			// 
			// Column5
			// 
			this.column5.SortDirection = Xceed.Grid.SortDirection.None;
			this.column5.Title = "Units";
			this.column5.VisibleIndex = 4;
			this.column5.Width = 90;
			this.column5.Initialize("column5", typeof(System.String));
			// 
			// Column1
			// 
			this.column1.SortDirection = Xceed.Grid.SortDirection.None;
			this.column1.Title = "Letter";
			this.column1.VisibleIndex = 2;
			this.column1.Width = 50;
			this.column1.Initialize("column1", typeof(System.String));
			// 
			// Column2
			// 
			this.column2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.column2.VisibleIndex = 0;
			this.column2.Width = 40;
			this.column2.Initialize("column2", typeof(System.String));
			// 
			// DataRow1
			// 
			this.dataRow1.Cells.Add(this.celldataRow1Fieldname);
			this.dataRow1.Cells.Add(this.celldataRow1Fieldvalue);
			this.dataRow1.Cells.Add(this.celldataRow1column5);
			this.dataRow1.Cells.Add(this.celldataRow1column1);
			this.dataRow1.Cells.Add(this.celldataRow1column2);
			// 
			// celldataRow1Fieldname
			// 
			this.celldataRow1Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.celldataRow1Fieldname.Initialize("Field name");
			// 
			// celldataRow1Fieldvalue
			// 
			this.celldataRow1Fieldvalue.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.celldataRow1Fieldvalue.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.celldataRow1Fieldvalue.Initialize("Field value");
			// 
			// celldataRow1column5
			// 
			this.celldataRow1column5.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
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
			this.groupByRow1.NoGroupText = "Outlet pipe segment#";
			this.groupByRow1.Tag = "groupByRow1";
			// 
			// valueRow9
			// 
			this.valueRow9.Cells.Add(this.cellvalueRow9Fieldname);
			this.valueRow9.Cells.Add(this.cellValueLength);
			this.valueRow9.Cells.Add(this.cellUnitLength);
			this.valueRow9.Cells.Add(this.cellvalueRow9column1);
			this.valueRow9.Cells.Add(this.cellvalueRow9column2);
			this.valueRow9.Height = 22;
			this.valueRow9.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			// 
			// cellvalueRow9Fieldname
			// 
			this.cellvalueRow9Fieldname.CanBeCurrent = false;
			this.cellvalueRow9Fieldname.Value = "Length of outlet pipe";
			this.cellvalueRow9Fieldname.Initialize("Field name");
			// 
			// cellValueLength
			// 
			this.cellValueLength.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellValueLength.Initialize("Field value");
			// 
			// cellUnitLength
			// 
			this.cellUnitLength.Initialize("column5");
			// 
			// cellvalueRow9column1
			// 
			this.cellvalueRow9column1.CanBeCurrent = false;
			this.cellvalueRow9column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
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
			this.cellLabelP0.Value = "Inner diameter outlet pipe";
			this.cellLabelP0.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.cellLabelP0.Initialize("Field name");
			// 
			// cellValueDiameter
			// 
			this.cellValueDiameter.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellValueDiameter.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.cellValueDiameter.Initialize("Field value");
			// 
			// cellUnitDiameter
			// 
			this.cellUnitDiameter.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.cellUnitDiameter.Initialize("column5");
			// 
			// cellvalueRow6column1
			// 
			this.cellvalueRow6column1.CanBeCurrent = false;
			this.cellvalueRow6column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellvalueRow6column1.Value = "De";
			this.cellvalueRow6column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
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
			this.cellvalueRow13Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.cellvalueRow13Fieldname.Initialize("Field name");
			// 
			// cellValueK
			// 
			this.cellValueK.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellValueK.ReadOnly = false;
			this.cellValueK.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.cellValueK.Initialize("Field value");
			// 
			// cellUnitK
			// 
			this.cellUnitK.CanBeCurrent = false;
			this.cellUnitK.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.cellUnitK.Initialize("column5");
			// 
			// cellvalueRow13column1
			// 
			this.cellvalueRow13column1.CanBeCurrent = false;
			this.cellvalueRow13column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellvalueRow13column1.Value = "K";
			this.cellvalueRow13column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.cellvalueRow13column1.Initialize("column1");
			// 
			// cellvalueRow13column2
			// 
			this.cellvalueRow13column2.CanBeCurrent = false;
			this.cellvalueRow13column2.Initialize("column2");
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
			this.cellvalueRow1Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.cellvalueRow1Fieldname.Initialize("Field name");
			// 
			// cellValueLambda
			// 
			this.cellValueLambda.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellValueLambda.ReadOnly = true;
			this.cellValueLambda.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.cellValueLambda.Initialize("Field value");
			// 
			// cellUnitLambda
			// 
			this.cellUnitLambda.CanBeCurrent = false;
			this.cellUnitLambda.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.cellUnitLambda.Initialize("column5");
			// 
			// cellvalueRow1column1
			// 
			this.cellvalueRow1column1.CanBeCurrent = false;
			this.cellvalueRow1column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellvalueRow1column1.Value = "λ"; // symbol lyambda
			this.cellvalueRow1column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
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
			this.cellvalueRow10Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.cellvalueRow10Fieldname.Initialize("Field name");
			// 
			// cellValueZeta
			// 
			this.cellValueZeta.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellValueZeta.ReadOnly = true;
			this.cellValueZeta.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.cellValueZeta.Initialize("Field value");
			// 
			// cellUnitZeta
			// 
			this.cellUnitZeta.CanBeCurrent = false;
			this.cellUnitZeta.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.cellUnitZeta.Initialize("column5");
			// 
			// cellvalueRow5column1
			// 
			this.cellvalueRow5column1.CanBeCurrent = false;
			this.cellvalueRow5column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellvalueRow5column1.Value = "ζ,Rohr";
			this.cellvalueRow5column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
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
			this.valueRow7.Cells.Add(this.cellvalueRow7column3);
			this.valueRow7.Cells.Add(this.cellValueZetaOther);
			this.valueRow7.Cells.Add(this.cellUnitZetaOther);
			this.valueRow7.Cells.Add(this.cellvalueRow7column1);
			this.valueRow7.Cells.Add(this.cellvalueRow7column2);
			this.valueRow7.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow7.Height = 22;
			// 
			// cellvalueRow7column3
			// 
			this.cellvalueRow7column3.CanBeCurrent = false;
			this.cellvalueRow7column3.ReadOnly = true;
			this.cellvalueRow7column3.Value = "Coefficient of resistance of other fittings";
			this.cellvalueRow7column3.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.cellvalueRow7column3.Initialize("Field name");
			// 
			// cellValueZetaOther
			// 
			this.cellValueZetaOther.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellValueZetaOther.ReadOnly = true;
			this.cellValueZetaOther.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.cellValueZetaOther.Initialize("Field value");
			// 
			// cellUnitZetaOther
			// 
			this.cellUnitZetaOther.CanBeCurrent = false;
			this.cellUnitZetaOther.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.cellUnitZetaOther.Initialize("column5");
			// 
			// cellvalueRow7column1
			// 
			this.cellvalueRow7column1.CanBeCurrent = false;
			this.cellvalueRow7column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellvalueRow7column1.Value = "ζ,Einb";
			this.cellvalueRow7column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.cellvalueRow7column1.Initialize("column1");
			// 
			// cellvalueRow7column2
			// 
			this.cellvalueRow7column2.CanBeCurrent = false;
			this.cellvalueRow7column2.Initialize("column2");
			// 
			// valueRow10
			// 
			this.valueRow10.Cells.Add(this.cellvalueRow10Fieldname1);
			this.valueRow10.Cells.Add(this.cellValueZetaComplete);
			this.valueRow10.Cells.Add(this.cellUnitZetaComplete);
			this.valueRow10.Cells.Add(this.cellvalueRow10column1);
			this.valueRow10.Cells.Add(this.cellvalueRow10column2);
			this.valueRow10.Height = 22;
			this.valueRow10.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			// 
			// cellvalueRow10Fieldname1
			// 
			this.cellvalueRow10Fieldname1.CanBeCurrent = false;
			this.cellvalueRow10Fieldname1.Value = "Coefficient of resistance complete pipe line";
			this.cellvalueRow10Fieldname1.Initialize("Field name");
			// 
			// cellValueZetaComplete
			// 
			this.cellValueZetaComplete.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellValueZetaComplete.ReadOnly = true;
			this.cellValueZetaComplete.Initialize("Field value");
			// 
			// cellUnitZetaComplete
			// 
			this.cellUnitZetaComplete.CanBeCurrent = false;
			this.cellUnitZetaComplete.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellUnitZetaComplete.Initialize("column5");
			// 
			// cellvalueRow10column1
			// 
			this.cellvalueRow10column1.CanBeCurrent = false;
			this.cellvalueRow10column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellvalueRow10column1.Value = "ζ";
			this.cellvalueRow10column1.Initialize("column1");
			// 
			// cellvalueRow10column2
			// 
			this.cellvalueRow10column2.CanBeCurrent = false;
			this.cellvalueRow10column2.Initialize("column2");
			// 
			// valueRow4
			// 
			this.valueRow4.Cells.Add(this.cellvalueRow4Fieldname);
			this.valueRow4.Cells.Add(this.cellValueMaxLength);
			this.valueRow4.Cells.Add(this.cellUnitMaxLength);
			this.valueRow4.Cells.Add(this.cellvalueRow4column1);
			this.valueRow4.Cells.Add(this.cellvalueRow4column2);
			this.valueRow4.Height = 22;
			this.valueRow4.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			// 
			// cellvalueRow4Fieldname
			// 
			this.cellvalueRow4Fieldname.CanBeCurrent = false;
			this.cellvalueRow4Fieldname.Value = "Maximum length of outlet pipe";
			this.cellvalueRow4Fieldname.Initialize("Field name");
			// 
			// cellValueMaxLength
			// 
			this.cellValueMaxLength.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellValueMaxLength.ReadOnly = true;
			this.cellValueMaxLength.Initialize("Field value");
			// 
			// cellUnitMaxLength
			// 
			this.cellUnitMaxLength.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellUnitMaxLength.Initialize("column5");
			// 
			// cellvalueRow4column1
			// 
			this.cellvalueRow4column1.CanBeCurrent = false;
			this.cellvalueRow4column1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.cellvalueRow4column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellvalueRow4column1.Value = "Lmax";
			this.cellvalueRow4column1.Initialize("column1");
			// 
			// cellvalueRow4column2
			// 
			this.cellvalueRow4column2.CanBeCurrent = false;
			this.cellvalueRow4column2.Initialize("column2");
			// 
			// UserControlOutletPipe
			// 
			this.Controls.Add(this.gridControlOutletPipe);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Name = "UserControlOutletPipe";
			this.Size = new System.Drawing.Size(616, 198);
			((System.ComponentModel.ISupportInitialize)(this.gridControlOutletPipe)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow4)).EndInit();
			this.ResumeLayout(false);

		}
		
		#region Implementation of ISizingView

		private int _segmentNo;

		private Pelvirel.Valvestar.Core.Sizings.Sizing _currentSizing;

		public Pelvirel.Valvestar.Core.Sizings.Sizing Sizing
		{
			// Assigning a sizing does not refresh the grid; the new values appear only on the next
			// Update.
			get { return _currentSizing; }
			set { _currentSizing = value; }
		}

		/// <summary>
		/// Nothing is prepared on show; content appears only through Update.
		/// </summary>
		void Pelvirel.Valvestar.Core.Views.IBaseView.Show(Pelvirel.Valvestar.Core.Target target)
		{
		}

		void Pelvirel.Valvestar.Core.Views.IBaseView.Update(Pelvirel.Valvestar.Core.Target target)
		{
			// Update may arrive from a worker thread; it is re-posted to the UI thread, where the
			// same method runs again and takes the first branch.
			if (!InvokeRequired)
			{
				// A view with no sizing assigned ignores updates, so setting Sizing must come
				// before the first Update.
				if (_currentSizing != null)
					PopulateForm();
			}
			else
			{
				// Invoke blocks the caller until PopulateForm finishes on the UI thread.
				Invoke(new Pelvirel.Valvestar.Core.TargetMethodInvoker
					(((Pelvirel.Valvestar.Core.Views.IBaseView)this).Update),
					new object[] { target });
			}
		}

		#endregion

		/// <summary>
		/// Runs only on the UI thread with a non-null sizing, as Update guarantees. It is safe to
		/// call repeatedly because each step rewrites the same cells.
		/// </summary>
		private void PopulateForm()
		{
			// The segment number is zero-based internally but shown one-based, so segment 0 is
			// titled with the resource text followed by "1".
			groupByRow1.NoGroupText = Pelvirel.Valvestar.Core.Utils.GetResourceString
				("UserControlOutletPipe.groupByRow1") + (_segmentNo+1).ToString();
			// Throws if _segmentNo is outside the sizing's pipe list; the index is fixed at
			// construction and is never checked against the current sizing.
			Pelvirel.Valvestar.Core.Pipes.OutletLine.Pipe p = _currentSizing.OutletLine.Pipes
				[_segmentNo];
			// Each value cell is paired with its unit cell so the unit controller can render the
			// quantity in the chosen unit. Registration repeats on every update with the current
			// pipe's quantities.
			this.unitController1.Register(cellValueLength, cellUnitLength, p.Length, null);
			// Diameter, roughness and the other quantities follow the same pattern. Together with
			// the length line above, the eight calls cover all eight value rows.
			this.unitController1.Register(cellValueDiameter, cellUnitDiameter, p.InnerDiameter, null);
			this.unitController1.Register(cellValueK, cellUnitK, p.Roughness, null);
			this.unitController1.Register(cellValueZetaOther, cellUnitZetaOther, p.EffResistanceFittings, null);
			this.unitController1.Register(cellValueZetaComplete, cellUnitZetaComplete, p.EffResistance, null);
			this.unitController1.Register(cellValueZeta, cellUnitZeta, p.EffResistanceStraight, null);
			this.unitController1.Register(cellValueLambda, cellUnitLambda, p.FrictionCoefficient, null);
			this.unitController1.Register(cellValueMaxLength, cellUnitMaxLength, p.MaxLength, null);
			// Fills the comment, designation and symbol cells of each row from the designation
			// table, replacing the designer defaults such as "Le" and "Length of outlet pipe".
			Pelvirel.Valvestar.UI.Utils.GetSymbolDesignationText(Pelvirel.Valvestar.Core.DAL.Designations.DesignationNumbers.OUTLET_PIPE_LENGTH, cellvalueRow9column2, cellvalueRow9Fieldname, cellvalueRow9column1);
			// The arguments run comment cell, designation cell, symbol cell, matching the order
			// used for the length row above.
			Pelvirel.Valvestar.UI.Utils.GetSymbolDesignationText(Pelvirel.Valvestar.Core.DAL.Designations.DesignationNumbers.OUTLET_PIPE_DIAMETER, cellvalueRow6column2, cellLabelP0, cellvalueRow6column1);
			Pelvirel.Valvestar.UI.Utils.GetSymbolDesignationText(Pelvirel.Valvestar.Core.DAL.Designations.DesignationNumbers.OUTLET_PIPE_ROUGHNESS, cellvalueRow13column2, cellvalueRow13Fieldname, cellvalueRow13column1);
			Pelvirel.Valvestar.UI.Utils.GetSymbolDesignationText(Pelvirel.Valvestar.Core.DAL.Designations.DesignationNumbers.OUTLET_PIPE_FRICTION_COEFFICIENT, cellvalueRow1column2, cellvalueRow1Fieldname, cellvalueRow1column1);
			Pelvirel.Valvestar.UI.Utils.GetSymbolDesignationText(Pelvirel.Valvestar.Core.DAL.Designations.DesignationNumbers.OUTLET_PIPE_EFFECTIVE_STRAIGHT_PIPE_RESISTANCE, cellvalueRow5column2, cellvalueRow10Fieldname, cellvalueRow5column1);
			Pelvirel.Valvestar.UI.Utils.GetSymbolDesignationText(Pelvirel.Valvestar.Core.DAL.Designations.DesignationNumbers.OUTLET_PIPE_EFFECTIVE_RESISTANCE_PIPE_FITTINGS, cellvalueRow7column2, cellvalueRow7column3, cellvalueRow7column1);
			Pelvirel.Valvestar.UI.Utils.GetSymbolDesignationText(Pelvirel.Valvestar.Core.DAL.Designations.DesignationNumbers.OUTLET_PIPE_EFFECTIVE_RESISTANCE_COMPLETE, cellvalueRow10column2, cellvalueRow10Fieldname1, cellvalueRow10column1);
			Pelvirel.Valvestar.UI.Utils.GetSymbolDesignationText(Pelvirel.Valvestar.Core.DAL.Designations.DesignationNumbers.OUTLET_PIPE_MAX_LENGTH, cellvalueRow4column2, cellvalueRow4Fieldname, cellvalueRow4column1);

			// Rows are keyed by designation number to their comment cell. The straight-pipe
			// resistance row has no entry here, and the complete-resistance cell is registered
			// under two designations.
			commentsController1.Register(Pelvirel.Valvestar.Core.DAL.Designations.DesignationNumbers.OUTLET_PIPE_LENGTH, cellvalueRow9column2);
			// Registrations follow row order; a missing entry leaves that row's comment cell
			// untouched by UpdateSizing.
			commentsController1.Register(Pelvirel.Valvestar.Core.DAL.Designations.DesignationNumbers.OUTLET_PIPE_DIAMETER, cellvalueRow6column2);
			commentsController1.Register(Pelvirel.Valvestar.Core.DAL.Designations.DesignationNumbers.OUTLET_PIPE_ROUGHNESS, cellvalueRow13column2);
			commentsController1.Register(Pelvirel.Valvestar.Core.DAL.Designations.DesignationNumbers.OUTLET_PIPE_FRICTION_COEFFICIENT, cellvalueRow1column2);
			commentsController1.Register(Pelvirel.Valvestar.Core.DAL.Designations.DesignationNumbers.OUTLET_PIPE_EFFECTIVE_RESISTANCE_PIPE_FITTINGS, cellvalueRow7column2);
			commentsController1.Register(Pelvirel.Valvestar.Core.DAL.Designations.DesignationNumbers.OUTLET_PIPE_EFFECTIVE_RESISTANCE_COMPLETE, cellvalueRow10column2);
			// The pressure-drop designation has no row of its own, so its comment shares the
			// complete-resistance comment cell.
			commentsController1.Register(Pelvirel.Valvestar.Core.DAL.Designations.DesignationNumbers.OUTLET_PIPE_PRESSURE_DROP, cellvalueRow10column2);
			commentsController1.Register(Pelvirel.Valvestar.Core.DAL.Designations.DesignationNumbers.OUTLET_PIPE_MAX_LENGTH, cellvalueRow4column2);
			// Comments are loaded only after all cells are registered, scoped to the outlet line
			// section.
			commentsController1.UpdateSizing(_currentSizing, Core.DAL.Designations.ReportSectionsEnumeration.Outletpipe);
			
			// Sizes the host to fit every row without scrolling: eight value rows of 22 plus the
			// 22-pixel group row give 8 * 22 + 22 = 198, matching the designer size. This assumes
			// all header rows share valueRow1's height and that Parent is set before the first
			// update.
			Parent.Height = gridControlOutletPipe.HeaderRows.Count * valueRow1.Height + groupByRow1.Height;
		}
		
		
		/// <summary>
		/// Column widths are recomputed whenever the grid resizes, which follows the control since
		/// the grid is docked to fill.
		/// </summary>
		private void gridControlServiceCondition_Resize(object sender, EventArgs e)
		{
			// The handler is wired only to gridControlOutletPipe, so the type check passes in
			// practice and simply guards the cast.
			if (sender is Xceed.Grid.GridControl)
				Utils.ResizeGridColumns(sender as Xceed.Grid.GridControl, 0, false);
		}

	}
}
