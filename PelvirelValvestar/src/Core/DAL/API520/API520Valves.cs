/*
 * Builds an API520DataSet from the valve catalogue. It joins each API 526 valve's default inlet
 * and outlet flanges by material, keeps valves that have an orifice in the API 520 table, a
 * defined body material and a lifting device, and adds one row per valve along with its body and
 * cap lookup rows. An API520Sizing may then change the set before it is accepted.
 */
using System;
using System.Data;
using System.Data.Common;
using Pelvirel.Valvestar.Core.DAL.Valves;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Sizings.API520;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Core.DAL.API520
{
	/// <summary>
	/// Valves for the initial API 520 sizing: the catalogue's API 526 valves, rated with their
	/// orifice letter's effective area.
	/// </summary>
	public static class API520Valves
	{
		private const int API526ValveTypeId = 28;

		public static API520DataSet GetValves(int lcid, Sizing sizing, Profile profile)
		{
			ValveDataSet valves = Valves.Valves.GetValves(lcid);
			// NPS and class of each API 526 valve's default inlet and outlet flange.
			DataTable flanges = new DataTable();
			using (DbDataAdapter adapter = Utils.CreateApplicationDataAdapter(
				@"SELECT v.MATERIAL, fi.DNOUT AS NPSINLET, fio.PN AS PRINLET, fo.DNOUT AS NPSOUTLET, foo.PN AS PROUTLET
					FROM (((VALVELIST AS v INNER JOIN FLANGEINLET AS fio ON (fio.MATERIAL = v.MATERIAL))
					INNER JOIN FLANGES AS fi ON ((fi.DN = fio.DN) AND (fi.PN = fio.PN)))
					INNER JOIN FLANGEOUTLET AS foo ON (foo.MATERIAL = v.MATERIAL))
					INNER JOIN FLANGES AS fo ON ((fo.DN = foo.DN) AND (fo.PN = foo.PN))
					WHERE (v.TYPEID = @TYPEID) AND (fio.ISDEFAULT = True) AND (foo.ISDEFAULT = True)"))
			{
				adapter.SelectCommand.Parameters.Add(Utils.CreateApplicationParameter("@TYPEID", API526ValveTypeId));
				adapter.Fill(flanges);
			}
			// Rows.Find below needs a primary key on MATERIAL.
			flanges.PrimaryKey = new[] { flanges.Columns["MATERIAL"] };
			API520DataSet result = new API520DataSet();
			// Constraints are checked only once, when they are turned back on at the end, after
			// all tables are filled and the handler has run.
			result.EnforceConstraints = false;
			foreach (ValveDataSet.ValveRow row in valves.Valve)
			{
				DataRow flange = flanges.Rows.Find(row.MATERIAL);
				// Skips valves with no default flanges, without an orifice or with a letter the
				// orifice table lacks, or with no body material or lifting device.
				if (flange == null || row.IsORIFICENull() || !Calculations.API520.Orifices.ContainsKey(row.ORIFICE) || row.IsBODYMATNull() || row.IsLIFTDEVIDNull())
					continue;
				if (!Enum.IsDefined(typeof(API520Material), row.BODYMAT))
					continue;
				// The description is inlet NPS, orifice letter and outlet NPS; the area is the
				// orifice's value in square inches, and the last two values are NaN.
				result.API520.AddAPI520Row(row.MATERIAL, row.ORIFICE, (string)flange["PRINLET"], (string)flange["PROUTLET"], row.BODYMAT, row.LIFTDEVID,
					String.Format("{0} {1} {2}", flange["NPSINLET"], row.ORIFICE, flange["NPSOUTLET"]), Calculations.API520.Orifices[row.ORIFICE][AreaUnit.in2], Double.NaN, Double.NaN);
				// One body row per material, named after the API520Material member.
				if (result.ValveBodies.FindByBODYMAT(row.BODYMAT) == null)
					result.ValveBodies.AddValveBodiesRow(Enum.GetName(typeof(API520Material), row.BODYMAT), row.BODYMAT);
				// One cap row per lifting device, taken from the first cap row only, with an empty
				// string when its text is null.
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
			// Marks all rows as unchanged, including any the handler added.
			result.AcceptChanges();
			result.EnforceConstraints = true;
			return result;
		}
	}
}
