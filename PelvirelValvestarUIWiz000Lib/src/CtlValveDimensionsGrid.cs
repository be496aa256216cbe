/*
 * Shows the selected valve's dimensions in a grid of footer rows, one row per dimension, with a
 * line-number, prompt, label, value and unit column. PopulateData pairs each value cell with its
 * unit cell and dimension in a unit controller, fills the line-number, prompt and label cells from
 * designation numbers, makes every value cell read-only and hides optional rows that have no
 * positive length. UnBindData removes the same registrations by value cell, so both methods must
 * list the same cells.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xceed.Grid;
using Pelvirel.Valvestar.UI.Wizard;
using Pelvirel.Valvestar.UI.Components;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.DAL.Designations;
using Pelvirel.Valvestar.Rules;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    public partial class CtlValveDimensionsGrid : CtlWithProcessWizardData
    {
        /// <summary>
        /// InitializeComponent runs after the Xceed registration. The resize handler is then called
        /// once by hand, so the columns are sized to the control's starting width and not only
        /// after a later Resize event.
        /// </summary>
        public CtlValveDimensionsGrid()
        {
            Utils.RegisterXceedComponents();
            InitializeComponent();
            gridInternal_Resize(this, EventArgs.Empty);
        }

        private void gridInternal_Resize(object sender, EventArgs e)
        {
            // Passes the prompt column's visible index, which the designer sets to 1, to the
            // shared column-sizing helper.
            Utils.ResizeGridColumns(gridInternal, colPrompt.VisibleIndex);
        }

        #region Interface data binding
        public override void PopulateData(IWizardData data)
        {
            // Data of any other wizard type is ignored, and the grid keeps whatever it showed
            // before.
            if (!(data is Wiz000WizardData)) return;

            var myData = (Wiz000WizardData)data;
            // These dimensions feed both the unit registrations and the row visibility checks at
            // the end of this method.
            var dims = myData.SelectedValve.Dimensions;

            // Register value-cell/unit-cell pairs in the unit-handling controller.
            _unitController.Register(this.cell_A_Value, this.cell_A_Unit, dims.A, null);
            // Each value cell is the key that UnBindData later uses to remove its registration.
            _unitController.Register(this.cell_A0_Value, this.cell_A0_Unit, dims.A0, null);
            _unitController.Register(this.cell_B_Value, this.cell_B_Unit, dims.B, null);
            _unitController.Register(this.cell_D0_Value, this.cell_D0_Unit, dims.D0, null);
            _unitController.Register(this.cell_H_Value, this.cell_H_Unit, dims.H, null);
            _unitController.Register(this.cell_M_Value, this.cell_M_Unit, dims.Weight, null);
            _unitController.Register(this.cell_S1_Value, this.cell_S1_Unit, dims.S1, null);
            _unitController.Register(this.cell_S2_Value, this.cell_S2_Unit, dims.S2, null);
            _unitController.Register(this.cell_C_Value, this.cell_C_Unit, dims.C, null);
            _unitController.Register(this.cell_D_Value, this.cell_D_Unit, dims.D, null);
            _unitController.Register(this.cell_E_Value, this.cell_E_Unit, dims.E, null);

            // Register line numbers from symbol designation.
            Utils.GetSymbolDesignationText(DesignationNumbers.ValveDimensions_A0, cell_A0_LineNumber, cell_A0_Prompt, cell_A0_Label, myData.Sizing);
            // Each call receives the row's designation number and sizing data, along with that
            // row's line-number, prompt and label cells.
            Utils.GetSymbolDesignationText(DesignationNumbers.ValveDimensions_D0, cell_D0_LineNumber, cell_D0_Prompt, cell_D0_Label, myData.Sizing);
            Utils.GetSymbolDesignationText(DesignationNumbers.ValveDimensions_A, cell_A_LineNumber, cell_A_Prompt, cell_A_Label, myData.Sizing);
            Utils.GetSymbolDesignationText(DesignationNumbers.ValveDimensions_B, cell_B_LineNumber, cell_B_Prompt, cell_B_Label, myData.Sizing);
            Utils.GetSymbolDesignationText(DesignationNumbers.ValveDimensions_H, cell_H_LineNumber, cell_H_Prompt, cell_H_Label, myData.Sizing);
            Utils.GetSymbolDesignationText(DesignationNumbers.ValveDimensions_Weight, cell_M_LineNumber, cell_M_Prompt, cell_M_Label, myData.Sizing);

            Utils.GetSymbolDesignationText(DesignationNumbers.ValveDimensions_C, cell_C_LineNumber, cell_C_Prompt, cell_C_Label, myData.Sizing);
            Utils.GetSymbolDesignationText(DesignationNumbers.ValveDimensions_S1, cell_S1_LineNumber, cell_S1_Prompt, cell_S1_Label, myData.Sizing);
            Utils.GetSymbolDesignationText(DesignationNumbers.ValveDimensions_S2, cell_S2_LineNumber, cell_S2_Prompt, cell_S2_Label, myData.Sizing);
            Utils.GetSymbolDesignationText(DesignationNumbers.ValveDimensions_D, cell_D_LineNumber, cell_D_Prompt, cell_D_Label, myData.Sizing);
            Utils.GetSymbolDesignationText(DesignationNumbers.ValveDimensions_E, cell_E_LineNumber, cell_E_Prompt, cell_E_Label, myData.Sizing);

            // The designer already makes most value cells read-only, but the D and E value cells
            // are left editable there. These assignments make all eleven read-only after binding.
            cell_A0_Value.ReadOnly = true;
            cell_D0_Value.ReadOnly = true;
            cell_A_Value.ReadOnly = true;
            cell_B_Value.ReadOnly = true;
            cell_H_Value.ReadOnly = true;
            cell_M_Value.ReadOnly = true;

            cell_S1_Value.ReadOnly = true;
            cell_S2_Value.ReadOnly = true;
            cell_C_Value.ReadOnly = true;
            cell_D_Value.ReadOnly = true;
            cell_E_Value.ReadOnly = true;

            // Each of these five rows is shown only when its length, read in millimetres, is
            // greater than zero. For example, an S1 of 0 mm hides the inlet flange row. The first
            // six rows are never hidden here.
            row_S1.Visible = dims.S1[LengthUnit.mm] > 0;
            row_S2.Visible = dims.S2[LengthUnit.mm] > 0;
            row_C.Visible = dims.C[LengthUnit.mm] > 0;
            row_D.Visible = dims.D[LengthUnit.mm] > 0;
            row_E.Visible = dims.E[LengthUnit.mm] > 0;
        }

        /// <summary>
        /// Undoes the eleven registrations made in PopulateData. A row added there must also be
        /// removed here.
        /// </summary>
        public override void UnBindData()
        {
            _unitController.UnRegisterByValueCell(cell_A_Value);
            _unitController.UnRegisterByValueCell(cell_A0_Value);
            _unitController.UnRegisterByValueCell(cell_B_Value);
            _unitController.UnRegisterByValueCell(cell_D0_Value);
            _unitController.UnRegisterByValueCell(cell_H_Value);
            _unitController.UnRegisterByValueCell(cell_M_Value);

            _unitController.UnRegisterByValueCell(cell_S1_Value);
            _unitController.UnRegisterByValueCell(cell_S2_Value);
            _unitController.UnRegisterByValueCell(cell_C_Value);
            _unitController.UnRegisterByValueCell(cell_D_Value);
            _unitController.UnRegisterByValueCell(cell_E_Value);
        }
        #endregion

        #region Members
        /// <summary>
        /// This one controller instance holds the registrations for both binding methods.
        /// </summary>
        readonly XceedGridUnitController _unitController = new XceedGridUnitController();
        #endregion
    }
}
