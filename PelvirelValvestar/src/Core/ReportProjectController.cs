using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using Pelvirel.Valvestar.Core.DAL.Designations;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.Projects;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.Valves;
using static Pelvirel.Valvestar.Core.Valves.Components;
using Pelvirel.Valvestar.Core.Valves.Connections;

namespace Pelvirel.Valvestar.Core
{
    /// <summary>
    /// This class handles the reports of a project.
    /// </summary>
    public sealed class ReportProjectController
    {
        /// <summary>
        /// Private constructor.
        /// </summary>
        private ReportProjectController()
        {
        }

        /// <summary>
        /// Thread safe instance of the report project controller.
        /// </summary>
        private static ReportProjectController Instance
        {
            get
            {
                return _instance;
            }
        }
        /// <summary>
        /// Private instance of the report project proxy.
        /// </summary>
        private ReportProjectProxy _proxyReport;
        /// <summary>
        /// Gets or sets the proxy report.
        /// </summary>
        public static ReportProjectProxy ProxyReport
        {
            get
            {
                return Instance._proxyReport;
            }
            set
            {
                Instance._proxyReport = value;
            }
        }
        /// <summary>
        /// Private instance of the printing system for the preview dialog.
        /// </summary>
        private DevExpress.XtraPrinting.PrintingSystem _printingSystem;
        /// <summary>
        /// Gets or sets the printing system for the preview dialog.
        /// </summary>
        public static DevExpress.XtraPrinting.PrintingSystem PrintingSystem
        {
            get
            {
                return Instance._printingSystem;
            }
            set
            {
                Instance._printingSystem = value;
            }
        }

        /// <summary>
        /// Created once when the type is initialized; the static properties read and write this
        /// single instance, so all callers share one proxy and printing system.
        /// </summary>
        private static readonly ReportProjectController _instance = new ReportProjectController();
        /// <summary>
        /// Indicates if report is in process in web site.
        /// </summary>
        public static bool IsWebReportInProcess = false;

        /// <summary>
        /// Initializes the controller.
        /// </summary>
        /// <param name="parameters">Parameters for initialization.</param>
        public static void Initialize(ReportProjectParameters parameters)
        {
            // Culture is built from the language code and then given the profile's decimal and
            // group separators, so numbers in the report follow the user's options rather than the
            // language default. Both current culture and UI culture are set on the calling thread
            // and stay changed after the call returns.
            CultureInfo ciCustom = new CultureInfo(parameters.Language);
            ciCustom.NumberFormat.NumberDecimalSeparator = Profile.CurrentProfile.Options.NumberFormat.NumberDecimalSeparator;
            ciCustom.NumberFormat.NumberGroupSeparator = Profile.CurrentProfile.Options.NumberFormat.NumberGroupSeparator;
            Thread.CurrentThread.CurrentCulture = ciCustom;
            Thread.CurrentThread.CurrentUICulture = ciCustom;

            // The report must exist before the proxy is built, because the proxy reads the report
            // from the parameters; and the proxy must be set before binding, since the binding
            // step reaches the report through it.
            parameters.Report = ReportProjectController.CreateReport();
            ProxyReport = new ReportProjectProxy(parameters);

            // Binds the report's "bindingSource" field to the proxy, so every report field reads a
            // proxy property by name; renaming a proxy property breaks the matching report
            // binding.
            SetBindingSource("bindingSource", ProxyReport);
        }

        /// <summary>
        /// Preview the report on the screen.
        /// </summary>
        public static void PreviewReport()
        {
            // Output types other than Excel export and preview do nothing here.
            switch (ProxyReport.Parameters.ReportOutputType)
            {
                case ReportProjectOutputTypes.XLSExport:
                    string fileExcel = CreateReportPath(ProxyReport.CurrentProject, ReportOutputTypes.XLSExport);
                    // The export and the opening of the file happen only when the save dialog
                    // confirms; on cancel nothing is written. The path may be changed by the
                    // dialog through the ref argument.
                    if (ReportSaveDialogController.ShowSaveDialog("xls", "Reports.ExcelFilter", ref fileExcel, true))
                    {
                        ProxyReport.CurrentReport.ExportOptions.Xls.UseNativeFormat = true;
                        ProxyReport.CurrentReport.ExportToXls(fileExcel);
                        // Opens the saved file with its associated application right after export.
                        Utils.StartProcess(fileExcel);
                    }
                    break;
                case ReportProjectOutputTypes.Preview:
                    ProxyReport.CurrentReport.ShowPreviewDialog();
                    break;
            }
        }

        /// <summary>
        /// Sets the data source.
        /// </summary>
        /// <param name="bindingSourceName">Name of the binding source.</param>
        /// <param name="dataSource">The data source.</param>
        /// <returns>The binding source.</returns>
        private static System.Windows.Forms.BindingSource SetBindingSource(string bindingSourceName, object dataSource)
        {
            System.Windows.Forms.BindingSource bs = null;

            // The field is looked up by name through reflection, so renaming the report's binding
            // source field silently leaves the report unbound; a missing field or a null field
            // value returns null without error.
            System.Reflection.FieldInfo field = ProxyReport.CurrentReport.GetType().GetField(bindingSourceName);
            if (field != null)
            {
                bs = (System.Windows.Forms.BindingSource)field.GetValue(ProxyReport.CurrentReport);
                if (bs != null)
                {
                    bs.DataSource = dataSource;
                }
            }

            return bs;
        }

        /// <summary>
        /// Creates the report.
        /// </summary>
        /// <returns>A report instance.</returns>
        public static DevExpress.XtraReports.UI.XtraReport CreateReport()
        {
            return new ReportProject();
        }

        /// <summary>
        /// Creates the report path.
        /// </summary>
        /// <param name="project">A project.</param>
        /// <param name="reportOutputType">Type of the report output.</param>
        /// <returns>The report path.</returns>
        public static string CreateReportPath(Project project, ReportOutputTypes reportOutputType)
        {
            // Replaces every character not allowed in a file name with an underscore. Searching
            // restarts from the found index, and Replace swaps all copies of that character at
            // once, so each invalid character is handled in one pass. For example "Plant A/B:1"
            // becomes "Plant A_B_1".
            char[] invalidChars = Path.GetInvalidFileNameChars();

            string fileName = project.ToString().Trim();

            int index = fileName.IndexOfAny(invalidChars);
            while (index >= 0)
            {
                fileName = fileName.Replace(fileName[index], '_');
                index = fileName.IndexOfAny(invalidChars, index);
            }

            // Only the PDF and Excel types get a folder and an extension; any other type returns
            // the bare cleaned name with no path.
            if (reportOutputType == ReportOutputTypes.PDFExport || reportOutputType == ReportOutputTypes.AllPDFExport)
            {
                fileName = Path.Combine(Profile.CurrentProfile.Options.Paths.ProjectsPath, fileName + ".pdf");
            }
            else if (reportOutputType == ReportOutputTypes.XLSExport)
            {
                fileName = Path.Combine(Profile.CurrentProfile.Options.Paths.ProjectsPath, fileName + ".xls");
            }

            return fileName;
        }

        /// <summary>
        /// Creates the web report to export and print it from the web client.
        /// </summary>
        /// <param name="project">A project.</param>
        /// <param name="language">A language.</param>
        /// <returns>A memory stream of the report.</returns>
        public static MemoryStream CreateWebReport(Project project, Language language)
        {
            // Waits for other report creations to finish first, because the controller holds a
            // single shared proxy and printing system that a concurrent run would overwrite.
            ReportCreationSemaphore.WaitForReportsFinish();

            MemoryStream memoryStream = new MemoryStream();

            // Any failure during initialization or export is rethrown to the caller; a null
            // project yields an empty stream.
            try
            {
                if (project != null)
                {
                    // Passing null valves makes the parameters collect every valve from all
                    // sizings of the project.
                    ReportProjectParameters parameters = new ReportProjectParameters((int)language, ReportProjectOutputTypes.XLSExport, project, null);
                    ReportProjectController.Initialize(parameters);
                    // The stream is not rewound after export, so its position is at the end; a
                    // reader has to reset it before reading.
                    ReportProjectController.ProxyReport.CurrentReport.ExportOptions.Xls.UseNativeFormat = true;
                    ReportProjectController.ProxyReport.CurrentReport.ExportToXls(memoryStream);
                }
            }
            catch
            {
                ReportProjectController.IsWebReportInProcess = false;
                throw;
            }

            // Cleared here or in the catch, including a null project or a failed export, so the
            // flag never stays set after this call.
            ReportProjectController.IsWebReportInProcess = false;

            return memoryStream;
        }
    }

    /// <summary>
    /// Provides parameters for report project proxy initialization. 
    /// </summary>
    public class ReportProjectParameters
    {
        /// <summary>
        /// Public constructor.
        /// </summary>
        /// <param name="language">Language code.</param>
        /// <param name="reportOutputType">Type of the report output.</param>
        /// <param name="project">The current project.</param>
        /// <param name="valves">List of the valves.</param>
        public ReportProjectParameters(int language, ReportProjectOutputTypes reportOutputType, Project project, Valve[] valves)
        {
            this.Language = language;
            this.Project = project;
            this.ReportOutputType = reportOutputType;

            // Given valves are kept as passed; otherwise the project must not be null, because its
            // sizings are walked to gather the valves in sizing order.
            if (valves != null)
            {
                Valves = valves;
            }
            else
            {
                List<Valve> listValves = new List<Valve>();

                foreach (Sizing sizing in project.Sizings)
                {
                    foreach (Valve valve in sizing.Valves)
                    {
                        listValves.Add(valve);
                    }
                }

                Valves = listValves.ToArray();
            }
        }

        /// <summary>
        /// The language.
        /// </summary>
        public int Language;
        /// <summary>
        /// The valves list.
        /// </summary>
        public Valve[] Valves;
        /// <summary>
        /// The project.
        /// </summary>
        public Project Project;
        /// <summary>
        /// The report.
        /// </summary>
        public DevExpress.XtraReports.UI.XtraReport Report;
        /// <summary>
        /// The report output type.
        /// </summary>
        public ReportProjectOutputTypes ReportOutputType;
    }

    /// <summary>
    /// This class represents a proxy that provides data for any report field.
    /// </summary>
    public class ReportProjectProxy
    {
        /// <summary>
        /// Public constructor.
        /// </summary>
        /// <param name="parameters">Parameters for report creation.</param>
        public ReportProjectProxy(ReportProjectParameters parameters)
        {
            // Parameters are set before the project and valves, because the valve setter may
            // select the first valve and the report getter reads the parameters.
            Parameters = parameters;

            this.CurrentProject = Parameters.Project;
            this.Valves = Parameters.Valves;
        }
        /// <summary>
        /// Private instance of the report parameters.
        /// </summary>
        private ReportProjectParameters _parameters;
        /// <summary>
        /// Gets or sets the report parameters.
        /// </summary>
        public ReportProjectParameters Parameters
        {
            get
            {
                return _parameters;
            }
            set
            {
                _parameters = value;
            }
        }
        /// <summary>
        /// Private instance of the current project.
        /// </summary>
        private Project _project;
        /// <summary>
        /// Gets or sets the current project.
        /// </summary>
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
        /// <summary>
        /// Gets the project creation date.
        /// </summary>
        public string ProjectCreationDate
        {
            get
            {
                return this.CurrentProject.ProjectInfo.Created;
            }
        }
        /// <summary>
        /// Gets the name of the company.
        /// </summary>
        public string CompanyName
        {
            get
            {
                return Profile.CurrentProfile.Company.Name;
            }
        }
        /// <summary>
        /// Private instance of the current valve.
        /// </summary>
        private Valve _valve;
        /// <summary>
        /// Accessories of the valve.
        /// </summary>
        private AccessoryList _accessories;
        /// <summary>
        /// Inspections of the valve.
        /// </summary>
        private InspectionList _inspections;
        /// <summary>
        /// Certificates of the valve.
        /// </summary>
        private CertificateList _certificates;
        /// <summary>
        /// Gets or sets the current valve.
        /// </summary>
        public Valve CurrentValve
        {
            get
            {
                return _valve;
            }
            // Setting a valve also caches its accessories, certificates and inspections; the valve
            // and its components must not be null. The cached lists are not refreshed if the
            // valve's components change later.
            set
            {
                _valve = value;
                _accessories = _valve.Components.Accessories;
                _certificates = _valve.Components.Certificates;
                _inspections = _valve.Components.Inspections;
            }
        }
        /// <summary>
        /// Gets the current report.
        /// </summary>
        public DevExpress.XtraReports.UI.XtraReport CurrentReport
        {
            get
            {
                return Parameters.Report;
            }
        }
        /// <summary>
        /// Private instance of the valves list.
        /// </summary>
        private Valve[] _valves;
        /// <summary>
        /// Gets or sets the valves list.
        /// </summary>
        public Valve[] Valves
        {
            get
            {
                return _valves;
            }
            // A non-empty array selects its first valve and resets the item number to zero; a null
            // or empty array leaves the previous current valve and item number as they were.
            set
            {
                _valves = value;
                if (_valves != null && _valves.Length > 0)
                {
                    CurrentValve = _valves[0];
                    Valve_ItemNo = 0;
                }
            }
        }
        /// <summary>
        /// Gets the name of the project.
        /// </summary>
        public string ProjectName
        {
            get
            {
                return this.CurrentProject.Name;
            }
        }
        /// <summary>
        /// Private instance of the item No. of the current valve.
        /// </summary>
        private int _valve_ItemNo;
        /// <summary>
        /// Gets or sets the item No. of the current valve.
        /// </summary>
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
        /// <summary>
        /// Gets the PSV No. of the current valve.
        /// </summary>
        public string Valve_PSVNo
        {
            get
            {
                return this.CurrentValve.ParentSizing.TagNo;
            }
        }
        /// <summary>
        /// Gets the article number of the current valve.
        /// </summary>
        public string Valve_ArticleNumber
        {
            get
            {
                return this.CurrentValve.ArticleNumber;
            }
        }
        /// <summary>
        /// Gets the orifice of the current valve.
        /// </summary>
        public string Valve_Orifice
        {
            // An orifice is shown only for API sizings; otherwise the result is empty. Valve type
            // 28 always shows the ASME orifice, liquids show the liquid orifice, and all other
            // media show the gas and steam orifice.
            get
            {
                string valve_Orifice = "";
                if (CurrentValve.ParentSizing.IsAPI)
                {
                    if (CurrentValve.TypeId == 28)
                    {
                        valve_Orifice = CurrentValve.Orifice.ASME;
                    }
                    else if (CurrentValve.ParentSizing.MediumType == MediumType.Liquid)
                    {
                        valve_Orifice = CurrentValve.Orifice.LEO_L;
                    }
                    else
                    {
                        valve_Orifice = CurrentValve.Orifice.LEO_GS;
                    }
                }
                return valve_Orifice;
            }
        }
        /// <summary>
        /// Gets the lifting device of the current valve.
        /// </summary>
        public LiftingDevice Valve_LiftingDevice
        {
            get
            {
                return CurrentValve.LiftingDevice;
            }
        }
        /// <summary>
        /// Gets the body of the current valve.
        /// </summary>
        public Body Valve_Body
        {
            get
            {
                return this.CurrentValve.Body;
            }
        }
        /// <summary>
        /// Gets the manufacturer of the current valve.
        /// </summary>
        public string Valve_Manufacturer
        {
            get
            {
                return this.CurrentValve.Manufacturer;
            }
        }
        /// <summary>
        /// Gets the ASME orifice of the current valve.
        /// </summary>
        public string Valve_Orifice_ASME
        {
            get
            {
                return this.CurrentValve.Orifice.ASME;
            }
        }
        /// <summary>
        /// Gets the LEO GS orifice of the current valve.
        /// </summary>
        public string Valve_Orifice_LEO_GS
        {
            get
            {
                return this.CurrentValve.Orifice.LEO_GS;
            }
        }
        /// <summary>
        /// Gets the LEO L orifice of the current valve.
        /// </summary>
        public string Valve_Orifice_LEO_L
        {
            get
            {
                return this.CurrentValve.Orifice.LEO_L;
            }
        }
        /// <summary>
        /// Gets the set pressure of the current valve.
        /// </summary>
        public string Valve_SetPressure
        {
            get
            {
                return PhysicalEntityValue(this.CurrentValve.ParentSizing.ServiceCondition.SetPressure, "bar_g");
            }
        }
        /// <summary>
        /// Gets the CDTP of the current valve.
        /// </summary>
        public string Valve_CDTP
        {
            get
            {
                // A manual CDTP takes precedence; the calculated value is used only when the
                // manual one is NaN.
                return PhysicalEntityValue(this.CurrentValve.CalculationResult.CdtpManual.IsNaN ? this.CurrentValve.CalculationResult.Cdtp : this.CurrentValve.CalculationResult.CdtpManual, "bar_g");
            }
        }
        /// <summary>
        /// Gets the back pressure designation of the current valve.
        /// </summary>
        public string Valve_BackpressureDesignation
        {
            get
            {
                // The cells are passed as null so only the designation text is returned and no
                // table cell is filled.
                string backPressureText = Utils.GetReportSymbolDesignationText(this.CurrentValve.ParentSizing.Standard, CultureInfo.CurrentCulture.LCID, DesignationNumbers.Constant_back_pressure, (XRTableCell)null, (XRTableCell)null, (XRTableCell)null);
                return backPressureText;
            }
        }
        /// <summary>
        /// Gets the back pressure of the current valve.
        /// </summary>
        public string Valve_Backpressure
        {
            get
            {
                return PhysicalEntityValue(this.CurrentValve.ParentSizing.ServiceCondition.BackPressure, "bar_g");
            }
        }
        /// <summary>
        /// Gets the accessories of the current valve.
        /// </summary>
        public AccessoryList Valve_Accessories
        {
            get
            {
                return _accessories;
            }
        }
        /// <summary>
        /// Gets a string of all selected accessories of te current valve.
        /// </summary>
        public string Valve_AllAccessories
        {
            // Codes of the selected accessories are joined without separators, in list order; null
            // entries are skipped and no selection gives an empty string.
            get
            {
                string accessories = "";
                if (Valve_Accessories != null)
                {
                    foreach (Accessory accessory in Valve_Accessories)
                    {
                        if (accessory != null && accessory.Selected == true)
                        {
                            accessories += accessory.Code;
                        }
                    }
                }
                return accessories;
            }
        }
        /// <summary>
        /// Gets a string of all selected documentation of the current valve.
        /// </summary>
        public string Valve_AllDocumentation
        {
            // Inspection codes come first and certificate codes after them, joined without
            // separators; the order affects the order code.
            get
            {
                string documentation = "";
                if (_inspections != null)
                {
                    foreach (Inspection inspection in _inspections)
                    {
                        if (inspection != null && inspection.Selected == true)
                        {
                            documentation += inspection.Code;
                        }
                    }
                }
                if (_certificates != null)
                {
                    foreach (Certificate certificate in _certificates)
                    {
                        if (certificate != null && certificate.Selected == true)
                        {
                            documentation += certificate.Code;
                        }
                    }
                }
                return documentation;
            }
        }
        /// <summary>
        /// Gets the code and medium of the current valve.
        /// </summary>
        public string Valve_CodeAndMedium
        {
            // The first digit is 3 for a valve that is both ASME and VdTUV, 1 for ASME only, and 2
            // otherwise. After the dot, 1 means gas, 2 liquid and 3 any other medium. For example
            // an ASME-only liquid valve gives "1.2".
            get
            {
                string codeAndMedium = "";

                if (CurrentValve.IsASME && CurrentValve.IsVdTUV)
                {
                    codeAndMedium = "3";
                }
                else if (CurrentValve.IsASME)
                {
                    codeAndMedium = "1";
                }
                else
                {
                    codeAndMedium = "2";
                }

                codeAndMedium += ".";

                if (CurrentValve.ParentSizing.MediumType == MediumType.Gas)
                {
                    codeAndMedium += "1";
                }
                else if (CurrentValve.ParentSizing.MediumType == MediumType.Liquid)
                {
                    codeAndMedium += "2";
                }
                else
                {
                    codeAndMedium += "3";
                }

                return codeAndMedium;
            }
        }
        /// <summary>
        /// Gets the order code of the current valve.
        /// </summary>
        public string Valve_OrderCode
        {
            // Layout is article number, set pressure with "barg", then inlet code, outlet code,
            // accessory codes and documentation codes joined together, then the code and medium.
            // For example article "X", pressure "10.0", inlet "A", outlet "B", accessory "K" and
            // code "2.1" give "X-10.0barg-ABK-2.1". A NaN set pressure leaves "-barg" with an
            // empty number.
            get
            {
                string orderCode = Valve_ArticleNumber;
                orderCode += "-" + Valve_SetPressure + "barg";
                orderCode += "-";
                if (CurrentValve.InletConnection != null)
                    orderCode += CurrentValve.InletConnection.CodeInlet;
                if (CurrentValve.OutletConnection != null)
                    orderCode += CurrentValve.OutletConnection.CodeOutlet;

                orderCode += Valve_AllAccessories;
                orderCode += Valve_AllDocumentation;
                orderCode += "-" + Valve_CodeAndMedium;

                return orderCode;
            }
        }
        /// <summary>
        /// Gets the physical entity value of a string.
        /// </summary>
        /// <param name="value">The physical entity.</param>
        /// <param name="unit">The unit.</param>
        /// <returns>The physical entity value of a string.</returns>
        private string PhysicalEntityValue(PhysicalEntity value, string unit)
        {
            // A NaN value is shown as an empty string rather than as a number.
            if (value.IsNaN)
                return "";

            UnitInfo unitInfo;
            // The value's own unit info supplies the number format; otherwise the user-defined
            // format for that entity type from the profile is used. Only the format comes from it:
            // the value itself is always converted to the unit passed in.
            if (value.SelectedUnitInfo != null)
            {
                unitInfo = value.SelectedUnitInfo;
            }
            else
            {
                unitInfo = Profile.CurrentProfile.Options.UnitsInfo[UnitsByStandard.UserDefined][value.GetType()];
            }

            // Formats with the current culture, which Initialize sets with the profile's
            // separators.
            return value[unit].ToString(unitInfo.Format, CultureInfo.CurrentCulture.NumberFormat);
        }

        /// <summary>
        /// Gets the dimension D0 of the current valve.
        /// </summary>
        public string Valve_D0
        {
            get
            {
                return PhysicalEntityValue(this.CurrentValve.Dimensions.D0, "mm");
            }
        }
        /// <summary>
        /// Gets the weight of the current valve.
        /// </summary>
        public string Valve_Weight
        {
            get
            {
                return PhysicalEntityValue(this.CurrentValve.Dimensions.Weight, "kg");
            }
        }
        /// <summary>
        /// Gets the text of the flanged inlet connection the current valve.
        /// </summary>
        public string FlangedInletConnectionText
        {
            get
            {
                // Every connection property below returns an empty string when the connection is
                // missing or of another class, so the report can bind all of them for any valve.
                return (CurrentValve.InletConnection == null || CurrentValve.InletConnection is FlangedConnection == false) ? "" : (CurrentValve.InletConnection as FlangedConnection).Code.Text;
            }
        }
        /// <summary>
        /// Gets the DN of the flanged inlet connection the current valve.
        /// </summary>
        public string FlangedInletConnectionDN
        {
            get
            {
                return (CurrentValve.InletConnection == null || CurrentValve.InletConnection is FlangedConnection == false) ? "" : (CurrentValve.InletConnection as FlangedConnection).DN.Display;
            }
        }
        /// <summary>
        /// Gets the PN of the flanged inlet connection the current valve.
        /// </summary>
        public string FlangedInletConnectionPN
        {
            get
            {
                return (CurrentValve.InletConnection == null || CurrentValve.InletConnection is FlangedConnection == false) ? "" : (CurrentValve.InletConnection as FlangedConnection).PN.Value;
            }
        }
        /// <summary>
        /// Gets the facing of the flanged inlet connection the current valve.
        /// </summary>
        public string FlangedInletConnectionFacing
        {
            get
            {
                return (CurrentValve.InletConnection == null || CurrentValve.InletConnection is FlangedConnection == false) ? "" : (CurrentValve.InletConnection as FlangedConnection).Facing;
            }
        }
        /// <summary>
        /// Gets the text of the flanged outlet connection the current valve.
        /// </summary>
        public string FlangedOutletConnectionText
        {
            get
            {
                return (CurrentValve.OutletConnection == null || CurrentValve.OutletConnection is FlangedConnection == false) ? "" : (CurrentValve.OutletConnection as FlangedConnection).Code.Text;
            }
        }
        /// <summary>
        /// Gets the DN of the flanged outlet connection the current valve.
        /// </summary>
        public string FlangedOutletConnectionDN
        {
            get
            {
                return (CurrentValve.OutletConnection == null || CurrentValve.OutletConnection is FlangedConnection == false) ? "" : (CurrentValve.OutletConnection as FlangedConnection).DN.Display;
            }
        }
        /// <summary>
        /// Gets the PN of the flanged outlet connection the current valve.
        /// </summary>
        public string FlangedOutletConnectionPN
        {
            get
            {
                return (CurrentValve.OutletConnection == null || CurrentValve.OutletConnection is FlangedConnection == false) ? "" : (CurrentValve.OutletConnection as FlangedConnection).PN.Value;
            }
        }
        /// <summary>
        /// Gets the facing of the flanged outlet connection the current valve.
        /// </summary>
        public string FlangedOutletConnectionFacing
        {
            get
            {
                return (CurrentValve.OutletConnection == null || CurrentValve.OutletConnection is FlangedConnection == false) ? "" : (CurrentValve.OutletConnection as FlangedConnection).Facing;
            }
        }
        /// <summary>
        /// Gets the text of the clean service inlet connection the current valve.
        /// </summary>
        public string CleanServiceInletConnectionText
        {
            get
            {
                return (CurrentValve.InletConnection == null || CurrentValve.InletConnection is CleanServiceConnection == false) ? "" : (CurrentValve.InletConnection as CleanServiceConnection).PipeStandard.Text;
            }
        }
        /// <summary>
        /// Gets the DN of the clean service inlet connection the current valve.
        /// </summary>
        public string CleanServiceInletConnectionDN
        {
            get
            {
                return (CurrentValve.InletConnection == null || CurrentValve.InletConnection is CleanServiceConnection == false) ? "" : (CurrentValve.InletConnection as CleanServiceConnection).DN.Display;
            }
        }
        /// <summary>
        /// Gets the code of the clean service inlet connection the current valve.
        /// </summary>
        public string CleanServiceInletConnectionCode
        {
            get
            {
                return (CurrentValve.InletConnection == null || CurrentValve.InletConnection is CleanServiceConnection == false) ? "" : (CurrentValve.InletConnection as CleanServiceConnection).Code;
            }
        }
        /// <summary>
        /// Gets the PN of the clean service inlet connection the current valve.
        /// </summary>
        public string CleanServiceInletConnectionPN
        {
            get
            {
                return (CurrentValve.InletConnection == null || CurrentValve.InletConnection is CleanServiceConnection == false) ? "" : (CurrentValve.InletConnection as CleanServiceConnection).PN.Value;
            }
        }
        /// <summary>
        /// Gets the designation of the clean service inlet connection the current valve.
        /// </summary>
        public string CleanServiceInletConnectionDesignation
        {
            get
            {
                return (CurrentValve.InletConnection == null || CurrentValve.InletConnection is CleanServiceConnection == false) ? "" : (CurrentValve.InletConnection as CleanServiceConnection).Designation;
            }
        }
        /// <summary>
        /// Gets the information of the clean service inlet connection the current valve.
        /// </summary>
        public string CleanServiceInletConnectionInformation
        {
            get
            {
                return (CurrentValve.InletConnection == null || CurrentValve.InletConnection is CleanServiceConnection == false) ? "" : (CurrentValve.InletConnection as CleanServiceConnection).Information;
            }
        }
        /// <summary>
        /// Gets the text of the clean service outlet connection the current valve.
        /// </summary>
        public string CleanServiceOutletConnectionText
        {
            get
            {
                return (CurrentValve.OutletConnection == null || CurrentValve.OutletConnection is CleanServiceConnection == false) ? "" : (CurrentValve.OutletConnection as CleanServiceConnection).PipeStandard.Text;
            }
        }
        /// <summary>
        /// Gets the DN of the clean service outlet connection the current valve.
        /// </summary>
        public string CleanServiceOutletConnectionDN
        {
            get
            {
                return (CurrentValve.OutletConnection == null || CurrentValve.OutletConnection is CleanServiceConnection == false) ? "" : (CurrentValve.OutletConnection as CleanServiceConnection).DN.Display;
            }
        }
        /// <summary>
        /// Gets the code of the clean service outlet connection the current valve.
        /// </summary>
        public string CleanServiceOutletConnectionCode
        {
            get
            {
                return (CurrentValve.OutletConnection == null || CurrentValve.OutletConnection is CleanServiceConnection == false) ? "" : (CurrentValve.OutletConnection as CleanServiceConnection).Code;
            }
        }
        /// <summary>
        /// Gets the PN of the clean service outlet connection the current valve.
        /// </summary>
        public string CleanServiceOutletConnectionPN
        {
            get
            {
                return (CurrentValve.OutletConnection == null || CurrentValve.OutletConnection is CleanServiceConnection == false) ? "" : (CurrentValve.OutletConnection as CleanServiceConnection).PN.Value;
            }
        }
        /// <summary>
        /// Gets the designation of the clean service outlet connection the current valve.
        /// </summary>
        public string CleanServiceOutletConnectionDesignation
        {
            get
            {
                return (CurrentValve.OutletConnection == null || CurrentValve.OutletConnection is CleanServiceConnection == false) ? "" : (CurrentValve.OutletConnection as CleanServiceConnection).Designation;
            }
        }
        /// <summary>
        /// Gets the information of the clean service outlet connection the current valve.
        /// </summary>
        public string CleanServiceOutletConnectionInformation
        {
            get
            {
                return (CurrentValve.OutletConnection == null || CurrentValve.OutletConnection is CleanServiceConnection == false) ? "" : (CurrentValve.OutletConnection as CleanServiceConnection).Information;
            }
        }
        /// <summary>
        /// Gets the text of the threaded inlet connection the current valve.
        /// </summary>
        public string ThreadedInletConnectionText
        {
            get
            {
                return (CurrentValve.InletConnection == null || CurrentValve.InletConnection is ThreadedConnection == false) ? "" : (CurrentValve.InletConnection as ThreadedConnection).ThreadStandard.Standard;
            }
        }
        /// <summary>
        /// Gets the DN of the threaded inlet connection the current valve.
        /// </summary>
        public string ThreadedInletConnectionDN
        {
            get
            {
                return (CurrentValve.InletConnection == null || CurrentValve.InletConnection is ThreadedConnection == false) ? "" : (CurrentValve.InletConnection as ThreadedConnection).DN.Display;
            }
        }
        /// <summary>
        /// Gets the text of the threaded outlet connection the current valve.
        /// </summary>
        public string ThreadedOutletConnectionText
        {
            get
            {
                return (CurrentValve.OutletConnection == null || CurrentValve.OutletConnection is ThreadedConnection == false) ? "" : (CurrentValve.OutletConnection as ThreadedConnection).ThreadStandard.Standard;
            }
        }
        /// <summary>
        /// Gets the DN of the threaded outlet connection the current valve.
        /// </summary>
        public string ThreadedOutletConnectionDN
        {
            get
            {
                return (CurrentValve.OutletConnection == null || CurrentValve.OutletConnection is ThreadedConnection == false) ? "" : (CurrentValve.OutletConnection as ThreadedConnection).DN.Display;
            }
        }
        /// <summary>
        /// Gets the inlet connection text of the current valve.
        /// </summary>
        public string InletConnectionText
        {
            get
            {
                if (CurrentValve.InletConnection != null)
                {
                    // Flanged and threaded are matched by equality, but clean service by a bit
                    // test against any clean service flag, so every clean service variant takes
                    // that branch.
                    if (CurrentValve.InletConnection.ConnectionType == ValveConnection.Flanged)
                    {
                        return FlangedInletConnectionText;
                    }
                    else if ((CurrentValve.InletConnection.ConnectionType & ValveConnection.CleanServiceAny) != ValveConnection.None)
                    {
                        return CleanServiceInletConnectionText;
                    }
                    else if (CurrentValve.InletConnection.ConnectionType == ValveConnection.Threaded)
                    {
                        return ThreadedInletConnectionText;
                    }
                }
                return "";
            }
        }
        /// <summary>
        /// Gets the inlet connection size of the current valve.
        /// </summary>
        public string InletConnectionSize
        {
            get
            {
                if (CurrentValve.InletConnection != null)
                {
                    if (CurrentValve.InletConnection.ConnectionType == ValveConnection.Flanged)
                    {
                        return FlangedInletConnectionDN;
                    }
                    else if ((CurrentValve.InletConnection.ConnectionType & ValveConnection.CleanServiceAny) != ValveConnection.None)
                    {
                        return CleanServiceInletConnectionDN;
                    }
                    else if (CurrentValve.InletConnection.ConnectionType == ValveConnection.Threaded)
                    {
                        return ThreadedInletConnectionDN;
                    }
                }
                return "";
            }
        }
        /// <summary>
        /// Gets the inlet connection rating of the current valve.
        /// </summary>
        public string InletConnectionRating
        {
            get
            {
                // Threaded connections have no rating here, so they fall through to an empty
                // string.
                if (CurrentValve.InletConnection != null)
                {
                    if (CurrentValve.InletConnection.ConnectionType == ValveConnection.Flanged)
                    {
                        return FlangedInletConnectionPN;
                    }
                    else if ((CurrentValve.InletConnection.ConnectionType & ValveConnection.CleanServiceAny) != ValveConnection.None)
                    {
                        return CleanServiceInletConnectionPN;
                    }
                }
                return "";
            }
        }
        /// <summary>
        /// Gets the inlet connection facing of the current valve.
        /// </summary>
        public string InletConnectionFacing
        {
            get
            {
                // Only flanged connections have a facing; all other types give an empty string.
                if (CurrentValve.InletConnection != null && CurrentValve.InletConnection.ConnectionType == ValveConnection.Flanged)
                {
                    return FlangedInletConnectionFacing;
                }
                return "";
            }
        }
        /// <summary>
        /// Gets the outlet connection text of the current valve.
        /// </summary>
        public string OutletConnectionText
        {
            get
            {
                if (CurrentValve.OutletConnection != null)
                {
                    if (CurrentValve.OutletConnection.ConnectionType == ValveConnection.Flanged)
                    {
                        return FlangedOutletConnectionText;
                    }
                    else if ((CurrentValve.OutletConnection.ConnectionType & ValveConnection.CleanServiceAny) != ValveConnection.None)
                    {
                        return CleanServiceOutletConnectionText;
                    }
                    else if (CurrentValve.OutletConnection.ConnectionType == ValveConnection.Threaded)
                    {
                        return ThreadedOutletConnectionText;
                    }
                }
                return "";
            }
        }
        /// <summary>
        /// Gets the outlet connection size of the current valve.
        /// </summary>
        public string OutletConnectionSize
        {
            get
            {
                if (CurrentValve.OutletConnection != null)
                {
                    if (CurrentValve.OutletConnection.ConnectionType == ValveConnection.Flanged)
                    {
                        return FlangedOutletConnectionDN;
                    }
                    else if ((CurrentValve.OutletConnection.ConnectionType & ValveConnection.CleanServiceAny) != ValveConnection.None)
                    {
                        return CleanServiceOutletConnectionDN;
                    }
                    else if (CurrentValve.OutletConnection.ConnectionType == ValveConnection.Threaded)
                    {
                        return ThreadedOutletConnectionDN;
                    }
                }
                return "";
            }
        }
        /// <summary>
        /// Gets the outlet connection rating of the current valve.
        /// </summary>
        public string OutletConnectionRating
        {
            get
            {
                // Threaded outlet connections have no rating, so they give an empty string like
                // the inlet.
                if (CurrentValve.OutletConnection != null)
                {
                    if (CurrentValve.OutletConnection.ConnectionType == ValveConnection.Flanged)
                    {
                        return FlangedOutletConnectionPN;
                    }
                    else if ((CurrentValve.OutletConnection.ConnectionType & ValveConnection.CleanServiceAny) != ValveConnection.None)
                    {
                        return CleanServiceOutletConnectionPN;
                    }
                }
                return "";
            }
        }
        /// <summary>
        /// Gets the outlet connection facing of the current valve.
        /// </summary>
        public string OutletConnectionFacing
        {
            get
            {
                if (CurrentValve.OutletConnection != null && CurrentValve.OutletConnection.ConnectionType == ValveConnection.Flanged)
                {
                    return FlangedOutletConnectionFacing;
                }
                return "";
            }
        }
    }

    /// <summary>
    /// Class used to store section report information.
    /// </summary>
    public class DesignationSection
    {
        /// <summary>
        /// Public constructor.
        /// </summary>
        /// <param name="designation">Designation number</param>
        /// <param name="section">Section</param>
        public DesignationSection(DesignationNumbers designation, ReportSectionsEnumeration section)
        {
            Designation = designation;
            Section = section;
        }

        /// <summary>
        /// Designation number
        /// </summary>
        public DesignationNumbers Designation;
        /// <summary>
        /// Section
        /// </summary>
        public ReportSectionsEnumeration Section;
    }
}
