/*
 * Turns a valve, its sizing, its project and the current company profile into flat properties that
 * a DevExpress one-page report reads when it renders. The constructor stores the parameters and
 * the valve, then assigns CurrentSizing. That setter works on a copy of the sizing, may reset
 * units, picks the valve to show, fills five single-entry history slots and collects warning
 * messages. Picking the valve runs the CurrentValve setter, which reloads the static drawing
 * provider, builds a parts list capped to the report's part table and sets the MTC flag. Most
 * other getters read the current valve, the sizing or the drawing provider each time they are
 * called, so they depend on that setup having run.
 */
using System;
using System.Data;
using System.Linq;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.Sizings.History;
using Pelvirel.Valvestar.Core.Valves;
using Pelvirel.Valvestar.Core.Projects;
using static Pelvirel.Valvestar.Core.Valves.Components;
using Pelvirel.Valvestar.Core.Sizings;
using System.Drawing;
using Pelvirel.Valvestar.Core.Valves.Connections;
using System.Windows.Forms;
using Pelvirel.Valvestar.Core.DAL.ValveFilter;
using DevExpress.XtraReports.UI;
using Pelvirel.Valvestar.Core.Reports.Utils;
using Pelvirel.Valvestar.Core.DAL.Drawings;
using Pelvirel.Valvestar.Core.DAL.Valves;
using System.Reflection;
using DrawingProvider = Pelvirel.Valvestar.Core.DAL.Drawings.Drawings;
namespace Pelvirel.Valvestar.Core
{
    /// <summary>
    /// Read-only view for one report run. Values are computed once in the two setters, or on demand
    /// in getters that hold no cache of their own; FigureDrawing is the one exception.
    /// </summary>
    public class OnePageReportProxy
    {
        /// <summary>
        /// Holds the inputs the setters need: Report, ResetUnits, UnitsInfo and the order and
        /// remark texts. It must be assigned before CurrentSizing or CurrentValve are set.
        /// </summary>
        private OnePageReportParameters _OnePageReportParameters;
        private Project _project;
        private Valve _valve;
        private Sizing _sizing;
        /// <summary>
        /// Item number exposed through Valve_ItemNo. Nothing in this class assigns it.
        /// </summary>
        private int _valve_ItemNo;
        /// <summary>
        /// Warning messages for the current valve, filled at the end of the CurrentSizing setter.
        /// Message1 to Message3 read the first three.
        /// </summary>
        private MessageItem[] _messages;
        /// <summary>
        /// First qualifying parts, capped to the report's part table. It is null when the valve has
        /// no parts at all.
        /// </summary>
        private Part[] _partList;
        /// <summary>
        /// Cached figure image, loaded lazily by FigureDrawing and disposed when the setter
        /// replaces it.
        /// </summary>
        private Image _figureDrawing;
        /// <summary>
        /// True when a selected inspection of the current valve has code H03. It is recomputed each
        /// time a non-null valve is set.
        /// </summary>
        private bool _mtcRequired;
        /// <summary>
        /// History slots one to five, each a one-element array. The element is either a history
        /// entry or null, and the CurrentSizing setter fills them oldest first.
        /// </summary>
        private HistoryItem[] _history1;
        private HistoryItem[] _history2;
        private HistoryItem[] _history3;
        private HistoryItem[] _history4;
        private HistoryItem[] _history5;

        /// <summary>
        /// Order matters here. Parameters must come first because both setters read it. _valve is
        /// set on the field, not the property, so the valve setter's side effects run once, inside
        /// the CurrentSizing setter, after the sizing has been copied.
        /// </summary>
        public OnePageReportProxy(OnePageReportParameters OnePageReportParameters)
        {
            Parameters = OnePageReportParameters;
            CurrentProject = Parameters.Project;
            _valve = Parameters.Valve;
            // The sizing shown is always the one that owns the passed valve, not one chosen
            // separately by the caller.
            CurrentSizing = Parameters.Valve.ParentSizing;
        }

        public OnePageReportParameters Parameters
        {
            get
            {
                return _OnePageReportParameters;
            }
            set
            {
                _OnePageReportParameters = value;
            }
        }

        public Project CurrentProject
        {
            get
            {
                return _project;
            }
            set
            {
                _project = value;
            }
        }

        public string ProjectCreationDate
        {
            get
            {
                // Reads the project's stored creation text as is, without reformatting it.
                return CurrentProject.ProjectInfo.Created;
            }
        }

        public string CompanyName
        {
            get
            {
                // Company fields come from the process-wide current profile, not from the project,
                // so they reflect whichever profile is active when the report is bound.
                return Profile.CurrentProfile.Company.Name;
            }

        }

        public string CompanyPhone
        {
            get
            {
                return Profile.CurrentProfile.Company.Phones.Phone;
            }
        }

        public string CompanyFax
        {
            get
            {
                return Profile.CurrentProfile.Company.Phones.Fax;
            }
        }

        public string CompanyEmail
        {
            get
            {
                return Profile.CurrentProfile.Company.Email;
            }
        }

        public string ReportDate
        {
            get
            {
                // The report date is the current day at the moment the getter runs, formatted with
                // the application's global short date format. It does not come from the project or
                // the sizing.
                return DateTime.Today.ToString(Utils.GlobalShortDateFormat);
            }
        }

        public string SizingStandard
        {
            get
            {
                return CurrentSizing.SizingAttributes.FullName;
            }
        }

        public Sizing CurrentSizing
        {
            get
            {
                return _sizing;
            }
            set
            {
                // Everything below acts on the object returned by CopyWithoutRecalculation, stored
                // in _sizing, while value is only used to locate the valve. Unit resets and number
                // formats are therefore applied to the stored sizing, not to the caller's.
                _sizing = value.CopyWithoutRecalculation();

                // With ResetUnits, the displayed valve is swapped for the one at the same position
                // in the copied sizing. This keeps valve values in the same units as the copied
                // sizing.
                if (Parameters.ResetUnits)
                {
                    int index = 0;

                    // Linear search by Equals. For valves [A, B, C] with current valve B, the loop
                    // stops at index 1 and the copy's Valves[1] becomes the current valve. If
                    // nothing matches, the index ends at value.Valves.Count, and CurrentValve is
                    // not reassigned unless the copy has more valves than that.
                    for (; index < value.Valves.Count; index++)
                    {
                        if (value.Valves[index].Equals(CurrentValve))
                            break;
                    }

                    if (index < _sizing.Valves.Count && index >= 0)
                        CurrentValve = _sizing.Valves[index];

                    // Units are reset after the valve is chosen. Getters that format values run
                    // later, at render time, so they see the reset units.
                    CurrentSizing.ResetUnits(Parameters.UnitsInfo);
                }
                else
                {
                    // Reassigning the same valve through the property runs its setter, so
                    // drawings, the part list and the MTC flag are built in this branch too.
                    CurrentValve = _valve;
                }

                
                // Applied in both branches, to the stored sizing, with the same UnitsInfo.
                CurrentSizing.SetNumberFormat(Parameters.UnitsInfo);


                // The slots are rebuilt as new one-element arrays on every sizing assignment, so
                // earlier entries never carry over.
                History1 = new HistoryItem[1];
                History2 = new HistoryItem[1];
                History3 = new HistoryItem[1];
                History4 = new HistoryItem[1];
                History5 = new HistoryItem[1];

                // With no history, or a null history list, all five slots hold null and every
                // HistoryDate getter returns an empty string.
                if (_sizing.History != null && _sizing.History.Count > 0)
                {
                    // With five or more entries, the slots take the last five, oldest first. For
                    // example, 7 entries give indexes 2, 3, 4, 5, 6. With fewer entries they take
                    // indexes 0 upward, and the unfilled slots stay null: 3 entries fill slots one
                    // to three and leave four and five null.
                    History1[0] = (_sizing.History.Count >= 5) ? _sizing.History[_sizing.History.Count - 5] : (_sizing.History.Count > 0) ? _sizing.History[0] : null;
                    History2[0] = (_sizing.History.Count >= 5) ? _sizing.History[_sizing.History.Count - 4] : (_sizing.History.Count > 1) ? _sizing.History[1] : null;
                    History3[0] = (_sizing.History.Count >= 5) ? _sizing.History[_sizing.History.Count - 3] : (_sizing.History.Count > 2) ? _sizing.History[2] : null;
                    History4[0] = (_sizing.History.Count >= 5) ? _sizing.History[_sizing.History.Count - 2] : (_sizing.History.Count > 3) ? _sizing.History[3] : null;
                    History5[0] = (_sizing.History.Count >= 5) ? _sizing.History[_sizing.History.Count - 1] : (_sizing.History.Count > 4) ? _sizing.History[4] : null;
                }
                else
                {
                    History1[0] = null;
                    History2[0] = null;
                    History3[0] = null;
                    History4[0] = null;
                    History5[0] = null;
                }

                
                // Messages are fetched for the valve chosen above, so they match the valve the
                // report shows, which may come from the copied sizing.
                _messages = Pelvirel.Valvestar.Core.Reports.Utils.ReportUtils.GetMessageItems(CurrentValve);
            }
        }

        public Valve CurrentValve
        {
            get
            {
                return _valve;
            }
            set
            {
                // A null valve is stored without any other work. The drawings, the part list and
                // the MTC flag from the previous valve then stay in place.
                _valve = value;

                if (_valve != null)
                {
                    // The drawing provider is static state shared by the whole process. It is
                    // unloaded and reloaded here so that the ValveDrawing and ValveSectionalFocus
                    // getters return images for this valve.
                    DrawingProvider.UnLoadAllDrawings();
                    DrawingProvider.LoadAllDrawings(_valve);

                    if (_valve.Components.Parts.Count > 0)
                    {
                        // The capacity defaults to 12. If the report contains a table named
                        // xrTablePartList, the capacity becomes one less than its row count. For
                        // example, a 13-row table gives 12.
                        int index = 0;
                        int maxcount = 12;
                        XRTable table = Parameters.Report.FindControl("xrTablePartList", true) as XRTable;
                        if (table != null)
                            maxcount = table.Rows.Count - 1;

                        // The first pass only counts qualifying parts, stopping at the capacity.
                        // For valves where IsPosv is true, only parts with PoprvID Main and
                        // ShortPL count; otherwise every ShortPL part counts.
                        if (_valve.IsPosv())
                        {
                            foreach (Part p in _valve.Components.Parts)
                            {
                                if (p.PoprvID == PoprvInfo.Main && p.ShortPL)
                                {
                                    if (index < maxcount)
                                        index++;
                                }
                            }
                        }
                        else
                        {
                            foreach (Part p in _valve.Components.Parts)
                            {
                                if (p.ShortPL && index < maxcount)
                                {
                                    index++;
                                }
                            }
                        }
                        // The array is shrunk to the number of parts found. With a capacity of 12,
                        // 5 qualifying parts give an array of 5, and 20 qualifying parts give 12.
                        // A one-row table gives capacity 0 and an empty array.
                        if (index < maxcount)
                        {
                            maxcount = index;
                        }
                        _partList = new Part[maxcount];

                        // The second pass repeats exactly the filter of the first pass. Both loops
                        // must stay in step, or the array would be left with null gaps or the
                        // index would run past its end.
                        index = 0;
                        if (_valve.IsPosv())
                        {
                            foreach (Part p in _valve.Components.Parts)
                            {
                                if (p.PoprvID == PoprvInfo.Main && p.ShortPL && index < maxcount)
                                {
                                    // Parts are placed in the order they appear in the valve's
                                    // parts list, so the report shows the first qualifying ones.
                                    _partList.SetValue(p, index);
                                    index++;
                                }
                            }
                        }
                        else
                        {
                            foreach (Part p in _valve.Components.Parts)
                            {
                                if (p.ShortPL && index < maxcount)
                                {
                                    _partList.SetValue(p, index);
                                    index++;
                                }
                            }
                        }

                    }
                    else
                    {
                        // Null rather than an empty array, so Valve_PartList returns null for a
                        // valve with no parts. A valve that has parts but none qualifying gets an
                        // empty array instead.
                        _partList = null;
                    }

                    // The flag is cleared first so it never carries over from a previous valve.
                    // The code is upper-cased, so "h03" also matches, and the loop stops at the
                    // first hit.
                    _mtcRequired = false;
                    if (_valve.Components.Inspections.Count > 0)
                    {
                        foreach (Inspection p in _valve.Components.Inspections)
                        {
                            if (p.Selected)
                            {
                                if (p.Code.ToUpper() == "H03")
                                {
                                    _mtcRequired = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        public string ValveProductGroup
        {
            get
            {
                string result = "";
                // The culture's LCID selects the dataset and also filters the product text by
                // language.
                int LCID = System.Threading.Thread.CurrentThread.CurrentCulture.LCID;
                ValveFilterDataSet dataset = DAL.ValveFilter.ValveFilter.GetValveFilter(LCID);

                // Two-step lookup. The HASTYPES row for the valve's type id gives a product id,
                // then the Products row with that id and language gives the text. If either step
                // finds no row, the result is an empty string; if several rows match, the first
                // one is used.
                BindingSource bnd = new BindingSource(dataset as object, "HASTYPES");
                bnd.Filter = "TYPEID = " + CurrentValve.TypeId.ToString();
                if (bnd.Count > 0)
                {
                    int productID = ((bnd[0] as DataRowView).Row as ValveFilterDataSet.HASTYPESRow).PRODUCTID;

                    bnd = new BindingSource(dataset as object, "Products");
                    bnd.Filter = "ProductId = " + productID.ToString() + " AND LANGID = " + LCID.ToString();
                    if (bnd.Count > 0)
                        result = ((bnd[0] as DataRowView).Row as ValveFilterDataSet.ProductsRow).TEXT;

                }

                return result;
            }
        }

        public string ValveType
        {
            get
            {
                string result = "";
                int LCID = System.Threading.Thread.CurrentThread.CurrentCulture.LCID;
                // Looks up the valve type row for the current culture and prefixes its TYPE text
                // with the localized "Type.Header" string and a space. If no row matches, the
                // result is an empty string.
                ValveDataSet dataset = DAL.Valves.Valves.GetValves(LCID);

                BindingSource bnd = new BindingSource(dataset as object, "ValveTypes");
                bnd.Filter = "TYPEID = " + CurrentValve.TypeId.ToString();
                if (bnd.Count > 0)
                    result = Utils.GetResourceString("Type.Header") + " " + ((bnd[0] as DataRowView).Row as ValveDataSet.ValveTypesRow).TYPE;
                return result;
            }
        }

        public XtraReport CurrentReport
        {
            get
            {
                return Parameters.Report;
            }
        }

        public string ProjectName
        {
            get
            {
                return CurrentProject.Name;
            }
        }

        public Image LogoImageLeft
        {
            get
            {
                // The left logo is LogoImage2 and the right logo is LogoImage1. Both return null
                // when the profile has no logotypes.
                if (Profile.CurrentProfile.Logotypes == null)
                    return null;

                return Profile.CurrentProfile.Logotypes.LogoImage2;

            }
        }

        public Image LogoImageRight
        {
            get
            {
                if (Profile.CurrentProfile.Logotypes == null)
                    return null;

                return Profile.CurrentProfile.Logotypes.LogoImage1;
            }
        }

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
                // Each message getter prefixes its text with the localized "Warning" string and a
                // colon. It returns an empty string when there are fewer messages than its
                // position: with two messages, Message3 is empty.
                if (_messages != null && _messages.Length > 0)
                    return Utils.GetResourceString("Warning") + ": " + _messages[0].Message;

                return "";
            }
        }

        public string Message2
        {
            get
            {
                if (_messages != null && _messages.Length > 1)
                    return Utils.GetResourceString("Warning") + ": " + _messages[1].Message;

                return "";
            }
        }

        public string Message3
        {
            get
            {
                if (_messages != null && _messages.Length > 2)
                    return Utils.GetResourceString("Warning") + ": " + _messages[2].Message;

                return "";
            }
        }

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
                // The localized label is always added, so an empty remark still produces the label
                // followed by ": ".
                return Utils.GetResourceString("Remark") + ": " + Parameters.Remark;
            }
        }

        public int Valve_ItemNo
        {
            get
            {
                return _valve_ItemNo;
            }
            set
            {
                _valve_ItemNo = value;
            }
        }

        public string Valve_PSVNo
        {
            get
            {
                // Reads the tag through the valve's own ParentSizing rather than through
                // CurrentSizing.
                return CurrentValve.ParentSizing.TagNo;
            }
        }

        public string Valve_ArticleNumber
        {
            get
            {
                return CurrentValve.ArticleNumber;
            }
        }

        public string Valve_Orifice
        {
            get
            {
                string result = "";
                // A designation is chosen only for API sizings; any other sizing gives an empty
                // string. Type id 28 uses the ASME designation, liquid media use LEO_L, and every
                // other medium uses LEO_GS.
                if (CurrentValve.ParentSizing.IsAPI)
                {

                    if (CurrentValve.TypeId == 28)
                    {

                        result = CurrentValve.Orifice.ASME;

                    }

                    else if (CurrentValve.ParentSizing.MediumType == MediumType.Liquid)
                    {

                        result = CurrentValve.Orifice.LEO_L;

                    }

                    else
                    {

                        result = CurrentValve.Orifice.LEO_GS;

                    }
                }
                return result;
            }
        }

        public LiftingDevice Valve_LiftingDevice
        {
            get
            {
                return CurrentValve.LiftingDevice;
            }
        }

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

        public string Valve_Orifice_ASME
        {
            get
            {
                return CurrentValve.Orifice.ASME;
            }
        }

        public string Valve_Orifice_LEO_GS
        {
            get
            {
                return CurrentValve.Orifice.LEO_GS;
            }
        }
        public string Valve_Orifice_LEO_L
        {
            get
            {
                return CurrentValve.Orifice.LEO_L;
            }
        }

        public string Valve_SetPressure
        {
            get
            {
                // The value and the unit of the set pressure are separate properties, both
                // formatted by the ReportProxy helpers from the sizing's service condition.
                return ReportProxy.GetPhysicalEntityValue(CurrentSizing.ServiceCondition.SetPressure);
            }
        }
        public string Valve_SetPressureUnit
        {
            get
            {
                return ReportProxy.GetPhysicalEntityUnit(CurrentSizing.ServiceCondition.SetPressure);
            }
        }


        public string Valve_CDTP
        {
            get
            {
                // A manual CDTP takes precedence over the calculated Cdtp unless the manual value
                // is NaN. The unit getter below uses the same choice, and the two must stay in
                // step so the value and its unit refer to the same entity.
                return ReportProxy.GetPhysicalEntityValue(CurrentValve.CalculationResult.CdtpManual.IsNaN ? CurrentValve.CalculationResult.Cdtp : CurrentValve.CalculationResult.CdtpManual);
            }
        }

        public string Valve_CDTPUnit
        {
            get
            {
                return ReportProxy.GetPhysicalEntityUnit(CurrentValve.CalculationResult.CdtpManual.IsNaN ? CurrentValve.CalculationResult.Cdtp : CurrentValve.CalculationResult.CdtpManual);
            }
        }

        public bool Valve_MTCRequired
        {
            get
            {
                return _mtcRequired;
            }
        }

        public bool Valve_MTCNotRequired
        {
            get
            {
                // Always the opposite of Valve_MTCRequired, taken from the same field.
                return !_mtcRequired;
            }
        }

        public Part[] Valve_PartList
        {
            get
            {
                // Returns the array built in the CurrentValve setter. It may be null, and it holds
                // at most as many parts as the report table allows.
                return _partList;
            }
        }

        public string Valve_D0
        {
            get
            {
                // D0 and Weight are formatted with GetPhysicalEntityValue, while the lettered
                // dimensions below use GetDimensionValue.
                return ReportProxy.GetPhysicalEntityValue(CurrentValve.Dimensions.D0);
            }
        }

        public string Valve_D0Unit
        {
            get
            {
                return ReportProxy.GetPhysicalEntityUnit(CurrentValve.Dimensions.D0);
            }
        }

        public string Valve_Weight
        {
            get
            {
                return ReportProxy.GetPhysicalEntityValue(CurrentValve.Dimensions.Weight);
            }
        }

        public string Valve_WeightUnit
        {
            get
            {
                return ReportProxy.GetPhysicalEntityUnit(CurrentValve.Dimensions.Weight);
            }
        }

        public string Valve_A
        {
            get
            {
                // The lettered dimensions use GetDimensionValue for the value. Their unit getters
                // further down use GetPhysicalEntityUnit on the same dimension object.
                return ReportProxy.GetDimensionValue(CurrentValve.Dimensions.A);
            }
        }

        public string Valve_B
        {
            get
            {
                return ReportProxy.GetDimensionValue(CurrentValve.Dimensions.B);
            }
        }

        public string Valve_H
        {
            get
            {
                return ReportProxy.GetDimensionValue(CurrentValve.Dimensions.H);
            }
        }

        public string Valve_C
        {
            get
            {
                return ReportProxy.GetDimensionValue(CurrentValve.Dimensions.C);
            }
        }

        public string Valve_S1
        {
            get
            {
                return ReportProxy.GetDimensionValue(CurrentValve.Dimensions.S1);
            }
        }

        public string Valve_S2
        {
            get
            {
                return ReportProxy.GetDimensionValue(CurrentValve.Dimensions.S2);
            }
        }

        public string Valve_D
        {
            get
            {
                return ReportProxy.GetDimensionValue(CurrentValve.Dimensions.D);
            }
        }

        public string Valve_E
        {
            get
            {
                return ReportProxy.GetDimensionValue(CurrentValve.Dimensions.E);
            }
        }

        public string Valve_AUnit
        {
            get
            {
                return ReportProxy.GetPhysicalEntityUnit(CurrentValve.Dimensions.A);
            }
        }

        public string Valve_BUnit
        {
            get
            {
                return ReportProxy.GetPhysicalEntityUnit(CurrentValve.Dimensions.B);
            }
        }

        public string Valve_HUnit
        {
            get
            {
                return ReportProxy.GetPhysicalEntityUnit(CurrentValve.Dimensions.H);
            }
        }

        public string Valve_CUnit
        {
            get
            {
                return ReportProxy.GetPhysicalEntityUnit(CurrentValve.Dimensions.C);
            }
        }

        public string Valve_S1Unit
        {
            get
            {
                return ReportProxy.GetPhysicalEntityUnit(CurrentValve.Dimensions.S1);
            }
        }

        public string Valve_S2Unit
        {
            get
            {
                return ReportProxy.GetPhysicalEntityUnit(CurrentValve.Dimensions.S2);
            }
        }

        public string Valve_DUnit
        {
            get
            {
                return ReportProxy.GetPhysicalEntityUnit(CurrentValve.Dimensions.D);
            }
        }

        public string Valve_EUnit
        {
            get
            {
                return ReportProxy.GetPhysicalEntityUnit(CurrentValve.Dimensions.E);
            }
        }

        public string FlangedInletConnectionText
        {
            get
            {
                // Each connection getter returns an empty string unless the connection object is
                // of the matching class. The specific field is read only after that check.
                if (CurrentValve.InletConnection == null || (CurrentValve.InletConnection as Connection) is FlangedConnection == false)
                    return "";

                return (CurrentValve.InletConnection as FlangedConnection).Code.Text;
            }
        }

        public string FlangedInletConnectionDN
        {
            get
            {
                if (CurrentValve.InletConnection == null || (CurrentValve.InletConnection as Connection) is FlangedConnection == false)
                    return "";

                return (CurrentValve.InletConnection as FlangedConnection).DN.Display;
            }
        }

        public string FlangedInletConnectionPN
        {
            get
            {
                if (CurrentValve.InletConnection == null || (CurrentValve.InletConnection as Connection) is FlangedConnection == false)
                    return "";

                return (CurrentValve.InletConnection as FlangedConnection).PN.Value;
            }
        }

        public string FlangedInletConnectionFacing
        {
            get
            {
                if (CurrentValve.InletConnection == null || (CurrentValve.InletConnection as Connection) is FlangedConnection == false)
                    return "";

                return (CurrentValve.InletConnection as FlangedConnection).Facing;
            }
        }

        public string FlangedOutletConnectionText
        {
            get
            {
                if (CurrentValve.OutletConnection == null || (CurrentValve.OutletConnection as Connection) is FlangedConnection == false)
                    return "";

                return (CurrentValve.OutletConnection as FlangedConnection).Code.Text;
            }
        }

        public string FlangedOutletConnectionDN
        {
            get
            {
                if (CurrentValve.OutletConnection == null || (CurrentValve.OutletConnection as Connection) is FlangedConnection == false)
                    return "";

                return (CurrentValve.OutletConnection as FlangedConnection).DN.Display;
            }
        }

        public string FlangedOutletConnectionPN
        {
            get
            {
                if (CurrentValve.OutletConnection == null || (CurrentValve.OutletConnection as Connection) is FlangedConnection == false)
                    return "";

                return (CurrentValve.OutletConnection as FlangedConnection).PN.Value;
            }
        }

        public string FlangedOutletConnectionFacing
        {
            get
            {
                if (CurrentValve.OutletConnection == null || (CurrentValve.OutletConnection as Connection) is FlangedConnection == false)
                    return "";

                return (CurrentValve.OutletConnection as FlangedConnection).Facing;
            }
        }

        public string CleanServiceInletConnectionText
        {
            get
            {
                // Clean-service getters check the runtime class CleanServiceConnection. The
                // combined getters below also route the CleanServiceAny enum flags here.
                if (CurrentValve.InletConnection == null || (CurrentValve.InletConnection as Connection) is CleanServiceConnection == false)
                    return "";

                return (CurrentValve.InletConnection as CleanServiceConnection).PipeStandard.Text;
            }
        }

        public string CleanServiceInletConnectionDN
        {
            get
            {
                if (CurrentValve.InletConnection == null || (CurrentValve.InletConnection as Connection) is CleanServiceConnection == false)
                    return "";

                return (CurrentValve.InletConnection as CleanServiceConnection).DN.Display;
            }
        }

        public string CleanServiceInletConnectionCode
        {
            get
            {
                if (CurrentValve.InletConnection == null || (CurrentValve.InletConnection as Connection) is CleanServiceConnection == false)
                    return "";

                return (CurrentValve.InletConnection as CleanServiceConnection).Code;
            }
        }

        public string CleanServiceInletConnectionPN
        {
            get
            {
                if (CurrentValve.InletConnection == null || (CurrentValve.InletConnection as Connection) is CleanServiceConnection == false)
                    return "";

                return (CurrentValve.InletConnection as CleanServiceConnection).PN.Value;
            }
        }

        public string CleanServiceInletConnectionDesignation
        {
            get
            {
                if (CurrentValve.InletConnection == null || (CurrentValve.InletConnection as Connection) is CleanServiceConnection == false)
                    return "";

                return (CurrentValve.InletConnection as CleanServiceConnection).Designation;
            }
        }

        public string CleanServiceInletConnectionInformation
        {
            get
            {
                if (CurrentValve.InletConnection == null || (CurrentValve.InletConnection as Connection) is CleanServiceConnection == false)
                    return "";

                return (CurrentValve.InletConnection as CleanServiceConnection).Information;
            }
        }

        public string CleanServiceOutletConnectionText
        {
            get
            {
                if (CurrentValve.OutletConnection == null || (CurrentValve.OutletConnection as Connection) is CleanServiceConnection == false)
                    return "";

                return (CurrentValve.OutletConnection as CleanServiceConnection).PipeStandard.Text;
            }
        }

        public string CleanServiceOutletConnectionDN
        {
            get
            {
                if (CurrentValve.OutletConnection == null || (CurrentValve.OutletConnection as Connection) is CleanServiceConnection == false)
                    return "";

                return (CurrentValve.OutletConnection as CleanServiceConnection).DN.Display;
            }
        }

        public string CleanServiceOutletConnectionCode
        {
            get
            {
                if (CurrentValve.OutletConnection == null || (CurrentValve.OutletConnection as Connection) is CleanServiceConnection == false)
                    return "";

                return (CurrentValve.OutletConnection as CleanServiceConnection).Code;
            }
        }

        public string CleanServiceOutletConnectionPN
        {
            get
            {
                if (CurrentValve.OutletConnection == null || (CurrentValve.OutletConnection as Connection) is CleanServiceConnection == false)
                    return "";

                return (CurrentValve.OutletConnection as CleanServiceConnection).PN.Value;
            }
        }

        public string CleanServiceOutletConnectionDesignation
        {
            get
            {
                if (CurrentValve.OutletConnection == null || (CurrentValve.OutletConnection as Connection) is CleanServiceConnection == false)
                    return "";

                return (CurrentValve.OutletConnection as CleanServiceConnection).Designation;
            }
        }

        public string CleanServiceOutletConnectionInformation
        {
            get
            {
                if (CurrentValve.OutletConnection == null || (CurrentValve.OutletConnection as Connection) is CleanServiceConnection == false)
                    return "";

                return (CurrentValve.OutletConnection as CleanServiceConnection).Information;
            }
        }

        public string ThreadedInletConnectionText
        {
            get
            {
                // Threaded connections expose only a standard text and a size, so there are no
                // rating, facing or code getters for them.
                if (CurrentValve.InletConnection == null || (CurrentValve.InletConnection as Connection) is ThreadedConnection == false)
                    return "";

                return (CurrentValve.InletConnection as ThreadedConnection).ThreadStandard.Standard;
            }
        }

        public string ThreadedInletConnectionDN
        {
            get
            {
                if (CurrentValve.InletConnection == null || (CurrentValve.InletConnection as Connection) is ThreadedConnection == false)
                    return "";

                return (CurrentValve.InletConnection as ThreadedConnection).DN.Display;
            }
        }

        public string ThreadedOutletConnectionText
        {
            get
            {
                if (CurrentValve.OutletConnection == null || (CurrentValve.OutletConnection as Connection) is ThreadedConnection == false)
                    return "";

                return (CurrentValve.OutletConnection as ThreadedConnection).ThreadStandard.Standard;
            }
        }

        public string ThreadedOutletConnectionDN
        {
            get
            {
                if (CurrentValve.OutletConnection == null || (CurrentValve.OutletConnection as Connection) is ThreadedConnection == false)
                    return "";

                return (CurrentValve.OutletConnection as ThreadedConnection).DN.Display;
            }
        }

        public string InletConnectionText
        {
            get
            {
                // Dispatch is by the ConnectionType enum: Flanged and Threaded are compared
                // exactly, while CleanServiceAny is tested as a bit mask. The specific getter then
                // checks the object's class, so an enum value that does not match the class still
                // yields an empty string.
                if (CurrentValve.InletConnection != null)
                {
                    if (CurrentValve.InletConnection.ConnectionType == ValveConnection.Flanged)
                        return FlangedInletConnectionText;

                    if ((CurrentValve.InletConnection.ConnectionType & ValveConnection.CleanServiceAny) != 0)
                        return CleanServiceInletConnectionText;

                    if (CurrentValve.InletConnection.ConnectionType == ValveConnection.Threaded)
                        return ThreadedInletConnectionText;
                }

                return "";
            }
        }

        public string InletConnectionSize
        {
            get
            {
                if (CurrentValve.InletConnection != null)
                {
                    if (CurrentValve.InletConnection.ConnectionType == ValveConnection.Flanged)
                        return FlangedInletConnectionDN;

                    if ((CurrentValve.InletConnection.ConnectionType & ValveConnection.CleanServiceAny) != 0)
                        return CleanServiceInletConnectionDN;

                    if (CurrentValve.InletConnection.ConnectionType == ValveConnection.Threaded)
                        return ThreadedInletConnectionDN;
                }

                return "";
            }
        }

        public string InletConnectionRating
        {
            get
            {
                // Only flanged connections carry a rating. Every other type gives an empty string,
                // as does InletConnectionFacing below.
                if (CurrentValve.InletConnection != null)
                {
                    if (CurrentValve.InletConnection.ConnectionType == ValveConnection.Flanged)
                        return FlangedInletConnectionPN;
                }

                return "";
            }
        }

        public string InletConnectionFacing
        {
            get
            {
                if (CurrentValve.InletConnection != null)
                {
                    if (CurrentValve.InletConnection.ConnectionType == ValveConnection.Flanged)
                        return FlangedInletConnectionFacing;
                }

                return "";
            }
        }

        public string OutletConnectionText
        {
            get
            {
                // Mirrors the inlet dispatch, using the same order of checks on the outlet
                // connection.
                if (CurrentValve.OutletConnection != null)
                {
                    if (CurrentValve.OutletConnection.ConnectionType == ValveConnection.Flanged)
                        return FlangedOutletConnectionText;

                    if ((CurrentValve.OutletConnection.ConnectionType & ValveConnection.CleanServiceAny) != 0)
                        return CleanServiceOutletConnectionText;

                    if (CurrentValve.OutletConnection.ConnectionType == ValveConnection.Threaded)
                        return ThreadedOutletConnectionText;
                }

                return "";
            }
        }

        public string OutletConnectionSize
        {
            get
            {
                if (CurrentValve.OutletConnection != null)
                {
                    if (CurrentValve.OutletConnection.ConnectionType == ValveConnection.Flanged)
                        return FlangedOutletConnectionDN;

                    if ((CurrentValve.OutletConnection.ConnectionType & ValveConnection.CleanServiceAny) != 0)
                        return CleanServiceOutletConnectionDN;

                    if (CurrentValve.OutletConnection.ConnectionType == ValveConnection.Threaded)
                        return ThreadedOutletConnectionDN;
                }

                return "";
            }
        }

        public string OutletConnectionRating
        {
            get
            {
                if (CurrentValve.OutletConnection != null)
                {
                    if (CurrentValve.OutletConnection.ConnectionType == ValveConnection.Flanged)
                        return FlangedOutletConnectionPN;
                }

                return "";
            }
        }

        public string OutletConnectionFacing
        {
            get
            {
                if (CurrentValve.OutletConnection != null)
                {
                    if (CurrentValve.OutletConnection.ConnectionType == ValveConnection.Flanged)
                        return FlangedOutletConnectionFacing;
                }

                return "";
            }
        }

        public string InletConnectionCode
        {
            get
            {
                // Only clean-service connections carry a code. Every other type gives an empty
                // string.
                if (CurrentValve.InletConnection != null)
                {
                    if ((CurrentValve.InletConnection.ConnectionType & ValveConnection.CleanServiceAny) != 0)
                        return CleanServiceInletConnectionCode;
                }

                return "";
            }
        }

        public string OutletConnectionCode
        {
            get
            {
                if (CurrentValve.OutletConnection != null)
                {
                    if ((CurrentValve.OutletConnection.ConnectionType & ValveConnection.CleanServiceAny) != 0)
                        return CleanServiceOutletConnectionCode;
                }

                return "";
            }
        }

        /// <summary>
        /// The setters only replace the array. The HistoryDate getters index element 0, so an
        /// assigned array must have at least one element.
        /// </summary>
        public HistoryItem[] History1
        {
            get { return _history1; }
            set { _history1 = value; }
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

        public string HistoryDate1
        {
            get
            {
                // Returns the text before the first space of the entry's Date. For a Date shaped
                // as "<day> <time>", only "<day>" is returned. An empty slot, or a Date with no
                // space, gives an empty string.
                if (_history1[0] == null || !_history1[0].Date.Contains(" "))
                    return "";

                return _history1[0].Date.Split(' ')[0];
            }
        }

        public string HistoryDate2
        {
            get
            {
                if (_history2[0] == null || !_history2[0].Date.Contains(" "))
                    return "";

                return _history2[0].Date.Split(' ')[0];
            }
        }

        public string HistoryDate3
        {
            get
            {
                if (_history3[0] == null || !_history3[0].Date.Contains(" "))
                    return "";

                return _history3[0].Date.Split(' ')[0];
            }
        }

        public string HistoryDate4
        {
            get
            {
                if (_history4[0] == null || !_history4[0].Date.Contains(" "))
                    return "";

                return _history4[0].Date.Split(' ')[0];
            }
        }

        public Image ValveSectionalFocus1
        {
            get
            {
                // Each focus getter returns the image at its position in the provider's loaded
                // list, or null when fewer images are loaded. The list reflects the last valve
                // passed to LoadAllDrawings.
                if (DrawingProvider.SectionalFocuses != null && DrawingProvider.SectionalFocuses.Count > 0)
                    return DrawingProvider.SectionalFocuses[0];
                return null;
            }
        }

        public Image ValveSectionalFocus2
        {
            get
            {
                if (DrawingProvider.SectionalFocuses != null && DrawingProvider.SectionalFocuses.Count > 1)
                    return DrawingProvider.SectionalFocuses[1];
                return null;
            }
        }

        public Image ValveSectionalFocus3
        {
            get
            {
                if (DrawingProvider.SectionalFocuses != null && DrawingProvider.SectionalFocuses.Count > 2)
                    return DrawingProvider.SectionalFocuses[2];
                return null;
            }
        }

        public Image ValveSectionalFocus4
        {
            get
            {
                if (DrawingProvider.SectionalFocuses != null && DrawingProvider.SectionalFocuses.Count > 3)
                    return DrawingProvider.SectionalFocuses[3];
                return null;
            }
        }

        public Image ValveSectionalFocus5
        {
            get
            {
                if (DrawingProvider.SectionalFocuses != null && DrawingProvider.SectionalFocuses.Count > 4)
                    return DrawingProvider.SectionalFocuses[4];
                return null;
            }
        }

        public Image ValveDrawing
        {
            get
            {
                // Prefers the numbered drawing and falls back to the plain one. It may return null
                // if the provider has neither.
                if (DrawingProvider.DrawingWithNumber != null)
                    return DrawingProvider.DrawingWithNumber;
                return DrawingProvider.Drawing;
            }
        }

        public Image FigureDrawing
        {
            get
            {
                // Loaded once from an embedded PNG resource, with the resource chosen by
                // _valve.IsPosv(), then cached. A later change of CurrentValve does not replace
                // the cached image; only the setter does.
                if (_figureDrawing == null)
                {
                    if (_valve.IsPosv())
                        _figureDrawing = System.Drawing.Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Pelvirel.Valvestar.Core.figure_posv.png"));
                    else
                        _figureDrawing = System.Drawing.Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Pelvirel.Valvestar.Core.figure.png"));
                }
                return _figureDrawing;
            }
            set
            {
                // The previous image is disposed before it is replaced, so any other holder of
                // that image must stop using it once a new value is set.
                if (_figureDrawing != null)
                    _figureDrawing.Dispose();
                _figureDrawing = value;
            }
        }

    }



}
