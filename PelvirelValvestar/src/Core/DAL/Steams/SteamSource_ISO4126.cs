/*
 * Looks up steam properties (saturation temperature, k, C and specific volume) from two database
 * tables and linearly interpolates between the nearest tabulated points. The saturated methods
 * take only a pressure: they find the tabulated pressures just below and just above it, read one
 * column at both, and interpolate in bar_a. The superheated methods interpolate over both pressure
 * and temperature. They read four grid corners, and where a low-temperature corner has no row they
 * use the saturated value and the saturation temperature instead. Each computed value is stored in
 * a static dictionary keyed by its inputs, so a repeated input is answered without a database
 * query. Inputs that are NaN or rejected by the pressure rule return NaN or a default-constructed
 * unit value and are not stored.
 */
using System;
using System.Data.Common;
using System.Collections.Generic;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Mediums;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Rules;

namespace Pelvirel.Valvestar.Core.DAL.Steams
{
    public static class SteamSourceISO4126
    {
        /// <summary>
        /// Saturated-state results keyed by the caller's Pressure object. A later call only hits
        /// the cache when its Pressure compares equal to a stored key under Pressure's own
        /// equality. Entries are added once and never removed.
        /// </summary>
        private static readonly Dictionary<Pressure, Temperature> _saturatedTemperature = new Dictionary<Pressure, Temperature>();
        private static readonly Dictionary<Pressure, double> _saturatedk = new Dictionary<Pressure, double>();
        private static readonly Dictionary<Pressure, double> _saturatedC = new Dictionary<Pressure, double>();
        private static readonly Dictionary<Pressure, SpecificVolume> _saturatedv = new Dictionary<Pressure, SpecificVolume>();
        /// <summary>
        /// Superheated-state results keyed by the pressure/temperature pair. A stored value can be
        /// NaN when interpolation could not produce a number, and that NaN is returned on later
        /// hits.
        /// </summary>
        private static readonly Dictionary<Pair<Pressure, Temperature>, double> _superheatedk = new Dictionary<Pair<Pressure, Temperature>, double>();
        private static readonly Dictionary<Pair<Pressure, Temperature>, double> _superheatedC = new Dictionary<Pair<Pressure, Temperature>, double>();
        private static readonly Dictionary<Pair<Pressure, Temperature>, SpecificVolume> _superheatedv = new Dictionary<Pair<Pressure, Temperature>, SpecificVolume>();

        /// <summary>
        /// Low is the largest tabulated pressure at or below value and High is the smallest at or
        /// above it. For example, with rows at 10 and 12 bar, a value of 11 gives (10, 12), and an
        /// exact match of 10 gives (10, 10). Both casts expect a row on each side of value.
        /// </summary>
        private static Range<double> GetPressureRange(double value)
        {
            DbCommand cmdMax = Utils.CreateApplicationCommand("SELECT MAX(Pressure) FROM KTablePressure4126 Where Pressure <= @P1");
            DbCommand cmdMin = Utils.CreateApplicationCommand("SELECT MIN(Pressure) FROM KTablePressure4126 Where Pressure >= @P1");
            cmdMax.Parameters.Add(Utils.CreateApplicationParameter("@P1", value));
            cmdMin.Parameters.Add(Utils.CreateApplicationParameter("@P1", value));
            cmdMax.Connection.Open();
            cmdMin.Connection.Open();
            var low = (double)cmdMax.ExecuteScalar();
            var high = (double)cmdMin.ExecuteScalar();
            cmdMax.Connection.Close();
            cmdMin.Connection.Close();
            return new Range<double>(low, high);
        }
        /// <summary>
        /// Brackets value among all temperatures in the superheated table, across every pressure
        /// rather than at one pressure. When no tabulated temperature is at or below value, MAX
        /// returns DBNull and Low becomes NaN, which callers replace with the saturation
        /// temperature.
        /// </summary>
        private static Range<double> GetTemperatureRange(double value)
        {
            DbCommand cmdMax = Utils.CreateApplicationCommand("SELECT MAX(Temperature) FROM KTableValues4126 Where Temperature <= @P1");
            DbCommand cmdMin = Utils.CreateApplicationCommand("SELECT MIN(Temperature) FROM KTableValues4126 Where Temperature >= @P1");
            cmdMax.Parameters.Add(Utils.CreateApplicationParameter("@P1", value));
            cmdMin.Parameters.Add(Utils.CreateApplicationParameter("@P1", value));
            cmdMax.Connection.Open();
            cmdMin.Connection.Open();
            object val = cmdMax.ExecuteScalar();
            var low = val is DBNull ? double.NaN : (double)val;
            var high = (double)cmdMin.ExecuteScalar();
            cmdMax.Connection.Close();
            cmdMin.Connection.Close();
            return new Range<double>(low, high);
        }
        /// <summary>
        /// Returns the saturation temperature for a pressure, interpolated between the two
        /// bracketing rows of the pressure table.
        /// </summary>
        public static Temperature GetSaturatedTemperature(Pressure pressure)
        {
            // The NaN test reads the pressure in its own selected unit, while the lookup below
            // always works in bar_a.
            if (double.IsNaN(pressure[pressure.SelectedUnit]))
                return new Temperature();
            var ISO4126SteamPressureRule = new ISO4126SteamPressureRule();
            // A pressure rejected by the rule returns a default Temperature and is not cached, so
            // the rule runs again on every call with that pressure.
            if (!ISO4126SteamPressureRule.Validate(pressure)) return new Temperature();
            if (!_saturatedTemperature.ContainsKey(pressure))
            {
                var ranges = GetPressureRange(pressure["bar_a"]);
                var cmd = Utils.CreateApplicationCommand("SELECT Temperature FROM KTablePressure4126 WHERE PRESSURE=@PRESSURE");
                cmd.Parameters.Add(Utils.CreateApplicationParameter("@PRESSURE"));
                cmd.Connection.Open();
                // When the pressure is exactly tabulated, Low equals High. Both queries then read
                // the same row, and GetLinearValue returns x1 unchanged.
                cmd.Parameters["@PRESSURE"].Value = ranges.Low;
                var x1 = (double)cmd.ExecuteScalar();
                cmd.Parameters["@PRESSURE"].Value = ranges.High;
                var x2 = (double)cmd.ExecuteScalar();
                cmd.Connection.Close();
                // Example: rows 10 bar at 180 and 12 bar at 188, with input 11 bar_a, give 180 + 8
                // × (1/2) = 184, stored as degrees C.
                _saturatedTemperature.Add(pressure, new Temperature(GetLinearValue(ranges.Low, ranges.High, x1, x2, pressure["bar_a"]), "C"));
            }
            return _saturatedTemperature[pressure];
        }
        /// <summary>
        /// Same bracketing and interpolation as GetSaturatedTemperature, applied to the k column.
        /// Rejected or NaN pressures give NaN.
        /// </summary>
        public static double GetSaturatedk(Pressure pressure)
        {
            if (double.IsNaN(pressure[pressure.SelectedUnit]))
                return double.NaN;
            var ISO4126SteamPressureRule = new ISO4126SteamPressureRule();
            if (!ISO4126SteamPressureRule.Validate(pressure)) return double.NaN;
            if (!_saturatedk.ContainsKey(pressure))
            {
                var ranges = GetPressureRange(pressure["bar_a"]);
                var cmd = Utils.CreateApplicationCommand("SELECT k FROM KTablePressure4126 WHERE PRESSURE=@PRESSURE");
                cmd.Parameters.Add(Utils.CreateApplicationParameter("@PRESSURE"));
                cmd.Connection.Open();
                cmd.Parameters["@PRESSURE"].Value = ranges.Low;
                var x1 = (double)cmd.ExecuteScalar();
                cmd.Parameters["@PRESSURE"].Value = ranges.High;
                var x2 = (double)cmd.ExecuteScalar();
                cmd.Connection.Close();
                _saturatedk.Add(pressure, GetLinearValue(ranges.Low, ranges.High, x1, x2, pressure["bar_a"]));
            }
            return _saturatedk[pressure];
        }
        /// <summary>
        /// Same pattern as GetSaturatedk, reading the C column of the pressure table.
        /// </summary>
        public static double GetSaturatedC(Pressure pressure)
        {
            if (double.IsNaN(pressure[pressure.SelectedUnit]))
                return double.NaN;
            var ISO4126SteamPressureRule = new ISO4126SteamPressureRule();
            if (!ISO4126SteamPressureRule.Validate(pressure)) return double.NaN;
            if (!_saturatedC.ContainsKey(pressure))
            {
                var ranges = GetPressureRange(pressure["bar_a"]);
                var cmd = Utils.CreateApplicationCommand("SELECT C FROM KTablePressure4126 WHERE PRESSURE=@PRESSURE");
                cmd.Parameters.Add(Utils.CreateApplicationParameter("@PRESSURE"));
                cmd.Connection.Open();
                cmd.Parameters["@PRESSURE"].Value = ranges.Low;
                var x1 = (double)cmd.ExecuteScalar();
                cmd.Parameters["@PRESSURE"].Value = ranges.High;
                var x2 = (double)cmd.ExecuteScalar();
                cmd.Connection.Close();
                _saturatedC.Add(pressure, GetLinearValue(ranges.Low, ranges.High, x1, x2, pressure["bar_a"]));
            }
            return _saturatedC[pressure];
        }
        /// <summary>
        /// Same pattern, reading the v column. The interpolated number is wrapped as m3_kg.
        /// </summary>
        public static SpecificVolume GetSaturatedv(Pressure pressure)
        {
            if (double.IsNaN(pressure[pressure.SelectedUnit]))
                return new SpecificVolume();
            var ISO4126SteamPressureRule = new ISO4126SteamPressureRule();
            if (!ISO4126SteamPressureRule.Validate(pressure)) return new SpecificVolume();
            if (!_saturatedv.ContainsKey(pressure))
            {
                var ranges = GetPressureRange(pressure["bar_a"]);
                var cmd = Utils.CreateApplicationCommand("SELECT v FROM KTablePressure4126 WHERE PRESSURE=@PRESSURE");
                cmd.Parameters.Add(Utils.CreateApplicationParameter("@PRESSURE"));
                cmd.Connection.Open();
                cmd.Parameters["@PRESSURE"].Value = ranges.Low;
                var x1 = (double)cmd.ExecuteScalar();
                cmd.Parameters["@PRESSURE"].Value = ranges.High;
                var x2 = (double)cmd.ExecuteScalar();
                cmd.Connection.Close();
                _saturatedv.Add(pressure, new SpecificVolume(GetLinearValue(ranges.Low, ranges.High, x1, x2, pressure["bar_a"]), "m3_kg"));
            }
            return _saturatedv[pressure];
        }

        /// <summary>
        /// Interpolates k over pressure and temperature from the superheated table. It first
        /// interpolates along temperature at the lower and at the upper bracketing pressure, then
        /// interpolates those two results along pressure.
        /// </summary>
        public static double Getk(Pressure pressure, Temperature temperature)
        {
            if (double.IsNaN(pressure[pressure.SelectedUnit]) || double.IsNaN(temperature[temperature.SelectedUnit]))
                return double.NaN;
            var ISO4126SteamPressureRule = new ISO4126SteamPressureRule();
            if (!ISO4126SteamPressureRule.Validate(pressure)) return double.NaN;
            // Only states between the saturation temperature at this pressure and the superheated
            // maximum are accepted. Anything else returns NaN before any cache lookup.
            if (temperature < GetSaturatedTemperature(pressure) || temperature > Steam.ISO4126SuperheatedSteamMaxTemperature )
                return double.NaN;
            var pair = new Pair<Pressure, Temperature>(pressure, temperature);
            if (!_superheatedk.ContainsKey(pair))
            {
                var pressureRanges = GetPressureRange(pressure["bar_a"]);
                var temperatureRanges = GetTemperatureRange(temperature["C"]);
                // When the input lies below every tabulated temperature, the lower temperature
                // bound becomes the saturation temperature at the caller's pressure, so the
                // interpolation starts at the saturation curve.
                if (double.IsNaN(temperatureRanges.Low))
                    temperatureRanges = new Range<double>(GetSaturatedTemperature(pressure)["C"], temperatureRanges.High);
                var cmd = Utils.CreateApplicationCommand("SELECT k FROM KTableValues4126 WHERE PRESSURE=@PRESSURE AND TEMPERATURE=@TEMPERATURE");
                cmd.Parameters.Add(Utils.CreateApplicationParameter("@PRESSURE"));
                cmd.Parameters.Add(Utils.CreateApplicationParameter("@TEMPERATURE"));
                cmd.Connection.Open();
                cmd.Parameters["@PRESSURE"].Value = pressureRanges.Low;
                cmd.Parameters["@TEMPERATURE"].Value = temperatureRanges.Low;
                object val = cmd.ExecuteScalar();
                // The (low pressure, low temperature) corner can be missing, for example when that
                // temperature is below saturation at that pressure. A null or DBNull result is
                // turned into NaN so the fallback below can detect it.
                double xk11 = val == null || val.GetType().Equals(typeof(System.DBNull)) ? double.NaN : (double)val;
                var t1 = temperatureRanges.Low;
                var t2 = temperatureRanges.High;
                // The missing corner is replaced by the saturated k at the lower bracketing
                // pressure. t1 moves to that pressure's saturation temperature, so the first point
                // lies on the saturation curve.
                if (double.IsNaN(xk11))
                {
                    xk11 = GetSaturatedk(new Pressure(pressureRanges.Low, "bar_a", pressure.GetEnvPressure()));
                    t1 = GetSaturatedTemperature(new Pressure(pressureRanges.Low, "bar_a", pressure.GetEnvPressure()))["C"];
                }
                cmd.Parameters["@PRESSURE"].Value = pressureRanges.Low;
                cmd.Parameters["@TEMPERATURE"].Value = temperatureRanges.High;
                // The high-temperature corner is cast directly, so a row must exist at the lower
                // pressure and the upper temperature.
                var xk12 = (double)cmd.ExecuteScalar();
                // yk1 is k at the lower bracketing pressure, interpolated in degrees C between t1
                // and t2.
                var yk1 = GetLinearValue(t1, t2, xk11, xk12, temperature["C"]);
                cmd.Parameters["@PRESSURE"].Value = pressureRanges.High;
                cmd.Parameters["@TEMPERATURE"].Value = temperatureRanges.Low;
                val = cmd.ExecuteScalar();
                // The same missing-corner check, repeated at the upper bracketing pressure.
                xk11 = val == null || val.GetType().Equals(typeof(System.DBNull)) ? double.NaN : (double)val;
                if (double.IsNaN(xk11))
                {
                    xk11 = GetSaturatedk(new Pressure(pressureRanges.High, "bar_a", pressure.GetEnvPressure()));
                    t1 = GetSaturatedTemperature(new Pressure(pressureRanges.High, "bar_a", pressure.GetEnvPressure()))["C"];
                }
                cmd.Parameters["@PRESSURE"].Value = pressureRanges.High;
                cmd.Parameters["@TEMPERATURE"].Value = temperatureRanges.High;
                xk12 = (double)cmd.ExecuteScalar();
                // yk2 is k at the upper bracketing pressure, interpolated in temperature as for
                // yk1.
                var yk2 = GetLinearValue(t1, t2, xk11, xk12, temperature["C"]);
                // If only the upper-pressure side came out NaN, the lower-pressure value is used
                // on its own. Otherwise the two are interpolated in bar_a, e.g. pressures 10 and
                // 12, yk1 1.30, yk2 1.28 and input 11 give 1.29.
                var result = double.IsNaN(yk2) && !double.IsNaN(yk1) ? yk1 : GetLinearValue(pressureRanges.Low, pressureRanges.High, yk1, yk2, pressure["bar_a"]);
                cmd.Connection.Close();
                _superheatedk.Add(pair, result);
            }
            return _superheatedk[pair];
        }
        /// <summary>
        /// Same corner reads, saturated fallback and two-stage interpolation as Getk, applied to
        /// the C column. The fallback corner uses GetSaturatedC.
        /// </summary>
        public static double GetC(Pressure pressure, Temperature temperature)
        {
            if (double.IsNaN(pressure[pressure.SelectedUnit]) || double.IsNaN(temperature[temperature.SelectedUnit]))
                return double.NaN;
            var ISO4126SteamPressureRule = new ISO4126SteamPressureRule();
            if (!ISO4126SteamPressureRule.Validate(pressure)) return double.NaN;
            if (temperature < GetSaturatedTemperature(pressure) || temperature > Steam.ISO4126SuperheatedSteamMaxTemperature)
                return double.NaN;
            var pair = new Pair<Pressure, Temperature>(pressure, temperature);
            if (!_superheatedC.ContainsKey(pair))
            {
                var pressureRanges = GetPressureRange(pressure["bar_a"]);
                var temperatureRanges = GetTemperatureRange(temperature["C"]);
                if (double.IsNaN(temperatureRanges.Low))
                    temperatureRanges = new Range<double>(GetSaturatedTemperature(pressure)["C"], temperatureRanges.High);
                var cmd = Utils.CreateApplicationCommand("SELECT C FROM KTableValues4126 WHERE PRESSURE=@PRESSURE AND TEMPERATURE=@TEMPERATURE");
                cmd.Parameters.Add(Utils.CreateApplicationParameter("@PRESSURE"));
                cmd.Parameters.Add(Utils.CreateApplicationParameter("@TEMPERATURE"));
                cmd.Connection.Open();
                cmd.Parameters["@PRESSURE"].Value = pressureRanges.Low;
                cmd.Parameters["@TEMPERATURE"].Value = temperatureRanges.Low;
                object val = cmd.ExecuteScalar();
                double xk11 = val == null || val.GetType().Equals(typeof(System.DBNull)) ? double.NaN : (double)val;
                var t1 = temperatureRanges.Low;
                var t2 = temperatureRanges.High;
                if (double.IsNaN(xk11))
                {
                    xk11 = GetSaturatedC(new Pressure(pressureRanges.Low, "bar_a", pressure.GetEnvPressure()));
                    t1 = GetSaturatedTemperature(new Pressure(pressureRanges.Low, "bar_a", pressure.GetEnvPressure()))["C"];
                }
                cmd.Parameters["@PRESSURE"].Value = pressureRanges.Low;
                cmd.Parameters["@TEMPERATURE"].Value = temperatureRanges.High;
                var xk12 = (double)cmd.ExecuteScalar();
                var yk1 = GetLinearValue(t1, t2, xk11, xk12, temperature["C"]);
                cmd.Parameters["@PRESSURE"].Value = pressureRanges.High;
                cmd.Parameters["@TEMPERATURE"].Value = temperatureRanges.Low;
                val = cmd.ExecuteScalar();
                xk11 = val == null || val.GetType().Equals(typeof(System.DBNull)) ? double.NaN : (double)val;
                if (double.IsNaN(xk11))
                {
                    xk11 = GetSaturatedC(new Pressure(pressureRanges.High, "bar_a", pressure.GetEnvPressure()));
                    t1 = GetSaturatedTemperature(new Pressure(pressureRanges.High, "bar_a", pressure.GetEnvPressure()))["C"];
                }
                cmd.Parameters["@PRESSURE"].Value = pressureRanges.High;
                cmd.Parameters["@TEMPERATURE"].Value = temperatureRanges.High;
                xk12 = (double)cmd.ExecuteScalar();
                var yk2 = GetLinearValue(t1, t2, xk11, xk12, temperature["C"]);
                // The lower-pressure result stands alone when only the upper one is NaN. Otherwise
                // it is interpolated in pressure exactly as in Getk.
                var result = double.IsNaN(yk2) && !double.IsNaN(yk1) ? yk1 : GetLinearValue(pressureRanges.Low, pressureRanges.High, yk1, yk2, pressure["bar_a"]);
                cmd.Connection.Close();
                _superheatedC.Add(pair, result);
            }
            return _superheatedC[pair];
        }
        /// <summary>
        /// Same two-stage interpolation as Getk, applied to the v column. The result is wrapped as
        /// a SpecificVolume in m3_kg, and invalid input yields a default SpecificVolume.
        /// </summary>
        public static SpecificVolume Getv(Pressure pressure, Temperature temperature)
        {
            if (double.IsNaN(pressure[pressure.SelectedUnit]) || double.IsNaN(temperature[temperature.SelectedUnit]))
                return new SpecificVolume();
            var ISO4126SteamPressureRule = new ISO4126SteamPressureRule();
            if (!ISO4126SteamPressureRule.Validate(pressure)) return new SpecificVolume();
            if (temperature < GetSaturatedTemperature(pressure) || temperature > Steam.ISO4126SuperheatedSteamMaxTemperature )
                return new SpecificVolume();
            var pair = new Pair<Pressure, Temperature>(pressure, temperature);
            if (!_superheatedv.ContainsKey(pair))
            {
                var pressureRanges = GetPressureRange(pressure["bar_a"]);
                var temperatureRanges = GetTemperatureRange(temperature["C"]);
                if (double.IsNaN(temperatureRanges.Low))
                    temperatureRanges = new Range<double>(GetSaturatedTemperature(pressure)["C"], temperatureRanges.High);
                var cmd = Utils.CreateApplicationCommand("SELECT v FROM KTableValues4126 WHERE PRESSURE=@PRESSURE AND TEMPERATURE=@TEMPERATURE");
                cmd.Parameters.Add(Utils.CreateApplicationParameter("@PRESSURE"));
                cmd.Parameters.Add(Utils.CreateApplicationParameter("@TEMPERATURE"));
                cmd.Connection.Open();
                cmd.Parameters["@PRESSURE"].Value = pressureRanges.Low;
                cmd.Parameters["@TEMPERATURE"].Value = temperatureRanges.Low;
                object val = cmd.ExecuteScalar();
                double xk11 = val == null || val.GetType().Equals(typeof(System.DBNull)) ? double.NaN : (double)val;
                var t1 = temperatureRanges.Low;
                var t2 = temperatureRanges.High;
                if (double.IsNaN(xk11))
                {
                    // The saturated fallback is read back in m3_kg so it shares units with the
                    // tabulated v values.
                    xk11 = GetSaturatedv(new Pressure(pressureRanges.Low, "bar_a", pressure.GetEnvPressure()))["m3_kg"];
                    t1 = GetSaturatedTemperature(new Pressure(pressureRanges.Low, "bar_a", pressure.GetEnvPressure()))["C"];
                }
                cmd.Parameters["@PRESSURE"].Value = pressureRanges.Low;
                cmd.Parameters["@TEMPERATURE"].Value = temperatureRanges.High;
                var xk12 = (double)cmd.ExecuteScalar();
                var yk1 = GetLinearValue(t1, t2, xk11, xk12, temperature["C"]);
                cmd.Parameters["@PRESSURE"].Value = pressureRanges.High;
                cmd.Parameters["@TEMPERATURE"].Value = temperatureRanges.Low;
                val = cmd.ExecuteScalar();
                xk11 = val == null || val.GetType().Equals(typeof(System.DBNull)) ? double.NaN : (double)val;
                if (double.IsNaN(xk11))
                {
                    xk11 = GetSaturatedv(new Pressure(pressureRanges.High, "bar_a", pressure.GetEnvPressure()))["m3_kg"];
                    t1 = GetSaturatedTemperature(new Pressure(pressureRanges.High, "bar_a", pressure.GetEnvPressure()))["C"];
                }
                cmd.Parameters["@PRESSURE"].Value = pressureRanges.High;
                cmd.Parameters["@TEMPERATURE"].Value = temperatureRanges.High;
                xk12 = (double)cmd.ExecuteScalar();
                var yk2 = GetLinearValue(t1, t2, xk11, xk12, temperature["C"]);
                // The chosen number is a plain double here. It becomes a SpecificVolume in m3_kg
                // only when it is cached.
                var result = double.IsNaN(yk2) && !double.IsNaN(yk1) ? yk1 : GetLinearValue(pressureRanges.Low, pressureRanges.High, yk1, yk2, pressure["bar_a"]);
                cmd.Connection.Close();
                _superheatedv.Add(pair, new SpecificVolume(result, "m3_kg"));
            }
            return _superheatedv[pair];
        }

        /// <summary>
        /// Evaluates the straight line through (x1, y1) and (x2, y2) at x. Example: x1 10, x2 12,
        /// y1 180, y2 188 and x 11 give 180 + 8 × 1/2 = 184. An x outside [x1, x2] is extrapolated
        /// along the same line, and a NaN y value makes the result NaN.
        /// </summary>
        private static double GetLinearValue(double x1, double x2, double y1, double y2, double x)
        {
            // Equal endpoints, as judged by Utils.IsEquals, would make the division below zero, so
            // the first y value is returned instead. This is the case where the input sits exactly
            // on a tabulated point.
            if (Utils.IsEquals(x1, x2))
                return y1;
            return y1 + (y2 - y1) * (x - x1) / (x2 - x1);
        }
    }

    #region Structs
    /// <summary>
    /// Immutable pair of bounds used to carry bracketing table values. Nothing enforces Low ≤ High,
    /// and GetTemperatureRange can store NaN in Low.
    /// </summary>
    internal struct Range<T>
    {
        private readonly T _low;
        private readonly T _high;
        public Range(T low, T high)
        {
            _low = low;
            _high = high;
        }
        public T Low
        { get { return _low; } }
        public T High
        { get { return _high; } }
    } 
    #endregion
}
