/*
 * Presents one valve, its sizing and its project as flat, mostly string-valued properties that a
 * DevExpress report layout reads for a product datasheet. The constructor stores the parameters,
 * then the sizing setter stores a copy made without recalculation and fills the history slots and
 * warning list, and the valve setter reloads the static Drawings cache and builds a short parts
 * list capped by a table in the report. Most other getters compute their value on every read from
 * CurrentValve, CurrentSizing, Profile.CurrentProfile or the Drawings cache, so they reflect
 * whatever those objects hold when the report asks. Static helpers near the end turn physical
 * quantities and coefficients into display text, mapping null or NaN to an empty string.
 */
using System;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using Pelvirel.Valvestar.Core.DAL.Drawings;
using Pelvirel.Valvestar.Core.DAL.ValveFilter;
using Pelvirel.Valvestar.Core.DAL.Valves;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.Projects;
using Pelvirel.Valvestar.Core.Reports.Utils;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Sizings.History;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.Valves;
using static Pelvirel.Valvestar.Core.Valves.Components;
using Pelvirel.Valvestar.Core.Valves.Connections;

namespace Pelvirel.Valvestar.Core
{
	/// <summary>
	/// Binding source for the product datasheet report. Each public property is a field the report
	/// layout binds to by name, so renaming one breaks that binding without any compile error.
	/// Getters read live from the current project, sizing and valve, and empty values come back as
	/// "" rather than null.
	/// </summary>
	public class ProductDatasheetReportProxy
	{
		#region Fields

		/// <summary>
		/// Used only in GetDimensionValue, so a unit passed as "MM" or "Inch" takes the same
		/// fixed-format branch as "mm" or "inch".
		/// </summary>
		private const StringComparison _oic = StringComparison.OrdinalIgnoreCase;

		/// <summary>
		/// Backing store for Parameters. The constructor reads Project and Valve from it, and the
		/// valve setter reads ShowAllFocuses and Report, so it must be assigned before either of
		/// those runs.
		/// </summary>
		private ProductDatasheetReportParameters _productDatasheetReportParameters;

		/// <summary>
		/// These three are assigned once by the constructor through the public properties. Most
		/// getters dereference them without a null check, so they are expected to be non-null from
		/// then on.
		/// </summary>
		private Project _project;
		private Valve _valve;
		private Sizing _sizing;
		/// <summary>
		/// Written only through the Valve_ItemNo setter, which the constructor never calls, so the
		/// value stays 0 until a caller assigns it.
		/// </summary>
		private int _valve_ItemNo;

		/// <summary>
		/// Filled by the CurrentSizing setter from ReportUtils.GetMessageItems; null until that
		/// setter runs, which is why the Message getters check for null before checking the length.
		/// </summary>
		private MessageItem[] _messages = null;
		/// <summary>
		/// Built by the CurrentValve setter. It is null when the valve has no parts at all, and a
		/// zero-length array when it has parts but none pass the short-list filter.
		/// </summary>
		private Part[] _partList = null;

		/// <summary>
		/// Lazy cache for the embedded logo image further down; it stays null until that getter
		/// first runs or a value is assigned.
		/// </summary>
		private Image _figureDrawing = null;
		/// <summary>
		/// Lazy caches for the three dimension figures chosen by PictureWithExtraDimension; each is
		/// decoded at most once unless its setter replaces it.
		/// </summary>
		private Image _imageFlangeWithFullNozzle = null;
		private Image _imageSlipOnFlangeWithS1andS2 = null;
		private Image _imageThreadWithCValues= null;

		/// <summary>
		/// Five one-element slots filled by the CurrentSizing setter; the HistoryDate getters read
		/// element 0 of each.
		/// </summary>
		private HistoryItem[] _history1;
		private HistoryItem[] _history2;
		private HistoryItem[] _history3;
		private HistoryItem[] _history4;
		private HistoryItem[] _history5;

		#endregion

		#region Constructor

		/// <summary>
		/// The order of these assignments matters. CurrentValve's setter reads
		/// Parameters.ShowAllFocuses and Parameters.Report, so Parameters must be set first.
		/// CurrentSizing comes from the valve's own ParentSizing, so the sizing and the valve
		/// always belong together.
		/// </summary>
		public ProductDatasheetReportProxy (ProductDatasheetReportParameters productDatasheetReportParameters)
		{
			// Parameters and Parameters.Valve must be non-null, and so must the valve's
			// ParentSizing, because each of them is dereferenced in this sequence before any
			// check.
			Parameters = productDatasheetReportParameters;
			// ProjectName and ProjectCreationDate read through this project.
			CurrentProject = Parameters.Project;
			CurrentSizing = Parameters.Valve.ParentSizing;
			// Valve_ItemNo is not touched here; it keeps its default of 0 after construction.
			CurrentValve = Parameters.Valve;
		}

		#endregion

		#region ProductDatasheetReportParameters

		/// <summary>
		/// Assigning a new value later does not rerun the valve setter, so OrderNo, Remark and the
		/// other pass-through fields follow the new parameters while the parts list and loaded
		/// drawings stay as built from the old ones.
		/// </summary>
		public ProductDatasheetReportParameters Parameters
		{
			get { return _productDatasheetReportParameters; }
			set { _productDatasheetReportParameters = value; }
		}

		#endregion

		#region  Project Info Fields

		/// <summary>
		/// A plain store with no side effects, unlike CurrentSizing and CurrentValve, whose setters
		/// do real work.
		/// </summary>
		public Project CurrentProject
		{
			get { return _project; }
			set { _project = value; }
		}

		/// <summary>
		/// Returned as ProjectInfo holds it; no date formatting is applied here, unlike ReportDate.
		/// </summary>
		public string ProjectCreationDate
		{
			get { return CurrentProject.ProjectInfo.Created; }
		}

		/// <summary>
		/// The company fields come from the static Profile.CurrentProfile and not from the project,
		/// so every report shows the profile that is current at render time.
		/// </summary>
		public string CompanyName
		{
			get { return Profile.CurrentProfile.Company.Name; }
		}

		public string CompanyPhone
		{
			get { return Profile.CurrentProfile.Company.Phones.Phone; }
		}

		public string CompanyFax
		{
			get { return Profile.CurrentProfile.Company.Phones.Fax; }
		}

		public string CompanyEmail
		{
			get { return Profile.CurrentProfile.Company.Email; }
		}

		/// <summary>
		/// The date on which the report is rendered, not a date stored in the project or sizing.
		/// </summary>
		public string ReportDate
		{
			get		
			{
				// DateTime.Today carries no time of day, so only the date parts of the format
				// string produce meaningful output.
				return DateTime.Today.ToString(Utils.GlobalShortDateFormat);
			}
		}

		/// <summary>
		/// Read from the sizing copy held in CurrentSizing, so it reflects the sizing as it was
		/// when the proxy was built.
		/// </summary>
		public string SizingStandard
		{
			get { return CurrentSizing.SizingAttributes.FullName; }
		}
        
		#endregion

		#region  Sizing Info Fields

		/// <summary>
		/// Reading returns what CopyWithoutRecalculation produced from the assigned value. Every
		/// assignment also rebuilds all five history slots and the message list, replacing the
		/// previous ones.
		/// </summary>
		public Sizing CurrentSizing
		{
			get { return _sizing; }
			// The assigned value must be non-null, because CopyWithoutRecalculation is called on
			// it before anything else.
			set
			{
				// The report works on a copy taken without recalculation. Showing the datasheet
				// never re-runs the sizing, and it never changes the sizing the caller passed in.
				_sizing = value.CopyWithoutRecalculation();

				// Each history slot is a one-element array rather than a single item, which
				// suggests the report binds each slot as its own data source. The arrays are
				// always created, so the HistoryDate getters can index [0] without a null check on
				// the array.
				History1 = new HistoryItem[1];
				History2 = new HistoryItem[1];
				History3 = new HistoryItem[1];
				History4 = new HistoryItem[1];
				History5 = new HistoryItem[1];

				// A null History and an empty one are treated alike: both lead to the branch that
				// leaves all five slots null.
				if ((_sizing.History != null) && (_sizing.History.Count > 0))
				{
					//show latest 5 history items
					History1[0] = _sizing.History.Count >= 5 ? _sizing.History[_sizing.History.Count - 5] : _sizing.History.Count > 0 ? _sizing.History[0] : null;
					// With 7 items, slots 1 to 5 take indexes 2 to 6, lowest index first. With 3
					// items, slots 1 to 3 take indexes 0 to 2 and slots 4 and 5 stay null. With
					// exactly 5, both branches pick indexes 0 to 4.
					History2[0] = _sizing.History.Count >= 5 ? _sizing.History[_sizing.History.Count - 4] : _sizing.History.Count > 1 ? _sizing.History[1] : null;
					History3[0] = _sizing.History.Count >= 5 ? _sizing.History[_sizing.History.Count - 3] : _sizing.History.Count > 2 ? _sizing.History[2] : null;
					History4[0] = _sizing.History.Count >= 5 ? _sizing.History[_sizing.History.Count - 2] : _sizing.History.Count > 3 ? _sizing.History[3] : null;
					History5[0] = _sizing.History.Count >= 5 ? _sizing.History[_sizing.History.Count - 1] : _sizing.History.Count > 4 ? _sizing.History[4] : null;          
				}
				else
				{
					// With all slots null, every HistoryDate getter returns an empty string.
					History1[0] = null;
					History2[0] = null;
					History3[0] = null;
					History4[0] = null;
					History5[0] = null;
				}

				// Warnings are worked out once from the copied sizing. Message1..Message3 show
				// only the first three of them.
				_messages = ReportUtils.GetMessageItems(_sizing);
			}
		}

	    /// <summary>
	    /// Assigning a valve has wide effects: it replaces the static drawing state that every
	    /// reader of Drawings sees and it rebuilds the parts list. The value must be non-null,
	    /// because its Components are read in the setter.
	    /// </summary>
	    public Valve CurrentValve
		{
			get { return _valve; }
			set
            {
                // Stored before the drawing calls so that later reads of CurrentValve return the
                // same valve whose drawings were loaded.
                _valve = value;

                // Drawings is shared static state, so old drawings are unloaded before the new
                // valve's drawings are loaded. Without this, images from a previously selected
                // valve could appear on this report.
                Drawings.UnLoadAllDrawings();
                Drawings.LoadAllDrawings(_valve);
                // Sectional focus images are loaded only on request. When they are not loaded, the
                // ValveSectionalFocusN getters return null.
                if (Parameters.ShowAllFocuses)
                {
                    Drawings.LoadAllFocuses(_valve);
                }

                // A valve with parts always ends up with a non-null array, even when none of them
                // qualify.
                if (_valve.Components.Parts.Count > 0)
                {
                    // The same counter serves the counting pass and, after being reset, the
                    // filling pass.
                    int i = 0;

                    // The number of part rows is capped by the report table: its row count minus
                    // one, which leaves out the header row. A cap of 12 is used when the table
                    // cannot be found.
                    int ptc = 12;
                    // The table is looked up by name, so renaming it in the layout silently falls
                    // back to the fixed cap. A control with that name that is not an XRTable gives
                    // null from the cast and also falls back.
                    XRTable partTable = Parameters.Report.FindControl("xrTablePartList", true) as XRTable;
                    if (partTable != null)
                    {
                        // For example, a table with 13 rows allows 12 parts and one with 4 rows
                        // allows 3.
                        ptc = partTable.Rows.Count - 1;
                    }

                    // For a valve where IsPosv() is true, only Main parts marked for the short
                    // parts list are counted. Otherwise every ShortPL part counts. This first pass
                    // only sizes the array.
                    if (_valve.IsPosv())
                    {
                        foreach (Part part in _valve.Components.Parts)
                        {
                            // Counting stops at the cap: with 20 qualifying parts and a cap of 12,
                            // i ends at 12, so the array is never larger than the table allows.
                            if (part.PoprvID == PoprvInfo.Main && part.ShortPL && i < ptc)
                            {
                                i++;
                            }
                        }
                    }
                    else
                    {
                        foreach (Part part in _valve.Components.Parts)
                        {
                            // The same stopping rule applies when IsPosv() is false; the only
                            // difference is that PoprvID is not checked.
                            if (part.ShortPL && i < ptc)
                            {
                                i++;
                            }
                        }
                    }

                    // The array is shrunk to the number of parts that qualify. For example, with a
                    // cap of 12 and 5 qualifying parts, the array holds 5 items and has no empty
                    // tail.
                    if (i < ptc)
                    {
                        // When i equals the cap, ptc is left as it is, so the array exactly fills
                        // the table's part rows.
                        ptc = i;
                    }

                    // Parts that qualify but exceed the cap are dropped from the list, not wrapped
                    // onto another page.
                    _partList = new Part[ptc];
                    // Reset so the filling pass writes from index 0.
                    i = 0;

                    // The second pass must use exactly the same filter as the counting pass. If
                    // the two filters differ, parts are dropped or the array gets null slots.
                    if (_valve.IsPosv())
                    {
                        foreach (Part part in _valve.Components.Parts)
                        {
                            if (part.PoprvID == PoprvInfo.Main && part.ShortPL && i < ptc)
                            {
                                // Parts are stored in the order they appear in Components.Parts,
                                // so the report lists them in that order.
                                _partList.SetValue(part, i);

                                i++;
                            }
                        }
                    }
                    else
                    {
                        foreach (Part part in _valve.Components.Parts)
                        {
                            if (part.ShortPL && i < ptc)
                            {
                                _partList.SetValue(part, i);

                                i++;
                            }
                        }
                    }
                }
                else
                {
                    // A valve with no parts gives a null list, not an empty one.
                    _partList = null;
                }
            }
		}

		/// <summary>
		/// Each read calls GetValveFilter and builds new BindingSource objects; no result is kept
		/// between reads.
		/// </summary>
		public string ValveProductGroup
		{
			get
            {
                string ret = "";
                // Lookups use the UI thread's culture LCID, so the product group and type texts
                // follow the current language.
                int LCID = System.Threading.Thread.CurrentThread.CurrentCulture.LCID;
                // The dataset is requested for the current culture's LCID, and that same LCID is
                // later used to filter product texts by LANGID.
                ValveFilterDataSet ds = DAL.ValveFilter.ValveFilter.GetValveFilter(LCID);
                // The table name must match a table in ValveFilterDataSet. The Filter strings that
                // follow use DataView row-filter syntax, and Count reflects only the rows that
                // pass the filter.
                BindingSource bds = new BindingSource(ds, "HASTYPES");

                // HASTYPES maps a valve type to its product. The first matching row decides the
                // product. If no row matches, the result is "".
                bds.Filter = "TYPEID = " + CurrentValve.TypeId.ToString();

                // If no HASTYPES row matches the valve's TypeId, the Products table is never
                // consulted.
                if (bds.Count > 0)
                {
                    // Each item of a filtered BindingSource over a DataTable is a DataRowView; its
                    // Row is cast to the typed row to read the product id.
                    Int32 productId = ((ValveFilterDataSet.HASTYPESRow) ((DataRowView) bds[0]).Row).PRODUCTID;  
                
                    // A new BindingSource over the same dataset replaces the first one; the
                    // HASTYPES filter does not carry over to it.
                    bds = new BindingSource(ds, "Products");
                    // The product text must match both the product id and the language. If there
                    // is no row for this LCID, the result is "" and there is no fallback language.
                    bds.Filter = "ProductId = " + productId.ToString() + " AND LANGID = " + LCID.ToString();

                    // If several product rows match, only the first one's text is used.
                    if (bds.Count > 0)
                    {
                        ret = ((ValveFilterDataSet.ProductsRow)((DataRowView)bds[0]).Row).TEXT;
                    }
                }

                return ret;
            }
		}

		/// <summary>
		/// Built the same way as ValveProductGroup, but as a single lookup in ValveTypes on TYPEID
		/// alone; the language comes only from the LCID passed to GetValves.
		/// </summary>
		public string ValveType
		{
			get
            {
                string ret = "";
                int LCID = System.Threading.Thread.CurrentThread.CurrentCulture.LCID;
                // Loaded again on every read, like the product group lookup.
                ValveDataSet ds = DAL.Valves.Valves.GetValves(LCID);
                BindingSource bds = new BindingSource(ds, "ValveTypes");

                // If several ValveTypes rows share the TypeId, the first one in the view wins.
                bds.Filter = "TYPEID = " + CurrentValve.TypeId.ToString();

                if (bds.Count > 0)
                {
                    // The text is prefixed with the localized type header and a space. If no
                    // ValveTypes row matches, the result is "" with no prefix.
                    ret = Utils.GetResourceString("Type.Header") + " " + ((ValveDataSet.ValveTypesRow)((DataRowView)bds[0]).Row).TYPE;
                }

                return ret;
            }
		}

		/// <summary>
		/// The same report whose part table sets the cap on the parts list in the CurrentValve
		/// setter.
		/// </summary>
		public XtraReport CurrentReport
		{
			get { return Parameters.Report; }
		}

		// ReSharper disable InconsistentNaming
		public string ProjectName
		{
			get { return CurrentProject.Name; }
		}

		/// <summary>
		/// Left and right show different logos: Left shows LogoImage2 and Right shows LogoImage1.
		/// Either one can be null when the profile has no logotypes.
		/// </summary>
		public Image LogoImageLeft
        {
            get
            {
                if (Profile.CurrentProfile.Logotypes == null) return null;
                return Profile.CurrentProfile.Logotypes.LogoImage2;
            }
        }

        public Image LogoImageRight
        {
            get
            {
                if (Profile.CurrentProfile.Logotypes == null) return null;
                return Profile.CurrentProfile.Logotypes.LogoImage1;
            }
        }

        /// <summary>
        /// Read from the sizing copy in CurrentSizing, whereas Valve_PSVNo reads TagNo through
        /// CurrentValve.ParentSizing.
        /// </summary>
        public string TagNo
        {
              get
              {
                    return CurrentSizing.TagNo;
              }
        }

        public string Message1
        {
            get
            {
                if (_messages == null || _messages.Length <= 0) return "";
                // The warning label is added only when a message exists. If there are no messages,
                // the getter returns an empty string.
                return Utils.GetResourceString("Warning") + ": " + _messages[0].Message;
            }
        }

        /// <summary>
        /// With two messages, Message1 and Message2 carry text and Message3 is empty; a fourth
        /// message or any later one never reaches the report.
        /// </summary>
        public string Message2
        {
            get
            {
                if (_messages == null || _messages.Length <= 1) return "";
                return Utils.GetResourceString("Warning") + ": " + _messages[1].Message;
            }
        }

        public string Message3
        {
            get
            {
                // Length must exceed 2 for index 2 to exist, and every other case returns an empty
                // string.
                if (_messages == null || _messages.Length <= 2) return "";
                return Utils.GetResourceString("Warning") + ": " + _messages[2].Message;
            }
        }

		/// <summary>
		/// These pass-through fields return the parameter values exactly as stored, so a null value
		/// reaches the report as null rather than as an empty string.
		/// </summary>
		public string OrderNo
		{
		    get
		    {
		        return Parameters.OrderNo;
		    }
		}

		public string SerialNo
		{
		    get
		    {
		        return Parameters.SerialNo;
		    }
		}

		public string CustomizedNo
		{
		    get
		    {
		        return Parameters.CustomizedNo;
		    }
		}

		public string CustomerNo
		{
		    get
		    {
		        return Parameters.CustomerNo;
		    }
		}

		public string PELVIRELOrderCode
		{
		    get
		    {
		        return Parameters.PELVIRELOrderCode;
		    }
		}

		public string Remark
		{
		    get
		    {
		        // The label is always added, so a null or empty remark still prints "Remark: ".
		        return Utils.GetResourceString("Remark") + ": " +Parameters.Remark;
		    }
		}

		#endregion

		#region Valve Info Fields

		/// <summary>
		/// The only writable scalar field for the layout; nothing in this class derives or changes
		/// it.
		/// </summary>
		public int Valve_ItemNo
		{
			get { return _valve_ItemNo; }
			set { _valve_ItemNo = value; }
		}

		/// <summary>
		/// Reads the tag through the valve's own ParentSizing rather than through CurrentSizing.
		/// </summary>
		public string Valve_PSVNo
		{
			get
			{

                return CurrentValve.ParentSizing.TagNo;
			}
		}

	    /// <summary>
	    /// Returned unchanged from the valve, with no null-to-empty conversion.
	    /// </summary>
	    public string Valve_ArticleNumber
	    {
	        get
            {	
                return CurrentValve.ArticleNumber ;
            }
	    }

        /// <summary>
        /// Returns one orifice designation chosen by sizing kind, valve type and medium, while the
        /// Valve_Orifice_* properties below return each designation without conditions.
        /// </summary>
        public string Valve_Orifice
        {
            get
            {
                string ret = "";
                // IsAPI and MediumType are read from the valve's ParentSizing, not from the copy
                // in CurrentSizing.
                if (CurrentValve.ParentSizing.IsAPI)
                {
                    // For API sizings, type 28 always shows the ASME orifice. Other types show the
                    // liquid or gas/steam orifice depending on the medium. Non-API sizings return
                    // "".
                    if (CurrentValve.TypeId == 28)
                    {
                        ret = CurrentValve.Orifice.ASME;    
                    }
                    else if (CurrentValve.ParentSizing.MediumType == MediumType.Liquid)
                    {
                        ret = CurrentValve.Orifice.LEO_L;    
                    }
                    else
                    {
                        // Every MediumType other than Liquid lands here, not only gas or steam.
                        ret = CurrentValve.Orifice.LEO_GS;  
                    }        
                }
                
                return ret;
            }
        }

        /// <summary>
        /// The component object itself is returned, so the layout binds to its members; a null
        /// component reaches the report as null.
        /// </summary>
        public LiftingDevice Valve_LiftingDevice
        {
            get
            {
                    return CurrentValve.LiftingDevice;   
            }
        }

        /// <summary>
        /// Same as Valve_LiftingDevice: the Body object is handed to the report as it is.
        /// </summary>
        public Body Valve_Body
        {
            get
            {
                return CurrentValve.Body;   
            }
        }

	    public string Valve_Manufacturer
		{
			get
			{
				return CurrentValve.Manufacturer;
			}
		}

        /// <summary>
        /// These three ignore IsAPI and the medium and return the raw designations, so the layout
        /// can show any of them directly.
        /// </summary>
        public string Valve_Orifice_ASME
        {
            get { return CurrentValve.Orifice.ASME; }
        }

        public string Valve_Orifice_LEO_GS
        {
            get { return CurrentValve.Orifice.LEO_GS; }
        }

        public string Valve_Orifice_LEO_L
        {
            get { return CurrentValve.Orifice.LEO_L; }
        }

        /// <summary>
        /// Callers must handle both null (valve without parts) and an empty array (no part passed
        /// the filter).
        /// </summary>
        public Part[] Valve_PartList
        {
            get { return _partList; }
        }

        #endregion

        #region Experimental Dimensions

        /// <summary>
        /// D0 goes through GetPhysicalEntityValue, which has no zero check, so a zero D0 is printed
        /// while a zero A to S2 is left blank.
        /// </summary>
        public string Valve_D0
        {
            get { return GetPhysicalEntityValue(CurrentValve.Dimensions.D0, "mm"); }
        }

        /// <summary>
        /// Weight is not a length, so it uses the generic helper and keeps PhysicalEntity's own
        /// number formatting.
        /// </summary>
        public string Valve_Weight
        {
            get { return GetPhysicalEntityValue(CurrentValve.Dimensions.Weight, "kg"); }
        }

        /// <summary>
        /// The letter dimensions use GetDimensionValue with "mm", which matches LengthUnit.mm and
        /// so gets the fixed "#,##0.#" format.
        /// </summary>
        public string Valve_A
        {
            get { return GetDimensionValue(CurrentValve.Dimensions.A, "mm"); }
        }

        public string Valve_B
        {
            get { return GetDimensionValue(CurrentValve.Dimensions.B, "mm"); }
        }

        public string Valve_C
        {
            get { return GetDimensionValue(CurrentValve.Dimensions.C, "mm"); }
        }

        public string Valve_H
        {
            get { return GetDimensionValue(CurrentValve.Dimensions.H, "mm"); }
        }

        public string Valve_D
        {
            get { return GetDimensionValue(CurrentValve.Dimensions.D, "mm"); }
        }

        public string Valve_E
        {
            get { return GetDimensionValue(CurrentValve.Dimensions.E, "mm"); }
        }

        public string Valve_S1
        {
            get { return GetDimensionValue(CurrentValve.Dimensions.S1, "mm"); }
        }

        public string Valve_S2
        {
            get { return GetDimensionValue(CurrentValve.Dimensions.S2, "mm"); }
        }

        #endregion

        #region Experimental Dimensions (Inch)

        /// <summary>
        /// The inch and pound fields convert the same stored values through the unit string, so
        /// they always match their metric counterparts.
        /// </summary>
        public string Valve_D0Inch
        {
            get { return GetPhysicalEntityValue(CurrentValve.Dimensions.D0, "inch"); }
        }

        /// <summary>
        /// The unit is passed only as a string; this class never checks it, so the string must be a
        /// unit that PhysicalEntity understands.
        /// </summary>
        public string Valve_WeightLb
        {
            get { return GetPhysicalEntityValue(CurrentValve.Dimensions.Weight, "lb"); }
        }

        /// <summary>
        /// "inch" matches LengthUnit.inch, so these fields use the "#,##0.###" format; for example,
        /// 3.14159 inch prints as "3.142" in a culture with a period as decimal mark.
        /// </summary>
        public string Valve_AInch
        {
            get { return GetDimensionValue(CurrentValve.Dimensions.A, "inch"); }
        }

        public string Valve_BInch
        {
            get { return GetDimensionValue(CurrentValve.Dimensions.B, "inch"); }
        }

        public string Valve_CInch
        {
            get { return GetDimensionValue(CurrentValve.Dimensions.C, "inch"); }
        }

        public string Valve_HInch
        {
            get { return GetDimensionValue(CurrentValve.Dimensions.H, "inch"); }
        }

        public string Valve_DInch
        {
            get { return GetDimensionValue(CurrentValve.Dimensions.D, "inch"); }
        }

        public string Valve_EInch
        {
            get { return GetDimensionValue(CurrentValve.Dimensions.E, "inch"); }
        }

        public string Valve_S1Inch
        {
            get { return GetDimensionValue(CurrentValve.Dimensions.S1, "inch"); }
        }

        public string Valve_S2Inch
        {
            get { return GetDimensionValue(CurrentValve.Dimensions.S2, "inch"); }
        }

        #endregion

        #region Approvals

        /// <summary>
        /// The approval values are formatted by PhysicalEntity.ToString with the bracketed unit
        /// removed by the helper, so the layout adds the unit label itself.
        /// </summary>
        public string Valve_PMINTUEVLOWSB
        {
            get { return GetPhysicalEntityValue(CurrentValve.Approvals.PMINTUEVLOWSB, "bar_g"); }
        }

        public string Valve_PMINTUEVSB
        {
            get { return GetPhysicalEntityValue(CurrentValve.Approvals.PMINTUEVSB, "bar_g"); }
        }

        public string Valve_PMAXASME
        {
            get { return GetPhysicalEntityValue(CurrentValve.Approvals.PMAXASME, "bar_g"); }
        }

        public string Valve_PMAXTUEV
        {
            get { return GetPhysicalEntityValue(CurrentValve.Approvals.PMAXTUEV, "bar_g"); }
        }

        public string Valve_PMINASME
        {
            get { return GetPhysicalEntityValue(CurrentValve.Approvals.PMINASME, "bar_g"); }
        }

        public string Valve_PMINTUEV
        {
            get { return GetPhysicalEntityValue(CurrentValve.Approvals.PMINTUEV, "bar_g"); }
        }

        /// <summary>
        /// Temperatures use the unit string "C" and follow the same trimming rule as the pressures.
        /// </summary>
        public string Valve_TMAXASME
        {
            get { return GetPhysicalEntityValue(CurrentValve.Approvals.TMAXASME, "C"); }
        }

        public string Valve_TMAXTUEV
        {
            get { return GetPhysicalEntityValue(CurrentValve.Approvals.TMAXTUEV, "C"); }
        }

        public string Valve_TMINASME
        {
            get { return GetPhysicalEntityValue(CurrentValve.Approvals.TMINASME, "C"); }
        }

        public string Valve_TMINTUEV
        {
            get { return GetPhysicalEntityValue(CurrentValve.Approvals.TMINTUEV, "C"); }
        }
        #endregion

        #region Approvals (Psig)

        public string Valve_PMINTUEVLOWSBPsig
        {
            get
            {
                // The psig getters check for null and NaN twice, here and inside the helper.
                // Either check alone yields "".
                return (CurrentValve.Approvals.PMINTUEVLOWSB != null && !CurrentValve.Approvals.PMINTUEVLOWSB.IsNaN ?
                    GetPhysicalEntityValuePsig(CurrentValve.Approvals.PMINTUEVLOWSB, "psi_g") : "");
            }
        }

        public string Valve_PMINTUEVSBPsig
        {
            get { return (CurrentValve.Approvals.PMINTUEVSB != null && !CurrentValve.Approvals.PMINTUEVSB.IsNaN ? GetPhysicalEntityValuePsig(CurrentValve.Approvals.PMINTUEVSB, "psi_g") : ""); }
        }

        /// <summary>
        /// Psig values always get exactly one decimal whatever their size: 145.0377 prints as
        /// "145.0" and 2 prints as "2.0".
        /// </summary>
        public string Valve_PMAXASMEPsig
        {
            get { return (CurrentValve.Approvals.PMAXASME != null && !CurrentValve.Approvals.PMAXASME.IsNaN ? GetPhysicalEntityValuePsig(CurrentValve.Approvals.PMAXASME, "psi_g") : ""); }
        }

        public string Valve_PMAXTUEVPsig
        {
            get { return (CurrentValve.Approvals.PMAXTUEV != null && !CurrentValve.Approvals.PMAXTUEV.IsNaN ? GetPhysicalEntityValuePsig(CurrentValve.Approvals.PMAXTUEV, "psi_g") : ""); }
        }

        public string Valve_PMINASMEPsig
        {
            get { return (CurrentValve.Approvals.PMINASME != null && !CurrentValve.Approvals.PMINASME.IsNaN ? GetPhysicalEntityValuePsig(CurrentValve.Approvals.PMINASME, "psi_g") : ""); }
        }

        public string Valve_PMINTUEVPsig
        {
            get { return (CurrentValve.Approvals.PMINTUEV != null && !CurrentValve.Approvals.PMINTUEV.IsNaN ? GetPhysicalEntityValuePsig(CurrentValve.Approvals.PMINTUEV, "psi_g") : ""); }
        }

        /// <summary>
        /// The two TMAX Fahrenheit getters go through the Psig helper, which formats as a plain
        /// "0.0" number. The two TMIN getters use GetPhysicalEntityValue, whose format comes from
        /// PhysicalEntity.ToString. So maximum and minimum temperatures can be formatted
        /// differently.
        /// </summary>
        public string Valve_TMAXASMEFahrenheit
        {
            get { return (CurrentValve.Approvals.TMAXASME != null && !CurrentValve.Approvals.TMAXASME.IsNaN  ? GetPhysicalEntityValuePsig(CurrentValve.Approvals.TMAXASME, "F") : ""); }
        }

        public string Valve_TMAXTUEVFahrenheit
        {
            get { return (CurrentValve.Approvals.TMAXTUEV != null && !CurrentValve.Approvals.TMAXTUEV.IsNaN ? GetPhysicalEntityValuePsig(CurrentValve.Approvals.TMAXTUEV, "F") : ""); }
        }

        /// <summary>
        /// Unlike the TMAX pair, these keep the trimmed PhysicalEntity.ToString text, so their
        /// number of decimals comes from that class.
        /// </summary>
        public string Valve_TMINASMEFahrenheit
        {
            get { return (CurrentValve.Approvals.TMINASME != null && !CurrentValve.Approvals.TMINASME.IsNaN ? GetPhysicalEntityValue(CurrentValve.Approvals.TMINASME , "F") : ""); }
        }

        public string Valve_TMINTUEVFahrenheit
        {
            get { return (CurrentValve.Approvals.TMINTUEV != null && !CurrentValve.Approvals.TMINTUEV.IsNaN ? GetPhysicalEntityValue(CurrentValve.Approvals.TMINTUEV , "F") : ""); }
        }
        #endregion

        #region Coefficients

        /// <summary>
        /// Coefficients are cast to double and printed with three decimals, so 0.8456 shows as
        /// "0.846", while a null or NaN coefficient shows as an empty string.
        /// </summary>
        public string Valve_ALPHA_DG
        {
            get { return GetCoefficientValue(CurrentValve.Coefficients.ALPHA_DG); }
        }

        public string Valve_ALPHA_F
        {
            get { return GetCoefficientValue(CurrentValve.Coefficients.ALPHA_F); }
        }

        public string Valve_K_DG
        {
            get { return GetCoefficientValue(CurrentValve.Coefficients.K_DG); }
        }

        public string Valve_K_F
        {
            get { return GetCoefficientValue(CurrentValve.Coefficients.K_F); }
        }

        public string Valve_K_DR_DG
        {
            get { return GetCoefficientValue(CurrentValve.Coefficients.K_DR_DG); }
        }

        public string Valve_K_DR_F
        {
            get { return GetCoefficientValue(CurrentValve.Coefficients.K_DR_F); }
        }

        #endregion

        #region AvaliableAccessories

        /// <summary>
        /// Codes are joined in the order of Components.Accessories, and a valve without accessories
        /// gives an empty string.
        /// </summary>
        public string Valve_AvaliableAccessories
        {
            get
            {
                string ret = "";

                // A first code of three or more characters puts a slash before every later code:
                // "ABC" then "D" gives "ABC/D".
                foreach (Accessory a in CurrentValve.Components.Accessories)
                {
					// The first code is added without a separator as long as the string is shorter
					// than 3 characters. For example, codes "AB", "C" and "DEF" give "ABC/DEF",
					// because "C" is joined with no slash.
					if (ret.Length < 3)
					{
						ret += a.Code;
					}
					else
					{
						ret += "/" + a.Code;
					}               
                }

                return ret;
            }
        }

        #endregion

        #region Flanged Inlet Connection Fields

        public string FlangedInletConnectionText
        {
            get
            {
                // Each connection getter returns "" unless the connection is of the matching
                // subclass. That lets the report bind every field whatever the connection type.
                return (CurrentValve.InletConnection != null && CurrentValve.InletConnection is FlangedConnection) ? ((FlangedConnection)CurrentValve.InletConnection).Code.Text :
                       "";
            }
        }

        /// <summary>
        /// Once the runtime type matches, DN must be non-null, because Display is read from it
        /// without a check.
        /// </summary>
        public string FlangedInletConnectionDN
        {
            get
            {
                return (CurrentValve.InletConnection != null && CurrentValve.InletConnection is FlangedConnection) ? ((FlangedConnection)CurrentValve.InletConnection).DN.Display :
                        "";
            }
        }

        /// <summary>
        /// The rating is PN.Value, which the combined InletConnectionRating getter passes on only
        /// for flanged connections.
        /// </summary>
        public string FlangedInletConnectionPN
        {
            get
            {
                return (CurrentValve.InletConnection != null && CurrentValve.InletConnection is FlangedConnection) ? ((FlangedConnection)CurrentValve.InletConnection).PN.Value :
                        "";
            }
        }

        /// <summary>
        /// Facing is read straight from the flanged connection, so a null facing stays null.
        /// </summary>
        public string FlangedInletConnectionFacing
        {
            get
            {
                return (CurrentValve.InletConnection != null && CurrentValve.InletConnection is FlangedConnection) ? ((FlangedConnection)CurrentValve.InletConnection).Facing :
                        "";
            }
        }

        #endregion

        #region Flanged Outlet Connection Fields

        public string FlangedOutletConnectionText
        {
            get
            {
                return (CurrentValve.OutletConnection != null && CurrentValve.OutletConnection is FlangedConnection) ? ((FlangedConnection)CurrentValve.OutletConnection).Code.Text :
                        "";
            }
        }

        public string FlangedOutletConnectionDN
        {
            get
            {
                return (CurrentValve.OutletConnection != null && CurrentValve.OutletConnection is FlangedConnection) ? ((FlangedConnection)CurrentValve.OutletConnection).DN.Display :
                        "";
            }
        }

        public string FlangedOutletConnectionPN
        {
            get
            {
                return (CurrentValve.OutletConnection != null && CurrentValve.OutletConnection is FlangedConnection) ? ((FlangedConnection)CurrentValve.OutletConnection).PN.Value :
                        "";
            }
        }

        public string FlangedOutletConnectionFacing
        {
            get
            {
                return (CurrentValve.OutletConnection != null && CurrentValve.OutletConnection is FlangedConnection) ? ((FlangedConnection)CurrentValve.OutletConnection).Facing :
                        "";
            }
        }

        #endregion

        #region Clean Service Inlet Connection Fields
        /// <summary>
        /// For clean-service connections the text is the pipe standard, whereas the flanged text is
        /// Code.Text; the clean-service code is exposed on its own below.
        /// </summary>
        public string CleanServiceInletConnectionText
        {
            get
            {
                return (CurrentValve.InletConnection != null && CurrentValve.InletConnection is CleanServiceConnection) ? ((CleanServiceConnection)CurrentValve.InletConnection).PipeStandard.Text :
                        "";
            }
        }

        public string CleanServiceInletConnectionDN
        {
            get
            {
                return (CurrentValve.InletConnection != null && CurrentValve.InletConnection is CleanServiceConnection) ? ((CleanServiceConnection)CurrentValve.InletConnection).DN.Display :
                        "";
            }
        }

        /// <summary>
        /// Code here is returned directly as a string, unlike the flanged Code, whose Text is read.
        /// </summary>
        public string CleanServiceInletConnectionCode
        {
            get
            {
                return (CurrentValve.InletConnection != null && CurrentValve.InletConnection is CleanServiceConnection) ? ((CleanServiceConnection)CurrentValve.InletConnection).Code :
                        "";
            }
        }

        public string CleanServiceInletConnectionPN
        {
            get
            {
                return (CurrentValve.InletConnection != null && CurrentValve.InletConnection is CleanServiceConnection) ? ((CleanServiceConnection)CurrentValve.InletConnection).PN.Value :
                        "";
            }
        }

        /// <summary>
        /// Designation and Information have no combined InletConnection getter, so the layout binds
        /// to these clean-service fields by name.
        /// </summary>
        public string CleanServiceInletConnectionDesignation
        {
	        get
			{
				return (CurrentValve.InletConnection != null && CurrentValve.InletConnection is CleanServiceConnection) ? ((CleanServiceConnection)CurrentValve.InletConnection).Designation :
                        "";
			}
        }

        public string CleanServiceInletConnectionInformation
        {
            get
            {
				return (CurrentValve.InletConnection != null && CurrentValve.InletConnection is CleanServiceConnection) ? ((CleanServiceConnection)CurrentValve.InletConnection).Information :
                        "";
            }
        }
        #endregion

        #region Clean Service Outlet Connection Fields

        public string CleanServiceOutletConnectionText
        {
            get
            {
                return (CurrentValve.OutletConnection != null && CurrentValve.OutletConnection is CleanServiceConnection) ? ((CleanServiceConnection)CurrentValve.OutletConnection).PipeStandard.Text :
                        "";
            }
        }

        public string CleanServiceOutletConnectionDN
        {
            get
            {
                return (CurrentValve.OutletConnection != null && CurrentValve.OutletConnection is CleanServiceConnection) ? ((CleanServiceConnection)CurrentValve.OutletConnection).DN.Display :
                        "";
            }
        }

        public string CleanServiceOutletConnectionCode
        {
            get
            {
                return (CurrentValve.OutletConnection != null && CurrentValve.OutletConnection is CleanServiceConnection) ? ((CleanServiceConnection)CurrentValve.OutletConnection).Code :
                        "";
            }
        }

        public string CleanServiceOutletConnectionPN
        {
            get
            {
                return (CurrentValve.OutletConnection != null && CurrentValve.OutletConnection is CleanServiceConnection) ? ((CleanServiceConnection)CurrentValve.OutletConnection).PN.Value :
                        "";
            }
        }

        public string CleanServiceOutletConnectionDesignation
        {
	        get
			{
				return (CurrentValve.OutletConnection != null && CurrentValve.OutletConnection is CleanServiceConnection) ? ((CleanServiceConnection)CurrentValve.OutletConnection).Designation :
                        "";
			}
        }

        public string CleanServiceOutletConnectionInformation
        {
            get
            {
				return (CurrentValve.OutletConnection != null && CurrentValve.OutletConnection is CleanServiceConnection) ? ((CleanServiceConnection)CurrentValve.OutletConnection).Information :
                        "";
            }
        }
        #endregion

        #region Threaded Inlet Connection Fields
        /// <summary>
        /// Threaded connections expose only a standard and a size; rating, facing and code return
        /// an empty string for them through the combined getters.
        /// </summary>
        public string ThreadedInletConnectionText
        {
            get
            {
                return (CurrentValve.InletConnection != null && CurrentValve.InletConnection is ThreadedConnection) ? ((ThreadedConnection)CurrentValve.InletConnection).ThreadStandard.Standard :
                       "";
            }
        }

        public string ThreadedInletConnectionDN
        {
            get
            {
                return (CurrentValve.InletConnection != null && CurrentValve.InletConnection is ThreadedConnection) ? ((ThreadedConnection)CurrentValve.InletConnection).DN.Display :
                        "";
            }
        }
        #endregion

        #region Threaded Outlet Connection Fields

        public string ThreadedOutletConnectionText
        {
            get
            {
                return (CurrentValve.OutletConnection != null && CurrentValve.OutletConnection is ThreadedConnection) ? ((ThreadedConnection)CurrentValve.OutletConnection).ThreadStandard.Standard :
                        "";
            }
        }

        public string ThreadedOutletConnectionDN
        {
            get
            {
                return (CurrentValve.OutletConnection != null && CurrentValve.OutletConnection is ThreadedConnection) ? ((ThreadedConnection)CurrentValve.OutletConnection).DN.Display :
                        "";
            }
        }

        #endregion

        /// <summary>
        /// Dispatches on ConnectionType, but each sub-getter also checks the runtime class, so both
        /// must agree: a connection tagged Flanged that is not a FlangedConnection yields an empty
        /// string.
        /// </summary>
        public string InletConnectionText
        {
            get
            {
                string ret = "";
                if (CurrentValve.InletConnection != null)
                {
                    // Flanged and Threaded need an exact value match, while clean service accepts
                    // any type that shares a bit with the CleanServiceAny mask. A type matching
                    // none of the three yields an empty string.
                    if (CurrentValve.InletConnection.ConnectionType == ValveConnection.Flanged)
                    {
                        ret = FlangedInletConnectionText;
                    }
                    else if ((CurrentValve.InletConnection.ConnectionType & ValveConnection.CleanServiceAny) != 0)
                    {
                        ret = CleanServiceInletConnectionText;
                    }
                    else if (CurrentValve.InletConnection.ConnectionType == ValveConnection.Threaded)
                    {
                        ret = ThreadedInletConnectionText;
                    }
                }

                return ret;
            }
        }

        /// <summary>
        /// Uses the same three-way dispatch as InletConnectionText, taking DN.Display from
        /// whichever connection class applies.
        /// </summary>
        public string InletConnectionSize
        {
            get
            {
                string ret = "";
                if (CurrentValve.InletConnection != null)
                {
                    // The order of the tests is the same as for the text, so text and size always
                    // come from the same branch.
                    if (CurrentValve.InletConnection.ConnectionType == ValveConnection.Flanged)
                    {
                        ret = FlangedInletConnectionDN;

                    }
                    else if ((CurrentValve.InletConnection.ConnectionType & ValveConnection.CleanServiceAny) != 0)
                    {
                        ret = CleanServiceInletConnectionDN;

                    }
                    else if (CurrentValve.InletConnection.ConnectionType == ValveConnection.Threaded)
                    {
                        ret = ThreadedInletConnectionDN;

                    }
                }

                return ret;
            }
        }

        public string InletConnectionRating
        {
            get
            {
                string ret = "";

                // Rating and facing exist only for flanged connections. Every other connection
                // type returns "".
                if (CurrentValve.InletConnection != null)
                {
                    if (CurrentValve.InletConnection.ConnectionType == ValveConnection.Flanged)
                    {
                        ret = FlangedInletConnectionPN;

                    }
                }

                return ret;
            }
        }

        public string InletConnectionFacing
        {
            get
            {
                string ret = "";

                if (CurrentValve.InletConnection != null)
                {
                    if (CurrentValve.InletConnection.ConnectionType == ValveConnection.Flanged)
                    {
                        ret = FlangedInletConnectionFacing;

                    }
                }

                return ret;
            }
        }

        /// <summary>
        /// The outlet side is resolved independently of the inlet, so a flanged inlet and a
        /// threaded outlet each get their own text.
        /// </summary>
        public string OutletConnectionText
        {
            get
            {
                string ret = "";
                if (CurrentValve.OutletConnection != null)
                {
                    if (CurrentValve.OutletConnection.ConnectionType == ValveConnection.Flanged)
                    {
                        ret = FlangedOutletConnectionText;
                    }
                    else if ((CurrentValve.OutletConnection.ConnectionType & ValveConnection.CleanServiceAny) != 0)
                    {
                        ret = CleanServiceOutletConnectionText;
                    }
                    else if (CurrentValve.OutletConnection.ConnectionType == ValveConnection.Threaded)
                    {
                        ret = ThreadedOutletConnectionText;
                    }
                }

                return ret;
            }
        }

        /// <summary>
        /// Mirrors InletConnectionSize for the outlet connection.
        /// </summary>
        public string OutletConnectionSize
        {
            get
            {
                string ret = "";

                if (CurrentValve.OutletConnection != null)
                {
                    if (CurrentValve.OutletConnection.ConnectionType == ValveConnection.Flanged)
                    {
                        ret = FlangedOutletConnectionDN;

                    }
                    else if ((CurrentValve.OutletConnection.ConnectionType & ValveConnection.CleanServiceAny) != 0)
                    {
                        ret = CleanServiceOutletConnectionDN;

                    }
                    else if (CurrentValve.OutletConnection.ConnectionType == ValveConnection.Threaded)
                    {
                        ret = ThreadedOutletConnectionDN;

                    }
                }

                return ret;
            }
        }

        /// <summary>
        /// As on the inlet side, only an exact Flanged match yields a rating.
        /// </summary>
        public string OutletConnectionRating
        {
            get
            {
                string ret = "";

                if (CurrentValve.OutletConnection != null)
                {
                    if (CurrentValve.OutletConnection.ConnectionType == ValveConnection.Flanged)
                    {
                        ret = FlangedOutletConnectionPN;

                    }
                }

                return ret;
            }
        }

        public string OutletConnectionFacing
        {
            get
            {
                string ret = "";

                if (CurrentValve.OutletConnection != null)
                {
                    if (CurrentValve.OutletConnection.ConnectionType == ValveConnection.Flanged)
                    {
                        ret = FlangedOutletConnectionFacing;

                    }
                }

                return ret;
            }
        }

        public string InletConnectionCode
        {
            get
            {
                string ret = "";

                if (CurrentValve.InletConnection != null)
                {
                    // Only clean-service connections carry a code here. Every other connection
                    // type returns "".
                    if ((CurrentValve.InletConnection.ConnectionType & ValveConnection.CleanServiceAny) != 0)
                    {
                        ret = CleanServiceInletConnectionCode;

                    }
                }

                return ret;
            }
        }

        /// <summary>
        /// Mirrors InletConnectionCode: only a type sharing a bit with CleanServiceAny yields a
        /// code.
        /// </summary>
        public string OutletConnectionCode
        {
            get
            {
                string ret = "";

                if (CurrentValve.OutletConnection != null)
                {
                    if ((CurrentValve.OutletConnection.ConnectionType & ValveConnection.CleanServiceAny) != 0)
                    {
                        ret = CleanServiceOutletConnectionCode;

                    }
                }

                return ret;
            }
        }

        #region History

        /// <summary>
        /// HistoryDate1 reads element 0 of this array without a length check, so any array assigned
        /// here needs at least one element.
        /// </summary>
        public HistoryItem[] History1
        {
            get { return _history1; }
            set	{ _history1 = value; }
        }

        public HistoryItem[] History2
        {
            get { return _history2; }
            set { _history2 = value; }
        }

        public HistoryItem[] History3
        {
            get { return _history3; }
            set { _history3 = value; }
        }

        public HistoryItem[] History4
        {
            get { return _history4; }
            set { _history4 = value; }
        }

        public HistoryItem[] History5
        {
            get { return _history5; }
            set { _history5 = value; }
        }

        #region Date

        public string HistoryDate1
        {
            get
            {
                // The history date keeps only the text before the first space. For example,
                // "12.03.2015 14:22" becomes "12.03.2015". A value with no space at all gives "".
                return ((_history1[0] == null) || (!((string) (_history1[0].Date)).Contains(" "))) ? "" :
                    ((string) (_history1[0].Date)).Split(' ')[0];
            }
        }

        /// <summary>
        /// Split(' ')[0] keeps only the first token, so "1.2.2015  10:00" gives "1.2.2015", and a
        /// value starting with a space gives an empty string.
        /// </summary>
        public string HistoryDate2
        {
            get
            {
                return ((_history2[0] == null) || (!((string) (_history2[0].Date)).Contains(" "))) ? "" :
                    ((string) (_history2[0].Date)).Split(' ')[0];
            }
        }

        public string HistoryDate3
        {
            get
            {
                return ((_history3[0] == null) || (!((string) (_history3[0].Date)).Contains(" "))) ? "" :
                    ((string) (_history3[0].Date)).Split(' ')[0];
            }
        }

        public string HistoryDate4
        {
            get
            {
                return ((_history4[0] == null) || (!((string)(_history4[0].Date)).Contains(" "))) ? "" :
                       ((string)(_history4[0].Date)).Split(' ')[0];
            }
        }
        #endregion
        #endregion

        #region drawing focus
        /// <summary>
        /// These read the static Drawings cache at render time, so if another valve's drawings are
        /// loaded after this proxy was built, the images returned change with them.
        /// </summary>
        public Image ValveSectionalFocus1
        {
            get
            { if (Drawings.SectionalFocuses != null && Drawings.SectionalFocuses.Count > 0)
            {
                return Drawings.SectionalFocuses[0];
            }

            return null;
            }
        }

        /// <summary>
        /// Each slot N returns index N-1 only when the list holds more than N-1 images, so a list
        /// of 3 fills slots 1 to 3 and leaves 4 to 12 null.
        /// </summary>
        public Image ValveSectionalFocus2
        {
            get
            {
                if (Drawings.SectionalFocuses != null && Drawings.SectionalFocuses.Count > 1)
                {
                    return Drawings.SectionalFocuses[1];
                }

                return null;
            }
        }

        public Image ValveSectionalFocus3
        {
            get
            {
                if (Drawings.SectionalFocuses != null && Drawings.SectionalFocuses.Count > 2)
                {
                    return Drawings.SectionalFocuses[2];
                }

                return null;
            }
        }

        public Image ValveSectionalFocus4
        {
            get
            {
                if (Drawings.SectionalFocuses != null && Drawings.SectionalFocuses.Count > 3)
                {
                    return Drawings.SectionalFocuses[3];
                }

                return null;
            }
        }

        public Image ValveSectionalFocus5
        {
            get
            {
                if (Drawings.SectionalFocuses != null && Drawings.SectionalFocuses.Count > 4)
                {
                    return Drawings.SectionalFocuses[4];
                }

                return null;
            }
        }
        public Image ValveSectionalFocus6
        {
            get
            {
                if (Drawings.SectionalFocuses != null && Drawings.SectionalFocuses.Count > 5)
                {
                    return Drawings.SectionalFocuses[5];
                }

                return null;
            }
        }
        public Image ValveSectionalFocus7
        {
            get
            {
                if (Drawings.SectionalFocuses != null && Drawings.SectionalFocuses.Count > 6)
                {
                    return Drawings.SectionalFocuses[6];
                }

                return null;
            }
        }

        public Image ValveSectionalFocus8
        {
            get
            {
                if (Drawings.SectionalFocuses != null && Drawings.SectionalFocuses.Count > 7)
                {
                    return Drawings.SectionalFocuses[7];
                }

                return null;
            }
        }

        public Image ValveSectionalFocus9
        {
            get
            {
                if (Drawings.SectionalFocuses != null && Drawings.SectionalFocuses.Count > 8)
                {
                    return Drawings.SectionalFocuses[8];
                }

                return null;
            }
        }

        public Image ValveSectionalFocus10
        {
            get
            {
                if (Drawings.SectionalFocuses != null && Drawings.SectionalFocuses.Count > 9)
                {
                    return Drawings.SectionalFocuses[9];
                }

                return null;
            }
        }

        public Image ValveSectionalFocus11
        {
            get
            {
                if (Drawings.SectionalFocuses != null && Drawings.SectionalFocuses.Count > 10)
                {
                    return Drawings.SectionalFocuses[10];
                }

                return null;
            }
        }

        public Image ValveSectionalFocus12
        {
            get
            {
                if (Drawings.SectionalFocuses != null && Drawings.SectionalFocuses.Count > 11)
                {
                    return Drawings.SectionalFocuses[11];
                }

                return null;
            }
        }

        public string ValveSectionalFocus1Text
        {
            get
            {
                // The image and the text come from two separate lists, SectionalFocuses and
                // SectionalFocusesInfo. Both lists must reach the index, so a missing info entry
                // gives "" rather than an exception.
                if (ValveSectionalFocus1 != null && 
                    Drawings.SectionalFocuses != null && Drawings.SectionalFocuses.Count > 0 &&
                    Drawings.SectionalFocusesInfo != null && Drawings.SectionalFocusesInfo.Count > 0)
                {
                    return Drawings.SectionalFocusesInfo[0].OptText;
                }

                return "";
            }
        }

        /// <summary>
        /// Calling ValveSectionalFocus2 first repeats its count check; the text is then taken from
        /// the info list at the same index as the image.
        /// </summary>
        public string ValveSectionalFocus2Text
        {
            get
            {
                if (ValveSectionalFocus2 != null &&
                    Drawings.SectionalFocuses != null && Drawings.SectionalFocuses.Count > 1 &&
                    Drawings.SectionalFocusesInfo != null && Drawings.SectionalFocusesInfo.Count > 1)
                {
                    return Drawings.SectionalFocusesInfo[1].OptText;
                }

                return "";
            }
        }

        public string ValveSectionalFocus3Text
        {
            get
            {
                if (ValveSectionalFocus3 != null &&
                    Drawings.SectionalFocuses != null && Drawings.SectionalFocuses.Count > 2 &&
                    Drawings.SectionalFocusesInfo != null && Drawings.SectionalFocusesInfo.Count > 2)
                {
                    return Drawings.SectionalFocusesInfo[2].OptText;
                }

                return "";
            }
        }

        public string ValveSectionalFocus4Text
        {
            get
            {
                if (ValveSectionalFocus4 != null &&
                    Drawings.SectionalFocuses != null && Drawings.SectionalFocuses.Count > 3 &&
                    Drawings.SectionalFocusesInfo != null && Drawings.SectionalFocusesInfo.Count > 3)
                {
                    return Drawings.SectionalFocusesInfo[3].OptText;
                }

                return "";
            }
        }

        public string ValveSectionalFocus5Text
        {
            get
            {
                if (ValveSectionalFocus5 != null &&
                    Drawings.SectionalFocuses != null && Drawings.SectionalFocuses.Count > 4 &&
                    Drawings.SectionalFocusesInfo != null && Drawings.SectionalFocusesInfo.Count > 4)
                {
                    return Drawings.SectionalFocusesInfo[4].OptText;
                }

                return "";
            }
        }


        /// <summary>
        /// Texts are returned as OptText holds them, so a null OptText reaches the report as null.
        /// </summary>
        public string ValveSectionalFocus6Text
        {
            get
            {
                if (ValveSectionalFocus6 != null &&
                    Drawings.SectionalFocuses != null && Drawings.SectionalFocuses.Count > 5 &&
                    Drawings.SectionalFocusesInfo != null && Drawings.SectionalFocusesInfo.Count > 5)
                {
                    return Drawings.SectionalFocusesInfo[5].OptText;
                }

                return "";
            }
        }

        public string ValveSectionalFocus7Text
        {
            get
            {
                if (ValveSectionalFocus7 != null &&
                    Drawings.SectionalFocuses != null && Drawings.SectionalFocuses.Count > 6 &&
                    Drawings.SectionalFocusesInfo != null && Drawings.SectionalFocusesInfo.Count > 6)
                {
                    return Drawings.SectionalFocusesInfo[6].OptText;
                }

                return "";
            }
        }

        public string ValveSectionalFocus8Text
        {
            get
            {
                if (ValveSectionalFocus8 != null &&
                    Drawings.SectionalFocuses != null && Drawings.SectionalFocuses.Count > 7 &&
                    Drawings.SectionalFocusesInfo != null && Drawings.SectionalFocusesInfo.Count > 7)
                {
                    return Drawings.SectionalFocusesInfo[7].OptText;
                }

                return "";
            }
        }

        public string ValveSectionalFocus9Text
        {
            get
            {
                if (ValveSectionalFocus9 != null &&
                    Drawings.SectionalFocuses != null && Drawings.SectionalFocuses.Count > 8 &&
                    Drawings.SectionalFocusesInfo != null && Drawings.SectionalFocusesInfo.Count > 8)
                {
                    return Drawings.SectionalFocusesInfo[8].OptText;
                }

                return "";
            }
        }

        public string ValveSectionalFocus10Text
        {
            get
            {
                if (ValveSectionalFocus10 != null &&
                    Drawings.SectionalFocuses != null && Drawings.SectionalFocuses.Count > 9 &&
                    Drawings.SectionalFocusesInfo != null && Drawings.SectionalFocusesInfo.Count > 9)
                {
                    return Drawings.SectionalFocusesInfo[9].OptText;
                }

                return "";
            }
        }

        public string ValveSectionalFocus11Text
        {
            get
            {
                if (ValveSectionalFocus11 != null &&
                    Drawings.SectionalFocuses != null && Drawings.SectionalFocuses.Count > 10 &&
                    Drawings.SectionalFocusesInfo != null && Drawings.SectionalFocusesInfo.Count > 10)
                {
                    return Drawings.SectionalFocusesInfo[10].OptText;
                }

                return "";
            }
        }

        public string ValveSectionalFocus12Text
        {
            get
            {
                if (ValveSectionalFocus12 != null &&
                    Drawings.SectionalFocuses != null && Drawings.SectionalFocuses.Count > 11 &&
                    Drawings.SectionalFocusesInfo != null && Drawings.SectionalFocusesInfo.Count > 11)
                {
                    return Drawings.SectionalFocusesInfo[11].OptText;
                }

                return "";
            }
        }
        #endregion

        /// <summary> Gets drawing </summary>
        /// <value> The drawing. </value>
        public Image ValveDrawing
        {
            get
            {
                // The numbered drawing is preferred, and the plain drawing is used only when no
                // numbered drawing is loaded.
                if (DAL.Drawings.Drawings.DrawingWithNumber != null)
                {
                    return (DAL.Drawings.Drawings.DrawingWithNumber);
                }

                // When neither drawing is loaded, this returns null.
                return(DAL.Drawings.Drawings.Drawing);
            }
        }

        /// <summary> Gets the sectional drawing. </summary>
        /// <value> The valve sect drawing. </value>
        public Image ValveSectDrawing
        {
            get
            {
                // When there is no numbered sectional drawing, this falls back to the numbered
                // general drawing, which may itself be null.
                if (DAL.Drawings.Drawings.SectionalDrawingWithNumber != null)
                {
                    return (DAL.Drawings.Drawings.SectionalDrawingWithNumber);
                }

                return (DAL.Drawings.Drawings.DrawingWithNumber);
            }
        }

        /// <summary> Gets the logo pelvirel. </summary>
        /// <value> The logo pelvirel. </value>
        public Image LogoPelvirel
        {
            get 
            {
                // The logo is loaded once from an embedded resource and cached. The setter
                // disposes the cached image before replacing it, so an image handed to this getter
                // must not be used after it is replaced.
                if (_figureDrawing == null)
                {
                    // The resource name must match the manifest exactly, since
                    // GetManifestResourceStream returns null for an unknown name and
                    // Image.FromStream then throws. The stream stays open, which Image.FromStream
                    // requires for the life of the image.
                    _figureDrawing = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Pelvirel.Valvestar.Core.logo_product_datasheet.jpg"));
                }

                return _figureDrawing; 
            }
            set 
            {
                if (_figureDrawing != null)
                {
                    // Assigning null disposes the cached image and empties the cache, so the next
                    // read decodes the resource again.
                    _figureDrawing.Dispose();
                }

                _figureDrawing = value; 
            }
        }



        #region Utils

        /// <summary>
        /// Used for the metric, weight, approval and TMIN fields. Null and NaN give an empty
        /// string; otherwise the text comes from entity.ToString(unit) with any trailing bracketed
        /// part removed.
        /// </summary>
        public static string GetPhysicalEntityValue(PhysicalEntity entity, string unit)
        {
            if (entity == null || entity.IsNaN)
            {
                return "";
            }
            else
            {
                string result = entity.ToString(unit);
                //удаление из строки результата val[] => result = val
                int i = result.IndexOf('[');
                if (i > 0)
                {
                    // i - 1 also drops the character just before the bracket: for "12.5 [mm]", i
                    // is 5 and the result is "12.5". A bracket at index 0 is kept, because i > 0
                    // fails.
                    result = result.Substring(0, i - 1);
                }

                return result;
            }
        }

        /// <summary>
        /// The unit string picks the conversion through the entity's indexer, and no bracket
        /// trimming is needed because only the number is formatted.
        /// </summary>
        public static string GetPhysicalEntityValuePsig(PhysicalEntity entity, string unit)
        {
            if (entity == null || entity.IsNaN)
            {
                return "";
            }
            else
            {
                // The value is converted to the requested unit and always written with one decimal
                // in the current culture. The result carries no unit text.
                double d = entity[unit];
                // With the current culture, 14.56 prints as "14.6", or as "14,6" where a comma is
                // the decimal mark.
                string result = d.ToString("0.0");
                return result;
            }
        }

        /// <summary>
        /// The same null and NaN rule as the other helpers; the value reaches the format through an
        /// explicit cast to double.
        /// </summary>
        public static string GetCoefficientValue(DischargeCoefficient entity)
        {
            if (entity == null || entity.IsNaN)
            {
                return "";
            }
            else
            {
                // Coefficients are always written with three decimals.
                double d = (Double)entity;
                // Rounding to three places means 0.9995 shows as "1.000" and 0.0004 shows as
                // "0.000", not as an empty string.
                string result = d.ToString("0.000");
                return result;
            }
        }

        /// <summary>
        /// The zero test uses the value converted to the requested unit, so a missing or zero
        /// dimension gives String.Empty in both the millimetre and inch fields.
        /// </summary>
        public static string GetDimensionValue(Length entity, string unit)
        {
            // A dimension that is zero in the requested unit is shown blank, the same as a missing
            // dimension, so empty dimension cells are not printed as "0".
            if (entity == null || entity.IsNaN || Utils.IsZero(entity[unit]))
            {
                return String.Empty;
            }

            // Millimetres get at most one decimal and inches at most three, both with group
            // separators. For example, 1234.56 mm gives "1,234.6", and 2.5 inch gives "2.5". Any
            // other unit falls back to the generic formatting.
            if (String.Equals(unit, LengthUnit.mm.ToString(), _oic))
            {
                // NumberFormatInfo.CurrentInfo follows the thread culture, so 1234.56 mm prints
                // "1,234.6" in a culture that groups with commas and "1.234,6" in one that groups
                // with periods.
                double d = entity[unit];
                return d.ToString("#,##0.#", NumberFormatInfo.CurrentInfo);
            }

            if (String.Equals(unit, LengthUnit.inch.ToString(), _oic))
            {
                // The "#" placeholders drop trailing zeros, so 2.500 inch prints "2.5" and 3 inch
                // prints "3".
                return entity[unit].ToString("#,##0.###", NumberFormatInfo.CurrentInfo);
            }

            // Reached only after the null, NaN and zero checks have passed, so a zero value never
            // gets here.
            return GetPhysicalEntityValue(entity, unit);
        }
        #endregion

        #region Images

        /// <summary> Gets the image flange with full nozzle. </summary>
        /// <value> The image flange with full nozzle. </value>
        public Image ImageFlangeWithFullNozzle
        {
            // The flange figure is decoded from the embedded resource on first read and reused
            // afterwards.
            get 
            {
                // Only the first read, or the first read after the setter stores null, loads the
                // resource.
                if (_imageFlangeWithFullNozzle == null)
                {
                    _imageFlangeWithFullNozzle = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Pelvirel.Valvestar.Core.Reports.ProductDatasheetImages.FlangeWithFullNozzle.jpg"));
                }

                return _imageFlangeWithFullNozzle; 
            }
            // Disposes the cached image before storing the new one, so references handed out
            // earlier must not be used after a replacement.
            set 
            {
                if (_imageFlangeWithFullNozzle != null)
                {
                    _imageFlangeWithFullNozzle.Dispose();
                }

                _imageFlangeWithFullNozzle = value; 
            }
        }

        /// <summary> Gets the image slip on flange with s1and s2. </summary>
        /// <value> The image slip on flange with s1and s2. </value>
        public Image ImageSlipOnFlangeWithS1andS2
        {
            // Cached and replaced under the same rules as ImageFlangeWithFullNozzle.
            get
            {
                if (_imageSlipOnFlangeWithS1andS2 == null)
                {
                    _imageSlipOnFlangeWithS1andS2 = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Pelvirel.Valvestar.Core.Reports.ProductDatasheetImages.SlipOnFlangeWithS1andS2.jpg"));
                }

                return _imageSlipOnFlangeWithS1andS2;
            }
            set
            {
                if (_imageSlipOnFlangeWithS1andS2 != null)
                {
                    _imageSlipOnFlangeWithS1andS2.Dispose();
                }

                _imageSlipOnFlangeWithS1andS2 = value;
            }
        }

        /// <summary> Gets the image thread with cvalues. </summary>
        /// <value> The image thread with cvalues. </value>
        public Image ImageThreadWithCValues
        {
            // Same caching and disposal rules as the other two dimension figures.
            get
            {
                if (_imageThreadWithCValues == null)
                {
                    _imageThreadWithCValues = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Pelvirel.Valvestar.Core.Reports.ProductDatasheetImages.ThreadWithCValues.jpg"));
                }

                return _imageThreadWithCValues;
            }
            set
            {
                if (_imageThreadWithCValues != null)
                {
                    _imageThreadWithCValues.Dispose();
                }

                _imageThreadWithCValues = value;
            }
        }

        #endregion

        #region Image and Dimensions Choose Logic
        /// <summary> Gets the picture with extra dimension. </summary>
        /// <value> The picture with extra dimension. </value>
        public Image PictureWithExtraDimension
        {
            get
            {
                // The figure is chosen in priority order. A valve where IsPosv() is true gets the
                // posv figure. Then comes a flanged inlet with nonzero S1, then nonzero S1 and S2
                // for any connection, then a threaded inlet with nonzero C. Otherwise the generic
                // figure is used.
                if (CurrentValve.IsPosv())
                {
                    // The posv and generic figures are decoded on every read and never cached,
                    // unlike the three cached images. Each call returns a new Image.
                    return Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Pelvirel.Valvestar.Core.figure_posv.png"));
                }
                // Valves for which IsValveTypeHaveS1S2C is false skip every dimension test and get
                // the generic figure.
                if (CurrentValve.IsValveTypeHaveS1S2C)
                {
                    // A nonzero S1 on a flanged inlet wins over the slip-on picture, even when S2
                    // is also nonzero.
                    if (CurrentValve.InletConnection != null && CurrentValve.InletConnection.ConnectionType == ValveConnection.Flanged && !CurrentValve.Dimensions.S1.IsNaN)
                    {
                        // S1 is compared in millimetres, and CompareTo(0) != 0 accepts any nonzero
                        // value, negative ones included.
                        Double s1Val = CurrentValve.Dimensions.S1["mm"];

                        if (s1Val.CompareTo(0) != 0)
                        {
                            return ImageFlangeWithFullNozzle;
                        }
                    }

                    // Reached when the inlet is not flanged or its S1 is zero; S2 is read only
                    // when S1 is nonzero, so a flanged inlet with S1 of zero fails both tests.
                    if (!(CurrentValve.Dimensions.S1.IsNaN))
                    {
                        Double s1Val = CurrentValve.Dimensions.S1["mm"];

                        if (s1Val.CompareTo(0) != 0 && !(CurrentValve.Dimensions.S2.IsNaN))
                        {
                            Double s2Val = CurrentValve.Dimensions.S2["mm"];

                            if (s2Val.CompareTo(0) != 0)
                            {
                                return ImageSlipOnFlangeWithS1andS2;
                            }
                        }
                    }

                    // Tested last, so a threaded inlet with nonzero S1 and S2 gets the slip-on
                    // picture rather than the thread picture.
                    if (CurrentValve.InletConnection != null && CurrentValve.InletConnection.ConnectionType == ValveConnection.Threaded && !CurrentValve.Dimensions.C.IsNaN)
                    {
                        if (CurrentValve.Dimensions.C["mm"].CompareTo(0) != 0)
                        {
                            return ImageThreadWithCValues;
                        }
                    }

                    // A new image is decoded on each call and is not stored in any of the cached
                    // fields.
                    return Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Pelvirel.Valvestar.Core.figure.png"));
                }
                // Identical to the fallback above, but for valves that skip the S1, S2 and C
                // checks.
                return Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Pelvirel.Valvestar.Core.figure.png"));
            }
        }
        #endregion
        // ReSharper restore InconsistentNaming
    }
}
