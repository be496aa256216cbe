/*
 * Builds, in the base constructor, the whole band tree of a standard sizing report: a header, the
 * project data, the medium sections the subclass passes in, service conditions, optional fire
 * case, initial sizing and pipe sections, sizing results, a detail report per valve, and the
 * message and comment lists. Values of the proxy bind with a null source to bindingSource. The
 * valves detail report takes its records from bindingSourceReportsValve, while its own sections
 * bind to bindingSource by name. Optional sections cancel their own printing from flags of the
 * proxy, and the valve iteration switches the proxy's CurrentValve so those rows show one valve at
 * a time.
 */
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace Pelvirel.Valvestar.Core
{
    /// <summary>
    /// Layout shared by the standard sizing reports (gas, liquid, steam, two-phase flow): the
    /// sections named as in the profile's report preferences, filled from a ReportProxy through
    /// "bindingSource" and, for the valves and their lists, from its DataSetReportsValve through
    /// "bindingSourceReportsValve". The controller sets both by reflection.
    /// </summary>
    public abstract class ReportSizingStandard : XtraReport
    {
        public BindingSource bindingSource = new BindingSource();
        /// <summary>
        /// Only the valves detail report takes this as its source; the lists inside that detail
        /// report name relations of DataTableValves, so they resolve against the same data.
        /// </summary>
        public BindingSource bindingSourceReportsValve = new BindingSource();

        /// <param name="title">Report title.</param>
        /// <param name="mediumSections">The sections of the medium (and process data), printed
        /// after the project data.</param>
        protected ReportSizingStandard(string title, params Band[] mediumSections)
        {
            // Rows added with a null source bind through this, including those in the medium
            // sections that the subclass built before this constructor ran.
            DataSource = bindingSource;

            ReportHeaderBand header = ReportLayout.Section<ReportHeaderBand>("ReportHeader", title);
            // The title label stays in the band; only the Tag, which section lists show, is
            // cleared for the header.
            header.Tag = null;
            ReportLayout.AddRows(header, null, new string[,] {
                { "Project", "ProjectName", null },
                { "Sizing", "Sizing_Name", null },
                { "Tag No.", "SizingTag_No", null },
                { "Created", "SizingDateOfCreation", null },
                { "Valvestar version", "ApplicationVersion", null } });
            Bands.Add(header);

            DetailBand project = ReportLayout.Section<DetailBand>("Detail", "Project data");
            // Each field gives a pair of members: the name plus "Text" for the caption, which
            // comes from the data, and the bare name for its value. For example, "ProjectJob"
            // yields "ProjectJobText" and "ProjectJob" as two labels 325 apart and 315 wide, and
            // the twelve lines grow the band from 30 to 246.
            foreach (string field in new string[] { "ProjectJob", "ProjectCustomer", "ProjectClient", "ProjectProject_site", "ProjectPlant", "ProjectLocation",
                "ProjectContractor", "ProjectProject_reference", "ProjectDoc", "ProjectPlace_of_installation", "ProjectJobNo", "ProjectProtected_equipment" })
                ReportLayout.AddLine(project, null, field + "Text", field);
            Bands.Add(project);

            // AddRange keeps the order the subclass passed in, so its sections print between the
            // project data and the service conditions.
            Bands.AddRange(mediumSections);

            DetailBand serviceCondition = ReportLayout.Section<DetailBand>("_SizingServiceCondition", "Service conditions");
            // Fifteen rows of 18 under the 30-high title make this band 300 high.
            ReportLayout.AddRows(serviceCondition, null, new string[,] {
                { "Case for blow-off", "CaseForBlowOff", null },
                { "Set pressure", "SetPressure", "SetPressureUnit" },
                { "Overpressure", "Overpressure", "OverpressureUnit" },
                { "Maximum allowable working pressure", "MAWP", "MAWPUnit" },
                { "Relieving pressure", "Pressure", "PressureUnit" },
                { "Back pressure", "BackPressure", "BackPressureUnit" },
                { "Constant back pressure", "BackPressureConstant", "BackPressureConstantUnit" },
                { "Superimposed back pressure", "BackPressureSupImpVariable", "BackPressureSupImpVariableUnit" },
                { "Built-up back pressure", "BackPressureBuiltUp", "BackPressureBuiltUpUnit" },
                { "Relieving temperature", "Temperature", "TemperatureUnit" },
                { "Operating temperature", "OperatingTemperature", "OperatingTemperatureUnit" },
                { "Required mass flow", "RequiredMassFlow", "RequiredMassFlowUnit" },
                { "Required volume flow", "RequiredVolumeFlow", "RequiredVolumeFlowUnit" },
                { "Required volume flow, standard condition", "RequiredStandardVolumeFlow", "RequiredStandardVolumeFlowUnit" },
                { "Environmental pressure", "EnvironmentalPressure", "EnvironmentalPressureUnit" } });
            Bands.Add(serviceCondition);

            DetailBand firecase = ReportLayout.Section<DetailBand>("Firecase", "Fire case");
            ReportLayout.AddRows(firecase, null, new string[,] {
                { "Calculation type", "FireCaseCalculationType", null },
                { "Type of vessel", "FireCaseVesselType", null },
                { "Vessel diameter", "FireCaseVesselDiameter", "FireCaseVesselDiameterUnit" },
                { "Vessel length", "FireCaseVesselLength", "FireCaseVesselLengthUnit" },
                { "Wetted surface", "FireCaseWettedSurfaceCalc", "FireCaseWettedSurfaceCalcUnit" },
                { "Environment factor", "FireCaseEnvFactor", null },
                { "Minimum required mass flow", "FireCaseMinimumMassFlow", "FireCaseMinimumMassFlowUnit" } });
            // Cancelling BeforePrint drops the whole section, title included. The flag is read
            // from the current proxy each time the band is about to print.
            firecase.BeforePrint += delegate(object sender, PrintEventArgs e) { e.Cancel = !Proxy.FireCaseVisible; };
            Bands.Add(firecase);

            DetailBand initialSizing = ReportLayout.Section<DetailBand>("InitialSizing", "Initial sizing");
            ReportLayout.AddRows(initialSizing, null, new string[,] {
                { "NPS", "InitialSizingNPS", null },
                { "Pressure rating", "InitialSizingPR", null },
                { "Material", "InitialSizingMaterial", null },
                { "Required orifice", "InitialSizingRequiredOrifice", null },
                { "Selected orifice", "InitialSizingSelectedOrifice", null } });
            // Same pattern, driven by InitialSizingVisible.
            initialSizing.BeforePrint += delegate(object sender, PrintEventArgs e) { e.Cancel = !Proxy.InitialSizingVisible; };
            Bands.Add(initialSizing);

            DetailBand inletPipe = ReportLayout.Section<DetailBand>("InletPipe", "Inlet pipe");
            ReportLayout.AddRows(inletPipe, null, new string[,] {
                { "According to", "InletAccordingTo", null },
                { "Length of inlet pipe", "InletPipeLength", "InletPipeLengthUnit" },
                { "Inlet pipe diameter", "InletPipeInnerDiameter", "InletPipeInnerDiameterUnit" },
                { "Coefficient of resistance, complete pipe line", "InletPipeResistenceOfCompleteLine", null },
                { "Pressure loss", "InletPipePressureLoss", "InletPipePressureLossUnit" },
                { "Pressure loss based on p - paf", "InletPipePressureLossPercentage", "InletPipePressureLossPercentageUnit" } });
            // The inlet pipe section prints only while the proxy has an inlet pipe line; the
            // component list added next has no such check of its own.
            inletPipe.BeforePrint += delegate(object sender, PrintEventArgs e) { e.Cancel = Proxy.InletPipeLine == null; };
            Bands.Add(inletPipe);
            // Three columns split the width into labels 216 apart and 206 wide.
            Bands.Add(List("InletPipeComponents", "Inlet pipe components", "InletPipeComponents", "Name", "Quantity", "ZetaTotal"));

            DetailBand outletPipe = ReportLayout.Section<DetailBand>("OutletPipe", "Outlet pipe");
            ReportLayout.AddRows(outletPipe, null, new string[,] {
                { "According to", "OutletAccordingTo", null },
                { "Length of outlet pipe", "OutletPipeLength", "OutletPipeLengthUnit" },
                { "Outlet pipe diameter", "OutletPipeInnerDiameter", "OutletPipeInnerDiameterUnit" },
                { "Coefficient of resistance, complete pipe line", "OutletPipeResistenceOfCompleteLine", null },
                { "Built-up back pressure ratio", "OutletPipeBuiltupRatio", "OutletPipeBuiltupRatioUnit" } });
            // Prints only while the proxy's CurrentPipe is set.
            outletPipe.BeforePrint += delegate(object sender, PrintEventArgs e) { e.Cancel = Proxy.CurrentPipe == null; };
            Bands.Add(outletPipe);
            // Four columns give labels 162 apart and 152 wide.
            Bands.Add(List("OutletPipeComponents", "Outlet pipe components", "OutletPipeComponents", "Name", "DN", "Quantity", "ZetaTotal"));

            DetailBand calculation = ReportLayout.Section<DetailBand>("_SizingCalculationResult", "Sizing calculation");
            ReportLayout.AddRows(calculation, null, new string[,] {
                { "Certified mass flow", "Sizing_CertifiedMassFlow", "Sizing_CertifiedMassFlowUnit" },
                { "Certified volume flow", "Sizing_CertifiedVolumeFlow", "Sizing_CertifiedVolumeFlowUnit" },
                { "Certified volume flow, standard condition", "Sizing_CertifiedStandardVolumeFlow", "Sizing_CertifiedStandardVolumeFlowUnit" },
                { "Maximum mass flow", "Sizing_MaximumMassFlow", "Sizing_MaximumMassFlowUnit" },
                { "Capacity exceed", "Sizing_CapacityExceed", "Sizing_CapacityExceedUnit" } });
            Bands.Add(calculation);

            // Built by an instance method because it binds to this report's own binding sources.
            Bands.Add(CreateValvesSection());

            // One-column lists: each item prints as a single label 640 wide.
            Bands.Add(List("Messages", "Messages", "Messages", "Message"));
            Bands.Add(List("Comments", "Comments", "Comments", "Comment"));
        }

        /// <summary>
        /// A list, one line per item of the member: an array property of the proxy, or for a valve the
        /// relation from DataTableValves to its rows.
        /// </summary>
        private static DetailReportBand List(string name, string title, string member, params string[] columns)
        {
            // Section puts the title in a header band inside the detail report, so only the row
            // band below it repeats for each item.
            DetailReportBand list = ReportLayout.Section<DetailReportBand>(name, title);
            list.DataMember = member;
            DetailBand row = new DetailBand();
            // The row labels bind with a null source, so each column reads its member from the
            // item being printed rather than from the proxy.
            ReportLayout.AddLine(row, null, columns);
            list.Bands.Add(row);
            return list;
        }

        private ReportProxy Proxy
        {
            // Current is the single proxy that bindingSource holds; every visibility check and the
            // valve switch go through this cast.
            get { return (ReportProxy)bindingSource.Current; }
        }

        /// <summary>
        /// One record per valve of the sizing (DataTableValves): the proxy is switched to the
        /// valve before its sections print, which also fills the valve's lists.
        /// </summary>
        private DetailReportBand CreateValvesSection()
        {
            DetailReportBand valves = ReportLayout.Section<DetailReportBand>("_Valves", "Valves");
            // Records come from the data set rather than the proxy, so this part runs once per row
            // of DataTableValves while the proxy stays the report's source.
            valves.DataSource = bindingSourceReportsValve;
            valves.DataMember = "DataTableValves";
            // Starting at -1 lets the first increment in ValveSelect land on 0; the reset repeats
            // each time the section starts.
            valves.BeforePrint += delegate { Proxy.CurrentValveIndex = -1; };

            // This band holds no controls; its BeforePrint handler runs once per valve record.
            DetailBand valveSelect = new DetailBand();
            valveSelect.Name = "ValveSelect";
            valveSelect.BeforePrint += delegate
            {
                // The index is raised before it is used: after the reset, the first record reads
                // Valves[0] and the second Valves[1], so the index follows the count of records
                // printed.
                Proxy.CurrentValveIndex++;
                Proxy.CurrentValve = Proxy.Valves[Proxy.CurrentValveIndex];
            };
            valves.Bands.Add(valveSelect);

            DetailBand general = ReportLayout.Section<DetailBand>("_ValveGeneral", "Valve");
            // These rows pass bindingSource explicitly. With a null source they would read the
            // current DataTableValves row instead of the proxy's Valve_ properties for the valve
            // just selected.
            ReportLayout.AddRows(general, bindingSource, new string[,] {
                { "Article number", "Valve_ArticleNumber", null },
                { "Customized article number", "Valve_ArticleNumberCustomized", null },
                { "Quantity of valves", "Valve_QuantityOfValves", null },
                { "Order code", "Valve_OrderCode", null },
                { "Manufacturer", "Valve_Manufacturer", null },
                { "Orifice", "Valve_Orifice", null },
                { "Body material", "Valve_Body", null },
                { "Bonnet", "Valve_Bonnet", null },
                { "TUV SV No.", "Valve_TUVLISTNO", null } });
            valves.Bands.Add(general);

            DetailBand inlet = ReportLayout.Section<DetailBand>("_InletConnection", "Inlet connection");
            // Each connection kind gets one line. A four-member line splits into columns 162
            // apart, the two-member threaded line into columns 325 apart, and the three lines grow
            // the band from 30 to 84.
            ReportLayout.AddLine(inlet, bindingSource, "FlangedInletConnectionText", "FlangedInletConnectionDN", "FlangedInletConnectionPN", "FlangedInletConnectionFacing");
            ReportLayout.AddLine(inlet, bindingSource, "CleanServiceInletConnectionText", "CleanServiceInletConnectionDN", "CleanServiceInletConnectionPN", "CleanServiceInletConnectionCode");
            ReportLayout.AddLine(inlet, bindingSource, "ThreadedInletConnectionText", "ThreadedInletConnectionDN");
            valves.Bands.Add(inlet);

            DetailBand outlet = ReportLayout.Section<DetailBand>("_OutletConnection", "Outlet connection");
            ReportLayout.AddLine(outlet, bindingSource, "FlangedOutletConnectionText", "FlangedOutletConnectionDN", "FlangedOutletConnectionPN", "FlangedOutletConnectionFacing");
            ReportLayout.AddLine(outlet, bindingSource, "CleanServiceOutletConnectionText", "CleanServiceOutletConnectionDN", "CleanServiceOutletConnectionPN", "CleanServiceOutletConnectionCode");
            ReportLayout.AddLine(outlet, bindingSource, "ThreadedOutletConnectionText", "ThreadedOutletConnectionDN");
            valves.Bands.Add(outlet);

            DetailBand dimensions = ReportLayout.Section<DetailBand>("_Dimensions", "Dimensions");
            // Eight rows of 18 under the title make the band 174 high.
            ReportLayout.AddRows(dimensions, bindingSource, new string[,] {
                { "DN inlet", "Valve_DNInlet", "Valve_DNInletUnit" },
                { "DN outlet", "Valve_DNOutlet", "Valve_DNOutletUnit" },
                { "Discharge diameter d0", "Valve_D0", "Valve_D0Unit" },
                { "Discharge area A0", "Valve_A0", "Valve_A0Unit" },
                { "Centre to face A", "Valve_A", "Valve_AUnit" },
                { "Centre to face B", "Valve_B", "Valve_BUnit" },
                { "Height H", "Valve_H", "Valve_HUnit" },
                { "Weight", "Valve_Weight", "Valve_WeightUnit" } });
            valves.Bands.Add(dimensions);

            DetailBand lift = ReportLayout.Section<DetailBand>("_LiftRestriction", "Lift restriction");
            // One row under the 30-high title gives a band 48 high.
            ReportLayout.AddRows(lift, bindingSource, new string[,] { { "Lift", "Valve_Lift", "Valve_LiftUnit" } });
            valves.Bands.Add(lift);

            DetailBand valveCalculation = ReportLayout.Section<DetailBand>("_ValveCalculation", "Valve calculation");
            // Valve-level results, read through the proxy for the valve that ValveSelect chose.
            ReportLayout.AddRows(valveCalculation, bindingSource, new string[,] {
                { "Required discharge area", "Valve_RequiredDischargeArea", "Valve_RequiredDischargeAreaUnit" },
                { "Required discharge diameter", "Valve_RequiredDischargeDiameter", "Valve_RequiredDischargeDiameterUnit" },
                { "Certified mass flow", "Valve_CertifiedMassFlow", "Valve_CertifiedMassFlowUnit" },
                { "Certified volume flow", "Valve_CertifiedVolumeFlow", "Valve_CertifiedVolumeFlowUnit" },
                { "Maximum mass flow", "Valve_MaximumMassFlow", "Valve_MaximumMassFlowUnit" },
                { "Capacity exceed", "Valve_CapacityExceed", "Valve_CapacityExceedUnit" },
                { "Cold differential test pressure", "Valve_CDTP", "Valve_CDTPUnit" } });
            valves.Bands.Add(valveCalculation);

            // These lists sit inside the valves detail report, so their members are relations from
            // DataTableValves and list only the rows of the current valve record.
            valves.Bands.Add(List("_Accessories", "Accessories", "DataTableValves_DataTableAccessories", "Code", "Text"));
            valves.Bands.Add(List("Inspections", "Inspections", "DataTableValves_DataTableInspections", "Code", "Text"));
            valves.Bands.Add(List("MaterialCertificates", "Material certificates", "DataTableValves_DataTableMaterialCertificates", "Code", "Text"));
            valves.Bands.Add(List("PartList", "Part list", "DataTableValves_DataTablePartList", "Position", "Text", "Quantity", "MaterialEU", "MaterialUS"));
            // Six columns: 650 divided by 6 is 108 in integer division, so the labels are 98 wide.
            valves.Bands.Add(List("SpareParts", "Spare parts", "DataTableValves_DataTableValvesSpareParts", "PosNo", "PartNumber", "Designation", "F1Count", "F2Count", "F5Count"));
            return valves;
        }
    }
}
