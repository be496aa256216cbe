using System;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Calculations
{
    /// <summary> 
    /// Contains the methods described in the AD 2000 A2 code about sizing the inlet line of a safety relief valve. 
    /// </summary>
    public static class AD2000A2InletLine
    {
        /// <summary> Gets the factor that considers the velocity of flow at the valve inlet. </summary>
        /// <param name="alpha"> The discharge coefficient in the normal position. </param>
        /// <param name="de_mm"> The inner diameter of the inlet line in millimeters. </param>
        /// <param name="d0"> 
        /// The diameter of the throat (D0) if the safety valve has a bellows, or the diameter of the 
        /// inlet flange (D) for safety valves with angled body, straight body or without bellows.
        /// If the safety valve conditions of section 8.1 apply, the value of d0 shall not be larger 
        /// than the nominal diameter of the pipe. 
        /// </param> 
        /// <returns> The factor that considers the velocity of flow at the valve inlet. </returns>
        public static double GetFe(double alpha, double de_mm, Diameter d0)
        {
            // Fe = (de/d0)^2 / (1.1·alpha), with both diameters in mm. For example, de = 50, d0 =
            // 40 and alpha = 0.8 give 1.5625 / 0.88 ≈ 1.776.
            double Fe = (1 / (1.1 * alpha)) * Math.Pow((de_mm / d0["mm"]), 2);
            return Fe;
        }

        /// <summary> Gets the maximum pipe length between the vessel and the safety relief valve. </summary>
        /// <param name="lambda"> The friction factor. </param>
        /// <param name="zeta">
        /// The inlet line pressure drop coefficient. Its maximum value is calculated from the 
        /// pressure ratio and the permitted relative pressure drop. See the described subprocess
        /// in the AD 2000 A2 code.
        /// </param>
        /// <param name="zetaFittings"> Total resistance coefficient of the pipe fittings. </param>
        /// <param name="de_mm"> The inner diameter of the inlet line in millimeters. </param>
        /// <returns>
        /// The maximum pipe length between the vessel and the safety relief valve, in meters. 
        /// If the parameters are incorrect or lambda is bigger than zeta minus zetaFittings then 
        /// the return value is double.NaN.
        /// </returns>
        public static double GetMaximumLength(double lambda, double zeta, double zetaFittings, double de_mm)
        {
            double maximumLength = double.NaN; // m

            // Any NaN input leaves the result as NaN. Infinite or zero lambda is not checked here.
            if (!(double.IsNaN(lambda) || double.IsNaN(zeta) || double.IsNaN(zetaFittings) || double.IsNaN(de_mm)))
            {
                // The quotient (zeta - zetaFittings)/lambda is a length in pipe diameters, and
                // dividing de_mm by 1000 turns it into meters. For example, (1.5 -
                // 0.5)/0.02·50/1000 = 2.5 m.
                maximumLength = (zeta - zetaFittings) / lambda * de_mm / 1000D; // m
                // Lengths under 10 mm, including the negative ones when the fittings already use
                // up zeta, are treated as no valid length.
                if (maximumLength < 0.01)
                {
                    maximumLength = double.NaN;
                }
            }

            return maximumLength;
        }

        /// <summary> 
        /// Gets the minimum inner diameter of the inlet line when there is one safety relief valve 
        /// and the fluid is a gas. 
        /// </summary>
        /// <param name="p0"> The set pressure in bar(a). </param>
        /// <param name="pb"> The back pressure in bar(a). </param>
        /// <param name="alpha"> The discharge coefficient in the normal position. </param>
        /// <param name="d0"> 
        /// The diameter of the throat (D0) if the safety valve has a bellows, or the diameter of the 
        /// inlet flange (D) for safety valves with angled body, straight body or without bellows.
        /// If the safety valve conditions of section 8.1 apply, the value of d0 shall not be larger 
        /// than the nominal diameter of the pipe. 
        /// </param> 
        /// <param name="pdrop_permitted"> The permitted pressure drop in the pipe in bar. </param>
        /// <param name="zetaComponents"> Total resistance coefficient of the pipe fittings (excluding pipe). </param>
        /// <param name="le"> The total pipe length. </param>
        /// <param name="roughness"> The roughness of the pipe in millimeters. </param>
        /// <param name="k"> The isentropic exponent. </param>
        /// <returns> The minimum inner diameter of the inlet line in millimeters. </returns>
        public static Diameter GetMinimumDiameterGas(Pressure p0, Pressure pb, double alpha, Diameter d0, double pdrop_permitted, double zetaComponents, Length le,
                                                                                                    double roughness, double k)
        {
            // A NaN length cannot be bisected against, so the method returns NaN at once. NaN in
            // the other arguments is not screened.
            if (le.IsNaN)
            {
                return new Diameter(double.NaN, LengthUnit.mm);
            }

            // Init variables.
            double diamMax = 10000D; // Maximum internal diameter in mm. 10000 mm = 10 meter.
            double diameter = -1D; // The diameter is calculated using the bisection method.
            double initDiam = 0.0D; // Minimum diameter in the initial interval (mm).
            double finalDiam = diamMax; // Maximum diameter in the initial interval (mm).
            double epsDeltaZeta = 1e-5; // Precision in delta zeta.
            double zetaPerm = 1.0D; // Permitted zeta.
            double newZeta = 0.0D; // New zeta calculATED WITH THE FRICTION FACTOR.
            double lambda;

            int i = 0;
            // Outer loop: bisect over [0, diamMax]; if the result stays pinned at the upper bound,
            // the interval was too small, so diamMax is doubled and the search restarts. The first
            // pass already searches up to 20000 mm, and at most 1000 widenings are tried.
            while (Utils.IsEquals(finalDiam, diamMax) && i < 1000)
            {
                i++;
                diamMax *= 2D;
                finalDiam = diamMax;
                initDiam = 0D;

                int j = 0;
                int maxIterationsRoot = 1000;
                // Stops when permitted and actual zeta agree within 1e-5, or after 1000 halvings.
                // zetaPerm starts at 1 and newZeta at 0 so the first test is true; after the first
                // widening they keep their last values, and a restart may skip the inner loop if
                // they already agree.
                while (Math.Abs(zetaPerm - newZeta) > epsDeltaZeta && j < maxIterationsRoot)
                {
                    j++;
                    diameter = (finalDiam + initDiam) / 2D; // Get the new diameter.
                    lambda = PipeCalc.GetLambda(diameter, roughness); // Get the new lambda taking into account the internal diameter of the pipe. 
                    zetaPerm = AD2000A2InletLine.GetPermitedZetaGas(p0, pb, pdrop_permitted, alpha, diameter, d0, k); // Permitted zeta.
                    // Both terms are in millimeters, so le/d is dimensionless. For example, 2000
                    // mm of pipe, lambda 0.02 and a 50 mm bore give 0.8, plus the fittings.
                    newZeta = (le["mm"] * lambda) / diameter + zetaComponents; // Zeta taking into account the current diameter.

                    // Actual zeta above the permitted one means the pipe loses too much pressure,
                    // so the root lies at a larger diameter. This assumes newZeta minus zetaPerm
                    // falls as the diameter grows.
                    if (zetaPerm < newZeta)
                    {
                        // Sigue habiendo pérdidas de carga -> Aumenta el diámetro: calcular el nuevo lambda entre el diámetro actual y DMax
                        initDiam = diameter; // Guarda el nuevo diámetro mínimo.
                    }
                    else
                    {  
                        // Pérdidas de carga negativas -> Disminuye el diámetro:	Calcular el nuevo lambda entre el pipe minInnerDiameter y el diámetro actual.
                        finalDiam = diameter; // El nuevo diámetro es el nuevo maximo mínimo.
                    }
                }
            }

            // The diameter keeps its -1 seed only if no bisection step ran. That is reported as
            // NaN rather than as a negative size.
            if (diameter < 0D)
                diameter = double.NaN;

            return new Diameter(diameter, LengthUnit.mm);
        }

        /// <summary> 
        /// Gets the minimum inner diameter of the inlet line when there is one safety relief valve 
        /// and the fluid is a liquid.
        /// </summary>
        /// <param name="p0"> The set pressure in bar(a). </param>
        /// <param name="pb"> The back pressure in bar(a). </param>
        /// <param name="alpha"> The discharge coefficient in the normal position. </param>
        /// <param name="d0"> 
        /// The diameter of the throat (D0) if the safety valve has a bellows, or the diameter of the 
        /// inlet flange (D) for safety valves with angled body, straight body or without bellows.
        /// If the safety valve conditions of section 8.1 apply, the value of d0 shall not be larger 
        /// than the nominal diameter of the pipe. 
        /// </param> 
        /// <param name="pdrop_permitted"> The permitted pressure drop in the pipe in bar. </param>
        /// <param name="zetaComponents"> Total resistance coefficient of the pipe fittings (excluding pipe). </param>
        /// <param name="le"> The total pipe length. </param>
        /// <param name="roughness"> The roughness of the pipe in millimeters. </param>
        /// <param name="dens"> The density in kg/m3. </param>
        /// <param name="H">
        /// The height difference between safety valve and vessel(upwards positive) in mm
        /// </param>
        /// <returns> The minimum inner diameter of the inlet line in millimeters. </returns>
        public static Diameter GetMinimumDiameterLiquid(Pressure p0, Pressure pb, double alpha, Diameter d0, double pdrop_permitted, double zetaComponents, Length le,
                                                                                          double roughness, Density dens, Length H)
        {
            if (le.IsNaN)
            {
                return new Diameter(double.NaN, LengthUnit.mm);
            }

            // Init variables.
            double diamMax = 10000D; // Maximum internal diameter in mm. 10000 mm = 10 meter.
            double diameter = -1D; // The diameter is calculated using the bisection method.
            double initDiam = 0.0D; // Minimum diameter in the initial interval (mm).
            double finalDiam = diamMax; // Maximum diameter in the initial interval (mm).
            double epsDeltaZeta = 1e-5; // Precision in delta zeta.
            double zetaPerm = 1.0D; // Permitted zeta.
            double newZeta = 0.0D; // New zeta calculateD WITH THE FRICTION FACTOR.
            double lambda;

            int i = 0;
            // This is the same widening and bisection scheme as in the gas case. Only the
            // permitted-zeta formula differs, since it uses density and height instead of the
            // isentropic exponent.
            while (Utils.IsEquals(finalDiam, diamMax) && i < 1000)
            {
                i++;
                diamMax *= 2D;
                finalDiam = diamMax;
                initDiam = 0D;

                int j = 0;
                int maxIterationsRoot = 1000;
                while (Math.Abs(zetaPerm - newZeta) > epsDeltaZeta && j < maxIterationsRoot)
                {
                    j++;
                    diameter = (finalDiam + initDiam) / 2D; // Get the new diameter.
                    lambda = PipeCalc.GetLambda(diameter, roughness); // Get the new lambda taking into account the internal diameter of the pipe. 
                    zetaPerm = AD2000A2InletLine.GetPermitedZetaLiquid(p0, pb, pdrop_permitted, alpha, diameter, d0, dens, H); // Permitted zeta.
                    newZeta = (le["mm"] * lambda) / diameter + zetaComponents; // Zeta taking into account the current diameter.

                    // Actual zeta above the permitted one needs a larger bore, so the lower bound
                    // moves up.
                    if (zetaPerm < newZeta)
                    {
                        // Sigue habiendo pérdidas de carga -> Aumenta el diámetro: calcule el nuevo lambda entre el diámetro actual y DMax
                        initDiam = diameter; // Guarda el nuevo diámetro mínimo.
                    }
                    else
                    {
                        // Pérdidas de carga negativas -> Disminuye el diámetro: Calcular el nuevo lambda entre el pipe minInnerDiameter y el diámetro actual.
                        finalDiam = diameter; // El nuevo diámetro es el nuevo maximo mínimo.
                    }
                }
            }

            // The -1 seed means no bisection step ran, and this is returned as NaN.
            if (diameter < 0D)
                diameter = double.NaN;

            return new Diameter(diameter, LengthUnit.mm);
        }

        /// <summary>
        /// Gets the pressure drop coefficient.
        /// </summary>
        /// <param name="lambda"> The friction factor. </param>
        /// <param name="de_mm"> The inner diameter of the inlet line in millimeters. </param>
        /// <param name="le_m"> The total pipe length in meters. </param>
        /// <returns>
        /// The pressure drop coefficient.
        /// </returns>
        public static double GetZeta(double lambda, double de_mm, double le_m)
        {
            // le is converted to mm so that it matches de. For example, lambda 0.02, 3 m and 50 mm
            // give 0.02·3000/50 = 1.2.
            double zeta = lambda * (le_m * 1000D / de_mm);
            return zeta;
        }

        /// <summary> Gets the permitted pressure drop coefficient when there is one safety valve and the fluid is a gas. </summary>
        /// <param name="p0"> The reference set pressure in bar(a). </param>
        /// <param name="pa"> The back pressure in bar(a). </param>
        /// <param name="pdropPerm_bar"> The permitted pressure drop in the pipe in bar. </param>
        /// <param name="alpha"> The discharge coefficient in the normal position. </param>
        /// <param name="de_mm"> The inner diameter of the inlet line in millimeters. </param>
        /// <param name="d0"> 
        /// The diameter of the throat (D0) if the safety valve has a bellows, or the diameter of the 
        /// inlet flange (D) for safety valves with angled body, straight body or without bellows.
        /// If the safety valve conditions of section 8.1 apply, the value of d0 shall not be larger 
        /// than the nominal diameter of the pipe. 
        /// </param>
        /// <param name="k"> The isentropic exponent. </param>
        /// <returns> The permitted zeta. </returns>
        public static double GetPermitedZetaGas(Pressure p0,
                                                Pressure pa,
                                                double pdropPerm_bar,
                                                double alpha,
                                                double de_mm, Diameter d0,
                                                double k)
        {
            // This is the ratio of set pressure to the pressure left after the permitted drop. For
            // example, 10 bar(a) with a 0.3 bar drop gives 10/9.7 ≈ 1.031. It becomes infinite or
            // negative once the drop reaches p0.
            double pdropRatio = p0["bar_a"] / (p0["bar_a"] - pdropPerm_bar);
            double psi = AD2000A2.GetPsi(p0, pa, k);
            double fe = AD2000A2InletLine.GetFe(alpha, de_mm, d0);
            // This is the same expression that GetPyGas inverts with piy in place of pdropRatio.
            // The two must stay in step.
            double permitedZeta = 0.5 * (Math.Pow(pdropRatio, 2) - 1) * (Math.Pow(fe, 2) / Math.Pow(psi, 2)) - 2 * Math.Log(pdropRatio);            
            return permitedZeta;
        }

        /// <summary> 
        /// Gets the permitted pressure drop coefficient when there is one safety valve and the fluid
        /// is a liquid.
        /// </summary>
        /// <param name="p0">The set pressure in bar(a).</param>
        /// <param name="pa">The back pressure in bar(a).</param>
        /// <param name="pdropPerm_bar"> The permitted pressure drop in the pipe in bar. </param>
        /// <param name="alpha">The discharge coefficient in the normal position.</param>
        /// <param name="de_mm">The inner diameter of the inlet line in millimeters.</param>
        /// <param name="d0">
        /// The diameter of the throat (D0) if the safety valve has a bellows, or the diameter of the 
        /// inlet flange (D) for safety valves with angled body, straight body or without bellows.
        /// If the safety valve conditions of section 8.1 apply, the value of d0 shall not be larger 
        /// than the nominal diameter of the pipe. 
        /// </param>
        /// <param name="rho">The density in kg/m3.</param>
        /// <param name="h">The height difference between safety valve and vessel(upwards positive) in mm.</param>
        /// <returns> The permitted zeta. </returns>
        public static double GetPermitedZetaLiquid(Pressure p0, Pressure pa, double pdropPerm_bar, double alpha, double de_mm, Diameter d0, Density rho, Length h)
        {
            // A1 is the absolute pressure that remains after the permitted drop, and it is the
            // reference for the static head ratio.
            Pressure A1 = new Pressure(p0["bar_a"] - pdropPerm_bar, "bar_a");
            double Fe = AD2000A2InletLine.GetFe(alpha, de_mm, d0);

            double pStatic = 0.0D;
            // A missing height counts as a level installation with no static term.
            if (!h.IsNaN)
            {
                // h in mm times rho in kg/m3 divided by 1e7 gives bar. For example, 1000 mm of
                // water at 1000 kg/m3 gives 0.1 bar, since 1 m·1000 kg/m3·9.81 m/s² ≈ 0.0981 bar,
                // with g rounded to 10.
                PressureA hydrostaticPressure = new PressureA(h["mm"] * rho["kg_m3"] / 10000000.0D, "bar");
                pStatic = hydrostaticPressure["bar"] / A1["bar_a"];
            }

            // The denominator goes to zero when the back pressure equals the set pressure, and
            // then the result is infinite or NaN.
            double permitedZeta = Math.Pow(Fe, 2) * ((p0["bar_a"] / A1["bar_a"] - 1 - pStatic) / (1 - pa["bar_a"] / p0["bar_a"]));
            return permitedZeta;
        }

        /// <summary>
        /// Gets the minimum permitted pressure at the device inlet when one safety valve is installed 
        /// to release a gas.
        /// </summary>
        /// <param name="P0">The set pressure (barg).</param>
        /// <param name="Pa">The back pressure (barg).</param>
        /// <param name="zeta">The calculated pressure drop coefficient.</param>
        /// <param name="alpha">The discharge coefficient.</param>
        /// <param name="de_mm">The internal diameter of the safety valve inlet line in millimeters.</param>
        /// <param name="d0">
        /// The diameter of the throat (D0) if the safety valve has a bellows, or the diameter of the 
        /// inlet flange (D) for safety valves with angled body, straight body or without bellows.
        /// If the safety valve conditions of section 8.1 apply, the value of d0 shall not be larger 
        /// than the nominal diameter of the pipe. 
        /// </param> 
        /// <param name="k"> The isentropic exponent. </param>
        /// <returns>
        /// The pressure at device entrance in bar(a).
        /// </returns>
        public static PressureA GetPyGas(Pressure P0, Pressure Pa, double zeta, double alpha, double de_mm, Diameter d0, double k)
        {
            double Py = double.NaN; // bar

            // The isentropic exponent k = 1 is rejected before the loop, as are NaN or null
            // inputs. In those cases Py stays NaN.
            if (!P0.IsNaN && !Pa.IsNaN && !(double.IsNaN(zeta) || double.IsNaN(de_mm) ||

                                        d0 == null || d0.IsNaN || double.IsNaN(k) || Math.Abs(k - 1.0D) <= double.Epsilon))
            {

                double P0a = P0["bar_a"];
                double initialPy = 0.0D;
                // The inlet pressure is searched between 0 and the set pressure in absolute bar.
                double finalPy = P0a;
                int cIterations = 0;
                int maxIterations = 1000;
                double epsPy = 1e-8;

                while (Math.Abs(finalPy - initialPy) > epsPy)
                {
                    // After 1000 halvings the interval has stopped shrinking below 1e-8, and the
                    // result is reported as NaN rather than as an unconverged value.
                    if (cIterations >= maxIterations)
                    {
                        Py = double.NaN;
                        break;
                    }

                    Py = (initialPy + finalPy) / 2.0D;

                    // A zero Py would make piy infinite. The search is abandoned with NaN instead.
                    if (Utils.IsZero(Py))
                    {
                        Py = double.NaN;
                        break;
                    }

                    // psi and fe do not depend on Py, so every pass gives them the same values.
                    double psi = AD2000A2.GetPsi(P0, Pa, k);
                    double fe = AD2000A2InletLine.GetFe(alpha, de_mm, d0);
                    double piy = P0a / Py;

                    // W = 0.5 * (rs^2-1)*(Fe^2/Psi^2)-2*LN(rs)
                    double permitedZeta = 0.5 * (Math.Pow(piy, 2) - 1) * (Math.Pow(fe, 2) / Math.Pow(psi, 2)) - 2 * Math.Log(piy);                    
                    double newZeta = zeta - permitedZeta;

                    // This is an early exit once the zeta matches within the same 1e-8 tolerance
                    // that is used for pressure.
                    if (Math.Abs(newZeta) < epsPy)
                    {
                        break;
                    }

                    // The permitted zeta grows as Py falls, because piy rises. A line zeta still
                    // above it therefore means the root lies at a lower Py, so the upper bound
                    // moves down.
                    if (newZeta > 0.0D)
                    {
                        finalPy = Py;
                        // This midpoint is overwritten at the top of the next pass. It only
                        // matters if the loop ends here.
                        Py = (initialPy + finalPy) / 2.0D;
                    }
                    else
                    {
                        initialPy = Py;
                        Py = (initialPy + finalPy) / 2.0; // Mitad del rango(Media aritmética).
                    }

                    cIterations++;
                }
            }

            return new PressureA(Py, PressureAUnit.bar);
        }

        /// <summary> 
        /// Gets the minimum permitted pressure at the device inlet when one safety valve is installed 
        /// to release a liquid.
        /// </summary>
        /// <param name="P0">The set pressure (barg).</param>
        /// <param name="Pa">The back pressure (barg).</param>
        /// <param name="zeta">The calculated pressure drop coefficient.</param>
        /// <param name="alpha">The discharge coefficient.</param>
        /// <param name="de_mm">The internal diameter of the safety valve inlet line in millimeters</param>
        /// <param name="d0">
        /// The diameter of the throat (D0) if the safety valve has a bellows, or the diameter of the 
        /// inlet flange (D) for safety valves with angled body, straight body or without bellows.
        /// If the safety valve conditions of section 8.1 apply, the value of d0 shall not be larger 
        /// than the nominal diameter of the pipe. 
        /// </param> 
        /// <param name="rho">The density in kg/m3.</param>
        /// <param name="h">The height difference between safety valve and vessel(upwards positive) in mm.</param>
        /// <returns>The pressure at device entrance in bar(a).</returns>
        public static PressureA GetPyLiquid(Pressure P0, Pressure Pa, double zeta, double alpha, double de_mm, Diameter d0, Density rho, Length h)
        {
            // The next equation results from applying Bernouilli’s equation.
            double Py = double.NaN;
            if (!P0.IsNaN && !Pa.IsNaN && !double.IsNaN(zeta) && !double.IsNaN(alpha) && !double.IsNaN(de_mm) && d0 != null && !d0.IsNaN && rho != null && !rho.IsNaN)
            {
                double Fe = AD2000A2InletLine.GetFe(alpha, de_mm, d0);

                // Fe is NaN when alpha or d0 yield NaN, and the result then stays NaN.
                if (!double.IsNaN(Fe))
                {                    
                    double pStatic = 0.0D;

                    if (h != null && !h.IsNaN)
                    {
                        // Unlike GetPermitedZetaLiquid, the head is used here in absolute bar and
                        // is not divided by the remaining pressure.
                        pStatic = h["mm"] * rho["kg_m3"] / 10000000.0D;
                    }

                    double P01 = P0["bar_a"];
                    double P21 = Pa["bar_a"];                    
                    // This is a closed form, so no iteration is needed. With no height, zeta 0
                    // gives Py = P0, and Py falls as zeta/Fe² grows, scaled by the pressure-ratio
                    // term.
                    Py = (P01 - pStatic) / (1 + zeta / (Fe * Fe) * (1 - P21 / P01));
                }
            }

            return new PressureA(Py, PressureAUnit.bar);
        }
    }
}
