using System;
using System.Runtime.Serialization;
using Pelvirel.Valvestar;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Mediums;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Sizings.API520;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Rules;
using Pelvirel.Valvestar.StateManagement;

namespace Pelvirel.Valvestar.Core.Sizings
{
	/// <summary>
	/// StateItem describes incorrect Kc value on ServiceConditionAPI520
	/// </summary>
	[Serializable]
	public class IncorrectKcStateItem : StateItem
	{
		/// <summary>
		/// Constructor of class IncorrectKcStateItem
		/// </summary>
		public IncorrectKcStateItem(StatefulObject associatedObject)
			: base(associatedObject)
		{
		}

		/// <summary>
		/// Criticality of incorrect Kc value is Error.
		/// </summary>
		public override StateCriticality Criticality
		{
			get
			{
				return StateCriticality.Error;
			}
		}
	}
}

namespace Pelvirel.Valvestar.Core.Sizings.API520
{
	/// <summary>
	/// Describes service conditions by API520
	/// </summary>
	[Serializable]
	[PossibleStateItem(typeof(IncorrectVariableBackPressureStateItem), false)]
	[PossibleStateItem(typeof(IncorrectKcStateItem), false)]
	public abstract class ServiceConditionAPI520 : ServiceCondition
	{
		#region Fields

		private bool _raptureDickInstalled;
		private ItemWithoutUnit _kc;

		#endregion

		#region Construction

		/// <summary>
		/// Constructor of class ServiceConditionAPI520
		/// </summary>
		public ServiceConditionAPI520()
		{
			Kc = new ItemWithoutUnit(1);
		}

		#endregion

		#region Properties

		/// <summary>
		/// Shows that rupture disk is installed
		/// </summary>
		public bool RaptureDiskInstalled
		{
			get { return _raptureDickInstalled; }
			set { _raptureDickInstalled = value; }
		}

		/// <summary>
		/// Kc factor
		/// </summary>
		public ItemWithoutUnit Kc
		{
			get { return _kc; }
			set
			{
				_kc = value;
				_kc.Changed += delegate(object sender, EventArgs e) { ItemChanged(sender, e); };
			}
		}

		#endregion

		#region Service methods

		/// <summary>
		/// Marks that rupture disk is installed
		/// </summary>
		public void InstallRaptureDisk()
		{
			if (RaptureDiskInstalled)
			{
				return;
			}
			RaptureDiskInstalled = true;

			if (!Kc.PreventChanging)
			{
				Kc["free"] = 0.9;
			}
		}

		/// <summary>
		/// Marks that rupture disk is uninstalled
		/// </summary>
		public void UninstallRaptureDisk()
		{
			if (!RaptureDiskInstalled)
			{
				return;
			}
			RaptureDiskInstalled = false;
			Kc["free"] = 1;
		}

		/// <summary>
		/// Overriden method to recalculate overpressure
		/// </summary>
		protected override void SetPressure_Changed(object sender, EventArgs e)
		{
			RecalculateOverpressure();
			base.SetPressure_Changed(sender, e);
			RecalculateVolumeFlow();
		}

		/// <summary>
		/// Method recalculates overpressure for API520
		/// </summary>
		protected override void RecalculateOverpressure()
		{
			// Notifies overpressure about set pressure changed
			Overpressure.SetpressureChanged(SetPressure);

			if (ParentSizing == null)
			{
				return;
			}

			if (Overpressure.PreventChanging)
			{
				return;
			}

			// Recalculate overpressure
			if (SetPressure <= new Pressure(30, PressureUnit.psi_g, ParentSizing.Configuration.EnvironmentalPressure))
			{
				if (Overpressure.SelectedUnit != "percent")
				{
					Overpressure.SetValueWithoutEvent(new Overpressure(3, "psi")[Overpressure.SelectedUnit], Overpressure.SelectedUnit);
				}
				else
				{
					Overpressure.SetValueWithoutEvent(3, "psi");
				}

				Overpressure.Update();
			}
			else
			{
				var percent = 10d;
				if (ParentSizing.Valves.Count > 1)
				{
					percent = ParentSizing.FireCase != null ? 21 : 16;
				}
				else
				{
					percent = ParentSizing.FireCase != null ? 21 : 10;
				}

				var os = Overpressure["psi"];
				if (Math.Abs(os - 3) < 0.01)
				{
					Overpressure.SetValueWithoutEvent(percent, "percent");
				}
				else
				{
					((IPEControl)Overpressure).SetValueNotNotify(percent, "percent");
				}
				Overpressure.Update();
			}

			base.RecalculateOverpressure();
		}

		/// <summary>
		/// Recalculates volume flow for API520. Change values in the OutputControl's <b>silently</b>
		/// </summary>
		protected void RecalculateVolumeFlow()
		{
			if (ParentSizing == null)
			{
				return;
			}

			if (ParentSizing.MediumType == MediumType.TwoPhaseFlow)
			{
				return;
			}

			RequiredVolumeFlow.SetValueWithoutEvent(
				Calculations.API520.CalculateVolumeFlow(ParentSizing, RequiredMassFlow)[RequiredVolumeFlow.SelectedUnit], 
				RequiredVolumeFlow.SelectedUnit);

			RequiredVolumeFlow.Update();
		}

		/// <summary>
		/// Recalculates mass flow for API520. Change values in the OutputControl's <b>silently</b>
		/// </summary>
		protected void RecalculateMassFlow()
		{
			if (ParentSizing == null)
			{
				return;
			}

			if (ParentSizing.MediumType == MediumType.TwoPhaseFlow)
			{
				return;
			}

			RequiredMassFlow.SetValueWithoutEvent(Calculations.API520.CalculateMassFlow(ParentSizing, RequiredVolumeFlow)[RequiredMassFlow.SelectedUnit], RequiredMassFlow.SelectedUnit);
			RequiredMassFlow.Update();
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// Overriden method to recalculate volume flow
		/// </summary>
		protected override void RequiredMassFlow_Changed(object sender, System.EventArgs e)
		{
			RecalculateVolumeFlow();
			base.RequiredMassFlow_Changed(sender, e);
		}

		/// <summary>
		/// Overriden method to recalculate mass flow
		/// </summary>
		protected override void RequiredVolumeFlow_Changed(object sender, System.EventArgs e)
		{
			RecalculateMassFlow();
			base.RequiredVolumeFlow_Changed(sender, e);
		}

		/// <summary>
		/// Overriden method to recalculate volume flow
		/// </summary>
		protected override void RequiredStandardVolumeFlow_Changed(object sender, System.EventArgs e)
		{
			RecalculateVolumeFlow();
			base.RequiredStandardVolumeFlow_Changed(sender, e);
		}

		/// <summary>
		/// Overriden method to recalculate volume flow
		/// </summary>
		protected override void Overpressure_Changed(object sender, System.EventArgs e)
		{
			base.Overpressure_Changed(sender, e);
			RecalculateVolumeFlow();
		}

		/// <summary>
		/// Overriden method to recalculate volume flow
		/// </summary>
		protected override void RelievingTemperature_Changed(object sender, System.EventArgs e)
		{
			RecalculateVolumeFlow();
			base.RelievingTemperature_Changed(sender, e);
		}

		/// <summary>
		/// Overriden method to recalculate volume flow
		/// </summary>
		protected override void ParentSizingChanged(object sender, EventArgs e)
		{
			base.ParentSizingChanged(sender, e);
			RecalculateVolumeFlow();
		}

		/// <summary>
		/// Method is to subscribe kc factor events
		/// </summary>
		/// <param name="context"></param>
		[OnDeserialized]
		private void OnDeserializedMethod(StreamingContext context)
		{
			_kc.Changed += ItemChanged;
		}

		#endregion

		#region Service methods

		/// <summary>
		/// Updates <see cref="ServiceCondition.StateManager">state manager</see>-state
		/// </summary>
		protected override void OnUpdateState()
		{
			base.OnUpdateState();

			var r = new KcRule();

			if (!r.Validate(Kc))
			{
				var t = new IncorrectKcStateItem(this);
				t.Message = r.ErrorMessage;
				AddStateItem(t);
			}
		}

		#endregion
	}

	/// <summary>
	/// Describes service conditions by API520 for two-phase flow
	/// </summary>
	[Serializable]
	public class ServiceConditionTwoPhaseFlowAPI520 : ServiceConditionAPI520
	{
		#region Private fields

		private Section _section;
		private Case _case;
		private ProcessData _processData;

		#endregion

		#region Construction

		/// <summary>
		/// Constructor of class ServiceConditionTwoPhaseFlowAPI520
		/// </summary>
		public ServiceConditionTwoPhaseFlowAPI520()
			: base()
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// Get or set Section code
		/// </summary>
		public Section Section
		{
			get { return _section; }
			set
			{
				_section = value;
				CreateProcessData();
			}
		}

		/// <summary>
		/// Create instance that determines by section
		/// </summary>
		private void CreateProcessData()
		{
			switch (Section)
			{
				case Section.SectionD211:
				case Section.SectionD212:
					ProcessData = new ProcessDataD21();
					break;
				case Section.SectionD22:
					ProcessData = new ProcessDataD22();
					break;
				case Section.SectionD23:
					ProcessData = new ProcessDataD23();
					break;
			}
		}

		/// <summary>
		/// Get or set Case code
		/// </summary>
		public Case Case
		{
			get { return _case; }
			set { _case = value; }
		}

		/// <summary>
		/// Get process data class
		/// </summary>
		public ProcessData ProcessData
		{
			get { return _processData; }
			set
			{
				_processData = value;
				_processData.ParentSizing = ParentSizing;
			}
		}
		
		/// <summary>
		/// Get or set parent link to Sizing class
		/// </summary>
		internal override Sizing ParentSizing
		{
			get
			{
				return base.ParentSizing;
			}
			set
			{
				base.ParentSizing = value;
				if (_processData != null)
				{
					_processData.ParentSizing = value;
				}
			}
		}
		#endregion

		#region Service methods

		/// <summary>
		/// Reacts on changings of the StateManager
		/// </summary>
		protected override void OnUpdateState()
		{
			base.OnUpdateState();

			// Checks temperature              
			var tempRule = new GeneralTemperatureRule();
			if (!tempRule.Validate(Temperature))
			{
                var t = new IncorrectTemperatureStateItem(this);
                t.Message = tempRule.ErrorMessage;
                AddStateItem(t);
			}

			// Checks set pressure
			var spRule = new SetPressureRule();
			if (!spRule.Validate(SetPressure))
			{
                var t = new IncorrectSetPressureStateItem(this);
                t.Message = spRule.ErrorMessage;
                AddStateItem(t);
			}
		}

		#endregion
	}
}
