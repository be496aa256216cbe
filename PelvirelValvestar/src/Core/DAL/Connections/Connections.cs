using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Globalization;
using Pelvirel.Valvestar.Core.Valves;
namespace Pelvirel.Valvestar.Core.DAL.Connections {
	/// <summary>
	/// Contains different methods to fill or fetch data from the 
	/// <see cref="DataSetConnections"/> connection object.
	/// </summary>
	public static class Connections {
		#region Flange
		/// <summary>
		/// Returns all available flanges for a valve with inlet material 
		/// <paramref name="material"/>. The existing data sets are cleared. If 
		/// there are no result rows, a empty data row is added. 
		/// </summary>
		/// <param name="dataSetConnections">
		/// Is the <see cref="DataSetConnections"/> object to fill.
		/// </param>
		/// <param name="material">
		/// Is the material of the valve inlet connection as string.
		/// </param>
		public static void GetAvailableFlangeTypesInlet(
			DataSetConnections dataSetConnections, string material) {
			using (DbDataAdapter dataAdapter =
				Utils.CreateApplicationDataAdapter()) {
				#region Get the Possible Flanges
				// This first query only determines the default flange code: the first row whose
				// FLANGEINLET entry is marked ISDEFAULT. The table is filled here just to read
				// that code and is cleared again before the real list is loaded.
				dataAdapter.SelectCommand.CommandText =
					@"SELECT DISTINCT f.[CODE], '' as [TEXT], -1 AS [TEXTID], -1 AS [CODE_DEFAULT] 
					FROM (([CODE] AS c INNER JOIN FLANGES AS f ON (c.[CODE] = f.[CODE])) 
					INNER JOIN FLANGEINLET AS fio ON ((f.DN = fio.DN) AND (f.PN = fio.PN))) 
					WHERE (fio.[MATERIAL] = @MATERIAL) AND (fio.[ISDEFAULT] = True)";
				dataSetConnections.FlangeInletStandards.Clear();
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@MATERIAL", material));
				dataAdapter.Fill(dataSetConnections.FlangeInletStandards);
				// The adapter's command is reused for the second query, so its parameters must be
				// emptied. Otherwise @MATERIAL would be bound twice.
				dataAdapter.SelectCommand.Parameters.Clear();
				// The default stays -1 when no default row exists. It is written as a literal into
				// CODE_DEFAULT of every row in the second query.
				int defaultCode = -1;
				if (dataSetConnections.FlangeInletStandards.Count > 0) {
					defaultCode = dataSetConnections.FlangeInletStandards[0].CODE;
				}
				// Compact-performance materials are restricted to the DN/PN pairs listed in
				// OC_FLANGE_COMPACTPERFORMANCE. Other materials get every flange joined through
				// FLANGEINLET.
				if (Valve.IsCompactPerformanceArticleNumber(material)) {
					dataAdapter.SelectCommand.CommandText =
						@"SELECT DISTINCT f.[CODE], txt.[TEXT] as [TEXT], txt.TEXTID, " +
							defaultCode + @" AS CODE_DEFAULT FROM ((([CODE] AS c INNER JOIN FLANGES AS f ON (c.[CODE] = f.[CODE])) 
							INNER JOIN [FLANGEINLET] AS fio ON ((f.[DN] = fio.[DN]) AND (f.[PN] = fio.[PN]))) 
							INNER JOIN [TEXTCONTENT] AS txt ON (c.[TEXTID] = txt.[TEXTID])) 
							INNER JOIN [OC_FLANGE_COMPACTPERFORMANCE] AS co ON ((fio.[DN] = co.[DN]) AND (fio.PN = co.PN))
							WHERE (fio.[MATERIAL] = @MATERIAL) AND (txt.[LANGID] = @LANGID)";
				} else {
					dataAdapter.SelectCommand.CommandText =
						@"SELECT DISTINCT f.[CODE], txt.[TEXT] as [TEXT], txt.TEXTID, " +
							defaultCode + @" AS CODE_DEFAULT FROM (([CODE] AS c INNER JOIN FLANGES AS f ON (c.[CODE] = f.[CODE])) 
							INNER JOIN FLANGEINLET AS fio ON ((f.DN = fio.DN) AND (f.PN = fio.PN))) 
							INNER JOIN TEXTCONTENT AS txt ON (c.TEXTID = txt.TEXTID)
							WHERE (fio.[MATERIAL] = @MATERIAL) AND (txt.[LANGID] = @LANGID)";
				}
				dataSetConnections.FlangeInletStandards.Clear();
				// Parameters are added in the order their placeholders appear in the SQL:
				// @MATERIAL, then @LANGID. Keep that order when editing the query.
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@MATERIAL", material));
				// Texts are chosen by the UI culture's LCID. A code without a text in that
				// language drops out of the list through the inner join.
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@LANGID",
						CultureInfo.CurrentUICulture.LCID));
				dataAdapter.Fill(dataSetConnections.FlangeInletStandards);
				dataAdapter.SelectCommand.Parameters.Clear();
				if (dataSetConnections.FlangeInletStandards.Count == 0) {
					// This placeholder row (code 0, empty text) keeps index [0] valid for
					// FillFlangeConnectionsWithDefaults and other callers. The list is therefore
					// never empty after this method.
					dataSetConnections.FlangeInletStandards.AddFlangeInletStandardsRow(0, "", 0, 0);
				}
				#endregion
			}
		}
		/// <summary>
		/// This method returns all available flanges for a valve with outlet 
		/// material <paramref name="material"/>. The existing data sets are cleared. 
		/// If there are no result rows, a empty data row is added. 
		/// </summary>
		/// <param name="dataSetConnections">
		/// Is the <see cref="DataSetConnections"/> object to fill.
		/// </param>
		/// <param name="material">
		/// Is the material of the valve outlet connection as string.
		/// </param>
		public static void GetAvailableFlangeTypesOutlet(
			DataSetConnections dataSetConnections, string material) {
			using (DbDataAdapter dataAdapter =
				Utils.CreateApplicationDataAdapter()) {
				#region Get the Possible Flanges
				// This is the same default-code lookup as the inlet version, against FLANGEOUTLET.
				// It is cleared again before the full list is loaded.
				dataAdapter.SelectCommand.CommandText =
					@"SELECT DISTINCT f.[CODE], '' as [TEXT], -1 AS [TEXTID], -1 AS [CODE_DEFAULT] 
					FROM (([CODE] AS c INNER JOIN FLANGES AS f ON (c.[CODE] = f.[CODE])) 
					INNER JOIN FLANGEOUTLET AS fio ON ((f.DN = fio.DN) AND (f.PN = fio.PN))) 
					WHERE (fio.[MATERIAL] = @MATERIAL) AND (fio.[ISDEFAULT] = True)";
				dataSetConnections.FlangeOutletStandards.Clear();
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@MATERIAL", material));
				dataAdapter.Fill(dataSetConnections.FlangeOutletStandards);
				dataAdapter.SelectCommand.Parameters.Clear();
				// The value is -1 when no outlet flange is marked default.
				int defaultCode = -1;
				if (dataSetConnections.FlangeOutletStandards.Count > 0) {
					defaultCode = dataSetConnections.FlangeOutletStandards[0].CODE;
				}
				// Compact-performance materials are limited to the DN/PN pairs in
				// OC_FLANGE_COMPACTPERFORMANCE.
				if (Valve.IsCompactPerformanceArticleNumber(material)) {
					dataAdapter.SelectCommand.CommandText =
						@"SELECT DISTINCT f.[CODE], txt.[TEXT] as [TEXT], txt.TEXTID, " +
							defaultCode + @" AS CODE_DEFAULT FROM ((([CODE] AS c INNER JOIN FLANGES AS f ON (c.[CODE] = f.[CODE])) 
							INNER JOIN [FLANGEOUTLET] AS fio ON ((f.[DN] = fio.[DN]) AND (f.[PN] = fio.[PN]))) 
							INNER JOIN [TEXTCONTENT] AS txt ON (c.[TEXTID] = txt.[TEXTID])) 
							INNER JOIN [OC_FLANGE_COMPACTPERFORMANCE] AS co ON ((fio.[DN] = co.[DN]) AND (fio.PN = co.PN))
							WHERE (fio.[MATERIAL] = @MATERIAL) AND (txt.[LANGID] = @LANGID)";
				} else {
					dataAdapter.SelectCommand.CommandText =
						@"SELECT DISTINCT f.[CODE], txt.[TEXT] as [TEXT], txt.TEXTID, " +
							defaultCode + @" AS CODE_DEFAULT FROM (([CODE] AS c INNER JOIN FLANGES AS f ON (c.[CODE] = f.[CODE])) 
							INNER JOIN FLANGEOUTLET AS fio ON ((f.DN = fio.DN) AND (f.PN = fio.PN))) 
							INNER JOIN TEXTCONTENT AS txt ON (c.TEXTID = txt.TEXTID)
							WHERE (fio.[MATERIAL] = @MATERIAL) AND (txt.[LANGID] = @LANGID)";
				}
				dataSetConnections.FlangeOutletStandards.Clear();
				// Parameter order must follow the placeholders: @MATERIAL, then @LANGID.
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@MATERIAL", material));
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@LANGID",
						CultureInfo.CurrentUICulture.LCID));
				dataAdapter.Fill(dataSetConnections.FlangeOutletStandards);
				dataAdapter.SelectCommand.Parameters.Clear();
				if (dataSetConnections.FlangeOutletStandards.Count == 0) {
					// The placeholder row keeps FlangeOutletStandards[0] addressable.
					dataSetConnections.FlangeOutletStandards.AddFlangeOutletStandardsRow(0, "", 0, 0);
				}
				#endregion
			}
		}
		/// <summary>
		/// Returns all DNs which are valid for the flange with the valve inlet 
		/// material <paramref name="material"/> and flange code 
		/// <paramref name="flangeCode"/>. The old DataSets in the DataTable are 
		/// cleared. If there are no available DNs the default DN is added with 
		/// the string of the calculated DN (<paramref name="DNInlet"/>). 
		/// </summary>
		/// <param name="dataSetConnections">
		/// Is the <see cref="DataSetConnections"/> object to fill.
		/// </param>
		/// <param name="material">
		/// Is the material of the valve inlet connection as string.
		/// </param>
		/// <param name="flangeCode">
		/// Is the code of the selected flange as integer.
		/// </param>
		/// <param name="DNInlet">
		/// Is the calculated DN.
		/// </param>
		public static void GetDNsForFlangeInlet(
			DataSetConnections dataSetConnections, string material,
			int flangeCode, int DNInlet) {
			using (DbDataAdapter dataAdapter =
				Utils.CreateApplicationDataAdapter()) {
				#region Get the Defaults
				// This first query collects only the ISDEFAULT rows, to read the default DN, PN
				// and DNOUT. The -1 and empty default columns just give the rows the typed table's
				// shape.
				dataAdapter.SelectCommand.CommandText =
					@"SELECT fio.DN, fio.MATERIAL, f.DNOUT, -1 AS DN_DEFAULT, '' AS DNOUT_DEFAULT, fio.PN AS PN_DEFAULT
						FROM FLANGEINLET AS fio INNER JOIN FLANGES AS f ON (fio.PN = f.PN) AND (fio.DN = f.DN)
						WHERE (fio.MATERIAL=@MATERIAL) AND (f.[CODE] = @CODE) AND (fio.[ISDEFAULT] = True)";
				dataSetConnections.DNsForFlangeInlet.Clear();
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@MATERIAL", material));
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("CODE", flangeCode));
				dataAdapter.Fill(dataSetConnections.DNsForFlangeInlet);
				dataAdapter.SelectCommand.Parameters.Clear();
				// Sentinel values: -1 means no row is marked default. The fallback block below
				// tests exactly this value.
				int defaultDN = -1;
				string defaultPN = string.Empty;
				string defaultDNOut = string.Empty;
				if (dataSetConnections.DNsForFlangeInlet.Count > 0) {
					defaultDN = dataSetConnections.DNsForFlangeInlet[0].DN;
					defaultPN = dataSetConnections.DNsForFlangeInlet[0].PN_DEFAULT;
					defaultDNOut = dataSetConnections.DNsForFlangeInlet[0].DNOUT;
				}
				#endregion
				#region Get All Possible DNs
				if (Valve.IsCompactPerformanceArticleNumber(material)) {
					// The defaults are written into the SQL as literals, so every row carries the
					// same DN_DEFAULT, DNOUT_DEFAULT and PN_DEFAULT. For example, a default DN 50
					// with PN "16" gives each row DN_DEFAULT 50 and PN_DEFAULT '16'.
					dataAdapter.SelectCommand.CommandText =
						@"SELECT DISTINCT fio.DN, fio.MATERIAL, f.DNOUT, " + defaultDN + @" AS DN_DEFAULT, '" +
						defaultDNOut + "' AS DNOUT_DEFAULT, '" + defaultPN + @"' AS PN_DEFAULT
					FROM (FLANGEINLET AS fio INNER JOIN FLANGES AS f ON (fio.PN = f.PN) AND (fio.DN = f.DN))
					INNER JOIN OC_FLANGE_COMPACTPERFORMANCE AS co ON ((fio.DN = co.DN) AND (fio.PN = co.PN))
					WHERE (fio.MATERIAL=@MATERIAL) AND (f.[CODE] = @CODE)";
				} else {
					dataAdapter.SelectCommand.CommandText =
						@"SELECT DISTINCT fio.DN, fio.MATERIAL, f.DNOUT, " + defaultDN + @" AS DN_DEFAULT, '" +
						defaultDNOut + "' AS DNOUT_DEFAULT, '" + defaultPN + @"' AS PN_DEFAULT
					FROM FLANGEINLET AS fio INNER JOIN FLANGES AS f ON (fio.PN = f.PN) AND (fio.DN = f.DN)
					WHERE (fio.MATERIAL=@MATERIAL) AND (f.[CODE] = @CODE)";
				}
				dataSetConnections.DNsForFlangeInlet.Clear();
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@MATERIAL", material));
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("CODE", flangeCode));
				dataAdapter.Fill(dataSetConnections.DNsForFlangeInlet);
				dataAdapter.SelectCommand.Parameters.Clear();
				// When no row is marked default, the first row of the full list becomes the
				// default and is stamped onto every row.
				if ((defaultDN == -1) && (dataSetConnections.DNsForFlangeInlet.Count > 0)) {
					defaultDN = dataSetConnections.DNsForFlangeInlet[0].DN;
					GetPNsForFlangeInlet(dataSetConnections, defaultDN, material, flangeCode);
					defaultPN = dataSetConnections.PNsForFlangeInlet[0].PN;
					defaultDNOut = dataSetConnections.DNsForFlangeInlet[0].DNOUT;
					// BeginLoadData suspends notifications and constraints while the rows are
					// rewritten.
					dataSetConnections.DNsForFlangeInlet.BeginLoadData();
					foreach(DataSetConnections.DNsForFlangeInletRow row in dataSetConnections.DNsForFlangeInlet.Rows) {
						row.DN_DEFAULT = defaultDN;
						row.PN_DEFAULT = defaultPN;
						row.DNOUT_DEFAULT = defaultDNOut;
					}
					dataSetConnections.DNsForFlangeInlet.EndLoadData();
					// AcceptChanges leaves the stamped rows Unchanged, like freshly filled rows.
					dataSetConnections.DNsForFlangeInlet.AcceptChanges();
				}
				// If no DN fits, the calculated DN is offered instead. For example, DNInlet 50
				// gives DN 50, DNOUT "50", DN_DEFAULT 50, DNOUT_DEFAULT "50", and an empty
				// PN_DEFAULT.
				if (dataSetConnections.DNsForFlangeInlet.Count == 0) {
					dataSetConnections.DNsForFlangeInlet.AddDNsForFlangeInletRow(DNInlet,
						material, DNInlet.ToString(), DNInlet, DNInlet.ToString(), "");
				}
				#endregion
			}
		}
		/// <summary>
		/// Returns all DNs which are valid for the flange with the valve outlet 
		/// material <paramref name="material"/> and flange code 
		/// <paramref name="flangeCode"/>. The old DataSets in the DataTable are 
		/// cleared. If there are no available DNs the default DN is added with 
		/// the string of the calculated DN (<paramref name="DNOutlet"/>). 
		/// </summary>
		/// <param name="dataSetConnections">
		/// Is the <see cref="DataSetConnections"/> object to fill.
		/// </param>
		/// <param name="material">
		/// Is the material of the valve outlet connection as string.
		/// </param>
		/// <param name="flangeCode">
		/// Is the code of the selected flange as integer.
		/// </param>
		/// <param name="DNOutlet">
		/// Is the calculated DN.
		/// </param>
		public static void GetDNsForFlangeOutlet(DataSetConnections dataSetConnections,
			string material, int flangeCode, int DNOutlet) {
			using (DbDataAdapter dataAdapter =
				Utils.CreateApplicationDataAdapter()) {
				#region Get the Defaults
				// This is the default lookup for outlet DNs. Only ISDEFAULT rows are read, to pick
				// DN, PN and DNOUT.
				dataAdapter.SelectCommand.CommandText =
					@"SELECT fio.DN, fio.MATERIAL, f.DNOUT, -1 AS DN_DEFAULT, '' AS DNOUT_DEFAULT, fio.PN AS PN_DEFAULT
						FROM FLANGEOUTLET AS fio INNER JOIN FLANGES AS f ON (fio.PN = f.PN) AND (fio.DN = f.DN)
						WHERE (fio.MATERIAL=@MATERIAL) AND (f.[CODE] = @CODE) AND (fio.[ISDEFAULT] = True)";
				dataSetConnections.DNsForFlangeOutlet.Clear();
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@MATERIAL", material));
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("CODE", flangeCode));
				dataAdapter.Fill(dataSetConnections.DNsForFlangeOutlet);
				dataAdapter.SelectCommand.Parameters.Clear();
				// -1 marks that no default row was found. The fallback below relies on this value.
				int defaultDN = -1;
				string defaultPN = string.Empty;
				string defaultDNOut = string.Empty;
				if (dataSetConnections.DNsForFlangeOutlet.Count > 0) {
					defaultDN = dataSetConnections.DNsForFlangeOutlet[0].DN;
					defaultPN = dataSetConnections.DNsForFlangeOutlet[0].PN_DEFAULT;
					defaultDNOut = dataSetConnections.DNsForFlangeOutlet[0].DNOUT;
				}
				#endregion
				#region Get All Possible DNs
				if (Valve.IsCompactPerformanceArticleNumber(material)) {
					// The defaults are inserted as SQL literals so every row repeats them.
					dataAdapter.SelectCommand.CommandText =
						@"SELECT DISTINCT fio.DN, fio.MATERIAL, f.DNOUT, " + defaultDN + @" AS DN_DEFAULT, '" +
						defaultDNOut + "' AS DNOUT_DEFAULT, '" + defaultPN + @"' AS PN_DEFAULT
					FROM (FLANGEOUTLET AS fio INNER JOIN FLANGES AS f ON (fio.PN = f.PN) AND (fio.DN = f.DN))
					INNER JOIN OC_FLANGE_COMPACTPERFORMANCE AS co ON ((fio.DN = co.DN) AND (fio.PN = co.PN))
					WHERE (fio.MATERIAL=@MATERIAL) AND (f.[CODE] = @CODE)";
				} else {
					dataAdapter.SelectCommand.CommandText =
						@"SELECT DISTINCT fio.DN, fio.MATERIAL, f.DNOUT, " + defaultDN + @" AS DN_DEFAULT, '" +
						defaultDNOut + "' AS DNOUT_DEFAULT, '" + defaultPN + @"' AS PN_DEFAULT
					FROM FLANGEOUTLET AS fio INNER JOIN FLANGES AS f ON (fio.PN = f.PN) AND (fio.DN = f.DN)
					WHERE (fio.MATERIAL=@MATERIAL) AND (f.[CODE] = @CODE)";
				}
				dataSetConnections.DNsForFlangeOutlet.Clear();
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@MATERIAL", material));
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("CODE", flangeCode));
				dataAdapter.Fill(dataSetConnections.DNsForFlangeOutlet);
				dataAdapter.SelectCommand.Parameters.Clear();
				// Without a marked default, the first listed DN/PN/DNOUT becomes the default on
				// every row.
				if ((defaultDN == -1) && (dataSetConnections.DNsForFlangeOutlet.Count > 0)) {
					defaultDN = dataSetConnections.DNsForFlangeOutlet[0].DN;
					GetPNsForFlangeOutlet(dataSetConnections, defaultDN, material, flangeCode);
					defaultPN = dataSetConnections.PNsForFlangeOutlet[0].PN;
					defaultDNOut = dataSetConnections.DNsForFlangeOutlet[0].DNOUT;
					dataSetConnections.DNsForFlangeOutlet.BeginLoadData();
					foreach(DataSetConnections.DNsForFlangeOutletRow row in dataSetConnections.DNsForFlangeOutlet.Rows) {
						row.DN_DEFAULT = defaultDN;
						row.PN_DEFAULT = defaultPN;
						row.DNOUT_DEFAULT = defaultDNOut;
					}
					dataSetConnections.DNsForFlangeOutlet.EndLoadData();
					// The stamped rows are accepted so they count as unchanged.
					dataSetConnections.DNsForFlangeOutlet.AcceptChanges();
				}
				if (dataSetConnections.DNsForFlangeOutlet.Count == 0) {
					// If no DN fits, the calculated outlet DN is used. PN_DEFAULT stays empty.
					dataSetConnections.DNsForFlangeOutlet.AddDNsForFlangeOutletRow(DNOutlet,
						material, DNOutlet.ToString(), DNOutlet, DNOutlet.ToString(), "");
				}
				#endregion
			}
		}
		/// <summary>
		/// Returns the PNs which are valid for the flange with the valve material 
		/// <paramref name="material"/>, DN <paramref name="DN"/> and flange 
		/// code <paramref name="flangeCode"/>. The old DataSets in the DataTable 
		/// are cleared. If there are no PNs an empty one is added.
		/// </summary>
		/// <param name="dataSetConnections">
		/// Is the <see cref="DataSetConnections"/> object to fill.
		/// </param>
		/// <param name="material">
		/// Is the material of the valve inlet connection as string.
		/// </param>
		/// <param name="DN">
		/// Is the selected DN as integer.
		/// </param>
		/// <param name="flangeCode">
		/// Is the code of the selected flange as integer.
		/// </param>
		public static void GetPNsForFlangeInlet(DataSetConnections dataSetConnections,
			int DN, string material, int flangeCode) {
			using (DbDataAdapter dataAdapter =
				Utils.CreateApplicationDataAdapter()) {
				// Compact-performance materials only offer PNs present in
				// OC_FLANGE_COMPACTPERFORMANCE for this DN.
				if (Valve.IsCompactPerformanceArticleNumber(material)) {
					dataAdapter.SelectCommand.CommandText =
						@"SELECT fio.PN FROM (FLANGES AS f INNER JOIN FLANGEINLET AS fio ON ((f.PN = fio.PN) AND (f.DN = fio.DN)))
					INNER JOIN OC_FLANGE_COMPACTPERFORMANCE AS co ON ((fio.DN = co.DN) AND (fio.PN = co.PN))
					WHERE (fio.MATERIAL=@MATERIAL) AND (fio.DN = @DN) AND (f.[CODE] = @CODE)";
				} else {
					dataAdapter.SelectCommand.CommandText =
						@"SELECT fio.PN FROM FLANGES AS f INNER JOIN FLANGEINLET AS fio ON ((f.PN = fio.PN) AND (f.DN = fio.DN))
					WHERE (fio.MATERIAL=@MATERIAL) AND (fio.DN = @DN) AND (f.[CODE] = @CODE)";
				}
				dataSetConnections.PNsForFlangeInlet.Clear();
				// The three parameters follow placeholder order: MATERIAL, DN, CODE.
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("MATERIAL", material));
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("DN", DN));
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("CODE", flangeCode));
				dataAdapter.Fill(dataSetConnections.PNsForFlangeInlet);
				dataAdapter.SelectCommand.Parameters.Clear();
				if (dataSetConnections.PNsForFlangeInlet.Count == 0) {
					// The empty PN row keeps the list non-empty for callers that read index [0].
					dataSetConnections.PNsForFlangeInlet.AddPNsForFlangeInletRow("");
				}
			}
		}
		/// <summary>
		/// Returns the PNs which are valid for the flange with the valve material 
		/// <paramref name="material"/>, DN <paramref name="DN"/> and flange 
		/// code <paramref name="flangeCode"/>. The old DataSets in the DataTable 
		/// are cleared. If there are no PNs an empty one is added.
		/// </summary>
		/// <param name="dataSetConnections">
		/// Is the <see cref="DataSetConnections"/> object to fill.
		/// </param>
		/// <param name="material">
		/// Is the material of the valve outlet connection as string.
		/// </param>
		/// <param name="DN">
		/// Is the selected DN as integer.
		/// </param>
		/// <param name="flangeCode">
		/// Is the code of the selected flange as integer.
		/// </param>
		public static void GetPNsForFlangeOutlet(DataSetConnections dataSetConnections,
			int DN, string material, int flangeCode) {
			using (DbDataAdapter dataAdapter =
				Utils.CreateApplicationDataAdapter()) {
				// Compact-performance outlet PNs are limited to the pairs in
				// OC_FLANGE_COMPACTPERFORMANCE.
				if (Valve.IsCompactPerformanceArticleNumber(material)) {
					dataAdapter.SelectCommand.CommandText =
						@"SELECT fio.PN FROM (FLANGES AS f INNER JOIN FLANGEOUTLET AS fio ON ((f.PN = fio.PN) AND (f.DN = fio.DN)))
					INNER JOIN OC_FLANGE_COMPACTPERFORMANCE AS co ON ((fio.DN = co.DN) AND (fio.PN = co.PN))
					WHERE (fio.MATERIAL=@MATERIAL) AND (fio.DN = @DN) AND (f.[CODE] = @CODE)";
				} else {
					dataAdapter.SelectCommand.CommandText =
						@"SELECT fio.PN FROM FLANGES AS f INNER JOIN FLANGEOUTLET AS fio ON ((f.PN = fio.PN) AND (f.DN = fio.DN))
					WHERE (fio.MATERIAL=@MATERIAL) AND (fio.DN = @DN) AND (f.[CODE] = @CODE)";
				}
				dataSetConnections.PNsForFlangeOutlet.Clear();
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("MATERIAL", material));
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("DN", DN));
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("CODE", flangeCode));
				dataAdapter.Fill(dataSetConnections.PNsForFlangeOutlet);
				dataAdapter.SelectCommand.Parameters.Clear();
				if (dataSetConnections.PNsForFlangeOutlet.Count == 0) {
					// The empty PN row keeps PNsForFlangeOutlet[0] addressable.
					dataSetConnections.PNsForFlangeOutlet.AddPNsForFlangeOutletRow("");
				}
			}
		}
		/// <summary>
		/// Returns the facings which are valid for the flange with the selected 
		/// PN <paramref name="PN"/>. The old DataSets in the DataTable are 
		/// cleared. If there are no facings an empty one is added.
		/// </summary>
		/// <param name="dataSetConnections">
		/// Is the <see cref="DataSetConnections"/> object to fill.
		/// </param>
		/// <param name="PN">
		/// Is the selected PN as string.
		/// </param>
		public static void GetFacingsForFlangeInlet(
			DataSetConnections dataSetConnections, string PN) {
			using (DbDataAdapter dataAdapter =
				Utils.CreateApplicationDataAdapter()) {
				// Facings are sorted by DEFAULT ascending. The first row's facing becomes
				// FACINGDEFAULT on all rows, so the ordering decides the default.
				dataAdapter.SelectCommand.CommandText =
					@"SELECT [FACING], [PN], '' AS [FACINGDEFAULT] 
					FROM [FACINGLIST] WHERE ([PN] = @PN) ORDER BY [DEFAULT] ASC, [FACING] ASC";
				dataSetConnections.FacingsForFlangeInlet.Clear();
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("PN", PN));
				dataAdapter.Fill(dataSetConnections.FacingsForFlangeInlet);
				dataAdapter.SelectCommand.Parameters.Clear();
				// The default is copied only when at least one facing exists. The empty
				// placeholder row gets an empty default.
				if (dataSetConnections.FacingsForFlangeInlet.Count > 0) {
					string defaultFacing = dataSetConnections.FacingsForFlangeInlet[0].FACING;
					dataSetConnections.FacingsForFlangeInlet.BeginLoadData();
					foreach(DataSetConnections.FacingsForFlangeInletRow row in dataSetConnections.FacingsForFlangeInlet.Rows) {
						row.FACINGDEFAULT = defaultFacing;
					}
					dataSetConnections.FacingsForFlangeInlet.EndLoadData();
					// AcceptChanges leaves the rows Unchanged after the default column is set.
					dataSetConnections.FacingsForFlangeInlet.AcceptChanges();
				}
				if (dataSetConnections.FacingsForFlangeInlet.Count == 0) {
					dataSetConnections.FacingsForFlangeInlet.AddFacingsForFlangeInletRow("", "", "");
				}
			}
		}
		/// <summary>
		/// Returns the facings which are valid for the flange with the selected 
		/// PN <paramref name="PN"/>. The old DataSets in the DataTable are 
		/// cleared. If there are no facings an empty one is added.
		/// </summary>
		/// <param name="dataSetConnections">
		/// Is the <see cref="DataSetConnections"/> object to fill.
		/// </param>
		/// <param name="PN">
		/// Is the selected PN as string.
		/// </param>
		public static void GetFacingsForFlangeOutlet(DataSetConnections dataSetConnections,
			string PN) {
			using (DbDataAdapter dataAdapter =
				Utils.CreateApplicationDataAdapter()) {
				// As with the inlet, the DEFAULT sort order decides which facing becomes the
				// default.
				dataAdapter.SelectCommand.CommandText =
					@"SELECT [FACING], [PN], '' AS [FACINGDEFAULT] 
					FROM [FACINGLIST] WHERE ([PN] = @PN) ORDER BY [DEFAULT] ASC, [FACING] ASC";
				dataSetConnections.FacingsForFlangeOutlet.Clear();
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("PN", PN));
				dataAdapter.Fill(dataSetConnections.FacingsForFlangeOutlet);
				dataAdapter.SelectCommand.Parameters.Clear();
				// The first facing's value is stamped onto every row as FACINGDEFAULT.
				if (dataSetConnections.FacingsForFlangeOutlet.Count > 0) {
					string defaultFacing = dataSetConnections.FacingsForFlangeOutlet[0].FACING;
					dataSetConnections.FacingsForFlangeOutlet.BeginLoadData();
					foreach(DataSetConnections.FacingsForFlangeOutletRow row in dataSetConnections.FacingsForFlangeOutlet.Rows) {
						row.FACINGDEFAULT = defaultFacing;
					}
					dataSetConnections.FacingsForFlangeOutlet.EndLoadData();
					dataSetConnections.FacingsForFlangeOutlet.AcceptChanges();
				}
				if (dataSetConnections.FacingsForFlangeOutlet.Count == 0) {
					dataSetConnections.FacingsForFlangeOutlet.AddFacingsForFlangeOutletRow("", "", "");
				}
			}
		}
		/// <summary>
		/// Returns calculation data of a flange with the valve material 
		/// <paramref name="material"/>, DN <paramref name="DN"/>, PN 
		/// <paramref name="PN"/>, and flange code <paramref name="flangeCode"/>. 
		/// The old DataSets in the DataTable are cleared. If there are no data 
		/// rows an empty one is added.
		/// </summary>
		/// <param name="dataSetConnections">
		/// Is the <see cref="DataSetConnections"/> object to fill.
		/// </param>
		/// <param name="material">
		/// Is the material of the valve inlet connection as string.
		/// </param>
		/// <param name="DN">
		/// Is the DN of the valve inlet connection as integer.
		/// </param>
		/// <param name="PN">
		/// Is the PN of the valve inlet connection as string.
		/// </param>
		/// <param name="flangeCode">
		/// Is the flange code of the valve inlet connection as integer.
		/// </param>
		public static void GetFlangeInletCalculationFields(DataSetConnections dataSetConnections,
			string material, int DN, string PN, int flangeCode) {
			using (DbDataAdapter dataAdapter =
				Utils.CreateApplicationDataAdapter()) {
				if (Valve.IsCompactPerformanceArticleNumber(material)) {
					// For compact-performance materials the inlet and outlet codes come from
					// OC_FLANGE_COMPACTPERFORMANCE instead of FLANGES.
					dataAdapter.SelectCommand.CommandText =
						@"SELECT f.D4, f.D2, f.K, f.D, f.SCREWS, f.CODE, co.OCINLET AS CODEINLET, co.OCOUTLET AS CODEOUTLET, fio.A, fio.H, fio.S1
						FROM (FLANGES AS f INNER JOIN FLANGEINLET AS fio ON ((f.PN = fio.PN) AND (f.DN = fio.DN)))
							INNER JOIN OC_FLANGE_COMPACTPERFORMANCE AS co ON ((fio.DN = co.DN) AND (fio.PN = co.PN))
						WHERE (fio.MATERIAL=@MATERIAL) AND (f.DN = @DN) AND (f.PN = @PN) AND (f.[CODE] = @CODE)";
				} else {
					dataAdapter.SelectCommand.CommandText =
						@"SELECT f.D4, f.D2, f.K, f.D, f.SCREWS, f.CODE, f.CODEINLET, f.CODEOUTLET, fio.A, fio.H, fio.S1
						FROM (FLANGES AS f INNER JOIN FLANGEINLET AS fio ON ((f.PN = fio.PN) AND (f.DN = fio.DN)))
						WHERE (fio.MATERIAL=@MATERIAL) AND (f.DN = @DN) AND (f.PN = @PN) AND (f.[CODE] = @CODE)";
				}
				DataSetConnections.FlangeInletCalculationFieldsDataTable dataTable =
					dataSetConnections.FlangeInletCalculationFields;
				// BeginLoadData comes before Clear and Fill, so notifications stay suspended until
				// EndLoadData below.
				dataTable.BeginLoadData();
				dataTable.Clear();
				// The parameters follow placeholder order: MATERIAL, DN, PN, CODE.
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@MATERIAL", material));
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("DN", DN));
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("PN", PN));
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("CODE", flangeCode));
				dataAdapter.Fill(dataSetConnections.FlangeInletCalculationFields);
				dataAdapter.SelectCommand.Parameters.Clear();
				// Typed row getters throw on DBNull. Nulls are therefore replaced: NaN for
				// dimensions, -1 for the code, an empty string for texts, and 0 for SCREWS.
				foreach(DataSetConnections.FlangeInletCalculationFieldsRow row in dataTable.Rows) {
					if (row.IsANull()) {
						row.A = Double.NaN;
					}
					if (row.IsCODEINLETNull()) {
						row.CODEINLET = string.Empty;
					}
					if (row.IsCODENull()) {
						row.CODE = -1;
					}
					if (row.IsCODEOUTLETNull()) {
						row.CODEOUTLET = string.Empty;
					}
					if (row.IsD2Null()) {
						row.D2 = Double.NaN;
					}
					if (row.IsD4Null()) {
						row.D4 = Double.NaN;
					}
					if (row.IsDNull()) {
						row.D = Double.NaN;
					}
					if (row.IsHNull()) {
						row.H = Double.NaN;
					}
					if (row.IsKNull()) {
						row.K = Double.NaN;
					}
					if (row.IsS1Null()) {
						row.S1 = Double.NaN;
					}
					if (row.IsSCREWSNull()) {
						row.SCREWS = 0;
					}
				}
				// With no match, one row of NaN dimensions is added. The calculation then sees
				// "not available" instead of an empty table.
				if (dataTable.Count == 0) {
					dataTable.AddFlangeInletCalculationFieldsRow(Double.NaN, Double.NaN, Double.NaN,
						Double.NaN, 0, 0, string.Empty, string.Empty, Double.NaN, Double.NaN, Double.NaN);
				}
				dataTable.EndLoadData();
				// AcceptChanges leaves the null replacements and the placeholder row Unchanged.
				dataTable.AcceptChanges();
			}
		}
		/// <summary>
		/// Returns calculation data of a flange with the valve material 
		/// <paramref name="material"/>, DN <paramref name="DN"/>, PN 
		/// <paramref name="PN"/>, and flange code <paramref name="flangeCode"/>. 
		/// The old DataSets in the DataTable are cleared. If there are no data 
		/// rows an empty one is added.
		/// </summary>
		/// <param name="dataSetConnections">
		/// Is the <see cref="DataSetConnections"/> object to fill.
		/// </param>
		/// <param name="material">
		/// Is the material of the valve inlet connection as string.
		/// </param>
		/// <param name="DN">
		/// Is the DN of the valve inlet connection as integer.
		/// </param>
		/// <param name="PN">
		/// Is the PN of the valve inlet connection as string.
		/// </param>
		/// <param name="flangeCode">
		/// Is the flange code of the valve inlet connection as integer.
		/// </param>
		public static void GetFlangeOutletCalculationFields(
			DataSetConnections dataSetConnections, string material,
			int DN, string PN, int flangeCode) {
			using (DbDataAdapter dataAdapter =
				Utils.CreateApplicationDataAdapter()) {
				if (Valve.IsCompactPerformanceArticleNumber(material)) {
					// For compact-performance materials the connection codes are taken from
					// OC_FLANGE_COMPACTPERFORMANCE.
					dataAdapter.SelectCommand.CommandText =
						@"SELECT f.D4, f.D2, f.K, f.D, f.SCREWS, f.CODE, co.OCINLET AS CODEINLET, co.OCOUTLET AS CODEOUTLET, fio.B, fio.S2
						FROM (FLANGES AS f INNER JOIN FLANGEOUTLET AS fio ON ((f.PN = fio.PN) AND (f.DN = fio.DN)))
							INNER JOIN OC_FLANGE_COMPACTPERFORMANCE AS co ON ((fio.DN = co.DN) AND (fio.PN = co.PN))
						WHERE (fio.MATERIAL=@MATERIAL) AND (f.DN = @DN) AND (f.PN = @PN) AND (f.[CODE] = @CODE)";
				} else {
					dataAdapter.SelectCommand.CommandText =
						@"SELECT f.D4, f.D2, f.K, f.D, f.SCREWS, f.CODE, f.CODEINLET, f.CODEOUTLET, fio.B, fio.S2
						FROM (FLANGES AS f INNER JOIN FLANGEOUTLET AS fio ON ((f.PN = fio.PN) AND (f.DN = fio.DN)))
						WHERE (fio.MATERIAL=@MATERIAL) AND (f.DN = @DN) AND (f.PN = @PN) AND (f.[CODE] = @CODE)";
				}
				DataSetConnections.FlangeOutletCalculationFieldsDataTable dataTable =
					dataSetConnections.FlangeOutletCalculationFields;
				// Notifications are suspended before clearing and are resumed at EndLoadData.
				dataTable.BeginLoadData();
				dataTable.Clear();
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@MATERIAL", material));
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("DN", DN));
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("PN", PN));
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("CODE", flangeCode));
				dataAdapter.Fill(dataSetConnections.FlangeOutletCalculationFields);
				dataAdapter.SelectCommand.Parameters.Clear();
				// Nulls are replaced so the typed getters do not throw: NaN for dimensions, -1 for
				// CODE, empty strings for codes, and 0 for SCREWS.
				foreach(DataSetConnections.FlangeOutletCalculationFieldsRow row in dataTable.Rows) {
					if (row.IsBNull()) {
						row.B = Double.NaN;
					}
					if (row.IsCODEINLETNull()) {
						row.CODEINLET = string.Empty;
					}
					if (row.IsCODENull()) {
						row.CODE = -1;
					}
					if (row.IsCODEOUTLETNull()) {
						row.CODEOUTLET = string.Empty;
					}
					if (row.IsD2Null()) {
						row.D2 = Double.NaN;
					}
					if (row.IsD4Null()) {
						row.D4 = Double.NaN;
					}
					if (row.IsDNull()) {
						row.D = Double.NaN;
					}
					if (row.IsKNull()) {
						row.K = Double.NaN;
					}
					if (row.IsS2Null()) {
						row.S2 = Double.NaN;
					}
					if (row.IsSCREWSNull()) {
						row.SCREWS = 0;
					}
				}
				// The NaN placeholder row stands for "no outlet flange data".
				if (dataTable.Count == 0) {
					dataTable.AddFlangeOutletCalculationFieldsRow(Double.NaN, Double.NaN, Double.NaN,
						Double.NaN, 0, 0, string.Empty, string.Empty, Double.NaN, Double.NaN);
				}
				dataTable.EndLoadData();
				dataTable.AcceptChanges();
			}
		}
		#endregion
		#region Thread
		/// <summary>
		/// This method returns all available thread connections for a valve with 
		/// inlet material <paramref name="material"/>. The existing data sets 
		/// are cleared. If there are no result rows, a empty data row is added.
		/// </summary>
		/// <param name="dataSetConnections">
		/// Is the <see cref="DataSetConnections"/> object to fill.
		/// </param>
		/// <param name="material">
		/// Is the valve inlet connection as string.
		/// </param>
		public static void GetAvailableThreadTypesInlet(
			DataSetConnections dataSetConnections, string material) {
			// The LCID is written into the SQL text rather than passed as a parameter. It comes
			// from CurrentCulture.
			string culture =
				System.Globalization.CultureInfo.CurrentCulture.LCID.ToString();
			using (System.Data.Common.DbDataAdapter dataAdapter =
				Utils.CreateApplicationDataAdapter()) {
				// This first query only finds the default thread code among the ISDEFAULT rows.
				// The table is cleared again afterwards.
				dataAdapter.SelectCommand.CommandText =
					@"SELECT DISTINCT THREADINLET.CODEID, '' as [TEXT], -1 AS [TEXTID], -1 AS [CODE_DEFAULT] 
				FROM (THREADINLET INNER JOIN THREADSTANDARD ON THREADINLET.CODEID = THREADSTANDARD.CODEID) INNER JOIN TEXTCONTENT ON THREADSTANDARD.TEXTID = TEXTCONTENT.TEXTID
				WHERE (THREADINLET.MATERIAL=@MATERIAL) AND (TEXTCONTENT.LANGID = " + culture + ") AND THREADINLET.ISDEFAULT = True";
				dataSetConnections.ThreadInletStandards.Clear();
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@MATERIAL", material));
				dataAdapter.Fill(dataSetConnections.ThreadInletStandards);
				dataAdapter.SelectCommand.Parameters.Clear();
				// The value is -1 when no thread is marked default.
				int defaultCode = -1;
				if (dataSetConnections.ThreadInletStandards.Count > 0) {
					defaultCode = dataSetConnections.ThreadInletStandards[0].CODEID;
				}
				// The default code is inserted as a literal so that every row carries it.
				dataAdapter.SelectCommand.CommandText =
					@"SELECT DISTINCT THREADINLET.CODEID, TEXTCONTENT.TEXT as [TEXT], TEXTCONTENT.TEXTID, " +
					defaultCode + @" AS CODEID_DEFAULT 
				FROM (THREADINLET INNER JOIN THREADSTANDARD ON THREADINLET.CODEID = THREADSTANDARD.CODEID) INNER JOIN TEXTCONTENT ON THREADSTANDARD.TEXTID = TEXTCONTENT.TEXTID
				WHERE (THREADINLET.MATERIAL=@MATERIAL) AND (TEXTCONTENT.LANGID = " + culture + ")";
				dataSetConnections.ThreadInletStandards.Clear();
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@MATERIAL", material));
				dataAdapter.Fill(dataSetConnections.ThreadInletStandards);
				dataAdapter.SelectCommand.Parameters.Clear();
				if (dataSetConnections.ThreadInletStandards.Count == 0) {
					// The placeholder row keeps ThreadInletStandards[0] valid for
					// FillThreadConnectionsWithDefaults.
					dataSetConnections.ThreadInletStandards.AddThreadInletStandardsRow(0, "", 0, 0);
				}
			}
		}
		/// <summary>
		/// This method returns all available thread connections for a valve with 
		/// outlet material <paramref name="material"/>. The existing data sets 
		/// are cleared. If there are no result rows, a empty data row is added.
		/// </summary>
		/// <param name="dataSetConnections">
		/// Is the <see cref="DataSetConnections"/> object to fill.
		/// </param>
		/// <param name="material">
		/// Is the valve outlet connection as string.
		/// </param>
		public static void GetAvailableThreadTypesOutlet(DataSetConnections dataSetConnections,
			string material) {
			string culture =
				System.Globalization.CultureInfo.CurrentCulture.LCID.ToString();
			using (System.Data.Common.DbDataAdapter dataAdapter =
				Utils.CreateApplicationDataAdapter()) {
				// This looks up the default outlet thread code only. The table is refilled below.
				dataAdapter.SelectCommand.CommandText =
					@"SELECT DISTINCT THREADOUTLET.CODEID, '' as [TEXT], -1 AS [TEXTID], -1 AS [CODE_DEFAULT] 
				FROM (THREADOUTLET INNER JOIN THREADSTANDARD ON THREADOUTLET.CODEID = THREADSTANDARD.CODEID) INNER JOIN TEXTCONTENT ON THREADSTANDARD.TEXTID = TEXTCONTENT.TEXTID
				WHERE (THREADOUTLET.MATERIAL=@MATERIAL) AND (TEXTCONTENT.LANGID = " + culture + ") AND THREADOUTLET.ISDEFAULT = True";
				dataSetConnections.ThreadOutletStandards.Clear();
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@MATERIAL", material));
				dataAdapter.Fill(dataSetConnections.ThreadOutletStandards);
				dataAdapter.SelectCommand.Parameters.Clear();
				// -1 means no outlet thread is marked default.
				int defaultCode = -1;
				if (dataSetConnections.ThreadOutletStandards.Count > 0) {
					defaultCode = dataSetConnections.ThreadOutletStandards[0].CODEID;
				}
				dataAdapter.SelectCommand.CommandText =
					@"SELECT DISTINCT THREADOUTLET.CODEID, TEXTCONTENT.TEXT as [TEXT], TEXTCONTENT.TEXTID, " +
					defaultCode + @" AS CODEID_DEFAULT 
				FROM (THREADOUTLET INNER JOIN THREADSTANDARD ON THREADOUTLET.CODEID = THREADSTANDARD.CODEID) INNER JOIN TEXTCONTENT ON THREADSTANDARD.TEXTID = TEXTCONTENT.TEXTID
				WHERE (THREADOUTLET.MATERIAL=@MATERIAL) AND (TEXTCONTENT.LANGID = " + culture + ")";
				dataSetConnections.ThreadOutletStandards.Clear();
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@MATERIAL", material));
				dataAdapter.Fill(dataSetConnections.ThreadOutletStandards);
				dataAdapter.SelectCommand.Parameters.Clear();
				if (dataSetConnections.ThreadOutletStandards.Count == 0) {
					// The placeholder row keeps ThreadOutletStandards[0] addressable.
					dataSetConnections.ThreadOutletStandards.AddThreadOutletStandardsRow(0, "", 0, 0);
				}
			}
		}
		/// <summary>
		/// Returns all DNs which are valid for the thread with the valve inlet 
		/// material <paramref name="material"/> and code ID 
		/// <paramref name="threadCode"/>. The old DataSets in the DataTable are 
		/// cleared. If there are no available DNs the default DN is added with 
		/// the string of the calculated DN (<paramref name="DNInlet"/>). 
		/// </summary>
		/// <param name="dataSetConnections">
		/// Is the <see cref="DataSetConnections"/> object to fill.
		/// </param>
		/// <param name="material">
		/// Is the material of the valve inlet connection as string.
		/// </param>
		/// <param name="threadCode">
		/// Is the code of the selected thread as integer.
		/// </param>
		/// <param name="DNInlet">
		/// Is the calculated DN as integer.
		/// </param>
		public static void GetDNsForThreadInlet(DataSetConnections dataSetConnections,
			string material, int threadCode, int DNInlet) {
			using (System.Data.Common.DbDataAdapter dataAdapter =
				Utils.CreateApplicationDataAdapter()) {
				// This finds the default DN and DNOUT. TOP 1 with ISDEFAULT ascending returns a
				// default row first, because Access stores True as -1. If no row is marked
				// default, some other matching row is returned, so a default DN is found whenever
				// any row matches.
				dataAdapter.SelectCommand.CommandText =
					@"SELECT TOP 1 THREADINLET.DN, THREADLIST.DNOUT, 0 AS DN_DEFAULT, '' AS DNOUT_DEFAULT
				FROM (THREADLIST INNER JOIN THREADINLET ON THREADLIST.DN = THREADINLET.DN AND THREADLIST.CODEID = THREADINLET.CODEID AND THREADLIST.TYPEID = THREADINLET.TYPEID)
				WHERE (THREADINLET.MATERIAL=@MATERIAL) AND (THREADLIST.CODEID = @CODEID)
				ORDER BY THREADINLET.ISDEFAULT ASC";
				dataSetConnections.DNsForThreadInlet.Clear();
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@MATERIAL", material));
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@CODEID", threadCode));
				dataAdapter.Fill(dataSetConnections.DNsForThreadInlet);
				// Parameters are not cleared after this fill. The clear before the second query is
				// what prevents them from being added twice.
				int defaultDN = -1;
				string defaultDNOut = string.Empty;
				if (dataSetConnections.DNsForThreadInlet.Count > 0) {
					defaultDN = dataSetConnections.DNsForThreadInlet[0].DN;
					defaultDNOut = dataSetConnections.DNsForThreadInlet[0].DNOUT;
				}
				dataAdapter.SelectCommand.CommandText =
					@"SELECT DISTINCT THREADINLET.DN, THREADLIST.DNOUT, 0 AS DN_DEFAULT, '' AS DNOUT_DEFAULT
				FROM THREADLIST INNER JOIN THREADINLET ON (THREADLIST.DN = THREADINLET.DN) AND (THREADLIST.CODEID = THREADINLET.CODEID) AND (THREADLIST.TYPEID = THREADINLET.TYPEID)
				WHERE (THREADINLET.MATERIAL=@MATERIAL) AND (THREADLIST.CODEID = @CODEID)";
				dataSetConnections.DNsForThreadInlet.Clear();
				// Parameters must be cleared before re-adding, or the command would carry four
				// values for two placeholders.
				dataAdapter.SelectCommand.Parameters.Clear();
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@MATERIAL", material));
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@CODEID", threadCode));
				dataAdapter.Fill(dataSetConnections.DNsForThreadInlet);
				if (dataSetConnections.DNsForThreadInlet.Count == 0) {
					dataSetConnections.DNsForThreadInlet.AddDNsForThreadInletRow(DNInlet,
						DNInlet.ToString(), DNInlet, DNInlet.ToString());
				}
				// The defaults are stamped after the fallback row is added, so they also overwrite
				// it. When nothing matched, the fallback's DN_DEFAULT becomes -1 and DNOUT_DEFAULT
				// becomes empty, instead of the calculated DN.
				foreach(DataSetConnections.DNsForThreadInletRow row in dataSetConnections.DNsForThreadInlet) {
					row.DNOUT_DEFAULT = defaultDNOut;
					row.DN_DEFAULT = defaultDN;
				}
			}
		}
		/// <summary>
		/// Returns all DNs which are valid for the thread with the valve outlet 
		/// material <paramref name="material"/> and code ID 
		/// <paramref name="threadCode"/>. The old DataSets in the DataTable are 
		/// cleared. If there are no available DNs the default DN is added with 
		/// the string of the calculated DN (<paramref name="DNOutlet"/>). 
		/// </summary>
		/// <param name="dataSetConnections">
		/// Is the <see cref="DataSetConnections"/> object to fill.
		/// </param>
		/// <param name="material">
		/// Is the material of the valve outlet connection as string.
		/// </param>
		/// <param name="threadCode">
		/// Is the code of the selected thread as integer.
		/// </param>
		/// <param name="DNOutlet">
		/// Is the calculated DN as integer.
		/// </param>
		public static void GetDNsForThreadOutlet(DataSetConnections dataSetConnections,
			string material, int threadCode, int DNOutlet) {
			using (System.Data.Common.DbDataAdapter dataAdapter =
				Utils.CreateApplicationDataAdapter()) {
				// This is the same default lookup as the inlet version. ISDEFAULT ascending puts
				// True (-1) rows first.
				dataAdapter.SelectCommand.CommandText =
					@"SELECT TOP 1 THREADOUTLET.DN, THREADLIST.DNOUT, 0 AS DN_DEFAULT, '' AS DNOUT_DEFAULT
				FROM (THREADLIST INNER JOIN THREADOUTLET ON THREADLIST.DN = THREADOUTLET.DN AND THREADLIST.CODEID = THREADOUTLET.CODEID AND THREADLIST.TYPEID = THREADOUTLET.TYPEID)
				WHERE (THREADOUTLET.MATERIAL=@MATERIAL) AND (THREADLIST.CODEID = @CODEID)
				ORDER BY THREADOUTLET.ISDEFAULT ASC";
				dataSetConnections.DNsForThreadOutlet.Clear();
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@MATERIAL", material));
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@CODEID", threadCode));
				dataAdapter.Fill(dataSetConnections.DNsForThreadOutlet);
				int defaultDN = -1;
				string defaultDNOut = string.Empty;
				if (dataSetConnections.DNsForThreadOutlet.Count > 0) {
					defaultDN = dataSetConnections.DNsForThreadOutlet[0].DN;
					defaultDNOut = dataSetConnections.DNsForThreadOutlet[0].DNOUT;
				}
				dataAdapter.SelectCommand.CommandText =
					@"SELECT DISTINCT THREADOUTLET.DN, THREADLIST.DNOUT, 0 AS DN_DEFAULT, '' AS DNOUT_DEFAULT
				FROM (THREADLIST INNER JOIN THREADOUTLET ON THREADLIST.DN = THREADOUTLET.DN AND THREADLIST.CODEID = THREADOUTLET.CODEID AND THREADLIST.TYPEID = THREADOUTLET.TYPEID)
				WHERE (THREADOUTLET.MATERIAL=@MATERIAL) AND (THREADLIST.CODEID = @CODEID)";
				dataSetConnections.DNsForThreadOutlet.Clear();
				// Clearing before re-adding keeps exactly two parameters, one for each
				// placeholder.
				dataAdapter.SelectCommand.Parameters.Clear();
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@MATERIAL", material));
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@CODEID", threadCode));
				dataAdapter.Fill(dataSetConnections.DNsForThreadOutlet);
				if (dataSetConnections.DNsForThreadOutlet.Count == 0) {
					dataSetConnections.DNsForThreadOutlet.AddDNsForThreadOutletRow(DNOutlet,
						DNOutlet.ToString(), DNOutlet, DNOutlet.ToString());
				}
				// This overwrites the defaults on every row, including the fallback row. With no
				// match, DN_DEFAULT becomes -1.
				foreach(DataSetConnections.DNsForThreadOutletRow row in dataSetConnections.DNsForThreadOutlet) {
					row.DNOUT_DEFAULT = defaultDNOut;
					row.DN_DEFAULT = defaultDN;
				}
			}
		}
		/// <summary>
		/// Returns calculation data of the thread with valve inlet material 
		/// <paramref name="material"/>, DN <paramref name="DN"/> and code ID 
		/// <paramref name="threadCode"/>.
		/// </summary>
		/// <param name="dataSetConnections">
		/// Is the <see cref="DataSetConnections"/> object to fill.
		/// </param>
		/// <param name="material">
		/// Is the material of the valve inlet connection as string.
		/// </param>
		/// <param name="DN">
		/// Is the selected DN as integer.
		/// </param>
		/// <param name="threadCode">
		/// Is the code of the selected thread as integer.
		/// </param>
		public static void GetThreadInletCalculationFields(DataSetConnections dataSetConnections,
			string material, int DN, int threadCode) {
			using (System.Data.Common.DbDataAdapter dataAdapter =
				Utils.CreateApplicationDataAdapter(
				@"SELECT THREADLIST.CODEID, THREADLIST.OCINLET, THREADLIST.OCOUTLET, THREADINLET.A, THREADINLET.H, THREADINLET.C, THREADINLET.HSB 
			FROM (THREADLIST INNER JOIN THREADINLET ON (THREADLIST.DN = THREADINLET.DN AND THREADLIST.CODEID = THREADINLET.CODEID)) 
			WHERE (THREADINLET.MATERIAL=@MATERIAL) AND (THREADLIST.DN = @DN) AND (THREADLIST.CODEID = @CODEID)")) {
				DataSetConnections.ThreadInletCalculationFieldsDataTable dataTable =
					dataSetConnections.ThreadInletCalculationFields;
				// Notifications are suspended across Clear, Fill and the null replacement.
				dataTable.BeginLoadData();
				dataTable.Clear();
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@MATERIAL", material));
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("DN", DN));
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("CODEID", threadCode));
				dataAdapter.Fill(dataSetConnections.ThreadInletCalculationFields);
				// Nulls become NaN for dimensions and an empty string for codes, so the typed
				// getters do not throw.
				foreach(DataSetConnections.ThreadInletCalculationFieldsRow row in dataTable.Rows) {
					if (row.IsANull()) {
						row.A = Double.NaN;
					}
					if (row.IsCNull()) {
						row.C = Double.NaN;
					}
					if (row.IsHNull()) {
						row.H = Double.NaN;
					}
					if (row.IsHSBNull()) {
						row.HSB = Double.NaN;
					}
					if (row.IsOCINLETNull()) {
						row.OCINLET = string.Empty;
					}
					if (row.IsOCOUTLETNull()) {
						row.OCOUTLET = string.Empty;
					}
				}
				// The placeholder row, with code 0 and NaN dimensions, means "no thread data".
				if (dataTable.Count == 0) {
					dataTable.AddThreadInletCalculationFieldsRow(0, string.Empty, string.Empty,
						Double.NaN, Double.NaN, Double.NaN, Double.NaN);
				}
				dataTable.EndLoadData();
				dataTable.AcceptChanges();
			}
		}
		/// <summary>
		/// Returns calculation data of the thread with valve outlet material 
		/// <paramref name="material"/>, DN <paramref name="DN"/> and code ID 
		/// <paramref name="threadCode"/>.
		/// </summary>
		/// <param name="dataSetConnections">
		/// Is the <see cref="DataSetConnections"/> object to fill.
		/// </param>
		/// <param name="material">
		/// Is the material of the valve outlet connection as string.
		/// </param>
		/// <param name="DN">
		/// Is the selected DN as integer.
		/// </param>
		/// <param name="threadCode">
		/// Is the code of the selected thread as integer.
		/// </param>
		public static void GetThreadOutletCalculationFields(DataSetConnections dataSetConnections,
			string material, int DN, int threadCode) {
			using (System.Data.Common.DbDataAdapter dataAdapter =
				Utils.CreateApplicationDataAdapter(
				@"SELECT THREADLIST.CODEID, THREADLIST.OCINLET, THREADLIST.OCOUTLET, THREADOUTLET.B
			FROM (THREADLIST INNER JOIN THREADOUTLET ON (THREADLIST.DN = THREADOUTLET.DN AND THREADLIST.CODEID = THREADOUTLET.CODEID))
			WHERE (THREADOUTLET.MATERIAL=@MATERIAL) AND (THREADLIST.DN = @DN) AND (THREADLIST.CODEID = @CODEID)")) {
				DataSetConnections.ThreadOutletCalculationFieldsDataTable dataTable =
					dataSetConnections.ThreadOutletCalculationFields;
				dataTable.BeginLoadData();
				dataTable.Clear();
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@MATERIAL", material));
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("DN", DN));
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("CODEID", threadCode));
				dataAdapter.Fill(dataTable);
				// Nulls in B and in the codes are replaced so the typed getters can read every
				// row.
				foreach(DataSetConnections.ThreadOutletCalculationFieldsRow row in dataTable.Rows) {
					if (row.IsBNull()) {
						row.B = Double.NaN;
					}
					if (row.IsOCINLETNull()) {
						row.OCINLET = string.Empty;
					}
					if (row.IsOCOUTLETNull()) {
						row.OCOUTLET = string.Empty;
					}
				}
				// The placeholder row has code 0, empty codes and a NaN B.
				if (dataTable.Count == 0) {
					dataTable.AddThreadOutletCalculationFieldsRow(0, string.Empty,
						string.Empty, Double.NaN);
				}
				dataTable.EndLoadData();
				dataTable.AcceptChanges();
			}
		}
		#endregion
		#region Clean Service/Welded

		/// <summary>
		/// Returns the possible welded inlet connections of a valve with inlet 
		/// material <paramref name="material"/>. The old DataSets in the 
		/// DataTable are cleared. If there are no possible welded inlet 
		/// connections an empty one is added. The possible standards could be 
		/// DIN2001 and SMS which can be used for the current pipe.
		/// </summary>
		/// <param name="dataSetConnections">
		/// Is the <see cref="DataSetConnections"/> object to fill.
		/// </param>
		/// <param name="material">
		/// Is the material of the valve inlet connection as string.
		/// </param>
		/// <param name="valveConnectionId">
		/// Is the valve connection id which let unchecked if any connection id 
		/// fits.
		/// </param>
		public static void GetAvailableCleanStandardsInlet(
			DataSetConnections dataSetConnections, string material, int valveConnectionId) {
			using (System.Data.Common.DbDataAdapter dataAdapter =
				Utils.CreateApplicationDataAdapter()) {
				string pipeStandard = string.Empty;
				// The first query only finds the default pipe standard and connection id. With
				// valveConnectionId = -1 the "({0}=-1)" term lets any connection type match. Rows
				// are sorted by ISDEFAULT ascending, and Access stores True as -1, so a default
				// row comes first. For example, input -1 with a default welded row yields its pipe
				// standard and connection id 1.
				dataAdapter.SelectCommand.CommandText =
					string.Format(@"SELECT c.PIPESTANDARD, c.[CONNECTION] AS CONTYPEID
					FROM CSINLET AS io INNER JOIN CSCONNECTIONS AS c ON (c.ID = io.ID)
					WHERE (io.MATERIAL=@MATERIAL) AND ((c.[CONNECTION] = {0}) OR ({0}=-1))
					ORDER BY io.[ISDEFAULT] ASC", valveConnectionId);
				dataAdapter.SelectCommand.Parameters.Clear();
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@MATERIAL", material));
				dataAdapter.SelectCommand.Connection.Open();
				// SingleRow reads at most one row. CloseConnection closes the connection when the
				// reader is disposed, so the following Fill opens and closes its own connection.
				using (DbDataReader reader = dataAdapter.SelectCommand.ExecuteReader(CommandBehavior.SingleRow | CommandBehavior.CloseConnection)) {
					if (reader.HasRows && reader.Read()) {
						pipeStandard = (reader[0] as string) ?? string.Empty;
						object value = reader[1];
						// The connection id is replaced only when the column holds an Int32.
						// Otherwise the caller's id is kept, and -1 then matches no CONNECTION
						// value in the second query.
						if (!DBNull.Value.Equals(value) && value != null && value is Int32) {
							valveConnectionId = (int)value;
						}
					}
				}
				// The second query narrows to the one connection id just found. It stamps the
				// default pipe standard into PIPESTANDARD_DEFAULT on every row. If no default was
				// read, that column is an empty string.
				dataAdapter.SelectCommand.CommandText =
					string.Format(@"SELECT DISTINCT c.PIPESTANDARD, c.PIPESTANDARD AS [TEXT], -1 AS TEXTID, '{0}' AS PIPESTANDARD_DEFAULT, c.[CONNECTION] AS CONTYPEID
					FROM CSINLET AS io INNER JOIN CSCONNECTIONS AS c ON (c.ID = io.ID) WHERE (io.MATERIAL = @MATERIAL) AND (c.[CONNECTION] = {1}) ", pipeStandard, valveConnectionId);
				dataAdapter.SelectCommand.Parameters.Clear();
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@MATERIAL", material));
				dataSetConnections.CleanInletStandards.Clear();
				dataAdapter.Fill(dataSetConnections.CleanInletStandards);
				dataAdapter.SelectCommand.Connection.Close();
				if (dataSetConnections.CleanInletStandards.Count == 0) {
					// This placeholder row keeps index [0] valid for callers. Its CONTYPEID of 0
					// matches none of the clean-service ids 1 to 4.
					dataSetConnections.CleanInletStandards.AddCleanInletStandardsRow("", "", 0, "", 0);
				}
			}
		}
		/// <summary>
		/// Returns the possible welded outlet connections of a valve with outlet 
		/// material <paramref name="material"/>. The old DataSets in the 
		/// DataTable are cleared. If there are no possible welded outlet 
		/// connections an empty one is added. The possible standards could be 
		/// DIN2001 and SMS which can be used for the current pipe. 
		/// </summary>
		/// <param name="dataSetConnections">
		/// Is the <see cref="DataSetConnections"/> object to fill.
		/// </param>
		/// <param name="material">
		/// Is the material of the valve outlet connection as string.
		/// </param>
		/// <param name="valveConnectionId">
		/// Is the valve connection id which let unchecked if any connection id 
		/// fits.
		/// </param>
		public static void GetAvailableCleanStandardsOutlet(DataSetConnections dataSetConnections,
			string material, int valveConnectionId) {
			using (System.Data.Common.DbDataAdapter dataAdapter =
				Utils.CreateApplicationDataAdapter()) {
				string pipeStandard = string.Empty;
				// This does the same default lookup as the inlet version, against CSOUTLET. The
				// "({0}=-1)" term accepts any connection type.
				dataAdapter.SelectCommand.CommandText =
					string.Format(@"SELECT c.PIPESTANDARD, c.[CONNECTION] AS CONTYPEID
					FROM CSOUTLET AS io INNER JOIN CSCONNECTIONS AS c ON (c.ID = io.ID)
					WHERE (io.MATERIAL=@MATERIAL) AND ((c.[CONNECTION] = {0}) OR ({0}=-1))
					ORDER BY io.[ISDEFAULT] ASC", valveConnectionId);
				dataAdapter.SelectCommand.Parameters.Clear();
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@MATERIAL", material));
				dataAdapter.SelectCommand.Connection.Open();
				using (DbDataReader reader = dataAdapter.SelectCommand.ExecuteReader(CommandBehavior.SingleRow | CommandBehavior.CloseConnection)) {
					if (reader.HasRows && reader.Read()) {
						pipeStandard = (reader[0] as string) ?? string.Empty;
						object value = reader[1];
						if (!DBNull.Value.Equals(value) && value != null && value is Int32) {
							valveConnectionId = (int)value;
						}
					}
				}
				// This narrows to the connection id read above and stamps the default pipe
				// standard on each row.
				dataAdapter.SelectCommand.CommandText =
					string.Format(@"SELECT DISTINCT c.PIPESTANDARD, c.PIPESTANDARD AS [TEXT], -1 AS TEXTID, '{0}' AS PIPESTANDARD_DEFAULT, c.[CONNECTION] AS CONTYPEID
					FROM CSOUTLET AS io INNER JOIN CSCONNECTIONS AS c ON (c.ID = io.ID) WHERE (io.MATERIAL = @MATERIAL) AND (c.[CONNECTION] = {1}) ", pipeStandard, valveConnectionId);
				dataAdapter.SelectCommand.Parameters.Clear();
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@MATERIAL", material));
				dataSetConnections.CleanOutletStandards.Clear();
				dataAdapter.Fill(dataSetConnections.CleanOutletStandards);
				dataAdapter.SelectCommand.Connection.Close();
				if (dataSetConnections.CleanOutletStandards.Count == 0) {
					dataSetConnections.CleanOutletStandards.AddCleanOutletStandardsRow("", "", 0, "", 0);
				}
			}
		}
		/// <summary>
		/// Returns the available welded inlet connection types for a valve with 
		/// inlet material <paramref name="material"/>, only the corresponding 
		/// connection types for the <paramref name="pipeStandard"/> are added 
		/// to the result table. The old table rows are cleared. If there are no 
		/// rows an empty one is added.
		/// </summary>
		/// <param name="dataSetConnections">
		/// Is the <see cref="DataSetConnections"/> object to fill.
		/// </param>
		/// <param name="material">
		/// Is the material of the valve inlet connection as string.
		/// </param>
		/// <param name="pipeStandard">
		/// Is the pipe standard as string.
		/// </param>
		/// <param name="valveConnectionId">
		/// Is the valve connection id which let unchecked if any connection id 
		/// fits.
		/// </param>
		/// <param name="connectionType">
		/// Is the connection type as 
		/// <see cref="ConnectionInletOutletType"/>.
		/// </param>
		public static void GetCleanDesignations(DataSetConnections dataSetConnections,
			string material, string pipeStandard, int valveConnectionId, ConnectionInletOutletType connectionType) {
			// The table name is chosen from the enum and inserted into the SQL. Only these two
			// fixed names are possible.
			string tableName =
				((ConnectionInletOutletType.Inlet == connectionType) ?
				"CSINLET" : "CSOUTLET");
			using (System.Data.Common.DbDataAdapter dataAdapter =
				Utils.CreateApplicationDataAdapter(
				string.Format(@"SELECT DISTINCT c.CONSTANDARD AS [TEXT], -1 AS [DESIGNATION], c.[CONNECTION] AS CONTYPEID FROM [{1}] AS io INNER JOIN CSCONNECTIONS AS c ON (c.ID = io.ID) WHERE (io.[MATERIAL] = @MATERIAL) AND (c.[CONNECTION] = {0}) AND (c.PIPESTANDARD = @PIPESTANDARD) ORDER BY 1",
				valveConnectionId, tableName))) {
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@MATERIAL", material));
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@PIPESTANDARD", pipeStandard));
				if (ConnectionInletOutletType.Inlet == connectionType) {
					dataSetConnections.CleanDesignationInlet.Clear();
					dataAdapter.Fill(dataSetConnections.CleanDesignationInlet);
					foreach(DataSetConnections.CleanDesignationInletRow row in dataSetConnections.CleanDesignationInlet.Rows) {
						// DESIGNATION is derived from the text's hash, not read from the database.
						// Equal texts give equal values within one process, but the value is not
						// meant to be stored or compared across runs.
						row.DESIGNATION = row.TEXT.GetHashCode();
					}
					// AcceptChanges leaves the rows unchanged after the DESIGNATION overwrite.
					dataSetConnections.CleanDesignationInlet.AcceptChanges();
					if (dataSetConnections.CleanDesignationInlet.Count == 0) {
						dataSetConnections.CleanDesignationInlet.AddCleanDesignationInletRow("", 0, 0);
					}
				} else {
					dataSetConnections.CleanDesignationOutlet.Clear();
					dataAdapter.Fill(dataSetConnections.CleanDesignationOutlet);
					foreach(DataSetConnections.CleanDesignationOutletRow row in dataSetConnections.CleanDesignationOutlet.Rows) {
						row.DESIGNATION = row.TEXT.GetHashCode();
					}
					dataSetConnections.CleanDesignationOutlet.AcceptChanges();
					if (dataSetConnections.CleanDesignationOutlet.Count == 0) {
						dataSetConnections.CleanDesignationOutlet.AddCleanDesignationOutletRow("", 0, 0);
					}
				}
			}
		}
		/// <summary>
		/// Returns the available welded inlet connection types for a valve with 
		/// inlet material <paramref name="material"/>, only the corresponding 
		/// connection types for the <paramref name="pipeStandard"/> are added 
		/// to the result table. The old table rows are cleared. If there are no 
		/// rows an empty one is added.
		/// </summary>
		/// <param name="dataSetConnections">
		/// Is the <see cref="DataSetConnections"/> object to fill.
		/// </param>
		/// <param name="material">
		/// Is the material of the valve inlet connection as string.
		/// </param>
		/// <param name="pipeStandard">
		/// Is the pipe standard as string.
		/// </param>
		/// <param name="valveConnection">
		/// Is the valve connection to search.
		/// </param>
		/// <param name="connectionType">
		/// Is the connection type as 
		/// <see cref="ConnectionInletOutletType"/>.
		/// </param>
		public static void GetCleanDesignations(DataSetConnections dataSetConnections,
			string material, string pipeStandard, ValveConnection valveConnection, ConnectionInletOutletType connectionType) {
			// The enum is mapped to the database connection id: 1 to 4, or -1 for any.
			GetCleanDesignations(dataSetConnections, material, pipeStandard, GetCleanServiceConnectionId(valveConnection), connectionType);
		}
		/// <summary>
		/// Returns the DN of a welded valve where the valve has the inlet 
		/// material <paramref name="material"/>, the pipe standard 
		/// <paramref name="pipeStandard"/> and the connection standard 
		/// <paramref name="connectionStandard"/>. The old DataSets in the 
		/// DataTable are cleared. If there are no DNs an empty one is added, 
		/// otherwise the DN_DEFAULT column is marked as default with the text of 
		/// <paramref name="DNInlet"/>.
		/// </summary>
		/// <param name="dataSetConnections">
		/// Is the <see cref="DataSetConnections"/> object to fill.
		/// </param>
		/// <param name="material">
		/// Is the material of the valve inlet connection as string.
		/// </param>
		/// <param name="valveConnectionId">
		/// Is the valve connection id which let unchecked if any connection id 
		/// fits.
		/// </param>
		/// <param name="pipeStandard">
		/// Is the pipe standard as string.
		/// </param>
		/// <param name="connectionStandard">
		/// Is the connection standard as string.
		/// </param>
		/// <param name="DNInlet">
		/// Is the calculated DN as integer.
		/// </param>
		public static void GetDNsForCleanInlet(DataSetConnections dataSetConnections, 
			string material,  int valveConnectionId, string pipeStandard, string connectionStandard, int DNInlet) {
			// This query finds the default Di and DN. Sorting by ISDEFAULT and then Di puts a
			// default row first because True is -1 in Access. If there is no default row, the
			// smallest Di comes first.
			using (System.Data.Common.DbCommand command = Utils.CreateApplicationCommand(
				string.Format(@"SELECT DISTINCT c.Di AS DN, c.DN AS DNOUT, io.ISDEFAULT
					FROM CSCONNECTIONS AS c INNER JOIN CSINLET AS io ON (c.ID = io.ID)
					WHERE (io.MATERIAL=@MATERIAL) AND (c.[CONNECTION]={0}) AND (c.PIPESTANDARD=@PIPESTANDARD) AND (c.CONSTANDARD=@CONSTANDARD)
					ORDER BY 3 ASC, 1 ASC",
						valveConnectionId))) {
				command.Parameters.Add(Utils.CreateApplicationParameter("@MATERIAL", material));
				command.Parameters.Add(Utils.CreateApplicationParameter("@PIPESTANDARD", pipeStandard));
				command.Parameters.Add(Utils.CreateApplicationParameter("@CONSTANDARD", connectionStandard));
				command.Connection.Open();
				using (DbDataReader reader = command.ExecuteReader(CommandBehavior.SingleRow|CommandBehavior.CloseConnection)) {
					dataSetConnections.DNsForCleanInlet.Clear();
					if (reader.HasRows && reader.Read()) {
						// Di must be a double and DN must be text in CSCONNECTIONS. The casts fail
						// otherwise.
						double Di = (double)reader[0];
						string Dn = (string)reader[1];
						// The default Di is written as an Access number literal, and DNOUT as a
						// quoted literal, so every row repeats the defaults.
						using (System.Data.Common.DbDataAdapter dataAdapter =
							Utils.CreateApplicationDataAdapter(string.Format(
								@"SELECT DISTINCT c.Di AS DN, c.DN AS DNOUT, {1} AS DN_DEFAULT, '{2}' AS DNOUT_DEFAULT
							FROM CSCONNECTIONS AS c INNER JOIN CSINLET AS io ON (c.ID = io.ID)
							WHERE (io.MATERIAL=@MATERIAL) AND (c.[CONNECTION]={0}) AND (c.PIPESTANDARD=@PIPESTANDARD) AND (c.CONSTANDARD=@CONSTANDARD)
							ORDER BY 3 ASC, 1 ASC",
								valveConnectionId,
								Utils.GetStringFromDoubleForAccess(Di), Dn))) {
							dataAdapter.SelectCommand.Parameters.Add(Utils.CreateApplicationParameter("@MATERIAL", material));
							dataAdapter.SelectCommand.Parameters.Add(Utils.CreateApplicationParameter("@PIPESTANDARD", pipeStandard));
							dataAdapter.SelectCommand.Parameters.Add(Utils.CreateApplicationParameter("@CONSTANDARD", connectionStandard));
							// The table is cleared before the default row is read, so no earlier
							// rows remain, and the fallback is added if the fill returns nothing.
							dataSetConnections.DNsForCleanInlet.Clear();
							dataAdapter.Fill(dataSetConnections.DNsForCleanInlet);
						}
					}
					if (dataSetConnections.DNsForCleanInlet.Count == 0) {
						// The fallback row uses the calculated DN. For example, 25 gives DN 25,
						// DNOUT "25", DN_DEFAULT 25 and DNOUT_DEFAULT "25".
						dataSetConnections.DNsForCleanInlet.AddDNsForCleanInletRow(DNInlet, DNInlet.ToString(), DNInlet, DNInlet.ToString());
					}
				}
				command.Connection.Close();
			}
		}
		/// <summary>
		/// Returns the DN of a welded valve where the valve has the outlet 
		/// material <paramref name="material"/>, the pipe standard 
		/// <paramref name="pipeStandard"/> and the connection standard 
		/// <paramref name="connectionStandard"/>. The old DataSets in the 
		/// DataTable are cleared. If there are no DNs an empty one is added, 
		/// otherwise the DN_DEFAULT column is marked as default with the text 
		/// of <paramref name="DNOutlet"/>.
		/// </summary>
		/// <param name="dataSetConnections">
		/// Is the <see cref="DataSetConnections"/> object to fill.
		/// </param>
		/// <param name="material">
		/// Is the material of the valve outlet connection as string.
		/// </param>
		/// <param name="valveConnectionId">
		/// Is the valve connection id which let unchecked if any connection id 
		/// fits.
		/// </param>
		/// <param name="pipeStandard">
		/// Is the pipe standard as string.
		/// </param>
		/// <param name="connectionStandard">
		/// Is the connection standard as string.
		/// </param>
		/// <param name="DNOutlet">
		/// Is the calculated DN as integer.
		/// </param>
		public static void GetDNsForCleanOutlet(DataSetConnections dataSetConnections,
			string material, int valveConnectionId, string pipeStandard, string connectionStandard, int DNOutlet) {
			// This is the same default lookup as the inlet version, against CSOUTLET.
			using (System.Data.Common.DbCommand command = Utils.CreateApplicationCommand(
				 string.Format(@"SELECT DISTINCT c.Di AS DN, c.DN AS DNOUT, io.ISDEFAULT
					FROM CSCONNECTIONS AS c INNER JOIN CSOUTLET AS io ON (c.ID = io.ID)
					WHERE (io.MATERIAL=@MATERIAL) AND (c.[CONNECTION]={0}) AND (c.PIPESTANDARD=@PIPESTANDARD) AND (c.CONSTANDARD=@CONSTANDARD)
					ORDER BY 3 ASC, 1 ASC",
						valveConnectionId))) {
				command.Parameters.Add(Utils.CreateApplicationParameter("@MATERIAL", material));
				command.Parameters.Add(Utils.CreateApplicationParameter("@PIPESTANDARD", pipeStandard));
				command.Parameters.Add(Utils.CreateApplicationParameter("@CONSTANDARD", connectionStandard));
				command.Connection.Open();
				using (DbDataReader reader = command.ExecuteReader(CommandBehavior.SingleRow | CommandBehavior.CloseConnection)) {
					dataSetConnections.DNsForCleanOutlet.Clear();
					if (reader.HasRows && reader.Read()) {
						// These casts require Di to be stored as a double and DN as text.
						double Di = (double)reader[0];
						string Dn = (string)reader[1];
						using (System.Data.Common.DbDataAdapter dataAdapter =
							Utils.CreateApplicationDataAdapter(string.Format(
								@"SELECT DISTINCT c.Di AS DN, c.DN AS DNOUT, {1} AS DN_DEFAULT, '{2}' AS DNOUT_DEFAULT
							FROM CSCONNECTIONS AS c INNER JOIN CSOUTLET AS io ON (c.ID = io.ID)
							WHERE (io.MATERIAL=@MATERIAL) AND (c.[CONNECTION]={0}) AND (c.PIPESTANDARD=@PIPESTANDARD) AND (c.CONSTANDARD=@CONSTANDARD)
							ORDER BY 3 ASC, 1 ASC", 
								valveConnectionId,
								Utils.GetStringFromDoubleForAccess(Di), Dn))) {
							dataAdapter.SelectCommand.Parameters.Add(Utils.CreateApplicationParameter("@MATERIAL", material));
							dataAdapter.SelectCommand.Parameters.Add(Utils.CreateApplicationParameter("@PIPESTANDARD", pipeStandard));
							dataAdapter.SelectCommand.Parameters.Add(Utils.CreateApplicationParameter("@CONSTANDARD", connectionStandard));
							// The table is cleared before the default row is read, so no earlier
							// rows remain, and the fallback is added if the fill returns nothing.
							dataSetConnections.DNsForCleanOutlet.Clear();
							dataAdapter.Fill(dataSetConnections.DNsForCleanOutlet);
						}
					}
					command.Connection.Close();
					if (dataSetConnections.DNsForCleanOutlet.Count == 0) {
						dataSetConnections.DNsForCleanOutlet.AddDNsForCleanOutletRow(DNOutlet, DNOutlet.ToString(), DNOutlet, DNOutlet.ToString());
					}
				}
			}
		}
		/// <summary>
		/// Returns the available welded inlet connection codes for a valve with 
		/// inlet material <paramref name="material"/>, the pipe standard 
		/// <paramref name="pipeStandard"/>, the connection standard 
		/// <paramref name="connectionStandard"/> and the DI value 
		/// <paramref name="di"/> The old DataSets in the DataTable are cleared. 
		/// If there are no rows an empty one is added.
		/// </summary>
		/// <param name="dsConnections">
		/// Is the <see cref="DataSetConnections"/> object to fill.
		/// </param>
		/// <param name="material">
		/// Is the material of the valve inlet connection as string.
		/// </param>
		/// <param name="valveConnectionId">
		/// Is the valve connection id which let unchecked if any connection id 
		/// fits.
		/// </param>
		/// <param name="pipeStandard">
		/// Is the pipe standard as string.
		/// </param>
		/// <param name="connectionStandard">
		/// Is the connection standard as string.
		/// </param>
		/// <param name="di">
		/// Is the Di value as double.
		/// </param>
		public static void GetCodesForCleanInlet(DataSetConnections dsConnections,
			string material, int valveConnectionId, string pipeStandard,
			string connectionStandard, double di) {
			// "-" is the default code when no row matches. ExecuteScalar returns null in that
			// case.
			string defaultCode = "-";
			// The first code by ISDEFAULT ascending is the default, because default rows (-1) sort
			// first.
			using (System.Data.Common.DbCommand command = Utils.CreateApplicationCommand(string.Format(
				@"SELECT c.[CODE] AS CODE_DEFAULT
					FROM CSINLET AS io INNER JOIN CSCONNECTIONS AS c ON io.ID = c.ID
					WHERE (io.MATERIAL=@MATERIAL)  AND (c.[CONNECTION] = {0}) AND (c.[PIPESTANDARD] = @PIPESTANDARD) AND (c.[CONSTANDARD]=@CONSTANDARD) AND (c.Di = {1})
					ORDER BY io.ISDEFAULT ASC, 1 ASC;",
				valveConnectionId,
				Utils.GetStringFromDoubleForAccess(di)))) {
				command.Parameters.Add(Utils.CreateApplicationParameter("@MATERIAL", material));
				command.Parameters.Add(Utils.CreateApplicationParameter("@PIPESTANDARD", pipeStandard));
				command.Parameters.Add(Utils.CreateApplicationParameter("@CONSTANDARD", connectionStandard));
				command.Connection.Open();
				object result = command.ExecuteScalar();
				if (result != null) {
					defaultCode = (string)result;
				}
				command.Connection.Close();
			}
			// The default code is inserted as a quoted literal into every row's CODE_DEFAULT.
			using (System.Data.Common.DbDataAdapter dataAdapter =
				Utils.CreateApplicationDataAdapter(string.Format(
				@"SELECT c.[CODE] AS CODE_TEXT, '{2}' AS CODE_DEFAULT
					FROM CSINLET AS io INNER JOIN CSCONNECTIONS AS c ON io.ID = c.ID
					WHERE (io.MATERIAL=@MATERIAL)  AND (c.[CONNECTION] = {0}) AND (c.[PIPESTANDARD] = @PIPESTANDARD) AND (c.[CONSTANDARD]=@CONSTANDARD) AND (c.Di = {1})
					ORDER BY 1 ASC;",
				valveConnectionId,
				Utils.GetStringFromDoubleForAccess(di), defaultCode))) {
				dataAdapter.SelectCommand.Parameters.Add(Utils.CreateApplicationParameter("@MATERIAL", material));
				dataAdapter.SelectCommand.Parameters.Add(Utils.CreateApplicationParameter("@PIPESTANDARD", pipeStandard));
				dataAdapter.SelectCommand.Parameters.Add(Utils.CreateApplicationParameter("@CONSTANDARD", connectionStandard));
				dsConnections.CodeForCleanInlet.Clear();
				dataAdapter.Fill(dsConnections.CodeForCleanInlet);
				if (dsConnections.CodeForCleanInlet.Count == 0) {
					// The placeholder row keeps CodeForCleanInlet[0] valid.
					// FillCleanConnectionsWithDefaults reads it unguarded.
					dsConnections.CodeForCleanInlet.AddCodeForCleanInletRow("", "");
				}
			}
		}
		/// <summary>
		/// Returns the available welded inlet connection codes for a valve with 
		/// inlet material <paramref name="material"/>, the pipe standard 
		/// <paramref name="pipeStandard"/>, the connection standard 
		/// <paramref name="connectionStandard"/> and the DI value 
		/// <paramref name="di"/> The old DataSets in the DataTable are cleared. 
		/// If there are no rows an empty one is added.
		/// </summary>
		/// <param name="dsConnections">
		/// Is the <see cref="DataSetConnections"/> object to fill.
		/// </param>
		/// <param name="material">
		/// Is the material of the valve inlet connection as string.
		/// </param>
		/// <param name="valveConnection">
		/// Is the valve connection to search.
		/// </param>
		/// <param name="pipeStandard">
		/// Is the pipe standard as string.
		/// </param>
		/// <param name="connectionStandard">
		/// Is the connection standard as string.
		/// </param>
		/// <param name="di">
		/// Is the Di value as double.
		/// </param>
		public static void GetCodesForCleanInlet(DataSetConnections dsConnections,
			string material, ValveConnection valveConnection, string pipeStandard,
			string connectionStandard, double di) {
			GetCodesForCleanInlet(dsConnections, material, GetCleanServiceConnectionId(valveConnection), pipeStandard, connectionStandard, di);
		}
		/// <summary>
		/// Returns the available welded outlet connection codes for a valve with 
		/// outlet material <paramref name="material"/>, the pipe standard 
		/// <paramref name="pipeStandard"/>, the connection standard 
		/// <paramref name="connectionStandard"/> and the DI value 
		/// <paramref name="di"/> The old DataSets in the DataTable are cleared. 
		/// If there are no rows an empty one is added.
		/// </summary>
		/// <param name="dsConnections">
		/// Is the <see cref="DataSetConnections"/> object to fill.
		/// </param>
		/// <param name="material">
		/// Is the material of the valve outlet connection as string.
		/// </param>
		/// <param name="valveConnectionId">
		/// Is the valve connection id which let unchecked if any connection id 
		/// fits.
		/// </param>
		/// <param name="pipeStandard">
		/// Is the pipe standard as string.
		/// </param>
		/// <param name="connectionStandard">
		/// Is the connection standard as string.
		/// </param>
		/// <param name="di">
		/// Is the Di value as double.
		/// </param>
		public static void GetCodesForCleanOutlet(DataSetConnections dsConnections,
			string material, int valveConnectionId, string pipeStandard,
			string connectionStandard, double di) {
			// "-" stays the default when no outlet code matches.
			string defaultCode = "-";
			using (System.Data.Common.DbCommand command = Utils.CreateApplicationCommand(string.Format(
				@"SELECT c.[CODE] AS CODE_DEFAULT
					FROM CSOUTLET AS io INNER JOIN CSCONNECTIONS AS c ON io.ID = c.ID
					WHERE (io.MATERIAL=@MATERIAL)  AND (c.[CONNECTION] = {0}) AND (c.[PIPESTANDARD] = @PIPESTANDARD) AND (c.[CONSTANDARD]=@CONSTANDARD) AND (c.Di = {1})
					ORDER BY io.ISDEFAULT ASC, 1 ASC;", 
				valveConnectionId,
				Utils.GetStringFromDoubleForAccess(di)))) {
				command.Parameters.Add(Utils.CreateApplicationParameter("@MATERIAL", material));
				command.Parameters.Add(Utils.CreateApplicationParameter("@PIPESTANDARD", pipeStandard));
				command.Parameters.Add(Utils.CreateApplicationParameter("@CONSTANDARD", connectionStandard));
				command.Connection.Open();
				object result = command.ExecuteScalar();
				if (result != null) {
					defaultCode = (string)result;
				}
				command.Connection.Close();
			}
			// The default code is repeated on each row as CODE_DEFAULT.
			using (System.Data.Common.DbDataAdapter dataAdapter =
				Utils.CreateApplicationDataAdapter(string.Format(
				@"SELECT c.[CODE] AS CODE_TEXT, '{2}' AS CODE_DEFAULT
					FROM CSOUTLET AS io INNER JOIN CSCONNECTIONS AS c ON io.ID = c.ID
					WHERE (io.MATERIAL=@MATERIAL)  AND (c.[CONNECTION] = {0}) AND (c.[PIPESTANDARD] = @PIPESTANDARD) AND (c.[CONSTANDARD]=@CONSTANDARD) AND (c.Di = {1})
					ORDER BY 1 ASC;", 
				valveConnectionId, 
				Utils.GetStringFromDoubleForAccess(di), defaultCode))) {
				dataAdapter.SelectCommand.Parameters.Add(Utils.CreateApplicationParameter("@MATERIAL", material));
				dataAdapter.SelectCommand.Parameters.Add(Utils.CreateApplicationParameter("@PIPESTANDARD", pipeStandard));
				dataAdapter.SelectCommand.Parameters.Add(Utils.CreateApplicationParameter("@CONSTANDARD", connectionStandard));
				dsConnections.CodeForCleanOutlet.Clear();
				dataAdapter.Fill(dsConnections.CodeForCleanOutlet);
				if (dsConnections.CodeForCleanOutlet.Count == 0) {
					// The placeholder row keeps CodeForCleanOutlet[0] valid.
					dsConnections.CodeForCleanOutlet.AddCodeForCleanOutletRow("", "");
				}
			}
		}
		/// <summary>
		/// Returns the available welded outlet connection codes for a valve with 
		/// outlet material <paramref name="material"/>, the pipe standard 
		/// <paramref name="pipeStandard"/>, the connection standard 
		/// <paramref name="connectionStandard"/> and the DI value 
		/// <paramref name="di"/> The old DataSets in the DataTable are cleared. 
		/// If there are no rows an empty one is added.
		/// </summary>
		/// <param name="dsConnections">
		/// Is the <see cref="DataSetConnections"/> object to fill.
		/// </param>
		/// <param name="material">
		/// Is the material of the valve outlet connection as string.
		/// </param>
		/// <param name="valveConnection">
		/// Is the valve connection to search.
		/// </param>
		/// <param name="pipeStandard">
		/// Is the pipe standard as string.
		/// </param>
		/// <param name="connectionStandard">
		/// Is the connection standard as string.
		/// </param>
		/// <param name="di">
		/// Is the Di value as double.
		/// </param>
		public static void GetCodesForCleanOutlet(DataSetConnections dsConnections,
			string material, ValveConnection valveConnection, string pipeStandard,
			string connectionStandard, double di) {
			GetCodesForCleanOutlet(dsConnections, material, GetCleanServiceConnectionId(valveConnection), pipeStandard, connectionStandard, di);
		}
		/// <summary>
		/// Returns the PNs which are valid for the welded valve with the valve 
		/// inlet material <paramref name="material"/>, the pipe standard 
		/// <paramref name="pipeStandard"/>, the connection standard 
		/// <paramref name="connectionStandard"/>, the Di valie 
		/// <paramref name="di"/> and the selected code <paramref name="code"/>. The 
		/// old DataSets in the DataTable are cleared. If there are no PNs an 
		/// empty one is added.
		/// </summary>
		/// <param name="dsConnections">
		/// Is the <see cref="DataSetConnections"/> object to fill.
		/// </param>
		/// <param name="material">
		/// Is the material of the valve inlet connection as string.
		/// </param>
		/// <param name="valveConnectionId">
		/// Is the valve connection id which let unchecked if any connection id 
		/// fits.
		/// </param>
		/// <param name="pipeStandard">
		/// Is the pipe standard as string.
		/// </param>
		/// <param name="connectionStandard">
		/// Is the connection standard as string.
		/// </param>
		/// <param name="di">
		/// Is the Di value as double.
		/// </param>
		/// <param name="code">
		/// Is the selected code as string.
		/// </param>
		/// <param name="lcid">
		/// Is the LCID of the culture to identify which language is selected.
		/// </param>
		public static void GetPNsForCleanInlet(DataSetConnections dsConnections,
			string material, int valveConnectionId, string pipeStandard, 
			string connectionStandard, double di, string code, int lcid) {
			// The LEFT JOIN keeps PNs that have no text in the chosen language, leaving
			// Information null.
			using (System.Data.Common.DbDataAdapter dataAdapter =
				Utils.CreateApplicationDataAdapter(string.Format(
				@"SELECT c.PN AS PN, t.TEXT AS Information
					FROM (CSINLET AS io INNER JOIN CSCONNECTIONS AS c ON io.ID = c.ID) LEFT JOIN TEXTCONTENT AS t ON ((c.TextID = t.TEXTID) AND (t.LangID = {2}))
					WHERE (((io.MATERIAL)=@MATERIAL) AND ((c.[CONNECTION])={0}) AND ((c.PIPESTANDARD)=@PIPESTANDARD) AND ((c.CONSTANDARD)=@CONSTANDARD) 
					AND (c.Di={1}) AND (c.[CODE] = @CODE))",
				valveConnectionId,
				Utils.GetStringFromDoubleForAccess(di), lcid))) {
				dataAdapter.SelectCommand.Parameters.Add(Utils.CreateApplicationParameter("@MATERIAL", material));
				dataAdapter.SelectCommand.Parameters.Add(Utils.CreateApplicationParameter("@PIPESTANDARD", pipeStandard));
				dataAdapter.SelectCommand.Parameters.Add(Utils.CreateApplicationParameter("@CONSTANDARD", connectionStandard));
				dataAdapter.SelectCommand.Parameters.Add(Utils.CreateApplicationParameter("@CODE", code));
				dsConnections.PNsForCleanInlet.Clear();
				dataAdapter.Fill(dsConnections.PNsForCleanInlet);
				if (dsConnections.PNsForCleanInlet.Count == 0) {
					// The empty PN row keeps the list non-empty.
					dsConnections.PNsForCleanInlet.AddPNsForCleanInletRow("", "");
				}
			}
		}
		/// <summary>
		/// Returns the PNs which are valid for the welded valve with the valve 
		/// inlet material <paramref name="material"/>, the pipe standard 
		/// <paramref name="pipeStandard"/>, the connection standard 
		/// <paramref name="connectionStandard"/>, the Di valie 
		/// <paramref name="di"/> and the selected code <paramref name="code"/>. The 
		/// old DataSets in the DataTable are cleared. If there are no PNs an 
		/// empty one is added.
		/// </summary>
		/// <param name="dsConnections">
		/// Is the <see cref="DataSetConnections"/> object to fill.
		/// </param>
		/// <param name="material">
		/// Is the material of the valve inlet connection as string.
		/// </param>
		/// <param name="valveConnection">
		/// Is the valve connection to search.
		/// </param>
		/// <param name="pipeStandard">
		/// Is the pipe standard as string.
		/// </param>
		/// <param name="connectionStandard">
		/// Is the connection standard as string.
		/// </param>
		/// <param name="di">
		/// Is the Di value as double.
		/// </param>
		/// <param name="code">
		/// Is the selected code as string.
		/// </param>
		/// <param name="lcid">
		/// Is the LCID of the culture to identify which language is selected.
		/// </param>
		public static void GetPNsForCleanInlet(DataSetConnections dsConnections,
			string material, ValveConnection valveConnection, string pipeStandard,
			string connectionStandard, double di, string code, int lcid) {
			GetPNsForCleanInlet(dsConnections, material, GetCleanServiceConnectionId(valveConnection), pipeStandard, connectionStandard, di, code, lcid);
		}
		/// <summary>
		/// Returns the PNs which are valid for the welded valve with the valve 
		/// outlet material <paramref name="material"/>, the pipe standard 
		/// <paramref name="pipeStandard"/>, the connection standard 
		/// <paramref name="connectionStandard"/>, the Di valie 
		/// <paramref name="di"/> and the selected code <paramref name="code"/>. The 
		/// old DataSets in the DataTable are cleared. If there are no PNs an 
		/// empty one is added.
		/// </summary>
		/// <param name="dsConnections">
		/// Is the <see cref="DataSetConnections"/> object to fill.
		/// </param>
		/// <param name="material">
		/// Is the material of the valve outlet connection as string.
		/// </param>
		/// <param name="valveConnectionId">
		/// Is the valve connection id which let unchecked if any connection id 
		/// fits.
		/// </param>
		/// <param name="pipeStandard">
		/// Is the pipe standard as string.
		/// </param>
		/// <param name="connectionStandard">
		/// Is the connection standard as string.
		/// </param>
		/// <param name="di">
		/// Is the Di value as double.
		/// </param>
		/// <param name="code">
		/// Is the selected code as string.
		/// </param>
		/// <param name="lcid">
		/// Is the LCID of the culture to identify which language is selected.
		/// </param>
		public static void GetPNsForCleanOutlet(DataSetConnections dsConnections,
			string material, int valveConnectionId, string pipeStandard, 
			string connectionStandard, double di, string code, int lcid) {
			// The LEFT JOIN keeps outlet PNs that have no localized information text.
			using (System.Data.Common.DbDataAdapter dataAdapter =
				Utils.CreateApplicationDataAdapter(string.Format(
				@"SELECT c.PN AS PN, t.TEXT AS Information
					FROM (CSOUTLET AS io INNER JOIN CSCONNECTIONS AS c ON io.ID = c.ID) LEFT JOIN TEXTCONTENT AS t ON ((c.TextID = t.TEXTID) AND (t.LangID = {2}))
					WHERE (((io.MATERIAL)=@MATERIAL) AND ((c.[CONNECTION])={0}) AND ((c.PIPESTANDARD)=@PIPESTANDARD) AND ((c.CONSTANDARD)=@CONSTANDARD) 
					AND (c.Di={1}) AND (c.[CODE] = @CODE))",
				valveConnectionId, 
				Utils.GetStringFromDoubleForAccess(di), lcid))) {
				dataAdapter.SelectCommand.Parameters.Add(Utils.CreateApplicationParameter("@MATERIAL", material));
				dataAdapter.SelectCommand.Parameters.Add(Utils.CreateApplicationParameter("@PIPESTANDARD", pipeStandard));
				dataAdapter.SelectCommand.Parameters.Add(Utils.CreateApplicationParameter("@CONSTANDARD", connectionStandard));
				dataAdapter.SelectCommand.Parameters.Add(Utils.CreateApplicationParameter("@CODE", code));
				dsConnections.PNsForCleanOutlet.Clear();
				dataAdapter.Fill(dsConnections.PNsForCleanOutlet);
				if (dsConnections.PNsForCleanOutlet.Count == 0) {
					dsConnections.PNsForCleanOutlet.AddPNsForCleanOutletRow("", "");
				}
			}
		}
		/// <summary>
		/// Returns the PNs which are valid for the welded valve with the valve 
		/// outlet material <paramref name="material"/>, the pipe standard 
		/// <paramref name="pipeStandard"/>, the connection standard 
		/// <paramref name="connectionStandard"/>, the Di valie 
		/// <paramref name="di"/> and the selected code <paramref name="code"/>. The 
		/// old DataSets in the DataTable are cleared. If there are no PNs an 
		/// empty one is added.
		/// </summary>
		/// <param name="dsConnections">
		/// Is the <see cref="DataSetConnections"/> object to fill.
		/// </param>
		/// <param name="material">
		/// Is the material of the valve outlet connection as string.
		/// </param>
		/// <param name="valveConnection">
		/// Is the valve connection to search.
		/// </param>
		/// <param name="pipeStandard">
		/// Is the pipe standard as string.
		/// </param>
		/// <param name="connectionStandard">
		/// Is the connection standard as string.
		/// </param>
		/// <param name="di">
		/// Is the Di value as double.
		/// </param>
		/// <param name="code">
		/// Is the selected code as string.
		/// </param>
		/// <param name="lcid">
		/// Is the LCID of the culture to identify which language is selected.
		/// </param>
		public static void GetPNsForCleanOutlet(DataSetConnections dsConnections,
			string material, ValveConnection valveConnection, string pipeStandard,
			string connectionStandard, double di, string code, int lcid) {
			GetPNsForCleanOutlet(dsConnections, material, GetCleanServiceConnectionId(valveConnection), pipeStandard, connectionStandard, di, code, lcid);
		}
		/// <summary>
		/// Returns calculation data of a welded valve with the valve inlet 
		/// material <paramref name="material"/>, DI value 
		/// <paramref name="DN"/>, pipe standard <paramref name="pipeStandard"/>,
		/// connection type <paramref name="conType"/> and code 
		/// <paramref name="code"/>. The old DataSets in the DataTable are 
		/// cleared. If there are no data rows an empty one is added.
		/// </summary>
		/// <param name="dataSetConnections">
		/// Is the <see cref="DataSetConnections"/> object to fill.
		/// </param>
		/// <param name="material">
		/// Is the material of the valve inlet connection as string.
		/// </param>
		/// <param name="DN">
		/// Is the DI of the valve inlet connection as double.
		/// </param>
		/// <param name="pipeStandard">
		/// Is the pipe standard of the connection as string.
		/// </param>
		/// <param name="conType">
		/// Is the connection type of the valve inlet connection as integer.
		/// </param>
		/// <param name="code">
		/// Is the selected code as string.
		/// </param>
		public static void GetCleanInletCalculationFields(DataSetConnections dataSetConnections, 
			string material, double DN, string pipeStandard, int conType, string code) {
			using (System.Data.Common.DbDataAdapter dataAdapter =
				Utils.CreateApplicationDataAdapter(
				@"SELECT CSCONNECTIONS.PIPESTANDARD, CSCONNECTIONS.[CONNECTION] AS CONTYPEID, CSCONNECTIONS.OCINLET, CSCONNECTIONS.OCOUTLET, CSINLET.A, CSINLET.H, CSCONNECTIONS.CODE
				FROM CSCONNECTIONS INNER JOIN CSINLET ON (CSCONNECTIONS.ID = CSINLET.ID)
				WHERE (CSINLET.MATERIAL=@MATERIAL) AND (CSCONNECTIONS.Di = @DN) AND (CSCONNECTIONS.PIPESTANDARD=@PIPESTANDARD) AND (CSCONNECTIONS.[CONNECTION]=@CONTYPEID) AND (CSCONNECTIONS.CODE=@CODE)")) {
				DataSetConnections.CleanInletCalculationFieldsDataTable dataTable =
					dataSetConnections.CleanInletCalculationFields;
				// Notifications are suspended until EndLoadData, after the null replacement.
				dataTable.BeginLoadData();
				dataTable.Clear();
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@MATERIAL", material));
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("DN", DN));
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@PIPESTANDARD", pipeStandard));
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@CONTYPEID", conType));
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@CODE", code));
				dataAdapter.Fill(dataTable);
				// Nulls are replaced: NaN for A and H, -1 for CONTYPEID, and empty strings for
				// texts.
				foreach(DataSetConnections.CleanInletCalculationFieldsRow row in dataTable.Rows) {
					if (row.IsANull()) {
						row.A = Double.NaN;
					}
					if (row.IsCODENull()) {
						row.CODE = string.Empty;
					}
					if (row.IsCONTYPEIDNull()) {
						row.CONTYPEID = -1;
					}
					if (row.IsHNull()) {
						row.H = Double.NaN;
					}
					if (row.IsOCINLETNull()) {
						row.OCINLET = string.Empty;
					}
					if (row.IsOCOUTLETNull()) {
						row.OCOUTLET = string.Empty;
					}
					if (row.IsPIPESTANDARDNull()) {
						row.PIPESTANDARD = string.Empty;
					}
				}
				if (dataTable.Count == 0) {
					// The placeholder row has CONTYPEID 0 and NaN dimensions.
					dataTable.AddCleanInletCalculationFieldsRow(string.Empty, 0, string.Empty,
						string.Empty, Double.NaN, Double.NaN, string.Empty);
				}
				dataTable.EndLoadData();
				dataTable.AcceptChanges();
			}
		}
		/// <summary>
		/// Returns calculation data of a welded valve with the valve outlet 
		/// material <paramref name="material"/>, DI value 
		/// <paramref name="DN"/>, pipe standard <paramref name="pipeStandard"/>,
		/// connection type <paramref name="conType"/> and code 
		/// <paramref name="code"/>. The old DataSets in the DataTable are 
		/// cleared. If there are no data rows an empty one is added.
		/// </summary>
		/// <param name="dataSetConnections">
		/// Is the <see cref="DataSetConnections"/> object to fill.
		/// </param>
		/// <param name="material">
		/// Is the material of the valve outlet connection as string.
		/// </param>
		/// <param name="DN">
		/// Is the DI of the valve outlet connection as double.
		/// </param>
		/// <param name="pipeStandard">
		/// Is the pipe standard of the connection as string.
		/// </param>
		/// <param name="conType">
		/// Is the connection type of the valve outlet connection as integer.
		/// </param>
		/// <param name="code">
		/// Is the selected code as string.
		/// </param>
		public static void GetCleanOutletCalculationFields(DataSetConnections dataSetConnections,
			string material, double DN, string pipeStandard, int conType, string code) {
			using (System.Data.Common.DbDataAdapter dataAdapter =
				Utils.CreateApplicationDataAdapter(
				@"SELECT CSCONNECTIONS.PIPESTANDARD, CSCONNECTIONS.[CONNECTION] AS CONTYPEID, CSCONNECTIONS.OCINLET, CSCONNECTIONS.OCOUTLET, CSOUTLET.B, CSCONNECTIONS.CODE
				FROM CSCONNECTIONS INNER JOIN CSOUTLET ON (CSCONNECTIONS.ID = CSOUTLET.ID)
				WHERE (CSOUTLET.MATERIAL=@MATERIAL) AND (CSCONNECTIONS.Di = @DN) AND (CSCONNECTIONS.PIPESTANDARD=@PIPESTANDARD) AND (CSCONNECTIONS.[CONNECTION]=@CONTYPEID) AND (CSCONNECTIONS.CODE=@CODE)")) {
				DataSetConnections.CleanOutletCalculationFieldsDataTable dataTable =
					dataSetConnections.CleanOutletCalculationFields;
				dataTable.BeginLoadData();
				dataTable.Clear();
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@MATERIAL", material));
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("DN", DN));
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@PIPESTANDARD", pipeStandard));
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@CONTYPEID", conType));
				dataAdapter.SelectCommand.Parameters.Add(
					Utils.CreateApplicationParameter("@CODE", code));
				dataAdapter.Fill(dataSetConnections.CleanOutletCalculationFields);
				// Null texts become empty, and a null CONTYPEID becomes -1.
				foreach(DataSetConnections.CleanOutletCalculationFieldsRow row in dataTable.Rows) {
					if (row.IsCODENull()) {
						row.CODE = string.Empty;
					}
					if (row.IsCONTYPEIDNull()) {
						row.CONTYPEID = -1;
					}
					if (row.IsOCINLETNull()) {
						row.OCINLET = string.Empty;
					}
					if (row.IsOCOUTLETNull()) {
						row.OCOUTLET = string.Empty;
					}
					if (row.IsPIPESTANDARDNull()) {
						row.PIPESTANDARD = string.Empty;
					}
				}
				if (dataTable.Count == 0) {
					dataTable.AddCleanOutletCalculationFieldsRow(string.Empty, 0, string.Empty,
						string.Empty,	Double.NaN, string.Empty);
				}
				dataTable.EndLoadData();
				dataTable.AcceptChanges();
			}
		}
		#endregion
		#region Fill All Connections
		/// <summary>
		/// This method fills the flange connections with default values.
		/// </summary>
		/// <param name="dataSetConnections">
		/// Is the data set connection object.
		/// </param>
		/// <param name="material">
		/// Is the valve's material.
		/// </param>
		/// <param name="inletOutlet">
		/// Is the connection type inlet or outlet.
		/// </param>
		/// <param name="DNValue">
		/// Is the calculated DN value.
		/// </param>
		public static void FillFlangeConnectionsWithDefaults(
			DataSetConnections dataSetConnections, string material,
			ConnectionInletOutletType inletOutlet, int DNValue) {
			if (ConnectionInletOutletType.Inlet == inletOutlet) {
				#region Select Fields
				// All dependent tables are cleared first, so a step skipped below leaves that
				// table empty instead of stale.
				dataSetConnections.FlangeInletStandards.Clear();
				dataSetConnections.DNsForFlangeInlet.Clear();
				dataSetConnections.PNsForFlangeInlet.Clear();
				dataSetConnections.FacingsForFlangeInlet.Clear();
				dataSetConnections.FlangeInletCalculationFields.Clear();
				GetAvailableFlangeTypesInlet(dataSetConnections, material);
				// Each Get call leaves at least one row, so these checks mostly pass. A
				// placeholder row then drives the next step with code 0 or an empty value.
				if (dataSetConnections.FlangeInletStandards.Count > 0) {
					GetDNsForFlangeInlet(dataSetConnections, material,
						dataSetConnections.FlangeInletStandards[0].CODE_DEFAULT, DNValue);
					if (dataSetConnections.DNsForFlangeInlet.Count > 0) {
						GetPNsForFlangeInlet(dataSetConnections, 
							dataSetConnections.DNsForFlangeInlet[0].DN_DEFAULT,
							material, dataSetConnections.FlangeInletStandards[0].CODE_DEFAULT);
						if (dataSetConnections.PNsForFlangeInlet.Count > 0) {
							GetFacingsForFlangeInlet(dataSetConnections,
								dataSetConnections.DNsForFlangeInlet[0].PN_DEFAULT);
						}
						// The calculation fields use the default DN and PN, not the first listed
						// PN, so they match the defaults shown.
						GetFlangeInletCalculationFields(dataSetConnections,
							material, dataSetConnections.DNsForFlangeInlet[0].DN_DEFAULT,
							dataSetConnections.DNsForFlangeInlet[0].PN_DEFAULT,
							dataSetConnections.FlangeInletStandards[0].CODE_DEFAULT);
					}
				}
				#endregion
			} else if (ConnectionInletOutletType.Outlet == inletOutlet) {
				#region Select Fields
				dataSetConnections.FlangeOutletStandards.Clear();
				dataSetConnections.DNsForFlangeOutlet.Clear();
				dataSetConnections.PNsForFlangeOutlet.Clear();
				dataSetConnections.FacingsForFlangeOutlet.Clear();
				dataSetConnections.FlangeOutletCalculationFields.Clear();
				GetAvailableFlangeTypesOutlet(dataSetConnections, material);
				if (dataSetConnections.FlangeOutletStandards.Count > 0) {
					GetDNsForFlangeOutlet(dataSetConnections, material,
						dataSetConnections.FlangeOutletStandards[0].CODE_DEFAULT, DNValue);
					if (dataSetConnections.DNsForFlangeOutlet.Count > 0) {
						GetPNsForFlangeOutlet(dataSetConnections,
							dataSetConnections.DNsForFlangeOutlet[0].DN_DEFAULT,
							material, dataSetConnections.FlangeOutletStandards[0].CODE_DEFAULT);
						if (dataSetConnections.PNsForFlangeOutlet.Count > 0) {
							GetFacingsForFlangeOutlet(dataSetConnections,
								dataSetConnections.DNsForFlangeOutlet[0].PN_DEFAULT);
						}
						GetFlangeOutletCalculationFields(dataSetConnections,
							material, dataSetConnections.DNsForFlangeOutlet[0].DN_DEFAULT,
							dataSetConnections.DNsForFlangeOutlet[0].PN_DEFAULT,
							dataSetConnections.FlangeOutletStandards[0].CODE_DEFAULT);
					}
				}
				#endregion
			}
		}
		/// <summary>
		/// This method fills the thread connections with default values.
		/// </summary>
		/// <param name="dataSetConnections">
		/// Is the data set connection object.
		/// </param>
		/// <param name="material">
		/// Is the valve's material.
		/// </param>
		/// <param name="inletOutlet">
		/// Is the connection type inlet or outlet.
		/// </param>
		/// <param name="DNValue">
		/// Is the calculated DN value.
		/// </param>
		public static void FillThreadConnectionsWithDefaults(
			DataSetConnections dataSetConnections, string material,
			ConnectionInletOutletType inletOutlet, int DNValue) {
			if (ConnectionInletOutletType.Inlet == inletOutlet) {
				#region Select Fields
				dataSetConnections.ThreadInletStandards.Clear();
				dataSetConnections.DNsForThreadInlet.Clear();
				dataSetConnections.ThreadInletCalculationFields.Clear();
				GetAvailableThreadTypesInlet(dataSetConnections, material);
				if (dataSetConnections.ThreadInletStandards.Count > 0) {
					GetDNsForThreadInlet(dataSetConnections, material,
						dataSetConnections.ThreadInletStandards[0].CODEID_DEFAULT, 
						DNValue);
					// DNsForThreadInlet[0] always exists here because GetDNsForThreadInlet adds a
					// fallback row.
					GetThreadInletCalculationFields(dataSetConnections,
						material, dataSetConnections.DNsForThreadInlet[0].DN_DEFAULT,
						dataSetConnections.ThreadInletStandards[0].CODEID_DEFAULT);
				}
				#endregion
			} else if (ConnectionInletOutletType.Outlet == inletOutlet) {
				#region Select Fields
				dataSetConnections.ThreadOutletStandards.Clear();
				dataSetConnections.DNsForThreadOutlet.Clear();
				dataSetConnections.ThreadOutletCalculationFields.Clear();
				GetAvailableThreadTypesOutlet(dataSetConnections, material);
				if (dataSetConnections.ThreadOutletStandards.Count > 0) {
					GetDNsForThreadOutlet(dataSetConnections, material,
						dataSetConnections.ThreadOutletStandards[0].CODEID_DEFAULT, DNValue);
					GetThreadOutletCalculationFields(dataSetConnections,
						material, dataSetConnections.DNsForThreadOutlet[0].DN_DEFAULT,
						dataSetConnections.ThreadOutletStandards[0].CODEID_DEFAULT);
				}
				#endregion
			}
		}
		/// <summary>
		/// This method fills the welded connections with default values.
		/// </summary>
		/// <param name="dataSetConnections">
		/// Is the data set connection object.
		/// </param>
		/// <param name="material">
		/// Is the valve's material.
		/// </param>
		/// <param name="inletOutlet">
		/// Is the connection type inlet or outlet.
		/// </param>
		/// <param name="DNValue">
		/// Is the calculated DN value.
		/// </param>
		public static void FillCleanConnectionsWithDefaults(
			DataSetConnections dataSetConnections, string material,
			ConnectionInletOutletType inletOutlet, int DNValue) {
			if (ConnectionInletOutletType.Inlet == inletOutlet) {
				#region Select Fields
				dataSetConnections.CleanInletStandards.Clear();
				dataSetConnections.CleanDesignationInlet.Clear();
				dataSetConnections.DNsForCleanInlet.Clear();
				dataSetConnections.PNsForCleanInlet.Clear();
				dataSetConnections.CleanInletCalculationFields.Clear();
				// -1 lets the default row pick the connection type.
				GetAvailableCleanStandardsInlet(dataSetConnections, material, -1);
				if (dataSetConnections.CleanInletStandards.Count > 0) {
					GetCleanDesignations(dataSetConnections, material,
						dataSetConnections.CleanInletStandards[0].PIPESTANDARD_DEFAULT,
						dataSetConnections.CleanInletStandards[0].CONTYPEID, 
						ConnectionInletOutletType.Inlet);
					// The designation text from the first row serves as the connection standard in
					// the following lookups.
					if (dataSetConnections.CleanDesignationInlet.Count > 0) {
						GetDNsForCleanInlet(dataSetConnections, material,
							dataSetConnections.CleanInletStandards[0].CONTYPEID, 
							dataSetConnections.CleanInletStandards[0].PIPESTANDARD_DEFAULT,
							dataSetConnections.CleanDesignationInlet[0].TEXT, DNValue);
						if (dataSetConnections.DNsForCleanInlet.Count > 0) {
							GetCodesForCleanInlet(dataSetConnections, material,
								dataSetConnections.CleanInletStandards[0].CONTYPEID, 
								dataSetConnections.CleanInletStandards[0].PIPESTANDARD_DEFAULT,
								dataSetConnections.CleanDesignationInlet[0].TEXT,
								dataSetConnections.DNsForCleanInlet[0].DN_DEFAULT);
							// The code is read from CodeForCleanInlet[0], which
							// GetCodesForCleanInlet always fills with at least one row.
							GetCleanInletCalculationFields(dataSetConnections, 
								material, dataSetConnections.DNsForCleanInlet[0].DN_DEFAULT,
								dataSetConnections.CleanInletStandards[0].PIPESTANDARD_DEFAULT,
								dataSetConnections.CleanDesignationInlet[0].CONTYPEID,
								dataSetConnections.CodeForCleanInlet[0].CODE_TEXT);
							GetPNsForCleanInlet(dataSetConnections, material,
								dataSetConnections.CleanInletStandards[0].CONTYPEID,
								dataSetConnections.CleanInletStandards[0].PIPESTANDARD_DEFAULT,
								dataSetConnections.CleanDesignationInlet[0].TEXT,
								dataSetConnections.DNsForCleanInlet[0].DN_DEFAULT,
								dataSetConnections.CodeForCleanInlet[0].CODE_TEXT, 
								CultureInfo.CurrentUICulture.LCID);
						}
					}
				}
				#endregion
			} else if (ConnectionInletOutletType.Outlet == inletOutlet) {

				#region Select Fields
				dataSetConnections.CleanOutletStandards.Clear();
				dataSetConnections.CleanDesignationOutlet.Clear();
				dataSetConnections.DNsForCleanOutlet.Clear();
				dataSetConnections.PNsForCleanOutlet.Clear();
				dataSetConnections.CleanOutletCalculationFields.Clear();
				// -1 lets the default row decide the outlet connection type.
				GetAvailableCleanStandardsOutlet(dataSetConnections, material, -1);
				if (dataSetConnections.CleanOutletStandards.Count > 0) {
					GetCleanDesignations(dataSetConnections, material,
						dataSetConnections.CleanOutletStandards[0].PIPESTANDARD_DEFAULT,
						dataSetConnections.CleanOutletStandards[0].CONTYPEID, 
						ConnectionInletOutletType.Outlet);
					if (dataSetConnections.CleanDesignationOutlet.Count > 0) {
						GetDNsForCleanOutlet(dataSetConnections, material,
							dataSetConnections.CleanOutletStandards[0].CONTYPEID, 
							dataSetConnections.CleanOutletStandards[0].PIPESTANDARD_DEFAULT,
							dataSetConnections.CleanDesignationOutlet[0].TEXT, DNValue);
						if (dataSetConnections.DNsForCleanOutlet.Count > 0) {
							GetCodesForCleanOutlet(dataSetConnections, material,
								dataSetConnections.CleanOutletStandards[0].CONTYPEID, 
								dataSetConnections.CleanOutletStandards[0].PIPESTANDARD_DEFAULT,
								dataSetConnections.CleanDesignationOutlet[0].TEXT,
								dataSetConnections.DNsForCleanOutlet[0].DN_DEFAULT);
							GetCleanOutletCalculationFields(dataSetConnections,
								material, dataSetConnections.DNsForCleanOutlet[0].DN_DEFAULT,
								dataSetConnections.CleanOutletStandards[0].PIPESTANDARD_DEFAULT,
								dataSetConnections.CleanDesignationOutlet[0].CONTYPEID,
								dataSetConnections.CodeForCleanOutlet[0].CODE_TEXT);
							GetPNsForCleanOutlet(dataSetConnections, material,
								dataSetConnections.CleanOutletStandards[0].CONTYPEID,
								dataSetConnections.CleanOutletStandards[0].PIPESTANDARD_DEFAULT,
								dataSetConnections.CleanDesignationOutlet[0].TEXT,
								dataSetConnections.DNsForCleanOutlet[0].DN_DEFAULT,
								dataSetConnections.CodeForCleanOutlet[0].CODE_TEXT, 
								CultureInfo.CurrentUICulture.LCID);
						}
					}
				}
				#endregion
			}
		}
		#endregion
		#region Support
		/// <summary>
		/// This method is used to get a list of connection types for a material.
		/// </summary>
		/// <param name="material">
		/// Is the material to get possible connection types.
		/// </param>
		/// <returns>
		/// Returns a list with connections.
		/// </returns>
		public static List<ValveConnection> GetPossibleInletConnections(
			string material) {
			List<ValveConnection> result = new List<ValveConnection>();
			bool isFlangedInlet = false;
			bool isThreadedInlet = false;
			bool isCSClamped = false;
			bool isCSFlanged = false;
			bool isCSThreaded = false;
			bool isCSWelded = false;
			// The pool constructor starts the first job. Every job uses its own command and
			// connection, so the six counts run in parallel.
			SimpleBackWorkerPool threadPool = new SimpleBackWorkerPool(
				delegate() {
					using (System.Data.Common.DbCommand command = Utils.CreateApplicationCommand(
						string.Format("SELECT COUNT(1) AS [CNT] FROM [{0}] AS [io] INNER JOIN FLANGES AS [f] ON (([io].[DN]=[f].[DN])AND([io].[PN]=[f].[PN])) WHERE [io].[{1}]=@MATERIAL",
						"FLANGEINLET", "MATERIAL"))) {
						command.Parameters.Add(Utils.CreateApplicationParameter("@MATERIAL", material));
						command.Connection.Open();
						object queryResult = command.ExecuteScalar();
						command.Connection.Close();
						// The COUNT result is cast to int. A positive count means this connection
						// kind exists for the material.
						isFlangedInlet = queryResult != null && ((int)queryResult) > 0;
					}
				});
			threadPool.StartWork(delegate() {
				using (System.Data.Common.DbCommand command = Utils.CreateApplicationCommand(
					string.Format("SELECT COUNT(1) AS [CNT] FROM [{0}] AS [io] INNER JOIN [THREADLIST] AS [t] ON (([t].[DN]=[io].[DN])AND([t].[CODEID]=[io].[CODEID])AND([t].[TYPEID]=[io].[TYPEID])) WHERE [io].[{1}]=@MATERIAL",
					"THREADINLET", "MATERIAL"))) {
					command.Parameters.Add(Utils.CreateApplicationParameter("@MATERIAL", material));
					command.Connection.Open();
					object queryResult = command.ExecuteScalar();
					command.Connection.Close();
					isThreadedInlet = queryResult != null && ((int)queryResult) > 0;
				}
			});
			threadPool.StartWork(delegate() {
				using (System.Data.Common.DbCommand command = Utils.CreateApplicationCommand(
					string.Format("SELECT COUNT(1) AS [CNT] FROM [{0}] AS [A] INNER JOIN [CSCONNECTIONS] AS [CON] ON (([A].[ID] = [CON].[ID]) AND ([CON].[CONNECTION]=1)) WHERE ((([A].[{1}])=@MATERIAL)) ",
					"CSINLET", "MATERIAL"))) {
					command.Parameters.Add(Utils.CreateApplicationParameter("@MATERIAL", material));
					command.Connection.Open();
					object queryResult = command.ExecuteScalar();
					command.Connection.Close();
					isCSWelded = queryResult != null && ((int)queryResult) > 0;
				}
			});
			threadPool.StartWork(delegate() {
				using (System.Data.Common.DbCommand command = Utils.CreateApplicationCommand(
					string.Format("SELECT COUNT(1) AS [CNT] FROM [{0}] AS [A] INNER JOIN [CSCONNECTIONS] AS [CON] ON (([A].[ID] = [CON].[ID]) AND ([CON].[CONNECTION]=2)) WHERE ((([A].[{1}])=@MATERIAL)) ",
					"CSINLET", "MATERIAL"))) {
					command.Parameters.Add(Utils.CreateApplicationParameter("@MATERIAL", material));
					command.Connection.Open();
					object queryResult = command.ExecuteScalar();
					command.Connection.Close();
					isCSFlanged = queryResult != null && ((int)queryResult) > 0;
				}
			});
			threadPool.StartWork(delegate() {
				using (System.Data.Common.DbCommand command = Utils.CreateApplicationCommand(
					string.Format("SELECT COUNT(1) AS [CNT] FROM [{0}] AS [A] INNER JOIN [CSCONNECTIONS] AS [CON] ON (([A].[ID] = [CON].[ID]) AND ([CON].[CONNECTION]=3)) WHERE ((([A].[{1}])=@MATERIAL)) ",
					"CSINLET", "MATERIAL"))) {
					command.Parameters.Add(Utils.CreateApplicationParameter("@MATERIAL", material));
					command.Connection.Open();
					object queryResult = command.ExecuteScalar();
					command.Connection.Close();
					isCSThreaded = queryResult != null && ((int)queryResult) > 0;
				}
			});
			threadPool.StartWork(delegate() {
				using (System.Data.Common.DbCommand command = Utils.CreateApplicationCommand(
					string.Format("SELECT COUNT(1) AS [CNT] FROM [{0}] AS [A] INNER JOIN [CSCONNECTIONS] AS [CON] ON (([A].[ID] = [CON].[ID]) AND ([CON].[CONNECTION]=4)) WHERE ((([A].[{1}])=@MATERIAL)) ",
					"CSINLET", "MATERIAL"))) {
					command.Parameters.Add(Utils.CreateApplicationParameter("@MATERIAL", material));
					command.Connection.Open();
					object queryResult = command.ExecuteScalar();
					command.Connection.Close();
					isCSClamped = queryResult != null && ((int)queryResult) > 0;
				}
			});
			// Poll until all jobs finish. The flags are written by the workers and are read only
			// after this loop.
			while(threadPool.IsBusy) {
				System.Threading.Thread.Sleep(11);
			}
			// The result order is fixed: flanged, threaded, clamped, CS flanged, CS threaded,
			// welded. It does not depend on which query finishes first.
			if (isFlangedInlet) {
				result.Add(ValveConnection.Flanged);
			}
			if (isThreadedInlet) {
				result.Add(ValveConnection.Threaded);
			}
			if (isCSClamped) {
				result.Add(ValveConnection.CSClamped);
			}
			if (isCSFlanged) {
				result.Add(ValveConnection.CSFlanged);
			}
			if (isCSThreaded) {
				result.Add(ValveConnection.CSThreaded);
			}
			if (isCSWelded) {
				result.Add(ValveConnection.CSWelded);
			}
			return result;
		}
		/// <summary>
		/// This method is used to get a list of connection types for a material.
		/// </summary>
		/// <param name="material">
		/// Is the material to get possible connection types.
		/// </param>
		/// <returns>
		/// Returns a list with connections.
		/// </returns>
		public static List<ValveConnection> GetPossibleOutletConnections(
			string material) {
			List<ValveConnection> result = new List<ValveConnection>();
			bool isFlangedOutlet = false;
			bool isThreadedOutlet = false;
			bool isCSClamped = false;
			bool isCSFlanged = false;
			bool isCSThreaded = false;
			bool isCSWelded = false;
			// Six parallel count queries are run against the outlet tables, the first started by
			// the constructor.
			SimpleBackWorkerPool threadPool = new SimpleBackWorkerPool(
				delegate() {
					using (System.Data.Common.DbCommand command = Utils.CreateApplicationCommand(
						string.Format("SELECT COUNT(1) AS [CNT] FROM [{0}] AS [io] INNER JOIN FLANGES AS [f] ON (([io].[DN]=[f].[DN])AND([io].[PN]=[f].[PN])) WHERE [io].[{1}]=@MATERIAL",
						"FLANGEOUTLET", "MATERIAL"))) {
						command.Parameters.Add(Utils.CreateApplicationParameter("@MATERIAL", material));
						command.Connection.Open();
						object queryResult = command.ExecuteScalar();
						command.Connection.Close();
						isFlangedOutlet = queryResult != null && ((int)queryResult) > 0;
					}
				});
			threadPool.StartWork(delegate() {
				using (System.Data.Common.DbCommand command = Utils.CreateApplicationCommand(
					string.Format("SELECT COUNT(1) AS [CNT] FROM [{0}] AS [io] INNER JOIN [THREADLIST] AS [t] ON (([t].[DN]=[io].[DN])AND([t].[CODEID]=[io].[CODEID])AND([t].[TYPEID]=[io].[TYPEID])) WHERE [io].[{1}]=@MATERIAL",
					"THREADOUTLET", "MATERIAL"))) {
					command.Parameters.Add(Utils.CreateApplicationParameter("@MATERIAL", material));
					command.Connection.Open();
					object queryResult = command.ExecuteScalar();
					command.Connection.Close();
					isThreadedOutlet = queryResult != null && ((int)queryResult) > 0;
				}
			});
			threadPool.StartWork(delegate() {
				using (System.Data.Common.DbCommand command = Utils.CreateApplicationCommand(
					string.Format("SELECT COUNT(1) AS [CNT] FROM [{0}] AS [A] INNER JOIN [CSCONNECTIONS] AS [CON] ON (([A].[ID] = [CON].[ID]) AND ([CON].[CONNECTION]=1)) WHERE ((([A].[{1}])=@MATERIAL)) ",
					"CSOUTLET", "MATERIAL"))) {
					command.Parameters.Add(Utils.CreateApplicationParameter("@MATERIAL", material));
					command.Connection.Open();
					object queryResult = command.ExecuteScalar();
					command.Connection.Close();
					isCSWelded = queryResult != null && ((int)queryResult) > 0;
				}
			});
			threadPool.StartWork(delegate() {
				using (System.Data.Common.DbCommand command = Utils.CreateApplicationCommand(
					string.Format("SELECT COUNT(1) AS [CNT] FROM [{0}] AS [A] INNER JOIN [CSCONNECTIONS] AS [CON] ON (([A].[ID] = [CON].[ID]) AND ([CON].[CONNECTION]=2)) WHERE ((([A].[{1}])=@MATERIAL)) ",
					"CSOUTLET", "MATERIAL"))) {
					command.Parameters.Add(Utils.CreateApplicationParameter("@MATERIAL", material));
					command.Connection.Open();
					object queryResult = command.ExecuteScalar();
					command.Connection.Close();
					isCSFlanged = queryResult != null && ((int)queryResult) > 0;
				}
			});
			threadPool.StartWork(delegate() {
				using (System.Data.Common.DbCommand command = Utils.CreateApplicationCommand(
					string.Format("SELECT COUNT(1) AS [CNT] FROM [{0}] AS [A] INNER JOIN [CSCONNECTIONS] AS [CON] ON (([A].[ID] = [CON].[ID]) AND ([CON].[CONNECTION]=3)) WHERE ((([A].[{1}])=@MATERIAL)) ",
					"CSOUTLET", "MATERIAL"))) {
					command.Parameters.Add(Utils.CreateApplicationParameter("@MATERIAL", material));
					command.Connection.Open();
					object queryResult = command.ExecuteScalar();
					command.Connection.Close();
					isCSThreaded = queryResult != null && ((int)queryResult) > 0;
				}
			});
			threadPool.StartWork(delegate() {
				using (System.Data.Common.DbCommand command = Utils.CreateApplicationCommand(
					string.Format("SELECT COUNT(1) AS [CNT] FROM [{0}] AS [A] INNER JOIN [CSCONNECTIONS] AS [CON] ON (([A].[ID] = [CON].[ID]) AND ([CON].[CONNECTION]=4)) WHERE ((([A].[{1}])=@MATERIAL)) ",
					"CSOUTLET", "MATERIAL"))) {
					command.Parameters.Add(Utils.CreateApplicationParameter("@MATERIAL", material));
					command.Connection.Open();
					object queryResult = command.ExecuteScalar();
					command.Connection.Close();
					isCSClamped = queryResult != null && ((int)queryResult) > 0;
				}
			});
			// Wait for all workers before reading the flags.
			while(threadPool.IsBusy) {
				System.Threading.Thread.Sleep(11);
			}
			if (isFlangedOutlet) {
				result.Add(ValveConnection.Flanged);
			}
			if (isThreadedOutlet) {
				result.Add(ValveConnection.Threaded);
			}
			if (isCSClamped) {
				result.Add(ValveConnection.CSClamped);
			}
			if (isCSFlanged) {
				result.Add(ValveConnection.CSFlanged);
			}
			if (isCSThreaded) {
				result.Add(ValveConnection.CSThreaded);
			}
			if (isCSWelded) {
				result.Add(ValveConnection.CSWelded);
			}
			return result;
		}
		/// <summary>
		/// This method returns the possible valve connection for a selected 
		/// valve type.
		/// </summary>
		/// <param name="typeId">
		/// Is the valve type id.
		/// </param>
		/// <returns>
		/// Returns a list of valve connection types.
		/// </returns>
		public static List<ValveConnection> GetPossibleValveConnectionsFromValveTypes(
			int typeId) {
			List<ValveConnection> result = new List<ValveConnection>();
			// typeId is written into the SQL as an integer literal.
			using (System.Data.Common.DbCommand command =
					Utils.CreateApplicationCommand(
					string.Format("SELECT [t].[HASFLANGE], [t].[HASTHREAD], [t].[HASCS],* " +
						" FROM [TYPES] AS [t] WHERE [t].[TYPEID] = {0}",
						typeId))) {
				command.Connection.Open();
				using (System.Data.Common.DbDataReader reader = command.ExecuteReader(CommandBehavior.SingleRow)) {
					if (reader.HasRows) {
						reader.Read();
						object fieldValue = reader["HASCS"];
						// Null and DBNull are checked before the bool cast. The result order is
						// clean service, threaded, flanged.
						bool isValid = (fieldValue != null && fieldValue != System.DBNull.Value && (bool)fieldValue);
						if (isValid) {
							result.Add(ValveConnection.CleanServiceAny);
						}
						fieldValue = reader["HASTHREAD"];
						isValid = (fieldValue != null && fieldValue != System.DBNull.Value && (bool)fieldValue);
						if (isValid) {
							result.Add(ValveConnection.Threaded);
						}
						fieldValue = reader["HASFLANGE"];
						isValid = (fieldValue != null && fieldValue != System.DBNull.Value && (bool)fieldValue);
						if (isValid) {
							result.Add(ValveConnection.Flanged);
						}
					}
				}
				command.Connection.Close();
			}
			return result;
		}
		/// <summary>
		/// This method returns a Clean service connection id, which could be
		/// used by the database to get the connection type.
		/// </summary>
		/// <param name="connection">
		/// Is the valve connection.
		/// </param>
		/// <returns>
		/// Returns the id as <see cref="int"/>.
		/// </returns>
		public static int GetCleanServiceConnectionId(ValveConnection connection) {
			// The ids match the CONNECTION values used in the count queries: welded 1, CS flanged
			// 2, CS threaded 3, clamped 4. Any other value gives -1, which the clean-service
			// queries treat as "any type".
			int result = -1;
			switch (connection) {
				case ValveConnection.CSClamped:
					result = 4;
					break;
				case ValveConnection.CSFlanged:
					result = 2;
					break;
				case ValveConnection.CSThreaded:
					result = 3;
					break;
				case ValveConnection.CSWelded:
					result = 1;
					break;
			}
			return result;
		}
		/// <summary>
		/// Get a localized list of valve connections
		/// </summary>
		/// <param name="connectionList">
		/// Is the list of valve connections which localized in cultures.
		/// </param>
		/// <returns>
		/// Returns a list of possible valve connections.
		/// </returns>
		public static List<KeyValuePair<ValveConnection, string>>
			GetLocalizedConnectionList(List<ValveConnection> connectionList) {
			List<KeyValuePair<ValveConnection, string>> result =
				new List<KeyValuePair<ValveConnection,string>>();
			foreach(ValveConnection currentItem in connectionList) {
				// Clean-service items are named from CONNECTIONTYPE texts in the UI language. All
				// others use the enum's own display text.
				if ((currentItem & ValveConnection.CleanServiceAny) != ValveConnection.None) {
					using (System.Data.Common.DbCommand command = Utils.CreateApplicationCommand(
						string.Format(
						@"SELECT t.[TEXT]
							FROM CONNECTIONTYPE AS c INNER JOIN TEXTCONTENT AS t ON ((t.TextID = c.[DESCRIPTION]) AND (t.LangID = {1}))
							WHERE c.[ID] = {0}",
						GetCleanServiceConnectionId(currentItem), CultureInfo.CurrentUICulture.LCID))) {
						command.Connection.Open();
						string text = (command.ExecuteScalar() as string);
						command.Connection.Close();
						// A missing or empty text is shown as "-".
						if (string.IsNullOrEmpty(text)) {
							text = "-";
						}
						result.Add(new KeyValuePair<ValveConnection, string>(currentItem, text));
					}
				} else {
					result.Add(new KeyValuePair<ValveConnection, string>(
						currentItem, new EnumInfo(currentItem, typeof(ValveConnection)).ToString()));
				}
			}
			return result;
		}
		#endregion
	}
}
