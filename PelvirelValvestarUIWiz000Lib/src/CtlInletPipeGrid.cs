/*
 * A WinForms user control that shows the inlet-pipe inputs of a wizard step as a fixed three-row
 * grid built from footer rows. PopulateData fills the prompt and label cells from designation
 * texts, pairs the value cells with inlet-line quantities through a unit controller, shows the
 * third row only for liquid media, and subscribes to the pipe-component list. UnBindData removes
 * those subscriptions and value-cell registrations. A single resize routine, used by the grid's
 * size events, by the component-list events and at the end of PopulateData, stretches the prompt
 * columns and then fits the grid height. The expected call order is construction, then
 * PopulateData, then UnBindData.
 */
namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Pelvirel.Valvestar.Core.Collections;
    using Pelvirel.Valvestar.Core.Units;
    using Pelvirel.Valvestar.UI.Components;
    using Xceed.Grid;
    using Pelvirel.Valvestar.Core;
    using Utils = Pelvirel.Valvestar.UI.Utils;
    using Pelvirel.Valvestar.Core.DAL;
    using Pelvirel.Valvestar.Core.DAL.Designations;
    using Pelvirel.Valvestar.Core.Pipes;
    using Pelvirel.Valvestar.Rules;
    using Pelvirel.Valvestar.UI.Wizard;

    /// <summary>
    /// Hidden from the designer toolbox. The grid's data row template has height 0, and the visible
    /// form is made of the three footer rows added to the grid.
    /// </summary>
    [ToolboxItem(false)]
    public class CtlInletPipeGrid : CtlWithProcessWizardData
    {
        // A Xceed.Grid.Column holds all its cells, and allows the user to perform
        // operations on column level.
        private Column columnPrompt01;
        private Column columnLabel01;
        /// <summary>
        /// The left value column is typed decimal, while the right value column, columnValue02, is
        /// typed string.
        /// </summary>
        private Column columnValue01;
        private Column columnUnit01;
        // A Xceed.Grid.DataRow is the actual "grid" of the grid, one is created for 
        // every row in the grid.
        private DataRow dataRowTemplate1;
        // A DataViewCells represents a visual representation of a value cell,
        // when it's display element is in the DataRow, or the FixedHeaderRow
        // or FooterRow
        private DataCell celldataRowTemplate1column2;
        private DataCell celldataRowTemplate1column3;
        private DataCell celldataRowTemplate1column4;
        private DataCell celldataRowTemplate1column5;
        // A Xceed.Grid.ColumnManagerRow is one of the elements that can be
        // added to the FixedHeaderRows or FooterRows Collectins. ColumnManagerRows
        // contain ColumnManagerCells, which can be used to modify individual column
        // properties. These are usually hidden by default.
        private ColumnManagerRow columnManagerRow1;
        private ColumnManagerCell cellcolumnManagerRow1column2;
        private ColumnManagerCell cellcolumnManagerRow1column3;
        private ColumnManagerCell cellcolumnManagerRow1column4;
        private ColumnManagerCell cellcolumnManagerRow1column5;
        // A Xceed.Grid.ValueCell is the basic element of data holding in the grid.
        // The types of data that can be held (and edited) by a grid are determined
        // by the cell type.
        private ValueCell cellPrompt_01_01;
        private ValueCell cellLabel_01_01;
        private ValueCell cellUnit_01_01;
        private ValueCell cellUnit_02_01;
        private GridControl gridInletPipe;
        private ValueCell cellValue_01_01;
        private ValueCell cellValue_02_01;
        private Column columnPrompt02;
        private ColumnManagerCell cellcolumnManagerRow1column6;
        private DataCell celldataRowTemplate1column6;
        private ValueCell cellPrompt_02_02;
        private ValueCell cellPrompt_01_02;
        private Column columnLabel02;
        private ColumnManagerCell cellcolumnManagerRow1column7;
        private DataCell celldataRowTemplate1column7;
        private ValueCell cellLabel_02_02;
        private ValueCell cellLabel_01_02;
        private Column columnValue02;
        private ColumnManagerCell cellcolumnManagerRow1column8;
        private DataCell celldataRowTemplate1column8;
        private ValueCell cellValue_02_02;
        private ValueCell cellValue_01_02;
        /// <summary>
        /// The gap column is added to the grid eighth but given VisibleIndex 4, so on screen it
        /// sits between the left and right groups of cells. Its cell in every one of the three rows
        /// is hidden.
        /// </summary>
        private Column columnGap;
        private ColumnManagerCell cellcolumnManagerRow1column9;
        private DataCell celldataRowTemplate1column9;
        private ValueCell cellGap_02;
        private ValueCell cellGap_01;
        private ValueCell cellPrompt_02_01;
        private ValueCell cellLabel_02_01;
        /// <summary>
        /// Each row has nine cells. The left quantity uses column2 to column5 (prompt, label,
        /// value, unit). The right quantity uses column6 to column8, with its unit in column1. In
        /// the cell names, the first number is the row and the second is the group.
        /// </summary>
        private ValueRow row01;
        private ValueRow row02;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private Container components = null;
        /// <summary>
        /// Unlike rows one and two, row three keeps CanBeSelected and does not set
        /// FitHeightToEditors. Its right-group prompt, label, value and gap cells are hidden.
        /// </summary>
        private ValueRow row03;
        private ValueCell cellPrompt_03_01;
        private ValueCell cellLabel_03_01;
        private ValueCell cellValue_03_01;
        private ValueCell cellUnit_03_01;
        private ValueCell cellPrompt_03_02;
        private ValueCell cellLabel_03_02;
        private ValueCell cellValue_03_02;
        private ValueCell cellGap_03;
        private Column columnUnit02;
        private DataCell celldataRowTemplate1column1;
        private ColumnManagerCell cellcolumnManagerRow1column1;
        /// <summary>
        /// Of the right-group unit cells, cellUnit_02_02 is the only editable one. It is paired
        /// with the allowable pressure loss value in PopulateData. The roughness unit cell stays
        /// read-only and is never registered.
        /// </summary>
        private ValueCell cellUnit_01_02;
        private ValueCell cellUnit_02_02;
        private ValueCell cellUnit_03_02;
        /// <summary>
        /// Created in the constructor after the designer cells exist. It holds the value and unit
        /// cell pairs registered by PopulateData until UnBindData unregisters them.
        /// </summary>
        private XceedGridUnitController _unitController;
        /// <summary>
        /// Null until PopulateData accepts Wiz000 data. UnBindData uses it to reach the same inlet
        /// line's component list.
        /// </summary>
        private Wiz000WizardData _wizardData;

        /// <summary>
        /// The grid and its cells belong to the Controls collection and are disposed by the base
        /// class. Only the designer container is disposed here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            // Runs whether or not disposing is true, so the base control releases its own
            // resources on both paths.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridInletPipe = new GridControl();
            this.columnPrompt01 = new Column();
            this.columnLabel01 = new Column();
            this.columnValue01 = new Column();
            this.columnUnit01 = new Column();
            this.columnPrompt02 = new Column();
            this.columnLabel02 = new Column();
            this.columnValue02 = new Column();
            this.columnGap = new Column();
            this.columnUnit02 = new Column();
            this.dataRowTemplate1 = new DataRow();
            this.celldataRowTemplate1column2 = new DataCell();
            this.celldataRowTemplate1column3 = new DataCell();
            this.celldataRowTemplate1column4 = new DataCell();
            this.celldataRowTemplate1column5 = new DataCell();
            this.celldataRowTemplate1column6 = new DataCell();
            this.celldataRowTemplate1column7 = new DataCell();
            this.celldataRowTemplate1column8 = new DataCell();
            this.celldataRowTemplate1column9 = new DataCell();
            this.celldataRowTemplate1column1 = new DataCell();
            this.columnManagerRow1 = new ColumnManagerRow();
            this.cellcolumnManagerRow1column2 = new ColumnManagerCell();
            this.cellcolumnManagerRow1column3 = new ColumnManagerCell();
            this.cellcolumnManagerRow1column4 = new ColumnManagerCell();
            this.cellcolumnManagerRow1column5 = new ColumnManagerCell();
            this.cellcolumnManagerRow1column6 = new ColumnManagerCell();
            this.cellcolumnManagerRow1column7 = new ColumnManagerCell();
            this.cellcolumnManagerRow1column8 = new ColumnManagerCell();
            this.cellcolumnManagerRow1column9 = new ColumnManagerCell();
            this.cellcolumnManagerRow1column1 = new ColumnManagerCell();
            this.row01 = new ValueRow();
            this.cellPrompt_01_01 = new ValueCell();
            this.cellLabel_01_01 = new ValueCell();
            this.cellValue_01_01 = new ValueCell();
            this.cellUnit_01_01 = new ValueCell();
            this.cellPrompt_01_02 = new ValueCell();
            this.cellLabel_01_02 = new ValueCell();
            this.cellValue_01_02 = new ValueCell();
            this.cellGap_01 = new ValueCell();
            this.cellUnit_01_02 = new ValueCell();
            this.row02 = new ValueRow();
            this.cellPrompt_02_01 = new ValueCell();
            this.cellLabel_02_01 = new ValueCell();
            this.cellValue_02_01 = new ValueCell();
            this.cellUnit_02_01 = new ValueCell();
            this.cellPrompt_02_02 = new ValueCell();
            this.cellLabel_02_02 = new ValueCell();
            this.cellValue_02_02 = new ValueCell();
            this.cellGap_02 = new ValueCell();
            this.cellUnit_02_02 = new ValueCell();
            this.row03 = new ValueRow();
            this.cellPrompt_03_01 = new ValueCell();
            this.cellLabel_03_01 = new ValueCell();
            this.cellValue_03_01 = new ValueCell();
            this.cellUnit_03_01 = new ValueCell();
            this.cellPrompt_03_02 = new ValueCell();
            this.cellLabel_03_02 = new ValueCell();
            this.cellValue_03_02 = new ValueCell();
            this.cellGap_03 = new ValueCell();
            this.cellUnit_03_02 = new ValueCell();
            ((ISupportInitialize)(this.gridInletPipe)).BeginInit();
            ((ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
            ((ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            ((ISupportInitialize)(this.row01)).BeginInit();
            ((ISupportInitialize)(this.row02)).BeginInit();
            ((ISupportInitialize)(this.row03)).BeginInit();
            this.SuspendLayout();
            // 
            // gridInletPipe
            // 
            this.gridInletPipe.BackColor = SystemColors.Control;
            this.gridInletPipe.BorderStyle = BorderStyle.FixedSingle;
            this.gridInletPipe.Columns.Add(this.columnPrompt01);
            this.gridInletPipe.Columns.Add(this.columnLabel01);
            this.gridInletPipe.Columns.Add(this.columnValue01);
            this.gridInletPipe.Columns.Add(this.columnUnit01);
            this.gridInletPipe.Columns.Add(this.columnPrompt02);
            this.gridInletPipe.Columns.Add(this.columnLabel02);
            this.gridInletPipe.Columns.Add(this.columnValue02);
            this.gridInletPipe.Columns.Add(this.columnGap);
            this.gridInletPipe.Columns.Add(this.columnUnit02);
            this.gridInletPipe.DataRowTemplate = this.dataRowTemplate1;
            this.gridInletPipe.Dock = DockStyle.Top;
            this.gridInletPipe.FixedColumnSplitter.Visible = false;
            this.gridInletPipe.FixedHeaderRows.Add(this.columnManagerRow1);
            this.gridInletPipe.FooterRows.Add(this.row01);
            this.gridInletPipe.FooterRows.Add(this.row02);
            this.gridInletPipe.FooterRows.Add(this.row03);
            this.gridInletPipe.Location = new Point(0, 0);
            this.gridInletPipe.Margin = new Padding(0);
            this.gridInletPipe.Name = "gridInletPipe";
            this.gridInletPipe.RowSelectorPane.Visible = false;
            this.gridInletPipe.SelectionMode = SelectionMode.None;
            this.gridInletPipe.SingleClickEdit = true;
            this.gridInletPipe.Size = new Size(300, 50);
            this.gridInletPipe.TabIndex = 1;
            this.gridInletPipe.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.gridInletPipe.Resize += new EventHandler(this.gridInletPipe_Resize);
            this.gridInletPipe.ClientSizeChanged += new EventHandler(this.gridInletPipe_Resize);
            // 
            // columnPrompt01
            // 
            this.columnPrompt01.ReadOnly = true;
            this.columnPrompt01.SortDirection = SortDirection.None;
            this.columnPrompt01.VisibleIndex = 0;
            this.columnPrompt01.Width = 100;
            this.columnPrompt01.Initialize("column2", typeof(string));
            // 
            // columnLabel01
            // 
            this.columnLabel01.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.columnLabel01.ReadOnly = true;
            this.columnLabel01.SortDirection = SortDirection.None;
            this.columnLabel01.VisibleIndex = 1;
            this.columnLabel01.Width = 40;
            this.columnLabel01.Initialize("column3", typeof(string));
            // 
            // columnValue01
            // 
            this.columnValue01.SortDirection = SortDirection.None;
            this.columnValue01.VisibleIndex = 2;
            this.columnValue01.Width = 50;
            this.columnValue01.Initialize("column4", typeof(decimal));
            // 
            // columnUnit01
            // 
            this.columnUnit01.SortDirection = SortDirection.None;
            this.columnUnit01.VisibleIndex = 3;
            this.columnUnit01.Width = 60;
            this.columnUnit01.Initialize("column5", typeof(string));
            // 
            // columnPrompt02
            // 
            this.columnPrompt02.VisibleIndex = 5;
            this.columnPrompt02.Width = 100;
            this.columnPrompt02.Initialize("column6", typeof(string));
            // 
            // columnLabel02
            // 
            this.columnLabel02.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.columnLabel02.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.columnLabel02.VisibleIndex = 6;
            this.columnLabel02.Width = 40;
            this.columnLabel02.Initialize("column7", typeof(string));
            // 
            // columnValue02
            // 
            this.columnValue02.VisibleIndex = 7;
            this.columnValue02.Width = 50;
            this.columnValue02.Initialize("column8", typeof(string));
            // 
            // columnGap
            // 
            this.columnGap.VisibleIndex = 4;
            this.columnGap.Width = 5;
            this.columnGap.Initialize("column9", typeof(string));
            // 
            // columnUnit02
            // 
            this.columnUnit02.VisibleIndex = 8;
            this.columnUnit02.Width = 45;
            this.columnUnit02.Initialize("column1", typeof(string));
            // 
            // dataRowTemplate1
            // 
            this.dataRowTemplate1.BackColor = SystemColors.Window;
            this.dataRowTemplate1.CanBeSelected = false;
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column2);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column3);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column4);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column5);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column6);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column7);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column8);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column9);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
            this.dataRowTemplate1.FitHeightToEditors = true;
            this.dataRowTemplate1.Height = 0;
            // 
            // celldataRowTemplate1column2
            // 
            this.celldataRowTemplate1column2.CanBeCurrent = false;
            this.celldataRowTemplate1column2.ReadOnly = true;
            this.celldataRowTemplate1column2.Initialize("column2");
            // 
            // celldataRowTemplate1column3
            // 
            this.celldataRowTemplate1column3.CanBeCurrent = false;
            this.celldataRowTemplate1column3.ReadOnly = true;
            this.celldataRowTemplate1column3.Initialize("column3");
            // 
            // celldataRowTemplate1column4
            // 
            this.celldataRowTemplate1column4.Initialize("column4");
            // 
            // celldataRowTemplate1column5
            // 
            this.celldataRowTemplate1column5.Initialize("column5");
            // 
            // celldataRowTemplate1column6
            // 
            this.celldataRowTemplate1column6.CanBeCurrent = false;
            this.celldataRowTemplate1column6.ReadOnly = true;
            this.celldataRowTemplate1column6.Initialize("column6");
            // 
            // celldataRowTemplate1column7
            // 
            this.celldataRowTemplate1column7.CanBeCurrent = false;
            this.celldataRowTemplate1column7.ReadOnly = true;
            this.celldataRowTemplate1column7.Initialize("column7");
            // 
            // celldataRowTemplate1column8
            // 
            this.celldataRowTemplate1column8.Initialize("column8");
            // 
            // celldataRowTemplate1column9
            // 
            this.celldataRowTemplate1column9.CanBeCurrent = false;
            this.celldataRowTemplate1column9.ReadOnly = true;
            this.celldataRowTemplate1column9.Initialize("column9");
            // 
            // celldataRowTemplate1column1
            // 
            this.celldataRowTemplate1column1.Initialize("column1");
            // 
            // columnManagerRow1
            // 
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column2);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column3);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column4);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column5);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column6);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column7);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column8);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column9);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
            this.columnManagerRow1.Height = 0;
            this.columnManagerRow1.Visible = false;
            // 
            // cellcolumnManagerRow1column2
            // 
            this.cellcolumnManagerRow1column2.Initialize("column2");
            // 
            // cellcolumnManagerRow1column3
            // 
            this.cellcolumnManagerRow1column3.Initialize("column3");
            // 
            // cellcolumnManagerRow1column4
            // 
            this.cellcolumnManagerRow1column4.Initialize("column4");
            // 
            // cellcolumnManagerRow1column5
            // 
            this.cellcolumnManagerRow1column5.Initialize("column5");
            // 
            // cellcolumnManagerRow1column6
            // 
            this.cellcolumnManagerRow1column6.Initialize("column6");
            // 
            // cellcolumnManagerRow1column7
            // 
            this.cellcolumnManagerRow1column7.Initialize("column7");
            // 
            // cellcolumnManagerRow1column8
            // 
            this.cellcolumnManagerRow1column8.Initialize("column8");
            // 
            // cellcolumnManagerRow1column9
            // 
            this.cellcolumnManagerRow1column9.Initialize("column9");
            // 
            // cellcolumnManagerRow1column1
            // 
            this.cellcolumnManagerRow1column1.Initialize("column1");
            // 
            // row01
            // 
            this.row01.AutoHeightMode = Xceed.Grid.AutoHeightMode.Row;
            this.row01.BackColor = SystemColors.Window;
            this.row01.CanBeSelected = false;
            this.row01.Cells.Add(this.cellPrompt_01_01);
            this.row01.Cells.Add(this.cellLabel_01_01);
            this.row01.Cells.Add(this.cellValue_01_01);
            this.row01.Cells.Add(this.cellUnit_01_01);
            this.row01.Cells.Add(this.cellPrompt_01_02);
            this.row01.Cells.Add(this.cellLabel_01_02);
            this.row01.Cells.Add(this.cellValue_01_02);
            this.row01.Cells.Add(this.cellGap_01);
            this.row01.Cells.Add(this.cellUnit_01_02);
            this.row01.FitHeightToEditors = true;
            this.row01.MinHeight = 21;
            // 
            // cellPrompt_01_01
            // 
            this.cellPrompt_01_01.CanBeCurrent = false;
            this.cellPrompt_01_01.ReadOnly = true;
            this.cellPrompt_01_01.Value = "Length";
            this.cellPrompt_01_01.Initialize("column2");
            // 
            // cellLabel_01_01
            // 
            this.cellLabel_01_01.CanBeCurrent = false;
            this.cellLabel_01_01.ReadOnly = true;
            this.cellLabel_01_01.Value = "L";
            this.cellLabel_01_01.Initialize("column3");
            // 
            // cellValue_01_01
            // 
            this.cellValue_01_01.CanBeCurrent = true;
            this.cellValue_01_01.ReadOnly = false;
            this.cellValue_01_01.Initialize("column4");
            // 
            // cellUnit_01_01
            // 
            this.cellUnit_01_01.Initialize("column5");
            // 
            // cellPrompt_01_02
            // 
            this.cellPrompt_01_02.CanBeCurrent = false;
            this.cellPrompt_01_02.ReadOnly = true;
            this.cellPrompt_01_02.Value = "Pipe roughness";
            this.cellPrompt_01_02.Initialize("column6");
            // 
            // cellLabel_01_02
            // 
            this.cellLabel_01_02.CanBeCurrent = false;
            this.cellLabel_01_02.ReadOnly = true;
            this.cellLabel_01_02.Value = "K";
            this.cellLabel_01_02.Initialize("column7");
            // 
            // cellValue_01_02
            // 
            this.cellValue_01_02.Initialize("column8");
            // 
            // cellGap_01
            // 
            this.cellGap_01.CanBeCurrent = false;
            this.cellGap_01.ReadOnly = true;
            this.cellGap_01.Visible = false;
            this.cellGap_01.Initialize("column9");
            // 
            // cellUnit_01_02
            // 
            this.cellUnit_01_02.CanBeCurrent = false;
            this.cellUnit_01_02.ReadOnly = true;
            this.cellUnit_01_02.Initialize("column1");
            // 
            // row02
            // 
            this.row02.AutoHeightMode = Xceed.Grid.AutoHeightMode.Row;
            this.row02.BackColor = SystemColors.Window;
            this.row02.CanBeSelected = false;
            this.row02.Cells.Add(this.cellPrompt_02_01);
            this.row02.Cells.Add(this.cellLabel_02_01);
            this.row02.Cells.Add(this.cellValue_02_01);
            this.row02.Cells.Add(this.cellUnit_02_01);
            this.row02.Cells.Add(this.cellPrompt_02_02);
            this.row02.Cells.Add(this.cellLabel_02_02);
            this.row02.Cells.Add(this.cellValue_02_02);
            this.row02.Cells.Add(this.cellGap_02);
            this.row02.Cells.Add(this.cellUnit_02_02);
            this.row02.FitHeightToEditors = true;
            this.row02.MinHeight = 21;
            // 
            // cellPrompt_02_01
            // 
            this.cellPrompt_02_01.CanBeCurrent = false;
            this.cellPrompt_02_01.ReadOnly = true;
            this.cellPrompt_02_01.Value = "Inner diameter";
            this.cellPrompt_02_01.Initialize("column2");
            // 
            // cellLabel_02_01
            // 
            this.cellLabel_02_01.CanBeCurrent = false;
            this.cellLabel_02_01.ReadOnly = true;
            this.cellLabel_02_01.Value = "D";
            this.cellLabel_02_01.Initialize("column3");
            // 
            // cellValue_02_01
            // 
            this.cellValue_02_01.Initialize("column4");
            // 
            // cellUnit_02_01
            // 
            this.cellUnit_02_01.Initialize("column5");
            // 
            // cellPrompt_02_02
            // 
            this.cellPrompt_02_02.CanBeCurrent = false;
            this.cellPrompt_02_02.ReadOnly = true;
            this.cellPrompt_02_02.Value = "Allowable pressure loss";
            this.cellPrompt_02_02.Initialize("column6");
            // 
            // cellLabel_02_02
            // 
            this.cellLabel_02_02.CanBeCurrent = false;
            this.cellLabel_02_02.ReadOnly = true;
            this.cellLabel_02_02.Initialize("column7");
            // 
            // cellValue_02_02
            // 
            this.cellValue_02_02.Initialize("column8");
            // 
            // cellGap_02
            // 
            this.cellGap_02.CanBeCurrent = false;
            this.cellGap_02.ReadOnly = true;
            this.cellGap_02.Visible = false;
            this.cellGap_02.Initialize("column9");
            // 
            // cellUnit_02_02
            // 
            this.cellUnit_02_02.CanBeCurrent = true;
            this.cellUnit_02_02.ReadOnly = false;
            this.cellUnit_02_02.Initialize("column1");
            // 
            // row03
            // 
            this.row03.AutoHeightMode = Xceed.Grid.AutoHeightMode.Row;
            this.row03.BackColor = SystemColors.Window;
            this.row03.Cells.Add(this.cellPrompt_03_01);
            this.row03.Cells.Add(this.cellLabel_03_01);
            this.row03.Cells.Add(this.cellValue_03_01);
            this.row03.Cells.Add(this.cellUnit_03_01);
            this.row03.Cells.Add(this.cellPrompt_03_02);
            this.row03.Cells.Add(this.cellLabel_03_02);
            this.row03.Cells.Add(this.cellValue_03_02);
            this.row03.Cells.Add(this.cellGap_03);
            this.row03.Cells.Add(this.cellUnit_03_02);
            this.row03.MinHeight = 21;
            // 
            // cellPrompt_03_01
            // 
            this.cellPrompt_03_01.Value = "Distance valve seat to liquid level (above tank)";
            this.cellPrompt_03_01.Initialize("column2");
            // 
            // cellLabel_03_01
            // 
            this.cellLabel_03_01.Value = "H";
            this.cellLabel_03_01.Initialize("column3");
            // 
            // cellValue_03_01
            // 
            this.cellValue_03_01.Initialize("column4");
            // 
            // cellUnit_03_01
            // 
            this.cellUnit_03_01.Initialize("column5");
            // 
            // cellPrompt_03_02
            // 
            this.cellPrompt_03_02.Visible = false;
            this.cellPrompt_03_02.Initialize("column6");
            // 
            // cellLabel_03_02
            // 
            this.cellLabel_03_02.Visible = false;
            this.cellLabel_03_02.Initialize("column7");
            // 
            // cellValue_03_02
            // 
            this.cellValue_03_02.Visible = false;
            this.cellValue_03_02.Initialize("column8");
            // 
            // cellGap_03
            // 
            this.cellGap_03.Visible = false;
            this.cellGap_03.Initialize("column9");
            // 
            // cellUnit_03_02
            // 
            this.cellUnit_03_02.CanBeCurrent = false;
            this.cellUnit_03_02.ReadOnly = true;
            this.cellUnit_03_02.Initialize("column1");
            // 
            // CtlInletPipeGrid
            // 
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.gridInletPipe);
            this.MinimumSize = new Size(300, 35);
            this.Name = "CtlInletPipeGrid";
            this.Size = new Size(300, 50);
            ((ISupportInitialize)(this.gridInletPipe)).EndInit();
            ((ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((ISupportInitialize)(this.columnManagerRow1)).EndInit();
            ((ISupportInitialize)(this.row01)).EndInit();
            ((ISupportInitialize)(this.row02)).EndInit();
            ((ISupportInitialize)(this.row03)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        
        /// <summary>
        /// Construction binds no data. Until PopulateData runs, the grid shows the designer
        /// defaults such as the "Length" prompt.
        /// </summary>
        public CtlInletPipeGrid()
        {
            // The Xceed components have to be registered before InitializeComponent creates any
            // grid objects.
            Utils.RegisterXceedComponents();

            InitializeComponent();
            // The unit controller is created after the designer cells exist and stays empty until
            // PopulateData registers value/unit cell pairs.
            _unitController = new XceedGridUnitController();
        }

        #region IProcessWizardData implementation

        public override void PopulateData(IWizardData wizardData)
        {
            // Data of any other wizard type is ignored, leaving the previous bindings and
            // _wizardData untouched.
            if ((wizardData != null) && (wizardData is Wiz000WizardData))
            {
                // Kept for later calls. UnBindData uses it to detach from this wizard's inlet-line
                // component list.
                _wizardData = (Wiz000WizardData)wizardData;
                // Designation pipe length
                Utils.GetSymbolDesignationText(DesignationNumbers.LdbPipeLength, null, cellPrompt_01_01, 
                    cellLabel_01_01, _wizardData.Sizing);
                // Pairs the length value cell with its unit cell and the inlet line's Length
                // quantity. The roughness, pressure-loss and liquid-level cells below follow the
                // same pattern.
                _unitController.Register(cellValue_01_01, cellUnit_01_01, _wizardData.Sizing.InletLine.Length, null);
                // Designation roughness
                Utils.GetSymbolDesignationText(DesignationNumbers.LdbPipeRoughness, null, cellPrompt_01_02, 
                    cellLabel_01_02, _wizardData.Sizing);
                // Roughness gets no unit cell, so it is shown without unit switching.
                _unitController.Register(cellValue_01_02, null, _wizardData.Sizing.InletLine.Roughness, null);
                // Designation inner diameter
                cellPrompt_02_01.Visible = false;
                // Together with the prompt cell hidden just above, the whole inner-diameter group
                // is hidden for every medium. Row two therefore shows only the allowable pressure
                // loss on its right side.
                cellLabel_02_01.Visible = false;
                cellValue_02_01.Visible = false;
                cellUnit_02_01.Visible = false;
                // Designation allowable pressure loss
                Utils.GetSymbolDesignationText(DesignationNumbers.LdbPipeAllowablePressureLossInlet, null, 
                    cellPrompt_02_02, null, _wizardData.Sizing);
                // The label argument above was null, so cellLabel_02_02 keeps its designer state,
                // which has no value.
                _unitController.Register(cellValue_02_02, cellUnit_02_02, 
                    _wizardData.Sizing.InletLine.AllowablePressureLoss, null);
                // Designation distance valve seat to liquid level
                if (MediumType.Liquid == _wizardData.Sizing.MediumType)
                {
                    // The row's visibility is set on both branches, so a repopulated control
                    // follows the current medium type. The liquid-level cell is registered only on
                    // the liquid branch.
                    row03.Visible = true;
                    Utils.GetSymbolDesignationText(DesignationNumbers.ValveSeatLiquidLevelDifference, null, 
                        cellPrompt_03_01, cellLabel_03_01, _wizardData.Sizing);
                    _unitController.Register(cellValue_03_01, cellUnit_03_01, _wizardData.Sizing.InletLine.H, null);
                } else {
                    row03.Visible = false;
                }
                // Register for changes in pipe components
                _wizardData.Sizing.InletLine.PipeComponents.Cleared -= PipeComponents_Cleared;
                _wizardData.Sizing.InletLine.PipeComponents.Inserted -= PipeComponents_Changed;
                _wizardData.Sizing.InletLine.PipeComponents.Removed -= PipeComponents_Changed;
                // Removing each handler before adding it keeps it attached once when PopulateData
                // runs again on the same component list.
                _wizardData.Sizing.InletLine.PipeComponents.Cleared += PipeComponents_Cleared;
                _wizardData.Sizing.InletLine.PipeComponents.Inserted += PipeComponents_Changed;
                _wizardData.Sizing.InletLine.PipeComponents.Removed += PipeComponents_Changed;
                // Call resize function to fit the grid optimally.
                gridInletPipe_Resize(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Clearing the components changes the grid's contents just as inserts and removals do, so
        /// the grid is resized here as well.
        /// </summary>
        private void PipeComponents_Cleared()
        {
            gridInletPipe_Resize(this, EventArgs.Empty);
        }

        /// <summary>
        /// The index and value of the changed component are not used; any change simply refits the
        /// grid.
        /// </summary>
        private void PipeComponents_Changed(int index, object value)
        {
            gridInletPipe_Resize(this, EventArgs.Empty);
        }

        public override void UnBindData()
        {
            // Only data accepted by PopulateData gets subscriptions and unit registrations, so a
            // control that was never populated has nothing to release.
            if (_wizardData != null)
            {
                // These are the same three events subscribed in PopulateData, so each removal
                // matches one subscription.
                _wizardData.Sizing.InletLine.PipeComponents.Cleared -= PipeComponents_Cleared;
                _wizardData.Sizing.InletLine.PipeComponents.Inserted -= PipeComponents_Changed;
                _wizardData.Sizing.InletLine.PipeComponents.Removed -= PipeComponents_Changed;
                // Unregisters exactly the four value cells registered in PopulateData.
                // Unregistering the liquid-level cell is harmless for non-liquid media even though
                // it was never registered there.
                _unitController.UnRegisterByValueCell(cellValue_01_01);
                _unitController.UnRegisterByValueCell(cellValue_01_02);
                _unitController.UnRegisterByValueCell(cellValue_02_02);
                _unitController.UnRegisterByValueCell(cellValue_03_01);
            }
		}

		#endregion

		/// <summary>
		/// Shared by the grid's Resize and ClientSizeChanged events and by every pipe-component
		/// change. The column widths are recalculated before the height, so the height reflects the
		/// new column layout.
		/// </summary>
		private void gridInletPipe_Resize(object sender, EventArgs e)
		{
			// The two prompt columns are passed as the columns to stretch, so the value and unit
			// columns keep their designer widths.
			Utils.ResizeGridColumns(gridInletPipe, columnPrompt01.VisibleIndex, columnPrompt02.VisibleIndex);
			// The grid is docked at the top and the control auto-sizes in GrowAndShrink mode. The
			// height set here is therefore what the control grows or shrinks to fit.
			Utils.SetActualGridHeight(gridInletPipe);
		}
	}
}
