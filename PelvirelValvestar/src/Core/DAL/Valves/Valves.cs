/*
 * Loads the valve catalogue for one language ID into a typed ValveDataSet and keeps one loaded set
 * per language until the current profile's mode changes. The single-argument GetValves fills ten
 * tables in parallel with constraints switched off. The filtering overloads work on a copy of that
 * cached set: they delete valves that fail the product, bonnet, nozzle, medium and
 * lift-characteristic filters, and the sizing overload also runs the sizing calculation and sets
 * certification flags. DeleteIncorrectRecords then removes incomplete valves and unreferenced
 * bodies, caps and types. GetNozzleDesign reads the cached set directly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Threading;
using System.Windows.Forms;
using System.Xml.XPath;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.Reports;
using Pelvirel.Valvestar.Core.Sizings;

namespace Pelvirel.Valvestar.Core.DAL.Valves
{
	public static class Valves
	{
		/// <summary>
		/// Loaded data sets keyed by language ID. Callers of GetValves(lcid) receive the cached
		/// instance itself, which is why the filtering overloads delete rows only on a Copy.
		/// </summary>
		private static Dictionary<Int32, ValveDataSet> _valves = null;
		/// <summary>
		/// Profile mode the cache was built for; null until the first load.
		/// </summary>
		private static Mode? _cachedForUserMode = null;

		public static ValveDataSet GetValves(Int32 lcid)
		{
			// A mode change discards every cached language, not only the requested one, so the
			// next call for each language reloads from the database.
			if (_valves == null || _cachedForUserMode != Profiles.Profile.CurrentProfile.Options.Mode)
			{
				_valves = new Dictionary<Int32, ValveDataSet>();
				_cachedForUserMode = Profiles.Profile.CurrentProfile.Options.Mode;
			}

			if (_valves.ContainsKey(lcid))
				return _valves[lcid];

			DbDataAdapter dbValveTypesAdapter = Utils.CreateApplicationDataAdapter( // ValveTypes
				@"SELECT TEXTID, TYPEID, DN, TYPE, HASFLANGE, HASTHREAD, HASCS, LANGID, [TEXT]
					FROM ValveTypes 
					WHERE LANGID = @LANGID 
					ORDER BY TYPE");

			// Each adapter gets its own @LANGID parameter because every select command is
			// separate.
			dbValveTypesAdapter.SelectCommand.Parameters.Add(Utils.CreateApplicationParameter("@LANGID", lcid));

			DbDataAdapter dbValveAdapter = Utils.CreateApplicationDataAdapter( // Valve
				@"SELECT MATERIAL, TEXTID, ProductID, TYPEID, BONNETID, LIFTDEVID,
					LIFTCHARASMEGS, LIFTCHARASMEL, BODYMAT, ALPHA_GS, PA0P0_A, PA0P0_B,
					PA0P0_C, PA0P0_D, PA0P0_E, PA0P0_F, PA0P0_MAX, PA0P0, ALPHA_L,
					LIFTCHARADGS, LIFTCHARADL, HD0GS_A, HD0GS_B, HD0GS_C, HD0GS_MAX,
					HD0GS_MIN, HD0L_A, HD0L_B, HD0L_C, HD0L_MAX, HD0L_MIN, KD_GAS, KD_L,
					ASMENBGS, ASMENBL, TUVLISTNO, LIFT, LIFTASME, A, B, H, ORIFICE,
					LEO_GAS, LEO_LIQUID, PMINASME, PMAXASME, TMINASME, TMAXASME,
					PMINTUEV, PMAXTUEV, PMAXTUEVSO, PMINTUEVSB, PMINTUEVLOWSB, TMINTUEV,
					TMAXTUEV, D0, WEIGHT, WEIGHT_SB, OPTIONGROUP, SBMIN, SBMAX, LANGID, [TEXT],
					DNInlet, DNOutlet, HSB, [Connection]
					FROM Valve WHERE LANGID = @LANGID");

			dbValveAdapter.SelectCommand.Parameters.Add(Utils.CreateApplicationParameter("@LANGID", lcid));

			DbDataAdapter dbValveBodiesAdapter = Utils.CreateApplicationDataAdapter( // Bodies
				@"SELECT TYPEID, ASME, DIN, LANGID, MATERIAL_FULL_NAME, BODYMAT
					FROM Bodies WHERE LANGID = @LANGID");

			dbValveBodiesAdapter.SelectCommand.Parameters.Add(Utils.CreateApplicationParameter("@LANGID", lcid));

			DbDataAdapter dbValveCapsAdapter = Utils.CreateApplicationDataAdapter( // Caps
				@"SELECT TYPEID, LIFTDEVID, TEXTID, DRAWINGID, LANGID, [TEXT]
					FROM Caps WHERE LANGID = @LANGID");

			dbValveCapsAdapter.SelectCommand.Parameters.Add(Utils.CreateApplicationParameter("@LANGID", lcid));

			DbDataAdapter dbLiftCharsAdapter = Utils.CreateApplicationDataAdapter( // OC
				@"SELECT LIFTCHARID, LANGID, [TEXT], TEXTID
					FROM OC WHERE LANGID = @LANGID");

			dbLiftCharsAdapter.SelectCommand.Parameters.Add(Utils.CreateApplicationParameter("@LANGID", lcid));

			DbDataAdapter dbProductsAdapter = Utils.CreateApplicationDataAdapter( // Products
				@"SELECT ProductId, LANGID, [TEXT], TEXTID
					FROM Products WHERE LANGID = @LANGID");

			dbProductsAdapter.SelectCommand.Parameters.Add(Utils.CreateApplicationParameter("@LANGID", lcid));

			DbDataAdapter dbBonnetsAdapter = Utils.CreateApplicationDataAdapter( // Bonnets
				@"SELECT BONNETID, LANGID, [TEXT], TEXTID
					FROM Bonnets WHERE LANGID = @LANGID");

			dbBonnetsAdapter.SelectCommand.Parameters.Add(Utils.CreateApplicationParameter("@LANGID", lcid));

			// These three queries have no language filter and load every row.
			DbDataAdapter dbHASNOZZLEAdapter = Utils.CreateApplicationDataAdapter(@"SELECT MATERIAL FROM HASNOZZLE");

			DbDataAdapter dbDimensionsAdapter = Utils.CreateApplicationDataAdapter(@"SELECT [MATERIAL], [D], [E] FROM [Dimensions]");

			DbDataAdapter dbValveStandardsAdapter = Utils.CreateApplicationDataAdapter(@"SELECT TYPEHASCODE.TYPEID, CODE.TEXTID FROM TYPEHASCODE INNER JOIN CODE ON TYPEHASCODE.CODE = CODE.CODE");

			ValveDataSet temp = new ValveDataSet();

			temp.RemotingFormat = SerializationFormat.Binary;

			// The original setting is saved so it can be restored once all tables are filled.
			bool existingEnforceConstraints = temp.EnforceConstraints;

			// With constraints off, the tables can fill concurrently in any order without relation
			// checks failing, for example body rows arriving before their Valve parent.
			temp.EnforceConstraints = false;

			// Each StartWork below fills one table on the pool; the fills share only the temp data
			// set.
			SimpleBackWorkerPool pool = new SimpleBackWorkerPool();

			pool.StartWork(delegate()
			{
				Utils.DoBugSafeAction(delegate()
				{
					Utils.AdapterFill(dbValveBodiesAdapter, temp.ValveBodies);
				});
			});

			pool.StartWork(delegate()
			{
				Utils.DoBugSafeAction(delegate()
				{
					Utils.AdapterFill(dbValveCapsAdapter, temp.ValveCaps);
				});
			});

			pool.StartWork(delegate()
			{
				Utils.DoBugSafeAction(delegate()
				{
					Utils.AdapterFill(dbDimensionsAdapter, temp.Dimensions);
				});
			});

			pool.StartWork(delegate()
			{
				Utils.DoBugSafeAction(delegate()
				{
					Utils.AdapterFill(dbLiftCharsAdapter, temp.LiftChars);
				});
			});

			pool.StartWork(delegate()
			{
				Utils.DoBugSafeAction(delegate()
				{
					Utils.AdapterFill(dbProductsAdapter, temp.Products);
				});
			});

			pool.StartWork(delegate()
			{
				Utils.DoBugSafeAction(delegate()
				{
					Utils.AdapterFill(dbBonnetsAdapter, temp.Bonnets);
				});
			});

			pool.StartWork(delegate()
			{
				Utils.DoBugSafeAction(delegate()
				{
					Utils.AdapterFill(dbHASNOZZLEAdapter, temp.HASNOZZLE);
				});
			});

			pool.StartWork(delegate()
			{
				Utils.DoBugSafeAction(delegate()
				{
					Utils.AdapterFill(dbValveTypesAdapter, temp.ValveTypes);
				});
			});

			pool.StartWork(delegate()
			{
				Utils.DoBugSafeAction(delegate()
				{
					Utils.AdapterFill(dbValveStandardsAdapter, temp.ValveStandards);
				});
			});

			pool.StartWork(delegate()
			{
				Utils.DoBugSafeAction(delegate()
				{
					Utils.AdapterFill(dbValveAdapter, temp.Valve);
				});
			});

			while (pool.IsBusy) Thread.Sleep(11);

			// The polling loop above waits in 11 ms steps until every fill has finished.
			// Re-enabling constraints then validates the combined data, and DataSet throws a
			// ConstraintException if the rows break a constraint.
			temp.EnforceConstraints = existingEnforceConstraints;

			// Add is reached only when ContainsKey found no entry for this lcid.
			_valves.Add(lcid, temp);

			return _valves[lcid];
		}

		public static ValveDataSet GetValves(Int32 lcid, Sizing sizing, Profile profile, Int32 productId, Int32 operCharId, Int32 bonnetId, Boolean hasNozzle)
		{
			// Unpacks the sizing into the medium, API and ASME VIII flags, then applies the
			// sizing-specific processing.
			ValveDataSet temp = GetValves(lcid, sizing.MediumType, sizing.IsAPI, sizing.Standard == Standard.ASMEVIII, productId, operCharId, bonnetId, hasNozzle);

			return ProcessValveDataSet(sizing, profile, temp);
		}

		public static ValveDataSet GetValves(Int32 lcid, MediumType medium, Boolean isAPI, Boolean isASMEVIII, Int32 productId, Int32 operCharId, Int32 bonnetId, Boolean hasNozzle)
		{
			// Copy keeps the deletions below out of the cached set.
			ValveDataSet temp = (ValveDataSet)GetValves(lcid).Copy();

			foreach(ValveDataSet.ValveRow r in temp.Valve)
			{
				// A value of -1 disables that filter. For example, bonnetId 3 deletes a row with
				// BONNETID 5, while bonnetId -1 keeps it. hasNozzle true keeps only valves with
				// HASNOZZLE child rows; false keeps them all.
				if (r.GetHASNOZZLERows().Length == 0 && hasNozzle != false)
					r.Delete();
				else if (r.BONNETID != bonnetId && bonnetId != -1)
					r.Delete();
				else if (r.ProductID != productId && productId != -1)
					r.Delete();
				else
				{
					// The lift-characteristic column depends on the medium and isAPI: the ASME
					// columns when isAPI is true, the AD columns otherwise. A null column means
					// the valve has no characteristic for that medium and is deleted.
					switch(medium)
					{
						case MediumType.Gas:
						case MediumType.SaturatedSteam:
						case MediumType.SuperheatedSteam:
						case MediumType.WettedSteam:
							if (isAPI)
							{
								if (r.IsLIFTCHARASMEGSNull()) r.Delete();
								else if (r.LIFTCHARASMEGS != operCharId && operCharId != -1) r.Delete();
							}
							else
							{
								if (r.IsLIFTCHARADGSNull()) r.Delete();
								else if (r.LIFTCHARADGS != operCharId && operCharId != -1) r.Delete();
							}
							break;
						case MediumType.Liquid:
							if (isAPI)
							{
								if (r.IsLIFTCHARASMELNull()) r.Delete();
								else if (r.LIFTCHARASMEL != operCharId && operCharId != -1) r.Delete();
							}
							else
							{
								if (r.IsLIFTCHARADLNull()) r.Delete();
								else if (r.LIFTCHARADL != operCharId && operCharId != -1) r.Delete();
							}
							break;
						// Two-phase flow needs both the gas and the liquid characteristic present,
						// and both must match operCharId unless it is -1.
						case MediumType.TwoPhaseFlow:
							if (isAPI)
							{
								if (r.IsLIFTCHARASMEGSNull() || r.LIFTCHARASMEGS != operCharId && operCharId != -1 || r.IsLIFTCHARASMELNull() || r.LIFTCHARASMEL != operCharId && operCharId != -1)
									r.Delete();
							}
							else
							{
								if (r.IsLIFTCHARADGSNull() || r.LIFTCHARADGS != operCharId && operCharId != -1 ||
									r.IsLIFTCHARADLNull() || r.LIFTCHARADL != operCharId && operCharId != -1 )
									r.Delete();
							}
							break;
					}

					// Reading a field of a deleted row throws, so deleted rows skip the second
					// check.
					if (r.RowState == DataRowState.Deleted) continue;

					// For the three steam media, valves of TYPEID 43 are removed after passing the
					// other filters.
					switch (medium)
					{
						case MediumType.SaturatedSteam:
						case MediumType.SuperheatedSteam:
						case MediumType.WettedSteam:
							if (r.TYPEID == 43) r.Delete();
							break;
					}
				}
			}

			// Commits the deletions so the relation checks in DeleteIncorrectRecords see only the
			// remaining valves.
			temp.AcceptChanges();

			DeleteIncorrectRecords(temp);

			return temp;
		}

		private static ValveDataSet ProcessValveDataSet(Sizing sizing, Profile profile, ValveDataSet temp)
		{
			// The profile's selected body and cap rows are merged in before the calculation runs.
			temp.SelectedBody.Merge(profile.Options.ValvesInfo.ValveTypeInfo.TypeBody);

			temp.SelectedCap.Merge(profile.Options.ValvesInfo.ValveTypeInfo.TypeCap);

			// The calculation handler runs on the filtered set; its results are read below through
			// CapacityExceed and CertifiedMassFlow.
			sizing.CalculateHandler(sizing, temp);

			temp.AcceptChanges();

			// The BindingSource serves as a sorted view of ValveStandards that is re-filtered for
			// each valve type.
			BindingSource codeBindingSource = new BindingSource(temp, "ValveStandards");

			codeBindingSource.Sort = String.Format("{0} ASC", temp.ValveStandards.TEXTIDColumn.ColumnName);

			Boolean chkIsStandardMode = Mode.Standard == Profile.CurrentProfile.Options.Mode; // Is Standard Version

			foreach (ValveDataSet.ValveRow r in temp.Valve)
			{
				// In standard mode, a valve with negative CapacityExceed is deleted. A NaN
				// certified mass flow deletes the valve in every mode.
				if (chkIsStandardMode && r.CapacityExceed < 0) r.Delete();
				else if (Double.IsNaN(r.CertifiedMassFlow)) r.Delete();
				else
				{
					// The filter is built per valve, for example "TYPEID=12", so the list holds
					// only that type's standards.
					codeBindingSource.Filter = String.Format("{0}={1}", temp.ValveStandards.TYPEIDColumn.ColumnName, r.TYPEID);

					foreach (DataRowView rv in codeBindingSource.List)
					{
						ValveDataSet.ValveStandardsRow row = (ValveDataSet.ValveStandardsRow)rv.Row;

						// The flags are only ever set to true here; a type listing both API520 and
						// AD2000A2 gets both flags.
						if (row.TEXTID == (int)Standard.API520 || row.TEXTID == (int)Standard.ASMEVIII) r.IsASME = true;
						if (row.TEXTID == (int)Standard.AD2000A2 || row.TEXTID == (int)Standard.ENISO4126) r.IsVdTUV = true;
					}
				}
			}

			temp.AcceptChanges();

			DeleteIncorrectRecords(temp);

			return temp;
		}

		/// <summary>
		/// Valves without cap or body children are deleted first. Bodies and caps with no Valve
		/// parent follow, then types with no valves.
		/// </summary>
		private static void DeleteIncorrectRecords(ValveDataSet temp)
		{
			foreach (ValveDataSet.ValveRow r in temp.Valve)
			{
				if (r.GetValveCapsRows().Length == 0)
					r.Delete();
				else if (r.GetValveBodiesRows().Length == 0)
					r.Delete();
			}
			foreach (ValveDataSet.ValveBodiesRow r in temp.ValveBodies)
				if (r.GetParentRows("Valve_ValveBodies").Length == 0)
					r.Delete();
			foreach (ValveDataSet.ValveCapsRow r in temp.ValveCaps)
				if (r.GetParentRows("Valve_ValveCaps").Length == 0)
					r.Delete();
			foreach (ValveDataSet.ValveTypesRow r in temp.ValveTypes)
				if (r.GetValveRows().Length == 0)
					r.Delete();

			temp.AcceptChanges();
		}

		/// <summary>
		/// Uses the unfiltered cache for the current UI culture. A missing article, a valve with no
		/// HASNOZZLE rows, or any exception (including a failed load) all give NozzleAbsent.
		/// </summary>
		public static NozzleDesign GetNozzleDesign(String articleNo)
		{
			try
			{
				ValveDataSet temp = GetValves(Thread.CurrentThread.CurrentUICulture.LCID);

				ValveDataSet.ValveRow r = temp.Valve.FindByMATERIAL(articleNo);

				if (r == null) return NozzleDesign.NozzleAbsent;

				if (r.GetHASNOZZLERows().Length < 1) return NozzleDesign.NozzleAbsent;
				
				return NozzleDesign.NozzlePresent;
			}
			catch
			{
				return NozzleDesign.NozzleAbsent;
			}
		}
	}
}
