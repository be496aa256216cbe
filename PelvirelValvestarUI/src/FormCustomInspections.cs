/*
 * A modal dialog edits one of two lists on an OptionCodes object: its custom inspections or its
 * custom certificates, chosen by the flag passed to ShowDialog. ShowDialog stores that flag before
 * PopulateData runs, which sets the localized captions and binds the chosen list to the read-only
 * grid. The one-row insertion grid at the top takes a new code and description. Each code change
 * runs that list's ValidateNewCode to enable Add. Add and Remove change the passed list at once
 * and then rebind the grid, and no code here reverts those changes when the dialog closes with
 * Cancel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Profiles;
using static Pelvirel.Valvestar.Core.Valves.Components;

namespace Pelvirel.Valvestar.UI
{
    public class FormCustomInspections : Form
    {
        /// <summary>
        /// Set by PopulateData and read by AcceptOrdIdChanges, buttonAdd_Click and
        /// buttonRemove_Click. It stays null until PopulateData runs, so those members depend on
        /// the dialog being opened through ShowDialog(components, editInspections).
        /// </summary>
        private OptionCodes _components;
        /// <summary>
        /// True selects CustomInspections with bsInspections, and false selects CustomCertificates
        /// with bsCertificates. It must be set before PopulateData, because the caption and the
        /// binding both read it.
        /// </summary>
        private bool _editInspections;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Panel panelButtons;
        /// <summary>
        /// Its designer type is CustomInspection. PopulateCustomInspectionsGrid replaces that with
        /// the real CustomInspections list when it is in inspection mode.
        /// </summary>
        private System.Windows.Forms.BindingSource bsInspections;
        /// <summary>
        /// The read-only list view. Its DataSource is switched between the two binding sources by
        /// PopulateCustomInspectionsGrid.
        /// </summary>
        private Xceed.Grid.GridControl grid;
        private Xceed.Grid.DataRow rowDataTemplate;
        private Xceed.Grid.ColumnManagerRow rowColumnManager;
        private Xceed.Validation.RegularExpressionCriterion regularExpressionCriterion_cellInsert_ORDID;
        private Xceed.Validation.RegularExpressionCriterion regularExpressionCriterion_cellTemplate_ORDID;
        private Xceed.Validation.RegularExpressionCriterion regularExpressionCriterion1;
        private Xceed.Validation.RegularExpressionCriterion regularExpressionCriterion2;
        /// <summary>
        /// The entry grid. Its footer row valueRow1 holds the two input cells, cellInsertion_OrdId
        /// and cellInsertion_Text.
        /// </summary>
        private Xceed.Grid.GridControl gridInsertion;
        private Xceed.Grid.DataRow rowInsertionTemplate;
        private Xceed.Grid.ColumnManagerRow rowInsertionColumnManager;
        private Xceed.Grid.Column columnOrdId;
        private Xceed.Grid.Column columnText;
        private Xceed.Grid.DataCell cellrowInsertionTemplatecolumn1;
        private Xceed.Grid.DataCell cellrowInsertionTemplatecolumn2;
        private Xceed.Grid.ColumnManagerCell cellInsertionColumnManager_OrdId;
        private Xceed.Grid.ColumnManagerCell cellInsertionColumnManager_Description;
        private Xceed.Grid.ValueRow valueRow1;
        private Xceed.Grid.ValueCell cellInsertion_OrdId;
        private Xceed.Grid.ValueCell cellInsertion_Text;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Panel panelRemoveButton;
        private System.Windows.Forms.Button buttonRemove;
        private Xceed.Validation.RegularExpressionCriterion regularExpressionCriterion3;
        private System.Windows.Forms.TableLayoutPanel panelAddButton;
        private System.Windows.Forms.Label labelWarning;
        private Xceed.Grid.DataBoundColumn colCode;
        private Xceed.Grid.DataBoundColumn colText;
        private Xceed.Grid.DataBoundColumn colSelected;
        private Xceed.Grid.DataCell cellrowDataTemplateCode;
        private Xceed.Grid.DataCell cellrowDataTemplateText;
        private Xceed.Grid.DataCell cellrowDataTemplateSelected;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagerCode;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagerText;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagerSelected;
        /// <summary>
        /// Its designer type is CustomAccessory. It is replaced with CustomCertificates when the
        /// dialog is in certificate mode.
        /// </summary>
        private BindingSource bsCertificates;

        public FormCustomInspections()
        {
            // Runs before InitializeComponent, so it happens before any grid control is created.
            Utils.RegisterXceedComponents();
            InitializeComponent();
        }
        /// <summary>
        /// Captions are set only for a non-null list, but PopulateCustomInspectionsGrid
        /// dereferences components anyway. ShowDialog therefore calls this method only with a
        /// non-null list.
        /// </summary>
        protected void PopulateData(OptionCodes components)
        {
            _components = components;
            if (components != null)
            {
                if (_editInspections)
                    Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.CustomInspections.FormCaption");
                else
                    Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.CustomCertificates.FormCaption");

                buttonAdd.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("ButtonAdd");
                buttonRemove.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("ButtonRemove");
                buttonOk.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("ButtonOk");
                buttonCancel.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("ButtonCancel");

                cellInsertionColumnManager_OrdId.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.CustomInspections.OrderID_Header");
                cellInsertionColumnManager_Description.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.CustomInspections.Description_Header");
                labelWarning.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.CustomInspections.Warning");
            }
            PopulateCustomInspectionsGrid(components);

            // Forces the code editor to upper case, so typing "a01" enters "A01". The cast
            // requires that the cell's template editor is a WinTextBox.
            Xceed.Editors.WinTextBox textBox = (Xceed.Editors.WinTextBox)cellInsertion_OrdId.CellEditorManager.TemplateControl;
            textBox.TextBoxArea.CharacterCasing = CharacterCasing.Upper;
        }
        /// <summary>
        /// Also runs after every Add and Remove. It rebinds the grid, shows only Code (index 0,
        /// width 80) and Text (index 1, width 100), so Selected stays hidden, then refreshes the
        /// button states and the layout.
        /// </summary>
        private void PopulateCustomInspectionsGrid(OptionCodes components)
        {
            // Both sources are set to null before being reassigned. This means passing the same
            // list object again after Add or Remove is still a new assignment.
            bsInspections.DataSource = null;
            if (_editInspections)
            {
                bsInspections.DataSource = components.CustomInspections;
                grid.DataSource = bsInspections;
            }
            else
            {
                bsCertificates.DataSource = null;
                bsCertificates.DataSource = components.CustomCertificates;
                grid.DataSource = bsCertificates;
            }

            // Configure columns
            foreach (Xceed.Grid.Column col in grid.Columns)
            {
                // Every column is hidden first, so only the two columns set visible below are
                // shown.
                col.Visible = false;
            }
            Xceed.Grid.Column column;

            // Component code
            column = colCode;
            column.Visible = true;
            column.VisibleIndex = 0;
            column.Width = 80;

            // Text
            column = colText;
            column.Visible = true;
            column.VisibleIndex = 1;
            column.Width = 100;

            // Refreshes both button states against the list as it now stands.
            AcceptOrdIdChanges();
            UpdateRemoveButton();

            // The insertion grid is resized both before and after the main grid.
            gridInsertion_Resize(this, EventArgs.Empty);
            grid_Resize(this, EventArgs.Empty);
            gridInsertion_Resize(this, EventArgs.Empty);
        }

        private void OrdId_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A null code, or a value that is not a string, reaches ValidateNewCode as null. Its
        /// boolean result alone decides whether Add is enabled.
        /// </summary>
        protected void AcceptOrdIdChanges()
        {
            string ordId = cellInsertion_OrdId.Value as string;
            bool valid;

            if (_editInspections)
                valid = _components.CustomInspections.ValidateNewCode(ordId);
            else
                valid = _components.CustomCertificates.ValidateNewCode(ordId);

            buttonAdd.Enabled = valid;
        }
        /// <summary>
        /// Enabled whenever the grid has any rows, whether or not one is selected. This guarantees
        /// that buttonRemove_Click finds a current item.
        /// </summary>
        protected void UpdateRemoveButton()
        {
            // No selected inspection to remove
            bool hasRows = grid.DataRows.Count > 0;
            buttonRemove.Enabled = hasRows;
        }
        #region GraphicHelper

        /// <summary>
        /// Wired to the grid's Resize and ClientSizeChanged events, and also called directly after
        /// a rebind.
        /// </summary>
        private void grid_Resize(object sender, EventArgs e)
        {
            Utils.ResizeGridColumns(grid, colText.VisibleIndex);
        }
        /// <summary>
        /// Passes the text column's index and then sets the insertion grid's height. It is also
        /// called after each edit of an input cell.
        /// </summary>
        private void gridInsertion_Resize(object sender, EventArgs e)
        {
            Utils.ResizeGridColumns(gridInsertion, columnText.VisibleIndex);
            Utils.SetActualGridHeight(gridInsertion);
        }

        #endregion

        /// <summary>
        /// The list's Add returns null when it does not accept the entry. In that case the grid and
        /// both inputs are left as they are.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            OptionCodes.CustomOption addedItem = null;

            if (_editInspections)
                addedItem = _components.CustomInspections.Add((string)cellInsertion_OrdId.Value, (string)cellInsertion_Text.Value);
            else
                addedItem = _components.CustomCertificates.Add((string)cellInsertion_OrdId.Value, (string)cellInsertion_Text.Value);

            if (addedItem != null)
            {
                // A newly added item is marked Selected before the grid is rebound.
                addedItem.Selected = true;
                PopulateCustomInspectionsGrid(_components);
                grid.Refresh();

                // Clearing the code changes its value, which triggers
                // cellInsertion_OrdId_ValueChanged to re-check Add.
                cellInsertion_OrdId.Value = string.Empty;
                cellInsertion_Text.Value = string.Empty;
            }
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            if (_editInspections)
            {
                // Removes the item at the current position of the grid's currency manager, which
                // is the highlighted row. The same lookup runs for both lists.
                OptionCodes.CustomOption item = (OptionCodes.CustomOption)grid.BindingContext[grid.DataSource, grid.DataMember].Current;
                _components.CustomInspections.Remove(item);
            }
            else
            {
                OptionCodes.CustomOption item = (OptionCodes.CustomOption)grid.BindingContext[grid.DataSource, grid.DataMember].Current;
                _components.CustomCertificates.Remove(item);
            }
            PopulateCustomInspectionsGrid(_components);
            grid.Refresh();
        }

        /// <summary>
        /// A code edit re-validates Add and resizes the insertion grid, because the row height can
        /// follow the editor.
        /// </summary>
        private void cellInsertion_OrdId_ValueChanged(object sender, EventArgs e)
        {
            AcceptOrdIdChanges();
            gridInsertion_Resize(this, EventArgs.Empty);
        }
        private void cellInsertion_Text_ValueChanged(object sender, EventArgs e)
        {
            gridInsertion_Resize(this, EventArgs.Empty);
        }
        /// <summary>
        /// A null list returns Cancel without showing the form. Otherwise the result comes from the
        /// OK or Cancel button, since each has its DialogResult set.
        /// </summary>
        public DialogResult ShowDialog(OptionCodes components, bool editInspections)
        {
            DialogResult result = DialogResult.Cancel;
            _editInspections = editInspections;

            if (components != null)
            {
                PopulateData(components);
                // Open dialog
                result = ShowDialog();
            }

            return result;
        }
        #region Disposals and Initialization

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container disposed here also owns both binding sources, because they are created
            // with it.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.grid = new Xceed.Grid.GridControl();
            this.colCode = new Xceed.Grid.DataBoundColumn();
            this.colText = new Xceed.Grid.DataBoundColumn();
            this.colSelected = new Xceed.Grid.DataBoundColumn();
            this.rowDataTemplate = new Xceed.Grid.DataRow();
            this.cellrowDataTemplateCode = new Xceed.Grid.DataCell();
            this.cellrowDataTemplateText = new Xceed.Grid.DataCell();
            this.cellrowDataTemplateSelected = new Xceed.Grid.DataCell();
            this.bsInspections = new System.Windows.Forms.BindingSource(this.components);
            this.rowColumnManager = new Xceed.Grid.ColumnManagerRow();
            this.cellrowColumnManagerCode = new Xceed.Grid.ColumnManagerCell();
            this.cellrowColumnManagerText = new Xceed.Grid.ColumnManagerCell();
            this.cellrowColumnManagerSelected = new Xceed.Grid.ColumnManagerCell();
            this.regularExpressionCriterion_cellTemplate_ORDID = new Xceed.Validation.RegularExpressionCriterion();
            this.regularExpressionCriterion_cellInsert_ORDID = new Xceed.Validation.RegularExpressionCriterion();
            this.regularExpressionCriterion1 = new Xceed.Validation.RegularExpressionCriterion();
            this.cellInsertion_OrdId = new Xceed.Grid.ValueCell();
            this.regularExpressionCriterion3 = new Xceed.Validation.RegularExpressionCriterion();
            this.regularExpressionCriterion2 = new Xceed.Validation.RegularExpressionCriterion();
            this.gridInsertion = new Xceed.Grid.GridControl();
            this.columnOrdId = new Xceed.Grid.Column();
            this.columnText = new Xceed.Grid.Column();
            this.rowInsertionTemplate = new Xceed.Grid.DataRow();
            this.cellrowInsertionTemplatecolumn1 = new Xceed.Grid.DataCell();
            this.cellrowInsertionTemplatecolumn2 = new Xceed.Grid.DataCell();
            this.rowInsertionColumnManager = new Xceed.Grid.ColumnManagerRow();
            this.cellInsertionColumnManager_OrdId = new Xceed.Grid.ColumnManagerCell();
            this.cellInsertionColumnManager_Description = new Xceed.Grid.ColumnManagerCell();
            this.valueRow1 = new Xceed.Grid.ValueRow();
            this.cellInsertion_Text = new Xceed.Grid.ValueCell();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.panelRemoveButton = new System.Windows.Forms.Panel();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.panelAddButton = new System.Windows.Forms.TableLayoutPanel();
            this.labelWarning = new System.Windows.Forms.Label();
            this.bsCertificates = new System.Windows.Forms.BindingSource(this.components);
            this.panelButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDataTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsInspections)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowColumnManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridInsertion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowInsertionTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowInsertionColumnManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow1)).BeginInit();
            this.panelRemoveButton.SuspendLayout();
            this.panelAddButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsCertificates)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOk.DialogResult = DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(409, 18);
            this.buttonOk.Margin = new Padding(0);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 0;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(494, 18);
            this.buttonCancel.Margin = new Padding(0);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.buttonOk);
            this.panelButtons.Controls.Add(this.buttonCancel);
            this.panelButtons.Dock = DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(12, 321);
            this.panelButtons.Margin = new Padding(0);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(569, 41);
            this.panelButtons.TabIndex = 3;
            // 
            // grid
            // 
            this.grid.AllowCellNavigation = false;
            this.grid.BackColor = System.Drawing.SystemColors.Control;
            this.grid.BorderStyle = BorderStyle.FixedSingle;
            this.grid.Columns.Add(this.colCode);
            this.grid.Columns.Add(this.colText);
            this.grid.Columns.Add(this.colSelected);
            this.grid.DataRowTemplate = this.rowDataTemplate;
            this.grid.DataSource = this.bsInspections;
            this.grid.Dock = DockStyle.Fill;
            this.grid.ErrorBehaviors = ((Xceed.Grid.ErrorBehaviors)((Xceed.Grid.ErrorBehaviors.AutoFix | Xceed.Grid.ErrorBehaviors.FixCells | Xceed.Grid.ErrorBehaviors.RemoveRows | Xceed.Grid.ErrorBehaviors.RemoveFloaters | Xceed.Grid.ErrorBehaviors.RemoveColumns | Xceed.Grid.ErrorBehaviors.RemoveFloatingColumns | Xceed.Grid.ErrorBehaviors.RemoveGroupLevels | Xceed.Grid.ErrorBehaviors.RemoveVirtualBoundRows | Xceed.Grid.ErrorBehaviors.RemoveFilteredGroupRows)));
            this.grid.FixedColumnSplitter.Visible = false;
            this.grid.FixedHeaderRows.Add(this.rowColumnManager);
            this.grid.Location = new System.Drawing.Point(12, 87);
            this.grid.Margin = new Padding(0);
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.RowSelectorPane.Visible = false;
            this.grid.RowSelectorPane.Width = 21;
            this.grid.SelectionMode = SelectionMode.One;
            this.grid.SingleClickEdit = true;
            this.grid.Size = new System.Drawing.Size(569, 189);
            this.grid.TabIndex = 4;
            this.grid.ValueMember = "ORDID";
            this.grid.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.grid.Resize += new System.EventHandler(this.grid_Resize);
            this.grid.ClientSizeChanged += new System.EventHandler(this.grid_Resize);
            // 
            // colCode
            // 
            this.colCode.Title = "Code";
            this.colCode.VisibleIndex = 0;
            this.colCode.Initialize("Code");
            // 
            // colText
            // 
            this.colText.Title = "Text";
            this.colText.VisibleIndex = 1;
            this.colText.Initialize("Text");
            // 
            // colSelected
            // 
            this.colSelected.Title = "Selected";
            this.colSelected.Visible = false;
            this.colSelected.VisibleIndex = 2;
            this.colSelected.Initialize("Selected");
            // 
            // rowDataTemplate
            // 
            this.rowDataTemplate.AutoHeightMode = Xceed.Grid.AutoHeightMode.Height;
            this.rowDataTemplate.BackColor = System.Drawing.SystemColors.Window;
            this.rowDataTemplate.Cells.Add(this.cellrowDataTemplateCode);
            this.rowDataTemplate.Cells.Add(this.cellrowDataTemplateText);
            this.rowDataTemplate.Cells.Add(this.cellrowDataTemplateSelected);
            this.rowDataTemplate.FitHeightToEditors = true;
            this.rowDataTemplate.MinHeight = 21;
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
            // bsInspections
            // 
            this.bsInspections.DataSource = typeof(Pelvirel.Valvestar.Core.Valves.Components.CustomInspection);
            this.bsInspections.Filter = "";
            // 
            // rowColumnManager
            // 
            this.rowColumnManager.Cells.Add(this.cellrowColumnManagerCode);
            this.rowColumnManager.Cells.Add(this.cellrowColumnManagerText);
            this.rowColumnManager.Cells.Add(this.cellrowColumnManagerSelected);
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
            // regularExpressionCriterion_cellTemplate_ORDID
            // 
            this.regularExpressionCriterion_cellTemplate_ORDID.CaseSensitive = false;
            this.regularExpressionCriterion_cellTemplate_ORDID.CriterionName = "cellTemplate_ORDID Criterion";
            this.regularExpressionCriterion_cellTemplate_ORDID.RegularExpression = @"^[A-Za-z][\d][\d]$";
            this.regularExpressionCriterion_cellTemplate_ORDID.RequiredField = true;
            this.regularExpressionCriterion_cellTemplate_ORDID.Trim = true;
            // 
            // regularExpressionCriterion_cellInsert_ORDID
            // 
            this.regularExpressionCriterion_cellInsert_ORDID.CaseSensitive = false;
            this.regularExpressionCriterion_cellInsert_ORDID.CriterionName = "cellInsert_ORDID Criterion";
            this.regularExpressionCriterion_cellInsert_ORDID.RegularExpression = @"^[A-Za-z][\d][\d]$";
            this.regularExpressionCriterion_cellInsert_ORDID.RequiredField = true;
            this.regularExpressionCriterion_cellInsert_ORDID.Trim = true;
            // 
            // regularExpressionCriterion1
            // 
            this.regularExpressionCriterion1.CaseSensitive = false;
            this.regularExpressionCriterion1.CriterionName = "cellDataTemplate_ORDID Criterion";
            this.regularExpressionCriterion1.RegularExpression = @"^[A-Za-z][0-9][0-9]$";
            this.regularExpressionCriterion1.RequiredField = true;
            this.regularExpressionCriterion1.Trim = true;
            // 
            // cellInsertion_OrdId
            // 
            this.cellInsertion_OrdId.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellInsertion_OrdId.ValueChanged += new System.EventHandler(this.cellInsertion_OrdId_ValueChanged);
            this.cellInsertion_OrdId.Initialize("column1");
            // 
            // regularExpressionCriterion3
            // 
            this.regularExpressionCriterion3.CaseSensitive = false;
            this.regularExpressionCriterion3.CriterionName = "cellInsertion_OrdId Criterion";
            this.regularExpressionCriterion3.RegularExpression = @"^[A-Za-z][0-9][0-9]$";
            this.regularExpressionCriterion3.Trim = true;
            // 
            // regularExpressionCriterion2
            // 
            this.regularExpressionCriterion2.CaseSensitive = false;
            this.regularExpressionCriterion2.CriterionName = "cellInsertionRow_ORDID Criterion";
            this.regularExpressionCriterion2.RegularExpression = @"^[A-Za-z][0-9][0-9]$";
            this.regularExpressionCriterion2.RequiredField = true;
            this.regularExpressionCriterion2.Trim = true;
            // 
            // gridInsertion
            // 
            this.gridInsertion.BackColor = System.Drawing.SystemColors.Control;
            this.gridInsertion.BorderStyle = BorderStyle.FixedSingle;
            this.gridInsertion.Columns.Add(this.columnOrdId);
            this.gridInsertion.Columns.Add(this.columnText);
            this.gridInsertion.DataRowTemplate = this.rowInsertionTemplate;
            this.gridInsertion.Dock = DockStyle.Top;
            this.gridInsertion.FixedColumnSplitter.Visible = false;
            this.gridInsertion.FixedHeaderRows.Add(this.rowInsertionColumnManager);
            this.gridInsertion.FooterRows.Add(this.valueRow1);
            this.gridInsertion.Location = new System.Drawing.Point(12, 15);
            this.gridInsertion.Margin = new Padding(0);
            this.gridInsertion.Name = "gridInsertion";
            this.gridInsertion.RowSelectorPane.Visible = false;
            this.gridInsertion.RowSelectorPane.Width = 21;
            this.gridInsertion.ScrollBars = Xceed.Grid.GridScrollBars.Rows;
            this.gridInsertion.SelectionMode = SelectionMode.None;
            this.gridInsertion.ShowFocusRectangle = false;
            this.gridInsertion.ShowTreeLines = false;
            this.gridInsertion.SingleClickEdit = true;
            this.gridInsertion.Size = new System.Drawing.Size(569, 37);
            this.gridInsertion.TabIndex = 6;
            this.gridInsertion.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.gridInsertion.Resize += new System.EventHandler(this.gridInsertion_Resize);
            this.gridInsertion.ClientSizeChanged += new System.EventHandler(this.gridInsertion_Resize);
            // 
            // columnOrdId
            // 
            this.columnOrdId.CanBeGrouped = false;
            this.columnOrdId.CanBeSorted = false;
            this.columnOrdId.MaxWidth = 80;
            this.columnOrdId.MinWidth = 80;
            this.columnOrdId.SortDirection = Xceed.Grid.SortDirection.None;
            this.columnOrdId.Title = "OrderCode";
            this.columnOrdId.VisibleIndex = 0;
            this.columnOrdId.Width = 80;
            this.columnOrdId.Initialize("column1", typeof(string));
            // 
            // columnText
            // 
            this.columnText.CanBeGrouped = false;
            this.columnText.CanBeSorted = false;
            this.columnText.SortDirection = Xceed.Grid.SortDirection.None;
            this.columnText.Title = "Description";
            this.columnText.VisibleIndex = 1;
            this.columnText.Initialize("column2", typeof(string));
            // 
            // rowInsertionTemplate
            // 
            this.rowInsertionTemplate.Cells.Add(this.cellrowInsertionTemplatecolumn1);
            this.rowInsertionTemplate.Cells.Add(this.cellrowInsertionTemplatecolumn2);
            this.rowInsertionTemplate.MaxHeight = 0;
            // 
            // cellrowInsertionTemplatecolumn1
            // 
            this.cellrowInsertionTemplatecolumn1.Initialize("column1");
            // 
            // cellrowInsertionTemplatecolumn2
            // 
            this.cellrowInsertionTemplatecolumn2.Initialize("column2");
            // 
            // rowInsertionColumnManager
            // 
            this.rowInsertionColumnManager.AllowColumnReorder = false;
            this.rowInsertionColumnManager.AllowSort = false;
            this.rowInsertionColumnManager.AutoHeightMode = Xceed.Grid.AutoHeightMode.Height;
            this.rowInsertionColumnManager.Cells.Add(this.cellInsertionColumnManager_OrdId);
            this.rowInsertionColumnManager.Cells.Add(this.cellInsertionColumnManager_Description);
            this.rowInsertionColumnManager.FitHeightToEditors = true;
            this.rowInsertionColumnManager.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.rowInsertionColumnManager.HotTracking = false;
            this.rowInsertionColumnManager.MaxHeight = -1;
            this.rowInsertionColumnManager.MinHeight = 21;
            this.rowInsertionColumnManager.ReadOnly = true;
            // 
            // cellInsertionColumnManager_OrdId
            // 
            this.cellInsertionColumnManager_OrdId.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellInsertionColumnManager_OrdId.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellInsertionColumnManager_OrdId.Initialize("column1");
            // 
            // cellInsertionColumnManager_Description
            //
            this.cellInsertionColumnManager_Description.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellInsertionColumnManager_Description.HotTracking = false;
            this.cellInsertionColumnManager_Description.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellInsertionColumnManager_Description.Initialize("column2");
            // 
            // valueRow1
            // 
            this.valueRow1.AutoHeightMode = Xceed.Grid.AutoHeightMode.Height;
            this.valueRow1.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow1.Cells.Add(this.cellInsertion_OrdId);
            this.valueRow1.Cells.Add(this.cellInsertion_Text);
            this.valueRow1.FitHeightToEditors = true;
            this.valueRow1.MaxHeight = 21;
            this.valueRow1.MinHeight = 21;
            this.valueRow1.ShowTreeLine = true;
            this.valueRow1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            // 
            // cellInsertion_Text
            // 
            this.cellInsertion_Text.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Default;
            this.cellInsertion_Text.ValueChanged += new System.EventHandler(this.cellInsertion_Text_ValueChanged);
            this.cellInsertion_Text.Initialize("column2");
            // 
            // buttonAdd
            // 
            this.buttonAdd.Dock = DockStyle.Top;
            this.buttonAdd.Location = new System.Drawing.Point(494, 5);
            this.buttonAdd.Margin = new Padding(0);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(75, 23);
            this.buttonAdd.TabIndex = 0;
            this.buttonAdd.Text = "Add";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // panelRemoveButton
            // 
            this.panelRemoveButton.Controls.Add(this.buttonRemove);
            this.panelRemoveButton.Dock = DockStyle.Bottom;
            this.panelRemoveButton.Location = new System.Drawing.Point(12, 276);
            this.panelRemoveButton.Name = "panelRemoveButton";
            this.panelRemoveButton.Padding = new Padding(0, 5, 0, 0);
            this.panelRemoveButton.Size = new System.Drawing.Size(569, 45);
            this.panelRemoveButton.TabIndex = 7;
            // 
            // buttonRemove
            // 
            this.buttonRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRemove.Location = new System.Drawing.Point(494, 5);
            this.buttonRemove.Margin = new Padding(0);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(75, 23);
            this.buttonRemove.TabIndex = 0;
            this.buttonRemove.Text = "Remove";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // panelAddButton
            // 
            this.panelAddButton.AutoSize = true;
            this.panelAddButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panelAddButton.ColumnCount = 3;
            this.panelAddButton.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.panelAddButton.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 7F));
            this.panelAddButton.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 75F));
            this.panelAddButton.Controls.Add(this.buttonAdd, 2, 1);
            this.panelAddButton.Controls.Add(this.labelWarning, 0, 1);
            this.panelAddButton.Dock = DockStyle.Top;
            this.panelAddButton.Location = new System.Drawing.Point(12, 52);
            this.panelAddButton.Margin = new Padding(0);
            this.panelAddButton.Name = "panelAddButton";
            this.panelAddButton.RowCount = 3;
            this.panelAddButton.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            this.panelAddButton.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.panelAddButton.RowStyles.Add(new RowStyle(SizeType.Absolute, 7F));
            this.panelAddButton.Size = new System.Drawing.Size(569, 35);
            this.panelAddButton.TabIndex = 8;
            // 
            // labelWarning
            // 
            this.labelWarning.AutoSize = true;
            this.labelWarning.Dock = DockStyle.Fill;
            this.labelWarning.Location = new System.Drawing.Point(3, 5);
            this.labelWarning.Name = "labelWarning";
            this.labelWarning.Size = new System.Drawing.Size(481, 23);
            this.labelWarning.TabIndex = 1;
            this.labelWarning.Text = "Order Code should be unique, contain first Latin character and two digits (like \"A" +
                "01\") ";
            // 
            // bsCertificates
            // 
            this.bsCertificates.DataSource = typeof(Pelvirel.Valvestar.Core.Valves.Components.CustomAccessory);
            this.bsCertificates.Filter = "";
            // 
            // FormCustomInspections
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(593, 374);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.panelRemoveButton);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.panelAddButton);
            this.Controls.Add(this.gridInsertion);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCustomInspections";
            this.Padding = new Padding(12, 15, 12, 12);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Show;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = " ";
            this.panelButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDataTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsInspections)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowColumnManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridInsertion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowInsertionTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowInsertionColumnManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow1)).EndInit();
            this.panelRemoveButton.ResumeLayout(false);
            this.panelAddButton.ResumeLayout(false);
            this.panelAddButton.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsCertificates)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
