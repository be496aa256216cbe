/*
 * Sizes hot-water (two-phase) relief valves by computing certified mass flow from a valve's bore
 * and coefficients, or the bore area a required flow needs, while the flow regime and
 * capacity-excess helpers pass straight to AD2000A2. AddCalculation walks every valve row of the
 * DataSet with the sizing's service conditions and the current profile mode. Each row must pass,
 * in order, the coefficient check, the area check outside Superuser mode and the approved-limit
 * checks in Standard mode. A row failing any step is deleted; a surviving row gets its certified
 * flow and capacity excess written back.
 */
using System;
using System.Data;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.DAL.Valves;
using Pelvirel.Valvestar.Core.Mediums;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Calculations
{
    public static class HotWater
    {
        public static double GetPsi(Pressure inPressure, Pressure backPressure, double k)
        {
            return AD2000A2.GetPsi(inPressure, backPressure, k);
        }

        internal static bool IsSubcriticalFlow(
            Pressure inPressure,
            Pressure backPressure,
            double k)
        {
            return AD2000A2.IsSubcriticalFlow(inPressure, backPressure, k);
        }

        /// <summary>
        /// Area in mm2 and pressures in bar_a yield a value labelled kg/h. For example h = 500, h_
        /// = 400 and r = 2000 give massRatio 0.05, so xd weighs a 5% flashing share against
        /// alpha_d·p0 and xf a 95% liquid share against alpha_f·√(p0 − pb).
        /// </summary>
        public static MassFlow GetQmHotWater(
            double alpha_d,
            double alpha_f,
            Diameter d0,
            Pressure inPressure,
            Pressure backPressure,
            double k,
            SpecificVolume v,
            SpecificVolume v_,
            SpecificHeatCapacity h,
            SpecificHeatCapacity h_,
            SpecificHeatCapacity r,
            double xd,
            double xf)
        {           
            // Fraction of the two-phase mass that flashes: (h - h_) / r.
            var massRatio = (h["kJ_kg_K"] - h_["kJ_kg_K"]) / r["kJ_kg_K"];
            // Capacity is the bore area divided by the sum of the flashing term (scaled by xd) and
            // the liquid term (scaled by xf). pb must be below p0 for the square root.
            var qmFull = d0.GetArea()["mm2"] / (xd * massRatio / (alpha_d * inPressure["bar_a"]) + xf * (1 - massRatio) / (alpha_f * Math.Sqrt(inPressure["bar_a"] - backPressure["bar_a"])));

            return new MassFlow(qmFull, MassFlowUnit.kg_h);
        }

        /// <summary>
        /// Both methods use the same bracketed sum, so feeding this method's area back into
        /// GetQmHotWater gives back massFlow.
        /// </summary>
        public static Area GetA0HotWater(
            double alpha_d,
            double alpha_f,
            MassFlow massFlow,
            Pressure inPressure,
            Pressure backPressure,
            double k,
            SpecificVolume v,
            SpecificVolume v_,
            SpecificHeatCapacity h,
            SpecificHeatCapacity h_,
            SpecificHeatCapacity r,
            double xd,
            double xf)
        {
            
            var massRatio = (h["kJ_kg_K"] - h_["kJ_kg_K"]) / r["kJ_kg_K"];            
            // Inverse of GetQmHotWater: the same resistance sum multiplied by the required flow.
            var areaFull = massFlow["kg_h"] * (xd * massRatio / (alpha_d * inPressure["bar_a"]) + xf * (1 - massRatio) / (alpha_f * Math.Sqrt(inPressure["bar_a"] - backPressure["bar_a"])));

            return new Area(areaFull, AreaUnit.mm2);
        }

        /// <summary>
        /// The required flow is passed first and the certified maximum second, matching AD2000A2's
        /// order.
        /// </summary>
        public static Percentage CapacityExceed(MassFlow required, MassFlow maximum)
        {
            return AD2000A2.CapacityExceed(required, maximum);
        }

        /// <summary>
        /// Deletes rows for valves that cannot be used and fills capacity results in the rest. A
        /// medium other than two-phase throws.
        /// </summary>
        public static void AddCalculation(Sizing sizing, DataSet temp)
        {
            // The service conditions are read once and used unchanged for every row.
            var serPressure = sizing.ServiceCondition.SetPressure;
            var inletPressure = sizing.ServiceCondition.Pressure;
            var backPressure = sizing.ServiceCondition.BackPressure;
            var temperature = sizing.ServiceCondition.Temperature;
            var requiredMassFlow = sizing.ServiceCondition.RequiredMassFlow;

            // The DataSet must be a ValveDataSet or the cast throws before any row is touched.
            foreach (ValveDataSet.ValveRow value in ((ValveDataSet)temp).Valve.Rows)
            {
                #region Two phase flow

                var medType = sizing.MediumType;
                if (medType == MediumType.TwoPhaseFlow)
                {
                    // A two-phase result needs both coefficients; a missing or zero value would
                    // divide by zero.
                    if (value.IsALPHA_LNull() || value.IsALPHA_GSNull() || Utils.IsZero(value.ALPHA_L) || Utils.IsZero(value.ALPHA_GS))
                    {
                        value.Delete();
                        continue;
                    }
                }

                #endregion

                #region Check for "A0 must be less than F<type>"

                var medTypeForA0 = sizing.MediumType;
                // Superusers skip this check.
                if (Profile.CurrentProfile.Options.Mode != Mode.Superuser)
                {
                    if (medTypeForA0 == MediumType.TwoPhaseFlow)
                    {
                        // The namespace-qualified name picks the medium class, which has the same
                        // name as this static class.
                        var medium = (Core.Mediums.HotWater)sizing.Medium;
                        // Here the area is used only for its NaN test; the row is kept or deleted
                        // on that alone.
                        var a0 = GetA0HotWater(
                            value.ALPHA_GS,
                            value.ALPHA_L,
                            requiredMassFlow,
                            inletPressure,
                            backPressure,
                            medium.k,
                            medium.v,
                            medium.v_,
                            medium.h,
                            medium.h_,
                            medium.r,
                            medium.xd,
                            medium.xf)[AreaUnit.mm2];
                        // A NaN area (for example pb >= p0) removes the valve.
                        if (double.IsNaN(a0))
                        {
                            value.Delete();
                            continue;
                        }
                    }
                }

                #endregion

                #region Check conditions

                // Only Standard mode applies the approved limits below; other modes go straight to
                // the result.
                var profileMode = Profile.CurrentProfile.Options.Mode;
                // In standard mode the set pressure and temperature must lie inside the approved
                // limits. The PMAXTUEVSO limit, when present, replaces PMAXTUEV.
                if (profileMode == Mode.Standard)
                {
                    // Rows without all four limits are removed first, so the comparisons below
                    // never read a null column.
                    if (value.IsPMINTUEVNull() || value.IsPMAXTUEVNull() || value.IsTMINTUEVNull() || value.IsTMAXTUEVNull())
                    {
                        value.Delete();
                        continue;
                    }
                    // Limits are compared with the set pressure in bar gauge and the temperature
                    // in °C.
                    if (serPressure["bar_g"] < value.PMINTUEV)
                    {
                        value.Delete();
                        continue;
                    }
                    // For example PMAXTUEV 10, PMAXTUEVSO 16 and a set pressure of 12 bar_g keep
                    // the row, because only the 16 limit is checked.
                    if (value.IsPMAXTUEVSONull())
                    {
                        if (serPressure["bar_g"] > value.PMAXTUEV)
                        {
                            value.Delete();
                            continue;
                        }
                    }
                    else if (serPressure["bar_g"] > value.PMAXTUEVSO)
                    {
                        value.Delete();
                        continue;
                    }
                    if ((temperature["C"] > value.TMAXTUEV) || (temperature["C"] < value.TMINTUEV))
                    {
                        value.Delete();
                        continue;
                    }
                }

                #endregion

                #region Result

                var medTypeForResult = sizing.MediumType;
                // A medium type other than two-phase passes the checks above and then throws on
                // the first surviving row, ending the whole call with the earlier deletions
                // already made.
                if (medTypeForResult == MediumType.TwoPhaseFlow)
                {
                    var medium = (Core.Mediums.HotWater)sizing.Medium;

                    // D0 is read as millimetres, so the bore area reaches GetQmHotWater in mm2.
                    // The ALPHA_GS coefficient goes in as alpha_d and ALPHA_L as alpha_f.
                    var certifiedMassFlow = GetQmHotWater(
                        value.ALPHA_GS, 
                        value.ALPHA_L, 
                        new Diameter(value.D0, LengthUnit.mm), 
                        inletPressure, 
                        backPressure, 
                        medium.k, 
                        medium.v, 
                        medium.v_, 
                        medium.h,
                        medium.h_, 
                        medium.r, 
                        medium.xd, 
                        medium.xf);
                    // Written in the unit the required flow is displayed in.
                    value.CertifiedMassFlow = certifiedMassFlow[requiredMassFlow.SelectedUnit];
                    // The percentage comes from AD2000A2.CapacityExceed comparing the required
                    // flow with this row's certified flow.
                    value.CapacityExceed = CapacityExceed(requiredMassFlow, certifiedMassFlow)["percent"];
                }
                else
                    throw new ArgumentOutOfRangeException();
                
                #endregion
            }
        }
    }

}
