/*
 * Shows the two fire-case calculation options, wetted and unwetted, as a pair of check-box cells
 * in the footer rows of an Xceed grid, and keeps them in step with the calculation type in the
 * shared wizard data. PopulateData stores the data, fills the header and prompts, attaches a
 * change handler to each value cell, then ticks the box that matches the current type. Each
 * handler writes the new type to the fire case when its box was newly ticked and then redraws both
 * boxes from that type. UnBindData detaches the two handlers, and grid resize events refit the
 * columns.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;

using Xceed.Grid;


namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    /// <summary>
    /// External fire wizard page
    /// </summary>
    public class Wiz000ExternalFirePage : Pelvirel.Valvestar.UI.Wizard.BaseWizardInteriorPage
    {
        #region Private data members

        /// <summary>
        /// Assigned by PopulateData before InitControls attaches the check-box handlers, so every
        /// handler can read the fire case through it.
        /// </summary>
        private Wiz000WizardData _wizardData = null;

        private System.ComponentModel.IContainer components = null;
        private Xceed.Grid.GridControl gridControl;
        /// <summary>
        /// The template is given a maximum height of 0 in InitializeComponent; the options the user
        /// sees are the two footer value rows, not data rows.
        /// </summary>
        private Xceed.Grid.DataRow rowDataTemplate;
        private Xceed.Grid.ColumnManagerRow rowColumnManager;
        private Xceed.Grid.ValueRow rowWetted;
        private Xceed.Grid.ValueRow rowUnWetted;
        private Xceed.Grid.Column columnPrompt;
        private Xceed.Grid.Column columnValue;
        private Xceed.Grid.DataCell cellrowDataTemplatecolumn1;
        private Xceed.Grid.DataCell cellrowDataTemplatecolumn2;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagercolumn1;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagercolumn2;
        private Xceed.Grid.ValueCell cellWetted_Prompt;
        private Xceed.Grid.ValueCell cellWetted_Value;
        private Xceed.Grid.ValueCell cellUnWetted_Prompt;
        private Xceed.Grid.ValueCell cellUnWetted_Value;

        #endregion

        #region Constructor

        public Wiz000ExternalFirePage()
        {
            // Runs before InitializeComponent, which creates the Xceed grid, rows and cells.
            Utils.RegisterXceedComponents();
        
            InitializeComponent();

            // Fits the columns once the designer sizes are in place. Later size changes come
            // through the grid's Resize and ClientSizeChanged handlers.
            ResizeGridColumns();
        }

        #endregion


        #region UI functionality

        // Render page's data
        private void InitControls()
        {
            ///////////////////////////////////////////////////////////////
            // Page data
            PageHeaderLabel.Text    = Core.Utils.GetResourceString("Wizard.ExternalFirePage.PageHeaderLabel");
            PageSubHeaderLabel.Text = Core.Utils.GetResourceString("Wizard.ExternalFirePage.PageSubHeaderLabel");

            ///////////////////////////////////////////////////////////////
            // Setup prompts

            cellWetted_Prompt.Value     = Core.Utils.GetResourceString("Wizard.ExternalFirePage.WettedPrompt");
            cellUnWetted_Prompt.Value   = Core.Utils.GetResourceString("Wizard.ExternalFirePage.UnWettedPrompt");

            // Makes each value cell a check box, initially clear, with its change handler
            // attached; UpdateCheckBoxes later sets the real state through the overload that takes
            // no handler.
            Utils.SetupCheckBoxCell(cellWetted_Value,   false, new EventHandler(wettedCheck_Changed));
            Utils.SetupCheckBoxCell(cellUnWetted_Value, false, new EventHandler(unWettedCheck_Changed));
        }
        #endregion

        // IBaseWizardPage
        #region Data management

        // Initializes the page controls.
        // Called once.
        public override void PopulateData(Wizard.IWizardData wizardData)
        {
            // Any wizard data other than Wiz000WizardData makes this cast throw. A null passes the
            // cast but fails in UpdateCheckBoxes.
            _wizardData = (Wiz000WizardData)wizardData;

            // InitControls needs _wizardData assigned first, because the handlers it attaches read
            // it.
            InitControls();

            // Runs after InitControls so the value cells are already set up as check boxes before
            // their state is set.
            UpdateCheckBoxes();
        }

        // Deinitializes the page controls.
        public override void UnBindData()
        {
            // Release all resources, particular the on-change events.

            Utils.ReleaseCellEditViewCheckBox(cellWetted_Value, 
                                              new EventHandler(wettedCheck_Changed));

            // A new delegate over the same method and instance equals the one attached in
            // InitControls, so it can be used to detach that handler.
            Utils.ReleaseCellEditViewCheckBox(cellUnWetted_Value, 
                                              new EventHandler(unWettedCheck_Changed));
        }
        #endregion


        #region Event handlers

        private void UpdateCheckBoxes()
        {
            // The two boxes work as a radio pair and always mirror CalculationType. Exactly one is
            // ticked, and any type other than Wetted shows as UnWetted.
            bool isWetted = (Core.FireCaseCalculationType.Wetted == _wizardData.Sizing.FireCase.CalculationType);

            Utils.SetupCheckBoxCell(cellWetted_Value,   isWetted);
            Utils.SetupCheckBoxCell(cellUnWetted_Value, ! isWetted);
        }

        private void wettedCheck_Changed(object sender, EventArgs e)
        {
            // Example: with the type Unwetted, ticking the wetted box finds it checked and not
            // already wetted, so the type becomes Wetted and UpdateCheckBoxes ticks wetted and
            // clears unwetted.
            bool isAlreadyWetted = (Core.FireCaseCalculationType.Wetted 
                                                        == _wizardData.Sizing.FireCase.CalculationType);

            // Unticking the box that is already ticked changes nothing. UpdateCheckBoxes then
            // ticks it again, so one option always stays selected.
            if (Utils.IsCellChecked(cellWetted_Value) && ! isAlreadyWetted)
            {
                _wizardData.Sizing.FireCase.CalculationType = Core.FireCaseCalculationType.Wetted;
            }

            // Runs even when nothing changed, to undo a click that would leave both boxes clear or
            // both ticked.
            UpdateCheckBoxes();
        }

        private void unWettedCheck_Changed(object sender, EventArgs e)
        {
            // Any type other than Unwetted counts as not yet unwetted, so ticking this box sets
            // Unwetted from either Wetted or any other value.
            bool isAlreadyUnWetted = (Core.FireCaseCalculationType.Unwetted 
                                                        == _wizardData.Sizing.FireCase.CalculationType);

            if (Utils.IsCellChecked(cellUnWetted_Value) && ! isAlreadyUnWetted)
            {
                _wizardData.Sizing.FireCase.CalculationType = Core.FireCaseCalculationType.Unwetted;
            }

            UpdateCheckBoxes();
        }


        private void gridControl_Resize(object sender, System.EventArgs e)
        {
            ResizeGridColumns();
        }

        private void gridControl_ClientSizeChanged(object sender, System.EventArgs e)
        {
            ResizeGridColumns();
        }

        #endregion


        private void ResizeGridColumns()
        {
            // The prompt column's visible index, set to 0 in InitializeComponent, is what the
            // shared utility is given for this grid.
            Utils.ResizeGridColumns(gridControl, this.columnPrompt.VisibleIndex);
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Designer generated code
        /// <summary>
        /// Builds a grid with two string columns, a hidden column manager header row and the two
        /// footer rows of at least 105 pixels. The prompt cells are read-only and cannot become
        /// current, so with single-click editing a click goes to the value cells.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControl = new Xceed.Grid.GridControl();
            this.columnPrompt = new Xceed.Grid.Column();
            this.columnValue = new Xceed.Grid.Column();
            this.rowDataTemplate = new Xceed.Grid.DataRow();
            this.cellrowDataTemplatecolumn1 = new Xceed.Grid.DataCell();
            this.cellrowDataTemplatecolumn2 = new Xceed.Grid.DataCell();
            this.rowColumnManager = new Xceed.Grid.ColumnManagerRow();
            this.cellrowColumnManagercolumn1 = new Xceed.Grid.ColumnManagerCell();
            this.cellrowColumnManagercolumn2 = new Xceed.Grid.ColumnManagerCell();
            this.rowWetted = new Xceed.Grid.ValueRow();
            this.cellWetted_Prompt = new Xceed.Grid.ValueCell();
            this.cellWetted_Value = new Xceed.Grid.ValueCell();
            this.rowUnWetted = new Xceed.Grid.ValueRow();
            this.cellUnWetted_Prompt = new Xceed.Grid.ValueCell();
            this.cellUnWetted_Value = new Xceed.Grid.ValueCell();
            this.pnlHeader.SuspendLayout();
            this.ControlsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDataTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowColumnManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowWetted)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowUnWetted)).BeginInit();
            this.SuspendLayout();
            // 
            // ControlsPanel
            // 
            this.ControlsPanel.Controls.Add(this.gridControl);
            // 
            // gridControl
            // 
            this.gridControl.BackColor = System.Drawing.SystemColors.Control;
            this.gridControl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridControl.Columns.Add(this.columnPrompt);
            this.gridControl.Columns.Add(this.columnValue);
            this.gridControl.DataRowTemplate = this.rowDataTemplate;
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.FixedHeaderRows.Add(this.rowColumnManager);
            this.gridControl.FooterRows.Add(this.rowWetted);
            this.gridControl.FooterRows.Add(this.rowUnWetted);
            this.gridControl.Location = new System.Drawing.Point(0, 0);
            this.gridControl.Margin = new System.Windows.Forms.Padding(0);
            this.gridControl.Name = "gridControl";
            this.gridControl.RowSelectorPane.Visible = false;
            this.gridControl.ShowFocusRectangle = false;
            this.gridControl.SingleClickEdit = true;
            this.gridControl.Size = new System.Drawing.Size(711, 394);
            this.gridControl.TabIndex = 0;
            this.gridControl.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.gridControl.Resize += new System.EventHandler(this.gridControl_Resize);
            this.gridControl.ClientSizeChanged += new System.EventHandler(this.gridControl_ClientSizeChanged);
            // 
            // columnPrompt
            // 
            this.columnPrompt.CanBeSorted = false;
            this.columnPrompt.VisibleIndex = 0;
            this.columnPrompt.Width = 349;
            this.columnPrompt.Initialize("column1", typeof(string));
            // 
            // columnValue
            // 
            this.columnValue.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.columnValue.VisibleIndex = 1;
            this.columnValue.Initialize("column2", typeof(string));
            // 
            // rowDataTemplate
            // 
            this.rowDataTemplate.Cells.Add(this.cellrowDataTemplatecolumn1);
            this.rowDataTemplate.Cells.Add(this.cellrowDataTemplatecolumn2);
            this.rowDataTemplate.MaxHeight = 0;
            this.cellrowDataTemplatecolumn1.Initialize("column1");
            this.cellrowDataTemplatecolumn2.Initialize("column2");
            // 
            // rowColumnManager
            // 
            this.rowColumnManager.Cells.Add(this.cellrowColumnManagercolumn1);
            this.rowColumnManager.Cells.Add(this.cellrowColumnManagercolumn2);
            this.rowColumnManager.MaxHeight = -1;
            this.rowColumnManager.Visible = false;
            this.cellrowColumnManagercolumn1.Initialize("column1");
            this.cellrowColumnManagercolumn2.Initialize("column2");
            // 
            // rowWetted
            // 
            this.rowWetted.AutoHeightMode = Xceed.Grid.AutoHeightMode.AllContent;
            this.rowWetted.BackColor = System.Drawing.SystemColors.Window;
            this.rowWetted.Cells.Add(this.cellWetted_Prompt);
            this.rowWetted.Cells.Add(this.cellWetted_Value);
            this.rowWetted.MinHeight = 105;
            // 
            // cellWetted_Prompt
            // 
            this.cellWetted_Prompt.CanBeCurrent = false;
            this.cellWetted_Prompt.ReadOnly = true;
            this.cellWetted_Prompt.Initialize("column1");
            this.cellWetted_Value.Initialize("column2");
            // 
            // rowUnWetted
            // 
            this.rowUnWetted.AutoHeightMode = Xceed.Grid.AutoHeightMode.AllContent;
            this.rowUnWetted.BackColor = System.Drawing.SystemColors.Window;
            this.rowUnWetted.Cells.Add(this.cellUnWetted_Prompt);
            this.rowUnWetted.Cells.Add(this.cellUnWetted_Value);
            this.rowUnWetted.MinHeight = 105;
            // 
            // cellUnWetted_Prompt
            // 
            this.cellUnWetted_Prompt.CanBeCurrent = false;
            this.cellUnWetted_Prompt.ReadOnly = true;
            this.cellUnWetted_Prompt.Initialize("column1");
            this.cellUnWetted_Value.Initialize("column2");
            // 
            // Wiz000ExternalFirePage
            // 
            this.Name = "Wiz000ExternalFirePage";
            this.pnlHeader.ResumeLayout(false);
            this.ControlsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDataTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowColumnManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowWetted)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowUnWetted)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
