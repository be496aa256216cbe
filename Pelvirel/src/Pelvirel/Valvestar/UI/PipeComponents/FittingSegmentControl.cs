/*
 * Edits one fitting's zeta in a single four-cell footer row of an Xceed grid. The constructor
 * loads the prompt and symbol texts and creates a unit controller. Initialize then writes those
 * texts into the read-only cells and registers the value and unit cells with the controller
 * against the fitting's Zeta. On every resize the grid refits its columns and its height to that
 * row.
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
    /// Editor for one Fitting, laid out like BendSegmentControl in one footer row: a fitting has
    /// no diameter, so only its zeta is shown (prompt/symbol/value/unit).
    /// </summary>
    public class FittingSegmentControl : UserControl
    {
        /// <summary>
        /// Null until Initialize is called.
        /// </summary>
        Fitting _pipeComponent;

        string _zeta_Prompt;
        string _zeta_Label;

        Components.XceedGridUnitController _unitController;
        OutletLine _line;

        public FittingSegmentControl(OutletLine line)
        {
            // Runs before InitializeComponent, so the registration is in place before the Xceed
            // grid and its cells are created.
            UI.Utils.RegisterXceedComponents();

            InitializeComponent();
            _line = line;

            _unitController = new UI.Components.XceedGridUnitController();

            // The texts are read once per control and only copied into the cells by Initialize.
            _zeta_Prompt = Utils.GetResourceString("PipeComponent.Zeta_Prompt");
            _zeta_Label = Utils.GetResourceString("PipeComponent.Zeta_Label");
        }

        /// <summary>
        /// Must be called after construction and before the grid is used. Each call registers the
        /// zeta cells with _unitController again.
        /// </summary>
        public void Initialize(Fitting pipeComponent)
        {
            _pipeComponent = pipeComponent;

            this.cellZeta_Prompt.Value = _zeta_Prompt;
            this.cellZeta_Label.Value = _zeta_Label;
            _unitController.Register(cellZeta_Value, cellZeta_Unit, _pipeComponent.Zeta);
        }

        private void grid_Resize(object sender, EventArgs e)
        {
            // The grid has only a horizontal scroll bar, so its height is set to fit the footer
            // row instead of scrolling vertically.
            UI.Utils.ResizeGridColumns(grid, columnPrompt.VisibleIndex);
            UI.Utils.SetActualGridHeight(grid);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer code never assigns components, so it can be null here and the check is
            // needed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.grid = new Xceed.Grid.GridControl();
            this.columnPrompt = new Xceed.Grid.Column();
            this.columnLabel = new Xceed.Grid.Column();
            this.columnValue = new Xceed.Grid.Column();
            this.columnUnit = new Xceed.Grid.Column();
            this.row1 = new Xceed.Grid.ValueRow();
            this.cellZeta_Prompt = new Xceed.Grid.ValueCell();
            this.cellZeta_Label = new Xceed.Grid.ValueCell();
            this.cellZeta_Value = new Xceed.Grid.ValueCell();
            this.cellZeta_Unit = new Xceed.Grid.ValueCell();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.row1)).BeginInit();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.grid.BackColor = System.Drawing.SystemColors.Control;
            this.grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grid.Columns.Add(this.columnPrompt);
            this.grid.Columns.Add(this.columnLabel);
            this.grid.Columns.Add(this.columnValue);
            this.grid.Columns.Add(this.columnUnit);
            this.grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.grid.FooterRows.Add(this.row1);
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.Margin = new System.Windows.Forms.Padding(0);
            this.grid.MinimumSize = new System.Drawing.Size(120, 21);
            this.grid.Name = "grid";
            this.grid.RowSelectorPane.Visible = false;
            this.grid.ScrollBars = Xceed.Grid.GridScrollBars.Horizontal;
            this.grid.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.grid.ShowTreeLines = false;
            this.grid.SingleClickEdit = true;
            this.grid.Size = new System.Drawing.Size(120, 30);
            this.grid.TabIndex = 0;
            this.grid.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            this.grid.Resize += new System.EventHandler(this.grid_Resize);
            // 
            // columns
            // 
            this.columnPrompt.VisibleIndex = 0;
            this.columnPrompt.Width = 67;
            this.columnPrompt.Initialize("column1", typeof(string));
            this.columnLabel.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.columnLabel.VisibleIndex = 1;
            this.columnLabel.Width = 30;
            this.columnLabel.Initialize("column2", typeof(string));
            this.columnValue.VisibleIndex = 2;
            this.columnValue.Width = 55;
            this.columnValue.Initialize("column3", typeof(string));
            this.columnUnit.VisibleIndex = 3;
            this.columnUnit.Width = 55;
            this.columnUnit.Initialize("column4", typeof(string));
            // 
            // row1
            // 
            this.row1.BackColor = System.Drawing.SystemColors.Window;
            this.row1.Cells.Add(this.cellZeta_Prompt);
            this.row1.Cells.Add(this.cellZeta_Label);
            this.row1.Cells.Add(this.cellZeta_Value);
            this.row1.Cells.Add(this.cellZeta_Unit);
            this.row1.MinHeight = 21;
            this.cellZeta_Prompt.CanBeCurrent = false;
            this.cellZeta_Prompt.ReadOnly = true;
            this.cellZeta_Prompt.Initialize("column1");
            this.cellZeta_Label.CanBeCurrent = false;
            this.cellZeta_Label.ReadOnly = true;
            this.cellZeta_Label.Initialize("column2");
            this.cellZeta_Value.Initialize("column3");
            this.cellZeta_Unit.CanBeCurrent = false;
            this.cellZeta_Unit.ReadOnly = true;
            this.cellZeta_Unit.Initialize("column4");
            // 
            // FittingSegmentControl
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
            this.Name = "FittingSegmentControl";
            this.Size = new System.Drawing.Size(120, 30);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.row1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private System.ComponentModel.IContainer components;
        private Xceed.Grid.GridControl grid;
        private Xceed.Grid.Column columnPrompt;
        private Xceed.Grid.Column columnLabel;
        private Xceed.Grid.Column columnValue;
        private Xceed.Grid.Column columnUnit;
        private Xceed.Grid.ValueRow row1;
        private Xceed.Grid.ValueCell cellZeta_Prompt;
        private Xceed.Grid.ValueCell cellZeta_Label;
        /// <summary>
        /// Only this value cell can be edited; the prompt, label and unit cells are read-only and
        /// can never become the current cell.
        /// </summary>
        private Xceed.Grid.ValueCell cellZeta_Value;
        private Xceed.Grid.ValueCell cellZeta_Unit;
    }
}
