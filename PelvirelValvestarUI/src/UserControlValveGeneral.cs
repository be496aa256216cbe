/*
 * Shows one valve's general data (article numbers, quantity, discharge coefficients, orifice, lift
 * characteristics, lifting device, body material and bonnet) as thirteen fixed header rows in a
 * grid. A caller assigns Valve and then calls Update, which moves to the UI thread and, when a
 * valve is set, runs PopulateForm. PopulateForm binds the value cells to the valve and fills the
 * label, symbol and line-number cells from designation lookups. It then registers cells with a
 * comments controller and a unit controller, shows or hides rows by standard and API flag, and
 * resizes the parent to fit. The two cells with EditLeft handlers rebind themselves after an edit,
 * and grid resizes recompute the column widths.
 */
using System;
using Xceed.Grid;
using Xceed.Grid.Editors;
using Xceed.Grid.DataBinding;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.Valves;
using Pelvirel.Valvestar.Core.DAL.Valves;
using Pelvirel.Valvestar.Core.DAL.Designations;
using Pelvirel.Valvestar.Core.Views;

namespace Pelvirel.Valvestar.UI
{
	/// <summary>
	/// Grid panel showing a valve's general data. Each row has four cells: a line number, a
	/// catalogue label, the value and a symbol. Which rows are visible depends on the sizing
	/// standard and the API flag.
	/// </summary>
	public class UserControlValveGeneral : System.Windows.Forms.UserControl, IValveView
	{
		/// <summary>
		/// Shared by PopulateForm and both EditLeft handlers. The handlers rebind against whatever
		/// valve this holds at the moment the edit ends.
		/// </summary>
		private Valve _currentValve;
		/// <summary>
		/// PopulateForm gives this controller the two coefficient value cells together with a
		/// coefficient object from the valve. It is created with the control and is not added to
		/// components, so Dispose does not reach it.
		/// </summary>
		private Components.XceedGridUnitController unitController1 = new Components.XceedGridUnitController();
		/// <summary>
		/// Receives each line-number cell under a designation id, then gets one UpdateSizing call
		/// per PopulateForm after all the Register calls.
		/// </summary>
		private Components.CommentsController commentsController1 = new Components.CommentsController();
		/// <summary>
		/// The order of the HeaderRows collection fixes the display order of the thirteen rows, and
		/// its Count feeds the parent height calculation.
		/// </summary>
		private Xceed.Grid.GridControl gridControlGeneral;
		private Xceed.Grid.Column column3;
		private Xceed.Grid.Column columnValues;
		private Xceed.Grid.Column column1;
		private Xceed.Grid.DataRow dataRow1;
		private Xceed.Grid.DataCell celldataRow1Fieldname;
		private Xceed.Grid.DataCell celldataRow1Fieldvalue;
		private Xceed.Grid.DataCell celldataRow1column1;
		/// <summary>
		/// Holds the article number row. The numeric suffixes in the row and cell names do not
		/// follow grid position, so match cells to rows through the Cells.Add calls in
		/// InitializeComponent.
		/// </summary>
		private Xceed.Grid.ValueRow valueRow6;
		private Xceed.Grid.ValueCell cellLabelP0;
		private Xceed.Grid.ValueCell cellvalueRow6column1;
		private Xceed.Grid.ValueRow rowAdGases;
		private Xceed.Grid.ValueCell cellAlphaDG_Prompt;
		private Xceed.Grid.ValueCell cellAlphaDG_Symbol;
		private Xceed.Grid.ValueRow rowAdLiquid;
		private Xceed.Grid.ValueCell cellvalueRow14Fieldname;
		private Xceed.Grid.ValueCell cellvalueRow14column1;
		private Xceed.Grid.ValueRow rowLiftGasADA2;
		private Xceed.Grid.ValueCell cellLabelFlow;
		private Xceed.Grid.ValueCell cellvalueRow8column1;
		private Xceed.Grid.ValueRow rowLiftLiquidADA2;
		/// <summary>
		/// This label belongs to rowLiftLiquidADA2, while cellvalueRow3Fieldname1 belongs to
		/// valueRow3. The similar names point to different rows.
		/// </summary>
		private Xceed.Grid.ValueCell cellvalueRow3Fieldname;
		private Xceed.Grid.ValueCell cellvalueRow3column1;
		private Xceed.Grid.ValueRow valueRow4;
		private Xceed.Grid.ValueCell cellvalueRow4Fieldname;
		private Xceed.Grid.ValueCell cellvalueRow4column1;
		private Xceed.Grid.ValueCell cellValueArticleNumber;
		private Xceed.Grid.ValueCell cellAlphaDG_Value;
		private Xceed.Grid.ValueCell cellValueLiquidAw;
		private Xceed.Grid.ValueCell cellValueLiftCharGasADA2;
		private Xceed.Grid.ValueCell cellValueLiftCharLiquidADA2;
		private Xceed.Grid.ValueCell cellvalueLiftingDevice;
		private Xceed.Grid.ValueRow valueRow1;
		private Xceed.Grid.ValueCell cellvalueRow1Fieldname;
		private Xceed.Grid.ValueCell cellValueBodyMaterial;
		private Xceed.Grid.ValueCell cellvalueRow1column1;
		private Xceed.Grid.Column column2;
		private Xceed.Grid.DataCell celldataRow1column2;
		private Xceed.Grid.ValueCell cellvalueRow6column2;
		private Xceed.Grid.ValueCell cellAlphaDG_LineNo;
		private Xceed.Grid.ValueCell cellvalueRow14column2;
		private Xceed.Grid.ValueCell cellvalueRow8column2;
		private Xceed.Grid.ValueCell cellvalueRow3column2;
		private Xceed.Grid.ValueCell cellvalueRow4column2;
		private Xceed.Grid.ValueCell cellvalueRow1column2;
		private Xceed.Grid.GroupByRow groupByRow1;
		private Xceed.Grid.ValueRow rowLiftGasAPI;
		private Xceed.Grid.ValueCell cellvalueRow5Fieldname1;
		private Xceed.Grid.ValueCell cellValueLiftCharGasAPI;
		private Xceed.Grid.ValueCell cellvalueRow5column11;
		private Xceed.Grid.ValueCell cellvalueRow5column21;
		private Xceed.Grid.ValueRow rowLiftLiquidAPI;
		private Xceed.Grid.ValueCell cellvalueRow7Fieldname;
		private Xceed.Grid.ValueCell cellValueLiftCharLiquidAPI;
		private Xceed.Grid.ValueCell cellvalueRow7column1;
		private Xceed.Grid.ValueCell cellvalueRow7column2;
		/// <summary>
		/// Besides holding the orifice, this row's Height is used as the height of every row when
		/// PopulateForm sizes the parent.
		/// </summary>
		private Xceed.Grid.ValueRow rowOrifice;
		private Xceed.Grid.ValueCell cellvalueRow2Fieldname1;
		private Xceed.Grid.ValueCell cellvalueOrifice;
		private Xceed.Grid.ValueCell cellvalueRow2column11;
		private Xceed.Grid.ValueCell cellvalueRow2column21;
		private Xceed.Grid.ValueRow valueRow2;
		private Xceed.Grid.ValueCell cellvalueRow2Fieldname2;
		private Xceed.Grid.ValueCell cellValueBonnet;
		private Xceed.Grid.ValueCell cellvalueRow2column12;
		private Xceed.Grid.ValueCell cellvalueRow2column22;
		private Xceed.Grid.ValueRow valueRow3;
		private Xceed.Grid.ValueCell cellvalueRow3Fieldname1;
		private Xceed.Grid.ValueCell cellValueArticleNumberCustomized;
		private Xceed.Grid.ValueCell cellvalueRow3column11;
		private Xceed.Grid.ValueCell cellvalueRow3column21;
		private Xceed.Grid.ValueRow rowQuantityOfValves;
		private Xceed.Grid.ValueCell cellvalueRow5Fieldname;
		private Xceed.Grid.ValueCell cellValueQuantityOfValves;
		private Xceed.Grid.ValueCell cellvalueRow5column1;
		private Xceed.Grid.ValueCell cellvalueRow5column2;

		/// <summary>
		/// InitializeComponent never assigns this field, so it stays null and the Dispose check
		/// skips it.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public UserControlValveGeneral()
		{
			// The grid is built empty. Value cells get content only once Update runs with a valve
			// assigned.
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Columns are placed by VisibleIndex rather than by the order they are added: column2
		/// (line number) at 0, column3 (designation) at 1, column1 (symbol) at 2 and columnValues
		/// at 3. The rows go into HeaderRows, so they are fixed rows and not data rows. Each is 22
		/// high. The two coefficient cells format with "0.00", so a numeric 0.876 displays as 0.88.
		/// BeginInit and EndInit bracket the whole setup.
		/// </summary>
		private void InitializeComponent()
		{
			this.gridControlGeneral = new Xceed.Grid.GridControl();
			this.column3 = new Xceed.Grid.Column();
			this.columnValues = new Xceed.Grid.Column();
			this.column1 = new Xceed.Grid.Column();
			this.column2 = new Xceed.Grid.Column();
			this.dataRow1 = new Xceed.Grid.DataRow();
			this.celldataRow1Fieldname = new Xceed.Grid.DataCell();
			this.celldataRow1Fieldvalue = new Xceed.Grid.DataCell();
			this.celldataRow1column1 = new Xceed.Grid.DataCell();
			this.celldataRow1column2 = new Xceed.Grid.DataCell();
			this.groupByRow1 = new Xceed.Grid.GroupByRow();
			this.valueRow6 = new Xceed.Grid.ValueRow();
			this.cellLabelP0 = new Xceed.Grid.ValueCell();
			this.cellValueArticleNumber = new Xceed.Grid.ValueCell();
			this.cellvalueRow6column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow6column2 = new Xceed.Grid.ValueCell();
			this.valueRow3 = new Xceed.Grid.ValueRow();
			this.cellvalueRow3Fieldname1 = new Xceed.Grid.ValueCell();
			this.cellValueArticleNumberCustomized = new Xceed.Grid.ValueCell();
			this.cellvalueRow3column11 = new Xceed.Grid.ValueCell();
			this.cellvalueRow3column21 = new Xceed.Grid.ValueCell();
			this.rowQuantityOfValves = new Xceed.Grid.ValueRow();
			this.cellvalueRow5Fieldname = new Xceed.Grid.ValueCell();
			this.cellValueQuantityOfValves = new Xceed.Grid.ValueCell();
			this.cellvalueRow5column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow5column2 = new Xceed.Grid.ValueCell();
			this.rowAdGases = new Xceed.Grid.ValueRow();
			this.cellAlphaDG_Prompt = new Xceed.Grid.ValueCell();
			this.cellAlphaDG_Value = new Xceed.Grid.ValueCell();
			this.cellAlphaDG_Symbol = new Xceed.Grid.ValueCell();
			this.cellAlphaDG_LineNo = new Xceed.Grid.ValueCell();
			this.rowAdLiquid = new Xceed.Grid.ValueRow();
			this.cellvalueRow14Fieldname = new Xceed.Grid.ValueCell();
			this.cellValueLiquidAw = new Xceed.Grid.ValueCell();
			this.cellvalueRow14column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow14column2 = new Xceed.Grid.ValueCell();
			this.rowOrifice = new Xceed.Grid.ValueRow();
			this.cellvalueRow2Fieldname1 = new Xceed.Grid.ValueCell();
			this.cellvalueOrifice = new Xceed.Grid.ValueCell();
			this.cellvalueRow2column11 = new Xceed.Grid.ValueCell();
			this.cellvalueRow2column21 = new Xceed.Grid.ValueCell();
			this.rowLiftGasADA2 = new Xceed.Grid.ValueRow();
			this.cellLabelFlow = new Xceed.Grid.ValueCell();
			this.cellValueLiftCharGasADA2 = new Xceed.Grid.ValueCell();
			this.cellvalueRow8column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow8column2 = new Xceed.Grid.ValueCell();
			this.rowLiftLiquidADA2 = new Xceed.Grid.ValueRow();
			this.cellvalueRow3Fieldname = new Xceed.Grid.ValueCell();
			this.cellValueLiftCharLiquidADA2 = new Xceed.Grid.ValueCell();
			this.cellvalueRow3column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow3column2 = new Xceed.Grid.ValueCell();
			this.rowLiftGasAPI = new Xceed.Grid.ValueRow();
			this.cellvalueRow5Fieldname1 = new Xceed.Grid.ValueCell();
			this.cellValueLiftCharGasAPI = new Xceed.Grid.ValueCell();
			this.cellvalueRow5column11 = new Xceed.Grid.ValueCell();
			this.cellvalueRow5column21 = new Xceed.Grid.ValueCell();
			this.rowLiftLiquidAPI = new Xceed.Grid.ValueRow();
			this.cellvalueRow7Fieldname = new Xceed.Grid.ValueCell();
			this.cellValueLiftCharLiquidAPI = new Xceed.Grid.ValueCell();
			this.cellvalueRow7column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow7column2 = new Xceed.Grid.ValueCell();
			this.valueRow4 = new Xceed.Grid.ValueRow();
			this.cellvalueRow4Fieldname = new Xceed.Grid.ValueCell();
			this.cellvalueLiftingDevice = new Xceed.Grid.ValueCell();
			this.cellvalueRow4column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow4column2 = new Xceed.Grid.ValueCell();
			this.valueRow1 = new Xceed.Grid.ValueRow();
			this.cellvalueRow1Fieldname = new Xceed.Grid.ValueCell();
			this.cellValueBodyMaterial = new Xceed.Grid.ValueCell();
			this.cellvalueRow1column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow1column2 = new Xceed.Grid.ValueCell();
			this.valueRow2 = new Xceed.Grid.ValueRow();
			this.cellvalueRow2Fieldname2 = new Xceed.Grid.ValueCell();
			this.cellValueBonnet = new Xceed.Grid.ValueCell();
			this.cellvalueRow2column12 = new Xceed.Grid.ValueCell();
			this.cellvalueRow2column22 = new Xceed.Grid.ValueCell();
			((System.ComponentModel.ISupportInitialize)(this.gridControlGeneral)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowQuantityOfValves)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowAdGases)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowAdLiquid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowOrifice)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowLiftGasADA2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowLiftLiquidADA2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowLiftGasAPI)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowLiftLiquidAPI)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow2)).BeginInit();
			this.SuspendLayout();
			// 
			// gridControlGeneral
			// 
			this.gridControlGeneral.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridControlGeneral.Columns.Add(this.column3);
			this.gridControlGeneral.Columns.Add(this.columnValues);
			this.gridControlGeneral.Columns.Add(this.column1);
			this.gridControlGeneral.Columns.Add(this.column2);
			this.gridControlGeneral.DataRowTemplate = this.dataRow1;
			this.gridControlGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControlGeneral.FixedHeaderRows.Add(this.groupByRow1);
			this.gridControlGeneral.HeaderRows.Add(this.valueRow6);
			this.gridControlGeneral.HeaderRows.Add(this.valueRow3);
			this.gridControlGeneral.HeaderRows.Add(this.rowQuantityOfValves);
			this.gridControlGeneral.HeaderRows.Add(this.rowAdGases);
			this.gridControlGeneral.HeaderRows.Add(this.rowAdLiquid);
			this.gridControlGeneral.HeaderRows.Add(this.rowOrifice);
			this.gridControlGeneral.HeaderRows.Add(this.rowLiftGasADA2);
			this.gridControlGeneral.HeaderRows.Add(this.rowLiftLiquidADA2);
			this.gridControlGeneral.HeaderRows.Add(this.rowLiftGasAPI);
			this.gridControlGeneral.HeaderRows.Add(this.rowLiftLiquidAPI);
			this.gridControlGeneral.HeaderRows.Add(this.valueRow4);
			this.gridControlGeneral.HeaderRows.Add(this.valueRow1);
			this.gridControlGeneral.HeaderRows.Add(this.valueRow2);
			this.gridControlGeneral.Location = new System.Drawing.Point(0, 0);
			this.gridControlGeneral.Name = "gridControlGeneral";
			this.gridControlGeneral.RowSelectorPane.Visible = false;
			this.gridControlGeneral.ScrollBars = Xceed.Grid.GridScrollBars.Both;
			this.gridControlGeneral.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridControlGeneral.ShowTreeLines = false;
			this.gridControlGeneral.Size = new System.Drawing.Size(640, 309);
			this.gridControlGeneral.SortedColumns.AddRange(new Xceed.Grid.Column[] {
                                                                                    this.columnValues});
			this.gridControlGeneral.TabIndex = 78;
			this.gridControlGeneral.UIStyle = Xceed.UI.UIStyle.Standard;
			this.gridControlGeneral.Resize += new System.EventHandler(this.gridControlServiceCondition_Resize);
			// 
			// column3
			// 
			this.column3.BackColor = System.Drawing.SystemColors.Window;
			this.column3.ForeColor = System.Drawing.SystemColors.WindowText;
			this.column3.Initialize("Field name", typeof(string));
			this.column3.ReadOnly = true;
			this.column3.SortDirection = Xceed.Grid.SortDirection.None;
			this.column3.Title = "Designation";
			this.column3.VisibleIndex = 1;
			this.column3.Width = 282;
			// 
			// columnValues
			// 
			this.columnValues.BackColor = System.Drawing.SystemColors.Window;
			this.columnValues.ForeColor = System.Drawing.SystemColors.WindowText;
			this.columnValues.Initialize("Field value", typeof(string));
			this.columnValues.SortDirection = Xceed.Grid.SortDirection.Ascending;
			this.columnValues.Title = "Value";
			this.columnValues.VisibleIndex = 3;
			this.columnValues.Width = 170;
			// 
			// column1
			// 
			this.column1.Initialize("column1", typeof(string));
			this.column1.SortDirection = Xceed.Grid.SortDirection.None;
			this.column1.Title = "Letter";
			this.column1.VisibleIndex = 2;
			this.column1.Width = 60;
			// 
			// column2
			// 
			this.column2.Initialize("column2", typeof(string));
			this.column2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.column2.VisibleIndex = 0;
			this.column2.Width = 40;
			// 
			// dataRow1
			// 
			this.dataRow1.Cells.Add(this.celldataRow1Fieldname);
			this.dataRow1.Cells.Add(this.celldataRow1Fieldvalue);
			this.dataRow1.Cells.Add(this.celldataRow1column1);
			this.dataRow1.Cells.Add(this.celldataRow1column2);
			// 
			// celldataRow1Fieldname
			// 
			this.celldataRow1Fieldname.Initialize("Field name");
			this.celldataRow1Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			// 
			// celldataRow1Fieldvalue
			// 
			this.celldataRow1Fieldvalue.Initialize("Field value");
			this.celldataRow1Fieldvalue.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.celldataRow1Fieldvalue.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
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
			this.groupByRow1.NoGroupText = "General";
			this.groupByRow1.Tag = "groupByRow1";
			// 
			// valueRow6
			// 
			this.valueRow6.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow6.Cells.Add(this.cellLabelP0);
			this.valueRow6.Cells.Add(this.cellValueArticleNumber);
			this.valueRow6.Cells.Add(this.cellvalueRow6column1);
			this.valueRow6.Cells.Add(this.cellvalueRow6column2);
			this.valueRow6.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow6.Height = 22;
			// 
			// cellLabelP0
			// 
			this.cellLabelP0.CanBeCurrent = false;
			this.cellLabelP0.Initialize("Field name");
			this.cellLabelP0.ReadOnly = true;
			this.cellLabelP0.Value = "Article number";
			this.cellLabelP0.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			// 
			// cellValueArticleNumber
			// 
			this.cellValueArticleNumber.Initialize("Field value");
			this.cellValueArticleNumber.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueArticleNumber.ReadOnly = true;
			this.cellValueArticleNumber.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			// 
			// cellvalueRow6column1
			// 
			this.cellvalueRow6column1.CanBeCurrent = false;
			this.cellvalueRow6column1.Initialize("column1");
			this.cellvalueRow6column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			// 
			// cellvalueRow6column2
			// 
			this.cellvalueRow6column2.CanBeCurrent = false;
			this.cellvalueRow6column2.Initialize("column2");
			// 
			// valueRow3
			// 
			this.valueRow3.Cells.Add(this.cellvalueRow3Fieldname1);
			this.valueRow3.Cells.Add(this.cellValueArticleNumberCustomized);
			this.valueRow3.Cells.Add(this.cellvalueRow3column11);
			this.valueRow3.Cells.Add(this.cellvalueRow3column21);
			this.valueRow3.Height = 22;
			// 
			// cellvalueRow3Fieldname1
			// 
			this.cellvalueRow3Fieldname1.CanBeCurrent = false;
			this.cellvalueRow3Fieldname1.Initialize("Field name");
			this.cellvalueRow3Fieldname1.ReadOnly = true;
			this.cellvalueRow3Fieldname1.Value = "Customized article number";
			this.cellvalueRow3Fieldname1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			// 
			// cellValueArticleNumberCustomized
			// 
			this.cellValueArticleNumberCustomized.Initialize("Field value");
			this.cellValueArticleNumberCustomized.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueArticleNumberCustomized.NullText = "";
			this.cellValueArticleNumberCustomized.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.cellValueArticleNumberCustomized.EditLeft += new Xceed.Grid.EditLeftEventHandler(this.cellValueArticleNumberCustomized_EditLeft);
			// 
			// cellvalueRow3column11
			// 
			this.cellvalueRow3column11.CanBeCurrent = false;
			this.cellvalueRow3column11.Initialize("column1");
			this.cellvalueRow3column11.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			// 
			// cellvalueRow3column21
			// 
			this.cellvalueRow3column21.CanBeCurrent = false;
			this.cellvalueRow3column21.Initialize("column2");
			// 
			// rowQuantityOfValves
			// 
			this.rowQuantityOfValves.Cells.Add(this.cellvalueRow5Fieldname);
			this.rowQuantityOfValves.Cells.Add(this.cellValueQuantityOfValves);
			this.rowQuantityOfValves.Cells.Add(this.cellvalueRow5column1);
			this.rowQuantityOfValves.Cells.Add(this.cellvalueRow5column2);
			this.rowQuantityOfValves.Height = 22;
			// 
			// cellvalueRow5Fieldname
			// 
			this.cellvalueRow5Fieldname.CanBeCurrent = false;
			this.cellvalueRow5Fieldname.Initialize("Field name");
			this.cellvalueRow5Fieldname.ReadOnly = false;
			this.cellvalueRow5Fieldname.Value = "Quantity of valves";
			this.cellvalueRow5Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			// 
			// cellValueQuantityOfValves
			// 
			this.cellValueQuantityOfValves.Initialize("Field value");
			this.cellValueQuantityOfValves.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueQuantityOfValves.ReadOnly = false;
			this.cellValueQuantityOfValves.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.cellValueQuantityOfValves.EditLeft += new Xceed.Grid.EditLeftEventHandler(this.cellValueQuantityOfValves_EditLeft);
			// 
			// cellvalueRow5column1
			// 
			this.cellvalueRow5column1.CanBeCurrent = false;
			this.cellvalueRow5column1.Initialize("column1");
			this.cellvalueRow5column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			// 
			// cellvalueRow5column2
			// 
			this.cellvalueRow5column2.CanBeCurrent = false;
			this.cellvalueRow5column2.Initialize("column2");
			// 
			// rowAdGases
			// 
			this.rowAdGases.BackColor = System.Drawing.SystemColors.Window;
			this.rowAdGases.Cells.Add(this.cellAlphaDG_Prompt);
			this.rowAdGases.Cells.Add(this.cellAlphaDG_Value);
			this.rowAdGases.Cells.Add(this.cellAlphaDG_Symbol);
			this.rowAdGases.Cells.Add(this.cellAlphaDG_LineNo);
			this.rowAdGases.ForeColor = System.Drawing.SystemColors.WindowText;
			this.rowAdGases.Height = 22;
			// 
			// cellAlphaDG_Prompt
			// 
			this.cellAlphaDG_Prompt.CanBeCurrent = false;
			this.cellAlphaDG_Prompt.Initialize("Field name");
			this.cellAlphaDG_Prompt.ReadOnly = true;
			this.cellAlphaDG_Prompt.Value = "Certified coefficient of discharge for steam and gases";
			this.cellAlphaDG_Prompt.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			// 
			// cellAlphaDG_Value
			// 
			this.cellAlphaDG_Value.FormatSpecifier = "0.00";
			this.cellAlphaDG_Value.Initialize("Field value");
			this.cellAlphaDG_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellAlphaDG_Value.ReadOnly = true;
			this.cellAlphaDG_Value.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			// 
			// cellAlphaDG_Symbol
			// 
			this.cellAlphaDG_Symbol.CanBeCurrent = false;
			this.cellAlphaDG_Symbol.Initialize("column1");
			this.cellAlphaDG_Symbol.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellAlphaDG_Symbol.Value = "Ad,DG";
			// 
			// cellAlphaDG_LineNo
			// 
			this.cellAlphaDG_LineNo.CanBeCurrent = false;
			this.cellAlphaDG_LineNo.Initialize("column2");
			// 
			// rowAdLiquid
			// 
			this.rowAdLiquid.Cells.Add(this.cellvalueRow14Fieldname);
			this.rowAdLiquid.Cells.Add(this.cellValueLiquidAw);
			this.rowAdLiquid.Cells.Add(this.cellvalueRow14column1);
			this.rowAdLiquid.Cells.Add(this.cellvalueRow14column2);
			this.rowAdLiquid.Height = 22;
			// 
			// cellvalueRow14Fieldname
			// 
			this.cellvalueRow14Fieldname.CanBeCurrent = false;
			this.cellvalueRow14Fieldname.Initialize("Field name");
			this.cellvalueRow14Fieldname.Value = "Certified coefficient of discharge for liquid";
			this.cellvalueRow14Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			// 
			// cellValueLiquidAw
			// 
			this.cellValueLiquidAw.FormatSpecifier = "0.00";
			this.cellValueLiquidAw.Initialize("Field value");
			this.cellValueLiquidAw.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueLiquidAw.ReadOnly = true;
			this.cellValueLiquidAw.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			// 
			// cellvalueRow14column1
			// 
			this.cellvalueRow14column1.CanBeCurrent = false;
			this.cellvalueRow14column1.Initialize("column1");
			this.cellvalueRow14column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellvalueRow14column1.Value = "Ad,F";
			// 
			// cellvalueRow14column2
			// 
			this.cellvalueRow14column2.CanBeCurrent = false;
			this.cellvalueRow14column2.Initialize("column2");
			// 
			// rowOrifice
			// 
			this.rowOrifice.Cells.Add(this.cellvalueRow2Fieldname1);
			this.rowOrifice.Cells.Add(this.cellvalueOrifice);
			this.rowOrifice.Cells.Add(this.cellvalueRow2column11);
			this.rowOrifice.Cells.Add(this.cellvalueRow2column21);
			this.rowOrifice.Height = 22;
			// 
			// cellvalueRow2Fieldname1
			// 
			this.cellvalueRow2Fieldname1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellvalueRow2Fieldname1.Initialize("Field name");
			this.cellvalueRow2Fieldname1.Value = "Orifice";
			this.cellvalueRow2Fieldname1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			// 
			// cellvalueOrifice
			// 
			this.cellvalueOrifice.Initialize("Field value");
			this.cellvalueOrifice.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellvalueOrifice.ReadOnly = true;
			this.cellvalueOrifice.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			// 
			// cellvalueRow2column11
			// 
			this.cellvalueRow2column11.CanBeCurrent = false;
			this.cellvalueRow2column11.Initialize("column1");
			this.cellvalueRow2column11.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellvalueRow2column11.ReadOnly = true;
			this.cellvalueRow2column11.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			// 
			// cellvalueRow2column21
			// 
			this.cellvalueRow2column21.Initialize("column2");
			this.cellvalueRow2column21.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellvalueRow2column21.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			// 
			// rowLiftGasADA2
			// 
			this.rowLiftGasADA2.BackColor = System.Drawing.SystemColors.Window;
			this.rowLiftGasADA2.Cells.Add(this.cellLabelFlow);
			this.rowLiftGasADA2.Cells.Add(this.cellValueLiftCharGasADA2);
			this.rowLiftGasADA2.Cells.Add(this.cellvalueRow8column1);
			this.rowLiftGasADA2.Cells.Add(this.cellvalueRow8column2);
			this.rowLiftGasADA2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.rowLiftGasADA2.Height = 22;
			// 
			// cellLabelFlow
			// 
			this.cellLabelFlow.CanBeCurrent = false;
			this.cellLabelFlow.Initialize("Field name");
			this.cellLabelFlow.ReadOnly = false;
			this.cellLabelFlow.Value = "Lift characteristic steam/gas";
			this.cellLabelFlow.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			// 
			// cellValueLiftCharGasADA2
			// 
			this.cellValueLiftCharGasADA2.Initialize("Field value");
			this.cellValueLiftCharGasADA2.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueLiftCharGasADA2.ReadOnly = true;
			this.cellValueLiftCharGasADA2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			// 
			// cellvalueRow8column1
			// 
			this.cellvalueRow8column1.CanBeCurrent = false;
			this.cellvalueRow8column1.Initialize("column1");
			this.cellvalueRow8column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			// 
			// cellvalueRow8column2
			// 
			this.cellvalueRow8column2.CanBeCurrent = false;
			this.cellvalueRow8column2.Initialize("column2");
			// 
			// rowLiftLiquidADA2
			// 
			this.rowLiftLiquidADA2.BackColor = System.Drawing.SystemColors.Window;
			this.rowLiftLiquidADA2.Cells.Add(this.cellvalueRow3Fieldname);
			this.rowLiftLiquidADA2.Cells.Add(this.cellValueLiftCharLiquidADA2);
			this.rowLiftLiquidADA2.Cells.Add(this.cellvalueRow3column1);
			this.rowLiftLiquidADA2.Cells.Add(this.cellvalueRow3column2);
			this.rowLiftLiquidADA2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.rowLiftLiquidADA2.Height = 22;
			// 
			// cellvalueRow3Fieldname
			// 
			this.cellvalueRow3Fieldname.CanBeCurrent = false;
			this.cellvalueRow3Fieldname.Initialize("Field name");
			this.cellvalueRow3Fieldname.ReadOnly = false;
			this.cellvalueRow3Fieldname.Value = "Lift characteristic liquid";
			this.cellvalueRow3Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			// 
			// cellValueLiftCharLiquidADA2
			// 
			this.cellValueLiftCharLiquidADA2.Initialize("Field value");
			this.cellValueLiftCharLiquidADA2.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueLiftCharLiquidADA2.ReadOnly = true;
			this.cellValueLiftCharLiquidADA2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			// 
			// cellvalueRow3column1
			// 
			this.cellvalueRow3column1.CanBeCurrent = false;
			this.cellvalueRow3column1.Initialize("column1");
			this.cellvalueRow3column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			// 
			// cellvalueRow3column2
			// 
			this.cellvalueRow3column2.CanBeCurrent = false;
			this.cellvalueRow3column2.Initialize("column2");
			// 
			// rowLiftGasAPI
			// 
			this.rowLiftGasAPI.Cells.Add(this.cellvalueRow5Fieldname1);
			this.rowLiftGasAPI.Cells.Add(this.cellValueLiftCharGasAPI);
			this.rowLiftGasAPI.Cells.Add(this.cellvalueRow5column11);
			this.rowLiftGasAPI.Cells.Add(this.cellvalueRow5column21);
			this.rowLiftGasAPI.Height = 22;
			// 
			// cellvalueRow5Fieldname1
			// 
			this.cellvalueRow5Fieldname1.CanBeCurrent = false;
			this.cellvalueRow5Fieldname1.Initialize("Field name");
			this.cellvalueRow5Fieldname1.Value = "Lift characteristic steam/gas";
			this.cellvalueRow5Fieldname1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			// 
			// cellValueLiftCharGasAPI
			// 
			this.cellValueLiftCharGasAPI.Initialize("Field value");
			this.cellValueLiftCharGasAPI.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueLiftCharGasAPI.ReadOnly = true;
			this.cellValueLiftCharGasAPI.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			// 
			// cellvalueRow5column11
			// 
			this.cellvalueRow5column11.CanBeCurrent = false;
			this.cellvalueRow5column11.Initialize("column1");
			this.cellvalueRow5column11.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellvalueRow5column11.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			// 
			// cellvalueRow5column21
			// 
			this.cellvalueRow5column21.CanBeCurrent = false;
			this.cellvalueRow5column21.Initialize("column2");
			this.cellvalueRow5column21.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			// 
			// rowLiftLiquidAPI
			// 
			this.rowLiftLiquidAPI.Cells.Add(this.cellvalueRow7Fieldname);
			this.rowLiftLiquidAPI.Cells.Add(this.cellValueLiftCharLiquidAPI);
			this.rowLiftLiquidAPI.Cells.Add(this.cellvalueRow7column1);
			this.rowLiftLiquidAPI.Cells.Add(this.cellvalueRow7column2);
			this.rowLiftLiquidAPI.Height = 22;
			// 
			// cellvalueRow7Fieldname
			// 
			this.cellvalueRow7Fieldname.CanBeCurrent = false;
			this.cellvalueRow7Fieldname.Initialize("Field name");
			this.cellvalueRow7Fieldname.Value = "Lift characteristic liquid";
			this.cellvalueRow7Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			// 
			// cellValueLiftCharLiquidAPI
			// 
			this.cellValueLiftCharLiquidAPI.Initialize("Field value");
			this.cellValueLiftCharLiquidAPI.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueLiftCharLiquidAPI.ReadOnly = true;
			this.cellValueLiftCharLiquidAPI.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			// 
			// cellvalueRow7column1
			// 
			this.cellvalueRow7column1.CanBeCurrent = false;
			this.cellvalueRow7column1.Initialize("column1");
			this.cellvalueRow7column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellvalueRow7column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			// 
			// cellvalueRow7column2
			// 
			this.cellvalueRow7column2.CanBeCurrent = false;
			this.cellvalueRow7column2.Initialize("column2");
			this.cellvalueRow7column2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			// 
			// valueRow4
			// 
			this.valueRow4.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow4.Cells.Add(this.cellvalueRow4Fieldname);
			this.valueRow4.Cells.Add(this.cellvalueLiftingDevice);
			this.valueRow4.Cells.Add(this.cellvalueRow4column1);
			this.valueRow4.Cells.Add(this.cellvalueRow4column2);
			this.valueRow4.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow4.Height = 22;
			// 
			// cellvalueRow4Fieldname
			// 
			this.cellvalueRow4Fieldname.CanBeCurrent = false;
			this.cellvalueRow4Fieldname.Initialize("Field name");
			this.cellvalueRow4Fieldname.ReadOnly = false;
			this.cellvalueRow4Fieldname.Value = "Bonnet / Lifting device";
			this.cellvalueRow4Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			// 
			// cellvalueLiftingDevice
			// 
			this.cellvalueLiftingDevice.Initialize("Field value");
			this.cellvalueLiftingDevice.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellvalueLiftingDevice.ReadOnly = true;
			this.cellvalueLiftingDevice.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			// 
			// cellvalueRow4column1
			// 
			this.cellvalueRow4column1.CanBeCurrent = false;
			this.cellvalueRow4column1.Initialize("column1");
			this.cellvalueRow4column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			// 
			// cellvalueRow4column2
			// 
			this.cellvalueRow4column2.CanBeCurrent = false;
			this.cellvalueRow4column2.Initialize("column2");
			// 
			// valueRow1
			// 
			this.valueRow1.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow1.Cells.Add(this.cellvalueRow1Fieldname);
			this.valueRow1.Cells.Add(this.cellValueBodyMaterial);
			this.valueRow1.Cells.Add(this.cellvalueRow1column1);
			this.valueRow1.Cells.Add(this.cellvalueRow1column2);
			this.valueRow1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow1.Height = 22;
			// 
			// cellvalueRow1Fieldname
			// 
			this.cellvalueRow1Fieldname.CanBeCurrent = false;
			this.cellvalueRow1Fieldname.Initialize("Field name");
			this.cellvalueRow1Fieldname.ReadOnly = false;
			this.cellvalueRow1Fieldname.Value = "Body material";
			this.cellvalueRow1Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			// 
			// cellValueBodyMaterial
			// 
			this.cellValueBodyMaterial.Initialize("Field value");
			this.cellValueBodyMaterial.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueBodyMaterial.ReadOnly = true;
			this.cellValueBodyMaterial.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			// 
			// cellvalueRow1column1
			// 
			this.cellvalueRow1column1.CanBeCurrent = false;
			this.cellvalueRow1column1.Initialize("column1");
			this.cellvalueRow1column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			// 
			// cellvalueRow1column2
			// 
			this.cellvalueRow1column2.CanBeCurrent = false;
			this.cellvalueRow1column2.Initialize("column2");
			// 
			// valueRow2
			// 
			this.valueRow2.Cells.Add(this.cellvalueRow2Fieldname2);
			this.valueRow2.Cells.Add(this.cellValueBonnet);
			this.valueRow2.Cells.Add(this.cellvalueRow2column12);
			this.valueRow2.Cells.Add(this.cellvalueRow2column22);
			this.valueRow2.Height = 22;
			this.valueRow2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			// 
			// cellvalueRow2Fieldname2
			// 
			this.cellvalueRow2Fieldname2.CanBeCurrent = false;
			this.cellvalueRow2Fieldname2.Initialize("Field name");
			this.cellvalueRow2Fieldname2.Value = "Bonnet";
			// 
			// cellValueBonnet
			// 
			this.cellValueBonnet.Initialize("Field value");
			this.cellValueBonnet.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueBonnet.ReadOnly = true;
			// 
			// cellvalueRow2column12
			// 
			this.cellvalueRow2column12.CanBeCurrent = false;
			this.cellvalueRow2column12.Initialize("column1");
			this.cellvalueRow2column12.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			// 
			// cellvalueRow2column22
			// 
			this.cellvalueRow2column22.CanBeCurrent = false;
			this.cellvalueRow2column22.Initialize("column2");
			// 
			// UserControlValveGeneral
			// 
			this.Controls.Add(this.gridControlGeneral);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Name = "UserControlValveGeneral";
			this.Size = new System.Drawing.Size(640, 309);
			((System.ComponentModel.ISupportInitialize)(this.gridControlGeneral)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowQuantityOfValves)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowAdGases)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowAdLiquid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowOrifice)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowLiftGasADA2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowLiftLiquidADA2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowLiftGasAPI)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowLiftLiquidAPI)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow2)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Column widths are recalculated whenever the grid is resized.
		/// </summary>
		private void gridControlServiceCondition_Resize(object sender, System.EventArgs e)
		{
			// The type check guards the cast, because "as" would hand null onward. The arguments 0
			// and false are passed unchanged to Utils.ResizeGridColumns.
			if (sender is Xceed.Grid.GridControl)
			{
				Utils.ResizeGridColumns(sender as Xceed.Grid.GridControl, 0, false);
			}
		}
		#region IValveView implementation

		/// <summary>
		/// Setting the valve does not refresh the grid. The cells change only on the next Update
		/// call.
		/// </summary>
		public Valve Valve
		{
			get { return _currentValve; }
			set { _currentValve = value; }
		}

		/// <summary>
		/// Showing needs no work. All population happens in Update.
		/// </summary>
		void IBaseView.Show(Target target)
		{}

		/// <summary>
		/// Update can arrive from another thread. In that case it re-enters itself on the UI thread
		/// through Invoke, because grid cells may only be changed there.
		/// </summary>
		void IBaseView.Update(Target target)
		{
			// Invoke is synchronous, so a caller on another thread gets control back only after
			// the re-entered Update has finished populating the grid.
			if (!InvokeRequired)
			{
				// Without a valve there is nothing to bind, so the grid keeps whatever it showed
				// before.
				if(_currentValve != null)
					PopulateForm(target);
			}
			else
				Invoke(new TargetMethodInvoker(((IBaseView)this).Update), new object[] {target});
		}
		/// <summary>
		/// Binds each value cell to the current valve and fills each label, symbol and line number
		/// from the designation catalogue. It then sets row visibility and the parent height. This
		/// requires _currentValve and its ParentSizing to be set.
		/// </summary>
		private void PopulateForm(Target target)
		{
			// The group header text is reloaded from resources on every update, replacing the
			// designer's "General".
			groupByRow1.NoGroupText = Pelvirel.Valvestar.Core.Utils.GetResourceString("UserControlValveGeneral.groupByRow1");

			// Each Bind names a property of the object passed. The lift characteristics, bonnet,
			// body and lifting device are sub-objects of the valve, while the article numbers and
			// quantity are read from the valve itself.
			Components.StringBindingController.Bind(cellValueLiftCharGasADA2, _currentValve.LiftCharacteristicGasAD2000A2, "Name");
		
			Components.StringBindingController.Bind(cellValueLiftCharLiquidADA2, _currentValve.LiftCharacteristicLiquidAD2000A2, "Name");
		
			Components.StringBindingController.Bind(cellValueBonnet, _currentValve.Bonnet, "Name");
		
			// The body binds "MATERIAL_FULL_NAME" instead of "Name", unlike the other sub-object
			// cells.
			Components.StringBindingController.Bind(cellValueBodyMaterial, _currentValve.Body, "MATERIAL_FULL_NAME");
			
			Components.StringBindingController.Bind(cellvalueLiftingDevice, _currentValve.LiftingDevice, "Name");
		
			Components.StringBindingController.Bind(cellValueArticleNumber, _currentValve, "ArticleNumber");
		
			Components.StringBindingController.Bind(cellValueArticleNumberCustomized, _currentValve, "ArticleNumberCustomized");

			// The quantity cell's EditLeft handler binds the same property name, so both places
			// must change together.
			Components.StringBindingController.Bind(cellValueQuantityOfValves, _currentValve, "QuantityOfValvesStringType");
			// Starts at 2 because the two API lift characteristic rows are always hidden further
			// down. Each branch below adds the rows it hides, so the height calculation at the end
			// stays correct.
			int rowsToHide = 2;

			// With the API flag set, the orifice row stays visible and the count remains 2 here.
			// The final height is then 11*22 + 22 = 264 under AD2000A2, and 9*22 + 22 = 220 under
			// any other standard, where 4 rows are hidden.
			if (_currentValve.ParentSizing.IsAPI)
			{
				if (_currentValve.TypeId == 28 ||  _currentValve.ParentSizing.IsAPI)
				{	
					// The orifice cell shows the orifice's "ASME" property.
					Components.StringBindingController.Bind(cellvalueOrifice, _currentValve.Orifice, "ASME");
				}
				else if (_currentValve.ParentSizing.MediumType == MediumType.Liquid)
				{
					Components.StringBindingController.Bind(cellvalueOrifice, _currentValve.Orifice, "LEO_L");
				}
				else
				{
					Components.StringBindingController.Bind(cellvalueOrifice, _currentValve.Orifice, "LEO_GS");
				}

				// The argument order is line-number cell, then label cell, then symbol cell. Every
				// later GetSymbolDesignationText call follows the same order.
				Utils.GetSymbolDesignationText(DesignationNumbers.LOGGERID_DVD_SVS_VALVE_ORIFICE,  
					this.cellvalueRow2column21,
					this.cellvalueRow2Fieldname1,
					this.cellvalueRow2column11);

				// The orifice comment cell is registered only when the row is shown. The other
				// rows are registered unconditionally below.
				this.commentsController1.Register(DesignationNumbers.LOGGERID_DVD_SVS_VALVE_ORIFICE, this.cellvalueRow2column21);

				// rowsToHide is left unchanged because this row is counted as shown.
				this.rowOrifice.Visible = true;
			}
			else
			{
				// Only the orifice row is hidden in this branch.
				rowsToHide++;
				this.rowOrifice.Visible = false;
			}



			// Fills the article number row's line number, label and symbol.
			Utils.GetSymbolDesignationText(DesignationNumbers.LOGGERID_DVD_SVS_VALVE_ART_NUM,  
				this.cellvalueRow6column2, this.cellLabelP0,
				this.cellvalueRow6column1);

			// The coefficient rows use the overload without a standard and culture, unlike the two
			// lift characteristic calls below.
			Utils.GetSymbolDesignationText(DesignationNumbers.LOGGERID_DVD_SVS_VALVE_ADDG,
				this.cellAlphaDG_LineNo, this.cellAlphaDG_Prompt,
				this.cellAlphaDG_Symbol);

			Utils.GetSymbolDesignationText(DesignationNumbers.LOGGERID_DVD_SVS_VALVE_ADF,
				this.cellvalueRow14column2, this.cellvalueRow14Fieldname,
				this.cellvalueRow14column1);

			// The lift characteristic labels are always looked up under RINGKANAL in the current
			// UI culture, whatever standard the sizing uses. These rows are only visible under
			// that standard.
			Utils.GetSymbolDesignationText(Standard.AD2000A2,
				CultureInfo.CurrentCulture.LCID,
				DesignationNumbers.LOGGERID_DVD_SVS_VALVE_LIFT_CHARAC_GAS,
				this.cellvalueRow8column2,
				this.cellLabelFlow,
				this.cellvalueRow8column1);
		
			// The liquid counterpart of the lookup above, fed to rowLiftLiquidADA2's cells.
			Utils.GetSymbolDesignationText(Standard.AD2000A2,
				CultureInfo.CurrentCulture.LCID,
				DesignationNumbers.LOGGERID_DVD_SVS_VALVE_LIFT_CHARAC_LIQUID,
				this.cellvalueRow3column2,
				this.cellvalueRow3Fieldname,
				this.cellvalueRow3column1);
			
			Utils.GetSymbolDesignationText(DesignationNumbers.LOGGERID_DVD_SVS_VALVE_LIFTING_DEVICE,
				this.cellvalueRow4column2, this.cellvalueRow4Fieldname,
				this.cellvalueRow4column1);
			
			Utils.GetSymbolDesignationText(DesignationNumbers.LOGGERID_DVD_SVS_VALVE_BODY_MAT,
				this.cellvalueRow1column2, this.cellvalueRow1Fieldname,
				this.cellvalueRow1column1);
			
			Utils.GetSymbolDesignationText(DesignationNumbers.LOGGERID_DVD_SVS_VALVE_BONNET,
				this.cellvalueRow2column22, this.cellvalueRow2Fieldname2,
				this.cellvalueRow2column12);
			
			// The customized article number row is filled the same way as the other fixed rows.
			Utils.GetSymbolDesignationText(DesignationNumbers.LOGGERID_DVD_SVS_VALVE_ART_NUM_CUSTOMIZED,
				this.cellvalueRow3column21, this.cellvalueRow3Fieldname1,
				this.cellvalueRow3column11);
			
			Utils.GetSymbolDesignationText(DesignationNumbers.LOGGERID_DVD_SVS_VALVE_VALVE_QUANTITY,
				this.cellvalueRow5column2, this.cellvalueRow5Fieldname,
				this.cellvalueRow5column1);

			// Each line-number cell is registered under the same designation id used for its label
			// lookup, so a row's comment and label stay tied to one entry.
			this.commentsController1.Register(DesignationNumbers.LOGGERID_DVD_SVS_VALVE_ART_NUM, this.cellvalueRow6column2);
			this.commentsController1.Register(DesignationNumbers.LOGGERID_DVD_SVS_VALVE_ADDG, this.cellAlphaDG_LineNo);
			this.commentsController1.Register(DesignationNumbers.LOGGERID_DVD_SVS_VALVE_ADF, this.cellvalueRow14column2);
			this.commentsController1.Register(DesignationNumbers.LOGGERID_DVD_SVS_VALVE_LIFT_CHARAC_GAS, this.cellvalueRow8column2);
			this.commentsController1.Register(DesignationNumbers.LOGGERID_DVD_SVS_VALVE_LIFT_CHARAC_LIQUID, this.cellvalueRow3column2);
			// The API lift rows reuse the gas and liquid lift characteristic designation ids.
			// Comments entered there are tied to the same entries as the AD 2000 rows.
			this.commentsController1.Register(DesignationNumbers.LOGGERID_DVD_SVS_VALVE_LIFT_CHARAC_GAS, this.cellvalueRow5column21);
			this.commentsController1.Register(DesignationNumbers.LOGGERID_DVD_SVS_VALVE_LIFT_CHARAC_LIQUID, this.cellvalueRow7column2);
			this.commentsController1.Register(DesignationNumbers.LOGGERID_DVD_SVS_VALVE_LIFTING_DEVICE, this.cellvalueRow4column2);
			this.commentsController1.Register(DesignationNumbers.LOGGERID_DVD_SVS_VALVE_BODY_MAT, this.cellvalueRow1column2);
			this.commentsController1.Register(DesignationNumbers.LOGGERID_DVD_SVS_VALVE_BONNET, this.cellvalueRow2column22);
			this.commentsController1.Register(DesignationNumbers.LOGGERID_DVD_SVS_VALVE_ART_NUM_CUSTOMIZED, this.cellvalueRow3column21);
			// The quantity cell is the last registration before UpdateSizing.
			this.commentsController1.Register(DesignationNumbers.LOGGERID_DVD_SVS_VALVE_VALVE_QUANTITY, this.cellvalueRow5column2);

			// Runs after every Register call so the comment cells get content from the current
			// sizing's basic data valve section.
			this.commentsController1.UpdateSizing(_currentValve.ParentSizing, ReportSectionsEnumeration.ValveGeneral);	
		
			// Each standard reads a different pair of coefficients into the same two value cells.
			// Under a standard that matches none of these branches, nothing is registered for
			// those cells here.
			if (_currentValve.ParentSizing.Standard == Standard.ENISO4126 || 
				_currentValve.ParentSizing.Standard == Standard.ENISO4126)
			{
				// Under ENISO4126 the two value cells read the K_DG and K_F coefficients. The
				// second argument is null in every coefficient registration in this method.
				unitController1.Register(this.cellAlphaDG_Value, null, _currentValve.Coefficients.K_DG);	
			
				unitController1.Register(this.cellValueLiquidAw, null, _currentValve.Coefficients.K_F);
			}
			else if (_currentValve.ParentSizing.Standard == Standard.ASMEVIII)
			{
				// ASMEVIII reads K_DR_DG and K_DR_F into the same two cells.
				unitController1.Register(this.cellAlphaDG_Value, null, _currentValve.Coefficients.K_DR_DG);	
			
				unitController1.Register(this.cellValueLiquidAw, null, _currentValve.Coefficients.K_DR_F);
			}

			// The API lift rows are hidden under every standard. The count of 2 above depends on
			// this, so both must change together.
			rowLiftGasAPI.Visible			= false;		
			rowLiftLiquidAPI.Visible		= false;
			// Only RINGKANAL shows the AD 2000 lift characteristic rows.
			if (_currentValve.ParentSizing.Standard == Standard.AD2000A2)
			{
				// AD2000A2 reads ALPHA_DG and ALPHA_F.
				unitController1.Register(this.cellAlphaDG_Value, null, _currentValve.Coefficients.ALPHA_DG);	
		
				unitController1.Register(this.cellValueLiquidAw, null, _currentValve.Coefficients.ALPHA_F);

				// These two rows are counted as shown, so nothing is added to rowsToHide here.
				rowLiftGasADA2.Visible		= true;
				rowLiftLiquidADA2.Visible	= true;		
			}
			else
			{
				if (_currentValve.ParentSizing.Standard == Standard.API520 ||
					_currentValve.ParentSizing.Standard == Standard.API520)
				{
					// API520 registers the same alpha coefficients as AD2000A2, but the AD 2000
					// lift rows stay hidden.
					unitController1.Register(this.cellAlphaDG_Value, null, _currentValve.Coefficients.ALPHA_DG);	
			
					unitController1.Register(this.cellValueLiquidAw, null, _currentValve.Coefficients.ALPHA_F);
				}

				// This branch hides the rows under ENISO4126, ASMEVIII, API520 and any other
				// standard.
				rowLiftGasADA2.Visible	= false;
				rowLiftLiquidADA2.Visible	= false;
				// Both AD 2000 lift rows are hidden in this branch, so 2 is added to the count.
				rowsToHide = rowsToHide + 2;
			}

			// Resizes the host to fit the visible rows. Every row is assumed to be 22 high, like
			// rowOrifice. With 13 header rows and no API flag under RINGKANAL, rowsToHide is 3,
			// giving 10*22 + 22 = 242. Under any other standard without the API flag it is 5,
			// giving 8*22 + 22 = 198. This needs Parent to be set before Update runs.
			this.Parent.Height = (gridControlGeneral.HeaderRows.Count - rowsToHide) * rowOrifice.Height + groupByRow1.Height;
		}

		#endregion IValveView implementation

		/// <summary>
		/// After editing, the cell is bound again so it shows the value as the valve now holds it,
		/// rather than the raw text that was typed.
		/// </summary>
		private void cellValueArticleNumberCustomized_EditLeft(object sender, Xceed.Grid.EditLeftEventArgs e)
		{
			// Uses the same property name as PopulateForm, so the cell stays bound the same way
			// before and after an edit.
			Components.StringBindingController.Bind(cellValueArticleNumberCustomized, _currentValve, "ArticleNumberCustomized");
		}

		/// <summary>
		/// Rebinds through the string-typed quantity property, so the cell shows the value as the
		/// valve accepted it after the edit.
		/// </summary>
		private void cellValueQuantityOfValves_EditLeft(object sender, Xceed.Grid.EditLeftEventArgs e)
		{
			// This runs each time the quantity editor is left, so the cell shows the valve's value
			// again after every edit.
			Components.StringBindingController.Bind(cellValueQuantityOfValves, _currentValve, "QuantityOfValvesStringType");
		}
	}
}
