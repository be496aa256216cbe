using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid;
using Pelvirel.Valvestar.UI.Wizard;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    partial class CtlValveDimensionsGrid
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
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
            this.gridInternal = new Xceed.Grid.GridControl();
            this.colPrompt = new Xceed.Grid.Column();
            this.colLabel = new Xceed.Grid.Column();
            this.colValue = new Xceed.Grid.Column();
            this.colUnit = new Xceed.Grid.Column();
            this.colLineNumbers = new Xceed.Grid.Column();
            this.dataRowTemplate = new Xceed.Grid.DataRow();
            this.celldataRowTemplatecolumn1 = new Xceed.Grid.DataCell();
            this.celldataRowTemplatecolumn2 = new Xceed.Grid.DataCell();
            this.celldataRowTemplatecolumn3 = new Xceed.Grid.DataCell();
            this.celldataRowTemplatecolumn4 = new Xceed.Grid.DataCell();
            this.celldataRowTemplatecolumn5 = new Xceed.Grid.DataCell();
            this.columnManagerRow = new Xceed.Grid.ColumnManagerRow();
            this.cellcolumnManagerRowcolumn1 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRowcolumn2 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRowcolumn3 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRowcolumn4 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRowcolumn5 = new Xceed.Grid.ColumnManagerCell();
            this.row_A0 = new Xceed.Grid.ValueRow();
            this.cell_A0_Prompt = new Xceed.Grid.ValueCell();
            this.cell_A0_Label = new Xceed.Grid.ValueCell();
            this.cell_A0_Value = new Xceed.Grid.ValueCell();
            this.cell_A0_Unit = new Xceed.Grid.ValueCell();
            this.cell_A0_LineNumber = new Xceed.Grid.ValueCell();
            this.row_D0 = new Xceed.Grid.ValueRow();
            this.cell_D0_Prompt = new Xceed.Grid.ValueCell();
            this.cell_D0_Label = new Xceed.Grid.ValueCell();
            this.cell_D0_Value = new Xceed.Grid.ValueCell();
            this.cell_D0_Unit = new Xceed.Grid.ValueCell();
            this.cell_D0_LineNumber = new Xceed.Grid.ValueCell();
            this.row_A = new Xceed.Grid.ValueRow();
            this.cell_A_Prompt = new Xceed.Grid.ValueCell();
            this.cell_A_Label = new Xceed.Grid.ValueCell();
            this.cell_A_Value = new Xceed.Grid.ValueCell();
            this.cell_A_Unit = new Xceed.Grid.ValueCell();
            this.cell_A_LineNumber = new Xceed.Grid.ValueCell();
            this.row_B = new Xceed.Grid.ValueRow();
            this.cell_B_Prompt = new Xceed.Grid.ValueCell();
            this.cell_B_Label = new Xceed.Grid.ValueCell();
            this.cell_B_Value = new Xceed.Grid.ValueCell();
            this.cell_B_Unit = new Xceed.Grid.ValueCell();
            this.cell_B_LineNumber = new Xceed.Grid.ValueCell();
            this.row_H = new Xceed.Grid.ValueRow();
            this.cell_H_Prompt = new Xceed.Grid.ValueCell();
            this.cell_H_Label = new Xceed.Grid.ValueCell();
            this.cell_H_Value = new Xceed.Grid.ValueCell();
            this.cell_H_Unit = new Xceed.Grid.ValueCell();
            this.cell_H_LineNumber = new Xceed.Grid.ValueCell();
            this.row_M = new Xceed.Grid.ValueRow();
            this.cell_M_Prompt = new Xceed.Grid.ValueCell();
            this.cell_M_Label = new Xceed.Grid.ValueCell();
            this.cell_M_Value = new Xceed.Grid.ValueCell();
            this.cell_M_Unit = new Xceed.Grid.ValueCell();
            this.cell_M_LineNumber = new Xceed.Grid.ValueCell();
            this.row_S1 = new Xceed.Grid.ValueRow();
            this.cell_S1_Prompt = new Xceed.Grid.ValueCell();
            this.cell_S1_Label = new Xceed.Grid.ValueCell();
            this.cell_S1_Value = new Xceed.Grid.ValueCell();
            this.cell_S1_Unit = new Xceed.Grid.ValueCell();
            this.cell_S1_LineNumber = new Xceed.Grid.ValueCell();
            this.row_S2 = new Xceed.Grid.ValueRow();
            this.cell_S2_Prompt = new Xceed.Grid.ValueCell();
            this.cell_S2_Label = new Xceed.Grid.ValueCell();
            this.cell_S2_Value = new Xceed.Grid.ValueCell();
            this.cell_S2_Unit = new Xceed.Grid.ValueCell();
            this.cell_S2_LineNumber = new Xceed.Grid.ValueCell();
            this.row_C = new Xceed.Grid.ValueRow();
            this.cell_C_Prompt = new Xceed.Grid.ValueCell();
            this.cell_C_Label = new Xceed.Grid.ValueCell();
            this.cell_C_Value = new Xceed.Grid.ValueCell();
            this.cell_C_Unit = new Xceed.Grid.ValueCell();
            this.cell_C_LineNumber = new Xceed.Grid.ValueCell();
            this.valueRow1 = new Xceed.Grid.ValueRow();
            this.valueCell1 = new Xceed.Grid.ValueCell();
            this.valueCell2 = new Xceed.Grid.ValueCell();
            this.valueCell3 = new Xceed.Grid.ValueCell();
            this.valueCell4 = new Xceed.Grid.ValueCell();
            this.valueCell5 = new Xceed.Grid.ValueCell();
            this.valueRow2 = new Xceed.Grid.ValueRow();
            this.valueCell6 = new Xceed.Grid.ValueCell();
            this.valueCell7 = new Xceed.Grid.ValueCell();
            this.valueCell8 = new Xceed.Grid.ValueCell();
            this.valueCell9 = new Xceed.Grid.ValueCell();
            this.valueCell10 = new Xceed.Grid.ValueCell();
            this.row_D = new Xceed.Grid.ValueRow();
            this.cell_D_Prompt = new Xceed.Grid.ValueCell();
            this.cell_D_Label = new Xceed.Grid.ValueCell();
            this.cell_D_Value = new Xceed.Grid.ValueCell();
            this.cell_D_Unit = new Xceed.Grid.ValueCell();
            this.cell_D_LineNumber = new Xceed.Grid.ValueCell();
            this.row_E = new Xceed.Grid.ValueRow();
            this.cell_E_Prompt = new Xceed.Grid.ValueCell();
            this.cell_E_Label = new Xceed.Grid.ValueCell();
            this.cell_E_Value = new Xceed.Grid.ValueCell();
            this.cell_E_Unit = new Xceed.Grid.ValueCell();
            this.cell_E_LineNumber = new Xceed.Grid.ValueCell();
            ((System.ComponentModel.ISupportInitialize)(this.gridInternal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.row_A0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.row_D0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.row_A)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.row_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.row_H)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.row_M)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.row_S1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.row_S2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.row_C)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.row_D)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.row_E)).BeginInit();
            this.SuspendLayout();
            // 
            // gridInternal
            // 
            this.gridInternal.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.gridInternal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridInternal.Columns.Add(this.colPrompt);
            this.gridInternal.Columns.Add(this.colLabel);
            this.gridInternal.Columns.Add(this.colValue);
            this.gridInternal.Columns.Add(this.colUnit);
            this.gridInternal.Columns.Add(this.colLineNumbers);
            this.gridInternal.DataRowTemplate = this.dataRowTemplate;
            this.gridInternal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridInternal.FixedColumnSplitter.Visible = false;
            this.gridInternal.FixedHeaderRows.Add(this.columnManagerRow);
            this.gridInternal.FooterRows.Add(this.row_A0);
            this.gridInternal.FooterRows.Add(this.row_D0);
            this.gridInternal.FooterRows.Add(this.row_A);
            this.gridInternal.FooterRows.Add(this.row_B);
            this.gridInternal.FooterRows.Add(this.row_H);
            this.gridInternal.FooterRows.Add(this.row_M);
            this.gridInternal.FooterRows.Add(this.row_S1);
            this.gridInternal.FooterRows.Add(this.row_S2);
            this.gridInternal.FooterRows.Add(this.row_C);
            this.gridInternal.FooterRows.Add(this.row_D);
            this.gridInternal.FooterRows.Add(this.row_E);
            this.gridInternal.Location = new System.Drawing.Point(0, 0);
            this.gridInternal.Margin = new System.Windows.Forms.Padding(0);
            this.gridInternal.Name = "gridInternal";
            this.gridInternal.RowSelectorPane.Visible = false;
            this.gridInternal.RowSelectorPane.Width = 17;
            this.gridInternal.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.gridInternal.SingleClickEdit = true;
            this.gridInternal.Size = new System.Drawing.Size(562, 238);
            this.gridInternal.TabIndex = 0;
            this.gridInternal.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.gridInternal.Resize += new System.EventHandler(this.gridInternal_Resize);
            // 
            // colPrompt
            // 
            this.colPrompt.ReadOnly = true;
            this.colPrompt.VisibleIndex = 1;
            this.colPrompt.Width = 180;
            this.colPrompt.Initialize("column1", typeof(string));
            // 
            // colLabel
            // 
            this.colLabel.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.colLabel.ReadOnly = true;
            this.colLabel.VisibleIndex = 2;
            this.colLabel.Initialize("column2", typeof(string));
            // 
            // colValue
            // 
            this.colValue.VisibleIndex = 3;
            this.colValue.Initialize("column3", typeof(string));
            // 
            // colUnit
            // 
            this.colUnit.VisibleIndex = 4;
            this.colUnit.Initialize("column4", typeof(string));
            // 
            // colLineNumbers
            // 
            this.colLineNumbers.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.colLineNumbers.VisibleIndex = 0;
            this.colLineNumbers.Width = 40;
            this.colLineNumbers.Initialize("column5", typeof(string));
            // 
            // dataRowTemplate
            // 
            this.dataRowTemplate.Cells.Add(this.celldataRowTemplatecolumn1);
            this.dataRowTemplate.Cells.Add(this.celldataRowTemplatecolumn2);
            this.dataRowTemplate.Cells.Add(this.celldataRowTemplatecolumn3);
            this.dataRowTemplate.Cells.Add(this.celldataRowTemplatecolumn4);
            this.dataRowTemplate.Cells.Add(this.celldataRowTemplatecolumn5);
            this.dataRowTemplate.Height = 0;
            this.celldataRowTemplatecolumn1.Initialize("column1");
            this.celldataRowTemplatecolumn2.Initialize("column2");
            this.celldataRowTemplatecolumn3.Initialize("column3");
            this.celldataRowTemplatecolumn4.Initialize("column4");
            this.celldataRowTemplatecolumn5.Initialize("column5");
            // 
            // columnManagerRow
            // 
            this.columnManagerRow.Cells.Add(this.cellcolumnManagerRowcolumn1);
            this.columnManagerRow.Cells.Add(this.cellcolumnManagerRowcolumn2);
            this.columnManagerRow.Cells.Add(this.cellcolumnManagerRowcolumn3);
            this.columnManagerRow.Cells.Add(this.cellcolumnManagerRowcolumn4);
            this.columnManagerRow.Cells.Add(this.cellcolumnManagerRowcolumn5);
            this.columnManagerRow.Height = 0;
            this.cellcolumnManagerRowcolumn1.Initialize("column1");
            this.cellcolumnManagerRowcolumn2.Initialize("column2");
            this.cellcolumnManagerRowcolumn3.Initialize("column3");
            this.cellcolumnManagerRowcolumn4.Initialize("column4");
            this.cellcolumnManagerRowcolumn5.Initialize("column5");
            // 
            // row_A0
            // 
            this.row_A0.BackColor = System.Drawing.SystemColors.Window;
            this.row_A0.Cells.Add(this.cell_A0_Prompt);
            this.row_A0.Cells.Add(this.cell_A0_Label);
            this.row_A0.Cells.Add(this.cell_A0_Value);
            this.row_A0.Cells.Add(this.cell_A0_Unit);
            this.row_A0.Cells.Add(this.cell_A0_LineNumber);
            this.row_A0.Height = 21;
            this.cell_A0_Prompt.CanBeCurrent = false;
            this.cell_A0_Prompt.ReadOnly = true;
            this.cell_A0_Prompt.Value = "Discharge area";
            this.cell_A0_Prompt.Initialize("column1");
            this.cell_A0_Label.CanBeCurrent = false;
            this.cell_A0_Label.ReadOnly = true;
            this.cell_A0_Label.Value = "A0";
            this.cell_A0_Label.Initialize("column2");
            this.cell_A0_Value.CanBeCurrent = false;
            this.cell_A0_Value.ClipPartialLine = true;
            this.cell_A0_Value.ReadOnly = true;
            this.cell_A0_Value.Initialize("column3");
            this.cell_A0_Unit.Initialize("column4");
            this.cell_A0_LineNumber.CanBeCurrent = false;
            this.cell_A0_LineNumber.ReadOnly = true;
            this.cell_A0_LineNumber.Initialize("column5");
            // 
            // row_D0
            // 
            this.row_D0.BackColor = System.Drawing.SystemColors.Window;
            this.row_D0.Cells.Add(this.cell_D0_Prompt);
            this.row_D0.Cells.Add(this.cell_D0_Label);
            this.row_D0.Cells.Add(this.cell_D0_Value);
            this.row_D0.Cells.Add(this.cell_D0_Unit);
            this.row_D0.Cells.Add(this.cell_D0_LineNumber);
            this.row_D0.Height = 21;
            this.cell_D0_Prompt.CanBeCurrent = false;
            this.cell_D0_Prompt.ReadOnly = true;
            this.cell_D0_Prompt.Value = "Discharge diameter";
            this.cell_D0_Prompt.Initialize("column1");
            this.cell_D0_Label.CanBeCurrent = false;
            this.cell_D0_Label.ReadOnly = true;
            this.cell_D0_Label.Value = "d0";
            this.cell_D0_Label.Initialize("column2");
            this.cell_D0_Value.CanBeCurrent = false;
            this.cell_D0_Value.ClipPartialLine = true;
            this.cell_D0_Value.ReadOnly = true;
            this.cell_D0_Value.Initialize("column3");
            this.cell_D0_Unit.Initialize("column4");
            this.cell_D0_LineNumber.CanBeCurrent = false;
            this.cell_D0_LineNumber.ReadOnly = true;
            this.cell_D0_LineNumber.Initialize("column5");
            // 
            // row_A
            // 
            this.row_A.BackColor = System.Drawing.SystemColors.Window;
            this.row_A.Cells.Add(this.cell_A_Prompt);
            this.row_A.Cells.Add(this.cell_A_Label);
            this.row_A.Cells.Add(this.cell_A_Value);
            this.row_A.Cells.Add(this.cell_A_Unit);
            this.row_A.Cells.Add(this.cell_A_LineNumber);
            this.row_A.Height = 21;
            this.cell_A_Prompt.CanBeCurrent = false;
            this.cell_A_Prompt.ReadOnly = true;
            this.cell_A_Prompt.Value = "Center to face dimensions";
            this.cell_A_Prompt.Initialize("column1");
            this.cell_A_Label.CanBeCurrent = false;
            this.cell_A_Label.ReadOnly = true;
            this.cell_A_Label.Value = "A";
            this.cell_A_Label.Initialize("column2");
            this.cell_A_Value.CanBeCurrent = false;
            this.cell_A_Value.ClipPartialLine = true;
            this.cell_A_Value.ReadOnly = true;
            this.cell_A_Value.Initialize("column3");
            this.cell_A_Unit.Initialize("column4");
            this.cell_A_LineNumber.CanBeCurrent = false;
            this.cell_A_LineNumber.ReadOnly = true;
            this.cell_A_LineNumber.Initialize("column5");
            // 
            // row_B
            // 
            this.row_B.BackColor = System.Drawing.SystemColors.Window;
            this.row_B.Cells.Add(this.cell_B_Prompt);
            this.row_B.Cells.Add(this.cell_B_Label);
            this.row_B.Cells.Add(this.cell_B_Value);
            this.row_B.Cells.Add(this.cell_B_Unit);
            this.row_B.Cells.Add(this.cell_B_LineNumber);
            this.row_B.Height = 21;
            this.cell_B_Prompt.CanBeCurrent = false;
            this.cell_B_Prompt.ReadOnly = true;
            this.cell_B_Prompt.Value = "Center to face dimensions";
            this.cell_B_Prompt.Initialize("column1");
            this.cell_B_Label.CanBeCurrent = false;
            this.cell_B_Label.ReadOnly = true;
            this.cell_B_Label.Value = "B";
            this.cell_B_Label.Initialize("column2");
            this.cell_B_Value.CanBeCurrent = false;
            this.cell_B_Value.ClipPartialLine = true;
            this.cell_B_Value.ReadOnly = true;
            this.cell_B_Value.Initialize("column3");
            this.cell_B_Unit.Initialize("column4");
            this.cell_B_LineNumber.CanBeCurrent = false;
            this.cell_B_LineNumber.ReadOnly = true;
            this.cell_B_LineNumber.Initialize("column5");
            // 
            // row_H
            // 
            this.row_H.BackColor = System.Drawing.SystemColors.Window;
            this.row_H.Cells.Add(this.cell_H_Prompt);
            this.row_H.Cells.Add(this.cell_H_Label);
            this.row_H.Cells.Add(this.cell_H_Value);
            this.row_H.Cells.Add(this.cell_H_Unit);
            this.row_H.Cells.Add(this.cell_H_LineNumber);
            this.row_H.Height = 21;
            this.cell_H_Prompt.CanBeCurrent = false;
            this.cell_H_Prompt.ReadOnly = true;
            this.cell_H_Prompt.Value = "Height";
            this.cell_H_Prompt.Initialize("column1");
            this.cell_H_Label.CanBeCurrent = false;
            this.cell_H_Label.ReadOnly = true;
            this.cell_H_Label.Value = "H";
            this.cell_H_Label.Initialize("column2");
            this.cell_H_Value.CanBeCurrent = false;
            this.cell_H_Value.ClipPartialLine = true;
            this.cell_H_Value.ReadOnly = true;
            this.cell_H_Value.Initialize("column3");
            this.cell_H_Unit.Initialize("column4");
            this.cell_H_LineNumber.CanBeCurrent = false;
            this.cell_H_LineNumber.ReadOnly = true;
            this.cell_H_LineNumber.Initialize("column5");
            // 
            // row_M
            // 
            this.row_M.BackColor = System.Drawing.SystemColors.Window;
            this.row_M.Cells.Add(this.cell_M_Prompt);
            this.row_M.Cells.Add(this.cell_M_Label);
            this.row_M.Cells.Add(this.cell_M_Value);
            this.row_M.Cells.Add(this.cell_M_Unit);
            this.row_M.Cells.Add(this.cell_M_LineNumber);
            this.row_M.Height = 21;
            this.cell_M_Prompt.CanBeCurrent = false;
            this.cell_M_Prompt.ReadOnly = true;
            this.cell_M_Prompt.Value = "Weight";
            this.cell_M_Prompt.Initialize("column1");
            this.cell_M_Label.CanBeCurrent = false;
            this.cell_M_Label.ReadOnly = true;
            this.cell_M_Label.Value = "M";
            this.cell_M_Label.Initialize("column2");
            this.cell_M_Value.CanBeCurrent = false;
            this.cell_M_Value.ClipPartialLine = true;
            this.cell_M_Value.ReadOnly = true;
            this.cell_M_Value.Initialize("column3");
            this.cell_M_Unit.Initialize("column4");
            this.cell_M_LineNumber.CanBeCurrent = false;
            this.cell_M_LineNumber.ReadOnly = true;
            this.cell_M_LineNumber.Initialize("column5");
            // 
            // row_S1
            // 
            this.row_S1.BackColor = System.Drawing.SystemColors.Window;
            this.row_S1.Cells.Add(this.cell_S1_Prompt);
            this.row_S1.Cells.Add(this.cell_S1_Label);
            this.row_S1.Cells.Add(this.cell_S1_Value);
            this.row_S1.Cells.Add(this.cell_S1_Unit);
            this.row_S1.Cells.Add(this.cell_S1_LineNumber);
            this.row_S1.Height = 21;
            this.cell_S1_Prompt.CanBeCurrent = false;
            this.cell_S1_Prompt.Value = "Inlet flange thickness";
            this.cell_S1_Prompt.Initialize("column1");
            this.cell_S1_Label.CanBeCurrent = false;
            this.cell_S1_Label.Value = "S1";
            this.cell_S1_Label.Initialize("column2");
            this.cell_S1_Value.CanBeCurrent = false;
            this.cell_S1_Value.ReadOnly = true;
            this.cell_S1_Value.Initialize("column3");
            this.cell_S1_Unit.Initialize("column4");
            this.cell_S1_LineNumber.CanBeCurrent = false;
            this.cell_S1_LineNumber.ReadOnly = true;
            this.cell_S1_LineNumber.Initialize("column5");
            // 
            // row_S2
            // 
            this.row_S2.BackColor = System.Drawing.SystemColors.Window;
            this.row_S2.Cells.Add(this.cell_S2_Prompt);
            this.row_S2.Cells.Add(this.cell_S2_Label);
            this.row_S2.Cells.Add(this.cell_S2_Value);
            this.row_S2.Cells.Add(this.cell_S2_Unit);
            this.row_S2.Cells.Add(this.cell_S2_LineNumber);
            this.row_S2.Height = 21;
            this.cell_S2_Prompt.CanBeCurrent = false;
            this.cell_S2_Prompt.Value = "Outlet flange thickness";
            this.cell_S2_Prompt.Initialize("column1");
            this.cell_S2_Label.CanBeCurrent = false;
            this.cell_S2_Label.Value = "S2";
            this.cell_S2_Label.Initialize("column2");
            this.cell_S2_Value.CanBeCurrent = false;
            this.cell_S2_Value.ReadOnly = true;
            this.cell_S2_Value.Initialize("column3");
            this.cell_S2_Unit.Initialize("column4");
            this.cell_S2_LineNumber.CanBeCurrent = false;
            this.cell_S2_LineNumber.ReadOnly = true;
            this.cell_S2_LineNumber.Initialize("column5");
            // 
            // row_C
            // 
            this.row_C.BackColor = System.Drawing.SystemColors.Window;
            this.row_C.Cells.Add(this.cell_C_Prompt);
            this.row_C.Cells.Add(this.cell_C_Label);
            this.row_C.Cells.Add(this.cell_C_Value);
            this.row_C.Cells.Add(this.cell_C_Unit);
            this.row_C.Cells.Add(this.cell_C_LineNumber);
            this.row_C.Height = 21;
            this.cell_C_Prompt.CanBeCurrent = false;
            this.cell_C_Prompt.Value = "Thread value";
            this.cell_C_Prompt.Initialize("column1");
            this.cell_C_Label.CanBeCurrent = false;
            this.cell_C_Label.Value = "C";
            this.cell_C_Label.Initialize("column2");
            this.cell_C_Value.CanBeCurrent = false;
            this.cell_C_Value.ReadOnly = true;
            this.cell_C_Value.Initialize("column3");
            this.cell_C_Unit.Initialize("column4");
            this.cell_C_LineNumber.CanBeCurrent = false;
            this.cell_C_LineNumber.ReadOnly = true;
            this.cell_C_LineNumber.Initialize("column5");
            // 
            // valueRow1
            // 
            this.valueRow1.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow1.Height = 21;
            this.valueRow1.Visible = false;
            this.valueCell1.Value = "Inlet flange thickness";
            this.valueCell2.Value = "S1";
            // 
            // valueRow2
            // 
            this.valueRow2.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow2.Height = 21;
            this.valueRow2.Visible = false;
            this.valueCell6.Value = "Inlet flange thickness";
            this.valueCell7.Value = "S1";
            // 
            // row_D
            // 
            this.row_D.BackColor = System.Drawing.SystemColors.Window;
            this.row_D.Cells.Add(this.cell_D_Prompt);
            this.row_D.Cells.Add(this.cell_D_Label);
            this.row_D.Cells.Add(this.cell_D_Value);
            this.row_D.Cells.Add(this.cell_D_Unit);
            this.row_D.Cells.Add(this.cell_D_LineNumber);
            this.row_D.MinHeight = 21;
            this.cell_D_Prompt.CanBeCurrent = false;
            this.cell_D_Prompt.ReadOnly = true;
            this.cell_D_Prompt.Value = "Total width";
            this.cell_D_Prompt.Initialize("column1");
            this.cell_D_Label.CanBeCurrent = false;
            this.cell_D_Label.ReadOnly = true;
            this.cell_D_Label.Value = "D";
            this.cell_D_Label.Initialize("column2");
            this.cell_D_Value.CanBeCurrent = false;
            this.cell_D_Value.Initialize("column3");
            this.cell_D_Unit.Initialize("column4");
            this.cell_D_LineNumber.CanBeCurrent = false;
            this.cell_D_LineNumber.ReadOnly = true;
            this.cell_D_LineNumber.Initialize("column5");
            // 
            // row_E
            // 
            this.row_E.BackColor = System.Drawing.SystemColors.Window;
            this.row_E.Cells.Add(this.cell_E_Prompt);
            this.row_E.Cells.Add(this.cell_E_Label);
            this.row_E.Cells.Add(this.cell_E_Value);
            this.row_E.Cells.Add(this.cell_E_Unit);
            this.row_E.Cells.Add(this.cell_E_LineNumber);
            this.row_E.MinHeight = 21;
            this.cell_E_Prompt.CanBeCurrent = false;
            this.cell_E_Prompt.ReadOnly = true;
            this.cell_E_Prompt.Value = "Total length";
            this.cell_E_Prompt.Initialize("column1");
            this.cell_E_Label.CanBeCurrent = false;
            this.cell_E_Label.ReadOnly = true;
            this.cell_E_Label.Value = "E";
            this.cell_E_Label.Initialize("column2");
            this.cell_E_Value.CanBeCurrent = false;
            this.cell_E_Value.Initialize("column3");
            this.cell_E_Unit.Initialize("column4");
            this.cell_E_LineNumber.CanBeCurrent = false;
            this.cell_E_LineNumber.ReadOnly = true;
            this.cell_E_LineNumber.Initialize("column5");
            // 
            // CtlValveDimensionsGrid
            // 
            this.Controls.Add(this.gridInternal);
            this.Name = "CtlValveDimensionsGrid";
            this.Size = new System.Drawing.Size(562, 238);
            ((System.ComponentModel.ISupportInitialize)(this.gridInternal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.row_A0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.row_D0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.row_A)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.row_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.row_H)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.row_M)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.row_S1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.row_S2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.row_C)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.row_D)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.row_E)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private GridControl gridInternal;
        private DataRow dataRowTemplate;
        private Column colPrompt;
        private Column colLabel;
        private Column colValue;
        private Column colUnit;
        private DataCell celldataRowTemplatecolumn1;
        private DataCell celldataRowTemplatecolumn2;
        private DataCell celldataRowTemplatecolumn3;
        private DataCell celldataRowTemplatecolumn4;
        private ValueRow row_A;
        private ValueRow row_A0;
        private ValueRow row_B;
        private ValueRow row_D0;
        private ValueRow row_H;
        private ValueRow row_M;
        private ColumnManagerRow columnManagerRow;
        private ColumnManagerCell cellcolumnManagerRowcolumn1;
        private ColumnManagerCell cellcolumnManagerRowcolumn2;
        private ColumnManagerCell cellcolumnManagerRowcolumn3;
        private ColumnManagerCell cellcolumnManagerRowcolumn4;
        private ValueCell cell_A_Prompt;
        private ValueCell cell_A_Label;
        private ValueCell cell_A_Value;
        private ValueCell cell_A_Unit;
        private ValueCell cell_A0_Prompt;
        private ValueCell cell_A0_Label;
        private ValueCell cell_A0_Value;
        private ValueCell cell_A0_Unit;
        private ValueCell cell_B_Prompt;
        private ValueCell cell_B_Label;
        private ValueCell cell_B_Value;
        private ValueCell cell_B_Unit;
        private ValueCell cell_D0_Prompt;
        private ValueCell cell_D0_Label;
        private ValueCell cell_D0_Value;
        private ValueCell cell_D0_Unit;
        private ValueCell cell_H_Prompt;
        private ValueCell cell_H_Label;
        private ValueCell cell_H_Value;
        private ValueCell cell_H_Unit;
        private ValueCell cell_M_Prompt;
        private ValueCell cell_M_Label;
        private ValueCell cell_M_Value;
        private ValueCell cell_M_Unit;
        private Column colLineNumbers;
        private DataCell celldataRowTemplatecolumn5;
        private ColumnManagerCell cellcolumnManagerRowcolumn5;
        private ValueCell cell_A0_LineNumber;
        private ValueCell cell_D0_LineNumber;
        private ValueCell cell_A_LineNumber;
        private ValueCell cell_B_LineNumber;
        private ValueCell cell_H_LineNumber;
        private ValueCell cell_M_LineNumber;
        private ValueRow row_S1;
        private ValueCell cell_S1_Prompt;
        private ValueCell cell_S1_Label;
        private ValueCell cell_S1_Value;
        private ValueCell cell_S1_Unit;
        private ValueCell cell_S1_LineNumber;
        private ValueRow valueRow1;
        private ValueCell valueCell1;
        private ValueCell valueCell2;
        private ValueCell valueCell3;
        private ValueCell valueCell4;
        private ValueCell valueCell5;
        private ValueRow valueRow2;
        private ValueCell valueCell6;
        private ValueCell valueCell7;
        private ValueCell valueCell8;
        private ValueCell valueCell9;
        private ValueCell valueCell10;
        private ValueRow row_S2;
        private ValueCell cell_S2_Prompt;
        private ValueCell cell_S2_Label;
        private ValueCell cell_S2_Value;
        private ValueCell cell_S2_Unit;
        private ValueCell cell_S2_LineNumber;
        private ValueRow row_C;
        private ValueCell cell_C_Prompt;
        private ValueCell cell_C_Label;
        private ValueCell cell_C_Value;
        private ValueCell cell_C_LineNumber;
        private ValueCell cell_C_Unit;
        private ValueRow row_D;
        private ValueCell cell_D_Prompt;
        private ValueCell cell_D_Label;
        private ValueCell cell_D_Value;
        private ValueCell cell_D_Unit;
        private ValueCell cell_D_LineNumber;
        private ValueRow row_E;
        private ValueCell cell_E_Prompt;
        private ValueCell cell_E_Label;
        private ValueCell cell_E_Value;
        private ValueCell cell_E_Unit;
        private ValueCell cell_E_LineNumber;
    }
}
