/*
 * Shows one valve's dimensions in an Xceed grid and fills it on request through the IValveView
 * interface. The caller first assigns Valve, then calls Update. Update moves to the UI thread if
 * needed and, while a valve is set, runs PopulateForm. PopulateForm binds each dimension row's
 * value and unit cells to a quantity, fills the label cells and comment cells, sets read-only
 * state by target, hides optional rows, and finally resizes the parent. The Resize handler re-fits
 * the grid columns whenever the grid changes size.
 */
namespace Pelvirel.Valvestar.UI
{
    using Pelvirel.Valvestar.Core;
    using Pelvirel.Valvestar.Core.DAL.Designations;
    using Pelvirel.Valvestar.Core.Valves;
    using Pelvirel.Valvestar.Core.Units;
    using Pelvirel.Valvestar.Core.Views;
    using Pelvirel.Valvestar.UI.Components;
    using System;
    using System.Windows.Forms;
    using Xceed.Grid;
    // Panel that draws the Dimensions of the valve.
    public partial class UserControlValveDimensions : UserControl, IValveView
    {
        /// <summary>
        /// Valve whose Dimensions are shown; it stays null until the Valve setter runs, and Update
        /// does nothing while it is null.
        /// </summary>
        private Valve _currentValve;
        /// <summary>
        /// One controller for the life of the control, so every PopulateForm call registers the
        /// same eleven value and unit cell pairs on it again.
        /// </summary>
        private readonly XceedGridUnitController _unitController = new XceedGridUnitController();
        /// <summary>
        /// Links designation numbers to the leftmost (column2) cell of each row; it is filled in
        /// PopulateForm and then updated from the valve's parent sizing.
        /// </summary>
        private readonly CommentsController _commentsController = new CommentsController();

        /// <summary>
        /// Only builds the grid layout; no values appear until Valve is set and Update is called.
        /// </summary>
        public UserControlValveDimensions()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Handles a resize event in the grid that holds the valve dimensions.
        /// Ensures the Xceed grid and columns have the appropriate widths so their contents are visible.
        /// </summary>
        private void gridControlServiceCondition_Resize(object sender, EventArgs e)
        {
            // Wired to the grid's Resize in InitializeComponent; the type test guards the cast, so
            // a sender that is not a GridControl is ignored.
            if (sender is GridControl)
            {
                Utils.ResizeGridColumns(sender as GridControl, 0, false);
            }
        }
        /// <summary>
        /// The valve parent.
        /// </summary>
        public Valve Valve
        {
            get
            {
                return this._currentValve;
            }
            set
            {
                this._currentValve = value;
            }
        }

        /// <summary>
        /// Empty: this view shows content only through Update.
        /// </summary>
        void IBaseView.Show(Target target)
        { }

        /// <summary>
        /// Populates the controls of the current view.
        /// Method meant to be used for running after changing the valve parent.
        /// Populates the controls of the component view belonging to this user control.
        /// Sets the controls according to the target.
        /// If target == REPORT all controls are set not to receive focus nor take input.
        /// If target == VIEW, DATA INPUT controls are read only, GENERATED VALUES,REPORT and UI controls are read write.
        /// If target == DATA only GENERATED VALUES,REPORT and UI controls are read write.
        /// </summary>
        /// <param name="target">The target.</param>
        void IBaseView.Update(Target target)
        {
            // Off the UI thread, the method re-enters itself through Invoke with the same target,
            // so PopulateForm only ever touches the grid on the UI thread.
            if (!this.InvokeRequired)
            {
                if (this._currentValve != null)
                {
                    this.PopulateForm(target);
                }
            }
            else
            {
                TargetMethodInvoker method = new TargetMethodInvoker(((IBaseView)this).Update);
                this.Invoke(method, new object[] { target });
            }
        }

        /// <summary>
        /// Populates the form.
        /// </summary>
        private void PopulateForm(Target target)
        {
            // Replaces the designer's fixed group header text with a resource string.
            this.groupByRow1.NoGroupText = Pelvirel.Valvestar.Core.Utils.GetResourceString("UserControlValveDimensions.groupByRow1");

            Dimensions dimensions = this._currentValve.Dimensions;
            // Each call ties a value cell and its unit cell to one dimension quantity; note that
            // Weight feeds the row labelled M.
            this._unitController.Register(cellValueA, cellUnitA, dimensions.A);

            this._unitController.Register(cellValueA0, cellUnitA0, dimensions.A0);

            this._unitController.Register(cellValueB, cellUnitB, dimensions.B);

            this._unitController.Register(cellValueD0, cellUnitD0, dimensions.D0);

            this._unitController.Register(cellValueH, cellUnitH, dimensions.H);

            this._unitController.Register(cellValueM, cellUnitM, dimensions.Weight);

            this._unitController.Register(cellValueS1, cellUnitS1, dimensions.S1);

            this._unitController.Register(cellValueS2, cellUnitS2, dimensions.S2);

            this._unitController.Register(cellValueC, cellUnitC, dimensions.C);

            this._unitController.Register(cell_D_Value, cell_D_Unit, dimensions.D);

            this._unitController.Register(cell_E_Value, cell_E_Unit, dimensions.E);
            // Each call receives a row's three non-value cells in the same order: the column2
            // cell, the "Field name" cell, then the "Letter" cell.
            Utils.GetSymbolDesignationText(DesignationNumbers.DIMENSIONS_A0, this.cellvalueRow5column2, this.cellvalueRow10Fieldname, this.cellvalueRow5column1);
            Utils.GetSymbolDesignationText(DesignationNumbers.DIMENSIONS_D0, this.cellvalueRow7column2, this.cellLabelOverpressure, this.cellvalueRow7column1);
            Utils.GetSymbolDesignationText(DesignationNumbers.DIMENSIONS_A, this.cellvalueRow1column2, this.cellvalueRow1Fieldname, this.cellvalueRow1column1);
            Utils.GetSymbolDesignationText(DesignationNumbers.DIMENSIONS_B, this.cellvalueRow2column2, this.cellvalueRow2Fieldname, this.cellvalueRow2column1);
            Utils.GetSymbolDesignationText(DesignationNumbers.DIMENSIONS_H, this.cellvalueRow3column2, this.cellvalueRow3Fieldname, this.cellvalueRow3column1);
            Utils.GetSymbolDesignationText(DesignationNumbers.DIMENSIONS_M, this.cellvalueRow4column2, this.cellvalueRow4Fieldname, this.cellvalueRow4column1);
            Utils.GetSymbolDesignationText(DesignationNumbers.DIMENSIONS_S1, this.cellvalueRow6column2, this.cellvalueRow6Fieldname, this.cellvalueRow6column1);
            Utils.GetSymbolDesignationText(DesignationNumbers.DIMENSIONS_S2, this.cellvalueRow8column2, this.cellvalueRow8Fieldname, this.cellvalueRow8column1);
            Utils.GetSymbolDesignationText(DesignationNumbers.DIMENSIONS_C, this.cellvalueRow9column2, this.cellvalueRow9Fieldname, this.cellvalueRow9column1);
            Utils.GetSymbolDesignationText(DesignationNumbers.DIMENSIONS_D, this.cell_D_LineNumber, this.cell_D_Prompt, this.cell_D_Label);
            Utils.GetSymbolDesignationText(DesignationNumbers.DIMENSIONS_E, this.cell_E_LineNumber, this.cell_E_Prompt, this.cell_E_Label);

            // Comments attach to the same column2 cells passed first above; UpdateSizing must
            // follow these registrations and needs the valve's ParentSizing.
            this._commentsController.Register(DesignationNumbers.DIMENSIONS_A0, this.cellvalueRow5column2);
            this._commentsController.Register(DesignationNumbers.DIMENSIONS_D0, this.cellvalueRow7column2);
            this._commentsController.Register(DesignationNumbers.DIMENSIONS_A, this.cellvalueRow1column2);
            this._commentsController.Register(DesignationNumbers.DIMENSIONS_B, this.cellvalueRow2column2);
            this._commentsController.Register(DesignationNumbers.DIMENSIONS_H, this.cellvalueRow3column2);
            this._commentsController.Register(DesignationNumbers.DIMENSIONS_M, this.cellvalueRow4column2);
            this._commentsController.Register(DesignationNumbers.DIMENSIONS_S1, this.cellvalueRow6column2);
            this._commentsController.Register(DesignationNumbers.DIMENSIONS_S2, this.cellvalueRow8column2);
            this._commentsController.Register(DesignationNumbers.DIMENSIONS_C, this.cellvalueRow9column2);
            this._commentsController.Register(DesignationNumbers.DIMENSIONS_D, this.cell_D_LineNumber);
            this._commentsController.Register(DesignationNumbers.DIMENSIONS_E, this.cell_E_LineNumber);
            this._commentsController.UpdateSizing(this._currentValve.ParentSizing, ReportSectionsEnumeration.ValveDimensions);

            // In ValveForm the whole Value column follows the application mode; any other target
            // forces the nine value cells read-only, while the D and E value cells are already
            // read-only from the designer.
            if (target == Target.ValveForm)
            {
                Utils.SetColumnReadonlyDependOnAppMode(this.columnValues);
            }
            else
            {
                this.cellValueA.ReadOnly = true;
                this.cellValueA0.ReadOnly = true;
                this.cellValueB.ReadOnly = true;
                this.cellValueD0.ReadOnly = true;
                this.cellValueH.ReadOnly = true;
                this.cellValueM.ReadOnly = true;
                this.cellValueS1.ReadOnly = true;
                this.cellValueS2.ReadOnly = true;
                this.cellValueC.ReadOnly = true;
            }
            // Optional rows are shown only when the value in millimetres is strictly positive; for
            // example, S1 at 0 mm hides its row and 12 mm shows it, while the other six rows are
            // never toggled here.
            this.row_S1.Visible  =  dimensions.S1[LengthUnit.mm] > 0;
            this.row_S2.Visible  =  dimensions.S2[LengthUnit.mm] > 0;
            this.row_C.Visible  =  dimensions.C[LengthUnit.mm] > 0;
            this.row_D.Visible  =  dimensions.D[LengthUnit.mm] > 0;
            this.row_E.Visible  =  dimensions.E[LengthUnit.mm] > 0;
            
            // Runs after the visibility changes so that hidden rows shrink the container; the
            // control must already sit inside a parent, because Parent is used without a null
            // check.
            this.Parent.Height  =  Utils.SetActualGridHeight( this.gridControlDimensions ); 
        }
   }
}
