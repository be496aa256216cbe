/*
 * Binds the wizard's valve list to a read-only Xceed grid and keeps the wizard's selected valve in
 * step with the grid's current row. PopulateData sets the columns through the shared preparation
 * routine, binds the list, moves the currency manager to the previously selected valve, or to the
 * first one when none is selected, and then listens for position changes. Those changes write the
 * current valve back into the wizard data. UnBindData detaches that listener again. Column widths
 * are refitted whenever the grid or a column resizes.
 */
using System;
using System.Windows.Forms;

using Xceed.Grid;
using Xceed.Grid.Editors;

using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Valves;
using Pelvirel.Valvestar.UI.Wizard;
using System.Drawing;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    public class CtlSimpleSelectedValvesGrid : CtlWithProcessWizardData
    {
        /// <summary>
        /// Null until PopulateData receives a Wiz000WizardData; the position-change handler reads
        /// it.
        /// </summary>
        private Wiz000WizardData _wizardData;

        #region Component Designer generated code
        private System.ComponentModel.IContainer components;
        
        /// <summary>
        /// Constructor that registers controls.
        /// </summary>
        public CtlSimpleSelectedValvesGrid()
        {
            // Registration runs before InitializeComponent because InitializeComponent builds
            // Xceed grid objects.
            Utils.RegisterXceedComponents();
            InitializeComponent();
        }
        
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #endregion

        #region Constructors and Form Load
        #endregion

        #region Overloaded Methods
        public override void PopulateData(IWizardData wizardData)
        {
            _wizardData = wizardData as Wiz000WizardData;
            if (_wizardData == null)
            {
                return;
            }

            // Columns are prepared before DataSource is set, and the handler is called once so
            // widths fit at once instead of waiting for the first resize.
            CtlSimpleSelectedValvesGrid.PrepareSelectedValvesGrid(gridSelectedValves, _wizardData, new EventHandler(gridSelected_column_WidthChanged));
            gridSelected_column_WidthChanged(this, EventArgs.Empty);

            gridSelectedValves.SuspendLayout();
            // The currency manager for the valve list in this control's binding context;
            // positioning it is how the current valve is chosen, and the grid's current row is
            // read from it afterwards.
            CurrencyManager cm = (CurrencyManager)base.BindingContext[_wizardData.Sizing.Valves];
            // Binding is suspended while the grid's data source is swapped and resumed right
            // after.
            cm.SuspendBinding();
            gridSelectedValves.DataSource = _wizardData.Sizing.Valves;
            cm.ResumeBinding();

            // Starts at the first item, so if no Id matches the selected valve the first valve
            // becomes current.
            cm.Position = 0;
            for (int ii = 0; ii < cm.List.Count; ii++)
            {
                Valve cListItem = (Valve)cm.List[ii];
                // With no selected valve the first item matches at once; otherwise it matches by
                // Id, e.g. a selected Id found at index 2 of three valves gives Position 2.
                if (_wizardData.SelectedValve == null || cListItem.Id == _wizardData.SelectedValve.Id)
                {
                    cm.Position = ii;
                    break;
                }
            }

            // An empty list leaves Position at -1, so SelectedValve is then left as it was.
            if (cm.Position >= 0)
            {
                _wizardData.SelectedValve = (Valve)cm.Current;
            }
            Row currentRow = gridSelectedValves.CurrentRow;
            // Grid selection is narrowed to just the current row.
            gridSelectedValves.SelectedRows.ResetTo(currentRow);

            // Removing before adding keeps exactly one subscription when PopulateData is called
            // again.
            cm.PositionChanged -= new EventHandler(Valves_PositionChanged);
            cm.PositionChanged += new EventHandler(Valves_PositionChanged);

            gridSelectedValves.ResumeLayout();
        }

        public override void UnBindData()
        {
            // Does nothing if PopulateData never got usable data or the valve list is missing.
            if (_wizardData != null && _wizardData.Sizing != null
                && _wizardData.Sizing.Valves != null)
            {
                CurrencyManager cm = (CurrencyManager)base.BindingContext[_wizardData.Sizing.Valves];
                if (cm != null)
                {
                    cm.PositionChanged -= new EventHandler(Valves_PositionChanged);
                }
            }
        }

        /// <summary>
        /// Runs for each position change of the bound list; a position of -1 (no current item) is
        /// ignored.
        /// </summary>
        private void Valves_PositionChanged(object sender, EventArgs e)
        {
            CurrencyManager cm = (CurrencyManager)sender;
            if (cm.Position >= 0)
            {
                _wizardData.SelectedValve = (Valve) cm.Current;
            }
        }

        #endregion

        #region Event Handlers
        public static void PrepareSelectedValvesGrid(GridControl grid, Wiz000WizardData wizardData, EventHandler columnWidthChangedHandler)
        {
            // Both public variants call the same CtlValveSelection routine with the same
            // arguments.
            CtlValveSelection.PrepareSelectedValvesGrid(grid, wizardData, columnWidthChangedHandler); // Same CORE version
        }

        public static void PrepareSelectedValvesGridUS(GridControl grid, Wiz000WizardData wizardData, EventHandler columnWidthChangedHandler)
        {
            CtlValveSelection.PrepareSelectedValvesGrid(grid, wizardData, columnWidthChangedHandler); // Same CORE version
        }


        private void gridSelected_column_WidthChanged(object sender, EventArgs e)
        {
            // A column width change is handled the same way as a grid resize.
            gridSelected_Resize(sender, e);
        }

        private void gridSelected_Resize(object sender, EventArgs e)
        {
            // The Description column's visible index is passed for resizing; without it the last
            // column is used, and with no columns nothing is resized.
            Xceed.Grid.Column lastColumnF = gridSelectedValves.Columns["Description"];
            if (lastColumnF == null && gridSelectedValves.Columns.Count > 0)
            {
                lastColumnF = gridSelectedValves.Columns[gridSelectedValves.Columns.Count - 1];
            }
            if (lastColumnF != null)
            {
                Utils.ResizeGridColumns(gridSelectedValves, lastColumnF.VisibleIndex);
            }
        }
        #endregion

        #region Component Designer Methods and Fields
        
        private Xceed.Grid.GridControl gridSelectedValves;
        private Xceed.Grid.DataRow rowDataTemplate;
        private Xceed.Grid.ColumnManagerRow rowColumnManager;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.gridSelectedValves = new Xceed.Grid.GridControl();
			this.rowDataTemplate = new Xceed.Grid.DataRow();
			this.rowColumnManager = new Xceed.Grid.ColumnManagerRow();
			((System.ComponentModel.ISupportInitialize)(this.gridSelectedValves)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowDataTemplate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowColumnManager)).BeginInit();
			this.SuspendLayout();
			// 
			// gridSelectedValves
			// 
			this.gridSelectedValves.BackColor = System.Drawing.SystemColors.Control;
			this.gridSelectedValves.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridSelectedValves.DataRowTemplate = this.rowDataTemplate;
			this.gridSelectedValves.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridSelectedValves.FixedColumnSplitter.Visible = false;
			this.gridSelectedValves.FixedHeaderRows.Add(this.rowColumnManager);
			this.gridSelectedValves.Location = new System.Drawing.Point(0, 0);
			this.gridSelectedValves.Margin = new System.Windows.Forms.Padding(0);
			this.gridSelectedValves.Name = "gridSelectedValves";
			this.gridSelectedValves.ReadOnly = true;
			this.gridSelectedValves.RowSelectorPane.Visible = false;
			this.gridSelectedValves.Size = new System.Drawing.Size(267, 182);
			this.gridSelectedValves.TabIndex = 0;
			this.gridSelectedValves.Resize += new System.EventHandler(this.gridSelected_Resize);
			this.gridSelectedValves.ClientSizeChanged += new System.EventHandler(this.gridSelected_Resize);
			// 
			// rowDataTemplate
			// 
			this.rowDataTemplate.BackColor = System.Drawing.SystemColors.Window;
			this.rowDataTemplate.Height = 21;
			this.rowDataTemplate.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			// 
			// CtlSimpleSelectedValvesGrid
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.Controls.Add(this.gridSelectedValves);
			this.Name = "CtlSimpleSelectedValvesGrid";
			this.Size = new System.Drawing.Size(267, 182);
			((System.ComponentModel.ISupportInitialize)(this.gridSelectedValves)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowDataTemplate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowColumnManager)).EndInit();
			this.ResumeLayout(false);

        }
        #endregion	
    }
}
