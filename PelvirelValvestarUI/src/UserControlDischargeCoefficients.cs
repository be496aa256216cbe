/*
 * Shows a valve's four discharge coefficients (αd and K, each for steam and gases and for liquids)
 * as four fixed header rows of a grid that fills the control. Each row holds a symbol,
 * description, standard and value cell, shown in that order. The host sets a valve through
 * IValveView.Valve and then calls Update. Update binds the value cells to the coefficients through
 * a unit controller, fills the other cells by designation number, and attaches comments to the
 * symbol cells. A null valve hides the control, and Show does nothing.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Valves;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.Views;

using Pelvirel.Valvestar.Core.DAL.Designations;
using Pelvirel.Valvestar.UI.Components;

#endregion

namespace Pelvirel.Valvestar.UI
{
	/// <summary>
	/// Read-only view of the valve's four discharge coefficients, for gases and steam and for
	/// liquids.
	/// </summary>
	public class UserControlDischargeCoefficients : UserControl, IValveView
	{
		#region Fileds
		
		/// <summary>
		/// Set only through IValveView.Valve; Update reads its Coefficients and ParentSizing.
		/// </summary>
		private Valve _currentValve;
		private Xceed.Grid.Column column11;
		private Xceed.Grid.Column columnValues;

		#endregion

		private Xceed.Grid.GridControl gridControlDischargeCoefficients;
		/// <summary>
		/// Template for data rows; no data source is bound in this class, so all visible content
		/// lives in the header rows below.
		/// </summary>
		private Xceed.Grid.DataRow dataRow4;
		private Xceed.Grid.DataCell dataCell11;
		private Xceed.Grid.DataCell dataCell12;
		/// <summary>
		/// One of the four coefficient rows; each adds its cells in the column order symbol-name,
		/// value, standard, symbol and initializes them by field name.
		/// </summary>
		private Xceed.Grid.ValueRow valueRow15;
		private Xceed.Grid.ValueCell valueCell24;
		private Xceed.Grid.ValueCell cellValueAdg;
		private Xceed.Grid.ValueRow valueRow16;
		private Xceed.Grid.ValueCell valueCell34;
		private Xceed.Grid.ValueCell cellValueAdf;
		private Xceed.Grid.ValueRow valueRow17;
		private Xceed.Grid.ValueCell valueCell37;
		private Xceed.Grid.ValueCell cellValueKg;
		/// <summary>
		/// The K-for-liquids row; its standard and symbol cells keep the names
		/// cellvalueRow10column1 and cellvalueRow10column2.
		/// </summary>
		private Xceed.Grid.ValueRow rowKf;
		private Xceed.Grid.ValueCell valueCell17;
		private Xceed.Grid.ValueCell cellValueKf;
		/// <summary>
		/// Visible index 2, between description and value; holds the standard text filled in
		/// Update.
		/// </summary>
		private Xceed.Grid.Column column1;
		private Xceed.Grid.ValueCell cellvalueRow10column1;
		private Xceed.Grid.ValueCell cellvalueRow17column1;
		private Xceed.Grid.ValueCell cellvalueRow16column1;
		private Xceed.Grid.ValueCell cellvalueRow15column1;
		private Xceed.Grid.DataCell celldataRow4column1;
		private Xceed.Grid.GroupByRow groupByRow1;
		/// <summary>
		/// Untitled and at visible index 0, so the symbol cells appear first even though this
		/// column is added last.
		/// </summary>
		private Xceed.Grid.Column column2;
		private Xceed.Grid.DataCell celldataRow4column2;
		private Xceed.Grid.ValueCell cellvalueRow15column2;
		private Xceed.Grid.ValueCell cellvalueRow16column2;
		private Xceed.Grid.ValueCell cellvalueRow17column2;
		private Xceed.Grid.ValueCell cellvalueRow10column2;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Both controllers live as long as the control; Update registers the same cells with them
		/// on each call.
		/// </summary>
		private XceedGridUnitController unitController1 = new XceedGridUnitController();
		private CommentsController commentsController1 = new CommentsController();

		public UserControlDischargeCoefficients()
		{
			InitializeComponent();
		}
		protected override void Dispose( bool disposing )
		{
			// Disposes the container only on an explicit Dispose, then lets the base class release
			// child controls such as the grid.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		
		/// <summary>
		/// The BeginInit/EndInit pairs on the grid and the rows defer their setup until every cell
		/// is added and initialized.
		/// </summary>
		private void InitializeComponent()
		{
            this.gridControlDischargeCoefficients = new Xceed.Grid.GridControl();
            this.column11 = new Xceed.Grid.Column();
            this.columnValues = new Xceed.Grid.Column();
            this.column1 = new Xceed.Grid.Column();
            this.column2 = new Xceed.Grid.Column();
            this.dataRow4 = new Xceed.Grid.DataRow();
            this.dataCell11 = new Xceed.Grid.DataCell();
            this.dataCell12 = new Xceed.Grid.DataCell();
            this.celldataRow4column1 = new Xceed.Grid.DataCell();
            this.celldataRow4column2 = new Xceed.Grid.DataCell();
            this.groupByRow1 = new Xceed.Grid.GroupByRow();
            this.valueRow15 = new Xceed.Grid.ValueRow();
            this.valueCell24 = new Xceed.Grid.ValueCell();
            this.cellValueAdg = new Xceed.Grid.ValueCell();
            this.cellvalueRow15column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow15column2 = new Xceed.Grid.ValueCell();
            this.valueRow16 = new Xceed.Grid.ValueRow();
            this.valueCell34 = new Xceed.Grid.ValueCell();
            this.cellValueAdf = new Xceed.Grid.ValueCell();
            this.cellvalueRow16column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow16column2 = new Xceed.Grid.ValueCell();
            this.valueRow17 = new Xceed.Grid.ValueRow();
            this.valueCell37 = new Xceed.Grid.ValueCell();
            this.cellValueKg = new Xceed.Grid.ValueCell();
            this.cellvalueRow17column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow17column2 = new Xceed.Grid.ValueCell();
            this.rowKf = new Xceed.Grid.ValueRow();
            this.valueCell17 = new Xceed.Grid.ValueCell();
            this.cellValueKf = new Xceed.Grid.ValueCell();
            this.cellvalueRow10column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow10column2 = new Xceed.Grid.ValueCell();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDischargeCoefficients)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowKf)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControlDischargeCoefficients
            // 
            this.gridControlDischargeCoefficients.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridControlDischargeCoefficients.Columns.Add(this.column11);
            this.gridControlDischargeCoefficients.Columns.Add(this.columnValues);
            this.gridControlDischargeCoefficients.Columns.Add(this.column1);
            this.gridControlDischargeCoefficients.Columns.Add(this.column2);
            this.gridControlDischargeCoefficients.DataRowTemplate = this.dataRow4;
            this.gridControlDischargeCoefficients.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlDischargeCoefficients.FixedHeaderRows.Add(this.groupByRow1);
            this.gridControlDischargeCoefficients.HeaderRows.Add(this.valueRow15);
            this.gridControlDischargeCoefficients.HeaderRows.Add(this.valueRow16);
            this.gridControlDischargeCoefficients.HeaderRows.Add(this.valueRow17);
            this.gridControlDischargeCoefficients.HeaderRows.Add(this.rowKf);
            this.gridControlDischargeCoefficients.Location = new System.Drawing.Point(0, 0);
            this.gridControlDischargeCoefficients.Name = "gridControlDischargeCoefficients";
            this.gridControlDischargeCoefficients.RowSelectorPane.Visible = false;
            this.gridControlDischargeCoefficients.ScrollBars = Xceed.Grid.GridScrollBars.HorizontalIfNeeded;
            this.gridControlDischargeCoefficients.SelectionMode = System.Windows.Forms.SelectionMode.One;
            this.gridControlDischargeCoefficients.Size = new System.Drawing.Size(615, 110);
            this.gridControlDischargeCoefficients.TabIndex = 82;
            this.gridControlDischargeCoefficients.UIStyle = Xceed.UI.UIStyle.Office2003;
            this.gridControlDischargeCoefficients.Resize += new System.EventHandler(this.gridControlDischargeCoefficients_Resize);
            // 
            // column11
            // 
            this.column11.BackColor = System.Drawing.SystemColors.Window;
            this.column11.ForeColor = System.Drawing.SystemColors.WindowText;
            this.column11.ReadOnly = true;
            this.column11.SortDirection = Xceed.Grid.SortDirection.None;
            this.column11.Title = "Description";
            this.column11.VisibleIndex = 1;
            this.column11.Width = 283;
            this.column11.Initialize("Field name", typeof(string));
            // 
            // columnValues
            // 
            this.columnValues.BackColor = System.Drawing.SystemColors.Window;
            this.columnValues.ForeColor = System.Drawing.SystemColors.WindowText;
            this.columnValues.SortDirection = Xceed.Grid.SortDirection.None;
            this.columnValues.Title = "Value";
            this.columnValues.VisibleIndex = 3;
            this.columnValues.Width = 180;
            this.columnValues.Initialize("Field value", typeof(string));
            // 
            // column1
            // 
            this.column1.SortDirection = Xceed.Grid.SortDirection.None;
            this.column1.Title = "Standard";
            this.column1.VisibleIndex = 2;
            this.column1.Width = 50;
            this.column1.Initialize("column1", typeof(string));
            // 
            // column2
            // 
            this.column2.VisibleIndex = 0;
            this.column2.Width = 40;
            this.column2.Initialize("column2", typeof(string));
            // 
            // dataRow4
            // 
            this.dataRow4.Cells.Add(this.dataCell11);
            this.dataRow4.Cells.Add(this.dataCell12);
            this.dataRow4.Cells.Add(this.celldataRow4column1);
            this.dataRow4.Cells.Add(this.celldataRow4column2);
            this.dataCell11.Initialize("Field name");
            this.dataCell12.Initialize("Field value");
            this.celldataRow4column1.Initialize("column1");
            this.celldataRow4column2.Initialize("column2");
            // 
            // groupByRow1
            // 
            this.groupByRow1.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.groupByRow1.CellBackColor = System.Drawing.SystemColors.Control;
            this.groupByRow1.CellForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupByRow1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.groupByRow1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupByRow1.Height = 22;
            this.groupByRow1.NoGroupText = "Discharge coefficients";
            this.groupByRow1.Tag = "groupByRow1";
            // 
            // valueRow15
            // 
            this.valueRow15.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow15.Cells.Add(this.valueCell24);
            this.valueRow15.Cells.Add(this.cellValueAdg);
            this.valueRow15.Cells.Add(this.cellvalueRow15column1);
            this.valueRow15.Cells.Add(this.cellvalueRow15column2);
            this.valueRow15.ForeColor = System.Drawing.SystemColors.WindowText;
            this.valueRow15.Height = 22;
            this.valueCell24.CanBeCurrent = false;
            this.valueCell24.ReadOnly = true;
            this.valueCell24.Value = "αd for steam and gases";
            this.valueCell24.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.valueCell24.Initialize("Field name");
            this.cellValueAdg.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellValueAdg.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellValueAdg.Initialize("Field value");
            this.cellvalueRow15column1.CanBeCurrent = false;
            this.cellvalueRow15column1.Initialize("column1");
            this.cellvalueRow15column2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow15column2.Initialize("column2");
            // 
            // valueRow16
            // 
            this.valueRow16.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow16.Cells.Add(this.valueCell34);
            this.valueRow16.Cells.Add(this.cellValueAdf);
            this.valueRow16.Cells.Add(this.cellvalueRow16column1);
            this.valueRow16.Cells.Add(this.cellvalueRow16column2);
            this.valueRow16.ForeColor = System.Drawing.SystemColors.WindowText;
            this.valueRow16.Height = 22;
            this.valueCell34.CanBeCurrent = false;
            this.valueCell34.ReadOnly = true;
            this.valueCell34.Value = "αd for liquids";
            this.valueCell34.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.valueCell34.Initialize("Field name");
            this.cellValueAdf.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellValueAdf.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellValueAdf.Initialize("Field value");
            this.cellvalueRow16column1.CanBeCurrent = false;
            this.cellvalueRow16column1.Initialize("column1");
            this.cellvalueRow16column2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow16column2.Initialize("column2");
            // 
            // valueRow17
            // 
            this.valueRow17.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow17.Cells.Add(this.valueCell37);
            this.valueRow17.Cells.Add(this.cellValueKg);
            this.valueRow17.Cells.Add(this.cellvalueRow17column1);
            this.valueRow17.Cells.Add(this.cellvalueRow17column2);
            this.valueRow17.ForeColor = System.Drawing.SystemColors.WindowText;
            this.valueRow17.Height = 22;
            this.valueCell37.CanBeCurrent = false;
            this.valueCell37.ReadOnly = true;
            this.valueCell37.Value = "K for steam and gases";
            this.valueCell37.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.valueCell37.Initialize("Field name");
            this.cellValueKg.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellValueKg.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellValueKg.Initialize("Field value");
            this.cellvalueRow17column1.CanBeCurrent = false;
            this.cellvalueRow17column1.Initialize("column1");
            this.cellvalueRow17column2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow17column2.Initialize("column2");
            // 
            // rowKf
            // 
            this.rowKf.BackColor = System.Drawing.SystemColors.Window;
            this.rowKf.Cells.Add(this.valueCell17);
            this.rowKf.Cells.Add(this.cellValueKf);
            this.rowKf.Cells.Add(this.cellvalueRow10column1);
            this.rowKf.Cells.Add(this.cellvalueRow10column2);
            this.rowKf.ForeColor = System.Drawing.SystemColors.WindowText;
            this.rowKf.Height = 22;
            this.valueCell17.CanBeCurrent = false;
            this.valueCell17.ReadOnly = true;
            this.valueCell17.Value = "K for liquids";
            this.valueCell17.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.valueCell17.Initialize("Field name");
            this.cellValueKf.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellValueKf.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellValueKf.Initialize("Field value");
            this.cellvalueRow10column1.CanBeCurrent = false;
            this.cellvalueRow10column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow10column1.Initialize("column1");
            this.cellvalueRow10column2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow10column2.Initialize("column2");
            // 
            // UserControlDischargeCoefficients
            // 
            this.Controls.Add(this.gridControlDischargeCoefficients);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.Name = "UserControlDischargeCoefficients";
            this.Size = new System.Drawing.Size(615, 110);
            this.Load += new System.EventHandler(this.UserControlDischargeCoefficients_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDischargeCoefficients)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowKf)).EndInit();
            this.ResumeLayout(false);
        }

		#endregion
		
		private void gridControlDischargeCoefficients_Resize(object sender, System.EventArgs e)
		{
			// The type check makes the cast safe to pass on; other senders are ignored.
			if (sender is Xceed.Grid.GridControl)
			{
				// Refits the column widths whenever the grid's size changes; the grid is docked to
				// fill the control.
				Utils.ResizeGridColumns((sender as Xceed.Grid.GridControl), 0, false);
			}
		}

		#region IValveView Members

		Valve IValveView.Valve
		{
			get
			{ 
				// Returns whatever was last assigned, including null.
				return _currentValve; 
			}
			set
			{
				// A null valve only hides the control; the field is still overwritten, so a later
				// Update before a new valve is set would fail on _currentValve.
				if (value == null)
				{
					// Hide is skipped when the control is already hidden.
					if (this.Visible)
					{
						this.Hide();
					}
				}
				_currentValve = value;
			}
		}
		
		/// <summary>
		/// Reads _currentValve without a null check, so Update must only be called after a non-null
		/// valve has been set through IValveView.Valve.
		/// </summary>
		void IBaseView.Update(Target target)
		{   
			Coefficients coefficients = _currentValve.Coefficients;
			// Each value cell is bound to its coefficient through the unit controller, so
			// displayed values follow the selected units. The last argument is null for all four
			// rows.
			unitController1.Register(cellValueAdg, null, coefficients.ALPHA_DG_Original, null);
			unitController1.Register(cellValueAdf, null, coefficients.ALPHA_F_Original, null);
			unitController1.Register(cellValueKg, null, coefficients.K_DG_Original, null);
			unitController1.Register(cellValueKf, null, coefficients.K_F_Original, null);

			// Fills the symbol, description and standard cells of each row. Arguments go symbol
			// cell (column2), name cell, then standard cell (column1).
			Utils.GetSymbolDesignationText(DesignationNumbers.ALPHA_DG, cellvalueRow15column2, valueCell24, cellvalueRow15column1);
			Utils.GetSymbolDesignationText(DesignationNumbers.ALPHA_F, cellvalueRow16column2, valueCell34, cellvalueRow16column1);
			Utils.GetSymbolDesignationText(DesignationNumbers.K_DG, cellvalueRow17column2, valueCell37, cellvalueRow17column1);
			Utils.GetSymbolDesignationText(DesignationNumbers.K_F, cellvalueRow10column2, valueCell17, cellvalueRow10column1);
			
			// Comments are attached to the symbol cells, the same cells filled above, keyed by the
			// same designation numbers.
			commentsController1.Register(DesignationNumbers.ALPHA_DG, cellvalueRow15column2);
			commentsController1.Register(DesignationNumbers.ALPHA_F, cellvalueRow16column2);
			commentsController1.Register(DesignationNumbers.K_DG, cellvalueRow17column2);
			commentsController1.Register(DesignationNumbers.K_F, cellvalueRow10column2);
			// Runs after all four registrations so the comments for the whole discharge
			// coefficients section are resolved against the current sizing.
			commentsController1.UpdateSizing(_currentValve.ParentSizing, ReportSectionsEnumeration.ValveCalculation);
			
			// Applied last, after the values are registered, so the value column ends up read-only
			// or editable according to the application mode.
			Utils.SetColumnReadonlyDependOnAppMode(columnValues);
		}

		/// <summary>
		/// Left empty; all filling happens in Update, so Show alone changes nothing on screen.
		/// </summary>
		void IBaseView.Show(Target target)
		{
		}

		#endregion

		/// <summary>
		/// Handles the control's Load event, wired in InitializeComponent.
		/// </summary>
		private void UserControlDischargeCoefficients_Load(object sender, System.EventArgs e)
		{
			// Replaces the designer's fixed header text with a resource string at load time.
			groupByRow1.NoGroupText = Pelvirel.Valvestar.Core.Utils.GetResourceString("UserControlDischargeCoefficients.groupByRow1");
		}
	}
}
