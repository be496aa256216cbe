/*
 * Holds the inputs of one capacity table calculation as four readonly fields, set once by the
 * constructor and exposed through get-only properties. Nothing can change them after construction,
 * although the referenced objects themselves stay mutable.
 */
using System;
using Pelvirel.Valvestar.Core.DAL.Valves;

namespace Pelvirel.Valvestar.Calculations
{
    /// <summary>
    /// Input of a capacity table calculation: the pressure ranges (European and ASME), the sizing
    /// type to calculate with and the valve.
    /// </summary>
    public class CapacityTablesCalculationData
    {
        private readonly RangesAndUnits _pressureRanges;
        private readonly RangesAndUnits _pressureRangesASME;
        private readonly Type _sizingType;
        private readonly ValveDataSet.ValveRow _valveRow;

        /// <summary>
        /// Stores the arguments as given: there is no null or type check, so a null here surfaces
        /// only where a property is read.
        /// </summary>
        public CapacityTablesCalculationData(RangesAndUnits pressureRanges, RangesAndUnits pressureRangesASME, Type sizingType, ValveDataSet.ValveRow valveRow)
        {
            _pressureRanges = pressureRanges;
            _pressureRangesASME = pressureRangesASME;
            _sizingType = sizingType;
            _valveRow = valveRow;
        }

        public RangesAndUnits PressureRanges
        {
            get { return _pressureRanges; }
        }

        public RangesAndUnits PressureRangesASME
        {
            get { return _pressureRangesASME; }
        }

        public Type SizingType
        {
            get { return _sizingType; }
        }

        public ValveDataSet.ValveRow ValveRow
        {
            get { return _valveRow; }
        }
    }
}
