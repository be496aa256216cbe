namespace Pelvirel.Valvestar.Calculations
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    using Pelvirel.Valvestar.Core;
    using Pelvirel.Valvestar.Core.DAL.API520;
    using Pelvirel.Valvestar.Core.DAL.Valves;
    using Pelvirel.Valvestar.Core.Mediums;
    using Pelvirel.Valvestar.Core.Profiles;
    using Pelvirel.Valvestar.Core.Sizings;
    using Pelvirel.Valvestar.Core.Sizings.API520;
    using Pelvirel.Valvestar.Core.Units;

    /// <summary>
    /// The class keeps no state apart from Orifices and all its methods are static. The two-phase
    /// methods change the ProcessData objects they receive, so a caller that reuses one ProcessData
    /// sees the values left by the previous call.
    /// </summary>
    public static class API520
    {
        /// <summary>
        /// Maps orifice letters to their flow areas in square inches. The three lookup methods walk
        /// this dictionary and stop at the first larger area, so they depend on enumeration
        /// visiting entries in the order they were added, smallest first. readonly only fixes the
        /// reference; entries can still be added or removed through it, and that would change every
        /// lookup.
        /// </summary>
        public static readonly Dictionary<string, Area> Orifices;

        /// <summary>
        /// Runs once before the first use of the class and is the only place the orifice table is
        /// filled.
        /// </summary>
        static API520()
        {
            Orifices = new Dictionary<string, Area>();

            // Entries must stay in rising area order, with each + variant placed by its area and
            // not by its letter: J+ at 1.815 comes before K at 1.838, and K+ at 2.359 comes before
            // L at 2.853.
            Orifices.Add("D", new Area(.11, AreaUnit.in2));
            Orifices.Add("E", new Area(.196, AreaUnit.in2));
            Orifices.Add("F", new Area(.307, AreaUnit.in2));
            Orifices.Add("G", new Area(.503, AreaUnit.in2));
            Orifices.Add("G+", new Area(.683, AreaUnit.in2));
            Orifices.Add("H", new Area(.785, AreaUnit.in2));
            Orifices.Add("H+", new Area(1.085, AreaUnit.in2));
            Orifices.Add("J", new Area(1.287, AreaUnit.in2));
            Orifices.Add("J+", new Area(1.815, AreaUnit.in2));
            Orifices.Add("K", new Area(1.838, AreaUnit.in2));
            Orifices.Add("K+", new Area(2.359, AreaUnit.in2));
            Orifices.Add("L", new Area(2.853, AreaUnit.in2));
            Orifices.Add("M", new Area(3.6, AreaUnit.in2));
            Orifices.Add("N", new Area(4.34, AreaUnit.in2));
            Orifices.Add("N+", new Area(5.759, AreaUnit.in2));
            Orifices.Add("P", new Area(6.38, AreaUnit.in2));
            Orifices.Add("P+", new Area(9.24, AreaUnit.in2));
            Orifices.Add("Q", new Area(11.05, AreaUnit.in2));
            Orifices.Add("R", new Area(16.00, AreaUnit.in2));
            Orifices.Add("R+", new Area(20.645, AreaUnit.in2));
            Orifices.Add("T", new Area(26.00, AreaUnit.in2));
            Orifices.Add("T+", new Area(33.172, AreaUnit.in2));
            Orifices.Add("U", new Area(35.00, AreaUnit.in2));
        }

        /// <summary>
        /// Picks the smallest orifice whose area is strictly larger than the required area, + sizes
        /// included. Example: 0.5 in2 passes over D, E and F and returns G (0.503). A requirement
        /// of exactly 0.503 returns G+ (0.683), because an equal area counts as too small.
        /// </summary>
        public static string GetRequiredOrifice(Area requiredArea)
        {
            foreach (var item in Orifices)
            {
                if (!(item.Value <= requiredArea))
                {
                    return item.Key;
                }
            }

            // Reached when even the largest entry, U at 35 in2, is not strictly larger than the
            // requirement.
            return "-";
        }

        /// <summary>
        /// Runs the same search as GetRequiredOrifice but skips keys that contain +, so it offers
        /// only plain letters. Example: 0.6 in2 skips G+ (0.683) and returns H (0.785).
        /// </summary>
        public static string GetInitialSizingRequiredOrifice(Area requiredArea)
        {
            foreach (var item in Orifices)
            {
                if (!(item.Value <= requiredArea) && !item.Key.Contains("+"))
                {
                    return item.Key;
                }
            }

            return "-";
        }

        /// <summary>
        /// Unlike the two searches above, this returns the largest orifice whose area does not
        /// exceed the requirement, which is the entry just before the first larger one. Example:
        /// 0.5 in2 walks D, E and F, stops at G (0.503 &gt; 0.5) and returns F. A requirement
        /// smaller than D returns a multiple of D, and one of 35 in2 or more returns -.
        /// </summary>
        public static string GetOrificeLetter(Area requiredArea)
        {
            var orificeLetter = "-";
            // Indexing by the area's own SelectedUnit reads the raw number in whatever unit it
            // holds, which is enough to detect NaN.
            if (double.IsNaN(requiredArea[requiredArea.SelectedUnit]))
            {
                return orificeLetter;
            }

            if (Orifices.ContainsKey("D"))
            {
                // Both areas are read in D's unit, so the ratio has no unit. Example: 0.055 in2
                // against D's 0.11 gives 0.5 and the text 0.5xD. That text is returned only if the
                // loop below stops at D.
                var firstArea = Orifices["D"];
                var orificeFactor = requiredArea[firstArea.SelectedUnit] / firstArea[firstArea.SelectedUnit];
                orificeLetter = string.Format("{0:0.####}x{1}", orificeFactor, "D");
                // A ratio below 0.00005 formats as 0 under the four-decimal pattern, a zero
                // requirement included, and is then shown as a plain D.
                if (orificeLetter == "0xD"
                   )
                {
                    orificeLetter = "D";
                }
            }

            // orificeLetter trails one entry behind the loop. When the first larger area is met it
            // still holds the previous key, or the D multiple if the first entry is already
            // larger.
            foreach (var item in Orifices)
            {
                if (requiredArea < item.Value)
                {
                    return orificeLetter;
                }

                orificeLetter = item.Key;
            }

            // Falling out of the loop means no entry was larger, so a requirement exactly equal to
            // U's 35 in2 also returns -.
            return "-";
        }

        /// <summary>
        /// Both gas equations choose their branch through this test alone, so it decides whether
        /// the GetF2 form or the GetC form is used.
        /// </summary>
        internal static bool IsSubcriticalFlow(Pressure inPressure, Pressure backPressure, double k)
        {
            return AD2000A2.IsSubcriticalFlow(inPressure, backPressure, k);
        }

        #region ASME VIII div. I Appendix 11 - Equations related to Gas

        /// <summary>
        /// Forwards unchanged to ASMEVIII, as do GetKn, GetR, GetG, GetKv, GetKw and GetKsh below.
        /// A change there therefore changes the API 520 results as well.
        /// </summary>
        public static double GetC(double k)
        {
            // ASME VIII div. I Appendix 11 Eq. (11-38)
            return ASMEVIII.GetC(k);
        }

        /// <summary>
        /// Reads both pressures in absolute psi and uses their ratio r = backPressure / inPressure.
        /// Example: k = 1.4 and r = 0.7 give r^(2/k) ≈ 0.601 and r^((k-1)/k) ≈ 0.903, so the
        /// product under the root is 3.5 × 0.601 × 0.097 / 0.3 ≈ 0.680 and the result is ≈ 0.825.
        /// An r of 1 or a k of 1 divides by zero.
        /// </summary>
        public static double GetF2(Pressure inPressure, Pressure backPressure, double k)
        {
            // ASME VIII div. I Appendix 11 Eq. (11-39)
            var relativePressure = backPressure["psi_a"] / inPressure["psi_a"];
            return Math.Sqrt(k / (k - 1) * Math.Pow(relativePressure, 2 / k) *
                             ((1 - Math.Pow(relativePressure, (k - 1) / k)) / (1 - relativePressure)));
        }

        #endregion

        #region ASME VIII div. I, Appendix 11 - Equations related to Liquid and Superheated Steam

        public static double GetKn(Pressure inPressure)
        {
            // ASME VIII div. I Appendix 11 Eq. (11-41)
            return ASMEVIII.GetKn(inPressure);
        }

        public static double GetR(Area area, VolumeFlow volumeFlow, Viscosity viscosity, double G)
        {
            // ASME VIII div. I Appendix 11 Eq. (11-44)
            return ASMEVIII.GetR(area, volumeFlow, viscosity, G);
        }

        #endregion

        #region ASME VIII div. I Appendix 11 - Equations related to Superheated Steam

        public static double GetG(Density density)
        {
            // ASME VIII div. I Appendix 11 Eq. (11-35)
            return ASMEVIII.GetG(density);
        }

        public static double GetKv(double re)
        {
            // ASME VIII div. I Appendix 11 Eq. (11-45)
            return ASMEVIII.GetKv(re);
        }

        #endregion

        public static double GetKw(Pressure inPressure, Pressure backPressure, bool isBalancedBellowPresent)
        {
            // ASME VIII div. I Appendix 11 Eq. (11-47)
            return ASMEVIII.GetKw(inPressure, backPressure, isBalancedBellowPresent);
        }

        public static double GetKsh(Temperature temperature, Pressure pressure)
        {
            // ASME VIII div. I Appendix 11 Eq. (11-46)
            return ASMEVIII.GetKsh(temperature, pressure);
        }

        #region API 520 Part I - Equations (used from divisions D.1 to D.11)

        #region D.1, D.2 (section 5.6.2, 5.6.3)

        /// <summary>
        /// Returns the capacity in lb/h that an orifice of diameter d0 passes. It reads the area in
        /// in2, pressures in absolute psi and temperature in Rankine, whatever units the arguments
        /// carry. Kb enters only the GetC branch; in the other branch the GetF2 factor and the
        /// pressure drop take its place.
        /// </summary>
        public static MassFlow GetQmGas(double Kd, double Kb, double Kc, Diameter d0, Pressure inPressure,
                                        Pressure backPressure, Temperature temperature, double k, double Z, double M)
        {
            double requiredMassFlow;

            // Equal inlet and back pressures make GetF2 divide by zero inside this branch.
            if (IsSubcriticalFlow(inPressure, backPressure, k))
            {
                // API 520 Part I Eq. (5)
                // Imperial units
                requiredMassFlow = d0.GetArea()["in2"] * 735 * GetF2(inPressure, backPressure, k) * Kd * Kc *
                                   Math.Sqrt(M * inPressure["psi_a"] * (inPressure["psi_a"] - backPressure["psi_a"]) / (Z * temperature["R"]));
            }
            else
            {
                // API 520 Part I Eq. (5)
                // Imperial units
                requiredMassFlow = d0.GetArea()["in2"] * GetC(k) * Kd * inPressure["psi_a"] * Kb * Kc *
                                   Math.Sqrt(M / (temperature["R"] * Z));
            }

            // The number is in lb/h; callers convert it by reading the MassFlow in another unit.
            return new MassFlow(requiredMassFlow, MassFlowUnit.lb_h);
        }

        #endregion

        #region D.3 (section 5.6.4)

        /// <summary>
        /// The liquid and steam capacity and area equations pass their arguments unchanged to
        /// ASMEVIII.
        /// </summary>
        public static MassFlow GetQmLiquid(double Kd, double Kw, double Kc, Diameter d0, Pressure p0, Pressure pb, Density density, Viscosity viscosity)
        {
            // API 520 Part I Eq. (32)
            return ASMEVIII.GetQmLiquid(Kd, Kw, Kc, d0, p0, pb, density, viscosity);
        }

        #endregion

        #region D.5 (section 5.6.5)

        public static MassFlow GetQmSteam(double Kd, double Kb, double Kc, double Ksh, Diameter d0, Pressure inPressure)
        {
            // API 520 Part I Eq. (44)
            return ASMEVIII.GetQmSteam(Kd, Kb, Kc, Ksh, d0, inPressure);
        }

        #endregion

        #region D.1, D.2 (section 5.6.2, 5.6.3)

        /// <summary>
        /// Inverse of GetQmGas: it divides the mass flow in lb/h by the same per-square-inch
        /// factor, branch for branch. Feeding GetQmGas's result for a diameter back in with the
        /// same inputs therefore returns that diameter's area in in2.
        /// </summary>
        public static Area GetA0Gas(double Kd, double Kb, double Kc, MassFlow massFlow, Pressure inPressure, Pressure backPressure, Temperature temperature, double k, double Z, double M)
        {
            double area;

            if (IsSubcriticalFlow(inPressure, backPressure, k))
            {
                // API 520 Part I Eq. (8)
                // Imperial units
                area = massFlow["lb_h"] / (735 * GetF2(inPressure, backPressure, k) * Kd * Kc *
                                           Math.Sqrt(M * inPressure["psi_a"] * (inPressure["psi_a"] - backPressure["psi_a"])
                                                     / (Z * temperature["R"])));
            }
            else
            {
                // API 520 Part I Eq. (8)
                // Imperial units
                area = massFlow["lb_h"] / (GetC(k) * Kd * inPressure["psi_a"] * Kb * Kc *
                                           Math.Sqrt(M / (temperature["R"] * Z)));
            }

            return new Area(area, AreaUnit.in2);
        }

        #endregion

        #region D.3 (section 5.6.4)

        /// <summary>
        /// The two overloads differ only in whether the liquid requirement is a mass flow or a
        /// volume flow, and overload resolution picks the matching ASMEVIII method.
        /// </summary>
        public static Area GetA0Liquid(double Kd, double Kw, double Kc, MassFlow massFlow, Pressure inPressure, Pressure backPressure, Density density, Viscosity viscosity)
        {
            // API 520 Part I Eq. (36)
            return ASMEVIII.GetA0Liquid(Kd, Kw, Kc, massFlow, inPressure, backPressure, density, viscosity);
        }

        public static Area GetA0Liquid(double Kd, double Kw, double Kc, VolumeFlow flow, Pressure inPressure, Pressure backPressure, Density density, Viscosity viscosity)
        {
            // API 520 Part I Eq. (35)
            return ASMEVIII.GetA0Liquid(Kd, Kw, Kc, flow, inPressure, backPressure, density, viscosity);
        }

        #endregion

        #region D.5 (section 5.6.5)

        public static Area GetA0Steam(double Kd, double Kb, double Kc, double Ksh, MassFlow massFlow, Pressure inPressure)
        {
            // API 520 Part I Eq. (47)
            return ASMEVIII.GetA0Steam(Kd, Kb, Kc, Ksh, massFlow, inPressure);
        }

        #endregion

        #endregion

        #region API 520 Part I - Equations common to all divisions

        /// <summary>
        /// Capacity excess and the flow conversions below forward unchanged to AD2000A2, for both
        /// the mass and the volume flow overloads.
        /// </summary>
        public static Percentage CapacityExceed(MassFlow required, MassFlow maximum)
        {
            return AD2000A2.CapacityExceed(required, maximum);
        }

        public static Percentage CapacityExceed(VolumeFlow required, VolumeFlow maximum)
        {
            return AD2000A2.CapacityExceed(required, maximum);
        }

        public static VolumeFlow CalculateVolumeFlow(Sizing sizing, MassFlow massFlow)
        {
            return AD2000A2.CalculateVolumeFlow(sizing, massFlow);
        }

        public static StandardVolumeFlow CalculateStandardVolumeFlow(Sizing sizing, MassFlow massFlow)
        {
            return AD2000A2.CalculateStandardVolumeFlow(sizing, massFlow);
        }

        public static MassFlow CalculateMassFlow(Sizing sizing, VolumeFlow volumeFlow)
        {
            return AD2000A2.CalculateMassFlow(sizing, volumeFlow);
        }

        public static MassFlow CalculateMassFlow(Sizing sizing, StandardVolumeFlow volumeFlow)
        {
            return AD2000A2.CalculateMassFlow(sizing, volumeFlow);
        }

        #endregion

        #region API 520 Part I - Noise

        /// <summary>
        /// Works only for a ratio inPressure / backPressure from 1.5 to 10. Outside that range an
        /// empty Noise comes back, and this includes a zero back pressure, which makes the ratio
        /// infinite. Inside it, a base level is interpolated linearly and a logarithmic flow term
        /// is added.
        /// </summary>
        public static Noise CalculateSoundCapacityLevel(MassFlow massFlow, Temperature temperature, double k, MolarMass molarMass, Pressure inPressure, Pressure backPressure)
        {
            double soundCapacityLevel;
            var relativePressure = inPressure["psi_a"] / backPressure["psi_a"];

            if (relativePressure < 1.5 || relativePressure > 10)
            {
                return new Noise();
            }

            // Two straight segments join at a ratio of 2.9: 1.5 maps to 29, 2.9 to 54 and 10 to
            // 58. Example: a ratio of 2.2 gives 29 + 0.7 × 25 / 1.4 = 41.5.
            if (relativePressure < 2.9)
            {
                soundCapacityLevel = 29 + ((relativePressure - 1.5) * 25) / (2.9 - 1.5);
            }
            else
            {
                soundCapacityLevel = 54 + ((relativePressure - 2.9) * 4) / (10 - 2.9);
            }

            // Adds ten times the base-10 logarithm of a term proportional to the mass flow in
            // lb/h, to the k argument and to the Rankine temperature, and inversely proportional
            // to the molar mass in kg/kmol. Doubling the flow therefore raises the level by about
            // 3 dB.
            soundCapacityLevel += 10 * Math.Log10(
                0.29354 * (massFlow["lb_h"] / 0.9)
                * k * temperature["R"] / molarMass["kg_kmol"]);

            return new Noise(soundCapacityLevel, NoiseUnit.dB);
        }

        /// <summary>
        /// Subtracts 20 log10 of the diameter in feet divided by 200, so halving the diameter value
        /// raises the result by about 6 dB.
        /// </summary>
        public static Noise CalculateSoundPressureLevel(MassFlow requiredMassFlow, Temperature temperature, double k, MolarMass molarMass, Pressure inPressure, Pressure backPressure, Diameter diameter)
        {
            var noise = CalculateSoundCapacityLevel(requiredMassFlow, temperature, k, molarMass, inPressure, backPressure)["dB"]
                - 20 * Math.Log10(diameter["ft"] / 200);

            return new Noise(noise, NoiseUnit.dB);
        }

        #endregion

        #region API 520 Part I - Reaction Force

        public static Force CalculateReactionForceLiquid(MassFlow maximumMassFlow, Density density, Diameter outlet)
        {
            return new Force();
        }

        /// <summary>
        /// Adds a flow term in SI units to a back-pressure term; 0.1 × mm2 × bar gives newtons,
        /// since one bar is 0.1 N/mm2. Example: 1 kg/s, k = 1.3, 400 K and 29 kg/kmol give 129 ×
        /// √(520 / 66.7) ≈ 360 N, and a 5000 mm2 outlet at 1 bar gauge adds 500 N. Because the back
        /// pressure is read as gauge, an outlet at atmospheric pressure adds nothing.
        /// </summary>
        public static Force CalculateReactionForceGas(double k, MolarMass molarMass, MassFlow massFlow, Temperature temperature, Pressure backPressure, Diameter outlet)
        {
            // API 520 Part I Eq. (11)
            var reactionForce = 129 * massFlow["kg_s"] *
                Math.Sqrt((k * temperature["K"]) / ((k + 1) * molarMass["kg_kmol"]))
                + 0.1 * outlet.GetArea()["mm2"] * backPressure["bar_g"];

            return new Force(reactionForce, ForceUnit.N);
        }

        #endregion

        #region API 520 Part I D.10 - D.13 (section 5.8.1, 5.8.2 e 5.8.3)

        /// <summary>
        /// Every input is read in ft3/lb, Btu/lb, Btu/(lb·R), psia or Rankine, so the result does
        /// not depend on the units the arguments carry. The first term scales x0 by vv0 / v0 with a
        /// pressure correction. The second term, built from Cp and the square of Vvl0 / Hvl0,
        /// appears in the same shape in the D2, D8 and D14 omega methods.
        /// </summary>
        private static double GetOmegaD1(double X0, SpecificVolume Vv0, SpecificVolume V0, Pressure inPressure, Temperature temperature, SpecificVolume Vvl0, AvailableEnergy Hvl0, SpecificHeatCapacity Cp)
        {
            // API 520 Part I Eq. D.10
            var omega = (X0 * Vv0["ft3_lb"] / V0["ft3_lb"]) * (
                        1 - 0.37 * inPressure["psi_a"] * Vvl0["ft3_lb"] / Hvl0["Btu_lb"])
                        + 0.185 * Cp["Btu_lb_R"] * temperature["R"] * inPressure["psi_a"] / V0["ft3_lb"] *
                        Math.Pow(Vvl0["ft3_lb"] / Hvl0["Btu_lb"], 2);

            return omega;
        }

        /// <summary>
        /// Has the same second term as GetOmegaD1, but the first term is divided by k and has no
        /// pressure correction.
        /// </summary>
        private static double GetOmegaD2(double X0, SpecificVolume Vv0, SpecificVolume V0, Pressure inPressure, Temperature temperature, SpecificVolume Vvl0, AvailableEnergy Hvl0, SpecificHeatCapacity Cp, double k)
        {
            // API 520 Part I Eq. D.11
            var omega = (X0 * Vv0["ft3_lb"] / (V0["ft3_lb"] * k))
                        + 0.185 * Cp["Btu_lb_R"] * temperature["R"] * inPressure["psi_a"] / V0["ft3_lb"] *
                        Math.Pow(Vvl0["ft3_lb"] / Hvl0["Btu_lb"], 2);

            return omega;
        }

        /// <summary>
        /// Example: v0 = 1.0 and v9 = 1.2 ft3/lb give 9 × 0.2 = 1.8. A v9 equal to v0 gives 0, and
        /// GetNcD21 turns that into NaN.
        /// </summary>
        private static double GetOmegaD3(SpecificVolume V0, SpecificVolume V9)
        {
            // API 520 Part I Eq. D.12
            var omega = 9 * (V9["ft3_lb"] / V0["ft3_lb"] - 1);
            return omega;
        }

        /// <summary>
        /// Equals the first term of GetOmegaD2 alone, without the Cp term, so it needs only x0,
        /// vvg0, v0 and k.
        /// </summary>
        private static double GetOmegaD4(double X0, SpecificVolume Vvg0, SpecificVolume V0, double k)
        {
            // API 520 Part I Eq. D.13
            var omega = (X0 * Vvg0["ft3_lb"] / (V0["ft3_lb"] * k));
            return omega;
        }

        #endregion

        #region API 520 Part I D.16 - D.17 (section 5.8.6)

        /// <summary>
        /// Has the same shape as the second term of GetOmegaD1, with rhol0 in place of 1 / V0 and
        /// ps in place of the inlet pressure.
        /// </summary>
        private static double GetOmegaD8(Density rhol0, Pressure ps, Temperature temperature, SpecificVolume Vvls, AvailableEnergy Hvls, SpecificHeatCapacity Cp)
        {
            // API 520 Part I Eq. D.16
            var omega = 0.185 * rhol0["lb_ft3"] * Cp["Btu_lb_R"] * temperature["R"] * ps["psi_a"]
                        * Math.Pow(Vvls["ft3_lb"] / Hvls["Btu_lb"], 2);

            return omega;
        }

        /// <summary>
        /// Density form of GetOmegaD3: specific volume is the reciprocal of density, so rhol0 /
        /// rho9 plays the role of v9 / v0. Example: 60 and 50 lb/ft3 give 9 × 0.2 = 1.8.
        /// </summary>
        private static double GetOmegaD9(Density rhol0, Density rho9)
        {
            // API 520 Part I Eq. D.17
            var omega = 9 * (rhol0["lb_ft3"] / rho9["lb_ft3"] - 1);

            return omega;
        }

        #endregion

        #region API 520 Part I D.18 - D.20 (section 5.8.7)

        /// <summary>
        /// a0 / k weights one share and the Cp term is scaled by 1 - a0, so a0 = 0 leaves only the
        /// Cp term and a0 = 1 leaves only 1 / k.
        /// </summary>
        private static double GetOmegaD14(Density rhol0, Pressure pv0, Temperature temperature, SpecificVolume Vvl0, AvailableEnergy Hvl0, SpecificHeatCapacity Cp, double a0, double k)
        {
            // API 520 Part I Eq. D.14
            var omega = a0 / k + 0.185 * (1 - a0) * rhol0["lb_ft3"] * Cp["Btu_lb_R"] * temperature["R"] * pv0["psi_a"]
                          * Math.Pow(Vvl0["ft3_lb"] / Hvl0["Btu_lb"], 2);

            return omega;
        }

        /// <summary>
        /// Applies the formula of GetOmegaD3 to the D23 inputs.
        /// </summary>
        private static double GetOmegaD15(SpecificVolume V0, SpecificVolume V9)
        {
            // API 520 Part I Eq. D.15
            var omega = 9 * (V9["ft3_lb"] / V0["ft3_lb"] - 1);

            return omega;
        }

        #endregion

        #region API 520 Part I D.21 - D.26 (section 5.8.8, 5.8.9)

        /// <summary>
        /// Finds nc in (0, 1) by bisection on y(x) = x² + (ω² − 2ω)(1 − x)² + 2ω² ln x + 2ω²(1 −
        /// x). At x = 1, y = 1, and for any nonzero ω the log term drives y toward minus infinity
        /// near 0, so a root lies in between. Example: ω = 1 gives y(0.5) ≈ −0.386, then y(0.75) ≈
        /// 0.425, and the search settles near 0.6065.
        /// </summary>
        public static double GetNcD21(double omega)
        {
            double lim = 0;

            double max = 1;
            // limMin and limMax keep the starting bracket of 0 and 1 for the stop test, while lim
            // and max narrow.
            double limMin = lim;
            double limMax = max;
            double x = (lim + max) / 2;
            do
            {
                var y = x * x + ((omega * omega) - (2 * omega)) * Math.Pow(1 - x, 2)
                        + 2 * omega * omega * Math.Log(x)
                        + 2 * omega * omega * (1 - x);
                // Convergence is judged on |y| below 1e-5, not on the width of the bracket.
                if (Math.Abs(y) < 0.00001)
                {
                    return x;
                }

                // A negative y moves the lower end up. Any other y, NaN included, moves the upper
                // end down.
                if (y < 0)
                {
                    lim = x;
                }
                else
                {
                    max = x;
                }

                // Returns NaN when the bracket collapses toward zero, when x meets an original
                // end, or when the bracket is narrower than 1e-9 without convergence. Example: ω =
                // 0 makes y = x², which is always positive, so max keeps halving until one of
                // these tests fires; a NaN ω follows the same path.
                if (max < 0.000001 || Utils.IsEquals(x, limMin) || Utils.IsEquals(x, limMax) || Math.Abs(max - lim) < 0.000000001)
                {
                    return double.NaN;
                }

                x = (lim + max) / 2;
            }
            while (true);
        }

        /// <summary>
        /// inPressure × nc is compared with the back pressure to pick the branch in GetGD21. A NaN
        /// nc makes the comparison false.
        /// </summary>
        private static bool IsCriticalFlowD21(Pressure inPressure, Pressure backPressure, double nc)
        {
            // API 520 Part I Eq. D.22
            var temp = inPressure["psi_a"] * nc;
            return temp > backPressure["psi_a"];
        }

        /// <summary>
        /// Uses the ratio n = backPressure / inPressure, with pressures in psia and v0 in ft3/lb.
        /// GetQmOmegaD21 scales the G value from here into lb/h, and GetA0OmegaD21 turns it into an
        /// area.
        /// </summary>
        private static double GetGD21(Pressure inPressure, Pressure backPressure, double nc, double omega, SpecificVolume V0)
        {
            // API 520 Part I Eq. D.21
            var n = backPressure["psi_a"] / inPressure["psi_a"];
            double G;

            if (IsCriticalFlowD21(inPressure, backPressure, nc))
            {
                // Uses nc in place of the actual ratio, so once inPressure × nc exceeds the back
                // pressure, G no longer depends on the back pressure.
                G = 68.09 * nc * Math.Sqrt(inPressure["psi_a"] / (V0["ft3_lb"] * omega));
            }
            else
            {
                // Needs 0 < n < 1 for the logarithm and the 1 / n term. When nc is NaN, this
                // branch is used for every back pressure.
                G = 68.09
                    * Math.Sqrt(inPressure["psi_a"] / V0["ft3_lb"])
                    * Math.Sqrt(-2 * (omega * Math.Log(n) + (omega - 1) * (1 - n))) / (omega * (1 / n - 1) + 1);
            }

            return G;
        }

        /// <summary>
        /// Example: ω = 0.5 gives 1 / 2 = 0.5, and the value rises toward 1 as ω grows.
        /// </summary>
        private static double GetNstD22(double omega)
        {
            // API 520 Part I Eq. D.24
            var nst = 2 * omega / (1 + 2 * omega);
            return nst;
        }

        /// <summary>
        /// Example: p0 = 100 psia and nst = 0.5 put ps = 60 psia inside the low-subcooling region
        /// and ps = 40 psia outside it.
        /// </summary>
        private static bool IsLowSubcoolingRegionD22(double nst, Pressure p0, Pressure ps)
        {
            // API 520 Part I Eq. D.23
            return ps["psi_a"] > nst * p0["psi_a"];
        }

        private static double GetNsD22(Pressure p0, Pressure ps)
        {
            // API 520 Part I Eq. D.25
            var ns = ps["psi_a"] / p0["psi_a"];
            return ns;
        }

        private static double GetNaD22(Pressure p0, Pressure backPressure)
        {
            // API 520 Part I Eq. D.28
            var na = backPressure["psi_a"] / p0["psi_a"];
            return na;
        }

        /// <summary>
        /// In the low-subcooling region the back pressure is compared with nc × p0. Outside it, the
        /// test is only whether ps exceeds the back pressure.
        /// </summary>
        private static bool IsCriticalFlowD22(Pressure p0, Pressure ps, Pressure backPressure, double nc, double nst)
        {
            if (IsLowSubcoolingRegionD22(nst, p0, ps))
            {
                // API 520 Part I Eq. D.26
                return backPressure["psi_a"] < nc * p0["psi_a"];
            }

            // API 520 Part I Eq. D.27
            return ps["psi_a"] > backPressure["psi_a"];
        }

        /// <summary>
        /// G starts as NaN and stays NaN in the low-subcooling branch when nc is NaN or infinite,
        /// so the D22 flow and area methods then return NaN as well. nc is taken from the data as
        /// it is; no D22 method here solves for it.
        /// </summary>
        private static double GetGD22(Pressure inPressure, Pressure backPressure, Pressure ps, double nc, double omega, Density rhol0)
        {
            double G = double.NaN;

            var nst = GetNstD22(omega);
            var ns = GetNsD22(inPressure, ps);

            if (IsLowSubcoolingRegionD22(nst, inPressure, ps))
            {
                if (!double.IsNaN(nc) && !double.IsInfinity(nc))
                {
                    double na;
                    if (IsCriticalFlowD22(inPressure, ps, backPressure, nc, nst))
                    {
                        // In critical flow the ratio is pinned at nc, so a back pressure below nc
                        // × p0 has no further effect.
                        na = nc;
                    }
                    else
                    {
                        na = GetNaD22(inPressure, backPressure);
                    }

                    // API 520 Part I Eq. D.29
                    var macro1 = inPressure["psi_a"] * rhol0["lb_ft3"];
                    // When na equals ns, the log and difference terms vanish, leaving 2(1 − ns)
                    // under the root and 1 as the divisor.
                    var macro2 = 2 * (1 - ns) + 2 * (omega * ns * Math.Log(ns / na) - (omega - 1) * (ns - na));
                    G = 68.09 * Math.Sqrt(macro1) * Math.Sqrt(macro2) / (omega * (ns / na - 1) + 1);
                }
            }
            else
            {
                double n;
                // n holds a pressure in psia here, not a ratio. Critical flow in this region means
                // ps > backPressure, so n ends up as the larger of ps and the back pressure.
                // Example: p0 = 100, ps = 30 and a back pressure of 20 psia leave 100 − 30 = 70
                // under the root.
                if (IsCriticalFlowD22(inPressure, ps, backPressure, nc, nst))
                {
                    // API 520 Part I Eq. D.30
                    n = ps["psi_a"];
                }
                else
                {
                    // API 520 Part I Eq. D.31
                    n = backPressure["psi_a"];
                }

                // API 520 Part I Eq. D.32
                G = 96.3 * Math.Sqrt(rhol0["lb_ft3"] * (inPressure["psi_a"] - n));
            }

            return G;
        }

        /// <summary>
        /// Example: x0 = 0.1, vvg0 = 5 and v0 = 1 ft3/lb give 0.5.
        /// </summary>
        private static double GetAlpha0D23(double x0, SpecificVolume vvg0, SpecificVolume v0)
        {
            // API 520 Part I Eq. D.33
            var alpha0 = x0 * vvg0["ft3_lb"] / v0["ft3_lb"];
            return alpha0;
        }

        /// <summary>
        /// Any case other than D14 or D15 leaves temp NaN and reports non-critical flow. For D14,
        /// the inlet pressure is split by the share pg0 / inPressure between ngc and nvc.
        /// </summary>
        private static bool IsCriticalFlowD23(Case equation, Pressure inPressure, Pressure backPressure, double nc, Pressure pg0, double ngc, double nvc)
        {
            var temp = double.NaN;
            double relativePressure;
            switch (equation)
            {
                case Case.CaseD14:
                    // API 520 Part I Eq. D.34
                    relativePressure = pg0["psi_a"] / inPressure["psi_a"];
                    temp = inPressure["psi_a"] * (relativePressure * ngc + (1 - relativePressure) * nvc);
                    break;
                case Case.CaseD15:
                    // API 520 Part I Eq. D.35
                    temp = inPressure["psi_a"] * nc;
                    break;
            }

            return temp > backPressure["psi_a"];
        }

        /// <summary>
        /// Solves a nv² + b nv + c = 0, whose coefficients come from the back-pressure ratio, pg0's
        /// share of the inlet pressure and ω k / a0, and returns a root in [0, 1]. The − root is
        /// tried first, and the + root only if the first is out of range. A negative discriminant
        /// or no root in range throws ArgumentException, which propagates out of the D14
        /// non-critical path of the D23 methods.
        /// </summary>
        public static double GetNvD23(Pressure inPressure, Pressure backPressure, Pressure pg0, double omega, double k, double a0)
        {
            var nB = backPressure["psi_a"] / inPressure["psi_a"];
            var lamda0 = pg0["psi_a"] / inPressure["psi_a"];
            var kAlpha0 = omega * k / a0;
            var lamalda0_alpha0_complementary = 1 - lamda0;

            // a factors as (1 − lamda0)(kAlpha0 − 1), so it is zero when pg0 equals inPressure or
            // kAlpha0 is 1. The divisions then give infinities or NaN, and a NaN passes both range
            // tests and is returned.
            var a = lamalda0_alpha0_complementary * kAlpha0 - lamalda0_alpha0_complementary;
            var b = nB - nB * kAlpha0 - lamalda0_alpha0_complementary * kAlpha0 - lamda0;
            var c = nB * kAlpha0;

            var delta = b * b - 4 * a * c;

            if (delta < 0)
            {
                throw new ArgumentException();
            }

            var nv = (-b - Math.Sqrt(delta)) / (2 * a);

            if (nv < 0 || nv > 1)
            {
                nv = (-b + Math.Sqrt(delta)) / (2 * a);
            }

            if (nv < 0 || nv > 1)
            {
                throw new ArgumentException();
            }

            return nv;
        }

        /// <summary>
        /// Chosen so that lamda0 × ng + (1 − lamda0) × nv equals the back-pressure ratio. A zero
        /// pg0 makes lamda0 zero, and the division is then by zero.
        /// </summary>
        public static double GetNgD23(Pressure inPressure, Pressure backPressure, Pressure pg0, double nv)
        {
            var nB = backPressure["psi_a"] / inPressure["psi_a"];
            var lamda0 = pg0["psi_a"] / inPressure["psi_a"];
            var ng = (nB - (1 - lamda0) * nv) / lamda0;

            return ng;
        }

        /// <summary>
        /// Same expression as the non-critical branch of GetGD21, with c in place of ω and n as the
        /// ratio used.
        /// </summary>
        private static double GetGvgD23(double c, double n, Pressure p0, SpecificVolume v0)
        {
            return Math.Sqrt(p0["psi_a"] / v0["ft3_lb"]) * (68.09 * Math.Sqrt(-2 * (c * Math.Log(n) + (c - 1) * (1 - n))) / (c * (1 / n - 1) + 1));
        }

        /// <summary>
        /// n, lamda0 and alpha0 are recomputed here from the arguments. The callers' alpha0 comes
        /// from the same x0, vvg0 and v0, so both values agree.
        /// </summary>
        private static double GetGD23(Case equation, double omega, Pressure inPressure, Pressure backPressure, double nc, Pressure pg0, double ngc, double nvc, SpecificVolume v0, double k, double x0, SpecificVolume vvg0)
        {
            // API 520 Part I Eq. D.36
            var n = backPressure["psi_a"] / inPressure["psi_a"];
            var lamda0 = pg0["psi_a"] / inPressure["psi_a"];
            var alpha0 = GetAlpha0D23(x0, vvg0, v0);

            var temp = double.NaN;
            switch (equation)
            {
                case Case.CaseD14:
                    if (IsCriticalFlowD23(equation, inPressure, backPressure, nc, pg0, ngc, nvc))
                    {
                        // Critical D14 flow combines the parts at ngc and nvc, each weighted by
                        // its pressure share.
                        temp = 68.09 * Math.Sqrt(inPressure["psi_a"] / v0["ft3_lb"] *
                               (lamda0 * k * Math.Pow(ngc, 2) / alpha0 + (1 - lamda0) * Math.Pow(nvc, 2) / omega));
                    }
                    else
                    {
                        // Non-critical D14 flow splits the back-pressure ratio into nv and ng and
                        // computes a G for each part. It then combines them as the root of their
                        // weighted squares.
                        var nv = GetNvD23(inPressure, backPressure, pg0, omega, k, alpha0);
                        var ng = GetNgD23(inPressure, backPressure, pg0, nv);
                        // API 520 Part I Eq. D.39 (part Ng)
                        var g1 = GetGvgD23(alpha0 / k, ng, inPressure, v0);
                        // API 520 Part I Eq. D.39 (part Nv)
                        var g2 = GetGvgD23(omega, nv, inPressure, v0);
                        //API 520 Part I Eq. D.39
                        temp = Math.Sqrt(lamda0 * Math.Pow(g1, 2) + (1 - lamda0) * Math.Pow(g2, 2));
                    }

                    break;
                case Case.CaseD15:
                    if (IsCriticalFlowD23(equation, inPressure, backPressure, nc, pg0, ngc, nvc))
                    {
                        // D15 reuses the single-ratio forms of GetGD21.
                        temp = 68.09 * nc * Math.Sqrt(inPressure["psi_a"] / (v0["ft3_lb"] * omega));
                    }
                    else
                    {
                        // API 520 Part I Eq. D.37
                        temp = GetGvgD23(omega, n, inPressure, v0);
                    }

                    break;
            }

            return temp;
        }

        /// <summary>
        /// Dispatches mass-flow capacity by section. D22 is not accepted here; it yields a volume
        /// flow through GetQOmega. The cast of data throws InvalidCastException if data is not the
        /// subtype the section needs.
        /// </summary>
        public static MassFlow GetQmOmega(Section section, Case equation, Diameter d0, double Kd, double Kb, double Kc, Pressure inPressure, Pressure backPressure, Temperature temperature, ProcessData data)
        {
            switch (section)
            {
                case Section.SectionD211:
                case Section.SectionD212:
                    return GetQmOmegaD21(equation, d0, Kd, Kb, Kc, inPressure, backPressure, temperature, (ProcessDataD21)data);

                case Section.SectionD23:
                    return GetQmOmegaD23(equation, d0, Kd, Kb, Kc, inPressure, backPressure, temperature, (ProcessDataD23)data);

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Only section D22 is handled; every other section throws ArgumentOutOfRangeException.
        /// </summary>
        public static VolumeFlow GetQOmega(Section section, Case equation, Diameter d0, double Kd, double Kb, double Kc, Pressure inPressure, Pressure backPressure, Temperature temperature, ProcessData data)
        {
            switch (section)
            {
                case Section.SectionD22:
                    return GetQOmegaD22(equation, d0, Kd, Kb, Kc, inPressure, backPressure, temperature, (ProcessDataD22)data);
            }

            throw new ArgumentOutOfRangeException();
        }

        /// <summary>
        /// Computes the D21 G value without area or coefficients and leaves k (when it was NaN),
        /// omega and nc in data. A case other than D1 to D4 keeps ω at NaN, which makes nc NaN and
        /// carries through to a NaN G.
        /// </summary>
        public static double CalcMassFluxD21(Case equation, Pressure inPressure, Pressure backPressure, Temperature temperature, ProcessDataD21 data)
        {
            // A missing k defaults to 1 and is stored in data, so the default persists for later
            // calls. In D21, only GetOmegaD2 and GetOmegaD4 read k.
            if (data.k.IsNaN)
            {
                data.k.SetValueWithoutEvent(1, "free");
                data.k.Update();
            }

            var omega = double.NaN;
            switch (equation)
            {
                case Case.CaseD1:
                    // API 520 Part I Eq. D.10
                    omega = GetOmegaD1(data.x0, data.vv0, data.v0, inPressure, temperature, data.vvl0, data.hvl0, data.Cp);
                    break;
                case Case.CaseD2:
                    // API 520 Part I Eq. D.11
                    omega = GetOmegaD2(data.x0, data.vv0, data.v0, inPressure, temperature, data.vvl0, data.hvl0, data.Cp, data.k);
                    break;
                case Case.CaseD3:
                    // API 520 Part I Eq. D.12
                    omega = GetOmegaD3(data.v0, data.v9);
                    break;
                case Case.CaseD4:
                    // API 520 Part I Eq. D.13
                    omega = GetOmegaD4(data.x0, data.vvg0, data.v0, data.k);
                    break;
            }

            // omega and nc are stored in data before G is computed. nc must be set first, because
            // GetGD21 reads data.nc.
            data.omega["free"] = omega;
            data.nc.SetValueWithoutEvent(GetNcD21(omega), "free");
            data.nc.Update();
            var g = GetGD21(inPressure, backPressure, data.nc, omega, data.v0);
            return g;
        }

        /// <summary>
        /// Repeats the steps of CalcMassFluxD21, then scales G by the area in in2 and the three
        /// coefficients. Example: 1 in2, 0.85, 1, 1 and G = 1000 give 0.85 × 1000 / 0.04 = 21 250
        /// lb/h. The ω selection is repeated in CalcMassFluxD21 and GetA0OmegaD21, so a change here
        /// must be mirrored there.
        /// </summary>
        public static MassFlow GetQmOmegaD21(Case equation, Diameter d0, double Kd, double Kb, double Kc, Pressure inPressure, Pressure backPressure, Temperature temperature, ProcessDataD21 data)
        {
            if (data.k.IsNaN)
            {
                data.k.SetValueWithoutEvent(1, "free");
                data.k.Update();
            }

            var omega = double.NaN;
            switch (equation)
            {
                case Case.CaseD1:
                    // API 520 Part I Eq. D.10
                    omega = GetOmegaD1(data.x0, data.vv0, data.v0, inPressure, temperature, data.vvl0, data.hvl0, data.Cp);
                    break;
                case Case.CaseD2:
                    // API 520 Part I Eq. D.11
                    omega = GetOmegaD2(data.x0, data.vv0, data.v0, inPressure, temperature, data.vvl0, data.hvl0, data.Cp, data.k);
                    break;
                case Case.CaseD3:
                    // API 520 Part I Eq. D.12
                    omega = GetOmegaD3(data.v0, data.v9);
                    break;
                case Case.CaseD4:
                    // API 520 Part I Eq. D.13
                    omega = GetOmegaD4(data.x0, data.vvg0, data.v0, data.k);
                    break;
            }

            data.omega["free"] = omega;
            data.nc.SetValueWithoutEvent(GetNcD21(omega), "free");
            data.nc.Update();
            var g = GetGD21(inPressure, backPressure, data.nc, omega, data.v0);
            var massFlow = d0.GetArea()["in2"] * Kd * Kb * Kc * g / .04;
            return new MassFlow(massFlow, MassFlowUnit.lb_h);
        }

        /// <summary>
        /// Computes the D22 G value and stores omega, the low-subcooling flag and ns in data.
        /// Unlike D21, k is not touched, and nc is read from data instead of being solved.
        /// </summary>
        public static double CalcMassFluxD22(Case equation, Pressure inPressure, Pressure backPressure, Temperature temperature, ProcessDataD22 data)
        {
            var omega = double.NaN;
            switch (equation)
            {
                case Case.CaseD8:
                    // API 520 Part I Eq. D.16
                    omega = GetOmegaD8(data.rhol0, data.Ps, temperature, data.vvls, data.hvls, data.Cp);
                    break;
                case Case.CaseD9:
                    // API 520 Part I Eq. D.17
                    omega = GetOmegaD9(data.rhol0, data.rho9);
                    break;
            }

            data.omega["free"] = omega;
            var nst = GetNstD22(omega);
            data.IsLowSubcoolingRegion = IsLowSubcoolingRegionD22(nst, inPressure, data.Ps);
            double ns = double.NaN;
            // ns is left NaN when either pressure is NaN or p0 is not positive. This guards only
            // the stored value; GetGD22 computes its own ratio without the check.
            if (!data.Ps.IsNaN && !inPressure.IsNaN)
            {
                var p0 = inPressure["psi_a"];
                var ps = data.Ps["psi_a"];
                if (p0 > 0)
                {
                    ns = ps / p0;
                }
            }

            data.ns["free"] = ns;

            var g = GetGD22(inPressure, backPressure, data.Ps, data.nc, omega, data.rhol0);

            return g;
        }

        /// <summary>
        /// Follows the steps of CalcMassFluxD22, then turns G into a volume flow in US gal/min by
        /// dividing by 0.3208 × rhol0. Example: 1 in2, coefficients 0.65, 1 and 1, G = 1000 and
        /// 62.4 lb/ft3 give 650 / 20.02 ≈ 32.5 gal/min.
        /// </summary>
        public static VolumeFlow GetQOmegaD22(Case equation, Diameter d0, double Kd, double Kb, double Kc, Pressure inPressure, Pressure backPressure, Temperature temperature, ProcessDataD22 data)
        {
            var omega = double.NaN;
            switch (equation)
            {
                case Case.CaseD8:
                    // API 520 Part I Eq. D.16
                    omega = GetOmegaD8(data.rhol0, data.Ps, temperature, data.vvls, data.hvls, data.Cp);
                    break;
                case Case.CaseD9:
                    // API 520 Part I Eq. D.17
                    omega = GetOmegaD9(data.rhol0, data.rho9);
                    break;
            }

            data.omega["free"] = omega;
            var nst = GetNstD22(omega);
            data.IsLowSubcoolingRegion = IsLowSubcoolingRegionD22(nst, inPressure, data.Ps);
            double ns = double.NaN;
            if (!data.Ps.IsNaN && !inPressure.IsNaN)
            {
                var p0 = inPressure["psi_a"];
                var ps = data.Ps["psi_a"];
                if (p0 > 0)
                {
                    ns = ps / p0;
                }
            }

            data.ns["free"] = ns;

            var g = GetGD22(inPressure, backPressure, data.Ps, data.nc, omega, data.rhol0);
            var flow = d0.GetArea()["in2"] * Kd * Kb * Kc * g / (.3208 * data.rhol0["lb_ft3"]);
            return new VolumeFlow(flow, VolumeFlowUnit.gal_US_min);
        }

        /// <summary>
        /// Computes the D23 G value, defaulting k to 1 and storing omega and nc. alpha0 here feeds
        /// only the D14 ω, and GetGD23 derives it again.
        /// </summary>
        public static double CalcMassFluxD23(Case equation, Pressure inPressure, Pressure backPressure, Temperature temperature, ProcessDataD23 data)
        {
            if (data.k.IsNaN)
            {
                data.k.SetValueWithoutEvent(1, "free");
                data.k.Update();
            }

            var omega = double.NaN;
            var alpha0 = GetAlpha0D23(data.x0, data.vvg0, data.v0);
            switch (equation)
            {
                case Case.CaseD14:
                    // API 520 Part I Eq. D.18
                    omega = GetOmegaD14(data.rhol0, data.Pv0, temperature, data.vvl0, data.hvl0, data.Cp, alpha0, data.k);
                    break;
                case Case.CaseD15:
                    // API 520 Part I Eq. D.19
                    omega = GetOmegaD15(data.v0, data.v9);
                    break;
            }

            data.omega["free"] = omega;
            data.nc.SetValueWithoutEvent(GetNcD21(omega), "free");
            data.nc.Update();
            var g = GetGD23(equation, omega, inPressure, backPressure, data.nc, data.Pg0, data.ngc, data.nvc, data.v0, data.k, data.x0, data.vvg0);
            return g;
        }

        /// <summary>
        /// Scales the D23 G value exactly as GetQmOmegaD21 does, so the same 0.04 factor links it
        /// to GetA0OmegaD23.
        /// </summary>
        public static MassFlow GetQmOmegaD23(Case equation, Diameter d0, double Kd, double Kb, double Kc, Pressure inPressure, Pressure backPressure, Temperature temperature, ProcessDataD23 data)
        {
            if (data.k.IsNaN)
            {
                data.k.SetValueWithoutEvent(1, "free");
                data.k.Update();
            }

            var omega = double.NaN;
            var alpha0 = GetAlpha0D23(data.x0, data.vvg0, data.v0);
            switch (equation)
            {
                case Case.CaseD14:
                    // API 520 Part I Eq. D.18
                    omega = GetOmegaD14(data.rhol0, data.Pv0, temperature, data.vvl0, data.hvl0, data.Cp, alpha0, data.k);
                    break;
                case Case.CaseD15:
                    // API 520 Part I Eq. D.19
                    omega = GetOmegaD15(data.v0, data.v9);
                    break;
            }

            data.omega["free"] = omega;
            data.nc.SetValueWithoutEvent(GetNcD21(omega), "free");
            data.nc.Update();
            var g = GetGD23(equation, omega, inPressure, backPressure, data.nc, data.Pg0, data.ngc, data.nvc, data.v0, data.k, data.x0, data.vvg0);
            var massFlow = d0.GetArea()["in2"] * Kd * Kb * Kc * g / .04;
            return new MassFlow(massFlow, MassFlowUnit.lb_h);
        }

        /// <summary>
        /// Mass-flow area dispatcher that mirrors GetQmOmega; the volume-flow overload below serves
        /// D22.
        /// </summary>
        public static Area GetA0Omega(Section section, Case equation, MassFlow massFlow, double Kd, double Kb, double Kc, Pressure inPressure, Pressure backPressure, Temperature temperature, ProcessData data)
        {
            switch (section)
            {
                case Section.SectionD211:
                case Section.SectionD212:
                    return GetA0OmegaD21(equation, massFlow, Kd, Kb, Kc, inPressure, backPressure, temperature, (ProcessDataD21)data);

                case Section.SectionD23:
                    return GetA0OmegaD23(equation, massFlow, Kd, Kb, Kc, inPressure, backPressure, temperature, (ProcessDataD23)data);
            }

            throw new ArgumentOutOfRangeException();
        }

        public static Area GetA0Omega(Section section, Case equation, VolumeFlow Q, double Kd, double Kb, double Kc, Pressure inPressure, Pressure backPressure, Temperature temperature, ProcessData data)
        {
            switch (section)
            {
                case Section.SectionD22:
                    return GetA0OmegaD22(equation, Q, Kd, Kb, Kc, inPressure, backPressure, temperature, (ProcessDataD22)data);
            }

            throw new ArgumentOutOfRangeException();
        }

        /// <summary>
        /// Area counterpart of GetQmOmegaD21: 0.04 × mass flow / (Kd × Kb × Kc × G). With the
        /// inputs of that example, 21 250 lb/h, 0.85 and G = 1000 give back 1 in2. k and nc are
        /// stored in data, but omega is not.
        /// </summary>
        public static Area GetA0OmegaD21(Case equation, MassFlow massFlow, double Kd, double Kb, double Kc, Pressure inPressure, Pressure backPressure, Temperature temperature, ProcessDataD21 data)
        {
            if (data.k.IsNaN)
            {
                data.k.SetValueWithoutEvent(1, "free");
                data.k.Update();
            }

            var omega = double.NaN;
            switch (equation)
            {
                case Case.CaseD1:
                    // API 520 Part I Eq. D.10
                    omega = GetOmegaD1(data.x0, data.vv0, data.v0, inPressure, temperature, data.vvl0, data.hvl0, data.Cp);
                    break;
                case Case.CaseD2:
                    // API 520 Part I Eq. D.11
                    omega = GetOmegaD2(data.x0, data.vv0, data.v0, inPressure, temperature, data.vvl0, data.hvl0, data.Cp, data.k);
                    break;
                case Case.CaseD3:
                    // API 520 Part I Eq. D.12
                    omega = GetOmegaD3(data.v0, data.v9);
                    break;
                case Case.CaseD4:
                    // API 520 Part I Eq. D.13
                    omega = GetOmegaD4(data.x0, data.vvg0, data.v0, data.k);
                    break;
            }

            data.nc.SetValueWithoutEvent(GetNcD21(omega), "free");
            data.nc.Update();
            var g = GetGD21(inPressure, backPressure, data.nc, omega, data.v0);
            var area = 0.04 * massFlow["lb_h"] / (Kd * Kb * Kc * g);
            return new Area(area, AreaUnit.in2);
        }

        /// <summary>
        /// Area counterpart of GetQOmegaD22, returning in2 from a volume flow read in US gal/min.
        /// It writes nothing to data, so omega, ns and the subcooling flag keep whatever values
        /// they already hold.
        /// </summary>
        public static Area GetA0OmegaD22(Case equation, VolumeFlow Q, double Kd, double Kb, double Kc, Pressure inPressure, Pressure backPressure, Temperature temperature, ProcessDataD22 data)
        {
            var omega = double.NaN;
            switch (equation)
            {
                case Case.CaseD8:
                    // API 520 Part I Eq. D.16
                    omega = GetOmegaD8(data.rhol0, data.Ps, temperature, data.vvls, data.hvls, data.Cp);
                    break;
                case Case.CaseD9:
                    // API 520 Part I Eq. D.17
                    omega = GetOmegaD9(data.rhol0, data.rho9);
                    break;
            }

            var g = GetGD22(inPressure, backPressure, data.Ps, data.nc, omega, data.rhol0);
            var area = 0.3208 * data.rhol0["lb_ft3"] * Q["gal_US_min"] / (Kd * Kb * Kc * g);
            return new Area(area, AreaUnit.in2);
        }

        /// <summary>
        /// Area counterpart of GetQmOmegaD23; like GetA0OmegaD21, it stores k and nc but not omega.
        /// </summary>
        public static Area GetA0OmegaD23(Case equation, MassFlow massFlow, double Kd, double Kb, double Kc, Pressure inPressure, Pressure backPressure, Temperature temperature, ProcessDataD23 data)
        {
            if (data.k.IsNaN)
            {
                data.k.SetValueWithoutEvent(1, "free");
                data.k.Update();
            }

            var omega = double.NaN;
            var alpha0 = GetAlpha0D23(data.x0, data.vvg0, data.v0);
            switch (equation)
            {
                case Case.CaseD14:
                    // API 520 Part I Eq. D.18
                    omega = GetOmegaD14(data.rhol0, data.Pv0, temperature, data.vvl0, data.hvl0, data.Cp, alpha0, data.k);
                    break;
                case Case.CaseD15:
                    // API 520 Part I Eq. D.19
                    omega = GetOmegaD15(data.v0, data.v9);
                    break;
            }

            data.nc.SetValueWithoutEvent(GetNcD21(omega), "free");
            data.nc.Update();
            var g = GetGD23(equation, omega, inPressure, backPressure, data.nc, data.Pg0, data.ngc, data.nvc, data.v0, data.k, data.x0, data.vvg0);
            var area = 0.04 * massFlow["lb_h"] / (Kd * Kb * Kc * g);
            return new Area(area, AreaUnit.in2);
        }

        #endregion

        #region Calculation

        /// <summary>
        /// Filters the valve rows in place and rates the remaining ones for the sizing's medium. A
        /// row is deleted if the medium's discharge coefficient column is null or zero, or if the
        /// set pressure is below a present PMINASME in any mode. In Standard mode a row is also
        /// deleted if its ASME pressure or temperature limits are missing, or if the set pressure
        /// (bar g) or temperature (°C) lies outside them. temp must be a ValveDataSet, or the cast
        /// throws.
        /// </summary>
        public static void AddCalculation(Sizing sizing, DataSet temp)
        {
            var pressureSet = sizing.ServiceCondition.SetPressure;
            var pressure = sizing.ServiceCondition.Pressure;
            var backPressure = sizing.ServiceCondition.BackPressure;
            var temperature = sizing.ServiceCondition.Temperature;
            var requiredMassFlow = sizing.ServiceCondition.RequiredMassFlow;
            var requiredVolumeFlow = sizing.ServiceCondition.RequiredVolumeFlow;

            foreach (ValveDataSet.ValveRow valve in ((ValveDataSet)temp).Valve.Rows)
            {
                // This switch has no default, so a medium not listed here skips the filtering and
                // then throws ArgumentOutOfRangeException in the rating switch below.
                switch (sizing.MediumType)
                {
                    case MediumType.Gas:
                    case MediumType.SaturatedSteam:
                    case MediumType.SuperheatedSteam:
                        if (!valve.IsKD_GASNull() && !valve.KD_GAS.IsZero())
                        {
                            // break leaves only the switch, so a usable valve goes on to the limit
                            // checks; continue after Delete moves to the next row.
                            break;
                        }

                        valve.Delete();
                        continue;
                    case MediumType.Liquid:
                        if (!valve.IsKD_LNull() && !valve.KD_L.IsZero())
                        {
                            break;
                        }

                        valve.Delete();
                        continue;
                    case MediumType.TwoPhaseFlow:
                        // Two-phase rating averages both coefficients, so both must be present and
                        // nonzero.
                        if (!valve.IsKD_LNull() && !valve.IsKD_GASNull() && !valve.KD_L.IsZero() && !valve.KD_GAS.IsZero())
                        {
                            break;
                        }

                        valve.Delete();
                        continue;
                }

                if (Profile.CurrentProfile.Options.Mode == Mode.Standard)
                {
                    if (valve.IsPMAXASMENull() || valve.IsPMINASMENull())
                    {
                        valve.Delete();
                        continue;
                    }

                    if (pressureSet["bar_g"] > valve.PMAXASME || pressureSet["bar_g"] < valve.PMINASME)
                    {
                        valve.Delete();
                        continue;
                    }

                    if (valve.IsTMAXASMENull() || valve.IsTMINASMENull())
                    {
                        valve.Delete();
                        continue;
                    }

                    if (temperature["C"] > valve.TMAXASME || temperature["C"] < valve.TMINASME)
                    {
                        valve.Delete();
                        continue;
                    }
                }

                // Applies in every mode; in Standard mode it repeats a check already made above.
                if (!valve.IsPMINASMENull() && pressureSet["bar_g"] < valve.PMINASME)
                {
                    valve.Delete();
                    continue;
                }

                switch (sizing.MediumType)
                {
                    case MediumType.Gas:
                        var gas = (Gas)sizing.Medium;
                        // GetKb receives the pressures in bar absolute, and D0 is read in
                        // millimetres. Kc comes from the API 520 service condition, so the cast
                        // fails for any other service condition type.
                        var massFlowGas = GetQmGas(valve.KD_GAS,
                                                   valve.GetKb(pressure["bar_a"], backPressure["bar_a"], false, true),
                                                   ((ServiceConditionAPI520)sizing.ServiceCondition).Kc,
                                                   new Diameter(valve.D0, LengthUnit.mm),
                                                   pressure,
                                                   backPressure,
                                                   temperature,
                                                   gas.k,
                                                   gas.Z,
                                                   gas.Molarmass);
                        // The value is stored in the unit the required mass flow is set to, so the
                        // row and the requirement are read in the same unit.
                        valve.CertifiedMassFlow = massFlowGas[requiredMassFlow.SelectedUnit];
                        valve.CapacityExceed = CapacityExceed(requiredMassFlow, massFlowGas)["percent"];
                        break;
                    case MediumType.Liquid:
                        var liquid = (Liquid)sizing.Medium;
                        var massFlowLiquid = GetQmLiquid(valve.KD_L,
                                                         GetKw(pressure, backPressure, false),
                                                         ((ServiceConditionAPI520)sizing.ServiceCondition).Kc,
                                                         new Diameter(valve.D0, LengthUnit.mm),
                                                         pressure,
                                                         backPressure,
                                                         liquid.Density1,
                                                         liquid.Viscosity);
                        valve.CertifiedMassFlow = massFlowLiquid[requiredMassFlow.SelectedUnit];
                        valve.CapacityExceed = CapacityExceed(requiredMassFlow, massFlowLiquid)["percent"];
                        break;
                    case MediumType.SaturatedSteam:
                        // Saturated steam passes 1 in the Ksh position, while the superheated
                        // steam case below computes it with GetKsh.
                        var massFlowSteam = GetQmSteam(valve.KD_GAS,
                                                       valve.GetKb(pressure["bar_a"], backPressure["bar_a"], false, true),
                                                       ((ServiceConditionAPI520)sizing.ServiceCondition).Kc,
                                                       1,
                                                       new Diameter(valve.D0, LengthUnit.mm),
                                                       pressure);
                        valve.CertifiedMassFlow = massFlowSteam[requiredMassFlow.SelectedUnit];
                        valve.CapacityExceed = CapacityExceed(requiredMassFlow, massFlowSteam)["percent"];
                        break;
                    case MediumType.SuperheatedSteam:
                        var massFlowSuperheatedSteam =
                            GetQmSteam(valve.KD_GAS,
                                       valve.GetKb(pressure["bar_a"], backPressure["bar_a"], false, true),
                                       ((ServiceConditionAPI520)sizing.ServiceCondition).Kc,
                                       GetKsh(temperature, pressure),
                                       new Diameter(valve.D0, LengthUnit.mm),
                                       pressure);
                        valve.CertifiedMassFlow = massFlowSuperheatedSteam[requiredMassFlow.SelectedUnit];
                        valve.CapacityExceed = CapacityExceed(requiredMassFlow, massFlowSuperheatedSteam)["percent"];
                        break;
                    case MediumType.TwoPhaseFlow:
                        // Kd for two-phase flow is the mean of KD_GAS and KD_L. Example: 0.8 and
                        // 0.6 give 0.7.
                        var serviceCondition = (ServiceConditionTwoPhaseFlowAPI520)sizing.ServiceCondition;
                        if (serviceCondition.Section == Section.SectionD22)
                        {
                            var Q = GetQOmega(serviceCondition.Section,
                                              serviceCondition.Case,
                                              new Diameter(valve.D0, LengthUnit.mm),
                                              (valve.KD_GAS + valve.KD_L) / 2,
                                              valve.GetKb(pressure["bar_a"], backPressure["bar_a"], false, true),
                                              serviceCondition.Kc,
                                              pressure,
                                              backPressure,
                                              temperature,
                                              serviceCondition.ProcessData);

                            // For D22 the CertifiedMassFlow column receives the volume flow Q in
                            // the unit of the required volume flow, and the excess compares volume
                            // flows.
                            valve.CertifiedMassFlow = Q[requiredVolumeFlow.SelectedUnit];
                            valve.CapacityExceed = CapacityExceed(requiredVolumeFlow, Q)["percent"];
                        }
                        else
                        {
                            var rm = GetQmOmega(serviceCondition.Section,
                                                serviceCondition.Case,
                                                new Diameter(valve.D0, LengthUnit.mm),
                                                (valve.KD_GAS + valve.KD_L) / 2,
                                                valve.GetKb(pressure["bar_a"], backPressure["bar_a"], false, true),
                                                serviceCondition.Kc,
                                                pressure,
                                                backPressure,
                                                temperature,
                                                serviceCondition.ProcessData);

                            valve.CertifiedMassFlow = rm[requiredMassFlow.SelectedUnit];
                            valve.CapacityExceed = CapacityExceed(requiredMassFlow, rm)["percent"];
                        }

                        break;

                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// Rates every orifice row of an API520DataSet with fixed coefficients instead of valve
        /// data. Kb is 1, Kd comes from InitialSizingCalculationResult, and the diameter is derived
        /// from the row's A0 in in2. No row is deleted here.
        /// </summary>
        public static void AddInitialCalculation(Sizing sizing, DataSet temp)
        {
            var pressureSet = sizing.ServiceCondition.SetPressure;
            var pressure = sizing.ServiceCondition.Pressure;
            var backPressure = sizing.ServiceCondition.BackPressure;
            var temperature = sizing.ServiceCondition.Temperature;
            var requiredMassFlow = sizing.ServiceCondition.RequiredMassFlow;
            var requiredVolumeFlow = sizing.ServiceCondition.RequiredVolumeFlow;

            foreach (API520DataSet.API520Row api520 in ((API520DataSet)temp).API520.Rows)
            {
                switch (sizing.MediumType)
                {
                    case MediumType.Gas:
                        var gas = (Gas)sizing.Medium;
                        // K_DG serves gas and both steam media, and K_F serves liquid.
                        var massFlowGas = GetQmGas(InitialSizingCalculationResult.K_DG,
                                                   1,
                                                   ((ServiceConditionAPI520)sizing.ServiceCondition).Kc,
                                                   new Area(api520.A0, AreaUnit.in2).GetDiameter(),
                                                   pressure,
                                                   backPressure,
                                                   temperature,
                                                   gas.k,
                                                   gas.Z,
                                                   gas.Molarmass);
                        api520.CertifiedMassFlow = massFlowGas[requiredMassFlow.SelectedUnit];
                        api520.CapacityExceed = CapacityExceed(requiredMassFlow, massFlowGas)["percent"];
                        break;
                    case MediumType.Liquid:
                        var liquid = (Liquid)sizing.Medium;
                        var massFlowLiquid = GetQmLiquid(InitialSizingCalculationResult.K_F,
                                                         GetKw(pressure, backPressure, false),
                                                         ((ServiceConditionAPI520)sizing.ServiceCondition).Kc,
                                                         new Area(api520.A0, AreaUnit.in2).GetDiameter(),
                                                         pressure,
                                                         backPressure,
                                                         liquid.Density1,
                                                         liquid.Viscosity);
                        api520.CertifiedMassFlow = massFlowLiquid[requiredMassFlow.SelectedUnit];
                        api520.CapacityExceed = CapacityExceed(requiredMassFlow, massFlowLiquid)["percent"];
                        break;
                    case MediumType.SaturatedSteam:
                        var massFlowSteam = GetQmSteam(InitialSizingCalculationResult.K_DG,
                                                       1,
                                                       ((ServiceConditionAPI520)sizing.ServiceCondition).Kc,
                                                       1,
                                                       new Area(api520.A0, AreaUnit.in2).GetDiameter(),
                                                       pressure);
                        api520.CertifiedMassFlow = massFlowSteam[requiredMassFlow.SelectedUnit];
                        api520.CapacityExceed = CapacityExceed(requiredMassFlow, massFlowSteam)["percent"];
                        break;
                    case MediumType.SuperheatedSteam:
                        var massFlowSuperheatedSteam =
                            GetQmSteam(InitialSizingCalculationResult.K_DG,
                                       1,
                                       ((ServiceConditionAPI520)sizing.ServiceCondition).Kc,
                                       GetKsh(temperature, pressure),
                                       new Area(api520.A0, AreaUnit.in2).GetDiameter(),
                                       pressure);
                        api520.CertifiedMassFlow = massFlowSuperheatedSteam[requiredMassFlow.SelectedUnit];
                        api520.CapacityExceed = CapacityExceed(requiredMassFlow, massFlowSuperheatedSteam)["percent"];
                        break;
                    case MediumType.TwoPhaseFlow:
                        // kd stays NaN for a section not listed. Such a section then reaches
                        // GetQmOmega, which throws ArgumentOutOfRangeException.
                        var kd = double.NaN;
                        var serviceCondition = (ServiceConditionTwoPhaseFlowAPI520)sizing.ServiceCondition;
                        switch (serviceCondition.Section)
                        {
                            case Section.SectionD211:
                            case Section.SectionD212:
                                kd = 0.85;
                                break;
                            case Section.SectionD22:
                                kd = 0.65;
                                break;
                            case Section.SectionD23:
                                kd = 0.85;
                                break;
                        }

                        // As in AddCalculation, D22 stores a volume flow in CertifiedMassFlow and
                        // compares it with the required volume flow.
                        if (serviceCondition.Section == Section.SectionD22)
                        {
                            var Q = GetQOmega(serviceCondition.Section,
                                              serviceCondition.Case,
                                              new Area(api520.A0, AreaUnit.in2).GetDiameter(),
                                              kd,
                                              1,
                                              serviceCondition.Kc,
                                              pressure,
                                              backPressure,
                                              temperature,
                                              serviceCondition.ProcessData);

                            api520.CertifiedMassFlow = Q[requiredVolumeFlow.SelectedUnit];
                            api520.CapacityExceed = CapacityExceed(requiredVolumeFlow, Q)["percent"];
                        }
                        else
                        {
                            var rm = GetQmOmega(serviceCondition.Section,
                                                serviceCondition.Case,
                                                new Area(api520.A0, AreaUnit.in2).GetDiameter(),
                                                kd,
                                                1,
                                                serviceCondition.Kc,
                                                pressure,
                                                backPressure,
                                                temperature,
                                                serviceCondition.ProcessData);

                            api520.CertifiedMassFlow = rm[requiredMassFlow.SelectedUnit];
                            api520.CapacityExceed = CapacityExceed(requiredMassFlow, rm)["percent"];
                        }

                        break;

                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        #endregion
    }
}
