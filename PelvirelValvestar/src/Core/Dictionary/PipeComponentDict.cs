/*
 * Builds an in-memory catalogue of pipe components from three database queries (fittings, bends
 * and straight pipes) and answers filtered lookups over it. Load must run first. Each loader adds
 * components that share one translation dictionary, then asks that dictionary to load texts for
 * the text ids it collected. After all three loaders, InitComponentsDN reads each bend's or pipe's
 * default-language name to assign its DN, and the list is sorted last. The query methods scan that
 * sorted list by component-type mask, DN and inner-diameter bounds in millimetres, so their
 * results come out in the comparer's order.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;

using Pelvirel.Valvestar.Core.Pipes;

namespace Pelvirel.Valvestar.Core.Dictionary
{
	[Serializable]
	public class PipeComponentDict
	{
		/// <summary>
		/// The languages go to the translation dictionary before anything is loaded. The list
		/// starts empty, so lookups find nothing until Load has run.
		/// </summary>
		public PipeComponentDict(int[] langs)
		{
			_items = new List<PipeCompItem>();
			_trans = new TranslationDict();
			_trans.InitLangs(langs);
		}

		/// <summary>
		/// Every loaded component paired with its moniker; sorted once at the end of Load.
		/// </summary>
		List<PipeCompItem> _items;
		/// <summary>
		/// Shared by every component created here, so the texts each loader fetches and the names
		/// InitComponentsDN reads come from one place.
		/// </summary>
		TranslationDict _trans;

		/// <summary>
		/// The order is required. InitComponentsDN needs the texts the loaders fetched, and the
		/// sort compares the nominal diameters InitComponentsDN sets. _items is never cleared, so a
		/// second call appends to the existing entries.
		/// </summary>
		public void Load(DbConnection conn)
		{
			LoadFittings(conn);
			LoadBends(conn);
			LoadPipes(conn);

			InitComponentsDN();

			_items.Sort(new PipeCompComparer());
		}

		/// <summary>
		/// Joins component rows with the shared list table by id. Rows whose zeta is null are
		/// skipped entirely, so they are neither listed nor have their texts loaded.
		/// </summary>
		void LoadFittings(DbConnection conn)
		{
			string cmdText =
@"select 
	pc.id, pc.zeta, pl.textid, pl.iconindex
from 
	PIPECOMPONENT pc, PIPELIST pl
where 
	(pl.id = pc.id)";

			List<int> textIds = new List<int>(); // коллекция идентификаторов записей в таблице TEXT

			using (DbCommand cmd = conn.CreateCommand())
			{
				cmd.CommandText = cmdText;

				using (DbDataReader reader = cmd.ExecuteReader())
				{
					while (reader.Read())
					{
						int id = (int)reader["id"];
						// DBNull becomes NaN so that one test below decides whether the row is
						// kept.
						double zeta = Convert.IsDBNull(reader["zeta"]) ? double.NaN : (double)reader["zeta"];
						int textId = (int)reader["textid"];
						int iconIndex = (int)reader["iconindex"];

						if (!double.IsNaN(zeta))
						{
							Pipes.Fitting f = new Valvestar.Core.Pipes.Fitting(
								zeta,
								1,
								id,
								null,
								textId,
								iconIndex,
								_trans);
							_items.Add(new PipeCompItem(f));

							// запомним значение textid, чтобы затем перевести все записи в таблице TEXT
							if (!textIds.Contains(textId))
							{
								textIds.Add(textId);
							}
						}
					}
				}
			}

			// Translations are fetched in one call per loader for the distinct ids kept; the call
			// is skipped when no row survived.
			if (textIds.Count > 0)
			{
				_trans.Load(conn, textIds);
			}
		}

		/// <summary>
		/// A bend is kept only when both diameter and radiameter are present.
		/// </summary>
		void LoadBends(DbConnection conn)
		{
			string cmdText =
@"select 
	b.id, b.diameter, b.radiameter, pl.textid, pl.iconindex
from 
	BEND b, PIPELIST pl
where 
	(pl.id = b.id)";

			List<int> textIds = new List<int>(); // коллекция идентификаторов записей в таблице TEXT

			using (DbCommand cmd = conn.CreateCommand())
			{
				cmd.CommandText = cmdText;

				using (DbDataReader reader = cmd.ExecuteReader())
				{
					while (reader.Read())
					{
						int id = (int)reader["id"];
						double diam = Convert.IsDBNull(reader["diameter"]) ? double.NaN : (double)reader["diameter"];
						double radiam = Convert.IsDBNull(reader["radiameter"]) ? double.NaN : (double)reader["radiameter"];
						int textId = (int)reader["textid"];
						int iconIndex = (int)reader["iconindex"];

						if (!double.IsNaN(diam) && !double.IsNaN(radiam))
						{
							// DN is passed as null. InitComponentsDN later hands a DN and nominal
							// diameter to InitDn when the bend's name contains one.
							Bend b = new Bend(
								null,
								double.NaN, // сюда часто приходят {Null}, поэтому хардкод=(
								diam,
								radiam,
								90,
								0.07,
								double.NaN,
								1,
								id,
								null,
								textId,
								iconIndex,
								_trans);
							_items.Add(new PipeCompItem(b));

							// запомним значение textid, чтобы затем перевести все записи в таблице TEXT
							if (!textIds.Contains(textId))
							{
								textIds.Add(textId);
							}
						}
					}
				}
			}

			if (textIds.Count > 0)
			{
				_trans.Load(conn, textIds);
			}
		}

		/// <summary>
		/// Unlike the other two loaders this one is internal. Calling it on its own skips the DN
		/// assignment and the sort that Load performs.
		/// </summary>
		internal void LoadPipes(DbConnection conn)
		{
			string cmdText =
@"select 
	p.id, p.diameter, pl.textid, pl.iconindex
from 
	PIPES p, PIPELIST pl
where 
	(pl.id = p.id)";

			List<int> textIds = new List<int>(); // коллекция идентификаторов записей в таблице TEXT

			using (DbCommand cmd = conn.CreateCommand())
			{
				cmd.CommandText = cmdText;

				using (DbDataReader reader = cmd.ExecuteReader())
				{
					while (reader.Read())
					{
						int id = (int)reader["id"];
						double diam = Convert.IsDBNull(reader["diameter"]) ? double.NaN : (double)reader["diameter"];
						int textId = (int)reader["textid"];
						int iconIndex = (int)reader["iconindex"];

						if (!double.IsNaN(diam))
						{
							// The diameter becomes the inner diameter in mm, with roughness 0.07
							// and no DN. Length is NaN, so Recalculate yields a NaN zeta until a
							// length is given.
							StraightLine p = new StraightLine(
								null,
								double.NaN,
								diam,
								double.NaN,
								0.07,
								double.NaN,
								1,
								id,
								null,
								textId,
								iconIndex,
								_trans);
							_items.Add(new PipeCompItem(p));

							// запомним значение textid, чтобы затем перевести все записи в таблице TEXT
							if (!textIds.Contains(textId))
							{
								textIds.Add(textId);
							}
						}
					}
				}
			}

			if (textIds.Count > 0)
			{
				_trans.Load(conn, textIds);
			}
		}

		/// <summary>
		/// Only bends and straight lines get a DN from their name; fittings keep whatever they were
		/// built with. Example: the name "Pipe DN 50 steel" captures "50", giving DN "DN 50" and
		/// nominal diameter 50.0. The pattern needs whitespace after the digits, so a name ending
		/// in "DN 50" does not match. Tabs or repeated spaces are normalised, so "DN\t 50 " also
		/// yields "DN 50".
		/// </summary>
		void InitComponentsDN()
		{
			System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(
				@"DN[ \t]+(?<dn>[0-9]+)[ \t]+", 
				System.Text.RegularExpressions.RegexOptions.Singleline);

			foreach (PipeCompItem itm in _items)
			{
				if ((itm._comp.ComponentType & (PipeComponentType.Bend | PipeComponentType.StraightLine)) != 0)
				{
					// The default language is used so the DN does not depend on the user's
					// language.
					string name = _trans.GetText(itm._comp.TextId, LangDict.DefaultLang);

					System.Text.RegularExpressions.Match m = regex.Match(name);

					if (m.Success)
					{
						string val = m.Groups["dn"].Value;

						string dn = string.Format("DN {0}", val);
						double nd = Convert.ToDouble(val);

						itm._comp.InitDn(dn, nd);
					}
				}
			}
		}

		/// <summary>
		/// The DN filter applies only when dn is non-empty, and components with an empty DN pass
		/// it. NaN bounds are disabled. The bounds are inclusive and checked only for bends and
		/// straight lines, so matching fittings always pass. Example: with min 50 and max 60, a
		/// 49.9 mm pipe is dropped and a 60 mm one kept. Returns null, not an empty array, when
		/// nothing matches.
		/// </summary>
		public PipeComponentMoniker[] GetAvailableComponents(PipeComponentType mask, string dn, double minInnerDiam, double maxInnerDiam)
		{
			bool fltByDN = (dn != null && dn.Length > 0);
			bool fltByInnerDiamMin = !double.IsNaN(minInnerDiam);
			bool fltByInnerDiamMax = !double.IsNaN(maxInnerDiam);

			List<PipeComponentMoniker> lst = new List<PipeComponentMoniker>();

			foreach (PipeCompItem itm in _items)
			{
				if ((itm._comp.ComponentType & mask) != 0)
				{
					if (!fltByDN || itm._comp.DN.Length <= 0 || string.Equals(itm._comp.DN, dn))
					{
						if (fltByInnerDiamMin || fltByInnerDiamMax)
						{
							if (itm._comp is Bend)
							{
								Bend b = itm._comp as Bend;

								if (fltByInnerDiamMin && b.InnerDiameter["mm"] < minInnerDiam)
								{
									continue;
								}

								if (fltByInnerDiamMax && b.InnerDiameter["mm"] > maxInnerDiam)
								{
									continue;
								}
							}
							else if (itm._comp is StraightLine)
							{
								StraightLine l = itm._comp as StraightLine;

								if ((fltByInnerDiamMin && l.InnerDiameter["mm"] < minInnerDiam) ||
									(fltByInnerDiamMax && l.InnerDiameter["mm"] > maxInnerDiam))
								{
									continue;
								}
							}
						}

						lst.Add(itm._moniker);
					}
				}
			}

			if (lst.Count > 0)
			{
				return lst.ToArray();
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Components without a DN are skipped. Each bound is tightened by 0.1 mm, so with min 50 a
		/// 50.05 mm pipe is dropped (50.05 &lt; 50.1) although GetAvailableComponents would keep
		/// it. The result holds distinct DN strings in sorted-list order, or null when there are
		/// none.
		/// </summary>
		public string[] GetAvailableDNs(PipeComponentType mask, double minInnerDiam, double maxInnerDiam)
		{
			bool fltByInnerDiamMin = !double.IsNaN(minInnerDiam);
			bool fltByInnerDiamMax = !double.IsNaN(maxInnerDiam);

			List<string> lst = new List<string>();

			foreach (PipeCompItem itm in _items)
			{
				if (((mask & itm._comp.ComponentType) != 0) && (itm._comp.DN.Length != 0))
				{
					if (fltByInnerDiamMin || fltByInnerDiamMax)
					{
						if (itm._comp is Bend)
						{
							Bend b = itm._comp as Bend;

							if (fltByInnerDiamMin && b.InnerDiameter["mm"] < minInnerDiam + 0.1)
							{
								continue;
							}

							if (fltByInnerDiamMax && b.InnerDiameter["mm"] > maxInnerDiam - 0.1)
							{
								continue;
							}
						}
						else if (itm._comp is StraightLine)
						{
							StraightLine l = itm._comp as StraightLine;

							if ((fltByInnerDiamMin && l.InnerDiameter["mm"] < minInnerDiam + 0.1) ||
								(fltByInnerDiamMax && l.InnerDiameter["mm"] > maxInnerDiam - 0.1))
							{
								continue;
							}
						}
					}

					// Several components share one DN; only the first one reaching this point adds
					// it.
					if (!lst.Contains(itm._comp.DN))
					{
						lst.Add(itm._comp.DN);
					}
				}
			}

			if (lst.Count > 0)
			{
				return lst.ToArray();
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Returns the inner diameter in mm of the earliest bend or straight line in the sorted
		/// list whose type matches the mask and whose DN equals dn exactly. Matching fittings are
		/// passed over. The result is NaN when dn is null or empty or nothing matches.
		/// </summary>
		public double GetPossibleInnerDiam(PipeComponentType mask, string dn)
		{
			double idiam = double.NaN;

			if (!string.IsNullOrEmpty(dn))
			{
				foreach (PipeCompItem itm in _items)
				{
					if (((mask & itm._comp.ComponentType) != 0) && string.Equals(itm._comp.DN, dn))
					{
						if (itm._comp is Bend)
						{
							Bend b = itm._comp as Bend;
							idiam = b.InnerDiameter["mm"];
							break;
						}
						else if (itm._comp is StraightLine)
						{
							StraightLine l = itm._comp as StraightLine;
							idiam = l.InnerDiameter["mm"];
							break;
						}
					}
				}
			}

			return idiam;
		}

		/// <summary>
		/// The moniker is created once per component, so every query hands out the same moniker
		/// instance for a given component.
		/// </summary>
		class PipeCompItem
		{
			internal PipeComponent _comp;
			internal PipeComponentMoniker _moniker;

			internal PipeCompItem(PipeComponent pc)
			{
				_comp = pc;
				_moniker = new PipeComponentMoniker(pc);
			}
		}

		/// <summary>
		/// Components of different types order by the numeric value of ComponentType. Fittings
		/// compare by Name. Bends and straight lines compare by nominal diameter, treating NaN or a
		/// difference under 0.1 as a tie, then by inner diameter in mm with a 0.01 tolerance.
		/// Example: nominal 50 against 50.05 ties, then inner 52.5 against 54.5 gives -1. Any other
		/// type compares as equal.
		/// </summary>
		class PipeCompComparer : System.Collections.Generic.IComparer<PipeCompItem>
		{
			#region IComparer<PipeCompItem> members

			public int Compare(PipeCompItem x, PipeCompItem y)
			{
				int res;

				if (x._comp.ComponentType == y._comp.ComponentType)
				{
					if ((x._comp.ComponentType & PipeComponentType.Fitting) != 0)
					{
						res = string.Compare(x._comp.Name, y._comp.Name);
					}
					else if ((x._comp.ComponentType & PipeComponentType.Bend) != 0)
					{
						if (double.IsNaN(x._comp.NominalDiam) || double.IsNaN(y._comp.NominalDiam) || Math.Abs(x._comp.NominalDiam - y._comp.NominalDiam) < 0.1)
						{
							res = 0;
						}
						else
						{
							res = Math.Sign(x._comp.NominalDiam - y._comp.NominalDiam);
						}

						if (res == 0)
						{
							double xid = ((Bend)x._comp).InnerDiameter["mm"];
							double yid = ((Bend)y._comp).InnerDiameter["mm"];

							if (Math.Abs(xid - yid) < 0.01)
							{
								res = 0;
							}
							else
							{
								res = Math.Sign(xid - yid);
							}
						}
					}
					else if ((x._comp.ComponentType & PipeComponentType.StraightLine) != 0)
					{
						if (double.IsNaN(x._comp.NominalDiam) || double.IsNaN(y._comp.NominalDiam) || Math.Abs(x._comp.NominalDiam - y._comp.NominalDiam) < 0.1)
						{
							res = 0;
						}
						else
						{
							res = Math.Sign(x._comp.NominalDiam - y._comp.NominalDiam);
						}

						if (res == 0)
						{
							double xid = ((Pipes.StraightLine)x._comp).InnerDiameter["mm"];
							double yid = ((Pipes.StraightLine)y._comp).InnerDiameter["mm"];

							if (Math.Abs(xid - yid) < 0.01)
							{
								res = 0;
							}
							else
							{
								res = Math.Sign(xid - yid);
							}
						}
					}
					else
					{
						res = 0;
					}
				}
				else if ((int)x._comp.ComponentType < (int)y._comp.ComponentType)
				{
					res = -1;
				}
				else
				{
					res = 1;
				}

				return res;
			}

			#endregion
		}
	}
}
