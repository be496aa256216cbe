/*
 * A WinForms user control that shows one liquid medium's designation, formula, density and
 * viscosity in an Xceed grid built from four fixed header rows. By visible index, the five columns
 * hold comment, field name, symbol, value and unit. A caller sets the Sizing property first and
 * then calls IBaseView.Update. Update moves itself onto the UI thread and, when a sizing is
 * present, PopulateForm binds name and formula to the liquid, registers the density and viscosity
 * value/unit cell pairs with the unit controller, fills designation texts and symbols, and
 * registers the comment cells. Column widths are recomputed whenever the grid resizes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid;
using Pelvirel.Valvestar.UI.Components;
using Pelvirel.Valvestar.Core.Views;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Rules;
using Pelvirel.Valvestar.Core.Mediums;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.UI
{
    /// <summary>
    /// Summary description for UserControlSizingMediumLiquid.
    /// </summary>
    public class UserControlSizingMediumLiquid : UserControl, ISizingView
    {

        #region Fields
        // Reference for Sizing object.
        private Sizing _currentSizing = null;
        /// <summary>
        /// The unit controller pairs each value cell with its unit cell and a validation rule;
        /// registrations are made in PopulateForm.
        /// </summary>
        private XceedGridUnitController unitController1 = new XceedGridUnitController();
        /// <summary>
        /// The comments controller maps designation numbers to the column3 comment cells of each
        /// row.
        /// </summary>
        private CommentsController commentsController1 = new CommentsController();
        /// <summary>
        /// The grid is private and this control sets no data source on it, so everything it shows
        /// lives in the header ValueRows, not in data rows.
        /// </summary>
        private GridControl gridControlLiquid;
        /// <summary>
        /// Roles by VisibleIndex: column3 (0) comments, column20 (1) field names, column2 (2)
        /// symbols, column21 (3) values, column1 (4) units. Each cell is tied to its column by the
        /// field name passed to Initialize, not by declaration order.
        /// </summary>
        private Column column20;
        private Column column21;
        private Column column1;
        private Column column2;
        private Column column3;
        /// <summary>
        /// Template row with one data cell per column, matched through the same Initialize field
        /// names as the header cells.
        /// </summary>
        private Xceed.Grid.DataRow dataRow5;
        private DataCell dataCell10;
        private DataCell dataCell11;
        private DataCell celldataRow5column1;
        private DataCell celldataRow5column2;
        private DataCell celldataRow5column3;
        private VisualGridElementStyle visualGridElementStyle1;
        private GroupByRow groupByRow1;
        /// <summary>
        /// Designation row: the editable cellMediumName sits in the value column, and the unit cell
        /// stays empty.
        /// </summary>
        private ValueRow valueRow1;
        private ValueCell cellvalueRow1Fieldname;
        private ValueCell cellMediumName;
        private ValueCell cellvalueRow1column1;
        private ValueCell cellvalueRow1column2;
        private ValueCell cellvalueRow1column3;
        /// <summary>
        /// Formula row: cellValueFormula is editable, while its unit-column cell is read-only and
        /// not current-capable.
        /// </summary>
        private ValueRow valueRow24;
        private ValueCell valueCell37;
        private ValueCell cellValueFormula;
        private ValueCell cellvalueRow24column1;
        private ValueCell cellvalueRow24column2;
        private ValueCell cellvalueRow24column3;
        /// <summary>
        /// Density row: cellValueDensity and cellUnitDensity are the pair handed to the unit
        /// controller, and cellLetterMolecularMass is this row's symbol-column cell, starting as ρ.
        /// </summary>
        private ValueRow valueRow25;
        private ValueCell valueCell44;
        private ValueCell cellValueDensity;
        private ValueCell cellUnitDensity;
        private ValueCell cellLetterMolecularMass;
        private ValueCell cellvalueRow25column3;
        /// <summary>
        /// Viscosity row, laid out like the density row with µ as the initial symbol.
        /// </summary>
        private ValueRow rowViscosity;
        private ValueCell cellvalueRow2Fieldname;
        private ValueCell cellValueViscosity;
        private ValueCell cellUnitViscosity;
        private ValueCell cellvalueRow2column2;
        private ValueCell cellvalueRow2column3;

        /// <summary>
        /// Nothing in this class assigns components, so Dispose skips it while it stays null.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #endregion

        #region Constructors

        /// <summary>
        /// Only the grid layout is built here; every value cell stays blank until Sizing is set and
        /// Update runs.
        /// </summary>
        public UserControlSizingMediumLiquid()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Disposing
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed members are released only on the explicit Dispose path (disposing true), not
            // during finalization.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            // Runs on both paths; on the disposing path the Control base also disposes child
            // controls, including the grid.
            base.Dispose( disposing );
        }
        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.gridControlLiquid = new Xceed.Grid.GridControl();
			this.column20 = new Xceed.Grid.Column();
			this.column21 = new Xceed.Grid.Column();
			this.column1 = new Xceed.Grid.Column();
			this.column2 = new Xceed.Grid.Column();
			this.column3 = new Xceed.Grid.Column();
			this.dataRow5 = new Xceed.Grid.DataRow();
			this.dataCell10 = new Xceed.Grid.DataCell();
			this.dataCell11 = new Xceed.Grid.DataCell();
			this.celldataRow5column1 = new Xceed.Grid.DataCell();
			this.celldataRow5column2 = new Xceed.Grid.DataCell();
			this.celldataRow5column3 = new Xceed.Grid.DataCell();
			this.visualGridElementStyle1 = new Xceed.Grid.VisualGridElementStyle();
			this.groupByRow1 = new Xceed.Grid.GroupByRow();
			this.valueRow1 = new Xceed.Grid.ValueRow();
			this.cellvalueRow1Fieldname = new Xceed.Grid.ValueCell();
			this.cellMediumName = new Xceed.Grid.ValueCell();
			this.cellvalueRow1column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow1column2 = new Xceed.Grid.ValueCell();
			this.cellvalueRow1column3 = new Xceed.Grid.ValueCell();
			this.valueRow24 = new Xceed.Grid.ValueRow();
			this.valueCell37 = new Xceed.Grid.ValueCell();
			this.cellValueFormula = new Xceed.Grid.ValueCell();
			this.cellvalueRow24column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow24column2 = new Xceed.Grid.ValueCell();
			this.cellvalueRow24column3 = new Xceed.Grid.ValueCell();
			this.valueRow25 = new Xceed.Grid.ValueRow();
			this.valueCell44 = new Xceed.Grid.ValueCell();
			this.cellValueDensity = new Xceed.Grid.ValueCell();
			this.cellUnitDensity = new Xceed.Grid.ValueCell();
			this.cellLetterMolecularMass = new Xceed.Grid.ValueCell();
			this.cellvalueRow25column3 = new Xceed.Grid.ValueCell();
			this.rowViscosity = new Xceed.Grid.ValueRow();
			this.cellvalueRow2Fieldname = new Xceed.Grid.ValueCell();
			this.cellValueViscosity = new Xceed.Grid.ValueCell();
			this.cellUnitViscosity = new Xceed.Grid.ValueCell();
			this.cellvalueRow2column2 = new Xceed.Grid.ValueCell();
			this.cellvalueRow2column3 = new Xceed.Grid.ValueCell();
			((System.ComponentModel.ISupportInitialize)(this.gridControlLiquid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRow5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow25)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowViscosity)).BeginInit();
			this.SuspendLayout();
			// 
			// gridControlLiquid
			// 
			this.gridControlLiquid.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridControlLiquid.Columns.Add(this.column20);
			this.gridControlLiquid.Columns.Add(this.column21);
			this.gridControlLiquid.Columns.Add(this.column1);
			this.gridControlLiquid.Columns.Add(this.column2);
			this.gridControlLiquid.Columns.Add(this.column3);
			this.gridControlLiquid.DataRowTemplate = this.dataRow5;
			this.gridControlLiquid.DataRowTemplateStyles.Add(this.visualGridElementStyle1);
			this.gridControlLiquid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControlLiquid.FixedHeaderRows.Add(this.groupByRow1);
			this.gridControlLiquid.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.gridControlLiquid.HeaderRows.Add(this.valueRow1);
			this.gridControlLiquid.HeaderRows.Add(this.valueRow24);
			this.gridControlLiquid.HeaderRows.Add(this.valueRow25);
			this.gridControlLiquid.HeaderRows.Add(this.rowViscosity);
			this.gridControlLiquid.Location = new System.Drawing.Point(0, 0);
			this.gridControlLiquid.Name = "gridControlLiquid";
			this.gridControlLiquid.RowSelectorPane.Visible = false;
			this.gridControlLiquid.ScrollBars = Xceed.Grid.GridScrollBars.Both;
			this.gridControlLiquid.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridControlLiquid.ShowTreeLines = false;
			this.gridControlLiquid.SideMargin.Visible = false;
			this.gridControlLiquid.SingleClickEdit = true;
			this.gridControlLiquid.Size = new System.Drawing.Size(664, 110);
			this.gridControlLiquid.TabIndex = 79;
			this.gridControlLiquid.Title = "";
			this.gridControlLiquid.UIStyle = Xceed.UI.UIStyle.Standard;
			this.gridControlLiquid.Resize += new System.EventHandler(this.gridControlLiquid_Resize);
			// 
			// column20
			// 
			this.column20.BackColor = System.Drawing.SystemColors.Window;
			this.column20.ForeColor = System.Drawing.SystemColors.WindowText;
			this.column20.ReadOnly = true;
			this.column20.SortDirection = Xceed.Grid.SortDirection.None;
			this.column20.Title = "Gas name";
			this.column20.VisibleIndex = 1;
			this.column20.Width = 284;
			this.column20.Initialize("Field name", typeof(string));
			// 
			// column21
			// 
			this.column21.BackColor = System.Drawing.SystemColors.Window;
			this.column21.ForeColor = System.Drawing.SystemColors.WindowText;
			this.column21.SortDirection = Xceed.Grid.SortDirection.None;
			this.column21.Title = "Formula";
			this.column21.VisibleIndex = 3;
			this.column21.Width = 90;
			this.column21.Initialize("Field value", typeof(string));
			// 
			// column1
			// 
			this.column1.BackColor = System.Drawing.SystemColors.Window;
			this.column1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.column1.VisibleIndex = 4;
			this.column1.Width = 90;
			this.column1.Initialize("column1", typeof(string));
			// 
			// column2
			// 
			this.column2.VisibleIndex = 2;
			this.column2.Width = 50;
			this.column2.Initialize("column2", typeof(string));
			// 
			// column3
			// 
			this.column3.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.column3.VisibleIndex = 0;
			this.column3.Width = 40;
			this.column3.Initialize("column3", typeof(string));
			// 
			// dataRow5
			// 
			this.dataRow5.AccessibleName = "Data row 1 in data row template";
			this.dataRow5.BackColor = System.Drawing.SystemColors.Window;
			this.dataRow5.Cells.Add(this.dataCell10);
			this.dataRow5.Cells.Add(this.dataCell11);
			this.dataRow5.Cells.Add(this.celldataRow5column1);
			this.dataRow5.Cells.Add(this.celldataRow5column2);
			this.dataRow5.Cells.Add(this.celldataRow5column3);
			this.dataRow5.ForeColor = System.Drawing.SystemColors.WindowText;
			this.dataRow5.Height = 16;
			// 
			// dataCell10
			// 
			this.dataCell10.ReadOnly = true;
			this.dataCell10.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.dataCell10.Initialize("Field name");
			// 
			// dataCell11
			// 
			this.dataCell11.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.dataCell11.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.dataCell11.Initialize("Field value");
			// 
			// celldataRow5column1
			// 
			this.celldataRow5column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.celldataRow5column1.Initialize("column1");
			// 
			// celldataRow5column2
			// 
			this.celldataRow5column2.Initialize("column2");
			// 
			// celldataRow5column3
			// 
			this.celldataRow5column3.Initialize("column3");
			// 
			// groupByRow1
			// 
			this.groupByRow1.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.groupByRow1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.groupByRow1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.groupByRow1.Height = 22;
			this.groupByRow1.NoGroupText = "Medium";
			this.groupByRow1.Tag = "groupByRow1";
			this.groupByRow1.Trimming = System.Drawing.StringTrimming.None;
			this.groupByRow1.WordWrap = false;
			// 
			// valueRow1
			// 
			this.valueRow1.AccessibleName = "Value row 2 in header";
			this.valueRow1.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow1.Cells.Add(this.cellvalueRow1Fieldname);
			this.valueRow1.Cells.Add(this.cellMediumName);
			this.valueRow1.Cells.Add(this.cellvalueRow1column1);
			this.valueRow1.Cells.Add(this.cellvalueRow1column2);
			this.valueRow1.Cells.Add(this.cellvalueRow1column3);
			this.valueRow1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow1.Height = 22;
			// 
			// cellvalueRow1Fieldname
			// 
			this.cellvalueRow1Fieldname.CanBeCurrent = false;
			this.cellvalueRow1Fieldname.ReadOnly = true;
			this.cellvalueRow1Fieldname.Value = "Designation";
			this.cellvalueRow1Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow1Fieldname.Initialize("Field name");
			// 
			// cellMediumName
			// 
			this.cellMediumName.CanBeCurrent = true;
			this.cellMediumName.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellMediumName.ReadOnly = false;
			this.cellMediumName.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellMediumName.Initialize("Field value");
			// 
			// cellvalueRow1column1
			// 
			this.cellvalueRow1column1.CanBeCurrent = false;
			this.cellvalueRow1column1.ReadOnly = false;
			this.cellvalueRow1column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow1column1.Initialize("column1");
			// 
			// cellvalueRow1column2
			// 
			this.cellvalueRow1column2.CanBeCurrent = false;
			this.cellvalueRow1column2.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellvalueRow1column2.Initialize("column2");
			// 
			// cellvalueRow1column3
			// 
			this.cellvalueRow1column3.CanBeCurrent = false;
			this.cellvalueRow1column3.Initialize("column3");
			// 
			// valueRow24
			// 
			this.valueRow24.AccessibleName = "Value row 3 in header";
			this.valueRow24.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow24.Cells.Add(this.valueCell37);
			this.valueRow24.Cells.Add(this.cellValueFormula);
			this.valueRow24.Cells.Add(this.cellvalueRow24column1);
			this.valueRow24.Cells.Add(this.cellvalueRow24column2);
			this.valueRow24.Cells.Add(this.cellvalueRow24column3);
			this.valueRow24.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow24.Height = 22;
			// 
			// valueCell37
			// 
			this.valueCell37.CanBeCurrent = false;
			this.valueCell37.ReadOnly = true;
			this.valueCell37.Value = "Formula";
			this.valueCell37.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.valueCell37.Initialize("Field name");
			// 
			// cellValueFormula
			// 
			this.cellValueFormula.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellValueFormula.Initialize("Field value");
			// 
			// cellvalueRow24column1
			// 
			this.cellvalueRow24column1.CanBeCurrent = false;
			this.cellvalueRow24column1.ReadOnly = true;
			this.cellvalueRow24column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow24column1.Initialize("column1");
			// 
			// cellvalueRow24column2
			// 
			this.cellvalueRow24column2.CanBeCurrent = false;
			this.cellvalueRow24column2.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellvalueRow24column2.Initialize("column2");
			// 
			// cellvalueRow24column3
			// 
			this.cellvalueRow24column3.CanBeCurrent = false;
			this.cellvalueRow24column3.Initialize("column3");
			// 
			// valueRow25
			// 
			this.valueRow25.AccessibleName = "Value row 4 in header";
			this.valueRow25.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow25.Cells.Add(this.valueCell44);
			this.valueRow25.Cells.Add(this.cellValueDensity);
			this.valueRow25.Cells.Add(this.cellUnitDensity);
			this.valueRow25.Cells.Add(this.cellLetterMolecularMass);
			this.valueRow25.Cells.Add(this.cellvalueRow25column3);
			this.valueRow25.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow25.Height = 22;
			// 
			// valueCell44
			// 
			this.valueCell44.CanBeCurrent = false;
			this.valueCell44.ReadOnly = true;
			this.valueCell44.Value = "Density";
			this.valueCell44.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.valueCell44.Initialize("Field name");
			// 
			// cellValueDensity
			// 
			this.cellValueDensity.CanBeCurrent = true;
			this.cellValueDensity.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueDensity.ReadOnly = false;
			this.cellValueDensity.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellValueDensity.Initialize("Field value");
			// 
			// cellUnitDensity
			// 
			this.cellUnitDensity.CanBeCurrent = true;
			this.cellUnitDensity.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellUnitDensity.Initialize("column1");
			// 
			// cellLetterMolecularMass
			// 
			this.cellLetterMolecularMass.CanBeCurrent = false;
			this.cellLetterMolecularMass.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellLetterMolecularMass.Value = "ρ";
			this.cellLetterMolecularMass.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellLetterMolecularMass.Initialize("column2");
			// 
			// cellvalueRow25column3
			// 
			this.cellvalueRow25column3.CanBeCurrent = false;
			this.cellvalueRow25column3.Initialize("column3");
			// 
			// rowViscosity
			// 
			this.rowViscosity.AccessibleName = "Value row 4 in header";
			this.rowViscosity.BackColor = System.Drawing.SystemColors.Window;
			this.rowViscosity.Cells.Add(this.cellvalueRow2Fieldname);
			this.rowViscosity.Cells.Add(this.cellValueViscosity);
			this.rowViscosity.Cells.Add(this.cellUnitViscosity);
			this.rowViscosity.Cells.Add(this.cellvalueRow2column2);
			this.rowViscosity.Cells.Add(this.cellvalueRow2column3);
			this.rowViscosity.ForeColor = System.Drawing.SystemColors.WindowText;
			this.rowViscosity.Height = 22;
			// 
			// cellvalueRow2Fieldname
			// 
			this.cellvalueRow2Fieldname.CanBeCurrent = false;
			this.cellvalueRow2Fieldname.ReadOnly = true;
			this.cellvalueRow2Fieldname.Value = "Viscosity";
			this.cellvalueRow2Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow2Fieldname.Initialize("Field name");
			// 
			// cellValueViscosity
			// 
			this.cellValueViscosity.CanBeCurrent = true;
			this.cellValueViscosity.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueViscosity.ReadOnly = false;
			this.cellValueViscosity.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellValueViscosity.Initialize("Field value");
			// 
			// cellUnitViscosity
			// 
			this.cellUnitViscosity.CanBeCurrent = true;
			this.cellUnitViscosity.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellUnitViscosity.Initialize("column1");
			// 
			// cellvalueRow2column2
			// 
			this.cellvalueRow2column2.CanBeCurrent = false;
			this.cellvalueRow2column2.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellvalueRow2column2.Value = "µ";
			this.cellvalueRow2column2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow2column2.Initialize("column2");
			// 
			// cellvalueRow2column3
			// 
			this.cellvalueRow2column3.CanBeCurrent = false;
			this.cellvalueRow2column3.Initialize("column3");
			// 
			// UserControlSizingMediumLiquid
			// 
			this.Controls.Add(this.gridControlLiquid);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Name = "UserControlSizingMediumLiquid";
			this.Size = new System.Drawing.Size(664, 110);
			((System.ComponentModel.ISupportInitialize)(this.gridControlLiquid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRow5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow25)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowViscosity)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

        #region Properties
        // Selected Sizing.
        public Sizing Sizing
        {
            get
            {
                return _currentSizing;
            }
            set
            {
                // Storing the reference does not refresh the grid; Update must be called
                // afterwards, and while this stays null Update does nothing.
                _currentSizing = value;
            }
        }

        #endregion

        #region Methods

        #region ISizingView Members

        /// <summary>
        /// Update the <c>BaseView</c> according to the values passed in the <c>Target</c> instance.
        /// </summary>
        /// <param name="target"><c>Target</c> instance representing the object parameters.</param>
        void IBaseView.Update(Target target)
        {
            // Target belongs to another thread, invoke local method.
            if (this.InvokeRequired)
            {
                // Update can be called from a worker thread, so it re-enters itself on the UI
                // thread; Invoke blocks the caller until the grid has been repopulated.
                this.Invoke(new TargetMethodInvoker(((IBaseView)this).Update), new object[] { target });
            }
            else
            {
                // Is there already a Sizing object?
                if (_currentSizing != null)
                    // Yes, populate form.
                    PopulateForm();
            }
        }

        /// <summary>
        /// Show is deliberately a no-op; this view only reacts to Update.
        /// </summary>
        void IBaseView.Show(Target target)
        {
        }

        /// <summary>
        /// Extract all the information from <c>Sizing</c> object and populate all the form fields.
        /// </summary>
        private void PopulateForm()
        {
            // The header shows the medium name taken at populate time; later edits to the name
            // cell do not refresh this text until Update runs again.
            this.groupByRow1.NoGroupText =
                Pelvirel.Valvestar.Core.Utils.GetResourceString("UserControlSizingMediumLiquid.groupByRow1") + " - ["
                + _currentSizing.Medium.Name + "]";

            // The cast assumes the sizing's medium is a Liquid; any other medium type throws
            // InvalidCastException here, after the group header text has already been changed.
            Liquid liquid = (Liquid)_currentSizing.Medium;
            // The property names are passed as strings, so they must match members of Liquid; the
            // compiler does not check them.
            StringBindingController.Bind(this.cellMediumName, liquid, "Name");
            StringBindingController.Bind(this.cellValueFormula, liquid, "Formula");

            // Density is registered before viscosity; the value cell, the unit cell and the rule
            // are handed to the unit controller together.
            unitController1.Register(this.cellValueDensity, this.cellUnitDensity, liquid.Density1, new DensityRule());

            // The viscosity rule is built with the liquid's density, so density and viscosity stay
            // tied to the same liquid instance.
            unitController1.Register(this.cellValueViscosity, this.cellUnitViscosity, liquid.Viscosity,
                new ViscosityRule(liquid.Density1));

            // Each call fills one row's comment cell (column3), name cell and symbol cell
            // (column2) from its designation number, so the designation and the row must match.
            Pelvirel.Valvestar.UI.Utils.GetSymbolDesignationText(Pelvirel.Valvestar.Core.DAL.Designations.DesignationNumbers.Medium_Name, this.cellvalueRow1column3, this.cellvalueRow1Fieldname, this.cellvalueRow1column2);
            Pelvirel.Valvestar.UI.Utils.GetSymbolDesignationText(Pelvirel.Valvestar.Core.DAL.Designations.DesignationNumbers.Medium_Formula, this.cellvalueRow24column3, this.valueCell37, this.cellvalueRow24column2);
            // The density row's symbol cell is cellLetterMolecularMass, so the designer's ρ is
            // what shows until this call writes to it.
            Pelvirel.Valvestar.UI.Utils.GetSymbolDesignationText(Pelvirel.Valvestar.Core.DAL.Designations.DesignationNumbers.Medium_Density, this.cellvalueRow25column3, this.valueCell44, this.cellLetterMolecularMass);
            Pelvirel.Valvestar.UI.Utils.GetSymbolDesignationText(Pelvirel.Valvestar.Core.DAL.Designations.DesignationNumbers.Medium_Viscosity, this.cellvalueRow2column3, this.cellvalueRow2Fieldname, this.cellvalueRow2column2);

            // Comment registration uses the same column3 cells that were filled above;
            // UpdateSizing then binds them to the Medium report section of the current sizing.
            this.commentsController1.Register(Core.DAL.Designations.DesignationNumbers.Medium_Name, this.cellvalueRow1column3);
            this.commentsController1.Register(Core.DAL.Designations.DesignationNumbers.Medium_Formula, this.cellvalueRow24column3);
            this.commentsController1.Register(Core.DAL.Designations.DesignationNumbers.Medium_Density, this.cellvalueRow25column3);
            this.commentsController1.Register(Core.DAL.Designations.DesignationNumbers.Medium_Viscosity, this.cellvalueRow2column3);
            this.commentsController1.UpdateSizing(_currentSizing, Core.DAL.Designations.ReportSectionsEnumeration.SizingMedium);

        }

        #endregion
        #endregion
		/// <summary>
		/// The grid is docked Fill, so it resizes whenever this control does, and this handler runs
		/// on control resizes as well as on grid resizes.
		/// </summary>
		private void gridControlLiquid_Resize(object sender, System.EventArgs e)
		{
			// Column widths are recomputed from the grid's new size on every resize, overriding
			// the designer widths.
			Pelvirel.Valvestar.UI.Utils.ResizeGridColumns(gridControlLiquid, 0, false);
		}

    }
}
