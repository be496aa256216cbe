/*
 * Binds one pipe view to a pipe model and its pipeline. On construction it copies the model's
 * values into the view, and view event handlers then write user edits back to the model. The
 * pipeline's Changed event works in the other direction, refreshing only the view fields named by
 * the change flags. A static weak table records which presenter currently owns each view, and a
 * presenter that has been replaced unsubscribes itself on its next pipeline notification.
 */
using System;
using System.Runtime.CompilerServices;
using Pelvirel.Valvestar.UI.PipeComponents;
using Pelvirel.Valvestar.Core.Pipes;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.UI.Pipeline
{
    public class PipePresenter
    {
        private IPipeView _pipeView;
        private OutletLine.Pipe _pipeModel;
        private OutletLine _pipelineModel;

        // The presenter currently bound to each view.
        private static readonly ConditionalWeakTable<IPipeView, PipePresenter> _boundPresenters
            = new ConditionalWeakTable<IPipeView, PipePresenter>();

        private PipePresenter() { }

        /// <summary>
        /// The old subscribers are dropped and the table entry is replaced before anything else, so
        /// a reused view stops feeding an earlier presenter. Remove comes before Add because
        /// ConditionalWeakTable.Add throws if the key is already present.
        /// </summary>
        public PipePresenter( IPipeView pipeView, OutletLine.Pipe pipeModel, OutletLine pipelineModel, string designation) : this()
        {
            this._pipelineModel = pipelineModel;
            this._pipeModel = pipeModel;
            this._pipeView = pipeView;
            _pipeView.DropSubscribers();
            _boundPresenters.Remove(_pipeView);
            _boundPresenters.Add(_pipeView, this);

            _pipeView.PipeDesignation = designation;
            _pipeView.PipeEnabled = _pipeModel.Enabled;
            _pipeView.PipeResistance = _pipeModel.EffResistance.ToString();
            _pipeView.DnList = _pipeModel.GetAvailableDNs();
            _pipeView.DnSelected = _pipeModel.DN;
            _pipeView.Roughness = _pipeModel.Roughness;
            _pipeView.Length = _pipeModel.Length;
            _pipeView.MaxLength = _pipeModel.MaxLength;
            _pipeView.Diameter = _pipeModel.InnerDiameter;

            // Handlers are attached only after the view is filled, so filling it cannot write back
            // into the model through them.
            _pipeView.PipeEnabledChanged += new EventHandler(pipeView_PipeEnabledChanged);
            _pipeView.DnSelectedChanged += new EventHandler(pipeView_DnSelectedChanged);
            _pipeView.DiameterChanged += new EventHandler(pipeView_DiameterChanged);
            _pipeView.DiameterSelectedUnitChanged += new EventHandler(pipeView_DiameterUnitsChanged);
            _pipeView.RoughnessChanged += new EventHandler(pipeView_RoughnessChanged);
            _pipeView.LengthChanged += new EventHandler(pipeView_LengthChanged);
            _pipeView.LengthSelectedUnitChanged += new EventHandler(pipeView_LengthUnitsChanged);

            _pipeView.EditPipe += pipeView_EditPipe;

            // The pipeline keeps a reference to this presenter until PipelineModel_Changed
            // detaches it.
            _pipelineModel.Changed += PipelineModel_Changed;
        }

        /// <summary>
        /// Opens a modal edit dialog for this pipe within its pipeline.
        /// </summary>
        private void pipeView_EditPipe(object sender, EventArgs e) {
            var edit = new FormEditPipe();
            edit.ShowDialog(this._pipelineModel, this._pipeModel);
        }

        private void pipeView_PipeEnabledChanged(object sender, EventArgs e) {
            _pipeModel.Enabled = _pipeView.PipeEnabled;
        }

        private void pipeView_DnSelectedChanged(object sender, EventArgs e) {
            _pipeModel.DN = _pipeView.DnSelected;
        }

        private void pipeView_DiameterChanged(object sender, EventArgs e) {
            // The value is read and written under the view's selected unit. For example, if the
            // view shows millimetres, the model's millimetre entry receives the view's millimetre
            // value, whatever unit the model itself has selected.
            _pipeModel.InnerDiameter[_pipeView.Diameter.SelectedUnit] 
                = _pipeView.Diameter[_pipeView.Diameter.SelectedUnit];
        }

        private void pipeView_DiameterUnitsChanged(object sender, EventArgs e) {
            _pipeModel.InnerDiameter.SelectedUnit = _pipeView.Diameter.SelectedUnit;
        }

        private void pipeView_RoughnessChanged(object sender, EventArgs e) {
            _pipeModel.Roughness[_pipeView.Roughness.SelectedUnit]
                = _pipeView.Roughness[_pipeView.Roughness.SelectedUnit];
        }

        private void pipeView_LengthChanged(object sender, EventArgs e) {
            _pipeModel.Length[_pipeView.Length.SelectedUnit] = _pipeView.Length[_pipeView.Length.SelectedUnit];
        }

        private void pipeView_LengthUnitsChanged(object sender, EventArgs e) {
            // The maximum length follows the length's unit, so both are shown in the same unit.
            _pipeModel.Length.SelectedUnit = _pipeView.Length.SelectedUnit;
            _pipeModel.MaxLength.SelectedUnit = _pipeModel.Length.SelectedUnit;
        }

        void PipelineModel_Changed(object sender, OutletLine.OutletChange changeType, int pipeId) {
            PipePresenter current;
            // If another presenter now owns the view, this one detaches from the pipeline and
            // ignores the change.
            if (!_boundPresenters.TryGetValue(_pipeView, out current) || current != this) {
                _pipelineModel.Changed -= PipelineModel_Changed;
                return;
            }

            // Each flag is tested on its own, so one notification can refresh several fields. For
            // PipeDNList | PipeDN, the list is replaced before the selected DN is set.
            if (pipeId == _pipeModel.Id) {
                if ((changeType & OutletLine.OutletChange.PipeInnerDiam) != 0) {
                    _pipeView.Diameter = _pipeModel.InnerDiameter;
                }

                if ((changeType & OutletLine.OutletChange.PipeLength) != 0) {
                    _pipeView.Length = _pipeModel.Length;
                }

                if ((changeType & OutletLine.OutletChange.PipeSelection) != 0) {
                    _pipeView.PipeEnabled = _pipeModel.Enabled;
                }

                if ((changeType & OutletLine.OutletChange.PipeDNList) != 0) {
                    _pipeView.DnList = _pipeModel.GetAvailableDNs();
                }

                if ((changeType & OutletLine.OutletChange.PipeDN) != 0) {
                    _pipeView.DnSelected = _pipeModel.DN;
                }

            } else if ((changeType & OutletLine.OutletChange.PipeComponents) != 0) {
                // A change of structure causes an automatic change of length
                _pipeView.Length = _pipeModel.Length;
                // This branch runs only for notifications about other pipes. A components flag
                // carrying this pipe's own id falls into the first branch and is not handled
                // there.
                _pipeView.MaxLength = _pipeModel.MaxLength;
                _pipeView.PipeResistance = _pipeModel.EffResistance.ToString();
            }
        }
    }
}
