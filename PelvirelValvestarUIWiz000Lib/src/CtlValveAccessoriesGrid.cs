/*
 * Shows the accessories of the wizard's selected valve in an Xceed grid fed through a
 * BindingSource, with a tick column the user edits in place. PopulateData accepts the shared
 * wizard data, may pick the first sized valve as the selection, and rebinds the grid to that
 * valve's accessories. As the grid adds each row, AddingDataRow gives its Selected cell a checkbox
 * editor wired to the one CheckedChanged handler and colours the row by its Custom flag. That
 * handler writes each tick back to the Accessory, runs the valve's collision check on new ticks,
 * commits the cell and repaints all rows. Column widths are refitted on resize, on client-size
 * change and at the end of every PopulateData call.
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
    /// Lists the selected valve's accessories with a tick column. Custom accessories get the Info
    /// system colour.
    /// </summary>
    public class CtlValveAccessoriesGrid : CtlWithProcessWizardData
    {
        #region Attributes
        /// <summary>
        /// The checkbox handler reads SelectedValve through this field, so PopulateData must have
        /// accepted data before any row is ticked.
        /// </summary>
        private Wiz000WizardData _wizardData;
        #endregion

        public CtlValveAccessoriesGrid()
        {
            // Must run before InitializeComponent creates the Xceed controls.
            Utils.RegisterXceedComponents();
            InitializeComponent();
        }

        public override void PopulateData(IWizardData wizardData)
        {
            if ((wizardData != null) && (wizardData is Wiz000WizardData))
            {
                // Anything other than Wiz000WizardData, including null, leaves the binding as it
                // was.
                _wizardData = (Wiz000WizardData)wizardData;
                if (_wizardData.SelectedValve == null)
                {
                    // With no valve chosen, the first sized valve becomes the selection and is
                    // written back to the wizard data. With no valves, the grid keeps its old
                    // source.
                    if (_wizardData.Sizing.Valves.Count > 0) _wizardData.SelectedValve = _wizardData.Sizing.Valves[0];
                }
                if (_wizardData.SelectedValve != null)
                {
                    Valve v= _wizardData.SelectedValve;
                    
                    // Binding is suspended while the source is swapped. DataSource is set to null
                    // before Clear, so Clear empties only the BindingSource's own list. If the
                    // previous valve's accessory list were still attached, Clear would remove its
                    // items. Assigning the new list then lets the grid build a row, raising
                    // AddingDataRow, for each accessory of v.
                    bsAccessories.SuspendBinding();
                    bsAccessories.DataSource = null;
                    bsAccessories.Clear();
                    bsAccessories.DataSource = v.Components.Accessories;
                    bsAccessories.ResumeBinding();
                }
            }
            // Runs even when the data was not accepted, so the columns still fit the current
            // width.
            gridAccessories_Resize(this, EventArgs.Empty);
        }

        public override void UnBindData()
        {
            bsAccessories.DataSource = null;
        }

        /// <summary>
        /// One handler serves the checkbox editor of every row, hooked up in AddingDataRow.
        /// </summary>
        private void checkSelectAccessorie_CheckedChanged(object sender, EventArgs e)
        {
            // SingleClickEdit lets one click start editing the checkbox of the row clicked, and
            // that row is taken as the current one here.
            Row row = gridAccessories.CurrentRow;
            Xceed.Grid.Editors.GridCheckBox chk = (Xceed.Grid.Editors.GridCheckBox)sender;
            if ((row != null) && (row is DataRow))
            {
                DataRow r = (DataRow)row;
                // Ignores events from an editor that does not belong to the current row.
                if (r.Cells[colSelected.Index].CellEditor != chk) return;
                // Taken from the binding's current item, which must stay in step with CurrentRow.
                Accessory data = (Accessory)this.gridAccessories.BindingContext[this.gridAccessories.DataSource, this.gridAccessories.DataMember].Current;
                // Only ticking an unselected accessory runs the collision check. Unticking, or an
                // unchanged value, is copied straight through.
                if (chk.Checked && !data.Selected)
                {
                    string msg;
                    // A collision shows the message and leaves both the box and the accessory
                    // unticked.
                    if (_wizardData.SelectedValve.Components.DetectSelCollision(data, true, out msg))
                    {
                        MessageBox.Show(msg, Pelvirel.Valvestar.Core.Utils.GetResourceString("ConflictOrd_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        chk.Checked = false;
                        data.Selected = false;
                    }
                    else
                    {
                        chk.Checked = true;
                        data.Selected = true;
                        // Selected is read back after the assignment. If it comes back false, the
                        // last collision text is shown when it is not empty.
                        if (!data.Selected)
                        {
                            msg = _wizardData.SelectedValve.Components.GetLastCollisionText();
                            if (!String.IsNullOrEmpty(msg)) MessageBox.Show(msg, Pelvirel.Valvestar.Core.Utils.GetResourceString("ConflictOrd_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        
                    }
                }
                else
                {
                    data.Selected = chk.Checked;
                }
                if (r.Cells[colSelected.Index].IsBeingEdited)
                {
                    // Commits the edit so the cell matches data.Selected.
                    r.Cells[colSelected.Index].LeaveEdit(true);
                }

                //Repinta todo
                foreach (DataRow row2 in this.gridAccessories.DataRows)
                {
                    // Every data row is invalidated, not only r, so any row whose bound value
                    // changed during this edit is drawn again.
                    row2.Invalidate();
                }
            }
        }

        /// <summary>
        /// Also called directly from PopulateData with this control as sender, and neither argument
        /// is read. The Text column's visible index, 3 here, is what Utils.ResizeGridColumns
        /// receives.
        /// </summary>
        private void gridAccessories_Resize(object sender, EventArgs e)
        {
            Utils.ResizeGridColumns(gridAccessories, colText.VisibleIndex);
        }

        /// <summary>
        /// Runs for each row the grid builds from the bound list, so after a rebind every row gets
        /// a fresh editor hook and colour. Example: an accessory with Custom true is drawn on Info,
        /// one with false on Window, the template's own colour.
        /// </summary>
        private void gridAccessories_AddingDataRow(object sender, AddingDataRowEventArgs e)
        {
            // Template cells follow the column order Code, Custom, Text, Selected, so Selected is
            // at index 3 although its VisibleIndex of 0 shows it first.
            Xceed.Grid.Cell cell = e.DataRow.Cells[colSelected.Index];
            // Unboxing Selected and Custom as bool throws on a null or non-bool value.
            Utils.SetupCheckBoxCell(cell, (bool)cell.Value, checkSelectAccessorie_CheckedChanged);
            bool isCustom = (bool)e.DataRow.Cells[colCustom.Index].Value;
            e.DataRow.BackColor = isCustom ? Color.FromKnownColor(KnownColor.Info) : Color.FromKnownColor(KnownColor.Window);
        }

        #region Designer
        private System.ComponentModel.IContainer components;
        private Xceed.Grid.GridControl gridAccessories;
        /// <summary>
        /// Used as the DataRowTemplate; equal MinHeight and MaxHeight of 21 fix each row's height
        /// at 21.
        /// </summary>
        private Xceed.Grid.DataRow rowAccessoriesDataTemplate;
        private Xceed.Grid.ColumnManagerRow columnAccessoriesManagerRow;
        private Xceed.Grid.ColumnManagerCell cellcolumnAccessoriesManagerRowcolumn1;
        /// <summary>
        /// Its design-time DataSource is the AccessoryList type, which supplies the bound columns'
        /// schema until PopulateData assigns a real list.
        /// </summary>
        private System.Windows.Forms.BindingSource bsAccessories;
        private Xceed.Grid.ColumnManagerCell cellcolumnAccessoriesManagerRowCode;
        private Xceed.Grid.ColumnManagerCell cellcolumnAccessoriesManagerRowCustom;
        private Xceed.Grid.ColumnManagerCell cellcolumnAccessoriesManagerRowText;
        private Xceed.Grid.ColumnManagerCell cellcolumnAccessoriesManagerRowSelected;
        private Xceed.Grid.DataBoundColumn colCode;
        /// <summary>
        /// Hidden but bound, so AddingDataRow can read each row's Custom flag.
        /// </summary>
        private Xceed.Grid.DataBoundColumn colCustom;
        private Xceed.Grid.DataBoundColumn colText;
        /// <summary>
        /// Added last to Columns but with VisibleIndex 0, so the tick column is drawn leftmost.
        /// </summary>
        private Xceed.Grid.DataBoundColumn colSelected;
        /// <summary>
        /// The Code, Custom and Text template cells cannot become current, which leaves Selected as
        /// the only cell a user can move into and edit.
        /// </summary>
        private Xceed.Grid.DataCell cellrowAccessoriesDataTemplateCode;
        private Xceed.Grid.DataCell cellrowAccessoriesDataTemplateCustom;
        private Xceed.Grid.DataCell cellrowAccessoriesDataTemplateText;
        private Xceed.Grid.DataCell cellrowAccessoriesDataTemplateSelected;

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
            this.gridAccessories = new Xceed.Grid.GridControl();
            this.colCode = new Xceed.Grid.DataBoundColumn();
            this.colCustom = new Xceed.Grid.DataBoundColumn();
            this.colText = new Xceed.Grid.DataBoundColumn();
            this.colSelected = new Xceed.Grid.DataBoundColumn();
            this.rowAccessoriesDataTemplate = new Xceed.Grid.DataRow();
            this.cellrowAccessoriesDataTemplateCode = new Xceed.Grid.DataCell();
            this.cellrowAccessoriesDataTemplateCustom = new Xceed.Grid.DataCell();
            this.cellrowAccessoriesDataTemplateText = new Xceed.Grid.DataCell();
            this.cellrowAccessoriesDataTemplateSelected = new Xceed.Grid.DataCell();
            this.bsAccessories = new System.Windows.Forms.BindingSource(this.components);
            this.columnAccessoriesManagerRow = new Xceed.Grid.ColumnManagerRow();
            this.cellcolumnAccessoriesManagerRowCode = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnAccessoriesManagerRowCustom = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnAccessoriesManagerRowText = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnAccessoriesManagerRowSelected = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnAccessoriesManagerRowcolumn1 = new Xceed.Grid.ColumnManagerCell();
            ((System.ComponentModel.ISupportInitialize)(this.gridAccessories)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowAccessoriesDataTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAccessories)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnAccessoriesManagerRow)).BeginInit();
            this.SuspendLayout();
            // 
            // gridAccessories
            // 
            this.gridAccessories.BackColor = System.Drawing.SystemColors.Control;
            this.gridAccessories.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.gridAccessories.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridAccessories.Columns.Add(this.colCode);
            this.gridAccessories.Columns.Add(this.colCustom);
            this.gridAccessories.Columns.Add(this.colText);
            this.gridAccessories.Columns.Add(this.colSelected);
            this.gridAccessories.DataRowTemplate = this.rowAccessoriesDataTemplate;
            this.gridAccessories.DataSource = this.bsAccessories;
            this.gridAccessories.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridAccessories.FixedColumnSplitter.Visible = false;
            this.gridAccessories.FixedHeaderRows.Add(this.columnAccessoriesManagerRow);
            this.gridAccessories.Location = new System.Drawing.Point(0, 0);
            this.gridAccessories.Margin = new System.Windows.Forms.Padding(0);
            this.gridAccessories.Name = "gridAccessories";
            this.gridAccessories.RowSelectorPane.Visible = false;
            this.gridAccessories.RowSelectorPane.Width = 10;
            this.gridAccessories.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.gridAccessories.SingleClickEdit = true;
            this.gridAccessories.Size = new System.Drawing.Size(577, 142);
            this.gridAccessories.TabIndex = 0;
            this.gridAccessories.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.gridAccessories.AddingDataRow += new Xceed.Grid.AddingDataRowEventHandler(this.gridAccessories_AddingDataRow);
            this.gridAccessories.Resize += new System.EventHandler(this.gridAccessories_Resize);
            this.gridAccessories.ClientSizeChanged += new System.EventHandler(this.gridAccessories_Resize);
            // 
            // colCode
            // 
            this.colCode.Title = "Code";
            this.colCode.VisibleIndex = 1;
            this.colCode.Width = 50;
            this.colCode.Initialize("Code");
            // 
            // colCustom
            // 
            this.colCustom.Title = "Custom";
            this.colCustom.Visible = false;
            this.colCustom.VisibleIndex = 2;
            this.colCustom.Initialize("Custom");
            // 
            // colText
            // 
            this.colText.Title = "Text";
            this.colText.VisibleIndex = 3;
            this.colText.Initialize("Text");
            // 
            // colSelected
            // 
            this.colSelected.Title = "Selected";
            this.colSelected.VisibleIndex = 0;
            this.colSelected.Width = 30;
            this.colSelected.Initialize("Selected");
            // 
            // rowAccessoriesDataTemplate
            // 
            this.rowAccessoriesDataTemplate.AllowCellNavigation = true;
            this.rowAccessoriesDataTemplate.AutoHeightMode = Xceed.Grid.AutoHeightMode.AllContent;
            this.rowAccessoriesDataTemplate.BackColor = System.Drawing.SystemColors.Window;
            this.rowAccessoriesDataTemplate.CanBeSelected = false;
            this.rowAccessoriesDataTemplate.Cells.Add(this.cellrowAccessoriesDataTemplateCode);
            this.rowAccessoriesDataTemplate.Cells.Add(this.cellrowAccessoriesDataTemplateCustom);
            this.rowAccessoriesDataTemplate.Cells.Add(this.cellrowAccessoriesDataTemplateText);
            this.rowAccessoriesDataTemplate.Cells.Add(this.cellrowAccessoriesDataTemplateSelected);
            this.rowAccessoriesDataTemplate.MaxHeight = 21;
            this.rowAccessoriesDataTemplate.MinHeight = 21;
            this.rowAccessoriesDataTemplate.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            // 
            // cellrowAccessoriesDataTemplateCode
            // 
            this.cellrowAccessoriesDataTemplateCode.CanBeCurrent = false;
            this.cellrowAccessoriesDataTemplateCode.Initialize("Code");
            // 
            // cellrowAccessoriesDataTemplateCustom
            // 
            this.cellrowAccessoriesDataTemplateCustom.CanBeCurrent = false;
            this.cellrowAccessoriesDataTemplateCustom.Initialize("Custom");
            // 
            // cellrowAccessoriesDataTemplateText
            // 
            this.cellrowAccessoriesDataTemplateText.CanBeCurrent = false;
            this.cellrowAccessoriesDataTemplateText.Initialize("Text");
            // 
            // cellrowAccessoriesDataTemplateSelected
            // 
            this.cellrowAccessoriesDataTemplateSelected.Initialize("Selected");
            // 
            // bsAccessories
            // 
            this.bsAccessories.DataSource = typeof(Pelvirel.Valvestar.Core.Valves.Components.AccessoryList);
            // 
            // columnAccessoriesManagerRow
            // 
            this.columnAccessoriesManagerRow.Cells.Add(this.cellcolumnAccessoriesManagerRowCode);
            this.columnAccessoriesManagerRow.Cells.Add(this.cellcolumnAccessoriesManagerRowCustom);
            this.columnAccessoriesManagerRow.Cells.Add(this.cellcolumnAccessoriesManagerRowText);
            this.columnAccessoriesManagerRow.Cells.Add(this.cellcolumnAccessoriesManagerRowSelected);
            this.columnAccessoriesManagerRow.Visible = false;
            // 
            // cellcolumnAccessoriesManagerRowCode
            // 
            this.cellcolumnAccessoriesManagerRowCode.Initialize("Code");
            // 
            // cellcolumnAccessoriesManagerRowCustom
            // 
            this.cellcolumnAccessoriesManagerRowCustom.Initialize("Custom");
            // 
            // cellcolumnAccessoriesManagerRowText
            // 
            this.cellcolumnAccessoriesManagerRowText.Initialize("Text");
            // 
            // cellcolumnAccessoriesManagerRowSelected
            // 
            this.cellcolumnAccessoriesManagerRowSelected.Initialize("Selected");
            // 
            // CtlValveAccessoriesGrid
            // 
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.gridAccessories);
            this.Name = "CtlValveAccessoriesGrid";
            this.Size = new System.Drawing.Size(577, 142);
            ((System.ComponentModel.ISupportInitialize)(this.gridAccessories)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowAccessoriesDataTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAccessories)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnAccessoriesManagerRow)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
