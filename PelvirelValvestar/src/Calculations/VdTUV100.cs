/*
 * Sizes valves by the TÜV comparison-gas formula. GetQmVdTUV100 and GetA0VdTUV100 are one relation
 * solved for mass flow or for area. AddCalculation walks the rows of a ValveDataSet, deletes rows
 * that cannot be used, and writes the certified mass flow and capacity use into each remaining
 * row. Rows are filtered first by medium type, where two-phase rows need a nonzero ALPHA_GS, then,
 * in Standard mode only, by the TÜV pressure and temperature limits. A row that reaches the result
 * step with any medium type other than two-phase flow throws ArgumentOutOfRangeException.
 */
using System;
using System.Data;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.DAL.Valves;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.Valves;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.Sizings;

namespace Pelvirel.Valvestar.Calculations
{
    public static class VdTUV100
    {
        /// <summary>
        /// Berechnung der Vergleichsgaswahl nach TÜV
        /// </summary>
        /// <param name="alpha">Alpha-Wert des Ventils</param>
        /// <param name="d0">Durchgangsfläche des Ventils in mm</param>
        /// <param name="inPressure">Eingangsdruck in bar-a</param>
        /// <returns>der entsprechende Massenstrom in kg/h</returns>
        public static MassFlow GetQmVdTUV100(Double alpha, Diameter d0, Pressure inPressure)
        {
            // Mass flow in kg/h = A0[mm²] · alpha · 5.5 · (0.97 · p[bar-a])^0.68. Example: A0 =
            // 100 mm², alpha = 0.5 and p = 10 bar-a give 9.7^0.68 ≈ 4.69, so 100 · 0.5 · 5.5 ·
            // 4.69 ≈ 1290 kg/h.
            Double temp = (Double)d0.GetArea()["mm2"] * (alpha * 5.5 * Math.Pow((Double)inPressure["bar_a"] * 0.97, 0.68));
            return new MassFlow(temp, MassFlowUnit.kg_h);
        }

        /// <summary>
        /// Berechnung der Durchgangsfläche
        /// </summary>
        /// <param name="alpha"></param>
        /// <param name="massFlow"></param>
        /// <param name="inPressure"></param>
        /// <returns></returns>
        public static Area GetA0VdTUV100(Double alpha, MassFlow massFlow, Pressure inPressure)
        {
            // Inverse of GetQmVdTUV100: the flow in kg/h is divided by the same factor, so 1290
            // kg/h with the numbers above gives back about 100 mm². A zero alpha or zero pressure
            // makes the divisor zero, which yields infinity or NaN instead of an exception.
            Double temp = (Double)massFlow["kg_h"] / (alpha * 5.5 * Math.Pow((Double)inPressure["bar_a"] * 0.97, 0.68));

            return new Area(temp, AreaUnit.mm2);
        }

        /// <summary>
        /// Berechnung des prozentualen Wertes der Kapazitätsausnutzung (NUR) für TÜV-Ventile
        /// </summary>
        /// <param name="required"></param>
        /// <param name="maximum"></param>
        /// <returns></returns>
        public static Percentage CapacityExceed(MassFlow required, MassFlow maximum)
        {
            // TÜV-Ventile und Scherstift-Ventile unterliegen der selben Formel, weshalb hier an die AD2000A2-Berechnung delegiert wird.
            return AD2000A2.CapacityExceed(required, maximum);
        }

        /// <summary>
        /// berechnet die Korrektur fuer TUEV-geprureft-Ventile 
        /// </summary>
        /// <param name="sizing"></param>
        /// <param name="temp"></param>
        /// <remarks>
        /// QUELLE: Berechnungsbeispiele\SafetyValvesAlphaTUV(GAS).xls\ Tabelle5
        /// </remarks>
        public static void AddCalculation(Sizing sizing, DataSet temp)
        {
            // The DataSet passed in must be a ValveDataSet, or this cast throws
            // InvalidCastException.
            var data = ((ValveDataSet)temp);

            Pressure setDuty = sizing.ServiceCondition.SetPressure;
            Pressure inDuty = sizing.ServiceCondition.Pressure;
            Temperature inTemperatureDuty = sizing.ServiceCondition.Temperature;
            MassFlow requiredMassFlowDuty = sizing.ServiceCondition.RequiredMassFlow;

            MassFlow qm_maxVD;
            foreach (ValveDataSet.ValveRow _row in data.Valve.Rows)
            {
                switch (sizing.MediumType)
                {

                    case MediumType.TwoPhaseFlow:

                        // The flow formula scales with ALPHA_GS, so a two-phase row without it, or
                        // with zero, would certify no capacity and is removed.
                        if (_row.IsALPHA_GSNull() || Utils.IsZero(_row.ALPHA_GS))
                        {
                            _row.Delete();
                            continue;
                        }

                        break;

                    default:
                        break;
                }

                #region T_Vds-Werte 9.2Spezifikation P441 

                // The TÜV limits are checked only in Standard mode; in other modes every row that
                // passed the medium check is sized whatever its pressure and temperature range.
                if (Profile.CurrentProfile.Options.Mode == Mode.Standard)
                {
                    if (_row.IsPMINTUEVNull() || _row.IsPMAXTUEVNull() || _row.IsTMINTUEVNull() || _row.IsTMAXTUEVNull())
                    {
                        //überspringe Zeile unberechenbar nach VdTuV
                        _row.Delete();
                        continue;
                    }
                    // The set pressure is compared in bar-g against the row limits, while sizing
                    // below uses the service pressure.
                    if (setDuty["bar_g"] < _row.PMINTUEV)
                    {
                        _row.Delete();
                        continue;
                    }

                    // PMAXTUEVSO, when present, replaces PMAXTUEV as the upper limit: with
                    // PMAXTUEV 10 and PMAXTUEVSO 16 a set pressure of 12 bar-g keeps the row.
                    if (_row.IsPMAXTUEVSONull())
                    {
                        if (setDuty["bar_g"] > _row.PMAXTUEV)
                        {
                            _row.Delete();
                            continue;
                        }
                    }
                    else
                    {
                        if (setDuty["bar_g"] > _row.PMAXTUEVSO)
                        {
                            _row.Delete();
                            continue;
                        }
                    }

                    // The service temperature in °C must lie within TMINTUEV to TMAXTUEV, both
                    // ends included.
                    if ((inTemperatureDuty["C"] > _row.TMAXTUEV) || (inTemperatureDuty["C"] < _row.TMINTUEV))
                    {
                        _row.Delete();
                        continue;
                    }
                }
                #endregion

                switch (sizing.MediumType)
                {
                    case MediumType.TwoPhaseFlow:

                        // The flow is computed from the service pressure inDuty, not from the set
                        // pressure used for filtering.
                        qm_maxVD = GetQmVdTUV100(_row.ALPHA_GS, new Diameter(_row.D0, LengthUnit.mm), inDuty);
                        // Stored in whatever unit the required mass flow was entered in.
                        _row.CertifiedMassFlow = qm_maxVD[requiredMassFlowDuty.SelectedUnit];

                        // Massenstrom in (kg/h bzw. lb/h) 
                        _row.CapacityExceed = CapacityExceed(requiredMassFlowDuty, qm_maxVD)["percent"];
                        break;

                    default:

                        throw new ArgumentOutOfRangeException();
                }
            }
        }
    }
}
