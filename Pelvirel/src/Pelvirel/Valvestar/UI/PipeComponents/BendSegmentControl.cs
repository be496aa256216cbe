/*
 * Shows a Bend's properties in an Xceed grid whose visible content is three footer rows; the
 * header row and data template row are hidden. The public constructor reads the localized prompt
 * and symbol texts into string fields. Initialize then copies them into read-only cells and hands
 * each value/unit cell pair, with the matching Bend property, to a single unit controller. Any
 * change in the grid's size recomputes column widths and grid height. Construction must come
 * before Initialize, and the designer-built cells must exist before either uses them.
 */
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Pipes;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid;

namespace Pelvirel.Valvestar.UI.PipeComponents
{
    /// <summary>
    /// Editor for one Bend, laid out in three footer rows. Each row holds two
    /// prompt/symbol/value/unit groups split by a gap column. Row 1 holds radius and angle, row 2
    /// holds inner diameter and zeta, and row 3 holds roughness, with its right-hand group hidden.
    /// </summary>
    public class BendSegmentControl : UserControl
    {
        /// <summary>
        /// Set only by Initialize.
        /// </summary>
        Bend _pipeComponent;

        /// <summary>
        /// Prompt and symbol texts are held here between the constructor and Initialize, so a
        /// repeated Initialize call writes the same texts without reading the resources again.
        /// </summary>
        string _radius_Prompt;
        string _radius_Label;
        string _angle_Prompt;
        string _angle_Label;
        string _innerDiameter_Prompt;
        string _innerDiameter_Label;
        string _zeta_Prompt;
        string _zeta_Label;
        string _roughness_Prompt;
        string _roughness_Label;

        /// <summary>
        /// Created in the public constructor; all five value/unit cell pairs are passed to it by
        /// Initialize.
        /// </summary>
        Components.XceedGridUnitController _unitController;
        /// <summary>
        /// Read only in the constructor, for its ParentSizing.Standard.
        /// </summary>
        OutletLine _line;

        /// <summary>
        /// This does not call InitializeComponent, so every grid field stays null if an instance is
        /// built through it.
        /// </summary>
        BendSegmentControl()
        {           
        }

        /// <summary>
        /// line and its ParentSizing must be non-null, since they are dereferenced for the
        /// roughness texts.
        /// </summary>
        public BendSegmentControl(OutletLine line)
        {
            // This runs before InitializeComponent creates any Xceed grid objects.
            UI.Utils.RegisterXceedComponents();

            // The cell fields used by Initialize are created here, so this call must stay before
            // any use of them.
            InitializeComponent();
            // Must be assigned before the roughness lookups below, which dereference it.
            _line = line;            

            // The culture is taken once, from the thread that constructs the control.
            var lang = System.Threading.Thread.CurrentThread.CurrentUICulture.LCID;
            _unitController = new UI.Components.XceedGridUnitController();

            // Each property has a prompt for the prompt column and a symbol (Label) for the
            // narrow, centred column next to it.
            _radius_Prompt = Utils.GetResourceString("PipeComponent.Radius_Prompt");
            _radius_Label = Utils.GetResourceString("PipeComponent.Radius_Label");

            _angle_Prompt = Utils.GetResourceString("PipeComponent.Angle_Prompt");
            _angle_Label = Utils.GetResourceString("PipeComponent.Angle_Label");

            _innerDiameter_Prompt = Utils.GetResourceString("PipeComponent.InnerDiameter_Prompt");
            _innerDiameter_Label = Utils.GetResourceString("PipeComponent.InnerDiameter_Label");

            _zeta_Prompt = Utils.GetResourceString("PipeComponent.Zeta_Prompt");
            _zeta_Label = Utils.GetResourceString("PipeComponent.Zeta_Label");

            // Unlike the other texts, the roughness prompt and symbol come from the designation
            // tables. They are keyed on the line's sizing standard and the UI culture. A later
            // change of standard or culture is not picked up, because they are read only here.
            _roughness_Prompt = Core.DAL.Designations.Designations.GetDesignationText(_line.ParentSizing.Standard, lang, Core.DAL.Designations.DesignationNumbers.Equivalent_pipe_roughness_Outlet);
            _roughness_Label = Core.DAL.Designations.Designations.GetDesignationSymbol(_line.ParentSizing.Standard, lang, Core.DAL.Designations.DesignationNumbers.Equivalent_pipe_roughness_Outlet);
        }

        /// <summary>
        /// Must be called after construction and before the grid is used. Until then the cells are
        /// empty and _pipeComponent is null. Each call registers the value and unit cells with
        /// _unitController again.
        /// </summary>
        public void Initialize(Bend pipeComponent)
        {
            // A null argument throws at the first Register call, because each call reads a
            // property through this field.
            _pipeComponent = pipeComponent;

            this.cellRadius_Prompt.Value = _radius_Prompt;
            this.cellRadius_Label.Value = _radius_Label;
            // The registration order differs from the visual order (radius, inner diameter, angle,
            // zeta, roughness). The order of these calls does not change the layout, which is
            // fixed by the row cell lists.
            _unitController.Register(cellRadius_Value, cellRadius_Unit, _pipeComponent.Radius);

            this.cellInnerDiameter_Prompt.Value = _innerDiameter_Prompt;
            this.cellInnerDiameter_Label.Value = _innerDiameter_Label;
            _unitController.Register(cellInnerDiameter_Value, cellInnerDiameter_Unit, _pipeComponent.InnerDiameter);

            this.cellAngle_Prompt.Value = _angle_Prompt;
            this.cellAngle_Label.Value = _angle_Label;
            _unitController.Register(cellAngle_Value, cellAngle_Unit, _pipeComponent.Angle);

            this.cellZeta_Prompt.Value = _zeta_Prompt;
            this.cellZeta_Label.Value = _zeta_Label;
            // The cast makes the lookup use the Zeta member as PipeComponent declares it, rather
            // than any member of that name that Bend itself declares. Unlike the other unit cells,
            // cellZeta_Unit is read-only and cannot become current.
            _unitController.Register(cellZeta_Value, cellZeta_Unit, ((PipeComponent)_pipeComponent).Zeta);

            this.cellRoughness_Prompt.Value = _roughness_Prompt;
            this.cellRoughness_Label.Value = _roughness_Label;
            // Row 3's right-hand cells are hidden, so roughness is the only editable pair in that
            // row.
            _unitController.Register(cellRoughness_Value, cellRoughness_Unit, _pipeComponent.Roughness);

        }

        /// <summary>
        /// Wired to grid.Resize in InitializeComponent, so every size change of the grid redoes the
        /// column and height layout.
        /// </summary>
        private void grid_Resize(object sender, EventArgs e)
        {
            ResizeGrid();
        }

        /// <summary>
        /// Column widths are adjusted first and the grid height second.
        /// </summary>
        private void ResizeGrid()
        {
            // The prompt columns are passed by their current VisibleIndex, so moving a column
            // keeps this call consistent.
            UI.Utils.ResizeGridColumns(grid, columnPrompt_Left.VisibleIndex, columnPrompt_Right.VisibleIndex);
            UI.Utils.SetActualGridHeight(grid);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // components is disposed only when disposing is true, which is the usual pattern
                // for managed resources.
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grid = new Xceed.Grid.GridControl();
            this.columnPrompt_Left = new Xceed.Grid.Column();
            this.columnLabel_Left = new Xceed.Grid.Column();
            this.columnValue_Left = new Xceed.Grid.Column();
            this.columnUnit_Left = new Xceed.Grid.Column();
            this.columnGap = new Xceed.Grid.Column();
            this.columnPrompt_Right = new Xceed.Grid.Column();
            this.columnLabel_Right = new Xceed.Grid.Column();
            this.columnValue_Right = new Xceed.Grid.Column();
            this.columnUnit_Right = new Xceed.Grid.Column();
            this.dataRowTemplate1 = new Xceed.Grid.DataRow();
            this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column2 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column3 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column4 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column5 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column6 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column7 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column8 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column9 = new Xceed.Grid.DataCell();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column2 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column3 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column4 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column5 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column6 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column7 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column8 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column9 = new Xceed.Grid.ColumnManagerCell();
            this.row1 = new Xceed.Grid.ValueRow();
            this.cellRadius_Prompt = new Xceed.Grid.ValueCell();
            this.cellRadius_Label = new Xceed.Grid.ValueCell();
            this.cellRadius_Value = new Xceed.Grid.ValueCell();
            this.cellRadius_Unit = new Xceed.Grid.ValueCell();
            this.cellRow1_Gap = new Xceed.Grid.ValueCell();
            this.cellAngle_Prompt = new Xceed.Grid.ValueCell();
            this.cellAngle_Label = new Xceed.Grid.ValueCell();
            this.cellAngle_Value = new Xceed.Grid.ValueCell();
            this.cellAngle_Unit = new Xceed.Grid.ValueCell();
            this.row2 = new Xceed.Grid.ValueRow();
            this.cellInnerDiameter_Prompt = new Xceed.Grid.ValueCell();
            this.cellInnerDiameter_Label = new Xceed.Grid.ValueCell();
            this.cellInnerDiameter_Value = new Xceed.Grid.ValueCell();
            this.cellInnerDiameter_Unit = new Xceed.Grid.ValueCell();
            this.cellRow2_Gap = new Xceed.Grid.ValueCell();
            this.cellZeta_Prompt = new Xceed.Grid.ValueCell();
            this.cellZeta_Label = new Xceed.Grid.ValueCell();
            this.cellZeta_Value = new Xceed.Grid.ValueCell();
            this.cellZeta_Unit = new Xceed.Grid.ValueCell();
            this.row3 = new Xceed.Grid.ValueRow();
            this.cellRoughness_Prompt = new Xceed.Grid.ValueCell();
            this.cellRoughness_Label = new Xceed.Grid.ValueCell();
            this.cellRoughness_Value = new Xceed.Grid.ValueCell();
            this.cellRoughness_Unit = new Xceed.Grid.ValueCell();
            this.cellRow3_Gap = new Xceed.Grid.ValueCell();
            this.cellvalueRow1column6 = new Xceed.Grid.ValueCell();
            this.cellvalueRow1column7 = new Xceed.Grid.ValueCell();
            this.cellvalueRow1column8 = new Xceed.Grid.ValueCell();
            this.cellvalueRow1column9 = new Xceed.Grid.ValueCell();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.row1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.row2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.row3)).BeginInit();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.grid.BackColor = System.Drawing.SystemColors.Control;
            this.grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grid.Columns.Add(this.columnPrompt_Left);
            this.grid.Columns.Add(this.columnLabel_Left);
            this.grid.Columns.Add(this.columnValue_Left);
            this.grid.Columns.Add(this.columnUnit_Left);
            this.grid.Columns.Add(this.columnGap);
            this.grid.Columns.Add(this.columnPrompt_Right);
            this.grid.Columns.Add(this.columnLabel_Right);
            this.grid.Columns.Add(this.columnValue_Right);
            this.grid.Columns.Add(this.columnUnit_Right);
            this.grid.DataRowTemplate = this.dataRowTemplate1;
            this.grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.grid.FixedHeaderRows.Add(this.columnManagerRow1);
            this.grid.FooterRows.Add(this.row1);
            this.grid.FooterRows.Add(this.row2);
            this.grid.FooterRows.Add(this.row3);
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.Margin = new System.Windows.Forms.Padding(0);
            this.grid.MinimumSize = new System.Drawing.Size(120, 21);
            this.grid.Name = "grid";
            this.grid.RowSelectorPane.Visible = false;
            this.grid.ScrollBars = Xceed.Grid.GridScrollBars.Horizontal;
            this.grid.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.grid.ShowTreeLines = false;
            this.grid.SingleClickEdit = true;
            this.grid.Size = new System.Drawing.Size(120, 90);
            this.grid.TabIndex = 0;
            this.grid.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            this.grid.Resize += new System.EventHandler(this.grid_Resize);
            // 
            // columnPrompt_Left
            // 
            this.columnPrompt_Left.VisibleIndex = 0;
            this.columnPrompt_Left.Width = 67;
            this.columnPrompt_Left.Initialize("column1", typeof(string));
            // 
            // columnLabel_Left
            // 
            this.columnLabel_Left.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.columnLabel_Left.VisibleIndex = 1;
            this.columnLabel_Left.Width = 30;
            this.columnLabel_Left.Initialize("column2", typeof(string));
            // 
            // columnValue_Left
            // 
            this.columnValue_Left.VisibleIndex = 2;
            this.columnValue_Left.Width = 55;
            this.columnValue_Left.Initialize("column3", typeof(string));
            // 
            // columnUnit_Left
            // 
            this.columnUnit_Left.VisibleIndex = 3;
            this.columnUnit_Left.Width = 55;
            this.columnUnit_Left.Initialize("column4", typeof(string));
            // 
            // columnGap
            // 
            this.columnGap.ReadOnly = true;
            this.columnGap.VisibleIndex = 4;
            this.columnGap.Width = 10;
            this.columnGap.Initialize("column5", typeof(string));
            // 
            // columnPrompt_Right
            // 
            this.columnPrompt_Right.VisibleIndex = 5;
            this.columnPrompt_Right.Width = 76;
            this.columnPrompt_Right.Initialize("column6", typeof(string));
            // 
            // columnLabel_Right
            // 
            this.columnLabel_Right.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.columnLabel_Right.VisibleIndex = 6;
            this.columnLabel_Right.Width = 30;
            this.columnLabel_Right.Initialize("column7", typeof(string));
            // 
            // columnValue_Right
            // 
            this.columnValue_Right.VisibleIndex = 7;
            this.columnValue_Right.Width = 55;
            this.columnValue_Right.Initialize("column8", typeof(string));
            // 
            // columnUnit_Right
            // 
            this.columnUnit_Right.VisibleIndex = 8;
            this.columnUnit_Right.Width = 55;
            this.columnUnit_Right.Initialize("column9", typeof(string));
            // 
            // dataRowTemplate1
            // 
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column2);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column3);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column4);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column5);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column6);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column7);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column8);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column9);
            this.dataRowTemplate1.MaxHeight = 0;
            this.dataRowTemplate1.Visible = false;
            // 
            // celldataRowTemplate1column1
            // 
            this.celldataRowTemplate1column1.Initialize("column1");
            // 
            // celldataRowTemplate1column2
            // 
            this.celldataRowTemplate1column2.Initialize("column2");
            // 
            // celldataRowTemplate1column3
            // 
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
            this.celldataRowTemplate1column6.Initialize("column6");
            // 
            // celldataRowTemplate1column7
            // 
            this.celldataRowTemplate1column7.Initialize("column7");
            // 
            // celldataRowTemplate1column8
            // 
            this.celldataRowTemplate1column8.Initialize("column8");
            // 
            // celldataRowTemplate1column9
            // 
            this.celldataRowTemplate1column9.Initialize("column9");
            // 
            // columnManagerRow1
            // 
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column2);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column3);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column4);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column5);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column6);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column7);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column8);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column9);
            this.columnManagerRow1.MaxHeight = 7;
            this.columnManagerRow1.Visible = false;
            // 
            // cellcolumnManagerRow1column1
            // 
            this.cellcolumnManagerRow1column1.Initialize("column1");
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
            // row1
            // 
            this.row1.BackColor = System.Drawing.SystemColors.Window;
            this.row1.Cells.Add(this.cellRadius_Prompt);
            this.row1.Cells.Add(this.cellRadius_Label);
            this.row1.Cells.Add(this.cellRadius_Value);
            this.row1.Cells.Add(this.cellRadius_Unit);
            this.row1.Cells.Add(this.cellRow1_Gap);
            this.row1.Cells.Add(this.cellAngle_Prompt);
            this.row1.Cells.Add(this.cellAngle_Label);
            this.row1.Cells.Add(this.cellAngle_Value);
            this.row1.Cells.Add(this.cellAngle_Unit);
            this.row1.MinHeight = 21;
            // 
            // cellRadius_Prompt
            // 
            this.cellRadius_Prompt.CanBeCurrent = false;
            this.cellRadius_Prompt.ReadOnly = true;
            this.cellRadius_Prompt.Initialize("column1");
            // 
            // cellRadius_Label
            // 
            this.cellRadius_Label.CanBeCurrent = false;
            this.cellRadius_Label.ReadOnly = true;
            this.cellRadius_Label.Initialize("column2");
            // 
            // cellRadius_Value
            // 
            this.cellRadius_Value.Initialize("column3");
            // 
            // cellRadius_Unit
            // 
            this.cellRadius_Unit.Initialize("column4");
            // 
            // cellRow1_Gap
            // 
            this.cellRow1_Gap.CanBeCurrent = false;
            this.cellRow1_Gap.Visible = false;
            this.cellRow1_Gap.Initialize("column5");
            // 
            // cellAngle_Prompt
            // 
            this.cellAngle_Prompt.CanBeCurrent = false;
            this.cellAngle_Prompt.ReadOnly = true;
            this.cellAngle_Prompt.Initialize("column6");
            // 
            // cellAngle_Label
            // 
            this.cellAngle_Label.CanBeCurrent = false;
            this.cellAngle_Label.ReadOnly = true;
            this.cellAngle_Label.Initialize("column7");
            // 
            // cellAngle_Value
            // 
            this.cellAngle_Value.Initialize("column8");
            // 
            // cellAngle_Unit
            // 
            this.cellAngle_Unit.Initialize("column9");
            // 
            // row2
            // 
            this.row2.BackColor = System.Drawing.SystemColors.Window;
            this.row2.Cells.Add(this.cellInnerDiameter_Prompt);
            this.row2.Cells.Add(this.cellInnerDiameter_Label);
            this.row2.Cells.Add(this.cellInnerDiameter_Value);
            this.row2.Cells.Add(this.cellInnerDiameter_Unit);
            this.row2.Cells.Add(this.cellRow2_Gap);
            this.row2.Cells.Add(this.cellZeta_Prompt);
            this.row2.Cells.Add(this.cellZeta_Label);
            this.row2.Cells.Add(this.cellZeta_Value);
            this.row2.Cells.Add(this.cellZeta_Unit);
            this.row2.MinHeight = 21;
            // 
            // cellInnerDiameter_Prompt
            // 
            this.cellInnerDiameter_Prompt.CanBeCurrent = false;
            this.cellInnerDiameter_Prompt.ReadOnly = true;
            this.cellInnerDiameter_Prompt.Initialize("column1");
            // 
            // cellInnerDiameter_Label
            // 
            this.cellInnerDiameter_Label.CanBeCurrent = false;
            this.cellInnerDiameter_Label.ReadOnly = true;
            this.cellInnerDiameter_Label.Initialize("column2");
            // 
            // cellInnerDiameter_Value
            // 
            this.cellInnerDiameter_Value.Initialize("column3");
            // 
            // cellInnerDiameter_Unit
            // 
            this.cellInnerDiameter_Unit.Initialize("column4");
            // 
            // cellRow2_Gap
            // 
            this.cellRow2_Gap.CanBeCurrent = false;
            this.cellRow2_Gap.Visible = false;
            this.cellRow2_Gap.Initialize("column5");
            // 
            // cellZeta_Prompt
            // 
            this.cellZeta_Prompt.CanBeCurrent = false;
            this.cellZeta_Prompt.ReadOnly = true;
            this.cellZeta_Prompt.Initialize("column6");
            // 
            // cellZeta_Label
            // 
            this.cellZeta_Label.CanBeCurrent = false;
            this.cellZeta_Label.ReadOnly = true;
            this.cellZeta_Label.Initialize("column7");
            // 
            // cellZeta_Value
            // 
            this.cellZeta_Value.Initialize("column8");
            // 
            // cellZeta_Unit
            // 
            this.cellZeta_Unit.CanBeCurrent = false;
            this.cellZeta_Unit.ReadOnly = true;
            this.cellZeta_Unit.Initialize("column9");
            // 
            // row3
            // 
            this.row3.BackColor = System.Drawing.SystemColors.Window;
            this.row3.Cells.Add(this.cellRoughness_Prompt);
            this.row3.Cells.Add(this.cellRoughness_Label);
            this.row3.Cells.Add(this.cellRoughness_Value);
            this.row3.Cells.Add(this.cellRoughness_Unit);
            this.row3.Cells.Add(this.cellRow3_Gap);
            this.row3.Cells.Add(this.cellvalueRow1column6);
            this.row3.Cells.Add(this.cellvalueRow1column7);
            this.row3.Cells.Add(this.cellvalueRow1column8);
            this.row3.Cells.Add(this.cellvalueRow1column9);
            this.row3.Height = 21;
            // 
            // cellRoughness_Prompt
            // 
            this.cellRoughness_Prompt.CanBeCurrent = false;
            this.cellRoughness_Prompt.ReadOnly = true;
            this.cellRoughness_Prompt.Initialize("column1");
            // 
            // cellRoughness_Label
            // 
            this.cellRoughness_Label.CanBeCurrent = false;
            this.cellRoughness_Label.ReadOnly = true;
            this.cellRoughness_Label.Initialize("column2");
            // 
            // cellRoughness_Value
            // 
            this.cellRoughness_Value.Initialize("column3");
            // 
            // cellRoughness_Unit
            // 
            this.cellRoughness_Unit.Initialize("column4");
            // 
            // cellRow3_Gap
            // 
            this.cellRow3_Gap.CanBeCurrent = false;
            this.cellRow3_Gap.ReadOnly = true;
            this.cellRow3_Gap.Visible = false;
            this.cellRow3_Gap.Initialize("column5");
            // 
            // cellvalueRow1column6
            // 
            this.cellvalueRow1column6.CanBeCurrent = false;
            this.cellvalueRow1column6.ReadOnly = true;
            this.cellvalueRow1column6.Visible = false;
            this.cellvalueRow1column6.Initialize("column6");
            // 
            // cellvalueRow1column7
            // 
            this.cellvalueRow1column7.CanBeCurrent = false;
            this.cellvalueRow1column7.ReadOnly = true;
            this.cellvalueRow1column7.Visible = false;
            this.cellvalueRow1column7.Initialize("column7");
            // 
            // cellvalueRow1column8
            // 
            this.cellvalueRow1column8.CanBeCurrent = false;
            this.cellvalueRow1column8.ReadOnly = true;
            this.cellvalueRow1column8.Visible = false;
            this.cellvalueRow1column8.Initialize("column8");
            // 
            // cellvalueRow1column9
            // 
            this.cellvalueRow1column9.CanBeCurrent = false;
            this.cellvalueRow1column9.ReadOnly = true;
            this.cellvalueRow1column9.Visible = false;
            this.cellvalueRow1column9.Initialize("column9");
            // 
            // BendSegmentControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.grid);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(120, 0);
            this.Name = "BendSegmentControl";
            this.Size = new System.Drawing.Size(120, 90);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.row1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.row2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.row3)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components;
        private Xceed.Grid.GridControl grid;
        /// <summary>
        /// The template row is kept out of view with Visible false and MaxHeight 0, so only footer
        /// rows show.
        /// </summary>
        private Xceed.Grid.DataRow dataRowTemplate1;
        /// <summary>
        /// The column header row is hidden as well, which leaves the grid with no visible captions.
        /// </summary>
        private Xceed.Grid.ColumnManagerRow columnManagerRow1;
        /// <summary>
        /// Row 1 holds radius on the left (columns 1 to 4) and angle on the right (columns 6 to 9).
        /// The row has a MinHeight of 21.
        /// </summary>
        private Xceed.Grid.ValueRow row1;
        private Xceed.Grid.ValueRow row2;
        /// <summary>
        /// The columns are initialized as "column1" to "column9", and each cell's Initialize call
        /// uses the same name. That name, not the field name, decides which column a cell sits in.
        /// </summary>
        private Xceed.Grid.Column columnPrompt_Left;
        private Xceed.Grid.Column columnLabel_Left;
        private Xceed.Grid.Column columnValue_Left;
        private Xceed.Grid.Column columnUnit_Left;
        /// <summary>
        /// The gap column is read-only and 10 wide, and every row's gap cell is hidden, so it only
        /// separates the left and right groups.
        /// </summary>
        private Xceed.Grid.Column columnGap;
        /// <summary>
        /// This is the right-hand prompt column, set to width 76 against 67 for the left one.
        /// ResizeGridColumns receives the VisibleIndex of both prompt columns.
        /// </summary>
        private Xceed.Grid.Column columnPrompt_Right;
        private Xceed.Grid.Column columnLabel_Right;
        private Xceed.Grid.Column columnValue_Right;
        private Xceed.Grid.Column columnUnit_Right;
        private Xceed.Grid.DataCell celldataRowTemplate1column1;
        private Xceed.Grid.DataCell celldataRowTemplate1column2;
        private Xceed.Grid.DataCell celldataRowTemplate1column3;
        private Xceed.Grid.DataCell celldataRowTemplate1column4;
        private Xceed.Grid.DataCell celldataRowTemplate1column5;
        private Xceed.Grid.DataCell celldataRowTemplate1column6;
        private Xceed.Grid.DataCell celldataRowTemplate1column7;
        private Xceed.Grid.DataCell celldataRowTemplate1column8;
        private Xceed.Grid.DataCell celldataRowTemplate1column9;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column2;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column3;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column4;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column5;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column6;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column7;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column8;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column9;
        private Xceed.Grid.ValueCell cellRadius_Prompt;
        private Xceed.Grid.ValueCell cellRadius_Label;
        private Xceed.Grid.ValueCell cellRadius_Value;
        private Xceed.Grid.ValueCell cellRadius_Unit;
        /// <summary>
        /// Each row's gap cell is hidden and cannot become current.
        /// </summary>
        private Xceed.Grid.ValueCell cellRow1_Gap;
        private Xceed.Grid.ValueCell cellAngle_Prompt;
        private Xceed.Grid.ValueCell cellAngle_Label;
        private Xceed.Grid.ValueCell cellAngle_Value;
        private Xceed.Grid.ValueCell cellAngle_Unit;
        private Xceed.Grid.ValueCell cellInnerDiameter_Prompt;
        private Xceed.Grid.ValueCell cellInnerDiameter_Label;
        private Xceed.Grid.ValueCell cellInnerDiameter_Value;
        private Xceed.Grid.ValueCell cellInnerDiameter_Unit;
        private Xceed.Grid.ValueCell cellRow2_Gap;
        private Xceed.Grid.ValueCell cellZeta_Prompt;
        private Xceed.Grid.ValueCell cellZeta_Label;
        private Xceed.Grid.ValueCell cellZeta_Value;
        private Xceed.Grid.ValueCell cellZeta_Unit;
        /// <summary>
        /// Row 3 uses a fixed Height of 21 rather than the MinHeight set on rows 1 and 2.
        /// </summary>
        private Xceed.Grid.ValueRow row3;
        private Xceed.Grid.ValueCell cellRoughness_Prompt;
        private Xceed.Grid.ValueCell cellRoughness_Label;
        private Xceed.Grid.ValueCell cellRoughness_Value;
        private Xceed.Grid.ValueCell cellRoughness_Unit;
        private Xceed.Grid.ValueCell cellRow3_Gap;
        /// <summary>
        /// Despite their names, these four cells belong to row 3. They fill columns 6 to 9 and are
        /// hidden, read-only and unable to become current, so the right-hand group of that row
        /// stays empty.
        /// </summary>
        private Xceed.Grid.ValueCell cellvalueRow1column6;
        private Xceed.Grid.ValueCell cellvalueRow1column7;
        private Xceed.Grid.ValueCell cellvalueRow1column8;
        private Xceed.Grid.ValueCell cellvalueRow1column9;

    }
}
