/*
 * Holds the low limit, high limit and step of one set-pressure sweep. The properties are get-only,
 * but the capacity calculation changes their values through the unit indexers when it normalizes
 * ranges.
 */
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Calculations
{
    public class PressureRange
    {
        private Pressure _lowLimit;
        private Pressure _highLimit;
        private Pressure _step;

        public PressureRange(Pressure lowLimit, Pressure highLimit, Pressure step)
        {
            _lowLimit = lowLimit;
            _highLimit = highLimit;
            _step = step;
        }

        public Pressure LowLimit
        {
            get { return _lowLimit; }
        }

        public Pressure HighLimit
        {
            get { return _highLimit; }
        }

        public Pressure Step
        {
            get { return _step; }
        }
    }
}
