namespace Pelvirel.Valvestar.Core.DAL.Designations
{
	/// <summary>
	/// Numbers are grouped in ranges: 1000s medium, 1050s fire case, 1100s service conditions,
	/// 1160s inlet pipe, 1180s outlet pipe, 1300s inlet and 1350s outlet connection, 2000s project
	/// data. Gaps are unassigned. A duplicate value would make two names compare equal.
	/// </summary>
	public enum DesignationNumbers
	{
		Designation = 1000,
		Molar_mass = 1001,
		Isentropic_exponent = 1002,
		Compressibility_factor = 1003,
		Formula = 1004,
		Density = 1005,
		Viscosity = 1006,
		Specific_volume = 1007,
		Tag_No = 1008,
		Case_for_blow_off = 1009,
		Pressure_medium_coefficient_Gas = 1010,
		Pressure_medium_coefficient_Liquid = 1011,
		Enthropy_of_water_working_condition = 1012,
		Enthropy_of_water = 1013,
		Heat_of_evaporation_at_P0 = 1014,
		
		Calculation_type = 1050,
		Type_of_vessel = 1051,
		Vessel_head_design = 1052,
		Vessel_elevation = 1053,
		Vessel_diameter = 1054,
		Vessel_length = 1055,
		Liquid_depth = 1056,
		Drainage_presence = 1057,
		Type_of_isolation = 1058,
		Environment_factor = 1059,
		Heat_of_evaporation = 1060,
		Wetted_surface_calculated = 1061,
		Wetted_surface_manual = 1062,
		Vessel_wall_temperature = 1063,
		Normal_operating_gas_pressure = 1064,
		Normal_operating_gas_temperature = 1065,
		Liquid_level = 1066,
		Coefficient_of_discharge = 1068,
		Minimum_environment_factor = 1069,
		Unwetted_surface_calculated = 1070,
		Unwetted_surface_manual = 1071,
		Minimum_required_mass_flow = 1072,
		Minimum_required_effective_discharge_area = 1073,

		Maximum_allowable_working_pressure = 1100,
		Set_pressure = 1101,
		Constant_back_pressure = 1102,
		Built_up_back_pressure = 1103,
		Superimposed_back_pressure = 1104,
		Overpressure = 1105,
		Environmental_pressure = 1106,
		/// <summary>
		/// Numbers do not follow declaration order here: OperatingTemperature is 1111, after the
		/// flow values 1108–1110.
		/// </summary>
		RelievingTemperature = 1107,
		OperatingTemperature = 1111,
		Required_massflow = 1108,
		Volume_flow_to_be_discharged_working_condition = 1109,
		Volume_flow_to_be_discharged_std_condition = 1110,
		
		Rapture_disk_correction_factor = 1120,
		
		Dryness_fraction_of_wet_steam = 1121,
		Vapor_gas_or_combined_vapor_and_gas_mass_fraction = 1130,
		Specific_volume_of_the_vapor	 = 1131,
		Specific_volume_of_the_twophase_system = 1132,
		Difference_between_the_vapor_and_liquid_specific = 1134,
		Latent_heat_of_vaporization = 1135,
		Liquid_specific_heat_constant_pressure = 1136,
		Ratio_of_specific_heats_of_the_vapor_ = 1137,
		Specific_volume_evaluated_at_90 = 1138,
		Specific_volume_of_the_vapor_gas = 1139,
		Liquid_density = 1140,
		/// <summary>
		/// 1141 and 1147 are separate members with near-identical names. Use the one whose number
		/// the data expects.
		/// </summary>
		Saturation_pressure_coresponding_to_T0 = 1141,
		Critical_pressure_ratio = 1142,
		Difference_between_the_vapor_and_liquid_at_Ps = 1143,
		Latent_heat_of_vaporization_at_Ps = 1144,
		Density_evaluated_at_90 = 1145,
		Saturation_pressure_corresponding_T0 = 1147,
		Noncondensable_gas_partial_pressure = 1148,
		Saturated_omega_parameter = 1149,
		/// <summary>
		/// Listed before 1155 and 1156 but numbered 1157.
		/// </summary>
		Saturation_pressure_ratio = 1157,
		Nonflashing_critical_pressure_ratio = 1155,
		Flashing_critical_pressure_ratio = 1156,

		/// <summary>
		/// 1150–1154 fall inside the two-phase run 1130–1157, so neither group can be picked out by
		/// numeric range alone.
		/// </summary>
		NPS_inlet_Orifice_NPS_outlet = 1150,
		PR_inlet_PR_oultet = 1151,
		Material = 1152,
		Required_orifice = 1153,
		Selected_orifice = 1154,
		
		/// <summary>
		/// Outlet pipe values at 1180 share offsets with the inlet ones only up to friction
		/// (1163/1183). From 1164/1184 on, the same offset means different things.
		/// </summary>
		Length_of_inlet_pipe = 1160,
		Inlet_pipe_diameter = 1161,
		Equivalent_pipe_roughness = 1162,
		Pipe_friction_coefficient = 1163,
		Coefficient_of_resistance_of_the_straight_pipe_line = 1164,
		Coefficient_of_resistance_of_other_fittings = 1165,
		Coefficient_of_resistance_complete_pipe_line = 1166,
		Coefficient_of_resistance_permitted = 1167,
		Pressure_loss = 1168,
		Pressure_loss_based_on_p_paf = 1169,
		Allowed_pressure_loss_based_on_p_paf = 1170,
		Maximum_length_of_inlet_pipe = 1171,
		Maximum_length_inlet_pipe_without_pipe_components = 1172,
		Distance_valve_seat_to_liquid_level_Inlet = 1173,
		
		Length_of_Outlet_pipe = 1180,
		Outlet_pipe_diameter = 1181,
		Equivalent_pipe_roughness_Outlet = 1182,
		Pipe_friction_coefficient_Outlet = 1183,
		Pressure_drop_of_silencer = 1184,
		Coefficient_of_resistance_of_the_straight_Outlet = 1185,
		Coefficient_of_resistance_of_Outlet = 1186,
		Distance_valve_seat_to_liquid_level_Outlet = 1187,
		Coefficient_of_resistance_complete_pipe_Outlet = 1188,
		Coefficient_of_resistance_permitted_Outlet = 1189,
		Maximum_length_of_Outlet_pipe = 1190,
		Maximum_length_Outlet_pipe_without_pipe_components = 1191,
		Ratio_of_backpressure = 1192,
		Ratio_of_backpressure_with_bellow = 1193,
		Buitlup_backpressure_ratio = 1194,
		Inlet_Calculation_according_to = 1195,
		Outlet_Calculation_according_to = 1196,
		
		Certified_massflow = 1200,
		Certified_volumeflow_working_condition = 1201,
		Certified_volumeflow_standard_condition = 1203,
		Maximum_mass_flow = 1204,
		Maximum_volume_flow_working_condition = 1205,
		Maximum_volume_flow_standard_condition = 1206,

		Capacity_exceed = 1207,

		Superheated_steam_correction_factor = 1208,

		/// <summary>
		/// Inlet connection fields start at 1300 and outlet ones at 1350 with matching offsets,
		/// e.g. DN_NPS at 1304 and 1354. Code_Inlet and Code_Outlet at 1360–1361 sit outside that
		/// pattern.
		/// </summary>
		Pipe_standard_Inlet = 1300,
		Type_of_connection_Inlet = 1301,
		Information_Inlet = 1302,
		Flange_Designation_Inlet = 1303,
		DN_NPS_Inlet = 1304,
		PN_PR_Inlet = 1305,
		Flange_facing_Inlet = 1306,
		Thread_standard_Inlet = 1307,
		DN_Inlet = 1308,
		Kind_of_thread_Inlet = 1309,
		Pipe_standard_Outlet = 1350,
		Type_of_connection_Outlet = 1351,
		Information_Outlet = 1352,
		Flange_Designation_Outlet = 1353,
		DN_NPS_Outlet = 1354,
		PN_PR_Outlet = 1355,
		Flange_facing_Outlet = 1356,
		Thread_standard_Outlet = 1357,
		DN_Outlet = 1358,
		Kind_of_thread_Outlet = 1359,
		Code_Inlet = 1360,
		Code_Outlet = 1361,
		
		Discharge_area = 1400,
		Discharge_diameter = 1401,
		Centre_to_Face_dimensions_A = 1402,
		Centre_to_Face_dimensions_B = 1403,
		Length = 1404,
		Height = 1405,
		Weight = 1406,
		Centre_to_Face_dimensions_gA = 1407,
		Centre_to_Face_dimensions_gB = 1408,
		Centre_to_Face_dimensions_gC = 1409,
		Height_g_H = 1410,
		Centre_to_Face_dimensions_S1 = 1411,
		Centre_to_Face_dimensions_S2 = 1412,
		Centre_to_Face_dimensions_C = 1413,
		Total_width_D = 1414,
		Total_length_E = 1415,
		
		Orifice_ASME = 1450,
		LEO_steam_gases = 1451,
		LEO_liquid = 1452,
		Orifice = 1453,
		Article_number = 1500,
		Certified_ad_for_steam_and_gases = 1501,
		Certified_ad_for_liquid = 1502,
		Lift_characteristic_steam_gas = 1503,
		Lift_characteristic_liquid = 1504,
		Bonnet_Lifting_device = 1505,
		Body_material = 1506,
		Lift_restriction = 1507,
		National_board_No_gases = 1508,
		National_board_No_liquids = 1509,
		TUV_SV_Nr = 1510,
		Bonnet = 1511,
		Customized_article_number = 1512,
		Quantity_of_valves = 1513,
		Order_code = 1514,
		
		Required_effective_discharge_area = 1600,
		Required_discharge_diameter = 1601,
		/// <summary>
		/// Noise 1602–1604 and reaction force 1610–1612 keep the same order: ADA2, API, ISO.
		/// </summary>
		Noise_level_ADA2 = 1602,
		Noise_level_API = 1603,
		Noise_level_ISO = 1604,
		
		Reaction_force_ADA2 = 1610,
		Reaction_force_API = 1611,
		Reaction_force_ISO = 1612,
		
		Reynolds_number = 1615,
		Correction_factor_due_to_viscosity = 1616,
		Back_pressure_correction_factor = 1617,

		Cold_differential_test_pressure = 1618,

		Certified_coefficient_of_discharge_two_phase = 1619,

		Cold_differential_test_pressure_manual = 1620,

		/// <summary>
		/// Pa0_P0_a–f (1700–1705) come before the combined value 1706 and its maximum 1707.
		/// </summary>
		Pa0_P0_a = 1700,
		Pa0_P0_b = 1701,
		Pa0_P0_c = 1702,
		Pa0_P0_d = 1703,
		Pa0_P0_e = 1704,
		Pa0_P0_f = 1705,
		Pa0_P0 = 1706,
		Pa0_P0_max = 1707,

		ad_for_steam_and_gases = 1800,
		ad_for_liquids = 1801,
		K_for_steam_and_gases = 1802,
		K_for_liquids = 1803,
		Kdr_for_steam_and_gases = 1804,
		Kdr_for_liquids = 1805,
		/// <summary>
		/// hD0 values for gases run 1806–1808 and for liquids 1809–1811. The min/max pairs follow
		/// at 1812–1815, gases first.
		/// </summary>
		hD0_a_for_gases = 1806,
		hD0_b_for_gases = 1807,
		hD0_c_for_gases = 1808,
		hD0_a_for_liquids = 1809,
		hD0_b_for_liquids = 1810,
		hD0_c_for_liquids = 1811,
		hD0_for_gases_min = 1812,
		hD0_for_gases_max = 1813,
		hD0_for_liquids_min = 1814,
		hD0_for_liquids_max = 1815,

		Lift_ADA2 = 1850,
		Lift_ASME = 1851,

		/// <summary>
		/// ASME limits 1901–1904 and TUV limits 1905–1908 share one order: min pressure, max
		/// pressure, min temperature, max temperature.
		/// </summary>
		Minimum_allowed_pressureASME = 1901,
		Maximum_allowed_pressureASME = 1902,
		Minimum_allowed_temperatureASME = 1903,
		Maximum_allowed_temperatureASME = 1904,

		Minimum_allowed_pressureTUV = 1905,
		Maximum_allowed_pressureTUV = 1906,
		Minimum_allowed_temperatureTUV = 1907,
		Maximum_allowed_temperatureTUV = 1908,
		
		Manufacturer = 2000,
		Client = 2001,
		Commission = 2002,
		Contractor = 2003,
		Customer = 2004,
		Doc = 2005,
		Protected_equipment = 2006,
		Job = 2007,
		Location = 2008,
		Place_of_installation = 2009,
		Plant = 2010,
		Project_reference = 2011,
		Project_site = 2012,
		
	    /// <summary>
	    /// 2102 stands alone, outside the 2000s project-data block.
	    /// </summary>
	    Superimposed_variable_backpressure = 2102		
	}
}
