/*
 * Shared enums, delegates and small interfaces for the core. The [Flags] enums give each member
 * its own bit, so values combine with | and are tested with &. Standard, DecimalSeparator,
 * GroupSeparator and Language use fixed external numbers. Enums without explicit values number
 * their members from 0 in declaration order, so reordering them changes any stored numbers.
 */
using System;
using System.Xml.Serialization;

namespace Pelvirel.Valvestar.Core
{
	public enum Action
	{
		Added,
		Deleted,
		Changed,
		Selected
	}

	[Flags]
	public enum ValveConnection
	{
		None = 0,
		
		Flanged = (1<<0),
		Threaded = (1<<1),
		
		CSWelded = (1<<2),
		CSFlanged = (1<<3),
		CSThreaded = (1<<4),
		CSClamped = (1<<5),
		
		/// <summary>
		/// CleanServiceAny is 4|8|16|32 = 60, so (value &amp; CleanServiceAny) != 0 is true for any
		/// clean-service connection.
		/// </summary>
		CleanServiceAny = CSWelded | CSFlanged | CSThreaded | CSClamped,
		
		/// <summary>
		/// All is 1|2|60 = 63, which is every connection bit.
		/// </summary>
		All = Flanged | Threaded | CleanServiceAny
	}

	[Flags]
	public enum ConnectionInletOutletType
	{
		None = 0, //<item quot="NONE"/>
		Inlet = (1<<0), //<item quot="INLET"/>
		Outlet = (1<<1), //<item quot="OUTLET"/>
		/// <summary>
		/// None is 0, so it adds nothing to the OR; All equals Inlet|Outlet = 3.
		/// </summary>
		All = None | Inlet | Outlet,
	}

	public enum YesNoEnum
	{
		Yes,
		No
	}
	
	public enum Standard
	{
		/// <summary>
		/// Codes are fixed rather than positional; API_521 at 521 lies outside the 200xx range of
		/// the rest.
		/// </summary>
		AD2000A2 = 20007,
		ASMEVIII = 20005,
		API520 = 20006,
		ENISO4126 = 20009,

		HotWater = 20022,
		VdTÜV_100_2 = 20023,

		Gost=20024,

		/// <summary>
		/// No standard: never offered as a choice, and no sizing carries it.
		/// </summary>
		Undefined = -1,
		API_521 = 521
	}
	
	/// <summary>
	/// Callback that receives the thread report and the result typed as object, which the receiver
	/// casts to the type it expects.
	/// </summary>
	public delegate void CalculationDelegate(SimpleThreadReport report, object result);
	
	public enum KTable
	{
		ISO4126,
		IAPWS_IF97,
		Manual
	}
	
	public enum MixType
	{
		VolumeMixType,
		MassMixType
	}
	
	[Flags]
	public enum MediumType
	{
		/// <summary>
		/// Bits 0 to 11, one per medium, so a set of media fits in one value; all twelve combined
		/// give 4095.
		/// </summary>
		Gas = (1<<0),
		Liquid = (1<<1),
		SaturatedSteam = (1<<2),
		SuperheatedSteam = (1<<3),
		WettedSteam = (1<<4),
		TwoPhaseFlow = (1<<5),
		/// <summary>
		/// Media that no sizing standard takes (GetStandards gives none for them).
		/// </summary>
		Other = (1<<6),
		Air = (1<<7),
		IAPWSIF97Water = (1<<8),
		Vapour = (1<<9),
		CompressedAir = (1<<10),
		PRODUCT = (1<<11)
	}
	
	[Serializable]
	public enum Mode
	{
		Standard, Professional, Superuser
	}

	public enum FireCaseCalculationPresence
	{
		None = 0, Present = 1
	}
	
	public enum FireCaseCalculationType
	{
		Wetted, Unwetted
	}

	public enum VesselType
	{
		Vertical,
		Horizontal,
		Spherical
	}
	
	public enum VesselHeadType
	{
		Torispherical,
		SemiEllipsoidal,
		StandardFlat,
		Hemispherical,
		Convex,
		Flat,
		Ellipsoidal
	}

	public enum VesselIsolationType
	{
		Bare = 0,
		Insulated_4x0 = 1,
		Insulated_2x0 = 2,
		Insulated_1x0 = 3,
		Insulated_0x67 = 4,
		Insulated_0x5 = 5,
		Insulated_0x4 = 6,
		Insulated_0x33 = 7,
		WaterAppFacilitiesOnBare = 8,
		DepressurizingFacilities = 9,
		EarthCoveredStorage = 10,
		BelowGradeStorage = 11,
	}

	public enum CaseForBlowOffEnum
	{
		CaseForBlowOff_ThermalExpansion = (1<<0),
		CaseForBlowOff_Pump = (1<<1),
		CaseForBlowOff_ChemicalReaction = (1<<2),
		CaseForBlowOff_Firecase = (1<<3)
	}
	
	public enum ReportOutputTypes
	{
		Preview,
		Printer,
		PDFExport,
		XLSExport,
		AllPDFExport
	}

	public enum ReportProjectOutputTypes
	{
		XLSExport,
		Preview
	}

	public enum ReportPaperSize
	{
		A4 = 0,
		Letter = 1
	}
	
	public enum ReportTypes
	{
		Standard = 1
	}
	
	public enum OnePageReportTypes
	{
		Vertical = 1,
		Horizontal = 2
	}
	
	public enum UnitsPreset
	{
		DefaultUnits = 0,
		MetricUnits = 1,
		AmericanUnits = 2,
		EnglishUnits = 3
	}

	/// <summary>
	/// Numeric order differs from declaration order here: UserDefined is 6 and Gost is 7.
	/// </summary>
	public enum UnitsByStandard
	{
		AD2000A2 = 0,
		ASMEVIII = 1,
		API520 = 2,
		ENISO4126 = 3,
		HotWater = 4,
		VdTÜV_100_2 = 5,
		Gost = 7,
		UserDefined = 6,
		/// <summary>
		/// Not offered as a choice; 8 keeps the values contiguous for UnitsInfoCollection.
		/// </summary>
		Undefined = 8
	}
	
	/// <summary>
	/// Builds a provider-specific DbParameter for the given name.
	/// </summary>
	public delegate System.Data.Common.DbParameter
		CreateParameterMethod(string name);


	public enum PoprvInfo
	{
		None = 0,
		Pilot = 1,
		Main = 2,
		Tubing = 3,
		Diaphragm = 4,
		PistonSize1 = 5,
		PilotExServoPilot = 6,
		EPTP = 7,
		PilotAccessory = 8,
		PilotSpare = 9,
		/// <summary>
		/// A part-list filter that shows every part; no part carries it.
		/// </summary>
		All = 10,
	}


	//#########################################################################


	public enum AutomaticUpdatesTypes
	{
		Daily = 0,
		Weekly = 1,
		OncePerMonth = 2,
		Never = 3
	}
	
	public enum UpdateKinds
	{
		Automatic,
		
		Manual
	}


	//#########################################################################


	public enum NameplateType
	{
		DINCEnameplate,
		ASMEnameplate,
		Worldnameplate
	}
	
	
	//--------------------------------------------------------------------------


	public enum Target
	{
		ProjectForm,
		SizingForm,
		ValveForm,
		ValveInfoForm
	}

	public delegate void TargetMethodInvoker(Target target);


	//#########################################################################


	public enum DecimalSeparator : byte
	{
		/// <summary>
		/// Each value is the ASCII code of its character, so (char)DecimalSeparator.Comma is ',';
		/// XmlEnum fixes the name written to XML.
		/// </summary>
		[XmlEnum("Dot")] Dot = (byte)'.',
		
		[XmlEnum("Comma")] Comma = (byte)','
	}
	
	public enum GroupSeparator : byte
	{
		/// <summary>
		/// Empty is 0 instead of a printable code; the other members are the ASCII codes of their
		/// characters.
		/// </summary>
		[XmlEnum("Empty")] Empty = 0,
		[XmlEnum("Space")] Space = (byte)' ',
		[XmlEnum("Dot")] Dot = (byte)'.',
		[XmlEnum("Comma")] Comma = (byte)',',
		[XmlEnum("Apostrophe")] Apostrophe = (byte)'\'',
	}
	
	//0x27, 0x2c, 0x2e, 0x20, 0x00


	//#########################################################################


	public interface IRequireId
	{
		int Id{ get; set; }
	}


	//#########################################################################
	

	public interface IChange
	{
		event EventHandler Changed;
	}
	
	public delegate void BackWorkerHandler();

	public enum NozzleDesign
	{ 
		NozzleAbsent, NozzlePresent
	}

	public enum Language
	{
		/// <summary>
		/// Values are Windows locale identifiers; English is 2057 (en-GB), not 1033 (en-US).
		/// </summary>
		Danish = 1030, //da
		German = 1031,
		English = 2057,
		Spanish = 3082,
		French = 1036,
		Croatian = 1050,
		Italian = 1040,
		Hungary = 1038,
		Dutch = 1043,
		Norwegian = 1044,
		Polish = 1045,
		Portuguese = 2070,
		Russian = 1049,
		Swedish = 1053,
		Turkish = 1055,
		Slovenian = 1060,
		Chinese=2052
	}
}
