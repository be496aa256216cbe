/*
 * Shows an outlet line as a row of pipe editors plus a summary panel, and keeps the summary values
 * and the line model in step. Setting LineModel unbinds the previous line and binds the new one:
 * BindPipeline fills the summary, gives each of the four pipe controls a PipePresenter, subscribes
 * to the line's Changed and state-change events, and triggers a recalculation. The summary
 * properties hold the control's own copies of the model's quantities, registered with one
 * XceedGridUnitController so the grid cells show them; some forward value edits or unit switches
 * back to the model through their handlers. When the model reports new calculation data the same
 * properties are reassigned to refresh the copies, and each state change rebuilds the warnings
 * text.
 */
using System.Windows.Forms;
using Xceed.Grid;
using Pelvirel.Valvestar.UI.Components;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Pipes;
using Pelvirel.Valvestar.Core.Units;
using Xceed.Grid.Editors;
using Pelvirel.Valvestar.StateManagement;

namespace Pelvirel.Valvestar.UI.Pipeline
{
	public partial class PipelineControl : UserControl, IPipelineView
	{
		/// <summary>
		/// The current line. The LineModel setter assigns it even when BindPipeline skips binding
		/// because ParentSizing is null.
		/// </summary>
		private OutletLine _lineModel;
		internal IPipeView[] _pipeViews;
		#region UnitController

		/// <summary>
		/// One controller pairs each summary value cell with its quantity object; entries are
		/// removed by their value cell.
		/// </summary>
		XceedGridUnitController unitController;

		#endregion
		#region properties

		public OutletLine LineModel
		{
			get { return _lineModel; }
			set
			{
				// The old line loses its handlers first, so a replaced line no longer drives this
				// control; null is accepted on either side.
				UnBindPipeline(_lineModel);
				_lineModel = value;
				BindPipeline(_lineModel);
			}
		}
		public IPipeView this[int zeroIndex]
		{
			get
			{
				// Returns null instead of throwing when the array is absent or the index lies
				// outside 0..Length-1, e.g. index 4 with four views.
				if (_pipeViews != null && zeroIndex >= 0 && zeroIndex < _pipeViews.Length)
				{
					return _pipeViews[zeroIndex];
				}
				return null;
			}
		}

		#region properties: ValveSeatDistance(Length)

		private Length _valveSeatDistance;

		public Length ValveSeatDistance
		{
			get { return _valveSeatDistance; }
			set
			{
				if (value != null)
				{
					if (_valveSeatDistance == null)
					{
						// First value: its number, read in its own selected unit, goes into a new
						// Length that this control owns, which is then registered to the seat
						// cells and has its events forwarded to the model.
						_valveSeatDistance = new Length(value[value.SelectedUnit], value.SelectedUnit);
						unitController.Register(pipelineSummaryControl.cellSeat_Value, pipelineSummaryControl.cellSeat_Unit, _valveSeatDistance, null);
						_valveSeatDistance.Changed += new System.EventHandler(valveSeatDistance_Changed);
						_valveSeatDistance.SelectedUnitChanged += new System.EventHandler(valveSeatDistance_SelectedUnitChanged);
					}
					else
					{
						// Later values overwrite the existing copy without raising Changed, so
						// valveSeatDistance_Changed does not write the value straight back into
						// the model; the first registration stays in place.
						_valveSeatDistance.SetValueWithoutEvent(value[value.SelectedUnit], value.SelectedUnit);
						_valveSeatDistance.Update();
					}

				}
				else
				{
					// Null detaches the handlers and the cell registration before dropping the
					// copy; setting null twice does nothing more.
					if (_valveSeatDistance != null)
					{
						_valveSeatDistance.SelectedUnitChanged -= new System.EventHandler(valveSeatDistance_SelectedUnitChanged);
						_valveSeatDistance.Changed -= new System.EventHandler(valveSeatDistance_Changed);
						unitController.UnRegisterByValueCell(pipelineSummaryControl.cellSeat_Value);
					}
					_valveSeatDistance = null;
				}
			}
		}
		
		private void valveSeatDistance_Changed(object sender, System.EventArgs e)
		{
			// Writes the edited value into HeightOfLiquidColumn in the unit the copy uses, e.g.
			// 2.5 in the copy's unit becomes 2.5 of that unit in the model.
			_lineModel.HeightOfLiquidColumn[_valveSeatDistance.SelectedUnit] = _valveSeatDistance[_valveSeatDistance.SelectedUnit];
		}
		private void valveSeatDistance_SelectedUnitChanged(object sender, System.EventArgs e)
		{
			_lineModel.HeightOfLiquidColumn.SelectedUnit = _valveSeatDistance.SelectedUnit;
		}

		#endregion
		#region properties: EffTotalResistance(ItemWithoutUnit)

		private ItemWithoutUnit _effTotalResistance;

		public ItemWithoutUnit EffTotalResistance
		{
			get { return _effTotalResistance; }
			set
			{
				if (value != null)
				{
					if (_effTotalResistance == null)
					{
						_effTotalResistance = new ItemWithoutUnit(value[value.SelectedUnit]);
						// Has no unit, so no unit cell is registered.
						unitController.Register(pipelineSummaryControl.cellEffTotalResistance_Value, null, _effTotalResistance, null);
					}
					else
					{
						_effTotalResistance.SetValueWithoutEvent(value[value.SelectedUnit], value.SelectedUnit);
						_effTotalResistance.Update();
					}

				}
				else
				{
					if (_effTotalResistance != null)
					{
						unitController.UnRegisterByValueCell(pipelineSummaryControl.cellEffTotalResistance_Value);
					}
					_effTotalResistance = null;
				}
			}
		}

		#endregion

		#region properties: BuiltupBackPressure(PressureA)

		private PressureA _builtupBackPressure;

		public PressureA BuiltupBackPressure
		{
			get { return _builtupBackPressure; }
			set
			{
				if (value != null)
				{
					if (_builtupBackPressure == null)
					{
						_builtupBackPressure = new PressureA(value[value.SelectedUnit], value.SelectedUnit);
						unitController.Register(pipelineSummaryControl.cellBuiltupBackPressure_Value, pipelineSummaryControl.cellBuiltupBackPressure_Unit, _builtupBackPressure, null);
						// Only unit switches are forwarded to the model here; value edits of this
						// copy are not subscribed.
						_builtupBackPressure.SelectedUnitChanged += new System.EventHandler(builtupBackPressure_SelectedUnitChanged);
					}
					else
					{
						_builtupBackPressure.SetValueWithoutEvent(value[value.SelectedUnit], value.SelectedUnit);
						_builtupBackPressure.Update();
					}

				}
				else
				{
					if (_builtupBackPressure != null)
					{
						_builtupBackPressure.SelectedUnitChanged -= new System.EventHandler(builtupBackPressure_SelectedUnitChanged);
						unitController.UnRegisterByValueCell(pipelineSummaryControl.cellBuiltupBackPressure_Value);
					}
					_builtupBackPressure = null;
				}
			}
		}
		private void builtupBackPressure_SelectedUnitChanged(object sender, System.EventArgs e)
		{
			_lineModel.BuiltupBackPressure.SelectedUnit = _builtupBackPressure.SelectedUnit;
		}

		#endregion
		#region properties: BuiltupRatio(Percentage)

		private Percentage _builtupRatio;

		public Percentage BuiltupRatio
		{
			get { return _builtupRatio; }
			set
			{
				if (value != null)
				{
					if (_builtupRatio == null)
					{
						// Always stored in percent, taking the incoming number in the incoming
						// value's selected unit; callers in this class pass a Percentage already
						// in percent, so 10 percent stays 10.
						_builtupRatio = new Percentage(value[value.SelectedUnit], PercentageUnit.percent);
						unitController.Register(pipelineSummaryControl.cellBuiltupRatio_Value, null, _builtupRatio, null);
					}
					else
					{
						_builtupRatio.SetValueWithoutEvent(value[value.SelectedUnit], value.SelectedUnit);
						_builtupRatio.Update();
					}

				}
				else
				{
					if (_builtupRatio != null)
					{
						unitController.UnRegisterByValueCell(pipelineSummaryControl.cellBuiltupRatio_Value);
					}
					_builtupRatio = null;
				}
			}
		}
		#endregion


		#region properties: Silencer(PressureA)

		private PressureA _silencer;

		public PressureA Silencer
		{
			get { return _silencer; }
			set
			{
				if (value != null)
				{
					if (_silencer == null)
					{
						_silencer = new PressureA(value[value.SelectedUnit], value.SelectedUnit);
						unitController.Register(pipelineSummaryControl.cellSilencer_Value, pipelineSummaryControl.cellSilencer_Unit, _silencer, null);
						_silencer.Changed += new System.EventHandler(silencer_Changed);
						_silencer.SelectedUnitChanged += new System.EventHandler(silencer_SelectedUnitChanged);
					}
					else
					{
						_silencer.SetValueWithoutEvent(value[value.SelectedUnit], value.SelectedUnit);
						_silencer.Update();
					}

				}
				else
				{
					if (_silencer != null)
					{
						_silencer.SelectedUnitChanged -= new System.EventHandler(silencer_SelectedUnitChanged);
						_silencer.Changed -= new System.EventHandler(silencer_Changed);
						unitController.UnRegisterByValueCell(pipelineSummaryControl.cellSilencer_Value);
					}
					_silencer = null;
				}
			}
		}

		private void silencer_Changed(object sender, System.EventArgs e)
		{
			// Unlike the valve seat handler, this also calls Update on the model's quantity after
			// writing it.
			_lineModel.SilencerPressureDrop[_silencer.SelectedUnit] = _silencer[_silencer.SelectedUnit];
			_lineModel.SilencerPressureDrop.Update();
		}
		private void silencer_SelectedUnitChanged(object sender, System.EventArgs e)
		{
			_lineModel.SilencerPressureDrop.SelectedUnit = _silencer.SelectedUnit;
		}

		#endregion
		#endregion properties
		#region Constructors

		private string _pipeSegmentNameTemplate = string.Empty;

		public PipelineControl()
		{
			// Runs before InitializeComponent, which creates the Xceed grid columns, rows and
			// cells.
			Utils.RegisterXceedComponents();

			InitializeComponent();
			// Created after InitializeComponent; the summary setters need both it and the summary
			// control's cells.
			unitController = new XceedGridUnitController();

			// Formatted with each pipe's Id in BindPipeline to name that pipe's segment.
			_pipeSegmentNameTemplate = Pelvirel.Valvestar.Core.Utils.GetResourceString("OutletPipeline.PipeSegmentNameTemplate");
		}
		#endregion
		#region Binding Pipeline

		private void UnBindPipeline(OutletLine lineModel )
		{
			if (lineModel != null)
			{
				// Delegates compare by target and method, so these new instances remove the ones
				// added in BindPipeline.
				lineModel.StatefulObjectStateChanged -= new StatefulObject.StatefulObjectStateChangedEventHandler(lineModel_StatefulObjectStateChanged);
				lineModel.Changed -= new OutletLine.OutletLineEventHandler(OutletlineModel_Changed);
			}
		}
		private void BindPipeline(OutletLine lineModel)
		{
			// Without ParentSizing nothing is shown, since both the medium type and the summary
			// data come from it.
			if (lineModel != null && lineModel.ParentSizing!= null)
			{
				_lineModel = lineModel;
				pipelineSummaryControl.PopulateData(_lineModel.ParentSizing);
				_lineModel.Changed += new OutletLine.OutletLineEventHandler(OutletlineModel_Changed);
			
				// Gas lines show valve seat distance bound to HeightOfLiquidColumn; other media
				// show silencer pressure drop instead.
				if (_lineModel.ParentSizing.MediumType == MediumType.Gas)
				{
					ValveSeatDistance = _lineModel.HeightOfLiquidColumn;
				}
				else
				{
					Silencer = _lineModel.SilencerPressureDrop;
				}
				EffTotalResistance = new ItemWithoutUnit((double)lineModel.EffTotalResistance);
				BuiltupBackPressure = lineModel.BuiltupBackPressure;
				BuiltupRatio = new Percentage(lineModel.BuiltupRatio[PercentageUnit.percent], PercentageUnit.percent);
				unitController.Register(pipelineSummaryControl.cellEffTotalResistance_Value, null, EffTotalResistance, null);
				unitController.Register(pipelineSummaryControl.cellBuiltupBackPressure_Value, pipelineSummaryControl.cellBuiltupBackPressure_Unit, BuiltupBackPressure, null);
				unitController.Register(pipelineSummaryControl.cellBuiltupRatio_Value, null, BuiltupRatio, null);
				
				// Needs at least four pipes; each pipe control is paired with the pipe at the same
				// index.
				new PipePresenter(pipeControl0, lineModel.Pipes[0], lineModel, string.Format(_pipeSegmentNameTemplate, lineModel.Pipes[0].Id));
				new PipePresenter(pipeControl1, lineModel.Pipes[1], lineModel, string.Format(_pipeSegmentNameTemplate, lineModel.Pipes[1].Id));
				new PipePresenter(pipeControl2, lineModel.Pipes[2], lineModel, string.Format(_pipeSegmentNameTemplate, lineModel.Pipes[2].Id));
				new PipePresenter(pipeControl3, lineModel.Pipes[3], lineModel, string.Format(_pipeSegmentNameTemplate, lineModel.Pipes[3].Id));
				// Subscribed before Recalculate so any state change raised by the recalculation
				// reaches the warnings handler.
				lineModel.StatefulObjectStateChanged += new StatefulObject.StatefulObjectStateChangedEventHandler(lineModel_StatefulObjectStateChanged);
				lineModel.Recalculate();
			}
		}


		/// <summary>
		/// Static, so it is shared by every instance and holds the set built by the last state
		/// change handled.
		/// </summary>
		private static StateItemsDataSet stateItemsDataSet;

		private void lineModel_StatefulObjectStateChanged(object sender, StateChangedEventArgs e)
		{
			TextBox memoWarnings = pipelineSummaryControl.memoWarnings;

			// The memo is rebuilt from scratch each time: cleared, then one line per warning-level
			// item of the line.
			memoWarnings.SuspendLayout();
			memoWarnings.Clear();
			stateItemsDataSet = StateItemsDataSet.GenerateDataSet(LineModel, StateCriticality.Warning);
			foreach (StateItemsDataSet.StateItemsTableRow row in stateItemsDataSet.StateItemsTable.Rows)
			{
				memoWarnings.AppendText(row.Message + System.Environment.NewLine);
			}
			memoWarnings.ResumeLayout();
		}

		private void OutletlineModel_Changed(object sender, OutletLine.OutletChange changeType, int pipeId)
		{
			// Only changes whose flags include OutletCalcData refresh the summary; the pipeId
			// argument is not used here.
			if ((changeType & OutletLine.OutletChange.OutletCalcData) != 0)
			{
				if (_lineModel.ParentSizing.MediumType == MediumType.Gas)
				{
					// Properties that already hold a copy take the SetValueWithoutEvent path, so
					// this refresh does not echo values back into the model.
					ValveSeatDistance = _lineModel.HeightOfLiquidColumn;
				}
				else
				{
					Silencer = _lineModel.SilencerPressureDrop;
				}
				EffTotalResistance = new ItemWithoutUnit((double)_lineModel.EffTotalResistance);
				BuiltupBackPressure = _lineModel.BuiltupBackPressure;
				BuiltupRatio = new Percentage(_lineModel.BuiltupRatio[PercentageUnit.percent], PercentageUnit.percent);
			}
		}
		#endregion

		#region Event handlers: summarycontrol
		private void SummaryView_BuiltupBackPressure_Changed(object sender, System.EventArgs e)
		{
			// Copies this control's back-pressure value into the model in the copy's current unit.
			LineModel.BuiltupBackPressure[_builtupBackPressure.SelectedUnit] = _builtupBackPressure[_builtupBackPressure.SelectedUnit];
		}

		#endregion


	}
}
