/*
 * Flanged end connection. It adds flange dimensions, a screw count, a facing, a PN, a standard
 * Code, and a temperature–pressure table with a temperature range for the chosen PN and body
 * material. GetDefaultConnection loads defaults for one side of the valve, pads empty tables so
 * their first row can be read, wraps any failure in an exception naming the material, and passes
 * the values to Create. Create also asks FlangeGuide for the temperature range and TP table.
 * GetMaxPressure computes a linear rating from the TP band that contains a temperature, and
 * IsValid checks a pressure and temperature pair against the range and that rating.
 */
using System;
using System.IO;
using Pelvirel.Valvestar.Core.DAL.Connections;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.Sizings;

namespace Pelvirel.Valvestar.Core.Valves.Connections 
{
	[Serializable()]
	public sealed class FlangedConnection : Connection 
    {
		private PN _pn;

		private double _D2;

		private double _D4;

		private double _K;

		private double _D;

		private double _S1;

		private double _S2;

		private int _screws;

		private string _facing;

		private Code _code;

		/// <summary>
		/// Temperature–pressure rating table. Each TP row holds a band from TFROM to TUNTIL and the
		/// coefficients A and B.
		/// </summary>
		private TPDataSet _TP;

		/// <summary>
		/// Bounds used by IsValid. Both come from FlangeGuide for the PN and body material.
		/// </summary>
		private Temperature _minTemperature;

		private Temperature _maxTemperature;

        public event EventHandler FacingChanged = delegate { };
        private void OnFacingChanged()
        {
            Utils.SafeCall(FacingChanged, this, System.EventArgs.Empty);
        }

		/// <summary>
		/// Only the getter is overridden, so it always returns Flanged. The inherited setter still
		/// stores a value that this getter ignores.
		/// </summary>
		public override ValveConnection ConnectionType
        {
            get { return ValveConnection.Flanged; }
		}

        /// <summary>
        /// The Code takes this connection's current ParentValve when assigned, so the value must
        /// not be null.
        /// </summary>
        public Code Code {
			get 
            {
				return _code;
			}
			set 
            {
				_code = value;
				_code.ParentValve = ParentValve;
			}
		}

        public PN PN {
			get 
            {
				return _pn;
			}
			set 
            {
				_pn = value;
				_pn.ParentValve = ParentValve;
			}
		}

		public double D2 
        {
			get 
            {
				return _D2;
			}
			set 
            {
				_D2 = value;
			}
		}

		public double D4 
        {
			get 
            {
				return _D4;
			}
			set 
            {
				_D4 = value;
			}
		}

		public double K 
        {
			get 
            {
				return _K;
			}
			set 
            {
				_K = value;
			}
		}

		public double D 
        {
			get 
            {
				return _D;
			}
			set 
            {
				_D = value;
			}
		}

		public double S1 
        {
			get 
            {
				return _S1;
			}
			set 
            {
				_S1 = value;
			}
		}

		public double S2 
        {
			get 
            {
				return _S2;
			}
			set 
            {
				_S2 = value;
			}
		}

		public int Screws 
        {
			get 
            {
				return _screws;
			}
			set 
            {
				_screws = value;
			}
		}

		public string Facing 
        {
			get 
            {
				return _facing;
			}
			set 
            {
				_facing = value;
                OnFacingChanged();
                OnChanged();
			}
		}

		public TPDataSet TP 
        {
			get 
            {
				return _TP;
			}
			set 
            {
                Utils.TuneDataset(value);
				_TP = value;
			}
		}

		public Temperature MinTemperature 
        {
			get 
            {
				return _minTemperature;
			}
			set 
            {
				_minTemperature = value;
			}
		}

		public Temperature MaxTemperature 
        {
			get 
            {
				return _maxTemperature;
			}
			set 
            {
				_maxTemperature = value;
			}
		}

		/// <summary>
		/// Chooses the unit system from the PN text: "PN" ratings use °C and bar g, and "#" ratings
		/// use °F and psi g. The rating is A times the temperature plus B from the single matching
		/// band. An empty Pressure is returned when the TP table has no rows, the PN text has
		/// neither marker, the temperature is NaN or infinite, or not exactly one band matches.
		/// </summary>
		public Pressure GetMaxPressure(Temperature temperature) 
        {
			double num = double.NaN;
			if (TP.TP.Count > 0) 
            {
				TPDataSet.TPRow[] item;
				// "PN" is tested before "#", so text containing both takes the metric path.
				if (PN.Value.Contains("PN")) 
                {
					num = temperature[TemperatureUnit.C];
					if (!Double.IsNaN(num) && !Double.IsInfinity(num)) 
                    {
						// The filter is exclusive at TFROM and inclusive at TUNTIL, so a
						// temperature on a shared boundary belongs to the lower band. The number
						// is written into the filter through Utils.GetStringFromDoubleForAccess.
						item = (TPDataSet.TPRow[])(TP.TP.Select(string.Format("TFROM < {0} AND TUNTIL >= {0}", Utils.GetStringFromDoubleForAccess(num))));
					} 
                    else 
                    {
						item = null;
					}
					// Exactly one band must match; none, or overlapping bands, give an empty
					// Pressure. Example: 150 °C in a band from 100 to 200 with A = -0.05 and B =
					// 16 gives 16 - 7.5 = 8.5 bar g.
					if (item != null && item.Length == 1) 
                    {
						num = (item[0].A * temperature[TemperatureUnit.C] + item[0].B);
						return new Pressure(num, PressureUnit.bar_g);
					}
					return new Pressure();
				}
				if (PN.Value.Contains("#")) 
                {
					num = temperature[TemperatureUnit.F];
					if (!Double.IsNaN(num) && !Double.IsInfinity(num)) 
                    {
						item = (TPDataSet.TPRow[])(TP.TP.Select(string.Format("TFROM < {0} AND TUNTIL >= {0}", Utils.GetStringFromDoubleForAccess(num))));
					} 
                    else 
                    {
						item = null;
					}
					if (item != null && item.Length == 1) 
                    {
						num = (item[0].A * temperature[TemperatureUnit.F] + item[0].B);
						return new Pressure(num, PressureUnit.psi_g);
					}
					return new Pressure();
				}
			}
			// Reached when the TP table is empty or the PN text contains neither marker.
			return new Pressure();
		}

		/// <summary>
		/// A NaN temperature returns true without checking the range or the pressure.
		/// </summary>
		public bool IsValid(Pressure pressure, Temperature temperature) 
        {
			if (!temperature.IsNaN) 
            {
				// The bounds are inclusive: a temperature equal to MinTemperature or
				// MaxTemperature passes this check.
				if (temperature < MinTemperature || temperature > MaxTemperature) 
                {
					return false;
				}
				Pressure maxPressure = GetMaxPressure(temperature);
				// A NaN rating counts as invalid, as does a pressure above it. A pressure equal to
				// the rating is accepted.
				if (maxPressure.IsNaN || pressure > maxPressure) 
                {
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Builds through the base Create, which widens the int dnDIN to double, then sets the
		/// flange data. The PN text and bodymat select the temperature range and TP table from
		/// FlangeGuide. Facing goes through its property, so FacingChanged fires, but no parent
		/// exists yet.
		/// </summary>
		public static FlangedConnection Create(double a, double b, double c, double h, string codeInlet, string codeOutlet, int dnDIN, string dnAsme, string  dnDisplay, string pn, int codeId, int codeTextId, double d2, double d4, double k, double d, int screws, string facing, int bodymat, double s1, double s2) 
        {
            FlangedConnection fc = Connection.Create<FlangedConnection>(a, b, c, h, codeInlet, codeOutlet, dnDIN, dnAsme, dnDisplay);
			fc.PN = PN.Create(pn);
            fc.Code = Code.Create(codeId, codeTextId);
            fc.D2 = d2;
            fc.D4 = d4;

            fc.D = d;
            fc.K = k;
            fc.Screws = screws;
            fc.Facing = facing;

			Pair<Temperature, Temperature> minmaxTemp = FlangeGuide.GetTemperaturesRange(pn, bodymat);
			fc.MinTemperature = minmaxTemp.First;
			fc.MaxTemperature = minmaxTemp.Second;
			fc.TP = FlangeGuide.GetTPDataSet(pn, bodymat);

			// Stored in the base field; the overridden getter returns Flanged regardless.
			fc.ConnectionType = ValveConnection.Flanged;

            fc.S1 = s1;
            fc.S2 = s2;

			return fc;
		}

		/// <summary>
		/// Reads the first row of each flange table for one side and passes the values to Create. C
		/// and dnAsme are never read and pass as 0 and empty. An unrecognized side reaches Create
		/// with every default, including an empty pn.
		/// </summary>
		public static FlangedConnection GetDefaultConnection(string material, ConnectionInletOutletType inletOtlet, int bodymat, int dnValue) 
        {
			double a = 0, b = 0, c = 0, h = 0; //main params
			double d2 = 0, d4 = 0, k = 0, d = 0; //flange description
			// S1 and S2 default to NaN rather than 0, so the side that does not read one of them,
			// or a null column, leaves NaN.
			double s1 = double.NaN, s2 = double.NaN;
			int codeID = 0, dnDIN = 0, pipesID = 0, screws = 0;
			string codeInlet = "", codeOutlet = "", dnAsme = "", dnDisplay = "", facing = "", pn = "";
			DataSetConnections dtConnections = new DataSetConnections();
			DAL.Connections.Connections.FillFlangeConnectionsWithDefaults(dtConnections, material, inletOtlet, dnValue);
            if (inletOtlet == ConnectionInletOutletType.Inlet) 
            {
                try
                {
                    // Each empty table gets one placeholder row so the [0] reads below cannot
                    // fail. The DN placeholder is built from dnValue and the material.
                    if (dtConnections.FlangeInletCalculationFields.Count == 0)
                    {
                        dtConnections.FlangeInletCalculationFields.AddFlangeInletCalculationFieldsRow(double.NaN, double.NaN, double.NaN, double.NaN, 0, 0, "", "", double.NaN, double.NaN, double.NaN);
                    }

                    if (dtConnections.DNsForFlangeInlet.Count == 0)
                    {
                        dtConnections.DNsForFlangeInlet.AddDNsForFlangeInletRow(dnValue, material, dnValue.ToString(), dnValue, dnValue.ToString(), "");
                    }

                    if (dtConnections.FlangeInletStandards.Count == 0)
                    {
                        dtConnections.FlangeInletStandards.AddFlangeInletStandardsRow(0, "", 0, 0);
                    }

                    if (dtConnections.FacingsForFlangeInlet.Count == 0)
                    {
                        dtConnections.FacingsForFlangeInlet.AddFacingsForFlangeInletRow("", "", "");
                    }

                    a = dtConnections.FlangeInletCalculationFields[0].A;
                    h = dtConnections.FlangeInletCalculationFields[0].H;

                    // Reading a null column of a typed row throws, so S1 is checked with IsS1Null
                    // first and becomes NaN when missing.
                    s1 = dtConnections.FlangeInletCalculationFields[0].IsS1Null() ? double.NaN : dtConnections.FlangeInletCalculationFields[0].S1;

                    codeInlet = dtConnections.FlangeInletCalculationFields[0].CODEINLET;
                    codeOutlet = dtConnections.FlangeInletCalculationFields[0].CODEOUTLET;
                    dnDIN = dtConnections.DNsForFlangeInlet[0].DN_DEFAULT;
                    dnDisplay = dtConnections.DNsForFlangeInlet[0].DNOUT_DEFAULT;
                    // The default PN comes from the DN row, not from a separate PN table.
                    pn = dtConnections.DNsForFlangeInlet[0].PN_DEFAULT;

                    // CODE_DEFAULT names a standards row. Its TEXTID becomes the Code's text id,
                    // and pipesID stays 0 if no row has that CODE.
                    codeID = dtConnections.FlangeInletStandards[0].CODE_DEFAULT;
                    foreach (DataSetConnections.FlangeInletStandardsRow flangeInletStandard in dtConnections.FlangeInletStandards)
                    {
                        if (flangeInletStandard.CODE == codeID)
                        {
                            pipesID = flangeInletStandard.TEXTID;
                            break;
                        }
                    }
                    d2 = dtConnections.FlangeInletCalculationFields[0].D2;
                    d4 = dtConnections.FlangeInletCalculationFields[0].D4;
                    k = dtConnections.FlangeInletCalculationFields[0].K;
                    d = dtConnections.FlangeInletCalculationFields[0].D;
                    screws = dtConnections.FlangeInletCalculationFields[0].SCREWS;
                    facing = dtConnections.FacingsForFlangeInlet[0].FACINGDEFAULT;
                }
                catch (Exception ex)
                {
                    // Any failure while reading the inlet rows is rethrown with the material in
                    // the message and the original exception as the inner exception.
                    throw new Exception(
                        string.Format("Can`t find calculation fields for default inlet flanged connection. Valve '{0}'", material), 
                        ex);
                }
            } 
            else if (inletOtlet == ConnectionInletOutletType.Outlet) 
            {
                try
                {
                    if (dtConnections.FlangeOutletCalculationFields.Count == 0)
                    {
                        dtConnections.FlangeOutletCalculationFields.AddFlangeOutletCalculationFieldsRow(double.NaN, double.NaN, double.NaN, double.NaN, 0, 0, "", "", double.NaN, double.NaN);
                    }

                    if (dtConnections.DNsForFlangeOutlet.Count == 0)
                    {
                        dtConnections.DNsForFlangeOutlet.AddDNsForFlangeOutletRow(dnValue, material, dnValue.ToString(), dnValue, dnValue.ToString(), "");
                    }

                    if (dtConnections.FlangeOutletStandards.Count == 0)
                    {
                        dtConnections.FlangeOutletStandards.AddFlangeOutletStandardsRow(0, "", 0, 0);
                    }

                    if (dtConnections.FacingsForFlangeOutlet.Count == 0)
                    {
                        dtConnections.FacingsForFlangeOutlet.AddFacingsForFlangeOutletRow("", "", "");
                    }

                    // The outlet side reads B and S2 with null checks. A, H and S1 keep their
                    // defaults of 0, 0 and NaN.
                    b = dtConnections.FlangeOutletCalculationFields[0].IsBNull() ? double.NaN : dtConnections.FlangeOutletCalculationFields[0].B;
                    s2 = dtConnections.FlangeOutletCalculationFields[0].IsS2Null() ? double.NaN : dtConnections.FlangeOutletCalculationFields[0].S2;
                    codeInlet = dtConnections.FlangeOutletCalculationFields[0].CODEINLET;
                    codeOutlet = dtConnections.FlangeOutletCalculationFields[0].CODEOUTLET;
                    dnDIN = dtConnections.DNsForFlangeOutlet[0].DN_DEFAULT;
                    dnDisplay = dtConnections.DNsForFlangeOutlet[0].DNOUT_DEFAULT;
                    pn = dtConnections.DNsForFlangeOutlet[0].PN_DEFAULT;

                    codeID = dtConnections.FlangeOutletStandards[0].CODE_DEFAULT;
                    foreach (DataSetConnections.FlangeOutletStandardsRow flangeOutletStandard in dtConnections.FlangeOutletStandards)
                    {
                        if (flangeOutletStandard.CODE == codeID)
                        {
                            pipesID = flangeOutletStandard.TEXTID;
                            break;
                        }
                    }

                    d2 = dtConnections.FlangeOutletCalculationFields[0].D2;
                    d4 = dtConnections.FlangeOutletCalculationFields[0].D4;
                    k = dtConnections.FlangeOutletCalculationFields[0].K;
                    d = dtConnections.FlangeOutletCalculationFields[0].D;
                    screws = dtConnections.FlangeOutletCalculationFields[0].SCREWS;
                    facing = dtConnections.FacingsForFlangeOutlet[0].FACINGDEFAULT;
                }
                catch (Exception ex)
                {
                    throw new Exception(
                        string.Format("Can`t find calculation fields for default outlet flanged connection. Valve '{0}'", material), 
                        ex);
                }
            }
            FlangedConnection fc = Create(a, b, c, h, codeInlet, codeOutlet, dnDIN, dnAsme, dnDisplay, pn, codeID, pipesID, d2, d4, k, d, screws, facing, bodymat, s1, s2);
            return fc;
		}
	}
}
