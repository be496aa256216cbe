/*
 * Numbers the report sections: sizing sections take 0 to 10 and valve sections 11 to 23.
 */
namespace Pelvirel.Valvestar.Core.DAL.Designations
{
	public enum ReportSectionsEnumeration
	{
		/// <summary>
		/// None and Messages take the top values, 25 and 24, above Drawing at 23, though they are
		/// declared first.
		/// </summary>
		None = 25,
		Messages = 24,
		
		SizingGeneral = 0,
		SizingMedium = 1,
		SizingFirecase = 2,
		SizingServicecondition = 3,
		Processdata = 4,
		Initialsizing = 5,
		Inletpipe = 6,
		Inletcomponents = 7,
		Outletpipe = 8,
		Outletcomponents = 9,
		SizingCalculation = 10,
		
		Valves = 11,
		ValveGeneral = 12,
		Inletconnection = 13,
		Outletconnection = 14,
		ValveDimensions = 15,
		Liftrestriction = 16,
		ValveCalculation = 17,
		ValveAccessories = 18,
		ValveInspections = 19,
		ValveMaterialcertificates = 20,
		ValvePartlist = 21,
		ValveSpareParts = 22,
		Drawing = 23,
	}
}
