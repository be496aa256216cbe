/*
 * Defines the API 520 sizing, which builds the service condition for each medium type, builds
 * calculation results and owns the list of API 520 valves. The constructor wires two calculation
 * delegates: one for the normal calculation and one for the initial sizing. CreateServiceCondition
 * gives each new condition a back-reference to this sizing, an unset (NaN) set pressure and a zero
 * constant back pressure, all in the sizing's current pressure unit. The steam cases also link the
 * condition to the sizing's Steam medium. Inserting or removing a valve raises a content change
 * that forces a recalculation.
 */
using System;
using Pelvirel.Valvestar.Core.Collections;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.Valves;

namespace Pelvirel.Valvestar.Core.Sizings.API520
{
	[Serializable]
	[SizingInfo(Standard.API520, true, Pelvirel.Valvestar.Core.MediumType.Gas | Pelvirel.Valvestar.Core.MediumType.Liquid | Pelvirel.Valvestar.Core.MediumType.SaturatedSteam | Pelvirel.Valvestar.Core.MediumType.SuperheatedSteam | Pelvirel.Valvestar.Core.MediumType.TwoPhaseFlow, true, "Sizing.API520.Name")]
	public class API520Sizing : Sizing
	{
		/// <summary>
		/// Holds the delegate for the initial sizing calculation; the constructor assigns it
		/// through the property.
		/// </summary>
		Calculations.Calculate _handlerAPI520;

		/// <summary>
		/// The delegate is excluded from XML serialization, so a deserialized object gets it only
		/// from the constructor; only derived classes can replace it.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public Calculations.Calculate InitialSizingCalculateHandler
		{
			get { return _handlerAPI520; }
			protected set { _handlerAPI520 = value; }
		}

		public API520Sizing()
		{
			CalculateHandler = Calculations.API520.AddCalculation;
			InitialSizingCalculateHandler = Calculations.API520.AddInitialCalculation;
		}

		#region State management
		protected override void OnUpdateState()
		{
			base.OnUpdateState();
		}
		#endregion

		/// <summary>
		/// Создаёт новое состояние для sizing.
		/// </summary>
		/// <param name="mediumType">Вид рабочей среды</param>
		public override ServiceCondition CreateServiceCondition(MediumType mediumType)
		{
			// Any value outside the five handled medium types ends in ArgumentOutOfRangeException;
			// combined flag values fall through to the same exception.
			switch (mediumType)
			{
				case MediumType.Gas:
					return new ServiceConditionGasAPI520
					{
						ParentSizing = this,
						SetPressure = new Pressure(Double.NaN, UnitsInfo[typeof (Pressure)].Unit, Configuration.EnvironmentalPressure),
						BackPressureConstant = new Pressure(0, UnitsInfo[typeof (Pressure)].Unit, Configuration.EnvironmentalPressure)
					};
				case MediumType.Liquid:
					return new ServiceConditionLiquidAPI520
					{
						ParentSizing = this,
						SetPressure = new Pressure(Double.NaN, UnitsInfo[typeof (Pressure)].Unit, Configuration.EnvironmentalPressure),
						BackPressureConstant = new Pressure(0, UnitsInfo[typeof (Pressure)].Unit, Configuration.EnvironmentalPressure)
					};
				case MediumType.SaturatedSteam:
					// For steam, Medium must be a Mediums.Steam instance or the cast throws. The
					// medium's Pressure is given the condition's Pressure before the temperature
					// is set up from the medium.
					var ssCond = new ServiceConditionSaturatedSteamAPI520
					{
						ParentSizing = this,
						SetPressure = new Pressure(Double.NaN, UnitsInfo[typeof (Pressure)].Unit, Configuration.EnvironmentalPressure)
					};
					((Mediums.Steam)Medium).Pressure = ssCond.Pressure;
					ssCond.BackPressureConstant = new Pressure(0.0, UnitsInfo[typeof(Pressure)].Unit, Configuration.EnvironmentalPressure);
					ssCond.SetupTemperature(((Mediums.Steam)Medium).Temperature);
					return ssCond;
				// Unlike saturated steam, the medium's temperature is reset to a new Temperature
				// before the condition reads it through SetupTemperature.
				case MediumType.SuperheatedSteam:
					var shSCond = new ServiceConditionSuperheatedSteamAPI520
					{
						ParentSizing = this,
						SetPressure = new Pressure(Double.NaN, UnitsInfo[typeof (Pressure)].Unit, Configuration.EnvironmentalPressure)
					};
					((Mediums.Steam)Medium).Pressure = shSCond.Pressure;
					shSCond.BackPressureConstant = new Pressure(0.0, UnitsInfo[typeof(Pressure)].Unit, Configuration.EnvironmentalPressure);
					((Mediums.Steam)Medium).Temperature = new Temperature();
					
					shSCond.SetupTemperature(((Mediums.Steam)Medium).Temperature);
					return shSCond;
				case MediumType.TwoPhaseFlow:
					return new ServiceConditionTwoPhaseFlowAPI520
					{
						ParentSizing = this,
						SetPressure = new Pressure(Double.NaN, UnitsInfo[typeof (Pressure)].Unit, Configuration.EnvironmentalPressure),
						BackPressureConstant = new Pressure(0, UnitsInfo[typeof (Pressure)].Unit, Configuration.EnvironmentalPressure)
					};
				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		/// <summary>
		/// Создать экземпляр результата расчёта
		/// </summary>
		public override CalculationResult CreateCalculationResult()
		{
			// The result gets this sizing as its parent, so it can reach the sizing's data.
			return new API520CalculationResult { ParentSizing = this };
		}

		/// <summary>
		/// Клапана, привязанные к sizing
		/// </summary>
		[System.Xml.Serialization.XmlElement(typeof(API520Valve))]
		public GenericCollection<API520Valve> API520Valves
		{
			get 
			{
				// The collection is created on first access, and its Inserted and Removed handlers
				// are attached then, exactly once per sizing.
				if (_api520Valves == null)
				{
                    _api520Valves = new GenericCollection<API520Valve>();
                    _api520Valves.Inserted += ValveInserted;
                    _api520Valves.Removed += ValveRemoved;
				}
				return _api520Valves;
			}
		}

		void ValveInserted(int index, object value)
		{
            // The valve is read back from the collection by index. It is adopted by this sizing
            // and given a fresh InitialSizingCalculationResult, so it starts with no earlier
            // results.
            API520Valve valve = API520Valves[index];
			valve.ParentSizing = this;
            valve.CalculationResult = new InitialSizingCalculationResult();
			NotifyChange(this, SizingChangeKind.Content | SizingChangeKind.ForceRecalc);
		}

		void ValveRemoved(int index, object value)
		{
			// Removal needs no cleanup of the valve; it only signals a content change that forces
			// a recalculation.
			NotifyChange(this, SizingChangeKind.Content | SizingChangeKind.ForceRecalc);
		}

		private GenericCollection<API520Valve> _api520Valves;
	}
}
