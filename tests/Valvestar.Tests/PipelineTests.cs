using System;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.DAL.Valves;
using Pelvirel.Valvestar.Core.Mediums;
using Pelvirel.Valvestar.Core.Pipes;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Sizings.ISO4126;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.Valves;
using Pelvirel.Valvestar.UI.Pipeline;
using Xunit;

namespace Valvestar.Tests
{
    // Pelvirel: the pipeline editor's presenter carries what is entered in a pipe view over to the
    // outlet line, whose built-up back pressure grows with every segment added (windows, so under Xvfb).
    public class PipelineTests
    {
        [Fact]
        public void PipeEnteredInTheViewAndAddedSegmentsRaiseTheBuiltUpBackPressure()
        {
            Sizing sizing = CreateGasSizingWithTheFirstValve();
            OutletLine line = OutletLine.Create(Standard.ENISO4126, UnitsByStandard.ENISO4126);
            sizing.OutletLine = line;
            OutletLine.Pipe pipe = line.Pipes[0];

            var view = new PipeControl();
            new PipePresenter(view, pipe, line, "1");
            view.PipeEnabled = true;
            view.DnSelected = "DN 50";
            view.Length[LengthUnit.m] = 2.0;

            Assert.True(pipe.Enabled);
            Assert.Equal("DN 50", pipe.DN);
            Assert.Equal(2.0, pipe.Length[LengthUnit.m], 6);
            line.Recalculate();
            double straightZeta = line.EffTotalResistance["free"];
            double straightBackPressure = line.BuiltupBackPressure["bar"];
            Assert.True(straightZeta > 0);
            Assert.True(straightBackPressure > 0);

            // Two open gate valves, taken from the components offered for this pipe and committed
            // as the pipe editor commits them.
            PipeComponentMoniker fitting = Array.Find(pipe.GetAvailableComponents(), m => m.Name == "Gate valve, open");
            PipeComponent segment = fitting.CreateObject(sizing.SelectedUnits);
            Assert.True(segment.Zeta["free"] > 0);
            segment.Quantity = 2;
            pipe.Components.Add(segment);
            pipe.Components.Commit();
            line.Recalculate();

            Assert.Equal(straightZeta + 2 * segment.Zeta["free"], line.EffTotalResistance["free"], 2);
            Assert.True(line.BuiltupBackPressure["bar"] > straightBackPressure);
        }

        [Fact]
        public void MinimumInletDiameterCountsTheFittingJustAdded()
        {
            // 2 m of inlet pipe to which a fitting of zeta 3 is added.
            Sizing sizing = CreateGasSizingWithTheFirstValve();
            InletLine line = InletLine.Create(Standard.ENISO4126, UnitsByStandard.ENISO4126);
            sizing.InletLine = line;
            line.InnerDiameter[LengthUnit.mm] = 50.0;
            line.Length[LengthUnit.m] = 2.0;

            PipeComponentOld fitting = ComponentWithZeta.Create(1, 1, 0, 3.0);
            fitting.Quantity = 1;
            line.PipeComponents.Add(fitting);
            double minimum = line.MinimumDiameter[LengthUnit.mm];

            line.Recalculate();
            Assert.Equal(line.MinimumDiameter[LengthUnit.mm], minimum, 3);
            Assert.True(minimum > 25.0);
        }

        // A gas sizing to EN ISO 4126 at 10 bar g with the catalogue's first valve (DN 25, d0 23 mm).
        static Sizing CreateGasSizingWithTheFirstValve()
        {
            Sizing sizing = Sizing.Create(typeof(ISO4126Sizing), MediumType.Gas, Profile.CurrentProfile, UnitsByStandard.ENISO4126);
            ValveDataSet valves = Valves.GetValves(2057);
            sizing.Valves.Add(Valve.Create((ValveDataSet.ValveRow)valves.Valve.Rows[0], sizing));
            sizing.ServiceCondition.SetPressure[PressureUnit.bar_g] = 10.0;
            Gas gas = (Gas)sizing.Medium;
            gas.k = 1.4;
            gas.Z = 1.0;
            return sizing;
        }
    }
}
