using System;
using System.IO;
using Pelvirel.Valvestar.Calculations;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.FireCase;
using Gas = Pelvirel.Valvestar.Core.Mediums.Gas;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Sizings.API520;
using Pelvirel.Valvestar.Core.Sizings.ISO4126;
using Steam = Pelvirel.Valvestar.Core.Mediums.Steam;
using Pelvirel.Valvestar.Core.Units;
using Xunit;

namespace Valvestar.Tests
{
    /// <summary>
    /// One required discharge area per sizing standard, calculated by the program's engines and
    /// checked against the standard's formula worked out by hand. GOST has no formula of its own:
    /// its calculation rates catalogue valves (valve rows from the database) with the AD 2000-A2
    /// engine, and its sizing cannot be created yet, so it is left for later.
    /// </summary>
    public class SizingCalculationTests
    {
        [Fact]
        public void Api520GasCriticalFlowArea()
        {
            // API 520 Part I eq. (8), critical flow (14.7 / 100 < 0.528):
            // C = 520 sqrt(1.4 (2 / 2.4)^6) = 356.06
            // A = W / (C Kd P1 Kb Kc) sqrt(T Z / M) = 10000 / (356.06 x 0.975 x 100) x sqrt(560 / 28.97)
            //   = 0.28805 x 4.3966 = 1.2665 in2
            Area area = API520.GetA0Gas(0.975, 1, 1, new MassFlow(10000, MassFlowUnit.lb_h),
                                        new Pressure(100, PressureUnit.psi_a), new Pressure(14.7, PressureUnit.psi_a),
                                        new Temperature(560, TemperatureUnit.R), 1.4, 1, 28.97);

            Assert.Equal(1.2665, area[AreaUnit.in2], 4);
        }

        [Fact]
        public void Api520GasSizingStandardVolumeFlowAtApiConditions()
        {
            // API sizings take volume-flow standard 6, 60 F (288.706 K) and 14.696 psia (101325 Pa):
            // V = W R T Z / (p M) = 1000 x 8314.3 x 288.706 / (101325 x 28.96) = 818.02 m3/h
            Sizing sizing = Sizing.Create(typeof(API520Sizing), MediumType.Gas, Profile.CurrentProfile, UnitsByStandard.API520);
            sizing.TagNo = "PSV-520";
            Gas gas = (Gas)sizing.Medium;
            gas.Molarmass1 = new MolarMass(28.96, MolarMassUnit.kg_kmol);
            gas.k1 = new ItemWithoutUnit(1.4);
            gas.Z1 = new ItemWithoutUnit(1);
            sizing.ServiceCondition.RequiredMassFlow = new MassFlow(1000, MassFlowUnit.kg_h);

            Assert.Equal(818.02, sizing.ServiceCondition.RequiredStandardVolumeFlow[StandardVolumeFlowUnit.m3_h], 2);
        }

        [Fact]
        public void AsmeViiiSaturatedSteamArea()
        {
            // ASME VIII Appendix 11 (Napier): W = 51.5 A P K, Kn = 1 below 1500 psia:
            // A = 20000 / (51.5 x 200 x 0.9) = 2.1575 in2
            Area area = ASMEVIII.GetA0Steam(0.9, 1, 1, 1, new MassFlow(20000, MassFlowUnit.lb_h), new Pressure(200, PressureUnit.psi_a));

            Assert.Equal(2.1575, area[AreaUnit.in2], 4);
        }

        [Fact]
        public void Ad2000A2GasCriticalFlowArea()
        {
            // AD 2000-A2 formula (5), critical flow: psi = sqrt(1.4 / 2.4) (2 / 2.4)^2.5 = 0.48418
            // A0 = 0.1791 sqrt(T Z / M) qm / (psi alpha p0)
            //    = 0.1791 x sqrt(293.15 / 28.96) x 1000 / (0.48418 x 0.8 x 11) = 133.74 mm2
            Area area = AD2000A2.GetA0Gas(0.8, new MassFlow(1000, MassFlowUnit.kg_h), new Pressure(11, PressureUnit.bar_a),
                                          new Pressure(1, PressureUnit.bar_a), new Temperature(293.15, TemperatureUnit.K), 1.4, 1, 28.96);

            Assert.Equal(133.74, area[AreaUnit.mm2], 2);
        }

        [Fact]
        public void Iso4126GasCriticalFlowArea()
        {
            // EN ISO 4126-7 (C.1.4b), critical flow, Kb = 1, methane:
            // C = 3.948 sqrt(1.3 (2 / 2.3)^(2.3 / 0.3)) = 2.63435
            // A0 = qm / (p0 C Kb Kdr sqrt(M / (Z T))) = 2000 / (20 x 2.63435 x 0.75 x sqrt(16.04 / 300))
            //    = 218.89 mm2
            Area area = ISO4126.GetA0Gas(0.75, new MassFlow(2000, MassFlowUnit.kg_h), new Pressure(20, PressureUnit.bar_a),
                                         new Pressure(1, PressureUnit.bar_a), new Temperature(300, TemperatureUnit.K), 1.3, 1, 16.04);

            Assert.Equal(218.89, area[AreaUnit.mm2], 2);
        }

        [Fact]
        public void Iso4126WetSteamReadBackTakesTheSteamOfANewSetPressure()
        {
            Func<Sizing, double> vAt20Bar = sizing =>
            {
                sizing.ServiceCondition.SetPressure["bar_g"] = 20;
                return ((Steam)sizing.Medium).v["m3_kg"];
            };
            Sizing saved = Sizing.Create(typeof(ISO4126Sizing), MediumType.WettedSteam, Profile.CurrentProfile, UnitsByStandard.ENISO4126);
            saved.ServiceCondition.SetPressure["bar_g"] = 40;
            Sizing loaded;
            using (var ms = new MemoryStream())
            {
                Pelvirel.Valvestar.Core.Utils.GetXmlSerializer(typeof(Sizing)).Serialize(ms, saved);
                ms.Position = 0;
                loaded = (Sizing)Pelvirel.Valvestar.Core.Utils.GetXmlSerializer(typeof(Sizing)).Deserialize(ms);
            }

            Assert.Equal(vAt20Bar(Sizing.Create(typeof(ISO4126Sizing), MediumType.WettedSteam, Profile.CurrentProfile, UnitsByStandard.ENISO4126)),
                         vAt20Bar(loaded), 6);
        }

        [Fact]
        public void VdTuv100Area()
        {
            // VdTUEV 100: qm = A alpha 5.5 (0.97 p0)^0.68, so
            // A = 5000 / (0.7 x 5.5 x 9.7^0.68) = 5000 / (3.85 x 4.68819) = 277.02 mm2
            Area area = VdTUV100.GetA0VdTUV100(0.7, new MassFlow(5000, MassFlowUnit.kg_h), new Pressure(10, PressureUnit.bar_a));

            Assert.Equal(277.02, area[AreaUnit.mm2], 2);
        }

        [Fact]
        public void HotWaterArea()
        {
            // Flashing mass fraction x = (h - h') / r = (600 - 417.44) / 2000 = 0.09128
            // A = qm (xd x / (alpha_d p0) + xf (1 - x) / (alpha_f sqrt(p0 - pb)))
            //   = 10000 (0.8 x 0.09128 / (0.5 x 10) + 0.03 x 0.90872 / (0.6 x 3)) = 297.50 mm2
            Area area = HotWater.GetA0HotWater(0.5, 0.6, new MassFlow(10000, MassFlowUnit.kg_h),
                                               new Pressure(10, PressureUnit.bar_a), new Pressure(1, PressureUnit.bar_a), 1.3,
                                               new SpecificVolume(0.001127, SpecificVolumeUnit.m3_kg), new SpecificVolume(0.1944, SpecificVolumeUnit.m3_kg),
                                               new SpecificHeatCapacity(600, SpecificHeatCapacityUnit.kJ_kg_K),
                                               new SpecificHeatCapacity(417.44, SpecificHeatCapacityUnit.kJ_kg_K),
                                               new SpecificHeatCapacity(2000, SpecificHeatCapacityUnit.kJ_kg_K), 0.8, 0.03);

            Assert.Equal(297.50, area[AreaUnit.mm2], 2);
        }

        [Fact]
        public void IapwsIf97SaturationTemperatureAt1MPa()
        {
            // IAPWS-IF97, Table 35 (region 4 verification values): Ts(1 MPa) = 453.035632 K
            Temperature saturation = ThermodynamicalPropertiesOfWater.Tsatt(new Pressure(1, PressureUnit.MPa_a));

            Assert.Equal(453.035632, saturation[TemperatureUnit.K], 5);
        }

        [Fact]
        public void FireCaseWettedSurfaceOfAHorizontalFlatHeadedVessel()
        {
            // Horizontal cylinder with flat heads, D 2 m, L 5 m, 0.5 m of liquid at grade:
            // theta = acos(1 - 2 E / D) = pi / 3; shell D theta L plus two segments D^2 theta / 2 - D (D / 2 - E) sin theta
            // A = 2 x pi / 3 x (5 + 1) - 2 x 0.5 x sin(pi / 3) = 12.566371 - 0.866025 = 11.700346 m2
            FireCaseAPI520 fire = FireCaseAPI520.Create(UnitsByStandard.API520);
            fire.CalculationType = FireCaseCalculationType.Wetted;
            fire.VesselType = VesselType.Horizontal;
            fire.VesselHead = VesselHeadType.Flat;
            fire.VesselDiameter["m"] = 2;
            fire.VesselLength["m"] = 5;
            fire.VesselElevation["m"] = 0;
            fire.LiquidDepth["m"] = 0.5;
            fire.Recalculate();

            Assert.Equal(11.700346, fire.WettedSurfaceCalculated["m2"], 5);
        }

        [Fact]
        public void FireCaseLiquidInAVerticalVesselIsCappedByItsLengthNotItsDiameter()
        {
            // Vertical cylinder with flat heads, D 1 m, L 5 m, 3 m of liquid at grade (below 25 ft):
            // A = pi D (D / 4 + E) = pi x 1 x (0.25 + 3) = 10.21018 m2
            FireCaseAPI520 fire = FireCaseAPI520.Create(UnitsByStandard.API520);
            fire.CalculationType = FireCaseCalculationType.Wetted;
            fire.VesselType = VesselType.Vertical;
            fire.VesselHead = VesselHeadType.Flat;
            fire.VesselDiameter["m"] = 1;
            fire.VesselLength["m"] = 5;
            fire.VesselElevation["m"] = 0;
            fire.LiquidDepth["m"] = 3;
            fire.Recalculate();

            Assert.Equal(10.21018, fire.WettedSurfaceCalculated["m2"], 4);
        }

        [Fact]
        public void Iso4126LiquidPermittedInletZetaFollowsThePermittedDrop()
        {
            // Inverse of the drop fraction Y = K / (1 + K) that GetPyLiquid takes from zeta:
            // zeta = a / (1 - a) x (0.9 pi de^2 / 4 / (Kdr A0))^2 with a = dp / p0.
            // de = d0 = 20 mm and Kdr 0.9 make the area ratio 1; 0.5 bar of 10 bar a gives a = 0.05:
            // zeta = 0.05 / 0.95 = 0.052632
            double zeta = ISO4126InletLine.GetPermitedZetaLiquid(new Pressure(10, PressureUnit.bar_a), new Pressure(1, PressureUnit.bar_a),
                                                                 0.5, 0.9, 20, new Diameter(20, LengthUnit.mm),
                                                                 new Density(1000, DensityUnit.kg_m3), new Length(0, LengthUnit.mm));

            Assert.Equal(0.052632, zeta, 6);
        }
    }
}
