/*
 * Provides the base for ASME VIII service conditions. It keeps the rupture-disk flag and the Kc
 * factor, and recomputes dependent values when an input changes. A change of set pressure first
 * derives the default overpressure from the set pressure, valve count and fire case. Changes to
 * mass, volume or standard volume flow, overpressure, relieving temperature or parent sizing
 * recompute the other flow through the ASME VIII calculation module. Derived values are written
 * with SetValueWithoutEvent and then Update. A state update adds an error item when the Kc rule
 * rejects Kc.
 */
using System;
using System.Runtime.Serialization;
using Pelvirel.Valvestar.Core.Units;
using CalculationASMEVIII = Pelvirel.Valvestar.Calculations.ASMEVIII;

namespace Pelvirel.Valvestar.Core.Sizings.ASMEVIII
{
	using Rules = Pelvirel.Valvestar.Rules;
	/// <summary>
	/// The base class for ASME VIII Service Conditions
	/// </summary>
	[System.Serializable]
	[StateManagement.PossibleStateItem(typeof(Sizings.IncorrectKcStateItem), false)]
	[StateManagement.PossibleStateItem(typeof(Sizings.IncorrectVariableBackPressureStateItem), false)]
	public abstract class ServiceConditionASMEVIII : ServiceCondition
	{
		#region Fields

		/// <summary>
		/// Backing field for RaptureDiskInstalled.
		/// </summary>
		private bool _raptureDickInstalled;

		/// <summary>
		/// Backing field for Kc. Its Changed event is forwarded to ItemChanged both in the setter
		/// and after deserialization.
		/// </summary>
		private ItemWithoutUnit _kc;

		#endregion Fields

		#region Constructor

		public ServiceConditionASMEVIII()
		{
			// Kc starts at 1, the value UninstallRaptureDisk also restores.
			Kc = new ItemWithoutUnit(1);
		}

		#endregion Constructor

		#region Methods, Properties

		public bool RaptureDiskInstalled
		{
			get { return _raptureDickInstalled; }
			set { _raptureDickInstalled = value; }
		}

		public ItemWithoutUnit Kc
		{
			get { return _kc; }
			// The assigned value must not be null, because the setter subscribes to its Changed
			// event right away.
			set
			{
				_kc = value;
				_kc.Changed += (sender, e) => ItemChanged(sender, e);
			}
		}

		/// <summary>
		/// A Kc the user has locked with PreventChanging keeps its value; otherwise Kc becomes 0.9.
		/// </summary>
		public void InstallRaptureDisk()
		{
			RaptureDiskInstalled = true;
			// Damit nicht jedesmal auf 0.9 gesetzt, wenn die Scheibe installiert wird.
			if (!Kc.PreventChanging)
			{
				Kc["free"] = 0.9;
			}
		}

		/// <summary>
		/// Unlike installing, this resets Kc to 1 even if PreventChanging is set.
		/// </summary>
		public void UninstallRaptureDisk()
		{
			RaptureDiskInstalled = false;
			Kc["free"] = 1;
		}

		protected override void SetPressure_Changed(object sender, EventArgs e)
		{
			// Überdruck als erstes, um danach den Volumenstrom zu berechnen
			RecalculateOverpressure();
			// Volume flow is recomputed last, so it uses both the new set pressure and the
			// overpressure just derived.
			base.SetPressure_Changed(sender, e);
			RecalculateVolumeFlow();
		}

		/// <summary>
		/// Set pressure ≤ 30 psig gives 3 psi. Above that, the percentage is 21 if there is a fire
		/// case, 16 with more than one valve, otherwise 10. Example: 150 psig, two valves and no
		/// fire case gives 16 percent.
		/// </summary>
		protected override void RecalculateOverpressure()
		{
			// Overpressure is told about the new set pressure before either early return, so it
			// sees it even when the value itself stays locked.
			Overpressure.SetpressureChanged(SetPressure);
			if (ParentSizing == null)
			{
				return;
			}
			if (Overpressure.PreventChanging)
			{
				return;
			}

			if (SetPressure <= new Pressure(30, PressureUnit.psi_g, ParentSizing.Configuration.EnvironmentalPressure))
			{
				// With a non-percent unit, 3 psi is converted into that unit. With percent
				// selected, the unit itself is switched to psi.
				if (Overpressure.SelectedUnit != "percent")
                    Overpressure.SetValueWithoutEvent(new Overpressure(3, "psi")[Overpressure.SelectedUnit], Overpressure.SelectedUnit);
				else
					Overpressure.SetValueWithoutEvent(3, "psi");
				Overpressure.Update();
			}
			else
			{
				double percent;
				if (ParentSizing.Valves.Count > 1)
				{
					if (ParentSizing.FireCase != null)
						percent = 21;
					else
						percent = 16;
				}
				else if (ParentSizing.FireCase != null)
					percent = 21;
				else
					percent = 10;
				double overpres = Overpressure["psi"];
				// The two write paths depend on whether the current value is still 3 psi, within a
				// 0.01 tolerance.
				if (Math.Abs(overpres - 3) < 0.01)  // Не надо пересчитывать обычный "серый" overpressure (psi) на percent, если значение осталось прежним?
					Overpressure.SetValueWithoutEvent(percent, "percent");
				else
					((IPEControl)Overpressure).SetValueNotNotify(percent, "percent");
				Overpressure.Update();  // необходимо для updatestate для всех режимов
			}
			// The base recalculation runs after the ASME VIII value has been set.
			base.RecalculateOverpressure();
		}


		/// <summary>
		/// Derives the required volume flow from the required mass flow through the calculation
		/// module, in the volume flow's selected unit. It does nothing without a parent sizing.
		/// </summary>
		protected void RecalculateVolumeFlow()
		{
			if (ParentSizing == null)
			{
				return;
			}
			RequiredVolumeFlow.SetValueWithoutEvent(
				CalculationASMEVIII.CalculateVolumeFlow(ParentSizing, RequiredMassFlow)[RequiredVolumeFlow.SelectedUnit],
				RequiredVolumeFlow.SelectedUnit);
			RequiredVolumeFlow.Update();
		}

		/// <summary>
		/// The reverse of RecalculateVolumeFlow: it derives mass flow from volume flow, in the mass
		/// flow's selected unit.
		/// </summary>
		protected void RecalculateMassFlow()
		{
			if (ParentSizing == null)
			{
				return;
			}
			RequiredMassFlow.SetValueWithoutEvent(
				CalculationASMEVIII.CalculateMassFlow(ParentSizing, RequiredVolumeFlow)[RequiredMassFlow.SelectedUnit],
				RequiredMassFlow.SelectedUnit);
			RequiredMassFlow.Update();
		}

		protected override void RequiredMassFlow_Changed(object sender, EventArgs e)
		{
			RecalculateVolumeFlow();
			base.RequiredMassFlow_Changed(sender, e);
		}

		protected override void RequiredVolumeFlow_Changed(object sender, EventArgs e)
		{
			RecalculateMassFlow();
			base.RequiredVolumeFlow_Changed(sender, e);
		}

		/// <summary>
		/// The volume flow here comes from mass flow. A subclass that updates mass flow from
		/// standard volume flow first gets a consistent chain.
		/// </summary>
		protected override void RequiredStandardVolumeFlow_Changed(object sender, EventArgs e)
		{
			RecalculateVolumeFlow();
			base.RequiredStandardVolumeFlow_Changed(sender, e);
		}

		protected override void Overpressure_Changed(object sender, EventArgs e)
		{
			base.Overpressure_Changed(sender, e);
			RecalculateVolumeFlow();
		}

		protected override void RelievingTemperature_Changed(object sender, EventArgs e)
		{
			RecalculateVolumeFlow();
			base.RelievingTemperature_Changed(sender, e);
		}

		protected override void ParentSizingChanged(object sender, EventArgs e)
		{
			base.ParentSizingChanged(sender, e);
			RecalculateVolumeFlow();
		}

		#endregion Methods, Properties

		#region Event handlers

		/// <summary>
		/// Deserialization restores _kc without running the Kc setter, so the handler is attached
		/// here instead.
		/// </summary>
		[OnDeserialized]
		private void OnDeserializedMethod(StreamingContext context)
		{
			_kc.Changed += ItemChanged;
		}

		#endregion Event handlers

		#region Overrides

		/// <summary>
		/// Base items are added first, then a Kc item when KcRule rejects the value.
		/// </summary>
		protected override void OnUpdateState()
		{
			base.OnUpdateState();

			// Kc
			Rules.KcRule kcRule = new Rules.KcRule();
			if (!kcRule.Validate(Kc))
			{
				IncorrectKcStateItem kcState = new IncorrectKcStateItem(this)
				{
					Message = kcRule.ErrorMessage
				};
				AddStateItem(kcState);
			}
		}

		#endregion Overrides
	}
}
