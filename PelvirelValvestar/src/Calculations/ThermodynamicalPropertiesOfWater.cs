/*
 * Computes water and steam properties for one temperature and pressure from the IAPWS-IF97
 * equations. CalculateProperties converts the inputs to K and MPa and uses the region 4 saturation
 * temperature to choose the phases. It then fills a new instance through SetLiquid and SetSteam.
 * Each of those sums its coefficient tables into a dimensionless Gibbs energy with its first and
 * second derivatives, derives v, h, u, s, cp, cv and the speed of sound, and passes them to Set.
 * Members of a phase that is not evaluated are left as constructed, and k stays NaN unless steam
 * was set.
 */
using System;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Calculations
{
    /// <summary>
    /// Properties of water and steam after IAPWS-IF97 (Revised Release on the IAPWS Industrial
    /// Formulation 1997). Region 1 (liquid) and region 2 (vapour) are both evaluated at the given
    /// temperature and pressure; region 4 gives the saturation temperature. At saturation the
    /// "Liquid" members are those of saturated water and the "Steam" members those of saturated
    /// steam. Enthalpy and inner energy are held in kJ/kg as the "kJ_kg_K" number of a
    /// SpecificHeatCapacity, as the callers read them. k is the isentropic exponent of the steam,
    /// w² / (p v).
    /// </summary>
    public class ThermodynamicalPropertiesOfWater
    {
        /// <summary>Specific gas constant of water, kJ/(kg K).</summary>
        private const double R = 0.461526;

        #region IAPWS-IF97 coefficients

        // Region 1, Table 2
        private static readonly int[] I1 = { 0, 0, 0, 0, 0, 0, 0, 0, 1, 1, 1, 1, 1, 1, 2, 2, 2, 2, 2, 3, 3, 3, 4, 4, 4, 5, 8, 8, 21, 23, 29, 30, 31, 32 };
        /// <summary>
        /// Term i of region 1 is N1[i] (7.1 - pi)^I1[i] (tau - 1.222)^J1[i]; I1, J1 and N1 are read
        /// by the same index, so all three must keep 34 entries in matching order.
        /// </summary>
        private static readonly int[] J1 = { -2, -1, 0, 1, 2, 3, 4, 5, -9, -7, -1, 0, 1, 3, -3, 0, 1, 3, 17, -4, 0, 6, -5, -2, 10, -8, -11, -6, -29, -31, -38, -39, -40, -41 };
        private static readonly double[] N1 =
        {
            0.14632971213167, -0.84548187169114, -0.37563603672040e1, 0.33855169168385e1,
            -0.95791963387872, 0.15772038513228, -0.16616417199501e-1, 0.81214629983568e-3,
            0.28319080123804e-3, -0.60706301565874e-3, -0.18990068218419e-1, -0.32529748770505e-1,
            -0.21841717175414e-1, -0.52838357969930e-4, -0.47184321073267e-3, -0.30001780793026e-3,
            0.47661393906987e-4, -0.44141845330846e-5, -0.72694996297594e-15, -0.31679644845054e-4,
            -0.28270797985312e-5, -0.85205128120103e-9, -0.22425281908000e-5, -0.65171222895601e-6,
            -0.14341729937924e-12, -0.40516996860117e-6, -0.12734301741641e-8, -0.17424871230634e-9,
            -0.68762131295531e-18, 0.14478307828521e-19, 0.26335781662795e-22, -0.11947622640071e-22,
            0.18228094581404e-23, -0.93537087292458e-25
        };

        // Region 2, ideal-gas part, Table 10
        private static readonly int[] J0 = { 0, 1, -5, -4, -3, -2, -1, 2, 3 };
        /// <summary>
        /// Paired with J0 by index, 9 entries each; term i is N0[i] tau^J0[i].
        /// </summary>
        private static readonly double[] N0 =
        {
            -0.96927686500217e1, 0.10086655968018e2, -0.56087911283020e-2, 0.71452738081455e-1,
            -0.40710498223928, 0.14240819171444e1, -0.43839511319450e1, -0.28408632460772,
            0.21268463753307e-1
        };

        // Region 2, residual part, Table 11
        private static readonly int[] Ir = { 1, 1, 1, 1, 1, 2, 2, 2, 2, 2, 3, 3, 3, 3, 3, 4, 4, 4, 5, 6, 6, 6, 7, 7, 7, 8, 8, 9, 10, 10, 10, 16, 16, 18, 20, 20, 20, 21, 22, 23, 24, 24, 24 };
        /// <summary>
        /// Ir, Jr and Nr are read by the same index and each has 43 entries; term i is Nr[i]
        /// pi^Ir[i] (tau - 0.5)^Jr[i].
        /// </summary>
        private static readonly int[] Jr = { 0, 1, 2, 3, 6, 1, 2, 4, 7, 36, 0, 1, 3, 6, 35, 1, 2, 3, 7, 3, 16, 35, 0, 11, 25, 8, 36, 13, 4, 10, 14, 29, 50, 57, 20, 35, 48, 21, 53, 39, 26, 40, 58 };
        private static readonly double[] Nr =
        {
            -0.17731742473213e-2, -0.17834862292358e-1, -0.45996013696365e-1, -0.57581259083432e-1,
            -0.50325278727930e-1, -0.33032641670203e-4, -0.18948987516315e-3, -0.39392777243355e-2,
            -0.43797295650573e-1, -0.26674547914087e-4, 0.20481737692309e-7, 0.43870667284435e-6,
            -0.32277677238570e-4, -0.15033924542148e-2, -0.40668253562649e-1, -0.78847309559367e-9,
            0.12790717852285e-7, 0.48225372718507e-6, 0.22922076337661e-5, -0.16714766451061e-10,
            -0.21171472321355e-2, -0.23895741934104e2, -0.59059564324270e-17, -0.12621808899101e-5,
            -0.38946842435739e-1, 0.11256211360459e-10, -0.82311340897998e1, 0.19809712802088e-7,
            0.10406965210174e-18, -0.10234747095929e-12, -0.10018179379511e-8, -0.80882908646985e-10,
            0.10693031879409, -0.33662250574171, 0.89185845355421e-24, 0.30629316876232e-12,
            -0.42002467698208e-5, -0.59056029685639e-25, 0.37826947613457e-5, -0.12768608934681e-14,
            0.73087610595061e-28, 0.55414715350778e-16, -0.94369707241210e-6
        };

        // Region 4, Table 34
        private static readonly double[] N4 =
        {
            0.11670521452767e4, -0.72421316703206e6, -0.17073846940092e2, 0.12020824702470e5,
            -0.32325550322333e7, 0.14915108613530e2, -0.48232657361591e4, 0.40511340542057e6,
            -0.23855557567849, 0.65017534844798e3
        };

        #endregion

        /// <summary>
        /// Each instance owns its own unit objects, which Set fills through their indexers; the
        /// properties return these same objects, not copies.
        /// </summary>
        private SpecificVolume _specificVolumeLiquid = new SpecificVolume();
        private SpecificVolume _specificVolumeSteam = new SpecificVolume();
        private Density _densityLiquid = new Density();
        private Density _densitySteam = new Density();
        private SpecificHeatCapacity _enthalpyLiquid = new SpecificHeatCapacity();
        private SpecificHeatCapacity _enthalpySteam = new SpecificHeatCapacity();
        private SpecificHeatCapacity _innerEnergyLiquid = new SpecificHeatCapacity();
        private SpecificHeatCapacity _innerEnergySteam = new SpecificHeatCapacity();
        private SpecificHeatCapacity _entropyLiquid = new SpecificHeatCapacity();
        private SpecificHeatCapacity _entropySteam = new SpecificHeatCapacity();
        private SpecificHeatCapacity _cpLiquid = new SpecificHeatCapacity();
        private SpecificHeatCapacity _cpSteam = new SpecificHeatCapacity();
        private SpecificHeatCapacity _cvLiquid = new SpecificHeatCapacity();
        private SpecificHeatCapacity _cvSteam = new SpecificHeatCapacity();
        private Velocity _noiseVelocityLiquid = new Velocity();
        private Velocity _noiseVelocitySteam = new Velocity();
        /// <summary>
        /// Set only by SetSteam, so it stays NaN for a state evaluated as liquid only.
        /// </summary>
        private double _k = double.NaN;

        #region Properties

        public SpecificVolume SpecificVolumeLiquid { get { return _specificVolumeLiquid; } }
        public SpecificVolume SpecificVolumeSteam { get { return _specificVolumeSteam; } }
        public Density DensityLiquid { get { return _densityLiquid; } }
        public Density DensitySteam { get { return _densitySteam; } }
        public SpecificHeatCapacity EnthalpyLiquid { get { return _enthalpyLiquid; } }
        public SpecificHeatCapacity EnthalpySteam { get { return _enthalpySteam; } }
        public SpecificHeatCapacity InnerEnergyLiquid { get { return _innerEnergyLiquid; } }
        public SpecificHeatCapacity InnerEnergySteam { get { return _innerEnergySteam; } }
        public SpecificHeatCapacity EntropyLiquid { get { return _entropyLiquid; } }
        public SpecificHeatCapacity EntropySteam { get { return _entropySteam; } }
        public SpecificHeatCapacity CpLiquid { get { return _cpLiquid; } }
        public SpecificHeatCapacity CpSteam { get { return _cpSteam; } }
        public SpecificHeatCapacity CvLiquid { get { return _cvLiquid; } }
        public SpecificHeatCapacity CvSteam { get { return _cvSteam; } }
        public Velocity NoiseVelocityLiquid { get { return _noiseVelocityLiquid; } }
        public Velocity NoiseVelocitySteam { get { return _noiseVelocitySteam; } }

        /// <summary>
        /// Isentropic exponent of the steam.
        /// </summary>
        public double k { get { return _k; } }

        #endregion

        /// <summary>
        /// Saturation temperature at the pressure (region 4, 611.213 Pa to 22.064 MPa).
        /// </summary>
        public static Temperature Tsatt(Pressure pressure)
        {
            // The region 4 equation works in MPa absolute and returns kelvin, so both conversions
            // happen here.
            return new Temperature(SaturationTemperature(pressure[PressureUnit.MPa_a]), TemperatureUnit.K);
        }

        /// <summary>
        /// Each call returns a new instance, so results of different calls share only the static
        /// coefficient tables.
        /// </summary>
        public static ThermodynamicalPropertiesOfWater CalculateProperties(Temperature temperature, Pressure pressure)
        {
            double t = temperature[TemperatureUnit.K];
            double p = pressure[PressureUnit.MPa_a];
            ThermodynamicalPropertiesOfWater result = new ThermodynamicalPropertiesOfWater();
            // Below the critical pressure water exists up to, and steam from, the saturation
            // temperature; the other phase stays NaN (region 2 below it gave a negative volume).
            double tsat = p < 22.064 ? SaturationTemperature(p) : double.NaN;
            // The negated comparisons are true when tsat is NaN, so at or above 22.064 MPa both
            // regions are evaluated. Within 1e-6 K of tsat both are evaluated too, giving
            // saturated water and saturated steam. At 0.101325 MPa, where tsat is about 373.12 K,
            // 300 K sets only the liquid and 400 K only the steam.
            if (!(t > tsat + 1e-6))
                result.SetLiquid(t, p);
            if (!(t < tsat - 1e-6))
                result.SetSteam(t, p);
            return result;
        }

        /// <summary>
        /// Region 4 backward equation, T in K from p in MPa.
        /// </summary>
        internal static double SaturationTemperature(double p)
        {
            double beta = Math.Pow(p, 0.25);
            // e, f and g are the coefficients of the region 4 quadratic, each a quadratic in beta
            // = p^(1/4).
            double e = beta * beta + N4[2] * beta + N4[5];
            double f = N4[0] * beta * beta + N4[3] * beta + N4[6];
            double g = N4[1] * beta * beta + N4[4] * beta + N4[7];
            // Solving the quadratic in this form gives d, from which the next line takes the
            // smaller root of a second quadratic for T. A negative p makes beta NaN, and so the
            // result is NaN as well.
            double d = 2 * g / (-f - Math.Sqrt(f * f - 4 * e * g));
            return (N4[9] + d - Math.Sqrt((N4[9] + d) * (N4[9] + d) - 4 * (N4[8] + N4[9] * d))) / 2;
        }

        /// <summary>
        /// Region 1: p* = 16.53 MPa, T* = 1386 K.
        /// </summary>
        private void SetLiquid(double t, double p)
        {
            // pi and tau are the reduced pressure and the inverse reduced temperature of region 1.
            double pi = p / 16.53;
            double tau = 1386 / t;
            double g = 0, gp = 0, gpp = 0, gt = 0, gtt = 0, gpt = 0;
            for (int i = 0; i < N1.Length; i++)
            {
                double a = 7.1 - pi;
                double b = tau - 1.222;
                g += N1[i] * Math.Pow(a, I1[i]) * Math.Pow(b, J1[i]);
                gp -= N1[i] * I1[i] * Math.Pow(a, I1[i] - 1) * Math.Pow(b, J1[i]);
                gpp += N1[i] * I1[i] * (I1[i] - 1) * Math.Pow(a, I1[i] - 2) * Math.Pow(b, J1[i]);
                gt += N1[i] * Math.Pow(a, I1[i]) * J1[i] * Math.Pow(b, J1[i] - 1);
                gtt += N1[i] * Math.Pow(a, I1[i]) * J1[i] * (J1[i] - 1) * Math.Pow(b, J1[i] - 2);
                gpt -= N1[i] * I1[i] * Math.Pow(a, I1[i] - 1) * J1[i] * Math.Pow(b, J1[i] - 1);
            }
            // R in kJ/(kg K) over p in MPa gives units of 1e-3 m3/kg, hence the division by 1000
            // to reach m3/kg.
            double v = R * t / p * pi * gp / 1000;
            double x = gp - tau * gpt;
            // R t gives kJ/kg; the factor 1000 turns it into J/kg, which is m2/s2, so w2 is the
            // squared speed of sound in SI units.
            double w2 = 1000 * R * t * gp * gp / (x * x / (tau * tau * gtt) - gpp);
            // Arguments follow Set's order v, h, u, s, cp, cv, w; h and u are in kJ/kg and s, cp,
            // cv in kJ/(kg K) because R is in kJ/(kg K).
            Set(_specificVolumeLiquid, _densityLiquid, _enthalpyLiquid, _innerEnergyLiquid, _entropyLiquid, _cpLiquid, _cvLiquid, _noiseVelocityLiquid,
                v,
                R * t * tau * gt,
                R * t * (tau * gt - pi * gp),
                R * (tau * gt - g),
                -R * tau * tau * gtt,
                R * (-tau * tau * gtt + x * x / gpp),
                Math.Sqrt(w2));
        }

        /// <summary>
        /// Region 2: p* = 1 MPa, T* = 540 K.
        /// </summary>
        private void SetSteam(double t, double p)
        {
            // Region 2 reduces by 1 MPa, so pi equals p in MPa.
            double pi = p;
            double tau = 540 / t;
            // The ideal-gas Gibbs energy starts from ln(pi); its pressure derivative 1/pi is added
            // by hand wherever gamma_pi is used below.
            double g0 = Math.Log(pi), g0t = 0, g0tt = 0;
            for (int i = 0; i < N0.Length; i++)
            {
                g0 += N0[i] * Math.Pow(tau, J0[i]);
                g0t += N0[i] * J0[i] * Math.Pow(tau, J0[i] - 1);
                g0tt += N0[i] * J0[i] * (J0[i] - 1) * Math.Pow(tau, J0[i] - 2);
            }
            double gr = 0, grp = 0, grpp = 0, grt = 0, grtt = 0, grpt = 0;
            for (int i = 0; i < Nr.Length; i++)
            {
                // Unlike region 1, the residual part uses pi itself, not 7.1 - pi, so its pressure
                // derivatives keep a plus sign.
                double b = tau - 0.5;
                gr += Nr[i] * Math.Pow(pi, Ir[i]) * Math.Pow(b, Jr[i]);
                grp += Nr[i] * Ir[i] * Math.Pow(pi, Ir[i] - 1) * Math.Pow(b, Jr[i]);
                grpp += Nr[i] * Ir[i] * (Ir[i] - 1) * Math.Pow(pi, Ir[i] - 2) * Math.Pow(b, Jr[i]);
                grt += Nr[i] * Math.Pow(pi, Ir[i]) * Jr[i] * Math.Pow(b, Jr[i] - 1);
                grtt += Nr[i] * Math.Pow(pi, Ir[i]) * Jr[i] * (Jr[i] - 1) * Math.Pow(b, Jr[i] - 2);
                grpt += Nr[i] * Ir[i] * Math.Pow(pi, Ir[i] - 1) * Jr[i] * Math.Pow(b, Jr[i] - 1);
            }
            // (1 / pi + grp) is the full pressure derivative of the ideal-gas plus residual parts;
            // the division by 1000 is the same unit step as for the liquid.
            double v = R * t / p * pi * (1 / pi + grp) / 1000;
            double x = 1 + pi * grp - tau * pi * grpt;
            // Same SI scaling as for the liquid; the second derivative in tau combines the
            // ideal-gas and residual parts.
            double w2 = 1000 * R * t * (1 + 2 * pi * grp + pi * pi * grp * grp) /
                        ((1 - pi * pi * grpp) + x * x / (tau * tau * (g0tt + grtt)));
            Set(_specificVolumeSteam, _densitySteam, _enthalpySteam, _innerEnergySteam, _entropySteam, _cpSteam, _cvSteam, _noiseVelocitySteam,
                v,
                R * t * tau * (g0t + grt),
                R * t * (tau * (g0t + grt) - pi * (1 / pi + grp)),
                R * (tau * (g0t + grt) - (g0 + gr)),
                -R * tau * tau * (g0tt + grtt),
                R * (-tau * tau * (g0tt + grtt) - x * x / (1 - pi * pi * grpp)),
                Math.Sqrt(w2));
            // p in MPa is converted to Pa so that p v is in J/kg and k comes out dimensionless.
            // For example, w = 500 m/s, v = 1.8 m3/kg and p = 0.1 MPa give k = 250000 / (100000 ·
            // 1.8), about 1.389.
            _k = w2 / (p * 1e6 * v);
        }

        /// <summary>
        /// v in m3/kg, h, u in kJ/kg, s, cp, cv in kJ/(kg K), w in m/s.
        /// </summary>
        private static void Set(SpecificVolume specificVolume, Density density, SpecificHeatCapacity enthalpy, SpecificHeatCapacity innerEnergy,
                                SpecificHeatCapacity entropy, SpecificHeatCapacity cp, SpecificHeatCapacity cv, Velocity velocity,
                                double v, double h, double u, double s, double cpValue, double cvValue, double w)
        {
            specificVolume[SpecificVolumeUnit.m3_kg] = v;
            // Density is always taken as 1 / v here, so the two never disagree, and a NaN volume
            // gives a NaN density.
            density[DensityUnit.kg_m3] = 1 / v;
            enthalpy[SpecificHeatCapacityUnit.kJ_kg_K] = h;
            innerEnergy[SpecificHeatCapacityUnit.kJ_kg_K] = u;
            entropy[SpecificHeatCapacityUnit.kJ_kg_K] = s;
            cp[SpecificHeatCapacityUnit.kJ_kg_K] = cpValue;
            cv[SpecificHeatCapacityUnit.kJ_kg_K] = cvValue;
            velocity[VelocityUnit.m_s] = w;
        }
    }
}
