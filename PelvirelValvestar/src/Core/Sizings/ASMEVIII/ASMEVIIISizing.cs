/*
 * Defines the ASME VIII sizing. It routes calculation requests to the ASME VIII calculation module
 * and creates the matching service condition and result objects. CreateServiceCondition builds one
 * condition per supported medium type. Each condition starts with an undefined set pressure (NaN)
 * and a zero constant back pressure, both in the sizing's configured pressure unit. For the steam
 * types, the new condition's Pressure and Temperature are wired to the sizing's steam medium, so
 * the medium and the condition work from the same state.
 */
using System;
using System.Xml.Serialization;
using Pelvirel.Valvestar.Core.Units;
using CalculationASMEVIII = Pelvirel.Valvestar.Calculations.ASMEVIII;

namespace Pelvirel.Valvestar.Core.Sizings.ASMEVIII
{
	/// <summary>
	/// The base class that implements common ASME VIII functions and is an ancestor for all ASME VIII sizings
	/// </summary>
	[Serializable]
	[SizingInfo(Standard.ASMEVIII, true, MediumType.Gas | MediumType.Liquid | MediumType.SaturatedSteam | MediumType.SuperheatedSteam, true, "Sizing.ASMEVIII.Name")]
	public class ASMEVIIISizing : Sizing
	{
		#region Constructor

		public ASMEVIIISizing()
		{
			// From here on, running a calculation on this sizing goes through
			// CalculationASMEVIII.AddCalculation.
			CalculateHandler = CalculationASMEVIII.AddCalculation;
		}

		#endregion Constructor

		#region Methods

		protected override void OnUpdateState()
		{
			base.OnUpdateState();
		}

		#endregion Methods

		#region Object creation

		/// <summary>
		/// ParentSizing is listed first in each initializer because object initializers assign in
		/// written order. The later pressure assignments can then trigger handlers that see the
		/// sizing. SetPressure is NaN so that no set pressure counts as entered yet.
		/// </summary>
		public override ServiceCondition CreateServiceCondition(MediumType mediumType)
		{
			switch (mediumType)
			{
				case MediumType.Gas:
					return new ServiceConditionGasASMEVIII
					{
						ParentSizing = this,
						SetPressure = new Pressure(double.NaN, UnitsInfo[typeof (Pressure)].Unit, Configuration.EnvironmentalPressure),
						BackPressureConstant = new Pressure(0, UnitsInfo[typeof (Pressure)].Unit, Configuration.EnvironmentalPressure)
					};
				case MediumType.Liquid:
					return new ServiceConditionLiquidASMEVIII
					{
						ParentSizing = this,
						SetPressure = new Pressure(double.NaN, UnitsInfo[typeof (Pressure)].Unit, Configuration.EnvironmentalPressure),
						BackPressureConstant = new Pressure(0, UnitsInfo[typeof (Pressure)].Unit, Configuration.EnvironmentalPressure)
					};
				// The steam branches cast Medium to Mediums.Steam. The sizing's medium must
				// therefore already be steam, or the cast throws InvalidCastException.
				case MediumType.SaturatedSteam:
					{
						ServiceConditionSaturatedSteamASMEVIII returnValue = new ServiceConditionSaturatedSteamASMEVIII
						{
							ParentSizing = this,
							SetPressure = new Pressure(double.NaN, UnitsInfo[typeof (Pressure)].Unit, Configuration.EnvironmentalPressure)
						};
						((Mediums.Steam) Medium).Pressure = returnValue.Pressure;
						// In the steam branches, the constant back pressure is assigned only after
						// the medium has been given the condition's Pressure.
						returnValue.BackPressureConstant = new Pressure(0, UnitsInfo[typeof (Pressure)].Unit, Configuration.EnvironmentalPressure);
						returnValue.SetupTemperature(((Mediums.Steam) Medium).Temperature);
						return returnValue;
					}
				case MediumType.SuperheatedSteam:
					{
						ServiceConditionSuperheatedSteamASMEVIII returnValue = new ServiceConditionSuperheatedSteamASMEVIII
						{
							ParentSizing = this,
							SetPressure = new Pressure(double.NaN, UnitsInfo[typeof (Pressure)].Unit, Configuration.EnvironmentalPressure),
						};
						((Mediums.Steam) Medium).Pressure = returnValue.Pressure;
						returnValue.BackPressureConstant = new Pressure(0, UnitsInfo[typeof (Pressure)].Unit, Configuration.EnvironmentalPressure);
						((Mediums.Steam) Medium).Temperature = new Temperature();
						returnValue.SetupTemperature(((Mediums.Steam) Medium).Temperature);
						return returnValue;
					}
				default:
					// Any other value, including combined flag values, is rejected.
					throw new ArgumentOutOfRangeException();
			}
		}

		/// <summary>
		/// The result is attached to this sizing through ParentSizing.
		/// </summary>
		public override CalculationResult CreateCalculationResult()
		{
			return new ASMEVIIICalculationResult()
			{
				ParentSizing = this,
			};
		}

		#endregion Object creation
	}
}
