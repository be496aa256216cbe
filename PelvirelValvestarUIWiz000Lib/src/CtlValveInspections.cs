/*
 * Shows the selected valve's inspections in an Xceed grid fed through bsInspections, with a tick
 * column edited in place. PopulateData accepts only Wiz000WizardData, may choose the first sized
 * valve as the selection, binds the grid to that valve's Inspections list and fits the columns
 * before and after. AddingDataRow hooks each new row's checkbox editor to one CheckedChanged
 * handler and colours the row by its Custom flag. That handler writes back only a new tick,
 * setting the Inspection's Selected to true.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Xceed.Grid;
using Xceed.Grid.Editors;

using Pelvirel.Valvestar.Core.Controllers;
using Pelvirel.Valvestar.Core.Valves;
using static Pelvirel.Valvestar.Core.Valves.Components;
using Pelvirel.Valvestar.UI.Wizard;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    /// <summary>
    /// Lists the selected valve's inspections with a tick column. Custom inspections get the Info
    /// system colour.
    /// </summary>
    public class CtlValveInspections : CtlWithProcessWizardData
    {
        #region Attributes
        /// <summary>
        /// Holds the wizard data last accepted by PopulateData, whose SelectedValve that method may
        /// set.
        /// </summary>
        private Wiz000WizardData _wizardData;
        #endregion

        /// <summary>
        /// As in the accessories grid, the Xceed components are registered before
        /// InitializeComponent builds the grid.
        /// </summary>
        public CtlValveInspections()
        {
            Utils.RegisterXceedComponents();
            InitializeComponent();
        }

        public override void PopulateData(IWizardData wizardData)
        {
            if ((wizardData != null) && (wizardData is Wiz000WizardData))
            {
                _wizardData = (Wiz000WizardData)wizardData;
                // Columns are sized before and after binding. Unlike the accessories grid, this
                // happens only when the data is a Wiz000WizardData.
                gridInspections_Resize(this, EventArgs.Empty);

                if (_wizardData.SelectedValve == null)
                {
                    // With no valve chosen, the first sized valve becomes the selection for the
                    // whole wizard.
                    if (_wizardData.Sizing.Valves.Count > 0) _wizardData.SelectedValve = _wizardData.Sizing.Valves[0];
                }
                // The list is swapped by one assignment, without the suspend, null and Clear steps
                // used for accessories. A new DataSource makes the grid rebuild its rows, so
                // AddingDataRow runs again for each one.
                if (_wizardData.SelectedValve != null)
                {
                    // A null selection leaves the grid on its previous source.
                    bsInspections.DataSource = _wizardData.SelectedValve.Components.Inspections;
                }

                gridInspections_Resize(this, EventArgs.Empty);
            }
        }

        public override void UnBindData()
        {
            bsInspections.DataSource = null;
        }

        /// <summary>
        /// Example: an inspection whose Custom is true is drawn on the Info colour, and one with
        /// false on Window, the template's colour.
        /// </summary>
        private void gridInspections_AddingDataRow(object sender, AddingDataRowEventArgs e)
        {
            // Cells follow the Columns order Code, Text, Selected, Custom, so Selected sits at
            // index 2 and Custom at 3, though Selected is shown first.
            Xceed.Grid.Cell cell = e.DataRow.Cells[colSelected.Index];
            // Unboxing Selected and Custom as bool throws on a null or non-bool value.
            Utils.SetupCheckBoxCell(cell, (bool)cell.Value, checkSelectInspection_CheckedChanged);
            bool isCustom = (bool)e.DataRow.Cells[colCustom.Index].Value;
            e.DataRow.BackColor = isCustom ? Color.FromKnownColor(KnownColor.Info) : Color.FromKnownColor(KnownColor.Window);
        }

        private void checkSelectInspection_CheckedChanged(object sender, EventArgs e)
        {
            Row row = gridInspections.CurrentRow;
            Xceed.Grid.Editors.GridCheckBox chk = (Xceed.Grid.Editors.GridCheckBox)sender;
            if ((row != null) && (row is DataRow))
            {
                DataRow r = (DataRow)row;
                // Ignores events from an editor that does not belong to the current row.
                if (r.Cells[colSelected.Index].CellEditor != chk) return;
                // Read from the binding's current item, which must point at the same inspection as
                // CurrentRow.
                Inspection data = (Inspection)this.gridInspections.BindingContext[this.gridInspections.DataSource, this.gridInspections.DataMember].Current;
                // Ticking an unselected inspection marks it selected. Unlike accessories, no
                // collision check is made.
                if (chk.Checked && !data.Selected)
                {
                    chk.Checked = true;
                    data.Selected = true;
                }
            }
        }

        /// <summary>
        /// Also called directly from PopulateData. The Text column's visible index, 2 here, is
        /// passed to Utils.ResizeGridColumns.
        /// </summary>
        private void gridInspections_Resize(object sender, EventArgs e)
        {
            Utils.ResizeGridColumns(gridInspections, colText.VisibleIndex);
        }

        #region Designer
        private System.ComponentModel.IContainer components;
        private GridControl gridInspections;
        /// <summary>
        /// Row template with a height of 21 and a Window background; AddingDataRow may override the
        /// colour per row.
        /// </summary>
        private DataRow rowDataTemplate;
        private ColumnManagerRow rowColumnManager;
        /// <summary>
        /// Its design-time DataSource is the InspectionList type, which gives the columns' schema
        /// until PopulateData binds a real list.
        /// </summary>
        private System.Windows.Forms.BindingSource bsInspections;
        private DataBoundColumn colCode;
        private DataBoundColumn colText;
        private DataBoundColumn colSelected;
        private DataCell cellrowDataTemplateCode;
        private DataCell cellrowDataTemplateText;
        private DataCell cellrowDataTemplateSelected;
        private ColumnManagerCell cellrowColumnManagerCode;
        private ColumnManagerCell cellrowColumnManagerText;
        private ColumnManagerCell cellrowColumnManagerSelected;
        /// <summary>
        /// Hidden but bound, so AddingDataRow can read each row's Custom flag.
        /// </summary>
        private DataBoundColumn colCustom;
        private DataCell cellrowDataTemplateCustom;
        private ColumnManagerCell cellrowColumnManagerCustom;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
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
            this.bsInspections = new System.Windows.Forms.BindingSource(this.components);
            this.rowColumnManager = new Xceed.Grid.ColumnManagerRow();
            this.cellrowColumnManagerCode = new Xceed.Grid.ColumnManagerCell();
            this.cellrowColumnManagerText = new Xceed.Grid.ColumnManagerCell();
            this.cellrowColumnManagerSelected = new Xceed.Grid.ColumnManagerCell();
            this.cellrowColumnManagerCustom = new Xceed.Grid.ColumnManagerCell();
            ((System.ComponentModel.ISupportInitialize)(this.gridInspections)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDataTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsInspections)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowColumnManager)).BeginInit();
            this.SuspendLayout();
            // 
            // gridInspections
            // 
            this.gridInspections.BackColor = System.Drawing.SystemColors.Control;
            this.gridInspections.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridInspections.Columns.Add(this.colCode);
            this.gridInspections.Columns.Add(this.colText);
            this.gridInspections.Columns.Add(this.colSelected);
            this.gridInspections.Columns.Add(this.colCustom);
            this.gridInspections.DataRowTemplate = this.rowDataTemplate;
            this.gridInspections.DataSource = this.bsInspections;
            this.gridInspections.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridInspections.FixedColumnSplitter.Visible = false;
            this.gridInspections.FixedHeaderRows.Add(this.rowColumnManager);
            this.gridInspections.Location = new System.Drawing.Point(0, 0);
            this.gridInspections.Margin = new System.Windows.Forms.Padding(0);
            this.gridInspections.Name = "gridInspections";
            this.gridInspections.ReadOnly = false;
            this.gridInspections.RowSelectorPane.Width = 0;
            this.gridInspections.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.gridInspections.SingleClickEdit = true;
            this.gridInspections.Size = new System.Drawing.Size(522, 227);
            this.gridInspections.TabIndex = 0;
            this.gridInspections.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.gridInspections.AddingDataRow += new Xceed.Grid.AddingDataRowEventHandler(this.gridInspections_AddingDataRow);
            this.gridInspections.Resize += new System.EventHandler(this.gridInspections_Resize);
            this.gridInspections.ClientSizeChanged += new System.EventHandler(this.gridInspections_Resize);
            // 
            // colCode
            // 
            this.colCode.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.colCode.Title = "Code";
            this.colCode.VisibleIndex = 1;
            this.colCode.Width = 50;
            this.colCode.Initialize("Code");
            // 
            // colText
            // 
            this.colText.Title = "Text";
            this.colText.VisibleIndex = 2;
            this.colText.Initialize("Text");
            // 
            // colSelected
            // 
            this.colSelected.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.colSelected.Title = "Selected";
            this.colSelected.VisibleIndex = 0;
            this.colSelected.Width = 30;
            this.colSelected.Initialize("Selected");
            // 
            // colCustom
            // 
            this.colCustom.Title = "Custom";
            this.colCustom.Visible = false;
            this.colCustom.VisibleIndex = 3;
            this.colCustom.Initialize("Custom");
            // 
            // rowDataTemplate
            // 
            this.rowDataTemplate.BackColor = System.Drawing.SystemColors.Window;
            this.rowDataTemplate.CanBeSelected = false;
            this.rowDataTemplate.Cells.Add(this.cellrowDataTemplateCode);
            this.rowDataTemplate.Cells.Add(this.cellrowDataTemplateText);
            this.rowDataTemplate.Cells.Add(this.cellrowDataTemplateSelected);
            this.rowDataTemplate.Cells.Add(this.cellrowDataTemplateCustom);
            this.rowDataTemplate.Height = 21;
            this.rowDataTemplate.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            // 
            // cellrowDataTemplateCode
            // 
            this.cellrowDataTemplateCode.CanBeCurrent = false;
            this.cellrowDataTemplateCode.Initialize("Code");
            // 
            // cellrowDataTemplateText
            // 
            this.cellrowDataTemplateText.CanBeCurrent = false;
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
            // bsInspections
            // 
            this.bsInspections.DataSource = typeof(Pelvirel.Valvestar.Core.Valves.Components.InspectionList);
            // 
            // rowColumnManager
            // 
            this.rowColumnManager.Cells.Add(this.cellrowColumnManagerCode);
            this.rowColumnManager.Cells.Add(this.cellrowColumnManagerText);
            this.rowColumnManager.Cells.Add(this.cellrowColumnManagerSelected);
            this.rowColumnManager.Cells.Add(this.cellrowColumnManagerCustom);
            this.rowColumnManager.Height = 17;
            this.rowColumnManager.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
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
            // CtlValveInspections
            // 
            this.Controls.Add(this.gridInspections);
            this.Name = "CtlValveInspections";
            this.Size = new System.Drawing.Size(522, 227);
            ((System.ComponentModel.ISupportInitialize)(this.gridInspections)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDataTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsInspections)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowColumnManager)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
