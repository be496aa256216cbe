/*
 * Finds and loads valve drawing images by querying database tables that link article numbers,
 * accessory codes or option groups to drawing files, then reading those files from the drawings
 * folder. GetDrawingPath rates each candidate row against the valve's accessories, then, among the
 * best-rated rows, picks one whose connection bitmask equals the valve's; GetConnectionsOptions
 * derives that bitmask from the inlet and outlet connection types. Load and its wrappers keep one
 * cached image per drawing type, plus a list of focus images, in static fields that the read-only
 * properties expose, and each reload disposes the previous image first. LoadDrawingsIfNotLoadedYet
 * remembers the last valve, so a repeat call for the same valve and type skips the database and
 * the disk.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.DAL;
using Pelvirel.Valvestar.Core.Valves;

namespace Pelvirel.Valvestar.Core.DAL.Drawings
{
/// <summary>
/// All state is static, so every caller shares one set of loaded images, belonging to whichever
/// valve was loaded last.
/// </summary>
public static class Drawings
    {
	/// <summary>
	/// IgnoreCase lets lower-case letters satisfy the [A-Z] class, and ExplicitCapture keeps
	/// unnamed groups from capturing.
	/// </summary>
	private const RegexOptions OptionsRx =
		RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture | RegexOptions.Compiled | RegexOptions.Singleline | RegexOptions.CultureInvariant;

	/// <summary>
	/// Unanchored, so it finds every non-overlapping letter-plus-two-digits run anywhere in the
	/// input: "X12Y34" yields X12 and Y34, and "A123" yields A12.
	/// </summary>
	private static readonly Regex AccessorieRegex = new Regex("[A-Z]\\d\\d", OptionsRx);

	/// <summary>
	/// Rows behind the focus images; UnLoadAllDrawings clears the image list but leaves this list
	/// as it was until the next focus load.
	/// </summary>
	private static List<DrawingInfo> _sectionalFocusesInfo;
	/// <summary>
	/// Files that are missing on disk are skipped, so index i here need not match index i of the
	/// info list; each image's Tag carries its text instead.
	/// </summary>
	private static List<Image> _sectionalFocuses;
	private static Image _drawing;
	private static Image _drawingWithNumber;
	private static Image _sectionalDrawingWithNumber;

	/// <summary>
	/// Compared with == in LoadDrawingsIfNotLoadedYet to decide whether the cached images still
	/// belong to the requested valve.
	/// </summary>
	private static Valve _lastLoadedValve;

	public static List<Image> SectionalFocuses
	    {
		get { return _sectionalFocuses; }
	    }

	public static List<DrawingInfo> SectionalFocusesInfo
	    {
		get { return _sectionalFocusesInfo; }
	    }

	public static Image Drawing
	    {
		get { return _drawing; }
	    }

	public static Image DrawingWithNumber
	    {
		get { return _drawingWithNumber; }
	    }

	public static Image SectionalDrawingWithNumber
	    {
		get { return _sectionalDrawingWithNumber; }
	    }

	/// <summary>
	/// Opens one image per info entry and silently drops entries whose path is empty or whose file
	/// does not exist, so the result can be shorter than the input.
	/// </summary>
	public static List<Image> GetFocuses(List<DrawingInfo> drawingInfos)
	    {
		var images = new List<Image>();
		foreach (DrawingInfo drawingInfo in drawingInfos)
		    {
			Image image = GetImageBytes(drawingInfo.Path);
			if (image != null)
			    {
				// The caption travels with the image, so callers can label it without consulting
				// the info list.
				image.Tag = drawingInfo.FText;
				images.Add(image);
			    }
		    }
		return images;
	    }

	/// <summary>
	/// Resolves the path through the database selection, then loads the file; a null or empty path
	/// from the selection gives a null image.
	/// </summary>
	public static Image GetDrawing(string articleNumber, DrawingType drawingType, string[] accessories, int connectionOptions)
	    {
		string path = GetDrawingPath(articleNumber, drawingType, accessories, connectionOptions);
		return GetImageBytes(path);
	    }

	/// <summary>
	/// The inlet and outlet codes are split into letter-plus-two-digit tokens before being
	/// appended, so a code such as "F16X04" adds F16 and X04.
	/// </summary>
	public static string[] GetAllValveAccessories(Valve valve)
	    {
		var accessoriesList = new List<string>(valve.Components.GetSelectedAccessories());
		if (valve.InletConnection != null && !string.IsNullOrEmpty(valve.InletConnection.CodeInlet))
		    accessoriesList.AddRange(ParseAccessories(valve.InletConnection.CodeInlet));

		if (valve.OutletConnection != null && !string.IsNullOrEmpty(valve.OutletConnection.CodeOutlet))
		    accessoriesList.AddRange(ParseAccessories(valve.OutletConnection.CodeOutlet));
		return accessoriesList.ToArray();
	    }

	/// <summary>
	/// Convenience overload that derives the accessory list and connection bitmask from the valve
	/// itself.
	/// </summary>
	public static string GetDrawingPath(Valve valve, DrawingType drawingType)
	    {
		string[] accessories = GetAllValveAccessories(valve);
		int connectionOptions = GetConnectionsOptions(valve);
		return GetDrawingPath(valve.ArticleNumber, drawingType, accessories, connectionOptions);
	    }

	/// <summary>
	/// Returns null when the table has no rows for the article, and an empty string when rows exist
	/// but none matches the connection bitmask; GetImageBytes treats both as "no image".
	/// </summary>
	public static string GetDrawingPath(string articleNumber, DrawingType drawingType, string[] accessories, int connectionOptions)
	    {
		var drawingInfos = new List<DrawingInfo>();
		string tableName = "";
		// Select table, that contains the images you want to load
		switch (drawingType)
		    {
		case DrawingType.SectionalFocuses:
			// images for individual valve Configurators
			tableName = "HASSECFOCUSES";
			break;
		case DrawingType.Drawing:
			// standard valve drawings
			tableName = "HASDRAWING";
			break;
		case DrawingType.DrawingWithNumbers:
			// valve drawings with numbered valve parts
			// data for the legend
			tableName = "HASDRAWINGWITHNUMBERS";
			break;
		case DrawingType.SectionalDrawingWithNumbers:
			// sectional drawing of the complete valve
			tableName = "HASSECDRAWINGWN";
			break;
		    }
		// query for the valve specific images
		using (
			System.Data.Common.DbCommand cmd =
				Utils.CreateApplicationCommand(
					string.Format(
						"SELECT ORD_ID, PATH, NAME, MATERIAL, ISFLINLET, ISSCRINLET, ISCLINLET, ISWELINLET, ISFLOUTLET, ISCLOUTLET, ISSCROUTLET, ISWELOUTLET FROM [{0}] AS t INNER JOIN DRAWING AS d ON t.DRA_ID = d.ID WHERE t.MATERIAL='{1}'",
						tableName, EscapeSql(articleNumber))))
		    {
			// The article number is spliced into the SQL text with its quotes doubled by
			// EscapeSql; the table name comes only from the switch above.
			cmd.Connection.Open();
			using (System.Data.Common.DbDataReader reader = cmd.ExecuteReader())
			    {
				while (reader.Read())
				    {
					// Columns are read by position, so the SELECT list order must stay in step
					// with these indices.
					var orderId = (string)reader[0];
					// PATH and NAME are joined with a backslash and leading separators are
					// stripped, so PATH "valves/a" with NAME "x.png" gives "valves\a\x.png", and
					// an empty PATH gives "x.png".
					string dwgPath = (((string)reader[1]).Replace('/', '\\') + "\\" + (string)reader[2]).TrimStart('\\', '/');
					// Columns 4 to 11 become bits 0x01 to 0x80 in column order; this layout must
					// match the bits that GetConnectionsOptions sets, since the two are compared
					// for exact equality.
					int drawingOptions = (((bool)reader[4]) ? 0x01 : 0x00) |
					                     (((bool)reader[5]) ? 0x02 : 0x00) |
					                     (((bool)reader[6]) ? 0x04 : 0x00) |
					                     (((bool)reader[7]) ? 0x08 : 0x00) |
					                     (((bool)reader[8]) ? 0x10 : 0x00) |
					                     (((bool)reader[9]) ? 0x20 : 0x00) |
					                     (((bool)reader[10]) ? 0x40 : 0x00) |
					                     (((bool)reader[11]) ? 0x80 : 0x00);
					var dwgInfo = new DrawingInfo(orderId, dwgPath, drawingOptions);
					// Each candidate is scored against the caller's accessories; Rating and OptLen
					// are computed inside DrawingInfo and drive the choice below.
					dwgInfo.InitRating(accessories);
					drawingInfos.Add(dwgInfo);
				    }
				reader.Close();
			    }
			cmd.Connection.Close();
		    }
		if (drawingInfos.Count == 0)
		    return null;
		DrawingInfo selectedDrawing = null;
		int equalDrawingsCount = 0;
		// Keeps the highest Rating, and on equal Rating the smaller OptLen; the first row seen
		// wins a full tie.
		foreach (DrawingInfo drawingInfo in drawingInfos)
		    {
			if (selectedDrawing == null)
			    {
				selectedDrawing = drawingInfo;
				equalDrawingsCount = 1;
			    }
			else if (drawingInfo.Rating > selectedDrawing.Rating)
			    {
				selectedDrawing = drawingInfo;
				equalDrawingsCount = 1;
			    }
			else if (drawingInfo.Rating == selectedDrawing.Rating && drawingInfo.OptLen < selectedDrawing.OptLen)
			    {
				selectedDrawing = drawingInfo;
				equalDrawingsCount = 1;
			    }
			// Every row whose Rating and OptLen equal the current pick, including the pick itself,
			// raises the count.
			if (equalDrawingsCount > 0 && selectedDrawing != null &&
			    selectedDrawing.Rating == drawingInfo.Rating && selectedDrawing.OptLen == drawingInfo.OptLen)
			    equalDrawingsCount++;
		    }
		if (selectedDrawing == null)
		    return string.Empty;
		if (equalDrawingsCount > 1)
		    {
			// there are more than one drawings with the same rating and the same length, but different options
			DrawingInfo secondSelectedDrawing = null;
			// Among rows tied with the pick on Rating and OptLen, the first whose bitmask exactly
			// equals the valve's is chosen; a row with extra or fewer bits is not taken.
			foreach (DrawingInfo drawingInfo in drawingInfos)
			    {
				if (drawingInfo.Rating == selectedDrawing.Rating && drawingInfo.OptLen == selectedDrawing.OptLen &&
				    drawingInfo.DrawingOptions == connectionOptions)
				    {
					secondSelectedDrawing = drawingInfo;
					break;
				    }
			    }
			if (secondSelectedDrawing != null)
			    return secondSelectedDrawing.Path;
		    }
		else if (selectedDrawing.DrawingOptions == connectionOptions)
		    return selectedDrawing.Path;
		// Reached when no tied candidate has an exactly matching connection bitmask.
		return string.Empty;
	    }

	/// <summary>
	/// Looks up focus images in HASFOCUSES for the valve's option group, restricted to the given
	/// accessory codes.
	/// </summary>
	public static List<DrawingInfo> GetFocusesDrawingInfos(Valve valve, string[] accessories)
	    {
		var drawingInfos = new List<DrawingInfo>();
		// Accessories are joined with no separator before matching, and when no valid token is
		// found the database is not queried at all.
		List<string> validAccessories = ParseAccessories(string.Join(string.Empty, accessories));
		if (validAccessories.Count == 0)
		    {
			// no sectional drawings for accessories
			return drawingInfos;
		    }
		// query for the valve specific images
		string accesString = "'" + string.Join("', '", Array.ConvertAll(accessories, EscapeSql)) + "'";
		// The option group is an int and is formatted directly into the SQL text.
		int optionGroupId = valve.OptionGroup;
		using (
			System.Data.Common.DbCommand cmd =
				Utils.CreateApplicationCommand(string.Format(
					@" SELECT f.[ORD_ID] AS [OrdId], f.OCGRPID, f.DRA_ID, d.[PATH] AS [FPath], d.[NAME] AS [FName], d.[DESIGNATION] AS [FText]  FROM HASFOCUSES AS f INNER JOIN DRAWING AS d ON f.DRA_ID = d.ID WHERE f.ORD_ID IN ({0}) AND (f.OCGRPID = {1})",
					accesString, optionGroupId)))
		    {
			// The IN list is built from the raw accessories array, not the parsed tokens; null
			// entries become '' after escaping, so {"A12", null} gives 'A12', ''.
			cmd.Connection.Open();
			using (System.Data.Common.DbDataReader reader = cmd.ExecuteReader())
			    {
				while (reader.Read())
				    {
					string path = ((string)reader["FPath"]).Replace('/', '\\') + "\\" + (string)reader["FName"];
					drawingInfos.Add(new DrawingInfo((string)reader["OrdId"], path, (string)reader["FText"]));
				    }
			    }
			cmd.Connection.Close();
		    }
		return drawingInfos;
	    }

	/// <summary>
	/// Same query as the overload above but without the accessory filter, so every focus image of
	/// the option group is returned.
	/// </summary>
	public static List<DrawingInfo> GetFocusesDrawingInfos(Valve valve)
	    {
		var drawingInfos = new List<DrawingInfo>();
		// query for the valve specific images
		int optionGroupId = valve.OptionGroup;
		using (
			System.Data.Common.DbCommand cmd =
				Utils.CreateApplicationCommand(string.Format(
					@" SELECT f.[ORD_ID] AS [OrdId], f.OCGRPID, f.DRA_ID, d.[PATH] AS [FPath], d.[NAME] AS [FName], d.[DESIGNATION] AS [FText]  FROM HASFOCUSES AS f INNER JOIN DRAWING AS d ON f.DRA_ID = d.ID WHERE (f.OCGRPID = {0})", optionGroupId)))
		    {
			cmd.Connection.Open();
			using (System.Data.Common.DbDataReader reader = cmd.ExecuteReader())
			    {
				while (reader.Read())
				    {
					string path = ((string)reader["FPath"]).Replace('/', '\\') + "\\" + (string)reader["FName"];
					drawingInfos.Add(new DrawingInfo((string)reader["OrdId"], path, (string)reader["FText"]));
				    }
			    }
			cmd.Connection.Close();
		    }
		return drawingInfos;
	    }

	/// <summary>
	/// Variant that reads HASSECFOCUSES and filters by the article number instead of the option
	/// group.
	/// </summary>
	public static List<DrawingInfo> GetSecFocusesDrawingInfos(Valve valve, string[] accessories)
	    {
		var drawingInfos = new List<DrawingInfo>();
		List<string> validAccessories = ParseAccessories(string.Join(string.Empty, accessories));
		if (validAccessories.Count == 0)
		    {
			// no sectional drawings for accessories
			return drawingInfos;
		    }
		// query for the valve specific images
		string accesString = "'" + string.Join("', '", Array.ConvertAll(accessories, EscapeSql)) + "'";
		using (
			System.Data.Common.DbCommand cmd =
				Utils.CreateApplicationCommand(string.Format(
					@" SELECT f.[ORD_ID] AS [OrdId], f.MATERIAL, f.DRA_ID, d.[PATH] AS [FPath], d.[NAME] AS [FName], d.[DESIGNATION] AS [FText]  FROM HASSECFOCUSES AS f INNER JOIN DRAWING AS d ON f.DRA_ID = d.ID WHERE f.ORD_ID IN ({0}) AND (f.MATERIAL = '{1}')", accesString, EscapeSql(valve.ArticleNumber))))
		    {
			cmd.Connection.Open();
			using (System.Data.Common.DbDataReader reader = cmd.ExecuteReader())
			    {
				while (reader.Read())
				    {
					string path = ((string)reader["FPath"]).Replace('/', '\\') + "\\" + (string)reader["FName"];
					drawingInfos.Add(new DrawingInfo((string)reader["OrdId"], path, (string)reader["FText"]));
				    }
			    }
			cmd.Connection.Close();
		    }
		return drawingInfos;
	    }

	private static string EscapeSql(string value)
	    {
		// Doubling single quotes keeps a value containing ' inside its SQL string literal; null
		// passes through unchanged.
		return value == null ? null : value.Replace("'", "''");
	    }

	/// <summary>
	/// Returns tokens in the order they appear; an input with no match gives an empty list.
	/// </summary>
	private static List<string> ParseAccessories(string accessories)
	    {
		MatchCollection mc = AccessorieRegex.Matches(accessories);
		var result = new List<string>(mc.Count);
		foreach (Match match in mc)
		    {
			result.Add(match.Value);
		    }
		return result;
	    }

	private static Image GetImageBytes(string relativePath)
	    {
		if (string.IsNullOrEmpty(relativePath))
		    return null;
		// Leading separators are trimmed because Path.Combine would otherwise treat the relative
		// path as rooted and drop the drawings folder.
		string fullPath = Path.Combine(Utils.DrawingsFolderPath, relativePath.TrimStart('\\', '/'));
		fullPath = Path.GetFullPath(fullPath);
		if (File.Exists(fullPath))
		    {
			// Image.FromFile holds the file open until the image is disposed, which is why every
			// replaced image is disposed before its field is reassigned.
			Image pict = Image.FromFile(fullPath);
			return pict;
		    }

		return null;
	    }

	/// <summary>
	/// Replaces the cached image or images for one drawing type; the other types' caches are left
	/// as they are.
	/// </summary>
	public static void Load(Valve valve, DrawingType drawingType, string[] accessories, int connectionOptions)
	    {
		string articleNumber = valve.ArticleNumber;
		switch (drawingType)
		    {
#region Focuses

		case DrawingType.SectionalFocuses:
			if (SectionalFocuses != null)
			    {
				for (int i = 0; i < SectionalFocuses.Count; i++)
				    {
					SectionalFocuses[i].Dispose();
				    }
				// The old list is nulled after its images are disposed, so nothing keeps disposed
				// images if the reload below throws.
				_sectionalFocuses = null;
			    }
			// Focus loading uses the option-group lookup filtered by accessories; the article
			// number and bitmask are not used in this case.
			_sectionalFocusesInfo = GetFocusesDrawingInfos(valve, accessories);
			_sectionalFocuses = GetFocuses(_sectionalFocusesInfo);

			break;

#endregion Focuses

#region Drawings

		case DrawingType.Drawing:
			if (_drawing != null)
			    {
				_drawing.Dispose();
			    }
			// Assigns whatever GetDrawing returns, so the field becomes null when no matching
			// drawing or file exists.
			_drawing = GetDrawing(articleNumber, drawingType, accessories, connectionOptions);

			break;
		case DrawingType.DrawingWithNumbers:
			if (_drawingWithNumber != null)
			    {
				_drawingWithNumber.Dispose();
			    }
			_drawingWithNumber = GetDrawing(articleNumber, drawingType, accessories, connectionOptions);

			break;
		case DrawingType.SectionalDrawingWithNumbers:
			if (_sectionalDrawingWithNumber != null)
			    {
				_sectionalDrawingWithNumber.Dispose();
			    }
			_sectionalDrawingWithNumber = GetDrawing(articleNumber, drawingType, accessories, connectionOptions);

			break;

#endregion Drawings
		    }
	    }

	/// <summary>
	/// Reloads the focus list with every focus image of the valve's option group, without filtering
	/// by accessory.
	/// </summary>
	public static void LoadAllFocuses(Valve valve)
	    {
		if (SectionalFocuses != null)
		    {
			for (int i = 0; i < SectionalFocuses.Count; i++)
			    {
				SectionalFocuses[i].Dispose();
			    }
			_sectionalFocuses = null;
		    }
		_sectionalFocusesInfo = GetFocusesDrawingInfos(valve);
		_sectionalFocuses = GetFocuses(_sectionalFocusesInfo);
	    }

	public static void LoadAllDrawings(Valve valve)
	    {
		string[] valveAccessories = valve.Components.GetSelectedAccessories();
		// Two extra slots hold the raw inlet and outlet codes unparsed, unlike
		// GetAllValveAccessories; a missing connection leaves its slot null.
		int gsize = valveAccessories.Length + 2;
		var accessories = new string[gsize];
		valveAccessories.CopyTo(accessories, 0);
		if (valve.InletConnection != null)
		    accessories.SetValue(valve.InletConnection.CodeInlet, gsize - 2);
		if (valve.OutletConnection != null)
		    accessories.SetValue(valve.OutletConnection.CodeOutlet, gsize - 1);
		int connectionsOptions = GetConnectionsOptions(valve);
		// Loads every drawing type in turn, each disposing its own previous image.
		Load(valve, DrawingType.Drawing, accessories, connectionsOptions);
		Load(valve, DrawingType.DrawingWithNumbers, accessories, connectionsOptions);
		Load(valve, DrawingType.SectionalDrawingWithNumbers, accessories, connectionsOptions);
		Load(valve, DrawingType.SectionalFocuses, accessories, connectionsOptions);
	    }

	/// <summary>
	/// Builds the same accessory array as LoadAllDrawings but reloads only the requested type.
	/// </summary>
	public static void LoadDrawings(Valve valve, DrawingType drawingType)
	    {
		string[] valveAccessories = valve.Components.GetSelectedAccessories();
		int gsize = valveAccessories.Length + 2;
		var accessories = new string[gsize];
		valveAccessories.CopyTo(accessories, 0);
		if (valve.InletConnection != null)
		    accessories.SetValue(valve.InletConnection.CodeInlet, gsize - 2);
		if (valve.OutletConnection != null)
		    accessories.SetValue(valve.OutletConnection.CodeOutlet, gsize - 1);
		int connectionsOptions = GetConnectionsOptions(valve);
		switch (drawingType)
		    {
		case DrawingType.SectionalFocuses:
			Load(valve, DrawingType.SectionalFocuses, accessories, connectionsOptions);
			break;
		case DrawingType.Drawing:
			Load(valve, DrawingType.Drawing, accessories, connectionsOptions);
			break;
		case DrawingType.DrawingWithNumbers:
			Load(valve, DrawingType.DrawingWithNumbers, accessories, connectionsOptions);
			break;
		case DrawingType.SectionalDrawingWithNumbers:
			Load(valve, DrawingType.SectionalDrawingWithNumbers, accessories, connectionsOptions);
			break;
		    }
	    }

	/// <summary>
	/// Returns true when it actually loaded, false when the cached image for this valve and type
	/// was already present.
	/// </summary>
	public static bool LoadDrawingsIfNotLoadedYet(Valve valve, DrawingType drawingType)
	    {
		// A cached null image counts as not loaded, so a type with no matching drawing is queried
		// again on every call.
		bool mustLoad = true;
		// if this is true we have to (re-)load the drawing with the specified drawing-type
		if (valve == _lastLoadedValve)
		    {
			// valve is not changed since the last call to this method, check the specified drawing-type
			switch (drawingType)
			    {
			case DrawingType.SectionalFocuses:
				if (SectionalFocuses != null)
				    mustLoad = false;
				break;
			case DrawingType.Drawing:
				if (Drawing != null)
				    mustLoad = false;
				break;
			case DrawingType.DrawingWithNumbers:
				if (DrawingWithNumber != null)
				    mustLoad = false;
				break;
			case DrawingType.SectionalDrawingWithNumbers:
				if (SectionalDrawingWithNumber != null)
				    mustLoad = false;
				break;
			    }
		    }
		else
		    {
			// valve has changed, unload possibly loaded drawings
			UnLoadAllDrawings();
			// Recorded only after everything has been unloaded, so the cache never mixes images
			// from two valves.
			_lastLoadedValve = valve;
		    }

		if (mustLoad)
		    {
			// load the necessary drawing
			string[] valveAccessories = valve.Components.GetSelectedAccessories();
			int gsize = valveAccessories.Length + 2;
			var accessories = new string[gsize];
			valveAccessories.CopyTo(accessories, 0);
			if (valve.InletConnection != null)
			    accessories.SetValue(valve.InletConnection.CodeInlet, gsize - 2);
			if (valve.OutletConnection != null)
			    accessories.SetValue(valve.OutletConnection.CodeOutlet, gsize - 1);
			int connectionsOptions = GetConnectionsOptions(valve);
			switch (drawingType)
			    {
			case DrawingType.SectionalFocuses:
				Load(valve, DrawingType.SectionalFocuses, accessories, connectionsOptions);
				break;
			case DrawingType.Drawing:
				Load(valve, DrawingType.Drawing, accessories, connectionsOptions);
				break;
			case DrawingType.DrawingWithNumbers:
				Load(valve, DrawingType.DrawingWithNumbers, accessories, connectionsOptions);
				break;
			case DrawingType.SectionalDrawingWithNumbers:
				Load(valve, DrawingType.SectionalDrawingWithNumbers, accessories, connectionsOptions);
				break;
			    }
		    }

		// True also covers a load that found no image, because mustLoad is never reset after
		// loading.
		return mustLoad;
	    }

	/// <summary>
	/// Disposes and nulls each cached image so their files are released; _lastLoadedValve is kept.
	/// </summary>
	public static void UnLoadAllDrawings()
	    {
		if (SectionalFocuses != null)
		    {
			for (int i = 0; i < SectionalFocuses.Count; i++)
			    {
				SectionalFocuses[i].Dispose();
			    }
			_sectionalFocuses = null;
		    }
		if (Drawing != null)
		    {
			_drawing.Dispose();
			_drawing = null;
		    }
		if (DrawingWithNumber != null)
		    {
			_drawingWithNumber.Dispose();
			_drawingWithNumber = null;
		    }
		if (SectionalDrawingWithNumber != null)
		    {
			_sectionalDrawingWithNumber.Dispose();
			_sectionalDrawingWithNumber = null;
		    }
	    }

	/// <summary>
	/// Builds the bitmask compared against each drawing row: inlet bits 0x01 to 0x08, outlet bits
	/// 0x10 to 0x80; an inlet Flanged with an outlet CSThreaded gives 0x01 | 0x40 = 0x41.
	/// </summary>
	public static int GetConnectionsOptions(Valve valve)
	    {
		int options = 0;
		if (valve.InletConnection != null)
		    {
			if (valve.InletConnection.ConnectionType == ValveConnection.Flanged || valve.InletConnection.ConnectionType == ValveConnection.CSFlanged)
			    options |= 0x01; // 1
			if (valve.InletConnection.ConnectionType == ValveConnection.Threaded || valve.InletConnection.ConnectionType == ValveConnection.CSThreaded)
			    options |= 0x02; // 2
			if (valve.InletConnection.ConnectionType == ValveConnection.CSClamped)
			    options |= 0x04;
			if (valve.InletConnection.ConnectionType == ValveConnection.CSWelded)
			    options |= 0x08;
		    }
		if (valve.OutletConnection != null)
		    {
			if (valve.OutletConnection.ConnectionType == ValveConnection.Flanged || valve.OutletConnection.ConnectionType == ValveConnection.CSFlanged)
			    options |= 0x10;
			// The outlet places clamped at 0x20 and threaded at 0x40, the reverse of the inlet
			// order, in step with the column order of the drawing query.
			if (valve.OutletConnection.ConnectionType == ValveConnection.CSClamped)
			    options |= 0x20;
			if (valve.OutletConnection.ConnectionType == ValveConnection.Threaded || valve.OutletConnection.ConnectionType == ValveConnection.CSThreaded)
			    options |= 0x40;
			if (valve.OutletConnection.ConnectionType == ValveConnection.CSWelded)
			    options |= 0x80;
		    }

		// A valve without connections, or with connection types not listed here, yields 0, which
		// then matches only rows with all eight flags false.
		return options;
	    }
    }
}
