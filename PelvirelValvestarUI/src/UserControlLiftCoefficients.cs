/*
 * Shows a grid of ten header value rows with three columns: a narrow read-only first column, a
 * read-only label column and an editable value column. A caller first sets a valve through
 * IValveView.Valve, then calls IBaseView.Update. Update binds each value cell to one coefficient
 * of that valve through the unit controller, fills labels and the narrow cells by designation
 * number, registers those narrow cells for comments, and sets whether the value column can be
 * edited. The grid re-spreads its column widths on every resize. When the control loads, its
 * heading text is taken from resources.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Pelvirel.Valvestar.UI.Components;

namespace Pelvirel.Valvestar.UI
{
	/// <summary>
	/// Settings panel with one header row per lift-restriction coefficient, for gases and liquids,
	/// plus their minimum and maximum. The panel holds no data rows; all values sit in header value
	/// rows.
	/// </summary>
	public class UserControlLiftCoefficients : System.Windows.Forms.UserControl, Pelvirel.Valvestar.Core.Views.IValveView, Pelvirel.Valvestar.Core.Views.IBaseView
	{
		/// <summary>
		/// Holds the valve between the setter and Update. It is null until a valve is set, and it
		/// becomes null again when null is set.
		/// </summary>
		private Pelvirel.Valvestar.Core.Valves.Valve _currentValve = null;
		/// <summary>
		/// Created with the field rather than in InitializeComponent. Update registers every value
		/// cell with it, so each Update call registers all ten cells again.
		/// </summary>
		private Pelvirel.Valvestar.UI.Components.XceedGridUnitController unitController1 = new Pelvirel.Valvestar.UI.Components.XceedGridUnitController();
		private System.ComponentModel.Container components = null;
		private Xceed.Grid.GridControl gridControlLiftCoefficients;
		private Xceed.Grid.Column column15;
		private Xceed.Grid.Column columnValues;
		/// <summary>
		/// Used only as the grid's DataRowTemplate. It has one data cell per column, each tied to
		/// its column through the column name passed to Initialize.
		/// </summary>
		private Xceed.Grid.DataRow dataRow6;
		private Xceed.Grid.DataCell dataCell15;
		private Xceed.Grid.DataCell dataCell16;
		/// <summary>
		/// Rows 28 to 33 share one layout. Each has a read-only label cell that cannot become
		/// current, a right-aligned value cell, and a cell in the narrow first column. The label
		/// and value cells get their texts in Update.
		/// </summary>
		private Xceed.Grid.ValueRow valueRow28;
		private Xceed.Grid.ValueCell valueCell52;
		private Xceed.Grid.ValueCell valueCellAg;
		private Xceed.Grid.ValueRow valueRow29;
		private Xceed.Grid.ValueCell valueCell54;
		private Xceed.Grid.ValueCell valueCellBg;
		private Xceed.Grid.ValueRow valueRow30;
		private Xceed.Grid.ValueCell valueCell56;
		private Xceed.Grid.ValueCell valueCellCg;
		private Xceed.Grid.ValueRow valueRow31;
		private Xceed.Grid.ValueCell valueCell58;
		private Xceed.Grid.ValueCell valueCellAf;
		private Xceed.Grid.ValueRow valueRow32;
		private Xceed.Grid.ValueCell valueCell60;
		private Xceed.Grid.ValueCell valueCellBf;
		private Xceed.Grid.ValueRow valueRow33;
		private Xceed.Grid.ValueCell valueCell62;
		private Xceed.Grid.ValueCell valueCellCf;
		private Xceed.Grid.GroupByRow groupByRow1;
		private Xceed.Grid.Column column1;
		private Xceed.Grid.DataCell celldataRow6column1;
		private Xceed.Grid.ValueCell cellvalueRow28column1;
		private Xceed.Grid.ValueCell cellvalueRow29column1;
		private Xceed.Grid.ValueCell cellvalueRow30column1;
		private Xceed.Grid.ValueCell cellvalueRow31column1;
		private Xceed.Grid.ValueCell cellvalueRow32column1;
		private Xceed.Grid.ValueCell cellvalueRow33column1;
		/// <summary>
		/// Created with the field, like the unit controller. Update registers the narrow cells with
		/// it under their designation numbers, then points it at the valve's sizing.
		/// </summary>
		private Pelvirel.Valvestar.UI.Components.CommentsController commentsController1 = new Pelvirel.Valvestar.UI.Components.CommentsController();
		/// <summary>
		/// Rows 1 to 4 hold the gas and liquid minimum and maximum. Unlike rows 28 to 33, their
		/// label cells are not marked read-only themselves; they rely on the label column being
		/// read-only. Their narrow cells are also barred from becoming current.
		/// </summary>
		private Xceed.Grid.ValueRow valueRow1;
		private Xceed.Grid.ValueCell cellvalueRow1Fieldname;
		private Xceed.Grid.ValueCell valueCellMing;
		private Xceed.Grid.ValueCell cellvalueRow1column1;
		private Xceed.Grid.ValueRow valueRow2;
		private Xceed.Grid.ValueCell cellvalueRow2Fieldname;
		private Xceed.Grid.ValueCell valueCellMaxg;
		private Xceed.Grid.ValueCell cellvalueRow2column1;
		private Xceed.Grid.ValueRow valueRow3;
		private Xceed.Grid.ValueCell cellvalueRow3Fieldname;
		private Xceed.Grid.ValueCell valueCellMinf;
		private Xceed.Grid.ValueCell cellvalueRow3column1;
		private Xceed.Grid.ValueRow valueRow4;
		private Xceed.Grid.ValueCell cellvalueRow4Fieldname;
		private Xceed.Grid.ValueCell valueCellMaxf;
		private Xceed.Grid.ValueCell cellvalueRow4column1;

		/// <summary>
		///	Public constructor.
		/// </summary>
		public UserControlLiftCoefficients()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released when called from Dispose; base disposal always
			// runs.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.gridControlLiftCoefficients = new Xceed.Grid.GridControl();
			this.column15 = new Xceed.Grid.Column();
			this.columnValues = new Xceed.Grid.Column();
			this.column1 = new Xceed.Grid.Column();
			this.dataRow6 = new Xceed.Grid.DataRow();
			this.dataCell15 = new Xceed.Grid.DataCell();
			this.dataCell16 = new Xceed.Grid.DataCell();
			this.celldataRow6column1 = new Xceed.Grid.DataCell();
			this.groupByRow1 = new Xceed.Grid.GroupByRow();
			this.valueRow28 = new Xceed.Grid.ValueRow();
			this.valueCell52 = new Xceed.Grid.ValueCell();
			this.valueCellAg = new Xceed.Grid.ValueCell();
			this.cellvalueRow28column1 = new Xceed.Grid.ValueCell();
			this.valueRow29 = new Xceed.Grid.ValueRow();
			this.valueCell54 = new Xceed.Grid.ValueCell();
			this.valueCellBg = new Xceed.Grid.ValueCell();
			this.cellvalueRow29column1 = new Xceed.Grid.ValueCell();
			this.valueRow30 = new Xceed.Grid.ValueRow();
			this.valueCell56 = new Xceed.Grid.ValueCell();
			this.valueCellCg = new Xceed.Grid.ValueCell();
			this.cellvalueRow30column1 = new Xceed.Grid.ValueCell();
			this.valueRow31 = new Xceed.Grid.ValueRow();
			this.valueCell58 = new Xceed.Grid.ValueCell();
			this.valueCellAf = new Xceed.Grid.ValueCell();
			this.cellvalueRow31column1 = new Xceed.Grid.ValueCell();
			this.valueRow32 = new Xceed.Grid.ValueRow();
			this.valueCell60 = new Xceed.Grid.ValueCell();
			this.valueCellBf = new Xceed.Grid.ValueCell();
			this.cellvalueRow32column1 = new Xceed.Grid.ValueCell();
			this.valueRow33 = new Xceed.Grid.ValueRow();
			this.valueCell62 = new Xceed.Grid.ValueCell();
			this.valueCellCf = new Xceed.Grid.ValueCell();
			this.cellvalueRow33column1 = new Xceed.Grid.ValueCell();
			this.valueRow1 = new Xceed.Grid.ValueRow();
			this.cellvalueRow1Fieldname = new Xceed.Grid.ValueCell();
			this.valueCellMing = new Xceed.Grid.ValueCell();
			this.cellvalueRow1column1 = new Xceed.Grid.ValueCell();
			this.valueRow2 = new Xceed.Grid.ValueRow();
			this.cellvalueRow2Fieldname = new Xceed.Grid.ValueCell();
			this.valueCellMaxg = new Xceed.Grid.ValueCell();
			this.cellvalueRow2column1 = new Xceed.Grid.ValueCell();
			this.valueRow3 = new Xceed.Grid.ValueRow();
			this.cellvalueRow3Fieldname = new Xceed.Grid.ValueCell();
			this.valueCellMinf = new Xceed.Grid.ValueCell();
			this.cellvalueRow3column1 = new Xceed.Grid.ValueCell();
			this.valueRow4 = new Xceed.Grid.ValueRow();
			this.cellvalueRow4Fieldname = new Xceed.Grid.ValueCell();
			this.valueCellMaxf = new Xceed.Grid.ValueCell();
			this.cellvalueRow4column1 = new Xceed.Grid.ValueCell();
			((System.ComponentModel.ISupportInitialize)(this.gridControlLiftCoefficients)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRow6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow28)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow29)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow30)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow31)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow32)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow33)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow4)).BeginInit();
			this.SuspendLayout();
			// 
			// gridControlLiftCoefficients
			// 
			this.gridControlLiftCoefficients.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridControlLiftCoefficients.Columns.Add(this.column15);
			this.gridControlLiftCoefficients.Columns.Add(this.columnValues);
			this.gridControlLiftCoefficients.Columns.Add(this.column1);
			this.gridControlLiftCoefficients.DataRowTemplate = this.dataRow6;
			this.gridControlLiftCoefficients.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControlLiftCoefficients.FixedHeaderRows.Add(this.groupByRow1);
			this.gridControlLiftCoefficients.HeaderRows.Add(this.valueRow28);
			this.gridControlLiftCoefficients.HeaderRows.Add(this.valueRow29);
			this.gridControlLiftCoefficients.HeaderRows.Add(this.valueRow30);
			this.gridControlLiftCoefficients.HeaderRows.Add(this.valueRow31);
			this.gridControlLiftCoefficients.HeaderRows.Add(this.valueRow32);
			this.gridControlLiftCoefficients.HeaderRows.Add(this.valueRow33);
			this.gridControlLiftCoefficients.HeaderRows.Add(this.valueRow1);
			this.gridControlLiftCoefficients.HeaderRows.Add(this.valueRow2);
			this.gridControlLiftCoefficients.HeaderRows.Add(this.valueRow3);
			this.gridControlLiftCoefficients.HeaderRows.Add(this.valueRow4);
			this.gridControlLiftCoefficients.Location = new System.Drawing.Point(0, 0);
			this.gridControlLiftCoefficients.Name = "gridControlLiftCoefficients";
			this.gridControlLiftCoefficients.RowSelectorPane.Visible = false;
			this.gridControlLiftCoefficients.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridControlLiftCoefficients.Size = new System.Drawing.Size(640, 242);
			this.gridControlLiftCoefficients.TabIndex = 84;
			this.gridControlLiftCoefficients.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.gridControlLiftCoefficients.Resize += new System.EventHandler(this.gridControlLiftCoefficients_Resize);
			// 
			// column15
			// 
			this.column15.BackColor = System.Drawing.SystemColors.Window;
			this.column15.ForeColor = System.Drawing.SystemColors.WindowText;
			this.column15.ReadOnly = true;
			this.column15.SortDirection = Xceed.Grid.SortDirection.None;
			this.column15.VisibleIndex = 1;
			this.column15.Width = 323;
			this.column15.Initialize("Field name", typeof(string));
			// 
			// columnValues
			// 
			this.columnValues.BackColor = System.Drawing.SystemColors.Window;
			this.columnValues.ForeColor = System.Drawing.SystemColors.WindowText;
			this.columnValues.SortDirection = Xceed.Grid.SortDirection.None;
			this.columnValues.VisibleIndex = 2;
			this.columnValues.Width = 230;
			this.columnValues.Initialize("Field value", typeof(string));
			// 
			// column1
			// 
			this.column1.ReadOnly = true;
			this.column1.VisibleIndex = 0;
			this.column1.Width = 40;
			this.column1.Initialize("column1", typeof(string));
			// 
			// dataRow6
			// 
			this.dataRow6.Cells.Add(this.dataCell15);
			this.dataRow6.Cells.Add(this.dataCell16);
			this.dataRow6.Cells.Add(this.celldataRow6column1);
			// 
			// dataCell15
			// 
			this.dataCell15.Initialize("Field name");
			// 
			// dataCell16
			// 
			this.dataCell16.Initialize("Field value");
			// 
			// celldataRow6column1
			// 
			this.celldataRow6column1.Initialize("column1");
			// 
			// groupByRow1
			// 
			this.groupByRow1.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.groupByRow1.CellBackColor = System.Drawing.SystemColors.Control;
			this.groupByRow1.CellForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.groupByRow1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.groupByRow1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.groupByRow1.Height = 22;
			this.groupByRow1.NoGroupText = "Lift restriction coefficients";
			this.groupByRow1.Tag = "groupByRow1";
			// 
			// valueRow28
			// 
			this.valueRow28.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow28.Cells.Add(this.valueCell52);
			this.valueRow28.Cells.Add(this.valueCellAg);
			this.valueRow28.Cells.Add(this.cellvalueRow28column1);
			this.valueRow28.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow28.Height = 22;
			// 
			// valueCell52
			// 
			this.valueCell52.CanBeCurrent = false;
			this.valueCell52.ReadOnly = true;
			this.valueCell52.Value = "h/D0 a for gases";
			this.valueCell52.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.valueCell52.Initialize("Field name");
			// 
			// valueCellAg
			// 
			this.valueCellAg.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.valueCellAg.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.valueCellAg.Initialize("Field value");
			// 
			// cellvalueRow28column1
			// 
			this.cellvalueRow28column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow28column1.Initialize("column1");
			// 
			// valueRow29
			// 
			this.valueRow29.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow29.Cells.Add(this.valueCell54);
			this.valueRow29.Cells.Add(this.valueCellBg);
			this.valueRow29.Cells.Add(this.cellvalueRow29column1);
			this.valueRow29.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow29.Height = 22;
			// 
			// valueCell54
			// 
			this.valueCell54.CanBeCurrent = false;
			this.valueCell54.ReadOnly = true;
			this.valueCell54.Value = "h/D0 b for gases";
			this.valueCell54.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.valueCell54.Initialize("Field name");
			// 
			// valueCellBg
			// 
			this.valueCellBg.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.valueCellBg.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.valueCellBg.Initialize("Field value");
			// 
			// cellvalueRow29column1
			// 
			this.cellvalueRow29column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow29column1.Initialize("column1");
			// 
			// valueRow30
			// 
			this.valueRow30.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow30.Cells.Add(this.valueCell56);
			this.valueRow30.Cells.Add(this.valueCellCg);
			this.valueRow30.Cells.Add(this.cellvalueRow30column1);
			this.valueRow30.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow30.Height = 22;
			// 
			// valueCell56
			// 
			this.valueCell56.CanBeCurrent = false;
			this.valueCell56.ReadOnly = true;
			this.valueCell56.Value = "h/D0 c for gases";
			this.valueCell56.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.valueCell56.Initialize("Field name");
			// 
			// valueCellCg
			// 
			this.valueCellCg.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.valueCellCg.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.valueCellCg.Initialize("Field value");
			// 
			// cellvalueRow30column1
			// 
			this.cellvalueRow30column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow30column1.Initialize("column1");
			// 
			// valueRow31
			// 
			this.valueRow31.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow31.Cells.Add(this.valueCell58);
			this.valueRow31.Cells.Add(this.valueCellAf);
			this.valueRow31.Cells.Add(this.cellvalueRow31column1);
			this.valueRow31.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow31.Height = 22;
			// 
			// valueCell58
			// 
			this.valueCell58.CanBeCurrent = false;
			this.valueCell58.ReadOnly = true;
			this.valueCell58.Value = "h/D0 a for liquids";
			this.valueCell58.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.valueCell58.Initialize("Field name");
			// 
			// valueCellAf
			// 
			this.valueCellAf.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.valueCellAf.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.valueCellAf.Initialize("Field value");
			// 
			// cellvalueRow31column1
			// 
			this.cellvalueRow31column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow31column1.Initialize("column1");
			// 
			// valueRow32
			// 
			this.valueRow32.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow32.Cells.Add(this.valueCell60);
			this.valueRow32.Cells.Add(this.valueCellBf);
			this.valueRow32.Cells.Add(this.cellvalueRow32column1);
			this.valueRow32.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow32.Height = 22;
			// 
			// valueCell60
			// 
			this.valueCell60.CanBeCurrent = false;
			this.valueCell60.ReadOnly = true;
			this.valueCell60.Value = "h/D0 b for liquids";
			this.valueCell60.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.valueCell60.Initialize("Field name");
			// 
			// valueCellBf
			// 
			this.valueCellBf.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.valueCellBf.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.valueCellBf.Initialize("Field value");
			// 
			// cellvalueRow32column1
			// 
			this.cellvalueRow32column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow32column1.Initialize("column1");
			// 
			// valueRow33
			// 
			this.valueRow33.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow33.Cells.Add(this.valueCell62);
			this.valueRow33.Cells.Add(this.valueCellCf);
			this.valueRow33.Cells.Add(this.cellvalueRow33column1);
			this.valueRow33.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow33.Height = 22;
			// 
			// valueCell62
			// 
			this.valueCell62.CanBeCurrent = false;
			this.valueCell62.ReadOnly = true;
			this.valueCell62.Value = "h/D0 c for liquids";
			this.valueCell62.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.valueCell62.Initialize("Field name");
			// 
			// valueCellCf
			// 
			this.valueCellCf.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.valueCellCf.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.valueCellCf.Initialize("Field value");
			// 
			// cellvalueRow33column1
			// 
			this.cellvalueRow33column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow33column1.Initialize("column1");
			// 
			// valueRow1
			// 
			this.valueRow1.CanBeCurrent = true;
			this.valueRow1.Cells.Add(this.cellvalueRow1Fieldname);
			this.valueRow1.Cells.Add(this.valueCellMing);
			this.valueRow1.Cells.Add(this.cellvalueRow1column1);
			this.valueRow1.Height = 22;
			this.valueRow1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			// 
			// cellvalueRow1Fieldname
			// 
			this.cellvalueRow1Fieldname.CanBeCurrent = false;
			this.cellvalueRow1Fieldname.Value = "h/D0 for gases min";
			this.cellvalueRow1Fieldname.Initialize("Field name");
			// 
			// valueCellMing
			// 
			this.valueCellMing.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.valueCellMing.Initialize("Field value");
			// 
			// cellvalueRow1column1
			// 
			this.cellvalueRow1column1.CanBeCurrent = false;
			this.cellvalueRow1column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow1column1.Initialize("column1");
			// 
			// valueRow2
			// 
			this.valueRow2.CanBeCurrent = true;
			this.valueRow2.Cells.Add(this.cellvalueRow2Fieldname);
			this.valueRow2.Cells.Add(this.valueCellMaxg);
			this.valueRow2.Cells.Add(this.cellvalueRow2column1);
			this.valueRow2.Height = 22;
			this.valueRow2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			// 
			// cellvalueRow2Fieldname
			// 
			this.cellvalueRow2Fieldname.CanBeCurrent = false;
			this.cellvalueRow2Fieldname.Value = "h/D0 for gases max";
			this.cellvalueRow2Fieldname.Initialize("Field name");
			// 
			// valueCellMaxg
			// 
			this.valueCellMaxg.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.valueCellMaxg.Initialize("Field value");
			// 
			// cellvalueRow2column1
			// 
			this.cellvalueRow2column1.CanBeCurrent = false;
			this.cellvalueRow2column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow2column1.Initialize("column1");
			// 
			// valueRow3
			// 
			this.valueRow3.CanBeCurrent = true;
			this.valueRow3.Cells.Add(this.cellvalueRow3Fieldname);
			this.valueRow3.Cells.Add(this.valueCellMinf);
			this.valueRow3.Cells.Add(this.cellvalueRow3column1);
			this.valueRow3.Height = 22;
			this.valueRow3.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			// 
			// cellvalueRow3Fieldname
			// 
			this.cellvalueRow3Fieldname.CanBeCurrent = false;
			this.cellvalueRow3Fieldname.Value = "h/D0 for liquids min";
			this.cellvalueRow3Fieldname.Initialize("Field name");
			// 
			// valueCellMinf
			// 
			this.valueCellMinf.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.valueCellMinf.Initialize("Field value");
			// 
			// cellvalueRow3column1
			// 
			this.cellvalueRow3column1.CanBeCurrent = false;
			this.cellvalueRow3column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow3column1.Initialize("column1");
			// 
			// valueRow4
			// 
			this.valueRow4.CanBeCurrent = true;
			this.valueRow4.Cells.Add(this.cellvalueRow4Fieldname);
			this.valueRow4.Cells.Add(this.valueCellMaxf);
			this.valueRow4.Cells.Add(this.cellvalueRow4column1);
			this.valueRow4.Height = 22;
			this.valueRow4.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			// 
			// cellvalueRow4Fieldname
			// 
			this.cellvalueRow4Fieldname.CanBeCurrent = false;
			this.cellvalueRow4Fieldname.Value = "h/D0 for liquids max";
			this.cellvalueRow4Fieldname.Initialize("Field name");
			// 
			// valueCellMaxf
			// 
			this.valueCellMaxf.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.valueCellMaxf.Initialize("Field value");
			// 
			// cellvalueRow4column1
			// 
			this.cellvalueRow4column1.CanBeCurrent = false;
			this.cellvalueRow4column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow4column1.Initialize("column1");
			// 
			// UserControlLiftCoefficients
			// 
			this.Controls.Add(this.gridControlLiftCoefficients);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Name = "UserControlLiftCoefficients";
			this.Size = new System.Drawing.Size(640, 242);
			this.Load += new System.EventHandler(this.UserControlLiftCoefficients_Load);
			((System.ComponentModel.ISupportInitialize)(this.gridControlLiftCoefficients)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRow6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow28)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow29)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow30)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow31)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow32)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow33)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow4)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Wired to the grid's Resize event in InitializeComponent. Because the grid is docked to
		/// fill, this also runs whenever the control itself is resized.
		/// </summary>
		private void gridControlLiftCoefficients_Resize(object sender, System.EventArgs e)
		{
			// The type check keeps the cast below from passing null to the resize helper if
			// another sender raises this event.
			if(sender is Xceed.Grid.GridControl)
			{
				// Widths are recomputed on each resize, so the designer widths of 40, 323 and 230
				// only apply until the first resize.
				Utils.ResizeGridColumns(sender as Xceed.Grid.GridControl, 0, false);
			}
		}

		#region IValveView Members

		/// <summary>
		/// Setting a null valve hides the control if it is visible. A non-null valve does not show
		/// it again; that is left to the caller.
		/// </summary>
		Pelvirel.Valvestar.Core.Valves.Valve Pelvirel.Valvestar.Core.Views.IValveView.Valve
		{
			get
			{
				return _currentValve;
			}
			set
			{
				// The control hides only when null arrives while it is visible. Setting null while
				// already hidden just clears the field.
				if(value == null && this.Visible == true)
				{
					this.Hide();
				}

				// The field is assigned after any hide. After a null is set, a following Update
				// call throws a NullReferenceException at the Coefficients read.
				_currentValve = value;
			}
		}
		#endregion

		#region IBaseView Members

		/// <summary>
		/// Fills the grid from the current valve each time the view is updated. Valve must have
		/// been set to a non-null value first, since _currentValve.Coefficients is read without a
		/// check.
		/// </summary>
		void Pelvirel.Valvestar.Core.Views.IBaseView.Update(Pelvirel.Valvestar.Core.Target target)
		{
			// Each value cell is bound to one coefficient here, so the cell named Ag shows
			// HD0GS_A, Cf shows HD0L_C, and so on. Swapping a pair would silently show the wrong
			// coefficient under the right label.
			Pelvirel.Valvestar.Core.Valves.Coefficients c = _currentValve.Coefficients;
		
			// Gas
			unitController1.Register(valueCellAg, null, c.HD0GS_A, null);
			unitController1.Register(valueCellBg, null, c.HD0GS_B, null);
			unitController1.Register(valueCellCg, null, c.HD0GS_C, null);

			// Liquid
			unitController1.Register(valueCellAf, null, c.HD0L_A, null);
			unitController1.Register(valueCellBf, null, c.HD0L_B, null);
			unitController1.Register(valueCellCf, null, c.HD0L_C, null);

			// Reduction
			unitController1.Register(valueCellMing, null, c.HD0GS_MIN, null);
			// The minimum and maximum values go through the same unit controller call as the
			// coefficients, so they are shown and edited the same way in the value column.
			unitController1.Register(valueCellMaxg, null, c.HD0GS_MAX, null);
			unitController1.Register(valueCellMinf, null, c.HD0L_MIN, null);
			unitController1.Register(valueCellMaxf, null, c.HD0L_MAX, null);

			// Designations
			Utils.GetSymbolDesignationText(Core.DAL.Designations.DesignationNumbers.D1806, cellvalueRow28column1, valueCell52, null);
			// Each call pairs one designation number with the narrow cell and label cell of a
			// single row. D1806 to D1811 map in order to rows 28 to 33, so the numbers must stay
			// in step with the rows.
			Utils.GetSymbolDesignationText(Core.DAL.Designations.DesignationNumbers.D1807, cellvalueRow29column1, valueCell54, null);
			Utils.GetSymbolDesignationText(Core.DAL.Designations.DesignationNumbers.D1808, cellvalueRow30column1, valueCell56, null);
			Utils.GetSymbolDesignationText(Core.DAL.Designations.DesignationNumbers.D1809, cellvalueRow31column1, valueCell58, null);
			Utils.GetSymbolDesignationText(Core.DAL.Designations.DesignationNumbers.D1810, cellvalueRow32column1, valueCell60, null);
			Utils.GetSymbolDesignationText(Core.DAL.Designations.DesignationNumbers.D1811, cellvalueRow33column1, valueCell62, null);

			// The min and max rows take their label text from designations D1812 to D1815. This
			// overwrites the fixed texts set in InitializeComponent, so those texts only show if
			// no designation text is written.
			Utils.GetSymbolDesignationText(Core.DAL.Designations.DesignationNumbers.D1812, cellvalueRow1column1, cellvalueRow1Fieldname, null);
			Utils.GetSymbolDesignationText(Core.DAL.Designations.DesignationNumbers.D1813, cellvalueRow2column1, cellvalueRow2Fieldname, null);
			Utils.GetSymbolDesignationText(Core.DAL.Designations.DesignationNumbers.D1814, cellvalueRow3column1, cellvalueRow3Fieldname, null);
			Utils.GetSymbolDesignationText(Core.DAL.Designations.DesignationNumbers.D1815, cellvalueRow4column1, cellvalueRow4Fieldname, null);

			// Comments
			commentsController1.Register(Core.DAL.Designations.DesignationNumbers.D1806, cellvalueRow28column1);
			// Comments attach to the same narrow cells, under the same designation numbers, that
			// received designation text above. This keeps each row's comment aligned with its
			// label.
			commentsController1.Register(Core.DAL.Designations.DesignationNumbers.D1807, cellvalueRow29column1);
			commentsController1.Register(Core.DAL.Designations.DesignationNumbers.D1808, cellvalueRow30column1);
			commentsController1.Register(Core.DAL.Designations.DesignationNumbers.D1809, cellvalueRow31column1);
			commentsController1.Register(Core.DAL.Designations.DesignationNumbers.D1810, cellvalueRow32column1);
			commentsController1.Register(Core.DAL.Designations.DesignationNumbers.D1811, cellvalueRow33column1);

			// Rows 1 to 4 follow the same pattern with D1812 to D1815. Like the coefficient rows,
			// they must be registered before UpdateSizing runs below.
			commentsController1.Register(Core.DAL.Designations.DesignationNumbers.D1812, cellvalueRow1column1);
			commentsController1.Register(Core.DAL.Designations.DesignationNumbers.D1813, cellvalueRow2column1);
			commentsController1.Register(Core.DAL.Designations.DesignationNumbers.D1814, cellvalueRow3column1);
			commentsController1.Register(Core.DAL.Designations.DesignationNumbers.D1815, cellvalueRow4column1);

			// Comments are resolved against the sizing that owns this valve, within the
			// lifting-forces report section.
			commentsController1.UpdateSizing(_currentValve.ParentSizing, Core.DAL.Designations.ReportSectionsEnumeration.ValveCalculation);

			// Read-only state of the value column is set last, after all cells are registered, and
			// depends on the application mode compared with customer mode.
			Utils.SetColumnReadonlyDependOnAppMode(columnValues, Core.Mode.Standard);
		}

		/// <summary>
		/// Show does nothing here; all filling is done in Update.
		/// </summary>
		void Pelvirel.Valvestar.Core.Views.IBaseView.Show(Pelvirel.Valvestar.Core.Target target)
		{
		}
		#endregion

		/// <summary>
		/// Wired to Load in InitializeComponent. It changes only the heading row and reads no
		/// valve, so it works even when Valve has not been set.
		/// </summary>
		private void UserControlLiftCoefficients_Load(object sender, System.EventArgs e)
		{
			// Replaces the designer heading text with a resource string once the control loads, so
			// the heading follows the resource set rather than the literal above.
			groupByRow1.NoGroupText = Pelvirel.Valvestar.Core.Utils.GetResourceString("UserControlLiftCoefficients.groupByRow1");		
		}
	}
}
