/*
 * Models a threaded valve connection. Besides the base connection sizes and material codes, it
 * keeps an Hsb value, a thread type whose display name comes from a names data set, and a thread
 * standard. Create builds one from explicit values through the base class generic factory.
 * GetDefaultConnection first fills a connections data set with defaults for a material, side and
 * DN, then passes the first rows of the inlet or outlet tables to Create. A thread standard gets
 * this connection's parent valve at the moment it is assigned.
 */
using System;
using System.Globalization;
using System.Xml.Serialization;
using Pelvirel.Valvestar.Core.DAL.Connections;
using Pelvirel.Valvestar.Core.DAL.Names;

namespace Pelvirel.Valvestar.Core.Valves.Connections
{
    #region using declaration
    #endregion

    [Serializable]
    public sealed class ThreadedConnection : Connection
    {
        #region Fields
        NamesDataSet _typesDataSet;
        ThreadType _threadType;
        string _type;
        ThreadStandard _threadStandard;
        private double _hsb;
        #endregion

        /// <summary> Height Sechskant beiderseits 
        /// </summary>
        public double Hsb
        {
            get { return _hsb; }
            set { _hsb = value; }
        }

        #region Properties
        /// <summary> Valve connection kind.
        /// </summary>
        public override ValveConnection ConnectionType
        {
            get { return ValveConnection.Threaded; }
        }

        /// <summary> Тип резьбы подключения.
        /// </summary>
        public ThreadType ThreadType
        {
            get { return _threadType; }
            set { _threadType = value; }
        }

        /// <summary> Типы резьбы подключения.
        /// </summary>
        public string Type
        {
            get
            {
                // An explicitly set type string overrides the lookup; otherwise the thread type's
                // numeric value is used as the text id in the current culture.
                if (!String.IsNullOrEmpty(_type))
                    return _type;

                int LCID = CultureInfo.CurrentCulture.LCID;
                return Types.TEXTCONTENT.GetLocalizedText(LCID, (int)_threadType);
            }
            set
            {
                _type = value;
            }
        }

        /// <summary> Fill structure with Names of Thread Types.
        /// </summary>
        public NamesDataSet Types
        {
            get
            {
                // Loaded once, keyed on the thread type's numeric value at first access; changing
                // ThreadType later keeps the cached data set.
                return _typesDataSet ?? (_typesDataSet = DAL.Names.Name.GetNames((int)_threadType));
            }
            set
            {
                _typesDataSet = value;
            }
        }

        public ThreadStandard ThreadStandard
        {
            get { return _threadStandard; }
            set
            {
                _threadStandard = value;
                // The standard receives whatever ParentValve the connection holds at the time of
                // assignment.
                _threadStandard.ParentValve = this.ParentValve;
            }
        }

        #endregion

        #region Factory methods
        /// <summary> Create threaded connection.
        /// </summary>
        public static ThreadedConnection Create(
            double a,			// Длинна входного коннектора
            double b,			// Длинна выходного коннектора
            double c, 		    // Ширина входного коннектора
            double h,			// Величина H
            double hsb,         // величина Hsb
            string codeInlet,	// код материала входного коннектора
            string codeOutlet,	// код материала выходного коннектора
			int dnDIN,
			string dnAsme,
			string dnDisplay,
            ThreadType threadType, // Тип резьбы подключения
            int standardCode,   // Код стандарта резьбы
            int standardTextId  // Код имени стандарта резьбы
            )
        {
            // The base factory handles the shared sizes, material codes and DN values; hsb, thread
            // type and standard are applied afterwards.
            ThreadedConnection conn = Create<ThreadedConnection>(a, b, c, h, codeInlet, codeOutlet, dnDIN, dnAsme, dnDisplay);
            conn.Hsb = hsb;
            conn.ThreadType = threadType;
            // Assigning through the property also hands the new standard the connection's parent
            // valve.
            conn.ThreadStandard = ThreadStandard.Create(standardCode, standardTextId);
            conn.ConnectionType = ValveConnection.Threaded;
            return conn;
        }

        /// <summary> Create threaded connection.
        /// </summary>
        public static ThreadedConnection GetDefaultConnection(string material, ConnectionInletOutletType inletOtlet, int dnValue)
        {
            // These defaults stay in effect for whatever a side does not read: an outlet never
            // sets c, d or e, so they remain 0; dnAsme stays empty on both sides; and the thread
            // type is always Female.
            double a = 0;
            double b = 0;
            double c = 0;
            double d = 0;
            double e = 0;
            int dn = 0;
            int codeId = 0;
            int textId = 0;
            string codeInlet = "";
            string codeOutlet = "";
            string dnAsme = "";
            string dnDisplay = "";
            ThreadType threadType = ThreadType.Female;

            DataSetConnections dataSet = new DataSetConnections();
            // Only the tables for the requested side are read below. Any other inletOtlet value
            // skips both branches, so Create gets all zeros and empty strings.
            DAL.Connections.Connections.FillThreadConnectionsWithDefaults(dataSet, material, inletOtlet, dnValue);

            if (inletOtlet == ConnectionInletOutletType.Inlet)
            {
                // Each empty table gets a placeholder row so the [0] reads below cannot fail on a
                // missing row. The placeholder's NaN fields pass on as NaN sizes.
                if (dataSet.ThreadInletCalculationFields.Count == 0)
                {
                    dataSet.ThreadInletCalculationFields.AddThreadInletCalculationFieldsRow(0, "", "", Double.NaN, Double.NaN, Double.NaN, Double.NaN);
                }

                if (dataSet.DNsForThreadInlet.Count == 0)
                {
                    // For example, with dnValue 25 and no DN rows, the placeholder carries 25 and
                    // "25", so dn becomes 25 and dnDisplay "25".
                    dataSet.DNsForThreadInlet.AddDNsForThreadInletRow(dnValue, dnValue.ToString(), dnValue, dnValue.ToString());
                }

                if (dataSet.ThreadInletStandards.Count == 0)
                {
                    dataSet.ThreadInletStandards.AddThreadInletStandardsRow(0, "", 0, 0);    
                }

                a = dataSet.ThreadInletCalculationFields[0].A;
                // Null C and HSB columns map to NaN instead of throwing on the typed row accessor.
                c = dataSet.ThreadInletCalculationFields[0].IsCNull() ? Double.NaN : dataSet.ThreadInletCalculationFields[0].C;
                d = dataSet.ThreadInletCalculationFields[0].H;
                e = dataSet.ThreadInletCalculationFields[0].IsHSBNull() ? Double.NaN : dataSet.ThreadInletCalculationFields[0].HSB;

                codeInlet = dataSet.ThreadInletCalculationFields[0].OCINLET;
                codeOutlet = dataSet.ThreadInletCalculationFields[0].OCOUTLET;

                dn = dataSet.DNsForThreadInlet[0].DN_DEFAULT;
                dnDisplay = dataSet.DNsForThreadInlet[0].DNOUT_DEFAULT;

                // The default standard code is read from the first row, then the loop finds the
                // row with that code to get its text id; if none matches, textId stays 0.
                codeId = dataSet.ThreadInletStandards[0].CODEID_DEFAULT;

                foreach (DataSetConnections.ThreadInletStandardsRow row in dataSet.ThreadInletStandards)
                {
                    if (row.CODEID == codeId)
                    {
                        textId = row.TEXTID;
                        break;
                    }
                }
            }
            else if (inletOtlet == ConnectionInletOutletType.Outlet)
            {

                if (dataSet.ThreadOutletCalculationFields.Count == 0)
                {
                    dataSet.ThreadOutletCalculationFields.AddThreadOutletCalculationFieldsRow(0, "", "", Double.NaN);
                }

                if (dataSet.DNsForThreadOutlet.Count == 0)
                {
                    dataSet.DNsForThreadOutlet.AddDNsForThreadOutletRow(dnValue, dnValue.ToString(), dnValue, dnValue.ToString());
                }

                if (dataSet.ThreadOutletStandards.Count == 0)
                {
                    dataSet.ThreadOutletStandards.AddThreadOutletStandardsRow(0, "", 0, 0);
                }

                // The outlet side supplies only B among the sizes, so a, c, h and hsb passed to
                // Create stay 0.
                b = dataSet.ThreadOutletCalculationFields[0].B;

                codeInlet = dataSet.ThreadOutletCalculationFields[0].OCINLET;
                codeOutlet = dataSet.ThreadOutletCalculationFields[0].OCOUTLET;

                dn = dataSet.DNsForThreadOutlet[0].DN_DEFAULT;
                dnDisplay = dataSet.DNsForThreadOutlet[0].DNOUT_DEFAULT;

                codeId = dataSet.ThreadOutletStandards[0].CODEID_DEFAULT;

                foreach (DataSetConnections.ThreadOutletStandardsRow row in dataSet.ThreadOutletStandards)
                {
                    if (row.CODEID == codeId)
                    {
                        textId = row.TEXTID;
                        break;
                    }
                }
            }

            // d and e go in as h and hsb, and codeId and textId become the standard's code and
            // text id.
            ThreadedConnection conn = Create
                (
                a,
                b,
                c,
                d,
                e,
                codeInlet,
                codeOutlet,
                dn,
                dnAsme,
                dnDisplay,
                threadType,
                codeId,
                textId);

            return conn;
        }

        #endregion
    }
}
