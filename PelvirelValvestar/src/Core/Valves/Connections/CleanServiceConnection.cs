/*
 * Models a clean-service valve end connection. On top of the base Connection's dimensions and DN
 * it holds a PN, two Code objects (pipe standard and connection description), a designation with
 * its text id, a code string and an information text. GetDefaultConnection fills a
 * DataSetConnections with defaults for a material, one side of the valve and a DN value, reads the
 * first row of each table, and hands the values to Create. Create builds the object through
 * Connection.Create and then sets the clean-service parts. The Code, Information and Designation
 * setters raise their own event and then OnChanged, which reaches the parent valve only if one is
 * attached. Designation resolves localized text through a names data set that is loaded lazily by
 * text id.
 */
using System;
using System.Globalization;
using System.Xml.Serialization;
using Pelvirel.Valvestar.Core.DAL.Connections;
using Pelvirel.Valvestar.Core.DAL.Names;
using Pelvirel.Valvestar.Core.Sizings;

namespace Pelvirel.Valvestar.Core.Valves.Connections {

    [Serializable()]
    public sealed class CleanServiceConnection : Connection {

        /// <summary>
        /// Names data set for the designation. It is loaded from _textId on the first read of
        /// Designations and kept afterwards, so changing TextId later does not reload it unless
        /// Designations is assigned again.
        /// </summary>
        private NamesDataSet _designationsDataSet;

        private PN _pn;

        private Code _pipeStandard;

        private Code _connectionDescription;

        /// <summary>
        /// Raw designation text. Create writes this field directly, so no DesignationChanged is
        /// raised then. The Designation getter uses it only to choose between localized text and
        /// this raw value.
        /// </summary>
        private string _designation;

        private int _textId;

        private string _code;

        private string _information;

        /// <summary>
        /// Starting each event with an empty delegate keeps it non-null even when nothing has
        /// subscribed.
        /// </summary>
        public event EventHandler DesignationChanged = delegate { };
        private void OnDesignationChanged()
        {
            Utils.SafeCall(DesignationChanged, this, System.EventArgs.Empty);
        }

        public event EventHandler InformationChanged = delegate { };

        private void OnInformationChanged()
        {
            Utils.SafeCall(InformationChanged, this, System.EventArgs.Empty);
        }

        /// <summary>
        /// The child's ParentValve is copied from this connection at the moment of assignment, so
        /// the value must not be null. Inside Create the connection has no parent yet, so the
        /// copied link is null there.
        /// </summary>
        public Code PipeStandard {
			get 
            {
				return _pipeStandard;
			}
			set 
            {
				_pipeStandard = value;
				_pipeStandard.ParentValve = ParentValve;
			}
		}

		public Code ConnectionDescription {
			get 
            {
				return _connectionDescription;
			}
			set 
            {
				_connectionDescription = value;
				_connectionDescription.ParentValve = ParentValve;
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

		public int TextId 
        {
			get 
            {
				return _textId;
			}
			set 
            {
				_textId = value;
			}
		}

        public event EventHandler CodeChanged = delegate { };

        private void OnCodeChanged()
        {
            Utils.SafeCall(CodeChanged, this, System.EventArgs.Empty);
        }

        /// <summary>
        /// Setting raises CodeChanged first and then OnChanged, which notifies the valve only when
        /// ParentValve is set.
        /// </summary>
        public string Code
        {
            get
            {
                return _code;
            }
            set
            {
                _code = value;
                OnCodeChanged();
                OnChanged();
            }
        }

        /// <summary>
        /// Null and empty both read back as string.Empty, so callers never see null here.
        /// </summary>
        public string Information
        {
            get
            {
                if (!string.IsNullOrEmpty(_information))
                {
                    return _information;
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                _information = value;
                OnInformationChanged();
                OnChanged();
            }
        }

        /// <summary>
        /// The getter loads Designations if needed and scans TEXTCONTENT. With an empty
        /// _designation, the first row already returns the localized text for _textId in the
        /// current culture's LCID. Otherwise that text is returned only once some row's TEXT equals
        /// _designation. With no rows or no match, the raw _designation is returned. The lookup
        /// always uses _textId, not the matched row: _designation "X" and a row with TEXT "X" yield
        /// the text stored for _textId.
        /// </summary>
        public string Designation
        {
            get 
            {
                foreach (NamesDataSet.TEXTCONTENTRow row in Designations.TEXTCONTENT.Rows)
                {
                    if (string.IsNullOrEmpty(_designation) || row.TEXT == _designation)
                    {
                        return Designations.TEXTCONTENT.GetLocalizedText(CultureInfo.CurrentCulture.LCID, _textId);
                    }
                }

                return _designation;
            }
			set 
            {
				_designation = value;
                OnDesignationChanged();
				OnChanged();
            }
		}

        /// <summary>
        /// Assigning a data set here replaces the lazy load, which then never runs while the field
        /// is non-null.
        /// </summary>
        public NamesDataSet Designations 
        {
            get 
            { 
                if (null == _designationsDataSet)
                {
                    _designationsDataSet = Name.GetNames(_textId);
                }

                return _designationsDataSet;
            }
            set
            {
                _designationsDataSet = value;
            }
        }

        /// <summary>
        /// Builds the connection in a fixed order. The base Create sets the dimensions and DN. PN
        /// and both Code objects then take this connection's still-null ParentValve, and the text
        /// fields come last. Code.Create is written with its namespace because inside this class
        /// the bare name Code means the string property.
        /// </summary>
        public static CleanServiceConnection Create(
			double a, double b, double c, double h, string codeInlet, string codeOutlet, 
            double dnDIN, string dnAsme, string dnDisplay, 
            string pn, 
            string pipeId, int pipeTextId, 
            int connectionId, int connectionTextId, 
            int textId, 
            string connectionStandardText, 
            string code,
			string information
			) {
            CleanServiceConnection connection = Connection.Create<CleanServiceConnection>(a, b, c, h, codeInlet, codeOutlet, dnDIN, dnAsme, dnDisplay);
			connection.PN = PN.Create(pn);
            // The string overload sets Id to -1 and CS_Id to pipeId. Assigning Text afterwards
            // raises the code's TextChanged.
            connection.PipeStandard = Valves.Connections.Code.Create(pipeId, pipeTextId);
            connection.PipeStandard.Text = pipeId;
            connection.ConnectionDescription =  Valves.Connections.Code.Create(connectionId, connectionTextId);
			connection.TextId = textId;
			// Written to the field, so no event fires. Null is stored as empty, which makes
			// Designation show localized text whenever the names table has rows.
			connection._designation = string.IsNullOrEmpty(connectionStandardText) ? string.Empty : connectionStandardText;
			// Goes through the property, so CodeChanged is raised here. Information below is set
			// on the field without an event.
			connection.Code = code;

			connection._information = information;

			// Maps the connection type id onto a clean-service type. Any id other than 1 to 4,
			// including the 0 of a placeholder designation row, falls back to CSFlanged.
			switch (connectionId)
			{
				case 1: connection.ConnectionType = ValveConnection.CSWelded; break;
				case 2: connection.ConnectionType = ValveConnection.CSFlanged; break;
				case 3: connection.ConnectionType = ValveConnection.CSThreaded; break;
				case 4: connection.ConnectionType = ValveConnection.CSClamped; break;
				default: connection.ConnectionType = ValveConnection.CSFlanged; break;
			}

			return connection;
		}

		/// <summary>
		/// Reads the defaults for one side of the valve and feeds them to Create. Locals start at
		/// zero or empty, so an unrecognized side or an empty calculation table yields a connection
		/// built from those values. C, dnAsme and connectionTextId are never read from the data and
		/// always pass as 0 or empty.
		/// </summary>
		public static CleanServiceConnection GetDefaultConnection(string material, ConnectionInletOutletType inletOtlet, int dnValue) {
			double a = 0, b = 0, c = 0, h = 0, dnDIN = 0;
			int textId = 0, connectionId = 0, connectionTextId = 0, pipeTextId = 0;
			string codeInlet = "", codeOutlet = "", dnAsme = "", dnDisplay = "", 
                pn = "", pipeId = "", connectionStandardText = "", 
                defaultCode = "",
				information = "";

			DataSetConnections dtConnections = new DataSetConnections();
			DAL.Connections.Connections.FillCleanConnectionsWithDefaults(dtConnections, material, inletOtlet, dnValue);

            if (ConnectionInletOutletType.Inlet == inletOtlet)
            {
                if (dtConnections.CleanInletCalculationFields.Count > 0)
                {
                    if (dtConnections.CleanInletCalculationFields.Count == 0)
                    {
                        dtConnections.CleanInletCalculationFields.AddCleanInletCalculationFieldsRow(
                            "", 0, "", "", double.NaN, double.NaN, "");
                    }

                    // Each empty table gets one placeholder row so the [0] reads below cannot
                    // fail. The DN placeholder is built from dnValue; the others use empty strings
                    // and zeros.
                    if (dtConnections.DNsForCleanInlet.Count == 0)
                    {
                        dtConnections.DNsForCleanInlet.AddDNsForCleanInletRow(dnValue, dnValue.ToString(), dnValue, dnValue.ToString());
                    }

                    if (dtConnections.CleanInletStandards.Count == 0)
                    {
                        dtConnections.CleanInletStandards.AddCleanInletStandardsRow("", "", 0, "", 0);
                    }

                    if (dtConnections.PNsForCleanInlet.Count == 0)
                    {
                        dtConnections.PNsForCleanInlet.AddPNsForCleanInletRow("", "");
                    }

                    if (dtConnections.CleanDesignationInlet.Count == 0)
                    {
                        dtConnections.CleanDesignationInlet.AddCleanDesignationInletRow("",/*CONTYPEID*/0, /*DESIGNATION*/0);
                    }

                    // The inlet side takes A and H from the calculation row and leaves B at 0.
                    a = dtConnections.CleanInletCalculationFields[0].A;
                    h = dtConnections.CleanInletCalculationFields[0].H;
                    codeInlet = dtConnections.CleanInletCalculationFields[0].OCINLET;
                    codeOutlet = dtConnections.CleanInletCalculationFields[0].OCOUTLET;
                    dnDIN = dtConnections.DNsForCleanInlet[0].DN_DEFAULT;
                    dnDisplay = dtConnections.DNsForCleanInlet[0].DNOUT_DEFAULT;
                    pn = dtConnections.PNsForCleanInlet[0].PN;
					information = dtConnections.PNsForCleanInlet[0].Information;
					
                    // The default pipe standard names a row of the same table. Its TEXTID is found
                    // by matching PIPESTANDARD, and pipeTextId stays 0 if no row matches.
                    pipeId = dtConnections.CleanInletStandards[0].PIPESTANDARD_DEFAULT;
                    foreach (DataSetConnections.CleanInletStandardsRow pipeStandardRow in dtConnections.CleanInletStandards)
                    {
                        if (pipeStandardRow.PIPESTANDARD == pipeId)
                        {
                            pipeTextId = pipeStandardRow.TEXTID;
                            break;
                        }
                    }

                    // CONTYPEID drives the connection type switch in Create, and DESIGNATION
                    // becomes the text id for the designation lookup.
                    connectionId = dtConnections.CleanDesignationInlet[0].CONTYPEID;
                    textId = dtConnections.CleanDesignationInlet[0].DESIGNATION;
                    defaultCode = dtConnections.CleanInletCalculationFields[0].CODE;
                    connectionStandardText = dtConnections.CleanDesignationInlet[0].TEXT;
                }
            }
            else if (ConnectionInletOutletType.Outlet == inletOtlet)
            {
                if (dtConnections.CleanOutletCalculationFields.Count > 0)
                {
                    if (dtConnections.CleanOutletCalculationFields.Count == 0)
                    {
                        dtConnections.CleanOutletCalculationFields.AddCleanOutletCalculationFieldsRow(
                            "", 0, "", "", double.NaN, "");
                    }

                    if (dtConnections.DNsForCleanOutlet.Count == 0)
                    {
                        dtConnections.DNsForCleanOutlet.AddDNsForCleanOutletRow(dnValue, dnValue.ToString(), dnValue, dnValue.ToString());
                    }

                    if (dtConnections.CleanOutletStandards.Count == 0)
                    {
                        dtConnections.CleanOutletStandards.AddCleanOutletStandardsRow("", "", 0,"", 0);
                    }

                    if (dtConnections.PNsForCleanOutlet.Count == 0)
                    {
                        dtConnections.PNsForCleanOutlet.AddPNsForCleanOutletRow("", "");
                    }

                    if (dtConnections.CleanDesignationOutlet.Count == 0)
                    {
                        dtConnections.CleanDesignationOutlet.AddCleanDesignationOutletRow("", /*CONTYPEID*/0, /*DESIGNATION*/0);
                    }

                    // The outlet side takes only B from the calculation row, so A and H stay 0.
                    b = dtConnections.CleanOutletCalculationFields[0].B;
                    codeInlet = dtConnections.CleanOutletCalculationFields[0].OCINLET;
                    codeOutlet = dtConnections.CleanOutletCalculationFields[0].OCOUTLET;
                    dnDIN = dtConnections.DNsForCleanOutlet[0].DN_DEFAULT;
                    dnDisplay = dtConnections.DNsForCleanOutlet[0].DNOUT_DEFAULT;
                    pn = dtConnections.PNsForCleanOutlet[0].PN;
					information = dtConnections.PNsForCleanOutlet[0].Information;
					
                    pipeId = dtConnections.CleanOutletStandards[0].PIPESTANDARD_DEFAULT;
                    foreach (DataSetConnections.CleanOutletStandardsRow pipeStandardRow in dtConnections.CleanOutletStandards)
                    {
                        if (pipeStandardRow.PIPESTANDARD == pipeId)
                        {
                            pipeTextId = pipeStandardRow.TEXTID;
                            break;
                        }
                    }

                    connectionId = dtConnections.CleanDesignationOutlet[0].CONTYPEID;
                    textId = dtConnections.CleanDesignationOutlet[0].DESIGNATION;
                    defaultCode = dtConnections.CleanOutletCalculationFields[0].CODE;
                    connectionStandardText = dtConnections.CleanDesignationOutlet[0].TEXT;
                }
            }

            CleanServiceConnection cs = Create(a, b, c, h, codeInlet, codeOutlet, dnDIN, dnAsme, dnDisplay,
                                               pn, pipeId, pipeTextId,
                                               connectionId, connectionTextId, textId, connectionStandardText, defaultCode,information);
			cs._information = information;
            return cs;
        }
	}
}
