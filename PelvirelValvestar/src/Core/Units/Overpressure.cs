/*
 * Overpressure kept as an absolute amount in Pa that can also be expressed as a percentage of a
 * set pressure held in _setpressure. ConvertFrom and ConvertTo translate between Pa and the listed
 * units. The percent unit uses the set pressure's gauge value in Pa, and _percent keeps the last
 * percentage so it can be turned into Pa once a positive set pressure is known. SetpressureChanged
 * rescales Value when the set pressure changes while percent is selected, and the XML methods
 * store the value together with its set pressure.
 */
using System;
using System.Globalization;
using System.Xml;
using System.Xml.Serialization;
using Pelvirel.Valvestar.Core.Utility;

namespace Pelvirel.Valvestar.Core.Units
{
    /// <summary>
    /// Overpressure unit. Basic unit is "Pa".
    /// </summary>
    [Serializable]
    public sealed class Overpressure : PhysicalEntity
    {
        /// <summary>
        /// Pressure in atm.
        /// </summary>
        private const double atmToPa = 101325.0;
        /// <summary>
        /// Pressure in bar.
        /// </summary>
        private const double barToPa = 100000.0;
        /// <summary>
        /// Pressure in psi.
        /// </summary>
        private const double psiToPa = 6894.757;
        /// <summary>
        /// Pressure in kPa.
        /// </summary>
        private const double kPaToPa = 1000.0;
        /// <summary>
        /// Pressure in MPa.
        /// </summary>
        private const double MPaToPa = 1000000.0;
        /// <summary>
        /// Pressure in mmHg.
        /// </summary>
        private const double mmHgToPa = 133.3224;
        /// <summary>
        /// Pressure in inHg.
        /// </summary>
        private const double inHgToPa = 3386.389;
        /// <summary>
        /// Pressure in mmH₂O.
        /// </summary>
        private const double mmH2OToPa = 9.80665;
        /// <summary>
        /// Pressure in inH₂O.
        /// </summary>
        private const double inH2OToPa = 249.0889;
        /// <summary>
        /// kgsi to Pa (g).
        /// </summary>
        private const double kgsiToPa = 98066.5;
        /// <summary>
        /// Set pressure.
        /// </summary>
        internal Pressure _setpressure = new Pressure();
        /// <summary>
        /// % percentage value.
        /// </summary>
        private double _percent = 10.0;

        /// <summary>
        /// Parameterless constructor.
        /// </summary>
        public Overpressure()
            : base()
        {
            // The field initialisers already ran before the base constructor. This body runs after
            // it, so it replaces whatever set pressure and percentage exist at that point with a
            // fresh Pressure and 10.
            _setpressure = new Pressure();
            _percent = 10.0;
        }

        /// <summary>
        /// Pressure init and get value in units.
        /// </summary>
        /// <param name="value">Pressure</param>
        /// <param name="unit">Pressure unit</param>
        public Overpressure(double value, OverpressureUnit unit)
            : base(value, unit)
        {
            // Same reset as the parameterless constructor, applied after base(value, unit) has
            // run.
            _setpressure = new Pressure();
            _percent = 10.0;
        }

        /// <summary>
        /// Pressure init and get value in units.
        /// </summary>
        /// <param name="value">Pressure</param>
        /// <param name="unit">Pressure unit</param>
        public Overpressure(double value, string unit)
            : base(value, unit)
        {
            _setpressure = new Pressure();
            _percent = 10.0;
        }

        /// <summary>
        /// Set pressure change handler.
        /// </summary>
        /// <param name="setpressure"></param>
        public void SetpressureChanged(Core.Units.Pressure setpressure)
        {
            // The incoming pressure is assigned into the existing _setpressure object rather than
            // replacing the reference.
            _setpressure.AssignPressure(setpressure);

            // The string comparison is exact, so this rescaling happens only while the selected
            // unit is literally "percent".
            if ((!_setpressure.IsNaN) && (SelectedUnit == "percent"))
            {
                double newSetPa_g = _setpressure["Pa_g"];

                if (newSetPa_g > 0.0)
                {
                    // The stored percentage stays fixed and the absolute value follows the new set
                    // pressure. For example, 10 % of a 5 bar g set pressure (500000 Pa_g) gives a
                    // Value of 50000 Pa. A set pressure of 0 or below leaves Value unchanged.
                    Value = _percent / 100.0 * newSetPa_g;
                }
            }
        }

        #region 操作符重载

        /// <summary>
        /// Results come from the Pa constructor, so they start with a fresh set pressure and 10 %;
        /// operands' percentage context is not carried over.
        /// </summary>
        public static Overpressure operator +(Overpressure p1, Overpressure p2)
        {
            return new Overpressure(p1[OverpressureUnit.Pa] + p2[OverpressureUnit.Pa], OverpressureUnit.Pa);
        }

        public static Overpressure operator -(Overpressure p1, Overpressure p2)
        {
            return new Overpressure(p1[OverpressureUnit.Pa] - p2[OverpressureUnit.Pa], OverpressureUnit.Pa);
        }

        public static Overpressure operator *(Overpressure p1, Overpressure p2)
        {
            return new Overpressure(p1[OverpressureUnit.Pa] * p2[OverpressureUnit.Pa], OverpressureUnit.Pa);
        }

        public static Overpressure operator /(Overpressure p1, Overpressure p2)
        {
            return new Overpressure(p1[OverpressureUnit.Pa] / p2[OverpressureUnit.Pa], OverpressureUnit.Pa);
        }
        #endregion

        #region IPhysicalEntity members

        public override System.Type UnitType
        {
            get { return typeof(OverpressureUnit); }
        }

        protected override void ConvertFrom(string pressureUnit, double value)
        {
            // The parsed value is cast straight to OverpressureUnit. An unknown name throws
            // ArgumentException from Enum.Parse.
            OverpressureUnit unit = (OverpressureUnit)Enum.Parse(typeof(OverpressureUnit), pressureUnit);
            double setPa_g;

            switch (unit)
            {
                case OverpressureUnit.atm:
                    Value = value * atmToPa;
                    break;
                case OverpressureUnit.bar:
                    Value = value * barToPa;
                    break;
                case OverpressureUnit.psi:
                    Value = value * psiToPa;
                    break;
                case OverpressureUnit.kPa:
                    Value = value * kPaToPa;
                    break;
                case OverpressureUnit.MPa:
                    Value = value * MPaToPa;
                    break;
                case OverpressureUnit.mmHg:
                    Value = value * mmHgToPa;
                    break;
                case OverpressureUnit.inHg:
                    Value = value * inHgToPa;
                    break;
                case OverpressureUnit.mmH2O:
                    Value = value * mmH2OToPa;
                    break;
                case OverpressureUnit.inH2O:
                    Value = value * inH2OToPa;
                    break;
                case OverpressureUnit.kgsi:
                case OverpressureUnit.kg_sm2: // 'kg/cm²' = kgsi
                    Value = value * kgsiToPa;
                    break;
                case OverpressureUnit.percent:
                    if ((_setpressure != null) && (!_setpressure.IsNaN))
                    {
                        setPa_g = _setpressure["Pa_g"];

                        if (setPa_g > 0.0)
                        {
                            // With a positive gauge set pressure the percentage becomes Pa: 15 %
                            // of 200000 Pa_g gives 15 × 200000 / 100 = 30000 Pa. Without one,
                            // Value is left untouched.
                            Value = value * setPa_g / 100.0;
                        }
                    }
                    // The percentage is remembered even when it could not be converted, so
                    // ConvertTo can fill in Value later once a set pressure is available.
                    _percent = value;
                    break;
                default:
                    // Unlike the other classes, this exception also records the parsed unit as the
                    // actual value.
                    throw new ArgumentOutOfRangeException("unit", unit, Utils.GetResourceString("Unit.ArgumentOutOfRange"));
            };
        }

        protected override double ConvertTo(string pressureUnit)
        {
            bool flag = false;
            // Reading fills a missing Value from the stored percentage when a positive set
            // pressure is known. With Value NaN, 10 % and a set pressure of 500000 Pa_g, Value
            // becomes 50000 Pa, and reading in bar then returns 0.5. Any read can therefore change
            // Value.
            if (((Double.IsNaN(Value)) && (_setpressure != null)) && ((!_setpressure.IsNaN) && (_percent >= 0.0)))
            {
                double setpPa_g = _setpressure["Pa_g"];
                if (setpPa_g > 0.0)
                {
                    this.Value = _percent / 100.0 * setpPa_g;
                    // The flag marks that Value was just derived from _percent, so the percent
                    // branch below returns it without recomputing from Value.
                    flag = true;
                }
            }

            Enum unit = (OverpressureUnit)Enum.Parse(typeof(OverpressureUnit), pressureUnit);
            switch ((OverpressureUnit)unit)
            {
                case OverpressureUnit.atm:
                    return Value / atmToPa;
                case OverpressureUnit.bar:
                    return Value / barToPa;
                case OverpressureUnit.psi:
                    return Value / psiToPa;
                case OverpressureUnit.kPa:
                    return Value / kPaToPa;
                case OverpressureUnit.MPa:
                    return Value / MPaToPa;
                case OverpressureUnit.mmHg:
                    return Value / mmHgToPa;
                case OverpressureUnit.inHg:
                    return Value / inHgToPa;
                case OverpressureUnit.mmH2O:
                    return Value / mmH2OToPa;
                case OverpressureUnit.inH2O:
                    return Value / inH2OToPa;
                case OverpressureUnit.kgsi:
                case OverpressureUnit.kg_sm2:
                    return Value / kgsiToPa;
                case OverpressureUnit.percent:
                    if (!flag && !_setpressure.IsNaN)
                    {
                        double setPa_g = _setpressure["Pa_g"];
                        if (setPa_g > 0.0 && !double.IsNaN(Value))
                        {
                            // The percentage is recomputed from the current absolute value: 30000
                            // Pa over a 200000 Pa_g set pressure gives 15.
                            _percent = Value / setPa_g * 100.0;
                        }
                    }
                    // Without a usable set pressure or Value, this returns the last stored
                    // percentage, which defaults to 10.
                    return _percent;
                default:
                    throw new ArgumentOutOfRangeException("unit", Utils.GetResourceString("Unit.ArgumentOutOfRange"));
            }
        }
        #endregion

        #region IXmlSerializable Members

        public override void WriteXml(XmlWriter writer)
        {
            // The value is written in the selected unit with invariant formatting, so the decimal
            // point does not depend on the machine's culture.
            writer.WriteAttributeString("value", this[this.SelectedUnit].ToString(NumberFormatInfo.InvariantInfo));
            writer.WriteAttributeString("unit", this.SelectedUnit);
            if (this.PreventChanging)
            {
                writer.WriteAttributeString("prevent", "Y");
            }
            // The set pressure is written in its own selected unit, and the set pressure's unit
            // and value travel alongside the overpressure.
            writer.WriteAttributeString("setp-value", this._setpressure[this._setpressure.SelectedUnit].ToString(NumberFormatInfo.InvariantInfo));
            writer.WriteAttributeString("setp-unit", this._setpressure.SelectedUnit);
        }

        public override void ReadXml(XmlReader reader)
        {
            string unit = null;
            double value = Double.NaN;
            bool preventChanging = false;


            double setValue = Double.NaN;
            string setUnit = null;
            // Attributes may come in any order. Unknown names are ignored, and a missing value or
            // unit leaves NaN or null.
            if (reader.HasAttributes) // 属性            
            {
                while (reader.MoveToNextAttribute())
                {
                    switch (reader.Name)
                    {
                        case "value":
                            value = Convert.ToDouble(reader.Value, NumberFormatInfo.InvariantInfo);
                            break;
                        case "unit":
                            unit = reader.Value;
                            break;
                        case "prevent":
                            string preventChangingString = reader.Value;
                            // The comparison ignores case, so "y" also enables PreventChanging.
                            preventChanging = ("Y".Equals(preventChangingString, StringComparison.OrdinalIgnoreCase));
                            break;
                        case "setp-value":
                            setValue = Convert.ToDouble(reader.Value, NumberFormatInfo.InvariantInfo);
                            break;
                        case "setp-unit":
                            setUnit = reader.Value;
                            break;
                    }
                }
            }

            // When no setp-unit attribute is present, _setpressure is left as it was.
            if (setUnit != null)
            {
                if (GlobalHooks.IsDeserializing &&
                    GlobalHooks.DeserializedSizingConfiguration != null &&
                    GlobalHooks.DeserializedSizingConfiguration.EnvironmentalPressure != null)
                {
                    PressureA envPressure = GlobalHooks.DeserializedSizingConfiguration.EnvironmentalPressure;

                    // During deserialisation, when a configuration with an environmental pressure
                    // is available, that pressure's value and selected unit are passed along with
                    // the stored set value.
                    _setpressure.AssignPressure(setValue, setUnit, envPressure[envPressure.SelectedUnit], envPressure.SelectedUnit);
                }
                else
                {
                    // Otherwise the set pressure is written through its unit indexer and
                    // PreventChanging on it is cleared.
                    _setpressure[setUnit] = setValue;
                    _setpressure.PreventChanging = false;
                }
            }

            // These steps run after the set pressure is restored because the percent branch of
            // ConvertFrom derives Value from _setpressure. A stored percent value can then be
            // turned into Pa, and otherwise it is still kept in _percent.
            this.PreventChanging = preventChanging;
            SelectedUnit = unit;
            this[unit] = value;
        }

        #endregion
    }
}
