/*
 * Defines the ISO 4126 sizing. It registers its calculation handler, builds a service condition
 * for the chosen medium type and creates the matching result object. Both the service condition
 * factory and CreateCalculationResult link the new object back to this sizing through
 * ParentSizing, which ISO4126CalculationResult.Recalculate needs before it computes anything.
 */
#region Using Directives

using System;
using System.Diagnostics.CodeAnalysis;
using Pelvirel.Valvestar.Calculations;
using Pelvirel.Valvestar.Core.Mediums;
using Pelvirel.Valvestar.Core.Valves;
using Pelvirel.Valvestar.Core.Units;
using Pressure=Pelvirel.Valvestar.Core.Units.Pressure;
using Temperature=Pelvirel.Valvestar.Core.Units.Temperature;

#endregion

namespace Pelvirel.Valvestar.Core.Sizings.ISO4126
{
    using ISO4126 = Pelvirel.Valvestar.Calculations.ISO4126;

    /// <summary>
    /// The media types listed here are the five that CreateServiceCondition and the result's
    /// Recalculate switch handle; any other type throws ArgumentOutOfRangeException in both.
    /// </summary>
    [Serializable()]
    [SizingInfo(Standard.ENISO4126,
             false,
             MediumType.Gas | MediumType.Liquid | MediumType.SaturatedSteam | MediumType.SuperheatedSteam | MediumType.WettedSteam,
             true, "Sizing.ISO4126.Name")]
    public class ISO4126Sizing : Sizing
    {
        public ISO4126Sizing()
        {
            // Routes this sizing's calculation through ISO4126.AddCalculation.
            this.CalculateHandler = new Calculate(ISO4126.AddCalculation);
        }

        protected override void OnUpdateState()
        {
            // Adds nothing to the base state update.
            base.OnUpdateState();
        }

        [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "System.ArgumentOutOfRangeException..ctor(System.String)")]
        public override ServiceCondition CreateServiceCondition(MediumType mediumType)
        {
            // Every case starts the set pressure as NaN and the constant back pressure at 0. Both
            // use the sizing's pressure unit and the configured environmental pressure.
            switch (mediumType)
            {
                case MediumType.Gas:
                    return new ServiceConditionGasISO4126
                               {
                                   ParentSizing = this,
                                   SetPressure = new Pressure(Double.NaN, UnitsInfo[typeof(Pressure)].Unit, this.Configuration.EnvironmentalPressure),
                                   BackPressureConstant = new Pressure(0.0d, UnitsInfo[typeof(Pressure)].Unit, this.Configuration.EnvironmentalPressure)
                               };

                case MediumType.Liquid:
                    return new ServiceConditionLiquidISO4126
                               {
                                   ParentSizing = this,
                                   SetPressure = new Pressure(Double.NaN, UnitsInfo[typeof(Pressure)].Unit, this.Configuration.EnvironmentalPressure),
                                   BackPressureConstant = new Pressure(0.0d, UnitsInfo[typeof(Pressure)].Unit, this.Configuration.EnvironmentalPressure)
                               };

                case MediumType.SaturatedSteam:
                    ServiceConditionSaturatedSteamISO4126 serviceConditionSaturatedSteamISO4126 = new ServiceConditionSaturatedSteamISO4126();
                    serviceConditionSaturatedSteamISO4126.ParentSizing = this;
                    // For the steam types, the medium's pressure is then taken from the new
                    // service condition's Pressure. The Steam cast throws if the sizing's medium
                    // is of another type.
                    serviceConditionSaturatedSteamISO4126.SetPressure = new Pressure(Double.NaN, UnitsInfo[typeof(Pressure)].Unit, this.Configuration.EnvironmentalPressure);
                    ((Steam)Medium).Pressure = serviceConditionSaturatedSteamISO4126.Pressure;
                    serviceConditionSaturatedSteamISO4126.BackPressureConstant = new Pressure(0.0d, UnitsInfo[typeof(Pressure)].Unit, this.Configuration.EnvironmentalPressure);
                    // Saturated and wetted steam start the service condition's temperature from
                    // the medium's current temperature.
                    serviceConditionSaturatedSteamISO4126.SetupTemperature(((Steam)Medium).Temperature);

                    return serviceConditionSaturatedSteamISO4126;

                case MediumType.SuperheatedSteam:
                    ServiceConditionSuperheatedSteamISO4126 serviceConditionSuperheatedSteamISO4126 = new ServiceConditionSuperheatedSteamISO4126();
                    serviceConditionSuperheatedSteamISO4126.ParentSizing = this;
                    serviceConditionSuperheatedSteamISO4126.SetPressure = new Pressure(Double.NaN, UnitsInfo[typeof(Pressure)].Unit, this.Configuration.EnvironmentalPressure);
                    ((Steam)Medium).Pressure = serviceConditionSuperheatedSteamISO4126.Pressure;
                    serviceConditionSuperheatedSteamISO4126.BackPressureConstant = new Pressure(0.0d, UnitsInfo[typeof(Pressure)].Unit, this.Configuration.EnvironmentalPressure);
                    ((Steam)Medium).Temperature = new Temperature();
                    // Superheated steam first replaces the medium temperature with a newly
                    // constructed Temperature. The service condition is therefore set up from that
                    // value rather than from an earlier one.
                    serviceConditionSuperheatedSteamISO4126.SetupTemperature(((Steam)Medium).Temperature);

                    return serviceConditionSuperheatedSteamISO4126;

                case MediumType.WettedSteam:
                    ServiceConditionWettedSteamISO4126 serviceConditionWettedSteamISO4126 = new ServiceConditionWettedSteamISO4126();
                    serviceConditionWettedSteamISO4126.ParentSizing = this;
                    serviceConditionWettedSteamISO4126.SetPressure = new Pressure(Double.NaN, UnitsInfo[typeof(Pressure)].Unit, this.Configuration.EnvironmentalPressure);
                    ((Steam)Medium).Pressure = serviceConditionWettedSteamISO4126.Pressure;
                    serviceConditionWettedSteamISO4126.BackPressureConstant = new Pressure(0.0d, UnitsInfo[typeof(Pressure)].Unit, this.Configuration.EnvironmentalPressure);
                    serviceConditionWettedSteamISO4126.SetupTemperature(((Steam)Medium).Temperature);
                    return serviceConditionWettedSteamISO4126;

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        public override CalculationResult CreateCalculationResult()
        {
            // ParentSizing is set here because the result's Recalculate returns at once without
            // it.
            return new ISO4126CalculationResult {ParentSizing = this};
        }
    }
}
