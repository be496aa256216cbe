/*
 * Loads flange reference data into a typed dataset and answers temperature-range and
 * maximum-pressure questions for one pressure class string and body material code. The class
 * string picks the standard. A string containing "PN" goes to the DIN tables, which use Celsius
 * and bar gauge. A string containing "#" goes to the ASME tables, which use Fahrenheit and psi
 * gauge. IsFlangeValid chains the range lookup and the pressure lookup into one check.
 */
using System;
using System.Data;
using System.Threading;
using Pelvirel.Valvestar.Core.DAL;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Core.DAL.Connections
{
	public static class FlangeGuide
	{
		/// <summary>
		/// Builds the dataset from six queries run as four pool jobs: codes for the given language,
		/// the DN list, both material lists, and both flange lists. ASME rows go straight into the
		/// returned dataset. DIN rows go into a second dataset and are merged in only after the
		/// pool is idle.
		/// </summary>
		public static FlangeGuideDataSet GetFlangeGuideDataSet(int lcid)
		{
			var daCodes = Utils.CreateApplicationDataAdapter("SELECT Code, [TEXT] FROM GetCodesForFlangeGuide WHERE LANGID = @LANGID");
			daCodes.SelectCommand.Parameters.Add(Utils.CreateApplicationParameter("@LANGID", lcid));
			var daMaterialListForAsme = Utils.CreateApplicationDataAdapter("SELECT DISTINCT Code, BODYMAT, MATERIAL_FULL_NAME from GetMaterialsAsme");
			var daMaterialListForDin = Utils.CreateApplicationDataAdapter("SELECT DISTINCT Code, BODYMAT, MATERIAL_FULL_NAME from GetMaterialsDin");
			var daFlangesDin = Utils.CreateApplicationDataAdapter("SELECT CODE, PN, BODYMAT, DN, DNOUT FROM GetFlangesDin");
			var daFlangesAsme = Utils.CreateApplicationDataAdapter("SELECT CODE, PN, BODYMAT, DN, DNOUT FROM GetFlangesAsme");
			var daDnList = Utils.CreateApplicationDataAdapter("SELECT Code, DNOUT FROM GetDnForCode");

			var dataSet = new FlangeGuideDataSet();
			// Constraints stay off while the tables are filled and merged. Restoring the saved
			// value at the end makes the DataSet check every row and throw a ConstraintException
			// if the combined data breaks a key or relation.
			var evc = dataSet.EnforceConstraints;
			dataSet.EnforceConstraints = false;

			using (var temp = new FlangeGuideDataSet())
			{
				temp.EnforceConstraints = false;
				// The constructor takes the first job, and StartWork adds the other three. Within
				// one job the ASME and DIN fills run one after the other.
				var pool = new SimpleBackWorkerPool(new BackWorkerHandler(() => Utils.DoBugSafeAction(new BackWorkerHandler(() => Utils.AdapterFill(daCodes, dataSet.CODE)))));
				pool.StartWork(new BackWorkerHandler(() => Utils.DoBugSafeAction(new BackWorkerHandler(() => Utils.AdapterFill(daDnList, dataSet.DN)))));
				pool.StartWork(new BackWorkerHandler(() =>
				{
					Utils.DoBugSafeAction(new BackWorkerHandler(() => Utils.AdapterFill(daMaterialListForAsme, dataSet.MATERIALLIST)));
					Utils.DoBugSafeAction(new BackWorkerHandler(() => Utils.AdapterFill(daMaterialListForDin, temp.MATERIALLIST)));
				}));
				pool.StartWork(new BackWorkerHandler(() =>
				{
					Utils.DoBugSafeAction(new BackWorkerHandler(() => Utils.AdapterFill(daFlangesAsme, dataSet.FLANGES)));
					Utils.DoBugSafeAction(new BackWorkerHandler(() => Utils.AdapterFill(daFlangesDin, temp.FLANGES)));
				}));
				// Polls every 7 ms until every job is done. The merges below read the temporary
				// tables, so they must not start while a worker may still be filling them.
				while (pool.IsBusy)
				{
					Thread.Sleep(7);
				}
				dataSet.MATERIALLIST.Merge(temp.MATERIALLIST);
				dataSet.FLANGES.Merge(temp.FLANGES);
			}
			dataSet.EnforceConstraints = evc;


			return dataSet;
		}

		/// <summary>
		/// "PN" is tested first, so a string containing both markers is treated as DIN. A string
		/// with neither marker gets a pair of default temperatures instead of an exception, unlike
		/// GetMaxPressure.
		/// </summary>
		public static Pair<Temperature, Temperature> GetTemperaturesRange(string pn, int bodymat)
		{
			if (pn.Contains("PN"))
			{
				return GetTemperaturesRangeForDin(pn, bodymat);
			}
			else if (pn.Contains("#"))
			{
				return GetTemperaturesRangeForAsme(pn, bodymat);
			}
			else
			{
				return new Pair<Temperature, Temperature>(new Temperature(), new Temperature());
			}
		}

		private static Pair<Temperature, Temperature> GetTemperaturesRangeForDin(string pn, int bodymat)
		{
			var pair = new Pair<Temperature, Temperature>();
			// NaN stays in place when no row comes back or a column is DB null.
			pair.First = new Temperature(double.NaN, TemperatureUnit.C);
			pair.Second = new Temperature(double.NaN, TemperatureUnit.C);
			using (var cmd = Utils.CreateApplicationCommand("SELECT T_MIN, T_MAX FROM GetTForDIN"))
			{
				cmd.Parameters.Add(Utils.CreateApplicationParameter("@PN", pn));
				cmd.Parameters.Add(Utils.CreateApplicationParameter("@BODYMAT", bodymat));
				cmd.Connection.Open();
				// SingleRow means at most the first row is read.
				using (var dr = cmd.ExecuteReader(CommandBehavior.SingleRow))
				{
					if (dr.HasRows)
					{
						dr.Read();
						try
						{
							// A non-null value that GetDouble cannot read is rethrown with the PN
							// and BODYMAT values attached, so a bad table entry can be traced.
							if (!dr[0].Equals(DBNull.Value))
							{
								pair.First = new Temperature(dr.GetDouble(0), TemperatureUnit.C);
							}
						}
						catch (Exception ex)
						{
							string message = string.Format("Error while reading T_MIN from GetForDIN! PN={0}, BODYMAT={1}", pn, bodymat);
							throw new Exception(message, ex);
						}
						try
						{
							if (!dr[1].Equals(DBNull.Value))
							{
								pair.Second = new Temperature(dr.GetDouble(1), TemperatureUnit.C);
							}
						}
						catch (Exception ex)
						{
							string message = string.Format("Error while reading T_MAX from GetForDIN! PN={0}, BODYMAT={1}", pn, bodymat);
							throw new Exception(message, ex);
						}
					}
					dr.Close();
				}
				cmd.Connection.Close();
			}
			return pair;
		}

		private static Pair<Temperature, Temperature> GetTemperaturesRangeForAsme(string pn, int bodymat)
		{
			var pair = new Pair<Temperature, Temperature>();
			// Unlike the DIN path, the fallback here is a default Temperature, not NaN.
			pair.First = new Temperature();
			pair.Second = new Temperature();
			using (var cmd = Utils.CreateApplicationCommand("SELECT T_MIN, T_MAX FROM GetTForASME"))
			{
				cmd.Parameters.Add(Utils.CreateApplicationParameter("@PN", pn));
				cmd.Parameters.Add(Utils.CreateApplicationParameter("@BODYMAT", bodymat));
				cmd.Connection.Open();
				using (var dr = cmd.ExecuteReader(CommandBehavior.SingleRow))
				{
					if (dr.HasRows)
					{
						dr.Read();
						try
						{
							if (!dr[0].Equals(DBNull.Value))
							{
								// ASME limits are stored in Fahrenheit.
								pair.First = new Temperature(dr.GetDouble(0), TemperatureUnit.F);
							}
						}
						catch (Exception ex)
						{
							string message = string.Format("Error while reading T_MIN from GetTForASME! PN={0}, BODYMAT={1}", pn, bodymat);
							throw new Exception(message, ex);
						}
						try
						{
							if (!dr[1].Equals(DBNull.Value))
							{
								pair.Second = new Temperature(dr.GetDouble(1), TemperatureUnit.F);
							}
						}
						catch (Exception ex)
						{
							string message = string.Format("Error while reading T_MAX from GetTForASME! PN={0}, BODYMAT={1}", pn, bodymat);
							throw new Exception(message, ex);
						}
					}
					dr.Close();
				}
				cmd.Connection.Close();
			}
			return pair;
		}

		/// <summary>
		/// Uses the same substring dispatch as GetTemperaturesRange, but an unknown standard throws
		/// here.
		/// </summary>
		public static Pressure GetMaxPressure(Temperature temperature, string pn, int bodymat)
		{
			if (pn.Contains("PN"))
			{
				return GetMaxPressureForDin(temperature, pn, bodymat);
			}
			else if (pn.Contains("#"))
			{
				return GetMaxPressureForAsme(temperature, pn, bodymat);
			}
			else
			{
				throw new ArgumentOutOfRangeException("PN");
			}
		}

		private static Pressure GetMaxPressureForDin(Temperature temperature, string pn, int bodymat)
		{
			// Both temperature parameters carry the same value, so the row found is the one whose
			// TFROM to TUNTIL band contains the temperature in Celsius.
			using (var cmd = Utils.CreateApplicationCommand("SELECT A, B FROM TP_DIN WHERE PN=@PN AND BODYMAT=@BODYMAT AND @TFROM >= TFROM AND @TUNTIL <= TUNTIL"))
			{
				cmd.Parameters.Add(Utils.CreateApplicationParameter("@PN", pn));
				cmd.Parameters.Add(Utils.CreateApplicationParameter("@BODYMAT", bodymat));
				cmd.Parameters.Add(Utils.CreateApplicationParameter("@TFROM", temperature[TemperatureUnit.C]));
				cmd.Parameters.Add(Utils.CreateApplicationParameter("@TUNTIL", temperature[TemperatureUnit.C]));
				cmd.Connection.Open();
				// If no band matches, a and b stay 0 and the result is 0 bar g.
				double a = 0, b = 0;
				using (var dr = cmd.ExecuteReader(CommandBehavior.SingleRow))
				{
					if (dr.HasRows)
					{
						dr.Read();
						a = dr.GetDouble(0);
						b = dr.GetDouble(1);
					}
					dr.Close();
				}
				cmd.Connection.Close();
				// The rating is linear within the band. For example, a = -0.05, b = 40 and 100 °C
				// give -5 + 40 = 35 bar g.
				double maxPressure = a * temperature[TemperatureUnit.C] + b;
				return new Pressure(maxPressure, PressureUnit.bar_g);
			}
		}

		private static Pressure GetMaxPressureForAsme(Temperature temperature, string pn, int bodymat)
		{
			// Same band lookup as the DIN path, with the temperature taken in Fahrenheit.
			using (var cmd = Utils.CreateApplicationCommand("SELECT A, B FROM TP_ASME WHERE PN=@PN AND BODYMAT=@BODYMAT AND @TFROM >= TFROM AND @TUNTIL <= TUNTIL"))
			{
				cmd.Parameters.Add(Utils.CreateApplicationParameter("@PN", pn));
				cmd.Parameters.Add(Utils.CreateApplicationParameter("@BODYMAT", bodymat));
				cmd.Parameters.Add(Utils.CreateApplicationParameter("@TFROM", temperature[TemperatureUnit.F]));
				cmd.Parameters.Add(Utils.CreateApplicationParameter("@TUNTIL", temperature[TemperatureUnit.F]));
				cmd.Connection.Open();
				double a = 0, b = 0;
				using (var dr = cmd.ExecuteReader(CommandBehavior.SingleRow))
				{
					if (dr.HasRows)
					{
						dr.Read();
						a = dr.GetDouble(0);
						b = dr.GetDouble(1);
					}
					dr.Close();
				}
				cmd.Connection.Close();
				// For example, a = -0.1, b = 300 and 200 °F give -20 + 300 = 280 psi g.
				double maxPressure = a * temperature[TemperatureUnit.F] + b;
				return new Pressure(maxPressure, PressureUnit.psi_g);
			}
		}

		public static TPDataSet GetTPDataSet(string pn, int bodymat)
		{
			// Only "PN" is tested here, so any other string, including one without "#", is treated
			// as ASME.
			var result = pn.Contains("PN") ? GetTPDataSetForDin(pn, bodymat) : GetTPDataSetForAsme(pn, bodymat);
			Utils.TuneDataset(result);
			return result;
		}

		private static TPDataSet GetTPDataSetForDin(string pn, int bodymat)
		{
			// Returns every band for the class and material so callers can show or plot the whole
			// curve.
			using (var da = Utils.CreateApplicationDataAdapter("SELECT A, B, TFROM, TUNTIL FROM TP_DIN WHERE PN=@PN AND BODYMAT=@BODYMAT"))
			{
				da.SelectCommand.Parameters.Add(Utils.CreateApplicationParameter("@PN", pn));
				da.SelectCommand.Parameters.Add(Utils.CreateApplicationParameter("@BODYMAT", bodymat));
				var result = new TPDataSet();
				Utils.TuneDataset(result);
				var evc = result.EnforceConstraints;
				Utils.AdapterFill(da, result.TP);
				result.EnforceConstraints = evc;
				return result;
			}
		}

		private static TPDataSet GetTPDataSetForAsme(string pn, int bodymat)
		{
			using (var da = Utils.CreateApplicationDataAdapter("SELECT A, B, TFROM, TUNTIL FROM TP_ASME WHERE PN=@PN AND BODYMAT=@BODYMAT"))
			{
				da.SelectCommand.Parameters.Add(Utils.CreateApplicationParameter("@PN", pn));
				da.SelectCommand.Parameters.Add(Utils.CreateApplicationParameter("@BODYMAT", bodymat));
				var result = new TPDataSet();
				Utils.TuneDataset(result);
				var evc = result.EnforceConstraints;
				Utils.AdapterFill(da, result.TP);
				result.EnforceConstraints = evc;
				return result;
			}
		}

		/// <summary>
		/// First rejects a temperature outside the stored range, then compares the pressure with
		/// the band's rated maximum. For example, with DIN limits of -10 to 300 °C, 100 °C passes
		/// the range test and 30 bar g is valid against a 35 bar g maximum. Each call runs at least
		/// one database query, and two when the temperature is in range.
		/// </summary>
		public static bool IsFlangeValid(Pressure pressure, Temperature temperature, string pn, int bodymat)
		{
			var range = GetTemperaturesRange(pn, bodymat);
			if (temperature < range.First || temperature > range.Second)
			{
				return false;
			}
			var maxPressure = GetMaxPressure(temperature, pn, bodymat);
			return pressure <= maxPressure;
		}
	}
}
