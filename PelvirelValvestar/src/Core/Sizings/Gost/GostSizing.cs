/*
 * Provides the sizing for the Gost standard: it builds service-condition and calculation-result
 * objects, each linked back to this sizing through ParentSizing. Each supported medium has its own
 * condition type. Each condition starts with an unset (NaN) set pressure and a zero back-pressure
 * constant. Both use the unit currently chosen for Pressure in UnitsInfo and are given
 * Configuration.EnvironmentalPressure. For steam, the sizing's shared Medium is cast to Steam and
 * takes the new condition's Pressure before its temperature is set up.
 */
using System;
using Pelvirel.Valvestar.Core.Mediums;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Core.Sizings.Gost
{
    /// <summary>
    /// The medium flags exclude TwoPhaseFlow, which matches the switch below rejecting that type.
    /// </summary>
    [Serializable]
    [SizingInfo(Standard.Gost, false, MediumType.Gas | MediumType.Liquid | MediumType.SaturatedSteam | MediumType.SuperheatedSteam, true,
                "Sizing_Gost_Name")]
    public class GostSizing : Sizing
    {
        //! Конструктор.
        /*!
         * \throws InvalidOperationException
         */
        public GostSizing()
        {
            throw new InvalidOperationException();
        }

        /// <summary>
        /// Создает новый объект для хранения исходных условий расчета.
        /// </summary>
        /// <param name="mediumType">Тип среды.</param>
        /// <returns>SC Gost для указанной среды.</returns>
        public override ServiceCondition CreateServiceCondition(MediumType mediumType)
        {
            // If the Medium property is not a Steam, either steam case fails with an
            // InvalidCastException at the cast.
            switch (mediumType)
            {
                case MediumType.Gas:
                    return new ServiceConditionGasGost
                    {
                        ParentSizing = this,
                        SetPressure = new Pressure(Double.NaN, UnitsInfo[typeof(Pressure)].Unit, Configuration.EnvironmentalPressure),
                        BackPressureConstant = new Pressure(0, UnitsInfo[typeof(Pressure)].Unit, Configuration.EnvironmentalPressure),
                    };

                case MediumType.Liquid:
                    return new ServiceConditionLiquidGost
                           {
                               ParentSizing = this,
                               SetPressure = new Pressure(Double.NaN, UnitsInfo[typeof(Pressure)].Unit, Configuration.EnvironmentalPressure),
                               BackPressureConstant = new Pressure(0, UnitsInfo[typeof(Pressure)].Unit, Configuration.EnvironmentalPressure),
                           };

                case MediumType.SaturatedSteam:
                    // Unlike gas and liquid, the back pressure is assigned only after the shared
                    // medium has received this condition's Pressure object.
                    ServiceConditionSaturatedSteamGost saturatedSteam = new ServiceConditionSaturatedSteamGost
                    {
                        ParentSizing = this,
                        SetPressure = new Pressure(Double.NaN, UnitsInfo[typeof(Pressure)].Unit, Configuration.EnvironmentalPressure)
                    };
                    ((Steam)Medium).Pressure = saturatedSteam.Pressure;
                    saturatedSteam.BackPressureConstant = new Pressure(0, UnitsInfo[typeof(Pressure)].Unit, Configuration.EnvironmentalPressure);
                    // Saturated steam reuses whatever temperature the shared medium already holds.
                    saturatedSteam.SetupTemperature(((Steam)Medium).Temperature);

                    return saturatedSteam;

                case MediumType.SuperheatedSteam:
                    ServiceConditionSuperheatedSteamGost superheatedSteam = new ServiceConditionSuperheatedSteamGost
                    {
                        ParentSizing = this,
                        SetPressure = new Pressure(Double.NaN, UnitsInfo[typeof(Pressure)].Unit, Configuration.EnvironmentalPressure)
                    };
                    ((Steam)Medium).Pressure = superheatedSteam.Pressure;
                    superheatedSteam.BackPressureConstant = new Pressure(0, UnitsInfo[typeof(Pressure)].Unit, Configuration.EnvironmentalPressure);
                    ((Steam)Medium).Temperature = new Temperature();
                    // Superheated steam first replaces the medium's temperature with a default
                    // Temperature, so any earlier value is discarded before the condition is set
                    // up from it.
                    superheatedSteam.SetupTemperature(((Steam)Medium).Temperature);

                    return superheatedSteam;

                case MediumType.TwoPhaseFlow:
                    // A known but unsupported medium raises InvalidOperationException, which tells
                    // it apart from enum values outside every case.
                    throw new InvalidOperationException("Wrong media type " + mediumType);

                default:
                    // Reached by flag combinations or undefined values, since only single named
                    // media have cases.
                    throw new ArgumentOutOfRangeException("mediumType");
            }
        }

        /// <summary>
        /// Создает новый объект для хранения результата расчета.
        /// </summary>
        /// <returns>Новый объект CalculationResult.</returns>
        public override CalculationResult CreateCalculationResult()
        {
            return new GostCalculationResult { ParentSizing = this };
        }
    }
}
