/*
 * Builds valve sizing reports and sends them to a preview window, a printer, a PDF or XLS file, or
 * a memory stream. Static properties front one shared instance that holds the current report
 * proxy, a saved printing system and a designation-to-section table, so every caller sees the same
 * state. Initialize must run first: it sets the thread culture, picks a report class from the
 * medium type of the current sizing, wraps it in a ReportProxy, hides the requested sections and
 * binds the data. PreviewReport then outputs that report and tears the proxy down, while
 * CreateWebReport runs the same Initialize path for a given sizing and writes the PDF into a
 * stream.
 */
namespace Pelvirel.Valvestar.Core
{
    using System;
    using System.Drawing.Printing;
    using System.IO;
    using System.Reflection;
    using System.Globalization;
    using System.Threading;
    using System.Windows.Forms;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraReports.UI;

    using Pelvirel.Valvestar.Core.Collections;
    using Pelvirel.Valvestar.Core.DAL.Designations;
    using Pelvirel.Valvestar.Core.DAL.Drawings;
    using Pelvirel.Valvestar.Core.Projects;
    using Pelvirel.Valvestar.Core.Reports;
    using Pelvirel.Valvestar.Core.Profiles;
    using Pelvirel.Valvestar.Core.Reports.Utils;
    using Pelvirel.Valvestar.Core.Sizings;


    /// <summary>
    /// Sealed with a private constructor, so the only instance is the one held in _instance; every
    /// public member is static and reaches that instance through the Instance property.
    /// </summary>
    public sealed class ReportController
    {
        #region Private static fields
        /// <summary>
        /// Created once when the type is first initialized and kept for the life of the process, so
        /// all state below is shared by every caller and every thread.
        /// </summary>
        private static readonly ReportController _instance = new ReportController();
        #endregion

        #region Private fields
        /// <summary>
        /// Set by Initialize and cleared at the end of PreviewReport; between those two calls it is
        /// the report that the other static methods read, output and dispose.
        /// </summary>
        private ReportProxy _proxyReport = null;
        /// <summary>
        /// Kept from the first printed report so that later reports in the same print run can reuse
        /// the user's printer choices without showing the print dialog again; PreviewReport never
        /// resets it.
        /// </summary>
        private PrintingSystem _printingSystem = null;

        /// <summary>
        /// Public and static, so any code can read or change it; CreateWebReport sets it to true
        /// while it builds a report and back to false on both the normal path and the rethrow path.
        /// </summary>
        public static bool IsWebReportInProcess = false;
        #endregion

        #region Private collections
        /// <summary>
        /// Emptied at the start of each Initialize call, so sections recorded for an earlier report
        /// never carry over into the next one.
        /// </summary>
        private GenericCollection<ReportSectionsEnumeration> _visibleSections = new GenericCollection<ReportSectionsEnumeration>();
        #endregion
        
        #region Private arrays
        /// <summary>
        /// Pairs each designation with the report section it is shown in; entries paired with None
        /// belong to no section. The array is handed out as is through SectionsForDesignations, so
        /// a change a caller makes to an element is seen by every other caller.
        /// </summary>
        private DesignationSection[] _sectionsForDesignations = new DesignationSection[]
        {
            new DesignationSection(DesignationNumbers.Case_for_blow_off, ReportSectionsEnumeration.SizingGeneral),
            new DesignationSection(DesignationNumbers.Tag_No, ReportSectionsEnumeration.SizingGeneral),
            new DesignationSection(DesignationNumbers.Required_massflow, ReportSectionsEnumeration.SizingServicecondition),
            new DesignationSection(DesignationNumbers.Built_up_back_pressure, ReportSectionsEnumeration.SizingServicecondition),
            new DesignationSection(DesignationNumbers.RelievingTemperature, ReportSectionsEnumeration.SizingServicecondition), 
            new DesignationSection(DesignationNumbers.OperatingTemperature, ReportSectionsEnumeration.SizingServicecondition),
            new DesignationSection(DesignationNumbers.Maximum_allowable_working_pressure, ReportSectionsEnumeration.SizingServicecondition),
            new DesignationSection(DesignationNumbers.Overpressure, ReportSectionsEnumeration.SizingServicecondition),
            new DesignationSection(DesignationNumbers.Set_pressure, ReportSectionsEnumeration.SizingServicecondition),
            new DesignationSection(DesignationNumbers.Volume_flow_to_be_discharged_working_condition, ReportSectionsEnumeration.SizingServicecondition),
            new DesignationSection(DesignationNumbers.Environmental_pressure, ReportSectionsEnumeration.SizingServicecondition),
            new DesignationSection(DesignationNumbers.Superimposed_back_pressure, ReportSectionsEnumeration.SizingServicecondition),
            new DesignationSection(DesignationNumbers.Constant_back_pressure, ReportSectionsEnumeration.SizingServicecondition),
            new DesignationSection(DesignationNumbers.Rapture_disk_correction_factor, ReportSectionsEnumeration.SizingServicecondition),
            new DesignationSection(DesignationNumbers.Specific_volume_evaluated_at_90, ReportSectionsEnumeration.Processdata),
            new DesignationSection(DesignationNumbers.Difference_between_the_vapor_and_liquid_specific, ReportSectionsEnumeration.Processdata),
            new DesignationSection(DesignationNumbers.Saturation_pressure_corresponding_T0, ReportSectionsEnumeration.Processdata),
            new DesignationSection(DesignationNumbers.Specific_volume_of_the_vapor_gas, ReportSectionsEnumeration.Processdata),
            new DesignationSection(DesignationNumbers.Specific_volume_of_the_twophase_system, ReportSectionsEnumeration.Processdata),
            new DesignationSection(DesignationNumbers.Flashing_critical_pressure_ratio, ReportSectionsEnumeration.Processdata),
            new DesignationSection(DesignationNumbers.Vapor_gas_or_combined_vapor_and_gas_mass_fraction, ReportSectionsEnumeration.Processdata),
            new DesignationSection(DesignationNumbers.Nonflashing_critical_pressure_ratio, ReportSectionsEnumeration.Processdata),
            new DesignationSection(DesignationNumbers.Liquid_density, ReportSectionsEnumeration.Processdata),
            new DesignationSection(DesignationNumbers.Critical_pressure_ratio, ReportSectionsEnumeration.Processdata),
            new DesignationSection(DesignationNumbers.Liquid_specific_heat_constant_pressure, ReportSectionsEnumeration.Processdata),
            new DesignationSection(DesignationNumbers.Noncondensable_gas_partial_pressure, ReportSectionsEnumeration.Processdata),
            new DesignationSection(DesignationNumbers.Latent_heat_of_vaporization, ReportSectionsEnumeration.Processdata),
            new DesignationSection(DesignationNumbers.Ratio_of_specific_heats_of_the_vapor_, ReportSectionsEnumeration.Processdata),
            new DesignationSection(DesignationNumbers.Maximum_mass_flow, ReportSectionsEnumeration.SizingCalculation),
            new DesignationSection(DesignationNumbers.Certified_volumeflow_working_condition, ReportSectionsEnumeration.SizingCalculation),
            new DesignationSection(DesignationNumbers.Maximum_volume_flow_working_condition, ReportSectionsEnumeration.SizingCalculation),
            new DesignationSection(DesignationNumbers.Certified_massflow, ReportSectionsEnumeration.SizingCalculation),
            new DesignationSection(DesignationNumbers.Certified_volumeflow_standard_condition, ReportSectionsEnumeration.SizingCalculation),
            new DesignationSection(DesignationNumbers.Capacity_exceed, ReportSectionsEnumeration.SizingCalculation),
            new DesignationSection(DesignationNumbers.Superheated_steam_correction_factor, ReportSectionsEnumeration.SizingCalculation),
            new DesignationSection(DesignationNumbers.Maximum_volume_flow_standard_condition, ReportSectionsEnumeration.SizingCalculation),      
            new DesignationSection(DesignationNumbers.Required_effective_discharge_area, ReportSectionsEnumeration.ValveCalculation),
            new DesignationSection(DesignationNumbers.Required_discharge_diameter, ReportSectionsEnumeration.ValveCalculation),
            new DesignationSection(DesignationNumbers.Centre_to_Face_dimensions_A, ReportSectionsEnumeration.ValveDimensions),
            new DesignationSection(DesignationNumbers.Weight, ReportSectionsEnumeration.ValveDimensions),
            new DesignationSection(DesignationNumbers.Height, ReportSectionsEnumeration.ValveDimensions),
            new DesignationSection(DesignationNumbers.Centre_to_Face_dimensions_B, ReportSectionsEnumeration.ValveDimensions),
            new DesignationSection(DesignationNumbers.Discharge_diameter, ReportSectionsEnumeration.ValveDimensions),
            new DesignationSection(DesignationNumbers.Discharge_area, ReportSectionsEnumeration.ValveDimensions),
            new DesignationSection(DesignationNumbers.PN_PR_Outlet, ReportSectionsEnumeration.Outletconnection),
            new DesignationSection(DesignationNumbers.Flange_Designation_Outlet, ReportSectionsEnumeration.Outletconnection),
            new DesignationSection(DesignationNumbers.Pipe_standard_Outlet, ReportSectionsEnumeration.Outletconnection),
            new DesignationSection(DesignationNumbers.DN_NPS_Outlet, ReportSectionsEnumeration.Outletconnection),
            new DesignationSection(DesignationNumbers.Information_Outlet, ReportSectionsEnumeration.Outletconnection),
            new DesignationSection(DesignationNumbers.Lift_characteristic_steam_gas, ReportSectionsEnumeration.ValveGeneral),
            new DesignationSection(DesignationNumbers.Certified_ad_for_liquid, ReportSectionsEnumeration.ValveGeneral),
            new DesignationSection(DesignationNumbers.Article_number, ReportSectionsEnumeration.ValveGeneral),
            new DesignationSection(DesignationNumbers.Lift_characteristic_liquid, ReportSectionsEnumeration.ValveGeneral),
            new DesignationSection(DesignationNumbers.Orifice, ReportSectionsEnumeration.ValveGeneral),
            new DesignationSection(DesignationNumbers.Bonnet_Lifting_device, ReportSectionsEnumeration.ValveGeneral),
            new DesignationSection(DesignationNumbers.Bonnet, ReportSectionsEnumeration.ValveGeneral),
            new DesignationSection(DesignationNumbers.Body_material, ReportSectionsEnumeration.ValveGeneral),
            new DesignationSection(DesignationNumbers.Certified_ad_for_steam_and_gases, ReportSectionsEnumeration.ValveGeneral),
            new DesignationSection(DesignationNumbers.Density_evaluated_at_90, ReportSectionsEnumeration.Processdata),
            new DesignationSection(DesignationNumbers.Saturation_pressure_coresponding_to_T0, ReportSectionsEnumeration.Processdata),
            new DesignationSection(DesignationNumbers.Latent_heat_of_vaporization_at_Ps, ReportSectionsEnumeration.Processdata),
            new DesignationSection(DesignationNumbers.Difference_between_the_vapor_and_liquid_at_Ps, ReportSectionsEnumeration.Processdata),
            new DesignationSection(DesignationNumbers.Information_Inlet, ReportSectionsEnumeration.Inletconnection),
            new DesignationSection(DesignationNumbers.PN_PR_Inlet, ReportSectionsEnumeration.Inletconnection),
            new DesignationSection(DesignationNumbers.Flange_Designation_Inlet, ReportSectionsEnumeration.Inletconnection),
            new DesignationSection(DesignationNumbers.Pipe_standard_Inlet, ReportSectionsEnumeration.Inletconnection),
            new DesignationSection(DesignationNumbers.DN_NPS_Inlet, ReportSectionsEnumeration.Inletconnection),
            new DesignationSection(DesignationNumbers.Molar_mass, ReportSectionsEnumeration.SizingMedium),
            new DesignationSection(DesignationNumbers.Formula, ReportSectionsEnumeration.SizingMedium),
            new DesignationSection(DesignationNumbers.Compressibility_factor, ReportSectionsEnumeration.SizingMedium),
            new DesignationSection(DesignationNumbers.Designation, ReportSectionsEnumeration.SizingMedium),
			new DesignationSection(DesignationNumbers.Isentropic_exponent, ReportSectionsEnumeration.SizingMedium),
            new DesignationSection(DesignationNumbers.Volume_flow_to_be_discharged_std_condition, ReportSectionsEnumeration.SizingServicecondition),
            new DesignationSection(DesignationNumbers.Liquid_level, ReportSectionsEnumeration.SizingFirecase),
            new DesignationSection(DesignationNumbers.Minimum_required_mass_flow, ReportSectionsEnumeration.SizingFirecase),
            new DesignationSection(DesignationNumbers.Liquid_depth, ReportSectionsEnumeration.SizingFirecase),
            new DesignationSection(DesignationNumbers.Wetted_surface_calculated, ReportSectionsEnumeration.SizingFirecase),
            new DesignationSection(DesignationNumbers.Wetted_surface_manual, ReportSectionsEnumeration.SizingFirecase),
            new DesignationSection(DesignationNumbers.Vessel_length, ReportSectionsEnumeration.SizingFirecase),
            new DesignationSection(DesignationNumbers.Vessel_head_design, ReportSectionsEnumeration.SizingFirecase),
            new DesignationSection(DesignationNumbers.Vessel_diameter, ReportSectionsEnumeration.SizingFirecase),
            new DesignationSection(DesignationNumbers.Coefficient_of_discharge, ReportSectionsEnumeration.SizingFirecase),
            new DesignationSection(DesignationNumbers.Minimum_environment_factor, ReportSectionsEnumeration.SizingFirecase),
            new DesignationSection(DesignationNumbers.Normal_operating_gas_pressure, ReportSectionsEnumeration.SizingFirecase),
            new DesignationSection(DesignationNumbers.Unwetted_surface_calculated, ReportSectionsEnumeration.SizingFirecase),
            new DesignationSection(DesignationNumbers.Environment_factor, ReportSectionsEnumeration.SizingFirecase),
            new DesignationSection(DesignationNumbers.Drainage_presence, ReportSectionsEnumeration.SizingFirecase),
            new DesignationSection(DesignationNumbers.Calculation_type, ReportSectionsEnumeration.SizingFirecase),
            new DesignationSection(DesignationNumbers.Vessel_wall_temperature, ReportSectionsEnumeration.SizingFirecase),
            new DesignationSection(DesignationNumbers.Normal_operating_gas_temperature, ReportSectionsEnumeration.SizingFirecase),
            new DesignationSection(DesignationNumbers.Unwetted_surface_manual, ReportSectionsEnumeration.SizingFirecase),
            new DesignationSection(DesignationNumbers.Type_of_vessel, ReportSectionsEnumeration.SizingFirecase),
            new DesignationSection(DesignationNumbers.Heat_of_evaporation, ReportSectionsEnumeration.SizingFirecase),
            new DesignationSection(DesignationNumbers.Vessel_elevation, ReportSectionsEnumeration.SizingFirecase),
            new DesignationSection(DesignationNumbers.Type_of_isolation, ReportSectionsEnumeration.SizingFirecase),
            new DesignationSection(DesignationNumbers.Lift_restriction, ReportSectionsEnumeration.Liftrestriction),
            new DesignationSection(DesignationNumbers.DN_Outlet, ReportSectionsEnumeration.Outletconnection),
            new DesignationSection(DesignationNumbers.Thread_standard_Outlet, ReportSectionsEnumeration.Outletconnection),
            new DesignationSection(DesignationNumbers.Thread_standard_Inlet, ReportSectionsEnumeration.Inletconnection),
            new DesignationSection(DesignationNumbers.DN_Inlet, ReportSectionsEnumeration.Inletconnection),
            new DesignationSection(DesignationNumbers.Maximum_length_inlet_pipe_without_pipe_components, ReportSectionsEnumeration.Inletpipe),
            new DesignationSection(DesignationNumbers.Coefficient_of_resistance_of_other_fittings, ReportSectionsEnumeration.Inletpipe),
            new DesignationSection(DesignationNumbers.Maximum_length_of_inlet_pipe, ReportSectionsEnumeration.Inletpipe),
            new DesignationSection(DesignationNumbers.Coefficient_of_resistance_permitted, ReportSectionsEnumeration.Inletpipe),
            new DesignationSection(DesignationNumbers.Length_of_inlet_pipe, ReportSectionsEnumeration.Inletpipe),
            new DesignationSection(DesignationNumbers.Inlet_pipe_diameter, ReportSectionsEnumeration.Inletpipe),
            new DesignationSection(DesignationNumbers.Coefficient_of_resistance_of_the_straight_pipe_line, ReportSectionsEnumeration.Inletpipe),
            new DesignationSection(DesignationNumbers.Pipe_friction_coefficient, ReportSectionsEnumeration.Inletpipe),
            new DesignationSection(DesignationNumbers.Allowed_pressure_loss_based_on_p_paf, ReportSectionsEnumeration.Inletpipe),
            new DesignationSection(DesignationNumbers.Equivalent_pipe_roughness, ReportSectionsEnumeration.Inletpipe),
            new DesignationSection(DesignationNumbers.Pressure_loss, ReportSectionsEnumeration.Inletpipe),
            new DesignationSection(DesignationNumbers.Pressure_loss_based_on_p_paf, ReportSectionsEnumeration.Inletpipe),
            new DesignationSection(DesignationNumbers.Coefficient_of_resistance_complete_pipe_line, ReportSectionsEnumeration.Inletpipe),
            new DesignationSection(DesignationNumbers.Maximum_length_of_Outlet_pipe, ReportSectionsEnumeration.Outletpipe),
            new DesignationSection(DesignationNumbers.Coefficient_of_resistance_of_the_straight_Outlet, ReportSectionsEnumeration.Outletpipe),
            new DesignationSection(DesignationNumbers.Coefficient_of_resistance_of_Outlet, ReportSectionsEnumeration.Outletpipe),
            new DesignationSection(DesignationNumbers.Pressure_drop_of_silencer, ReportSectionsEnumeration.Outletpipe),
            new DesignationSection(DesignationNumbers.Outlet_pipe_diameter, ReportSectionsEnumeration.Outletpipe),
            new DesignationSection(DesignationNumbers.Equivalent_pipe_roughness_Outlet, ReportSectionsEnumeration.Outletpipe),
            new DesignationSection(DesignationNumbers.Maximum_length_Outlet_pipe_without_pipe_components, ReportSectionsEnumeration.Outletpipe),
            new DesignationSection(DesignationNumbers.Pipe_friction_coefficient_Outlet, ReportSectionsEnumeration.Outletpipe),
            new DesignationSection(DesignationNumbers.Coefficient_of_resistance_complete_pipe_Outlet, ReportSectionsEnumeration.Outletpipe),
            new DesignationSection(DesignationNumbers.Coefficient_of_resistance_permitted_Outlet, ReportSectionsEnumeration.Outletpipe),
            new DesignationSection(DesignationNumbers.Length_of_Outlet_pipe, ReportSectionsEnumeration.Outletpipe),
            new DesignationSection(DesignationNumbers.Flange_facing_Inlet, ReportSectionsEnumeration.Inletconnection),
            new DesignationSection(DesignationNumbers.Specific_volume, ReportSectionsEnumeration.SizingMedium),
            new DesignationSection(DesignationNumbers.Flange_facing_Outlet, ReportSectionsEnumeration.Outletconnection),
            new DesignationSection(DesignationNumbers.Density, ReportSectionsEnumeration.SizingMedium),
            new DesignationSection(DesignationNumbers.Viscosity, ReportSectionsEnumeration.SizingMedium),
            new DesignationSection(DesignationNumbers.Specific_volume_of_the_vapor, ReportSectionsEnumeration.Processdata),
            new DesignationSection(DesignationNumbers.Heat_of_evaporation_at_P0, ReportSectionsEnumeration.SizingMedium),
            new DesignationSection(DesignationNumbers.Pressure_medium_coefficient_Liquid, ReportSectionsEnumeration.SizingMedium),
            new DesignationSection(DesignationNumbers.Enthropy_of_water, ReportSectionsEnumeration.SizingMedium),
            new DesignationSection(DesignationNumbers.Pressure_medium_coefficient_Gas, ReportSectionsEnumeration.SizingMedium),
            new DesignationSection(DesignationNumbers.Enthropy_of_water_working_condition, ReportSectionsEnumeration.SizingMedium),
            new DesignationSection(DesignationNumbers.Maximum_allowed_temperatureTUV, ReportSectionsEnumeration.None),
            new DesignationSection(DesignationNumbers.Maximum_allowed_temperatureASME, ReportSectionsEnumeration.None),
            new DesignationSection(DesignationNumbers.Maximum_allowed_pressureTUV, ReportSectionsEnumeration.None),
            new DesignationSection(DesignationNumbers.Maximum_allowed_pressureASME, ReportSectionsEnumeration.None),
            new DesignationSection(DesignationNumbers.Minimum_allowed_pressureASME, ReportSectionsEnumeration.None),
            new DesignationSection(DesignationNumbers.Minimum_allowed_pressureTUV, ReportSectionsEnumeration.None),
            new DesignationSection(DesignationNumbers.Minimum_allowed_temperatureASME, ReportSectionsEnumeration.None),
            new DesignationSection(DesignationNumbers.Minimum_allowed_temperatureTUV, ReportSectionsEnumeration.None),
            new DesignationSection(DesignationNumbers.Lift_ASME, ReportSectionsEnumeration.None),
            new DesignationSection(DesignationNumbers.Lift_ADA2, ReportSectionsEnumeration.None),
            new DesignationSection(DesignationNumbers.hD0_b_for_gases, ReportSectionsEnumeration.None),
            new DesignationSection(DesignationNumbers.hD0_for_liquids_max, ReportSectionsEnumeration.None),
            new DesignationSection(DesignationNumbers.hD0_c_for_liquids, ReportSectionsEnumeration.None),
            new DesignationSection(DesignationNumbers.hD0_a_for_liquids, ReportSectionsEnumeration.None),
            new DesignationSection(DesignationNumbers.hD0_for_gases_min, ReportSectionsEnumeration.None),
            new DesignationSection(DesignationNumbers.hD0_a_for_gases, ReportSectionsEnumeration.None),
            new DesignationSection(DesignationNumbers.hD0_for_gases_max, ReportSectionsEnumeration.None),
            new DesignationSection(DesignationNumbers.hD0_b_for_liquids, ReportSectionsEnumeration.None),
            new DesignationSection(DesignationNumbers.hD0_for_liquids_min, ReportSectionsEnumeration.None),
            new DesignationSection(DesignationNumbers.hD0_c_for_gases, ReportSectionsEnumeration.None),
            new DesignationSection(DesignationNumbers.K_for_steam_and_gases, ReportSectionsEnumeration.None),
            new DesignationSection(DesignationNumbers.K_for_liquids, ReportSectionsEnumeration.None),
            new DesignationSection(DesignationNumbers.ad_for_steam_and_gases, ReportSectionsEnumeration.None),
            new DesignationSection(DesignationNumbers.ad_for_liquids, ReportSectionsEnumeration.None),
            new DesignationSection(DesignationNumbers.Pa0_P0_max, ReportSectionsEnumeration.None),
            new DesignationSection(DesignationNumbers.Pa0_P0, ReportSectionsEnumeration.None),
            new DesignationSection(DesignationNumbers.Pa0_P0_d, ReportSectionsEnumeration.None),
            new DesignationSection(DesignationNumbers.Pa0_P0_c, ReportSectionsEnumeration.None),
            new DesignationSection(DesignationNumbers.Pa0_P0_a, ReportSectionsEnumeration.None),
            new DesignationSection(DesignationNumbers.Pa0_P0_b, ReportSectionsEnumeration.None),
            new DesignationSection(DesignationNumbers.Pa0_P0_f, ReportSectionsEnumeration.None),
            new DesignationSection(DesignationNumbers.Pa0_P0_e, ReportSectionsEnumeration.None),
            new DesignationSection(DesignationNumbers.LEO_liquid, ReportSectionsEnumeration.None),
            new DesignationSection(DesignationNumbers.Orifice_ASME, ReportSectionsEnumeration.None),
            new DesignationSection(DesignationNumbers.LEO_steam_gases, ReportSectionsEnumeration.None),
            new DesignationSection(DesignationNumbers.National_board_No_liquids, ReportSectionsEnumeration.ValveGeneral),
            new DesignationSection(DesignationNumbers.Manufacturer, ReportSectionsEnumeration.ValveGeneral),
            new DesignationSection(DesignationNumbers.TUV_SV_Nr, ReportSectionsEnumeration.ValveGeneral),
            new DesignationSection(DesignationNumbers.National_board_No_gases, ReportSectionsEnumeration.ValveGeneral),
            new DesignationSection(DesignationNumbers.Centre_to_Face_dimensions_C, ReportSectionsEnumeration.ValveDimensions),
            new DesignationSection(DesignationNumbers.Centre_to_Face_dimensions_S1, ReportSectionsEnumeration.ValveDimensions),
            new DesignationSection(DesignationNumbers.Centre_to_Face_dimensions_S2, ReportSectionsEnumeration.ValveDimensions),
            new DesignationSection(DesignationNumbers.Customized_article_number, ReportSectionsEnumeration.ValveGeneral),
            new DesignationSection(DesignationNumbers.Quantity_of_valves, ReportSectionsEnumeration.ValveGeneral),
            new DesignationSection(DesignationNumbers.Order_code, ReportSectionsEnumeration.ValveGeneral)
        };
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        private ReportController() { }

        #region Private properties
        /// <summary>
        /// Private accessor for the shared instance; the public static properties below route every
        /// read and write through it.
        /// </summary>
        private static ReportController Instance
        {
            get { return _instance; }
        }
        #endregion

        #region Public properties
        /// <summary>
        /// Both Initialize and PreviewReport go through this setter, so the proxy one caller sets
        /// is the proxy every other caller reads.
        /// </summary>
        public static ReportProxy ProxyReport
        {
            get { return Instance._proxyReport; }
            set { Instance._proxyReport = value; }
        }

        /// <summary>
        /// Written in the Printer branch of PreviewReport for the first printed report and assigned
        /// back to each later report just before it prints.
        /// </summary>
        public static PrintingSystem PrintingSystem
        {
            get { return Instance._printingSystem; }
            set { Instance._printingSystem = value; }
        }

        /// <summary>
        /// Returns the array itself rather than a copy.
        /// </summary>
        public static DesignationSection[] SectionsForDesignations
        {
            get { return Instance._sectionsForDesignations; }
        }

        /// <summary>
        /// Every caller gets the same collection object; Initialize clears it in place instead of
        /// replacing it, so a reference taken earlier stays valid.
        /// </summary>
        public static GenericCollection<ReportSectionsEnumeration> VisibleSections
        {
            get { return Instance._visibleSections; }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Prepares ProxyReport for output. Order matters: the culture is set before the report is
        /// created and bound, so later formatting on this thread uses the chosen language;
        /// CreateReport reads Sizing.CurrentSizing, so that must already be set; SetBindingSource
        /// runs last because it reads ProxyReport.CurrentReport.
        /// </summary>
        public static void Initialize(ReportParameters reportParameters)
        {
            // Thread should currently have the selected language
            CultureInfo language = new CultureInfo(reportParameters.Language);

            // But we need the seleced number format
            language.NumberFormat.NumberDecimalSeparator = Profile.CurrentProfile.Options.NumberFormat.NumberDecimalSeparator;
            // A culture built with the CultureInfo constructor is writable, so its separators can
            // be replaced. Example: if the language's culture uses ',' for decimals but the
            // profile asks for '.', numbers in the report print with '.'.
            language.NumberFormat.NumberGroupSeparator = Profile.CurrentProfile.Options.NumberFormat.NumberGroupSeparator;

            // Both cultures are set: CurrentCulture drives number and date formatting and
            // CurrentUICulture drives the lookup of localized resources, so the report's text and
            // its numbers follow the same language.
            Thread.CurrentThread.CurrentCulture = language;
            Thread.CurrentThread.CurrentUICulture = language;

            // Clear the visible sections
            Instance._visibleSections.Clear();

            // The Standard report type is always requested here; only the medium type of the
            // current sizing decides which report class is created.
            reportParameters.Report = CreateReport(Sizing.CurrentSizing.MediumType, ReportTypes.Standard);

            ProxyReport = new ReportProxy(reportParameters);
            ProxyReport.CurrentValveIndex = -1;

            // Set the appropriate sections to invisible
            foreach (string sectionName in reportParameters.InvisibleSections)
            {
                // The second argument of FindControl turns off case-insensitive matching, so each
                // section name must match the control name exactly.
                XRControl currentSection = ((XRControl) ProxyReport.CurrentReport).FindControl(sectionName, false);

                if (currentSection != null)
                {
                    currentSection.Tag = null;
                    currentSection.Visible = false;

                    // One entry for _ProcessData21 also hides _ProcessData22 and _ProcessData23;
                    // each of those is checked for null because a given report class may not
                    // contain it.
                    if (sectionName == "_ProcessData21")
                    {
                        currentSection = ((XRControl)ProxyReport.CurrentReport).FindControl("_ProcessData22", false);
                        if (currentSection != null)
                        {
                            currentSection.Visible = false;
                        }

                        currentSection = ((XRControl)ProxyReport.CurrentReport).FindControl("_ProcessData23", false);
                        if (currentSection != null)
                        {
                            currentSection.Visible = false;
                        }
                    }
                }
                else
                {
                    // A name that matches no control is treated as a flag: the drawing and
                    // nameplate names switch off the matching visibility setting on the
                    // parameters, and any other unmatched name is ignored.
                    if (sectionName == "ColoredDrawing")
                    {
                        ProxyReport.Parameters.ColoredDrawingVisible = false;
                    }
                    else if (sectionName == "StandardDrawing")
                    {
                        ProxyReport.Parameters.StandardDrawingVisible = false;
                    }
                    else if (sectionName == "NameplateASME")
                    {
                        ProxyReport.Parameters.NameplateASMEVisible = false;
                    }
                    else if (sectionName == "NameplateDIN")
                    {
                        ProxyReport.Parameters.NameplateDINVisible = false;
                    }
                    else if (sectionName == "NameplateWorld")
                    {
                        ProxyReport.Parameters.NameplateWorldVisible = false;
                    }
                }
            }

            // Each name is looked up as a public BindingSource field on the report class; a report
            // without such a field is simply left without that data source.
            SetBindingSource("bindingSource", ProxyReport);
            SetBindingSource("bindingSourceReportsValve", ProxyReport.ReportsValve);
        }

        /// <summary>
        /// Outputs the report prepared by Initialize according to Parameters.ReportOutputType, then
        /// disposes it and clears ProxyReport, so Initialize has to be called again before each
        /// call. The FormClosed handler is attached before any output so that, for a preview, it
        /// runs while ProxyReport is still set; ShowPreviewDialog is modal and returns only after
        /// the form has closed.
        /// </summary>
        public static void PreviewReport()
        {
            ((Form) ProxyReport.CurrentReport.PrintingSystem.PreviewFormEx).FormClosed += new FormClosedEventHandler(PreviewForm_FormClosed);

            // The paper size comes from the profile configuration; a value other than A4 or Letter
            // leaves the report's own paper kind unchanged.
            switch (Profile.CurrentProfile.Configuration.PaperSize)
            {
                case ReportPaperSize.A4:
                    ProxyReport.CurrentReport.PaperKind = PaperKind.A4;
                    break;
                case ReportPaperSize.Letter:
                    ProxyReport.CurrentReport.PaperKind = PaperKind.Letter;
                    break;
            }
            string filename;
            
            switch (ProxyReport.Parameters.ReportOutputType)
            {
                case ReportOutputTypes.Preview:

                    // Fonts are adjusted for the report language before preview and before both
                    // PDF exports, but not before printing or the XLS export.
                    ReportUtils.FixFonts(ProxyReport.CurrentReport, (Language)ProxyReport.Parameters.Language);

                    ProxyReport.CurrentReport.ShowPreviewDialog();
                    break;
                case ReportOutputTypes.Printer:
                    // Only the first report of a run shows the print dialog. The printing system
                    // it leaves behind, holding the user's choices, is stored and handed to every
                    // later report, which then prints at once with no dialog.
                    if (ProxyReport.Parameters.FirstPrintedReport)
                    {
                        ProxyReport.CurrentReport.PrintDialog();

                        PrintingSystem = ProxyReport.CurrentReport.PrintingSystem;
                    }
                    else
                    {
                        ProxyReport.CurrentReport.PrintingSystem = PrintingSystem;
                           
                        ProxyReport.CurrentReport.Print();
                    }
                    break;
                case ReportOutputTypes.AllPDFExport:
                    // Takes the path straight from the parameters and writes without asking,
                    // unlike PDFExport, which proposes a path and lets the user change it.
                    filename = ProxyReport.Parameters.Filename;

                    PdfExportOptions pdfExportOptions = GetPdfExportOptions();
                    
                    ReportUtils.FixFonts(ProxyReport.CurrentReport, (Language)ProxyReport.Parameters.Language);

                    // The same options object is copied into the report's own PDF export settings
                    // and also passed to the export call.
                    ProxyReport.CurrentReport.ExportOptions.Pdf.Assign(pdfExportOptions);
                    ProxyReport.CurrentReport.ExportToPdf(filename, pdfExportOptions);
                    break;
                case ReportOutputTypes.PDFExport:
                    // Builds a default path in the projects folder from the sizing; the dialog may
                    // replace it through ref, and nothing is written when the dialog returns
                    // false.
                    filename = CreateReportPath(ProxyReport.CurrentSizing);
                    if (ReportSaveDialogController.ShowSaveDialog("pdf", "Reports.PDFFilter", ref filename, true))
                    {
                        PdfExportOptions pdfExportOptions1 = GetPdfExportOptions();

                        ReportUtils.FixFonts(ProxyReport.CurrentReport, (Language)ProxyReport.Parameters.Language);

                        ProxyReport.CurrentReport.ExportOptions.Pdf.Assign(pdfExportOptions1);
                        ProxyReport.CurrentReport.ExportToPdf(filename, pdfExportOptions1);
                    }
                    break;
                case ReportOutputTypes.XLSExport:
                    filename = CreateReportPath(ProxyReport.CurrentSizing);
                    if (ReportSaveDialogController.ShowSaveDialog("xls", "Reports.ExcelFilter", ref filename, true))
                    {
                        // The native XLS format is requested before export; after the file is
                        // written it is passed to Utils.StartProcess.
                        ProxyReport.CurrentReport.ExportOptions.Xls.UseNativeFormat = true;
                        ProxyReport.CurrentReport.ExportToXls(filename);
                        Utils.StartProcess(filename);
                    }
                    break;
            }

            // Runs for every output type, including a save dialog that returned false, so the
            // report and the valve reports are released and the proxy is gone once this method
            // returns.
            ProxyReport.CurrentReport.Dispose();

            if (ProxyReport.ReportsValve != null)
            {
                ProxyReport.ReportsValve.Dispose();
            }

            ProxyReport.Parameters = null;
            ProxyReport = null;
        }

        /// <summary>
        /// Picks the JPEG image quality from MinimizeExportSize: lowest when it is true, to shrink
        /// the file, and highest otherwise. Compression is always on and the document's application
        /// and author metadata are filled in; a new object is built on each call, so changes made
        /// to one export's options never reach another.
        /// </summary>
        private static PdfExportOptions GetPdfExportOptions()
        {
            PdfJpegImageQuality quality = ProxyReport.Parameters.MinimizeExportSize ? PdfJpegImageQuality.Lowest : PdfJpegImageQuality.Highest;

            PdfExportOptions pdfOptions = new PdfExportOptions
            {
                Compressed = true,
                ImageQuality = quality,
                NeverEmbeddedFonts = "",
                DocumentOptions =
                                      {
                                          Application = Utils.GetAppProductLine(),
                                          Author = "Example Valves Inc."
                                      }
            };

            return pdfOptions;
        }

        /// <summary>
        /// Runs when the preview form closes, so a regeneration in the open preview still finds the
        /// current sizing and drawings.
        /// </summary>
        static void PreviewForm_FormClosed(object sender, EventArgs e)
        {
            // Only members of ProxyReport are cleared here, and every loaded drawing is unloaded,
            // so the proxy must still exist when the form closes.
            ProxyReport.SectionalFocuses = null;
            ProxyReport.CurrentSizing = null;
            DAL.Drawings.Drawings.UnLoadAllDrawings();
        }

        /// <summary>
        /// Uses reflection to find a field by name on the concrete report type. GetField without
        /// binding flags sees only public fields, so a private or protected field of that name is
        /// not found. Returns the BindingSource after setting its data source, or null when the
        /// field is missing or holds null; the cast throws if the field holds any other type.
        /// </summary>
        private static BindingSource SetBindingSource(string bindingSourceName, object dataSource)
        {
            BindingSource result = null;
            FieldInfo currentFieldInfo = ProxyReport.CurrentReport.GetType().GetField(bindingSourceName);

            if (currentFieldInfo != null)
            {
                result = (BindingSource) currentFieldInfo.GetValue(ProxyReport.CurrentReport);
                
                if (result != null)
                {
                    result.DataSource = dataSource;
                }
            }

            return result;
        }

        /// <summary>
        /// Maps a report type and a medium type to a new report instance. Only ReportTypes.Standard
        /// has cases, so any other report type, or a medium type without a case, returns null. The
        /// saturated, superheated and wetted steam media all share one steam report class.
        /// </summary>
        public static XtraReport CreateReport(MediumType mediumType, ReportTypes reportType)
        {
            XtraReport report = null;

            switch (reportType)
            {
                case ReportTypes.Standard:
                    switch (mediumType)
                    {
                        case MediumType.Gas:
                            report = new ReportGasStandard();
                            break;
                        case MediumType.Liquid:
                            report = new ReportLiquidStandard();
                            break;
                        case MediumType.SaturatedSteam:
                        case MediumType.SuperheatedSteam:
                        case MediumType.WettedSteam:
                            report = new ReportSteamStandard();
                            break;
                        case MediumType.TwoPhaseFlow:
                            report = new ReportTwoPhaseStandard();
                            break;
                    }
                    break;
            }

            return report;
        }

        /// <summary>
        /// Turns the sizing's display text into a file name by replacing every character that is
        /// invalid in file names with '_'. For PDF or XLS export it then places the name in the
        /// profile's projects folder with the matching extension; for other output types the bare
        /// name is returned. It reads ProxyReport.Parameters, so it needs a proxy set up by
        /// Initialize.
        /// </summary>
        public static string CreateReportPath(Sizing sizing)
        {
            char[] replaceCharacters = Path.GetInvalidFileNameChars();
            string filename = sizing.ToString().Trim();

            // Replace swaps every occurrence of the found character at once, so the next search
            // can start from the same index. Example: 'A/B:C' finds '/' at 1 and becomes 'A_B:C';
            // the search from 1 finds ':' at 3 and gives 'A_B_C'; the search from 3 finds nothing
            // and the loop ends.
            int indexOf = filename.IndexOfAny(replaceCharacters);
            while (indexOf >= 0)
            {
                filename = filename.Replace(filename[indexOf], '_');
                indexOf = filename.IndexOfAny(replaceCharacters, indexOf);
            }

            if (sizing != null)
            {
                if (ProxyReport.Parameters.ReportOutputType == ReportOutputTypes.PDFExport)
                {
                    filename = Path.Combine(Profile.CurrentProfile.Options.Paths.ProjectsPath, filename + ".pdf");
                }
                else if (ProxyReport.Parameters.ReportOutputType == ReportOutputTypes.XLSExport)
                {
                    filename = Path.Combine(Profile.CurrentProfile.Options.Paths.ProjectsPath, filename + ".xls");
                }
            }
            
            return filename;
        }

        /// <summary>
        /// Applies the same name cleanup as CreateReportPath to the project's text, but always adds
        /// a .pdf extension in the projects folder and does not depend on ProxyReport.
        /// </summary>
        public static string CreateProjectPDFReportPath(Project project)
        {
            char[] replaceCharacters = Path.GetInvalidFileNameChars();
            string filename = project.ToString().Trim();

            int indexOf = filename.IndexOfAny(replaceCharacters);
            while (indexOf >= 0)
            {
                filename = filename.Replace(filename[indexOf], '_');
                indexOf = filename.IndexOfAny(replaceCharacters, indexOf);
            }

            filename = Path.Combine(Profile.CurrentProfile.Options.Paths.ProjectsPath, filename + ".pdf");
            return filename;
        }


        /// <summary>
        /// Builds a report for a sizing in the given language and unit preset and writes it as PDF
        /// into a new MemoryStream. It runs the same Initialize path as interactive reports, so it
        /// changes the calling thread's culture, Sizing.CurrentSizing and the shared ProxyReport;
        /// the proxy is left in place because PreviewReport is not called. The reportType argument
        /// only reaches ReportSizingSection, which supplies the list of invisible sections.
        /// </summary>
        public static MemoryStream CreateWebReport(Sizing sizing, Language language, UnitsByStandard preset, bool resetUnits, ReportTypes reportType)
        {
            // Block creating multiple report simultaneously
            ReportCreationSemaphore.WaitForReportsFinish();

            // The stream is returned even when nothing was written: it is empty when the sizing
            // has no parent project. A failure while building the report is rethrown.
            MemoryStream ms = new MemoryStream();

            try
            {
                // Marks a web report as running for other code to check. It is reset to false
                // after the try, or in the catch before the error is rethrown.
                IsWebReportInProcess = true;
                Project project = sizing.ParentProject;

                if (project != null)
                {
                    ReportOutputTypes reportOutputType = ReportOutputTypes.PDFExport;

                    ReportSizingSection sizingSection = new ReportSizingSection(reportType);
                    // Initialize creates the report from Sizing.CurrentSizing, so the given sizing
                    // is made current first.
                    Sizing.CurrentSizing = sizing;

                    // Units come from the profile's table under the given preset. The output type
                    // is PDFExport, but the export below writes into the stream directly, so no
                    // save dialog is involved.
                    ReportParameters rp = new ReportParameters((int)language, sizing, Profile.CurrentProfile.Options.UnitsInfo[preset], reportOutputType, sizingSection.InvisibleSections, null, resetUnits, false);
                    rp.FirstPrintedReport = true;

                    Initialize(rp);

                    // The report that Initialize created and stored on the parameters is handed to
                    // the section object, which then exports it.
                    sizingSection.Report = rp.Report;

                    // The image quality is fixed at highest here; GetPdfExportOptions is not used,
                    // so MinimizeExportSize has no effect on web reports.
                    sizingSection.Report.ExportOptions.Pdf.ImageQuality = PdfJpegImageQuality.Highest;
                    sizingSection.Report.ExportToPdf(ms);
                }
            }
            catch
            {
                IsWebReportInProcess = false;
                throw;
            }

            IsWebReportInProcess = false;
            return ms;
        }

        #endregion
    }
}
