using System;
using Pelvirel.Valvestar.Core.DAL.Valves;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Sizings.API520;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Core.DAL.API520
{
	/// <summary>
	/// Valves for the initial API 520 sizing: the catalogue valves with a standard API orifice
	/// letter, rated with that letter's effective area.
	/// </summary>
	public static class API520Valves
	{
		public static API520DataSet GetValves(int lcid, Sizing sizing, Profile profile)
		{
			ValveDataSet valves = Valves.Valves.GetValves(lcid);
			API520DataSet result = new API520DataSet();
			result.EnforceConstraints = false;
			foreach (ValveDataSet.ValveRow row in valves.Valve)
			{
				if (row.IsORIFICENull() || !Calculations.API520.Orifices.ContainsKey(row.ORIFICE) || row.IsBODYMATNull() || row.IsLIFTDEVIDNull())
					continue;
				if (!Enum.IsDefined(typeof(API520Material), row.BODYMAT))
					continue;
				result.API520.AddAPI520Row(row.MATERIAL, row.ORIFICE, String.Empty, String.Empty, row.BODYMAT, row.LIFTDEVID,
					row.IsConnectionNull() ? String.Empty : row.Connection, Calculations.API520.Orifices[row.ORIFICE][AreaUnit.in2], Double.NaN, Double.NaN);
				if (result.ValveBodies.FindByBODYMAT(row.BODYMAT) == null)
					result.ValveBodies.AddValveBodiesRow(Enum.GetName(typeof(API520Material), row.BODYMAT), row.BODYMAT);
				if (result.ValveCaps.FindByLIFTDEVID(row.LIFTDEVID) == null)
					foreach (ValveDataSet.ValveCapsRow cap in row.GetValveCapsRows())
					{
						result.ValveCaps.AddValveCapsRow(row.LIFTDEVID, cap.IsTEXTNull() ? String.Empty : cap.TEXT);
						break;
					}
			}
			API520Sizing api520Sizing = sizing as API520Sizing;
			if (api520Sizing != null && api520Sizing.InitialSizingCalculateHandler != null)
				api520Sizing.InitialSizingCalculateHandler(sizing, result);
			result.AcceptChanges();
			result.EnforceConstraints = true;
			return result;
		}
	}
}
