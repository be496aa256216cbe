using System;
using System.ComponentModel;
using System.Windows.Forms;
using Pelvirel.Valvestar.Core.DAL.Designations;
using Pelvirel.Valvestar.Core.Valves.Connections;
using Pelvirel.Valvestar.UI.Components;
using Pelvirel.Valvestar.UI.Wizard;
using Xceed.Grid;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    /// <summary>
    /// Control that shows actual threaded inlet connection officially used for the calculations.
    /// </summary>
    public class CtlActualThreadedInletConnection : CtlWithProcessWizardData
    {
        #region Fields

        /// <summary>
        /// Wizard Data object.
        /// </summary>
        private Wiz000WizardData _wizardData;

        #endregion

        #region Methods

        /// <summary>
        /// Constructor.
        /// </summary>
        public CtlActualThreadedInletConnection()
        {
            // The Xceed components are registered before InitializeComponent creates the grid.
            Utils.RegisterXceedComponents();
            InitializeComponent();
        }

        /// <summary>
        /// Grid is resized.
        /// </summary>
        private void gridBottom_Resize(object sender, EventArgs e)
        {
            // Widens the value column, given by its visible index, so the three columns fill the
            // grid width.
            Utils.ResizeGridColumns(gridBottom, columnBottomValue.VisibleIndex);
            // The grid's height is fitted to its rows, which are the two footer rows. The header
            // row and the data row template both have height zero.
            Utils.SetActualGridHeight(gridBottom);
            // Setting the scroll bars to Both and then None makes the grid refresh its scroll
            // state, so no scroll bar is left showing after the height change.
            gridBottom.ScrollBars = GridScrollBars.Both;
            gridBottom.ScrollBars = GridScrollBars.None;
        }

        /// <summary>
        /// Populate the control with data from the Calculator.
        /// </summary>
        /// <param name="wizardData"></param>
        public override void PopulateData(IWizardData wizardData)
        {
            // Data of any other wizard type is ignored and leaves _wizardData as it was.
            if (wizardData != null && wizardData is Wiz000WizardData)
            {
                _wizardData = (Wiz000WizardData)wizardData;

                // Fills the line-number and prompt cells of the row from the designation for the
                // current sizing, so the designer prompt text may be replaced here.
                Utils.GetSymbolDesignationText(DesignationNumbers.ActualThreadedInletConnection_ThreadStandard, cellBottomThreadStandard_LineNumber, cellBottomThreadStandard_Prompt, null, _wizardData.Sizing);
                Utils.GetSymbolDesignationText(DesignationNumbers.ActualThreadedInletConnection_DN, cellBottomDn_LineNumber, cellBottomDn_Prompt, null, _wizardData.Sizing);

                // When the valve has no inlet connection, the value cells stay unbound and keep
                // whatever they held before.
                if (_wizardData.SelectedValve.InletConnection != null)
                {
                    // The cast throws InvalidCastException when the valve's inlet connection is
                    // not a ThreadedConnection. This control handles threaded inlets only.
                    ThreadedConnection inletConnection = (ThreadedConnection)_wizardData.SelectedValve.InletConnection;
                    StringBindingController.Bind(cellBottomThreadStandard_Value, inletConnection.ThreadStandard, "Standard");
                    StringBindingController.Bind(cellBottomDn_Value, inletConnection.DN, "Display");
                    // The DN cell gets the DN editor as well as its string binding. UnBindData
                    // removes both for this cell.
                    UserControlDNEditor.BindToCell(cellBottomDn_Value, inletConnection.DN);
                }

                // The grid is laid out again once the prompt and value texts are known, because
                // the row heights follow the preferred height of their content.
                gridBottom_Resize(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Unbind all data and write the edited values back to the inlet connection.
        /// </summary>
        public override void UnBindData()
        {
            // SelectedValve is checked here but not in PopulateData, so this method returns
            // quietly when no valve is selected or PopulateData never accepted data.
            if (_wizardData != null && _wizardData.SelectedValve != null && _wizardData.SelectedValve.InletConnection != null)
            {
                ThreadedConnection inletConnection = (ThreadedConnection)_wizardData.SelectedValve.InletConnection;

                // Values are written back only when either cell differs from the connection, so
                // leaving the step unchanged does not touch the valve. Value.ToString() assumes
                // both cells hold a non-null value.
                if (cellBottomThreadStandard_Value.Value.ToString() != inletConnection.ThreadStandard.Standard ||
                    cellBottomDn_Value.Value.ToString() != inletConnection.DN.Display)
                {
                    // The standard and the DN are written together once either one differs, so an
                    // unchanged value is simply assigned again.
                    inletConnection.ThreadStandard.Standard = cellBottomThreadStandard_Value.Value.ToString();
                    inletConnection.DN.Display = cellBottomDn_Value.Value.ToString();
                }

                // The bindings are removed only after the write-back, because the cells must still
                // hold the edited values when they are compared and copied.
                StringBindingController.UnBind(cellBottomThreadStandard_Value);
                StringBindingController.UnBind(cellBottomDn_Value);
                UserControlDNEditor.UnBind(cellBottomDn_Value);
            }
        }

        #endregion

        #region InitializeComponent

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// ThreadStandard grid - the only visible component.
        /// </summary>
        private GridControl gridBottom;

        /// <summary>
        /// First column of the thread standard grid either shows a line number or is invisible according to the Calculator settings.
        /// </summary>
        private Column columnBottomLineNumber;

        /// <summary>
        /// Second column of the thread standard grid shows the prompts.
        /// </summary>
        private Column columnBottomPrompt;

        /// <summary>
        /// Third column of the thread standard grid shows the values to be entered or edited.
        /// </summary>
        private Column columnBottomValue;

        /// <summary>
        /// Template for the data rows - in this case invisible.
        /// </summary>
        private DataRow dataRow1;

        /// <summary>
        /// Data cell linked to the column columnBottomLineNumber.
        /// </summary>
        private DataCell dataCell1;

        /// <summary>
        /// Data cell linked to the column columnBottomPrompt.
        /// </summary>
        private DataCell dataCell2;

        /// <summary>
        /// Data cell linked to the column columnBottomValue.
        /// </summary>
        private DataCell dataCell3;

        /// <summary>
        /// Invisible column manager row.
        /// </summary>
        private ColumnManagerRow columnManagerRow1;

        /// <summary>
        /// Invisible column manager cell for the columnBottomLineNumber.
        /// </summary>
        private ColumnManagerCell columnManagerCell1;

        /// <summary>
        /// Invisible column manager cell for the columnBottomPrompt.
        /// </summary>
        private ColumnManagerCell columnManagerCell2;

        /// <summary>
        /// Invisible column manager cell for the columnBottomValue.
        /// </summary>
        private ColumnManagerCell columnManagerCell3;

        /// <summary>
        /// Thread standard footer row.
        /// </summary>
        private ValueRow valueRow2;

        /// <summary>
        /// Cell in the thread standard footer row from the columnBottomLineNumber.
        /// </summary>
        private ValueCell cellBottomThreadStandard_LineNumber;

        /// <summary>
        /// Cell in the thread standard footer row from the columnBottomPrompt.
        /// </summary>
        private ValueCell cellBottomThreadStandard_Prompt;

        /// <summary>
        /// Cell in the thread standard footer row from the columnBottomValue.
        /// </summary>
        private ValueCell cellBottomThreadStandard_Value;

        /// <summary>
        /// Threaded DN footer row.
        /// </summary>
        private ValueRow valueRow3;

        /// <summary>
        /// Cell in the threaded DN footer row from the columnBottomLineNumber.
        /// </summary>
        private ValueCell cellBottomDn_LineNumber;

        /// <summary>
        /// Cell in the threaded DN footer row from the columnBottomPrompt.
        /// </summary>
        private ValueCell cellBottomDn_Prompt;

        /// <summary>
        /// Cell in the threaded DN footer row from the columnBottomValue.
        /// </summary>
        private ValueCell cellBottomDn_Value;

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

        /// <summary>
        /// ctlActualThreadedInletConnection component.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridBottom = new Xceed.Grid.GridControl();
            this.columnBottomLineNumber = new Xceed.Grid.Column();
            this.columnBottomPrompt = new Xceed.Grid.Column();
            this.columnBottomValue = new Xceed.Grid.Column();
            this.dataRow1 = new Xceed.Grid.DataRow();
            this.dataCell1 = new Xceed.Grid.DataCell();
            this.dataCell2 = new Xceed.Grid.DataCell();
            this.dataCell3 = new Xceed.Grid.DataCell();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.columnManagerCell1 = new Xceed.Grid.ColumnManagerCell();
            this.columnManagerCell2 = new Xceed.Grid.ColumnManagerCell();
            this.columnManagerCell3 = new Xceed.Grid.ColumnManagerCell();
            this.valueRow2 = new Xceed.Grid.ValueRow();
            this.cellBottomThreadStandard_LineNumber = new Xceed.Grid.ValueCell();
            this.cellBottomThreadStandard_Prompt = new Xceed.Grid.ValueCell();
            this.cellBottomThreadStandard_Value = new Xceed.Grid.ValueCell();
            this.valueRow3 = new Xceed.Grid.ValueRow();
            this.cellBottomDn_LineNumber = new Xceed.Grid.ValueCell();
            this.cellBottomDn_Prompt = new Xceed.Grid.ValueCell();
            this.cellBottomDn_Value = new Xceed.Grid.ValueCell();
            ((System.ComponentModel.ISupportInitialize)(this.gridBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow3)).BeginInit();
            this.SuspendLayout();
            // 
            // gridBottom
            // 
            this.gridBottom.BackColor = System.Drawing.SystemColors.Control;
            this.gridBottom.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridBottom.Columns.Add(this.columnBottomLineNumber);
            this.gridBottom.Columns.Add(this.columnBottomPrompt);
            this.gridBottom.Columns.Add(this.columnBottomValue);
            this.gridBottom.DataRowTemplate = this.dataRow1;
            this.gridBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridBottom.FixedHeaderRows.Add(this.columnManagerRow1);
            this.gridBottom.FooterRows.Add(this.valueRow2);
            this.gridBottom.FooterRows.Add(this.valueRow3);
            this.gridBottom.Location = new System.Drawing.Point(0, 0);
            this.gridBottom.Margin = new System.Windows.Forms.Padding(0);
            this.gridBottom.Name = "gridBottom";
            this.gridBottom.RowSelectorPane.Visible = false;
            this.gridBottom.RowSelectorPane.Width = 10;
            this.gridBottom.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.gridBottom.SingleClickEdit = true;
            this.gridBottom.Size = new System.Drawing.Size(356, 196);
            this.gridBottom.TabIndex = 4;
            this.gridBottom.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.gridBottom.Resize += new System.EventHandler(this.gridBottom_Resize);
            this.gridBottom.ClientSizeChanged += new System.EventHandler(this.gridBottom_Resize);
            // 
            // columnBottomLineNumber
            // 
            this.columnBottomLineNumber.VisibleIndex = 0;
            this.columnBottomLineNumber.Width = 35;
            this.columnBottomLineNumber.Initialize("column1", typeof(string));
            // 
            // columnBottomPrompt
            // 
            this.columnBottomPrompt.VisibleIndex = 1;
            this.columnBottomPrompt.Width = 90;
            this.columnBottomPrompt.Initialize("column2", typeof(string));
            // 
            // columnBottomValue
            // 
            this.columnBottomValue.VisibleIndex = 2;
            this.columnBottomValue.Width = 203;
            this.columnBottomValue.Initialize("column3", typeof(string));
            // 
            // dataRow1
            // 
            this.dataRow1.Cells.Add(this.dataCell1);
            this.dataRow1.Cells.Add(this.dataCell2);
            this.dataRow1.Cells.Add(this.dataCell3);
            this.dataRow1.Height = 0;
            this.dataCell1.Initialize("column1");
            this.dataCell2.Initialize("column2");
            this.dataCell3.Initialize("column3");
            // 
            // columnManagerRow1
            // 
            this.columnManagerRow1.Cells.Add(this.columnManagerCell1);
            this.columnManagerRow1.Cells.Add(this.columnManagerCell2);
            this.columnManagerRow1.Cells.Add(this.columnManagerCell3);
            this.columnManagerRow1.Height = 0;
            this.columnManagerRow1.Visible = false;
            this.columnManagerCell1.Initialize("column1");
            this.columnManagerCell2.Initialize("column2");
            this.columnManagerCell3.Initialize("column3");
            // 
            // valueRow2
            // 
            this.valueRow2.AutoHeightMode = Xceed.Grid.AutoHeightMode.PreferredHeight;
            this.valueRow2.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow2.Cells.Add(this.cellBottomThreadStandard_LineNumber);
            this.valueRow2.Cells.Add(this.cellBottomThreadStandard_Prompt);
            this.valueRow2.Cells.Add(this.cellBottomThreadStandard_Value);
            this.valueRow2.MinHeight = 21;
            this.cellBottomThreadStandard_LineNumber.CanBeCurrent = false;
            this.cellBottomThreadStandard_LineNumber.ReadOnly = true;
            this.cellBottomThreadStandard_LineNumber.Initialize("column1");
            this.cellBottomThreadStandard_Prompt.CanBeCurrent = false;
            this.cellBottomThreadStandard_Prompt.ReadOnly = true;
            this.cellBottomThreadStandard_Prompt.Value = "Thread standard";
            this.cellBottomThreadStandard_Prompt.Initialize("column2");
            this.cellBottomThreadStandard_Value.Initialize("column3");
            // 
            // valueRow3
            // 
            this.valueRow3.AutoHeightMode = Xceed.Grid.AutoHeightMode.PreferredHeight;
            this.valueRow3.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow3.Cells.Add(this.cellBottomDn_LineNumber);
            this.valueRow3.Cells.Add(this.cellBottomDn_Prompt);
            this.valueRow3.Cells.Add(this.cellBottomDn_Value);
            this.valueRow3.MinHeight = 21;
            this.cellBottomDn_LineNumber.CanBeCurrent = false;
            this.cellBottomDn_LineNumber.ReadOnly = true;
            this.cellBottomDn_LineNumber.Initialize("column1");
            this.cellBottomDn_Prompt.CanBeCurrent = false;
            this.cellBottomDn_Prompt.ReadOnly = true;
            this.cellBottomDn_Prompt.Value = "DN";
            this.cellBottomDn_Prompt.Initialize("column2");
            this.cellBottomDn_Value.Initialize("column3");
            // 
            // CtlActualThreadedInletConnection
            // 
            this.Controls.Add(this.gridBottom);
            this.Name = "CtlActualThreadedInletConnection";
            this.Size = new System.Drawing.Size(356, 196);
            ((System.ComponentModel.ISupportInitialize)(this.gridBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
