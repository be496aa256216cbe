/*
 * Builds a capacity table of certified relief flows for one valve over user-given set-pressure
 * ranges, and can export it as a semicolon-separated text file. CalculateCapacityTables first
 * normalizes the ranges in place, then walks every pressure of every range once per medium. The
 * saturated steam pass creates one row per pressure, and the gas and liquid passes revisit the
 * same pressures and fill those rows by position. A final pass sizes each row's pressure under
 * ASME VIII for steam, gas and liquid. The table is kept in a field, so WriteResultToCVSFile
 * writes output only after a calculation has run; progress goes to an optional BackgroundWorker.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Text;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.DAL.CapacityTables;
using Pelvirel.Valvestar.Core.DAL.Mediums;
using Pelvirel.Valvestar.Core.Mediums;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Sizings.ASMEVIII;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.Valves;

namespace Pelvirel.Valvestar.Calculations
{
    public class CapacityTablesCalculation
    {
        /// <summary>
        /// Unit names are copied once from both unit selections. The PressureRanges units drive the
        /// sweeps, the set pressure and the first three flow columns. The PressureRangesASME units
        /// set the ASME pressure and the three ASME flow columns. Later changes to either selection
        /// are not picked up.
        /// </summary>
        private readonly string _pressureUnit;
        private readonly string _massflowUnit;
        private readonly string _volumeflowUnit;
        private readonly string _asmePressureUnit;
        private readonly string _asmeMassflowUnit;
        private readonly string _asmeVolumeflowUnit;
        private readonly string _asmeWaterVolumeflowUnit;
        /// <summary>
        /// May be null; every progress report checks for that first.
        /// </summary>
        private readonly BackgroundWorker _backgroundWorker;

        /// <summary>
        /// Filled by CalculateCapacityTables and read by WriteResultToCVSFile; it stays null until
        /// a calculation has run.
        /// </summary>
        private DataSetCapacityTable _resultDataSet;
        private readonly CapacityTablesCalculationData _calculationData;

        /// <summary>
        /// Shared by the steam, gas and liquid passes, each of which replaces both with a new
        /// sizing for its medium and a valve built from that sizing.
        /// </summary>
        private Sizing _sizing;
        private Valve _valve;

        public CapacityTablesCalculation(CapacityTablesCalculationData calculationData, BackgroundWorker backgroundWorker)
        {
            _calculationData = calculationData;
            _pressureUnit = _calculationData.PressureRanges.SelectedUnits.Pressure.Unit;
            _massflowUnit = _calculationData.PressureRanges.SelectedUnits.MassFlow.Unit;
            _volumeflowUnit = _calculationData.PressureRanges.SelectedUnits.Volume.Unit;
            _asmePressureUnit = _calculationData.PressureRangesASME.SelectedUnits.Pressure.Unit;
            _asmeMassflowUnit = _calculationData.PressureRangesASME.SelectedUnits.MassFlow.Unit;
            _asmeVolumeflowUnit = _calculationData.PressureRangesASME.SelectedUnits.Volume.Unit;
            _asmeWaterVolumeflowUnit = _calculationData.PressureRangesASME.SelectedUnits.VolumeFlow.Unit;
            _backgroundWorker = backgroundWorker;
        }

        /// <summary>
        /// Each call starts from a fresh data set. Normalization edits the PressureRange objects in
        /// place, so the caller's ranges stay normalized afterwards.
        /// </summary>
        public DataSetCapacityTable CalculateCapacityTables()
        {
            _resultDataSet = new DataSetCapacityTable();

            // normalize
            foreach (PressureRange range in _calculationData.PressureRanges)
            {
                // Reversed limits are swapped so the upward sweep below can run, e.g. 10..2
                // becomes 2..10.
                if (range.HighLimit[_pressureUnit] < range.LowLimit[_pressureUnit])
                {
                    double tmp = range.HighLimit[_pressureUnit];
                    range.HighLimit[_pressureUnit] = range.LowLimit[_pressureUnit];
                    range.LowLimit[_pressureUnit] = tmp;
                }

                // A negative step is made positive; otherwise the set pressure would never rise
                // past the high limit.
                if (range.Step[_pressureUnit] < 0)
                {
                    range.Step[_pressureUnit] = -range.Step[_pressureUnit];
                }

                // A single-point range or a zero step gets a step one larger than the span, so the
                // sweep yields exactly one row at the low limit. For example, 3..3 step 0 gets
                // step 1 (row 3), and 1..5 step 0 gets step 5 (row 1, then 6 is past 5). This also
                // keeps the step nonzero for the division in the next loop.
                if (Utils.IsEquals(range.HighLimit[_pressureUnit], range.LowLimit[_pressureUnit]) || Utils.IsZero(range.Step[_pressureUnit]))
                {
                    range.Step[_pressureUnit] = range.HighLimit[_pressureUnit] - range.LowLimit[_pressureUnit] + 1;
                }
            }

            for (int j = 0; j < _calculationData.PressureRanges.Count; j++)
            {
                PressureRange range = _calculationData.PressureRanges[j];
                // When a range's high limit equals the next range's low limit (as compared by ==),
                // its top is lowered half a step when the shared pressure falls on its steps, so
                // that pressure appears once, e.g. 1..5 step 1 followed by 5..10 gives rows 1..4.
                if (j + 1 < _calculationData.PressureRanges.Count && range.HighLimit == _calculationData.PressureRanges[j + 1].LowLimit)
                {
                    double span = range.HighLimit[_pressureUnit] - range.LowLimit[_pressureUnit];
                    double step = range.Step[_pressureUnit];
                    // The top is lowered only when the span is a whole multiple of the step. With
                    // 1..5 step 3 the sweep already stops at 4 (rows 1 and 4), so the limit is
                    // left alone.
                    if (Utils.IsEquals(Math.Round(span / step) * step, span))
                        range.HighLimit[_pressureUnit] = range.HighLimit[_pressureUnit] - step / 2;
                }
            }

            #region saturated steam

            // Steam pass: the sizing uses the chosen sizing type, profile and units, with 10 %
            // overpressure and zero back pressure, and the valve is built from it.
            _sizing = Sizing.Create(_calculationData.SizingType, MediumType.SaturatedSteam, _calculationData.PressureRanges.Profile, _calculationData.PressureRanges.UnitsByStandard);
            _sizing.ServiceCondition.Overpressure[OverpressureUnit.percent] = 10;
            _sizing.ServiceCondition.BackPressureConstant[PressureUnit.bar_g] = 0;
            _valve = Valve.Create(_calculationData.ValveRow, _sizing);
            foreach (PressureRange range in _calculationData.PressureRanges)
            {
                // SetPressure doubles as the loop counter and is advanced by the step, so rows
                // follow range order and ascend within each range.
                _sizing.ServiceCondition.SetPressure[_pressureUnit] = range.LowLimit[_pressureUnit];
                while (_sizing.ServiceCondition.SetPressure[_pressureUnit] <= range.HighLimit[_pressureUnit])
                {
                    _valve.CalculationResult.Recalculate();
                    // Only this pass adds rows. Each row gets the pressure in the ASME pressure
                    // unit and in the selected unit, the certified steam mass flow, and five zeros
                    // that the later passes overwrite.
                    _resultDataSet.CapacityTable.AddCapacityTableRow(
                        _sizing.ServiceCondition.SetPressure[_asmePressureUnit],
                        _sizing.ServiceCondition.SetPressure[_pressureUnit],
                        _valve.CalculationResult.CertifiedMassFlow[_massflowUnit],
                        0, 0, 0, 0, 0);
                    _sizing.ServiceCondition.SetPressure[_pressureUnit] = _sizing.ServiceCondition.SetPressure[_pressureUnit] + range.Step[_pressureUnit];
                }
            }

            // Progress is reported at 40, 60, 80 and 95 during the calculation, and at 100 by the
            // file export.
            if (_backgroundWorker != null) _backgroundWorker.ReportProgress(40);

            #endregion

            #region gas

            _sizing = Sizing.Create(_calculationData.SizingType, MediumType.Gas, _calculationData.PressureRanges.Profile, _calculationData.PressureRanges.UnitsByStandard);
            _sizing.ServiceCondition.Overpressure[OverpressureUnit.percent] = 10;
            _sizing.ServiceCondition.BackPressureConstant[PressureUnit.bar_g] = 0;
            _sizing.ServiceCondition.Temperature[TemperatureUnit.C] = 0;
            _valve = Valve.Create(_calculationData.ValveRow, _sizing);
            // Gas pass at 0 °C. The medium is looked up by text id in the gas data set for the
            // current UI culture and is assigned only when found.
            var mediums = (GasesDataSet) _sizing.GetMediums(CultureInfo.CurrentUICulture.LCID);
            var gasesRow = mediums.Gases.FindByTEXTID(1241);
            if (gasesRow != null) _sizing.Medium = Gas.Create(gasesRow, 100);

            // This row index lines up with the rows the steam pass added only because this pass
            // walks the same ranges with the same steps, producing the same pressures in the same
            // order.
            int i = 0;

            foreach (PressureRange range in _calculationData.PressureRanges)
            {
                _sizing.ServiceCondition.SetPressure[_pressureUnit] = range.LowLimit[_pressureUnit];
                while (_sizing.ServiceCondition.SetPressure[_pressureUnit] <= range.HighLimit[_pressureUnit])
                {
                    DataSetCapacityTable.CapacityTableRow row = (DataSetCapacityTable.CapacityTableRow)_resultDataSet.CapacityTable.Rows[i];
                    _valve.CalculationResult.Recalculate();
                    row.Gas = _valve.CalculationResult.CertifiedStandardVolumeFlow[_volumeflowUnit];
                    _sizing.ServiceCondition.SetPressure[_pressureUnit] = _sizing.ServiceCondition.SetPressure[_pressureUnit] + range.Step[_pressureUnit];
                    i++;
                }
            }
            if (_backgroundWorker != null) _backgroundWorker.ReportProgress(60);

            #endregion

            #region liquid

            _sizing = Sizing.Create(_calculationData.SizingType, MediumType.Liquid, _calculationData.PressureRanges.Profile, _calculationData.PressureRanges.UnitsByStandard);
            _sizing.ServiceCondition.Overpressure[OverpressureUnit.percent] = 10;
            _sizing.ServiceCondition.BackPressureConstant[PressureUnit.bar_g] = 0;
            _sizing.ServiceCondition.Temperature[TemperatureUnit.C] = 20;
            // Liquid pass at 20 °C. Unlike the gas lookup, the liquid data set is requested in
            // English, and here the valve is created after the medium is assigned.
            var liquidDataSet = (LiquidsDataSet)_sizing.GetMediums((int)Language.English);
            var liquidsRow = liquidDataSet.Liquids.FindByTEXTID(1433);
            if (liquidsRow != null) _sizing.Medium = Liquid.Create(liquidsRow, 100);
            _valve = Valve.Create(_calculationData.ValveRow, _sizing);

            // Reset so the liquid pass fills the same rows, starting from the first.
            i = 0;

            foreach (PressureRange range in _calculationData.PressureRanges)
            {
                _sizing.ServiceCondition.SetPressure[_pressureUnit] = range.LowLimit[_pressureUnit];
                while (_sizing.ServiceCondition.SetPressure[_pressureUnit] <= range.HighLimit[_pressureUnit])
                {
                    DataSetCapacityTable.CapacityTableRow row = (DataSetCapacityTable.CapacityTableRow)_resultDataSet.CapacityTable.Rows[i];
                    _valve.CalculationResult.Recalculate();
                    // The liquid column stores mass flow in the selected mass flow unit, not a
                    // volume flow.
                    row.Liquid = _valve.CalculationResult.CertifiedMassFlow[_massflowUnit];
                    _sizing.ServiceCondition.SetPressure[_pressureUnit] = _sizing.ServiceCondition.SetPressure[_pressureUnit] + range.Step[_pressureUnit];
                    i++;
                }
            }
            if (_backgroundWorker != null) _backgroundWorker.ReportProgress(80);

            #endregion

            #region asme saturated steam

            // The ASME sizings are always ASMEVIII with ASMEVIII units, whatever SizingType was
            // chosen. All three are set up before the row loop, so each row needs only a new set
            // pressure and a recalculation per medium.
            var asmeSatSteamSizing = Sizing.Create(typeof(ASMEVIIISizing), MediumType.SaturatedSteam, _calculationData.PressureRanges.Profile, UnitsByStandard.ASMEVIII);
            asmeSatSteamSizing.ServiceCondition.Overpressure[OverpressureUnit.percent] = 10;
            asmeSatSteamSizing.ServiceCondition.BackPressureConstant[PressureUnit.bar_g] = 0;
            var asmeSatSteamValve = Valve.Create(_calculationData.ValveRow, asmeSatSteamSizing);

            var asmeGasSizing = Sizing.Create(typeof(ASMEVIIISizing), MediumType.Gas, _calculationData.PressureRanges.Profile, UnitsByStandard.ASMEVIII);
            asmeGasSizing.ServiceCondition.Overpressure[OverpressureUnit.percent] = 10;
            asmeGasSizing.ServiceCondition.BackPressureConstant[PressureUnit.bar_g] = 0;
            asmeGasSizing.ServiceCondition.Temperature[TemperatureUnit.F] = 60;
            // Reuses the gas and liquid data sets fetched by the earlier passes, so those lookups
            // must run first. Here the gas is sized at 60 °F and the liquid at 70 °F.
            gasesRow = mediums.Gases.FindByTEXTID(1241);
            if (gasesRow != null) asmeGasSizing.Medium = Gas.Create(gasesRow, 100);
            var asmeGasValve = Valve.Create(_calculationData.ValveRow, asmeGasSizing);

            var asmeLiquidSizing = Sizing.Create(typeof(ASMEVIIISizing), MediumType.Liquid, _calculationData.PressureRanges.Profile, UnitsByStandard.ASMEVIII);
            asmeLiquidSizing.ServiceCondition.Overpressure[OverpressureUnit.percent] = 10;
            asmeLiquidSizing.ServiceCondition.BackPressureConstant[PressureUnit.bar_g] = 0;
            asmeLiquidSizing.ServiceCondition.Temperature[TemperatureUnit.F] = 70;
            liquidsRow = liquidDataSet.Liquids.FindByTEXTID(1433);
            if (liquidsRow != null) asmeLiquidSizing.Medium = Liquid.Create(liquidsRow, 100);
            var asmeLiquidValve = Valve.Create(_calculationData.ValveRow, asmeLiquidSizing);

            foreach (DataSetCapacityTable.CapacityTableRow row in _resultDataSet.CapacityTable)
            {
                // Row.Pressure was stored in the selected pressure unit and is read back in that
                // unit. The ASME columns therefore use the same set pressures as the first
                // columns: with bar selected, a 5 bar row gives all six flows at 5 bar.
                asmeSatSteamSizing.ServiceCondition.SetPressure[_pressureUnit] = row.Pressure;
                asmeSatSteamValve.CalculationResult.Recalculate();
                row.AsmeSatSteam = asmeSatSteamValve.CalculationResult.CertifiedMassFlow[_asmeMassflowUnit];

                asmeGasSizing.ServiceCondition.SetPressure[_pressureUnit] = row.Pressure;
                asmeGasValve.CalculationResult.Recalculate();
                row.AsmeGas = asmeGasValve.CalculationResult.CertifiedStandardVolumeFlow[_asmeVolumeflowUnit];

                asmeLiquidSizing.ServiceCondition.SetPressure[_pressureUnit] = row.Pressure;
                asmeLiquidValve.CalculationResult.Recalculate();
                // ASME liquid is recorded as a volume flow in its own water volume flow unit,
                // while the non-ASME liquid column holds mass flow.
                row.AsmeLiquid = asmeLiquidValve.CalculationResult.CertifiedVolumeFlow[_asmeWaterVolumeflowUnit];
            }

            if (_backgroundWorker != null) _backgroundWorker.ReportProgress(95);

            #endregion

            // The same object stays in _resultDataSet for a later export.
            return _resultDataSet;
        }

        /// <summary>
        /// Writes the last calculated table. If no calculation has run, the table is empty or the
        /// file name is empty, no file is created, yet progress 100 is still reported.
        /// </summary>
        public void WriteResultToCVSFile(string fileName)
        {
            if (_resultDataSet != null && _resultDataSet.CapacityTable != null && _resultDataSet.CapacityTable.Count > 0 && !string.IsNullOrEmpty(fileName))
            {
                // Overwrites any existing file. ASCII encoding writes any character outside that
                // range, for example in unit names or the article number, as '?'.
                using (TextWriter csv = new StreamWriter(fileName, false, Encoding.ASCII, 4096))
                {
                    // Header lines carry six semicolons so they span the same columns as the data
                    // lines.
                    csv.WriteLine("Calculation of mass flow;;;;;;");
                    csv.WriteLine("according to AD 2000 : A2 / TRD 421 and ASME XIII (ASME VIII);;;;;;");
                    csv.WriteLine();
                    csv.WriteLine("Valve article-No : {0};;;;;;", _calculationData.ValveRow.MATERIAL);
                    csv.WriteLine();
                    // Legend: one line per column key, with that column's unit in the last cell;
                    // the keys match the column header written below.
                    csv.WriteLine("p;Set pressure for AD 2000 : A2 / TRD 421;;;;;{0}", _pressureUnit);
                    csv.WriteLine("I;Sat. steam for AD 2000 : A2 / TRD 421;;;;;{0}", _massflowUnit);
                    csv.WriteLine("II;Air 0 C and 1013 mbar for AD 2000 : A2 / TRD 421;;;;;{0}", _volumeflowUnit);
                    csv.WriteLine("III;Water 20 C for AD 2000 : A2 / TRD 421;;;;;{0}", _massflowUnit);
                    csv.WriteLine("IV;Sat. steam for ASME XIII (ASME VIII);;;;;{0}", _asmeMassflowUnit);
                    csv.WriteLine("V;Air 60 F and 14.7 psi mbar for ASME XIII (ASME VIII);;;;;{0}", _asmeVolumeflowUnit);
                    csv.WriteLine("VI;Water 70 F and 14.7 psi for ASME XIII (ASME VIII);;;;;{0}", _asmeWaterVolumeflowUnit);
                    csv.WriteLine("p ASME;Set pressure for ASME XIII (ASME VIII);;;;;{0}", _asmePressureUnit);
                    csv.WriteLine();
                    csv.WriteLine("p;I;II;III;IV;V;VI;p ASME");
                    // Number formats come from the current profile's AD2000A2 and ASMEVIII unit
                    // settings rather than from the selected units. ToString without a provider
                    // uses the current culture's decimal separator.
                    UnitsInfo imperial = Profile.CurrentProfile.Options.UnitsInfo[UnitsByStandard.AD2000A2];
                    UnitsInfo asme = Profile.CurrentProfile.Options.UnitsInfo[UnitsByStandard.ASMEVIII];
                    foreach (DataSetCapacityTable.CapacityTableRow row in _resultDataSet.CapacityTable.Rows)
                    {
                        // The value order follows the header line p;I;II;III;IV;V;VI;p ASME, so
                        // the ASME pressure comes last.
                        csv.WriteLine("{0};{1};{2};{3};{4};{5};{6};{7}",
                                      row.Pressure.ToString(imperial.Pressure.Format),
                                      row.Saturated.ToString(imperial.MassFlow.Format),
                                      row.Gas.ToString(imperial.Volume.Format),
                                      row.Liquid.ToString(imperial.MassFlow.Format),
                                      row.AsmeSatSteam.ToString(asme.MassFlow.Format),
                                      row.AsmeGas.ToString(asme.Volume.Format),
                                      row.AsmeLiquid.ToString(asme.VolumeFlow.Format),
                                      row.AsmePressure.ToString(asme.Pressure.Format));
                    }

                    csv.WriteLine();
                    csv.Flush();
                }
            }

            if (_backgroundWorker != null) _backgroundWorker.ReportProgress(100);
        }
    }
}
