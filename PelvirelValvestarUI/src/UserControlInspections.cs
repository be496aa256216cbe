/*
 * Lists a valve's inspections in a grid where each row carries a checkbox for the inspection's
 * Selected flag. The IValveView setter stores a valve, and IBaseView.Update then binds that
 * valve's inspection list to bindingSourceInspections, which feeds gridInspections, or hides the
 * parent container when the list is empty. As the grid adds each data row, the Selected cell gets
 * a checkbox editor, and its change handler writes the checked state back to the current
 * inspection. The Selected column's read-only state is reapplied after each rebind and whenever
 * the grid's data rows change. Resizing the grid refits its columns around the Text column.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Controllers;
using Pelvirel.Valvestar.Core.Valves;
using static Pelvirel.Valvestar.Core.Valves.Components;
using Pelvirel.Valvestar.Core.Views;
using Xceed.Editors;
using Xceed.Grid;
using Xceed.Grid.Editors;


namespace Pelvirel.Valvestar.UI
{
    /// <summary>
    /// Summary description for UserControlInspections.
    /// </summary>
    public class UserControlInspections : System.Windows.Forms.UserControl, IValveView, IBaseView
    {
        /// <summary>
        /// Written by the IValveView setter and read by IBaseView.Update, which reaches its
        /// inspection list through Components.Inspections.
        /// </summary>
        private Valve _currentValve;
        private Xceed.Grid.ColumnManagerCell cellcolumnAccessoriesManagerRowcolumn1;
        private Xceed.Grid.ColumnManagerCell cellcolumnAccessoriesManagerRowcolumn11;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Sits between the valve's inspection list and the grid, whose DataSource is this binding
        /// source; Update only swaps this object's DataSource, and the grid follows it.
        /// </summary>
        public System.Windows.Forms.BindingSource bindingSourceInspections;
        private Xceed.Grid.DataRow rowDataTemplate;
        private Xceed.Grid.GroupByRow groupByRow1;
        private Xceed.Grid.ColumnManagerRow rowColumnManager;
        private Xceed.Grid.DataBoundColumn colCode;
        private Xceed.Grid.DataBoundColumn colText;
        private Xceed.Grid.DataBoundColumn colSelected;
        private Xceed.Grid.DataCell cellrowDataTemplateCode;
        private Xceed.Grid.DataCell cellrowDataTemplateText;
        private Xceed.Grid.DataCell cellrowDataTemplateSelected;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagerCode;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagerText;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagerSelected;
        public Xceed.Grid.GridControl gridInspections;
        /// <summary>
        /// Bound to the Custom property but set invisible in InitializeComponent, so it never
        /// appears in the grid.
        /// </summary>
        private Xceed.Grid.DataBoundColumn colCustom;
        private Xceed.Grid.DataCell cellrowDataTemplateCustom;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagerCustom;
        private Xceed.Validation.DataTypeCriterion dataTypeCriterion1;

        public UserControlInspections()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raised for each data row the grid adds from its data source, which is where the per-row
        /// checkbox setup happens.
        /// </summary>
        private void gridInspections_AddingDataRow(object sender, Xceed.Grid.AddingDataRowEventArgs e)
        {
            Cell celdaSelected = ((CellRow)e.DataRow).Cells[colSelected.Index];
            // Each row gets its own checkbox editor, seeded from the bound Selected value and
            // wired to inspection_Checked. The cast assumes Selected is never null.
            Utils.SetupCheckBoxCell(celdaSelected, (Boolean)celdaSelected.Value, inspection_Checked);
        }

        /// <summary>
        /// Handler given to every row's checkbox editor; it does nothing when there is no current
        /// row, the current row is not a data row, no inspection is current, or the Selected cell
        /// has no editor.
        /// </summary>
        private void inspection_Checked(object sender, EventArgs e)
        {
            Row filaActual = gridInspections.CurrentRow;
            if (filaActual != null && filaActual is Xceed.Grid.DataRow)
            {
                Cell celdaSelected = ((Xceed.Grid.DataRow)filaActual).Cells[colSelected.Index];
                // The inspection comes from the binding's current position, not from the row, so
                // this relies on the grid's current row and the currency manager pointing at the
                // same item.
                Inspection inspection = (Inspection)gridInspections.BindingContext[gridInspections.DataSource, gridInspections.DataMember].Current;
                if (inspection != null)
                {
                    if (celdaSelected.CellEditor != null)
                    {
                        // The editor's checked state is written to the inspection first, then
                        // copied back into the cell so the grid shows the stored value.
                        inspection.Selected = ((Xceed.Grid.Editors.GridCheckBox)celdaSelected.CellEditor).Checked;
                        celdaSelected.Value = inspection.Selected;
                    }
                }
            }
        }

        /// <summary>
        /// Wired to gridInspections.Resize; Text has VisibleIndex 2 in InitializeComponent, so 2 is
        /// what Utils.ResizeGridColumns receives unless the columns are reordered.
        /// </summary>
        private void gridAccessories_Resize(object sender, System.EventArgs e)
        {
            if (sender is Xceed.Grid.GridControl)
            {
                Utils.ResizeGridColumns((Xceed.Grid.GridControl)sender, colText.VisibleIndex);
            }
        }

        #region IValveView Members

        /// <summary>
        /// Explicit implementation, so callers reach the valve only through an IValveView
        /// reference.
        /// </summary>
        Valve IValveView.Valve
        {
            get { return _currentValve; }
            set
            {
                // Hides only when visible; the null valve is still stored.
                if (value == null && this.Visible)
                {
                    this.Hide();
                }
                _currentValve = value;
            }
        }

        #endregion

        #region IBaseView Members

        void IBaseView.Update(Target target)
        {
            // Assumes a valve has been set, because the setter accepts null.
            if (_currentValve.Components.Inspections.Count == 0)
            {
                // The parent is hidden, not this control, so the whole containing panel disappears
                // when there is nothing to list. Parent must not be null here.
                this.Parent.Visible = false;
                return;
            }
            this.Parent.Visible = true;
            // Setting a new DataSource makes the grid rebuild its rows, so AddingDataRow runs
            // again for every inspection in the new list.
            bindingSourceInspections.DataSource = _currentValve.Components.Inspections;
            // Read-only is applied again after rebinding. DataRowsChanged does the same, so
            // rebuilt rows keep the application-mode rule.
            Utils.SetColumnReadonlyDependOnAppMode(colSelected);
        }

        void IBaseView.Show(Target target)
        {
        }

        #endregion

        private void UserControlInspections_Load(object sender, EventArgs e)
        {
            // Replaces the designer's "Inspections" caption with the localized resource text.
            groupByRow1.NoGroupText = Pelvirel.Valvestar.Core.Utils.GetResourceString("UserControlInspections.groupByRow1");
        }

        /// <summary>
        /// Covers row changes that do not pass through Update, so those rows also get the
        /// application-mode read-only rule.
        /// </summary>
        private void gridInspections_DataRowsChanged(object sender, System.EventArgs e)
        {
            Utils.SetColumnReadonlyDependOnAppMode(colSelected);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The binding source was created with the components container, so disposing the
            // container also disposes it; the grid is a child control and is handled by
            // base.Dispose.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.components = new System.ComponentModel.Container();
            Xceed.Validation.CustomValidationMessages customValidationMessages1 = new Xceed.Validation.CustomValidationMessages();
            this.cellcolumnAccessoriesManagerRowcolumn1 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnAccessoriesManagerRowcolumn11 = new Xceed.Grid.ColumnManagerCell();
            this.bindingSourceInspections = new System.Windows.Forms.BindingSource(this.components);
            this.gridInspections = new Xceed.Grid.GridControl();
            this.colCode = new Xceed.Grid.DataBoundColumn();
            this.colText = new Xceed.Grid.DataBoundColumn();
            this.colSelected = new Xceed.Grid.DataBoundColumn();
            this.colCustom = new Xceed.Grid.DataBoundColumn();
            this.rowDataTemplate = new Xceed.Grid.DataRow();
            this.cellrowDataTemplateCode = new Xceed.Grid.DataCell();
            this.cellrowDataTemplateText = new Xceed.Grid.DataCell();
            this.cellrowDataTemplateSelected = new Xceed.Grid.DataCell();
            this.cellrowDataTemplateCustom = new Xceed.Grid.DataCell();
            this.groupByRow1 = new Xceed.Grid.GroupByRow();
            this.rowColumnManager = new Xceed.Grid.ColumnManagerRow();
            this.cellrowColumnManagerCode = new Xceed.Grid.ColumnManagerCell();
            this.cellrowColumnManagerText = new Xceed.Grid.ColumnManagerCell();
            this.cellrowColumnManagerSelected = new Xceed.Grid.ColumnManagerCell();
            this.cellrowColumnManagerCustom = new Xceed.Grid.ColumnManagerCell();
            this.dataTypeCriterion1 = new Xceed.Validation.DataTypeCriterion("cellrowDataTemplateCode Criterion", Xceed.Validation.ValidationLevel.OnCellValidation, Xceed.Validation.ValidationDataType.Undefined, false , false , true, customValidationMessages1);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceInspections)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridInspections)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDataTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowColumnManager)).BeginInit();
            this.SuspendLayout();
            // 
            // bindingSourceInspections
            // 
            this.bindingSourceInspections.DataSource = typeof(Pelvirel.Valvestar.Core.Valves.Components.InspectionList);
            // 
            // gridInspections
            // 
            this.gridInspections.BackColor = System.Drawing.SystemColors.Control;
            this.gridInspections.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridInspections.Columns.Add(this.colCode);
            this.gridInspections.Columns.Add(this.colText);
            this.gridInspections.Columns.Add(this.colSelected);
            this.gridInspections.Columns.Add(this.colCustom);
            this.gridInspections.DataRowTemplate = this.rowDataTemplate;
            this.gridInspections.DataSource = this.bindingSourceInspections;
            this.gridInspections.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridInspections.FixedColumnSplitter.Visible = false;
            this.gridInspections.FixedHeaderRows.Add(this.groupByRow1);
            this.gridInspections.FixedHeaderRows.Add(this.rowColumnManager);
            this.gridInspections.Location = new System.Drawing.Point(0, 0);
            this.gridInspections.Margin = new System.Windows.Forms.Padding(0);
            this.gridInspections.Name = "gridInspections";
            this.gridInspections.ReadOnly = false;
            this.gridInspections.RowSelectorPane.Width = 0;
            this.gridInspections.ScrollBars = Xceed.Grid.GridScrollBars.Vertical;
            this.gridInspections.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.gridInspections.SingleClickEdit = true;
            this.gridInspections.Size = new System.Drawing.Size(594, 64);
            this.gridInspections.TabIndex = 2;
            this.gridInspections.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.gridInspections.AddingDataRow += new Xceed.Grid.AddingDataRowEventHandler(this.gridInspections_AddingDataRow);
            this.gridInspections.Resize += new System.EventHandler(this.gridAccessories_Resize);
            this.gridInspections.DataRowsChanged += new System.EventHandler(this.gridInspections_DataRowsChanged);
            // 
            // colCode
            // 
            this.colCode.Initialize("Code");
            this.colCode.SortDirection = Xceed.Grid.SortDirection.None;
            this.colCode.Title = "Code";
            this.colCode.VisibleIndex = 1;
            this.colCode.Width = 50;
            // 
            // colText
            // 
            this.colText.Initialize("Text");
            this.colText.SortDirection = Xceed.Grid.SortDirection.None;
            this.colText.Title = "Text";
            this.colText.VisibleIndex = 2;
            this.colText.Width = 480;
            // 
            // colSelected
            // 
            this.colSelected.Initialize("Selected");
            this.colSelected.SortDirection = Xceed.Grid.SortDirection.None;
            this.colSelected.Title = "Selected";
            this.colSelected.VisibleIndex = 0;
            this.colSelected.Width = 40;
            // 
            // colCustom
            // 
            this.colCustom.Initialize("Custom");
            this.colCustom.SortDirection = Xceed.Grid.SortDirection.None;
            this.colCustom.Title = "Custom";
            this.colCustom.Visible = false;
            this.colCustom.VisibleIndex = 3;
            // 
            // rowDataTemplate
            // 
            this.rowDataTemplate.BackColor = System.Drawing.SystemColors.Window;
            this.rowDataTemplate.Cells.Add(this.cellrowDataTemplateCode);
            this.rowDataTemplate.Cells.Add(this.cellrowDataTemplateText);
            this.rowDataTemplate.Cells.Add(this.cellrowDataTemplateSelected);
            this.rowDataTemplate.Cells.Add(this.cellrowDataTemplateCustom);
            this.rowDataTemplate.Height = 21;
            this.rowDataTemplate.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // cellrowDataTemplateCode
            // 
            this.cellrowDataTemplateCode.Initialize("Code");
            // 
            // cellrowDataTemplateText
            // 
            this.cellrowDataTemplateText.Initialize("Text");
            // 
            // cellrowDataTemplateSelected
            // 
            this.cellrowDataTemplateSelected.Initialize("Selected");
            // 
            // cellrowDataTemplateCustom
            // 
            this.cellrowDataTemplateCustom.Initialize("Custom");
            // 
            // groupByRow1
            // 
            this.groupByRow1.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.groupByRow1.CellBackColor = System.Drawing.SystemColors.Control;
            this.groupByRow1.CellForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupByRow1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupByRow1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupByRow1.Height = 22;
            this.groupByRow1.NoGroupText = "Inspections";
            this.groupByRow1.Tag = "groupByRow1";
            // 
            // rowColumnManager
            // 
            this.rowColumnManager.Cells.Add(this.cellrowColumnManagerCode);
            this.rowColumnManager.Cells.Add(this.cellrowColumnManagerText);
            this.rowColumnManager.Cells.Add(this.cellrowColumnManagerSelected);
            this.rowColumnManager.Cells.Add(this.cellrowColumnManagerCustom);
            this.rowColumnManager.Height = 17;
            this.rowColumnManager.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.rowColumnManager.Visible = false;
            // 
            // cellrowColumnManagerCode
            // 
            this.cellrowColumnManagerCode.Initialize("Code");
            // 
            // cellrowColumnManagerText
            // 
            this.cellrowColumnManagerText.Initialize("Text");
            // 
            // cellrowColumnManagerSelected
            // 
            this.cellrowColumnManagerSelected.Initialize("Selected");
            // 
            // cellrowColumnManagerCustom
            // 
            this.cellrowColumnManagerCustom.Initialize("Custom");
            // 
            // dataTypeCriterion1
            // 
            this.dataTypeCriterion1.CaseSensitive = false;
            this.dataTypeCriterion1.CriterionName = "cellrowDataTemplateCode Criterion";
            this.dataTypeCriterion1.DataType = Xceed.Validation.ValidationDataType.Undefined;
            this.dataTypeCriterion1.RequiredField = false;
            this.dataTypeCriterion1.Trim = true;
            // 
            // UserControlInspections
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridInspections);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "UserControlInspections";
            this.Size = new System.Drawing.Size(594, 64);
            this.Load += new System.EventHandler(this.UserControlInspections_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceInspections)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridInspections)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDataTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowColumnManager)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
