/*
 * Shows a pipe picture between a top grid of pipe prompts and a bottom grid holding the
 * effective-resistance prompt and its symbol. The constructor registers the grid components,
 * builds the designer layout, swaps the prompt texts for resource strings, then sizes the top
 * grid. Resize, client-size and row-height events re-run height and column fitting for the grid
 * that raised them. PipeKind is stored here and forwarded to the picture.
 */
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.DAL.Designations;
using System;
using System.Windows.Forms;
using Xceed.Grid;

namespace Pelvirel.Valvestar.UI.Pipeline {
    /// <summary>
    /// The "box" in the left top corner
    /// </summary>
    public partial class ValvePipeControl : UserControl {

        private PipeKindEnum? _pipeKind = null;
        public PipeKindEnum? PipeKind {
            get { return _pipeKind; }
            // Forwards every value, null included; the check skips forwarding while the picture
            // control has not been created yet.
            set {
                _pipeKind = value;
                if (pipeImageControl != null) {
                    pipeImageControl.PipeKind = _pipeKind;
                }
            }
        }

        public ValvePipeControl() {
            // Runs before InitializeComponent, which creates the Xceed grids.
            Utils.RegisterXceedComponents();

            InitializeComponent();

            // Overwrites the designer's English prompt texts, so it must follow
            // InitializeComponent.
            SetupControls();

            // Only the top grid is sized here; the bottom grid is sized from its own Resize and
            // ClientSizeChanged handlers.
            ResizeGridColumns();
        }

        private void SetupControls() {

            Utils.GetSymbolDesignationText(DesignationNumbers.Coefficient_of_resistance_complete_pipe_Outlet, null, cellEffPipeResistance_Prompt, cellEffPipeResistance_Label);
                      
            // Set after the designation call, so this resource text replaces any prompt value that
            // call wrote.
            cellEffPipeResistance_Prompt.Value = Core.Utils.GetResourceString("Outlet.Pipe.EffectiveResistance");
            cellDN_Prompt.Value = Core.Utils.GetResourceString("Outlet.Pipe.DN");
            cellDiameter_Prompt.Value = Core.Utils.GetResourceString("Outlet.Pipe.Diameter");
            cellRoughness_Prompt.Value = Core.Utils.GetResourceString("Outlet.Pipe.Roughness");
            cellLength_Prompt.Value = Core.Utils.GetResourceString("Outlet.Pipe.Length");
            cellMaxLength_Prompt.Value = Core.Utils.GetResourceString("Outlet.Pipe.MaxLength");
        }

        #region Grid events

        /// <summary>
        /// Height is set before columns are fitted, passing the prompt column's visible index (0
        /// from the designer).
        /// </summary>
        private void ResizeGridColumns() {
            Utils.SetActualGridHeight(gridControl);
            Utils.ResizeGridColumns(gridControl, columnPrompt.VisibleIndex);
        }

        private void ResizeBottomGridColumns() {
            Utils.SetActualGridHeight(gridBottom);
            Utils.ResizeGridColumns(gridBottom, columnPipeResistance_Prompt.VisibleIndex);
        }

        private void gridLayout_ClientSizeChanged(object sender, EventArgs e) {
            ResizeGridColumns();
        }

        private void gridLayout_Resize(object sender, EventArgs e) {
            ResizeGridColumns();
        }

        /// <summary>
        /// Wired only to the auto-height rows valueRow1 to valueRow4, so a taller prompt re-fits
        /// the top grid.
        /// </summary>
        private void rowGridLayout_HeightChanged(object sender, EventArgs e) {
            ResizeGridColumns();
        }

        /// <summary>
        /// Same height-then-columns sizing for the bottom grid, passing its prompt column index.
        /// </summary>
        private void gridBottom_Resize(object sender, EventArgs e) {
            ResizeBottomGridColumns();
        }

        private void gridBottom_ClientSizeChanged(object sender, EventArgs e) {
            ResizeBottomGridColumns();
        }

        #endregion
    }
}
