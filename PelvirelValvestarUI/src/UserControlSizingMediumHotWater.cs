/*
 * A WinForms user control that shows the hot water medium of the current sizing in an Xceed grid.
 * The grid has eight header rows, and each row holds a comment, a field name, a symbol, a value
 * and a unit. A caller assigns the Sizing property and then calls IBaseView.Update; Update moves
 * itself to the UI thread and runs PopulateForm, while Show does nothing. PopulateForm binds the
 * medium's name and formula, ties six quantities to value and unit cell pairs, rewrites labels and
 * symbols from designation numbers, and then pushes the sizing's comments into the comment column.
 * A resize handler keeps the column widths matched to the grid.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.DAL.Designations;
using Pelvirel.Valvestar.Core.Mediums;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.Views;
using Pelvirel.Valvestar.Rules;
using Pelvirel.Valvestar.UI.Components;

namespace Pelvirel.Valvestar.UI
{
    /// <summary>
    /// Grid view of a hot water medium: name, formula, k, both pressure coefficients, both
    /// enthalpies and heat of evaporation. Each row carries a comment, a name, a value, a unit and
    /// a symbol.
    /// </summary>
    public class UserControlSizingMediumHotWater : UserControl, ISizingView
    {
        #region Data members

        /// <summary>
        /// Written only through the Sizing property and read by Update and PopulateForm. While it
        /// is null, Update returns without touching the grid.
        /// </summary>
        Sizing _currentSizing;
        /// <summary>
        /// One controller per view holds the value and unit cell pairs registered in PopulateForm.
        /// </summary>
        XceedGridUnitController unitController1 = new XceedGridUnitController();
        /// <summary>
        /// Maps designation numbers to the comment cells registered in PopulateForm.
        /// </summary>
        CommentsController commentsController1 = new CommentsController();

        #endregion

        #region Constructors

        public UserControlSizingMediumHotWater()
        {
            // Creates every grid, row and cell field that PopulateForm writes to, so it must run
            // before any Update call can populate the form.
            InitializeComponent();
        }
        #endregion

        #region Component Designer generated code


        private global::Xceed.Grid.GridControl gridControlHotWater;
        /// <summary>
        /// The columns are declared in one order but shown in another, set by VisibleIndex. The
        /// display order is column3 (comments), column20 (field names), column2 (symbols), column21
        /// (values), then column1 (units). Each cell joins a column by the name passed to its
        /// Initialize call, not by its position in the row.
        /// </summary>
        private Xceed.Grid.Column column20;
        private Xceed.Grid.Column column21;
        private Xceed.Grid.Column column1;
        private Xceed.Grid.Column column2;
        /// <summary>
        /// This row serves only as the grid's data row template. The medium is shown entirely in
        /// the header value rows below.
        /// </summary>
        private Xceed.Grid.DataRow dataRow5;
        private Xceed.Grid.DataCell dataCell10;
        private Xceed.Grid.DataCell dataCell11;
        private Xceed.Grid.DataCell celldataRow5column1;
        private Xceed.Grid.DataCell celldataRow5column2;
        /// <summary>
        /// Field names of cells do not always match what the cells show. For example,
        /// cellLetterGasConstant is given the symbol "k" and cellLetterMolecularMass is given "Xg",
        /// so go by the Value set in InitializeComponent.
        /// </summary>
        private Xceed.Grid.ValueRow valueRow1;
        private Xceed.Grid.ValueCell cellDesignationText;
        private Xceed.Grid.ValueCell cellvalueRow1column1;
        private Xceed.Grid.ValueCell cellDesignationSymbol;
        private Xceed.Grid.ValueRow valueRow24;
        private Xceed.Grid.ValueCell valueCell37;
        private Xceed.Grid.ValueCell cellValueFormula;
        private Xceed.Grid.ValueCell cellvalueRow24column1;
        private Xceed.Grid.ValueCell cellvalueRow24column2;
        private Xceed.Grid.ValueRow valueRow25;
        private Xceed.Grid.ValueCell valueCell44;
        private Xceed.Grid.ValueCell cellValueXg;
        private Xceed.Grid.ValueCell cellUnitXg;
        private Xceed.Grid.ValueCell cellLetterMolecularMass;
        private Xceed.Grid.ValueRow valueRow4;
        private Xceed.Grid.ValueCell cellvalueRow4Fieldname;
        private Xceed.Grid.ValueCell cellValueK;
        private Xceed.Grid.ValueCell cellUnitK;
        private Xceed.Grid.ValueCell cellLetterGasConstant;
        private Xceed.Grid.ValueRow valueRow3;
        private Xceed.Grid.ValueCell cellvalueRow3Fieldname;
        private Xceed.Grid.ValueCell cellValueXl;
        private Xceed.Grid.ValueCell cellUnitXl;
        private Xceed.Grid.ValueCell cellLetterCompressFactor;
        private Xceed.Grid.ValueCell cellMediumName;
        private Xceed.Grid.Column column3;
        private Xceed.Grid.DataCell celldataRow5column3;
        private Xceed.Grid.ValueCell cellvalueRow1column3;
        private Xceed.Grid.ValueCell cellvalueRow24column3;
        private Xceed.Grid.ValueCell cellvalueRow25column3;
        private Xceed.Grid.ValueCell cellvalueRow4column3;
        private Xceed.Grid.ValueCell cellvalueRow3column3;
        private Xceed.Grid.GroupByRow groupByRow1;
        private Xceed.Grid.ValueRow valueRow2;
        private Xceed.Grid.ValueCell cellvalueRow2Fieldname;
        private Xceed.Grid.ValueCell cellValueH;
        private Xceed.Grid.ValueCell cellUnitH;
        private Xceed.Grid.ValueCell cellvalueRow2column2;
        private Xceed.Grid.ValueCell cellvalueRow2column3;
        private Xceed.Grid.ValueRow valueRow5;
        private Xceed.Grid.ValueCell cellEnthropyDesignation;
        private Xceed.Grid.ValueCell cellValueH_;
        private Xceed.Grid.ValueCell cellUnitH_;
        private Xceed.Grid.ValueCell cellvalueRow5column2;
        private Xceed.Grid.ValueCell cellvalueRow5column3;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// This is the last header row added to the grid and holds the heat of evaporation (symbol
        /// "r"). It is the sixth quantity registered with the unit controller.
        /// </summary>
        private Xceed.Grid.ValueRow valueRow6;
        private Xceed.Grid.ValueCell cellvalueRow6Fieldname;
        private Xceed.Grid.ValueCell cellValueR;
        private Xceed.Grid.ValueCell cellUnitR;
        private Xceed.Grid.ValueCell cellvalueRow6column2;
        private Xceed.Grid.ValueCell cellvalueRow6column3;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless designer components are added to it. It is disposed
            // only on an explicit Dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs on both paths so the base control and its child grid are always released.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControlHotWater = new Xceed.Grid.GridControl();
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
            this.groupByRow1 = new Xceed.Grid.GroupByRow();
            this.valueRow1 = new Xceed.Grid.ValueRow();
            this.cellDesignationText = new Xceed.Grid.ValueCell();
            this.cellMediumName = new Xceed.Grid.ValueCell();
            this.cellvalueRow1column1 = new Xceed.Grid.ValueCell();
            this.cellDesignationSymbol = new Xceed.Grid.ValueCell();
            this.cellvalueRow1column3 = new Xceed.Grid.ValueCell();
            this.valueRow24 = new Xceed.Grid.ValueRow();
            this.valueCell37 = new Xceed.Grid.ValueCell();
            this.cellValueFormula = new Xceed.Grid.ValueCell();
            this.cellvalueRow24column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow24column2 = new Xceed.Grid.ValueCell();
            this.cellvalueRow24column3 = new Xceed.Grid.ValueCell();
            this.valueRow4 = new Xceed.Grid.ValueRow();
            this.cellvalueRow4Fieldname = new Xceed.Grid.ValueCell();
            this.cellValueK = new Xceed.Grid.ValueCell();
            this.cellUnitK = new Xceed.Grid.ValueCell();
            this.cellLetterGasConstant = new Xceed.Grid.ValueCell();
            this.cellvalueRow4column3 = new Xceed.Grid.ValueCell();
            this.valueRow25 = new Xceed.Grid.ValueRow();
            this.valueCell44 = new Xceed.Grid.ValueCell();
            this.cellValueXg = new Xceed.Grid.ValueCell();
            this.cellUnitXg = new Xceed.Grid.ValueCell();
            this.cellLetterMolecularMass = new Xceed.Grid.ValueCell();
            this.cellvalueRow25column3 = new Xceed.Grid.ValueCell();
            this.valueRow3 = new Xceed.Grid.ValueRow();
            this.cellvalueRow3Fieldname = new Xceed.Grid.ValueCell();
            this.cellValueXl = new Xceed.Grid.ValueCell();
            this.cellUnitXl = new Xceed.Grid.ValueCell();
            this.cellLetterCompressFactor = new Xceed.Grid.ValueCell();
            this.cellvalueRow3column3 = new Xceed.Grid.ValueCell();
            this.valueRow2 = new Xceed.Grid.ValueRow();
            this.cellvalueRow2Fieldname = new Xceed.Grid.ValueCell();
            this.cellValueH = new Xceed.Grid.ValueCell();
            this.cellUnitH = new Xceed.Grid.ValueCell();
            this.cellvalueRow2column2 = new Xceed.Grid.ValueCell();
            this.cellvalueRow2column3 = new Xceed.Grid.ValueCell();
            this.valueRow5 = new Xceed.Grid.ValueRow();
            this.cellEnthropyDesignation = new Xceed.Grid.ValueCell();
            this.cellValueH_ = new Xceed.Grid.ValueCell();
            this.cellUnitH_ = new Xceed.Grid.ValueCell();
            this.cellvalueRow5column2 = new Xceed.Grid.ValueCell();
            this.cellvalueRow5column3 = new Xceed.Grid.ValueCell();
            this.valueRow6 = new Xceed.Grid.ValueRow();
            this.cellvalueRow6Fieldname = new Xceed.Grid.ValueCell();
            this.cellValueR = new Xceed.Grid.ValueCell();
            this.cellUnitR = new Xceed.Grid.ValueCell();
            this.cellvalueRow6column2 = new Xceed.Grid.ValueCell();
            this.cellvalueRow6column3 = new Xceed.Grid.ValueCell();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlHotWater)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow6)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControlHotWater
            // 
            this.gridControlHotWater.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridControlHotWater.Columns.Add(this.column20);
            this.gridControlHotWater.Columns.Add(this.column21);
            this.gridControlHotWater.Columns.Add(this.column1);
            this.gridControlHotWater.Columns.Add(this.column2);
            this.gridControlHotWater.Columns.Add(this.column3);
            this.gridControlHotWater.DataRowTemplate = this.dataRow5;
            this.gridControlHotWater.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlHotWater.FixedHeaderRows.Add(this.groupByRow1);
            this.gridControlHotWater.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridControlHotWater.HeaderRows.Add(this.valueRow1);
            this.gridControlHotWater.HeaderRows.Add(this.valueRow24);
            this.gridControlHotWater.HeaderRows.Add(this.valueRow4);
            this.gridControlHotWater.HeaderRows.Add(this.valueRow25);
            this.gridControlHotWater.HeaderRows.Add(this.valueRow3);
            this.gridControlHotWater.HeaderRows.Add(this.valueRow2);
            this.gridControlHotWater.HeaderRows.Add(this.valueRow5);
            this.gridControlHotWater.HeaderRows.Add(this.valueRow6);
            this.gridControlHotWater.Location = new System.Drawing.Point(0, 0);
            this.gridControlHotWater.Name = "gridControlHotWater";
            this.gridControlHotWater.RowSelectorPane.Visible = false;
            this.gridControlHotWater.ScrollBars = Xceed.Grid.GridScrollBars.ForcedVertical;
            this.gridControlHotWater.SelectionMode = System.Windows.Forms.SelectionMode.One;
            this.gridControlHotWater.ShowTreeLines = false;
            this.gridControlHotWater.SideMargin.Visible = false;
            this.gridControlHotWater.SingleClickEdit = true;
            this.gridControlHotWater.Size = new System.Drawing.Size(672, 198);
            this.gridControlHotWater.TabIndex = 78;
            this.gridControlHotWater.Title = "";
            this.gridControlHotWater.UIStyle = Xceed.UI.UIStyle.Standard;
            this.gridControlHotWater.Resize += new System.EventHandler(this.gridControlGas_Resize_1);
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
            this.groupByRow1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupByRow1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupByRow1.Height = 22;
            this.groupByRow1.NoGroupText = "Medium";
            this.groupByRow1.Tag = "groupByRow1";
            // 
            // valueRow1
            // 
            this.valueRow1.AccessibleName = "Value row 2 in header";
            this.valueRow1.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow1.Cells.Add(this.cellDesignationText);
            this.valueRow1.Cells.Add(this.cellMediumName);
            this.valueRow1.Cells.Add(this.cellvalueRow1column1);
            this.valueRow1.Cells.Add(this.cellDesignationSymbol);
            this.valueRow1.Cells.Add(this.cellvalueRow1column3);
            this.valueRow1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.valueRow1.Height = 22;
            // 
            // cellDesignationText
            // 
            this.cellDesignationText.CanBeCurrent = false;
            this.cellDesignationText.ReadOnly = true;
            this.cellDesignationText.Value = "Designation";
            this.cellDesignationText.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellDesignationText.Initialize("Field name");
            // 
            // cellMediumName
            // 
            this.cellMediumName.CanBeCurrent = false;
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
            // cellDesignationSymbol
            // 
            this.cellDesignationSymbol.CanBeCurrent = false;
            this.cellDesignationSymbol.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellDesignationSymbol.Initialize("column2");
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
            this.cellValueFormula.CanBeCurrent = false;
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
            // valueRow4
            // 
            this.valueRow4.AccessibleName = "Value row 4 in header";
            this.valueRow4.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow4.Cells.Add(this.cellvalueRow4Fieldname);
            this.valueRow4.Cells.Add(this.cellValueK);
            this.valueRow4.Cells.Add(this.cellUnitK);
            this.valueRow4.Cells.Add(this.cellLetterGasConstant);
            this.valueRow4.Cells.Add(this.cellvalueRow4column3);
            this.valueRow4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.valueRow4.Height = 22;
            // 
            // cellvalueRow4Fieldname
            // 
            this.cellvalueRow4Fieldname.CanBeCurrent = false;
            this.cellvalueRow4Fieldname.ReadOnly = true;
            this.cellvalueRow4Fieldname.Value = "Isentropic exponent";
            this.cellvalueRow4Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow4Fieldname.Initialize("Field name");
            // 
            // cellValueK
            // 
            this.cellValueK.CanBeCurrent = false;
            this.cellValueK.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValueK.ReadOnly = false;
            this.cellValueK.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellValueK.Initialize("Field value");
            // 
            // cellUnitK
            // 
            this.cellUnitK.CanBeCurrent = false;
            this.cellUnitK.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellUnitK.Initialize("column1");
            // 
            // cellLetterGasConstant
            // 
            this.cellLetterGasConstant.CanBeCurrent = false;
            this.cellLetterGasConstant.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellLetterGasConstant.Value = "k";
            this.cellLetterGasConstant.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellLetterGasConstant.Initialize("column2");
            // 
            // cellvalueRow4column3
            // 
            this.cellvalueRow4column3.CanBeCurrent = false;
            this.cellvalueRow4column3.Initialize("column3");
            // 
            // valueRow25
            // 
            this.valueRow25.AccessibleName = "Value row 4 in header";
            this.valueRow25.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow25.Cells.Add(this.valueCell44);
            this.valueRow25.Cells.Add(this.cellValueXg);
            this.valueRow25.Cells.Add(this.cellUnitXg);
            this.valueRow25.Cells.Add(this.cellLetterMolecularMass);
            this.valueRow25.Cells.Add(this.cellvalueRow25column3);
            this.valueRow25.ForeColor = System.Drawing.SystemColors.WindowText;
            this.valueRow25.Height = 22;
            // 
            // valueCell44
            // 
            this.valueCell44.CanBeCurrent = false;
            this.valueCell44.ReadOnly = true;
            this.valueCell44.Value = "Pressure medium coefficient (Gas phase)";
            this.valueCell44.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.valueCell44.Initialize("Field name");
            // 
            // cellValueXg
            // 
            this.cellValueXg.CanBeCurrent = false;
            this.cellValueXg.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValueXg.ReadOnly = false;
            this.cellValueXg.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellValueXg.Initialize("Field value");
            // 
            // cellUnitXg
            // 
            this.cellUnitXg.CanBeCurrent = false;
            this.cellUnitXg.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellUnitXg.Initialize("column1");
            // 
            // cellLetterMolecularMass
            // 
            this.cellLetterMolecularMass.CanBeCurrent = false;
            this.cellLetterMolecularMass.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellLetterMolecularMass.Value = "Xg";
            this.cellLetterMolecularMass.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellLetterMolecularMass.Initialize("column2");
            // 
            // cellvalueRow25column3
            // 
            this.cellvalueRow25column3.CanBeCurrent = false;
            this.cellvalueRow25column3.Initialize("column3");
            // 
            // valueRow3
            // 
            this.valueRow3.AccessibleName = "Value row 4 in header";
            this.valueRow3.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow3.Cells.Add(this.cellvalueRow3Fieldname);
            this.valueRow3.Cells.Add(this.cellValueXl);
            this.valueRow3.Cells.Add(this.cellUnitXl);
            this.valueRow3.Cells.Add(this.cellLetterCompressFactor);
            this.valueRow3.Cells.Add(this.cellvalueRow3column3);
            this.valueRow3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.valueRow3.Height = 22;
            // 
            // cellvalueRow3Fieldname
            // 
            this.cellvalueRow3Fieldname.CanBeCurrent = false;
            this.cellvalueRow3Fieldname.ReadOnly = true;
            this.cellvalueRow3Fieldname.Value = "Pressure medium coefficient (Liquid phase)";
            this.cellvalueRow3Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow3Fieldname.Initialize("Field name");
            // 
            // cellValueXl
            // 
            this.cellValueXl.CanBeCurrent = false;
            this.cellValueXl.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValueXl.ReadOnly = false;
            this.cellValueXl.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellValueXl.Initialize("Field value");
            // 
            // cellUnitXl
            // 
            this.cellUnitXl.CanBeCurrent = false;
            this.cellUnitXl.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellUnitXl.Initialize("column1");
            // 
            // cellLetterCompressFactor
            // 
            this.cellLetterCompressFactor.CanBeCurrent = false;
            this.cellLetterCompressFactor.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellLetterCompressFactor.Value = "Xl";
            this.cellLetterCompressFactor.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellLetterCompressFactor.Initialize("column2");
            // 
            // cellvalueRow3column3
            // 
            this.cellvalueRow3column3.CanBeCurrent = false;
            this.cellvalueRow3column3.Initialize("column3");
            // 
            // valueRow2
            // 
            this.valueRow2.Cells.Add(this.cellvalueRow2Fieldname);
            this.valueRow2.Cells.Add(this.cellValueH);
            this.valueRow2.Cells.Add(this.cellUnitH);
            this.valueRow2.Cells.Add(this.cellvalueRow2column2);
            this.valueRow2.Cells.Add(this.cellvalueRow2column3);
            this.valueRow2.Height = 22;
            this.valueRow2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // cellvalueRow2Fieldname
            // 
            this.cellvalueRow2Fieldname.CanBeCurrent = false;
            this.cellvalueRow2Fieldname.Value = "Enthropy of water (working condition)";
            this.cellvalueRow2Fieldname.Initialize("Field name");
            // 
            // cellValueH
            // 
            this.cellValueH.CanBeCurrent = false;
            this.cellValueH.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValueH.Initialize("Field value");
            // 
            // cellUnitH
            // 
            this.cellUnitH.Initialize("column1");
            // 
            // cellvalueRow2column2
            // 
            this.cellvalueRow2column2.CanBeCurrent = false;
            this.cellvalueRow2column2.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellvalueRow2column2.Value = "h";
            this.cellvalueRow2column2.Initialize("column2");
            // 
            // cellvalueRow2column3
            // 
            this.cellvalueRow2column3.CanBeCurrent = false;
            this.cellvalueRow2column3.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Default;
            this.cellvalueRow2column3.Initialize("column3");
            // 
            // valueRow5
            // 
            this.valueRow5.Cells.Add(this.cellEnthropyDesignation);
            this.valueRow5.Cells.Add(this.cellValueH_);
            this.valueRow5.Cells.Add(this.cellUnitH_);
            this.valueRow5.Cells.Add(this.cellvalueRow5column2);
            this.valueRow5.Cells.Add(this.cellvalueRow5column3);
            this.valueRow5.Height = 22;
            this.valueRow5.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // cellEnthropyDesignation
            // 
            this.cellEnthropyDesignation.CanBeCurrent = false;
            this.cellEnthropyDesignation.Value = "Enthropy of water";
            this.cellEnthropyDesignation.Initialize("Field name");
            // 
            // cellValueH_
            // 
            this.cellValueH_.CanBeCurrent = false;
            this.cellValueH_.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValueH_.Initialize("Field value");
            // 
            // cellUnitH_
            // 
            this.cellUnitH_.Initialize("column1");
            // 
            // cellvalueRow5column2
            // 
            this.cellvalueRow5column2.CanBeCurrent = false;
            this.cellvalueRow5column2.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellvalueRow5column2.Value = "h\'";
            this.cellvalueRow5column2.Initialize("column2");
            // 
            // cellvalueRow5column3
            // 
            this.cellvalueRow5column3.CanBeCurrent = false;
            this.cellvalueRow5column3.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Default;
            this.cellvalueRow5column3.Initialize("column3");
            // 
            // valueRow6
            // 
            this.valueRow6.Cells.Add(this.cellvalueRow6Fieldname);
            this.valueRow6.Cells.Add(this.cellValueR);
            this.valueRow6.Cells.Add(this.cellUnitR);
            this.valueRow6.Cells.Add(this.cellvalueRow6column2);
            this.valueRow6.Cells.Add(this.cellvalueRow6column3);
            this.valueRow6.Height = 22;
            this.valueRow6.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // cellvalueRow6Fieldname
            // 
            this.cellvalueRow6Fieldname.CanBeCurrent = false;
            this.cellvalueRow6Fieldname.Value = "Heat of evaporation at P0";
            this.cellvalueRow6Fieldname.Initialize("Field name");
            // 
            // cellValueR
            // 
            this.cellValueR.CanBeCurrent = false;
            this.cellValueR.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValueR.Initialize("Field value");
            // 
            // cellUnitR
            // 
            this.cellUnitR.Initialize("column1");
            // 
            // cellvalueRow6column2
            // 
            this.cellvalueRow6column2.CanBeCurrent = false;
            this.cellvalueRow6column2.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellvalueRow6column2.Value = "r";
            this.cellvalueRow6column2.Initialize("column2");
            // 
            // cellvalueRow6column3
            // 
            this.cellvalueRow6column3.CanBeCurrent = false;
            this.cellvalueRow6column3.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Default;
            this.cellvalueRow6column3.Initialize("column3");
            // 
            // UserControlSizingMediumHotWater
            // 
            this.Controls.Add(this.gridControlHotWater);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "UserControlSizingMediumHotWater";
            this.Size = new System.Drawing.Size(672, 198);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlHotWater)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow6)).EndInit();
            this.ResumeLayout(false);

        }
        private void gridControlGas_Resize(object sender, EventArgs e)
        {
            if (sender is Xceed.Grid.GridControl)
            {
                Utils.ResizeGridColumns(sender as Xceed.Grid.GridControl, 0);
            }
        }
        #endregion

        #region IView Members

        #region Properties

        /// <summary>
        /// Assigning a sizing redraws nothing; the grid is filled only on the next Update.
        /// </summary>
        public Sizing Sizing
        {
            get { return (_currentSizing); }
            // No check is made here. Assigning null makes later Update calls do nothing until a
            // sizing is set again.
            set { _currentSizing = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Showing needs no work here; all content is written by Update.
        /// </summary>
        void IBaseView.Show(Target target)
        {
            // Do nothing
        }

        /// <summary>
        /// May be called from any thread; the work is always done on the UI thread.
        /// </summary>
        void IBaseView.Update(Target target)
        {
            // Invoke if needed
            if (InvokeRequired == false)
            {
                // With no sizing assigned the update is silently ignored and the grid keeps
                // whatever it showed before.
                if (_currentSizing != null)
                {
                    // The grid is refilled from scratch on every Update, so edits made elsewhere
                    // to the sizing's medium appear after the next Update.
                    PopulateForm();
                    return;
                }
            }
            else
            {
                // Invoke blocks until the UI thread has run Update again with the same target; on
                // that thread InvokeRequired is false, so the call goes through the branch above
                // instead of looping.
                this.Invoke(new TargetMethodInvoker(((IBaseView)this).Update), new object[] { target });
            }
        }

        /// <summary>
        /// This method is reached only from Update, on the UI thread, with _currentSizing non-null.
        /// The cast below throws InvalidCastException if the sizing's medium is not a HotWater, and
        /// no quantity is registered in that case.
        /// </summary>
        private void PopulateForm()
        {
            // Reference medium object
            HotWater medium = (HotWater)_currentSizing.Medium;

            // Name and formula are bound by property name to the value cells of the first two
            // rows. These rows get no unit registration, so their unit cells stay empty.
            StringBindingController.Bind(cellMediumName, medium, "Name");
            StringBindingController.Bind(cellValueFormula, medium, "Formula");

            // Each medium quantity is tied to its value cell and its unit cell, so a unit change
            // converts the shown number. The rows keep the grid order: k, Xg, Xl, h, h', r.
            unitController1.Register(cellValueK, cellUnitK, medium.k, null);
            // The names differ between medium and grid: medium.xd feeds the row labelled Xg, and
            // medium.xf feeds the row labelled Xl.
            unitController1.Register(cellValueXg, cellUnitXg, medium.xd, null);
            unitController1.Register(cellValueXl, cellUnitXl, medium.xf, null);
            unitController1.Register(cellValueH, cellUnitH, medium.h, null);
            unitController1.Register(cellValueH_, cellUnitH_, medium.h_, null);
            unitController1.Register(cellValueR, cellUnitR, medium.r, null);

            // The arguments are the comment cell (the column shown first), the field-name cell and
            // the symbol cell of one row. They overwrite the designer's default labels and
            // symbols.
            Utils.GetSymbolDesignationText(DesignationNumbers.e1000, cellvalueRow1column3, cellDesignationText, cellDesignationSymbol);
            // The designation numbers follow the row order, not numeric order. For example, e1004
            // is the formula row and comes before e1002, which is the k row.
            Utils.GetSymbolDesignationText(DesignationNumbers.e1004, cellvalueRow24column3, valueCell37, cellvalueRow24column2);
            Utils.GetSymbolDesignationText(DesignationNumbers.e1002, cellvalueRow4column3, cellvalueRow4Fieldname, cellLetterGasConstant);
            Utils.GetSymbolDesignationText(DesignationNumbers.e1010, cellvalueRow25column3, valueCell44, cellLetterMolecularMass);
            Utils.GetSymbolDesignationText(DesignationNumbers.e1011, cellvalueRow3column3, cellvalueRow3Fieldname, cellLetterCompressFactor);
            Utils.GetSymbolDesignationText(DesignationNumbers.e1012, cellvalueRow2column3, cellvalueRow2Fieldname, cellvalueRow2column2);
            Utils.GetSymbolDesignationText(DesignationNumbers.e1013, cellvalueRow5column3, cellEnthropyDesignation, cellvalueRow5column2);
            Utils.GetSymbolDesignationText(DesignationNumbers.e1014, cellvalueRow6column3, cellvalueRow6Fieldname, cellvalueRow6column2);

            // This has to run after the e1013 call above, because it appends the standard
            // condition (1 bar a, 99.6 °C, in the sizing's units) to the text that call writes
            // into this cell.
            cellEnthropyDesignation.Value = cellEnthropyDesignation.Value + " " + Pelvirel.Valvestar.Core.Utils.GetStandardPressureTemperature(1d, PressureUnit.bar_a, 99.6, TemperatureUnit.C, _currentSizing);

            // Each designation here must pair with the same third-column cell as in the
            // GetSymbolDesignationText calls above, so a row's comment and its designation stay on
            // one line.
            commentsController1.Register(DesignationNumbers.e1000, cellvalueRow1column3);
            // These pairs repeat the GetSymbolDesignationText pairs one for one, in the same row
            // order: e1000 to e1004 to e1002 to e1010 to e1011 to e1012 to e1013 to e1014.
            commentsController1.Register(DesignationNumbers.e1004, cellvalueRow24column3);
            commentsController1.Register(DesignationNumbers.e1002, cellvalueRow4column3);
            commentsController1.Register(DesignationNumbers.e1010, cellvalueRow25column3);
            commentsController1.Register(DesignationNumbers.e1011, cellvalueRow3column3);
            commentsController1.Register(DesignationNumbers.e1012, cellvalueRow2column3);
            commentsController1.Register(DesignationNumbers.e1013, cellvalueRow5column3);
            commentsController1.Register(DesignationNumbers.e1014, cellvalueRow6column3);

            // Runs last, once every comment cell is registered, so the Medium report section's
            // comments reach all eight rows.
            commentsController1.UpdateSizing(_currentSizing, ReportSectionsEnumeration.SizingMedium);
        }

        #endregion

        #endregion

        /// <summary>
        /// Wired to gridControlHotWater.Resize in InitializeComponent. It ignores sender and always
        /// resizes this control's own grid, so it acts only on that one grid.
        /// </summary>
        private void gridControlGas_Resize_1(object sender, EventArgs e)
        {
            // Keeps the column widths matched to the grid width whenever the control is resized.
            Utils.ResizeGridColumns(gridControlHotWater, 0, false);
        }
    }
}
