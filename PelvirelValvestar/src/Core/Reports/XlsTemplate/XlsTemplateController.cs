using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using Pelvirel.Valvestar.Core.DAL.Drawings;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.Reports.Utils;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Utility;
using Pelvirel.Valvestar.Core.Valves;
using static Pelvirel.Valvestar.Core.Valves.Components;
using xlsgen;

namespace Pelvirel.Valvestar.Core.Reports.XlsTemplate
{
    /// <summary>
    /// Provides functionality to generate xls report from xls template.
    /// </summary>
    public class XlsTemplateController
    {
        /// <summary>
        /// Represents a method that handles single cell token.
        /// </summary>
        private delegate void CellTokenHandler(TokenCellContext context);

        /// <summary>
        /// Provides pattern definition for a file path including an optionally bracketed integer
        /// at the end of the input preceeding an optional extension.
        /// </summary>
        private static readonly Regex _filePathRegex =
            new Regex(@"(?<fn>.*)(?:\-(?<num>\d+))+(?<ext>\.x\w+)?$", OptionsRx);

        /// <summary>
        /// Maintains a list of predefined handlers for handling the
        /// different cell tokens.
        /// </summary>
        private readonly SortedList<string, CellTokenHandler> _cellTokenHandlers = new SortedList<string, CellTokenHandler>(new InvariantAnyCaseStringComparer());

        /// <summary>
        /// Stores cached table with valve accessories.
        /// </summary>
        private readonly Dictionary<string, string[]> _valveAccesoriesCache = new Dictionary<string, string[]>();

        /// <summary>
        /// Stores cached table with focuses drawing info.
        /// </summary>
        private readonly Dictionary<string, List<DrawingInfo>> _valveFocusesInfoCache = new Dictionary<string, List<DrawingInfo>>();

        /// <summary>
        /// Stores cached table with sectional focuses drawing info.
        /// </summary>
        private readonly Dictionary<string, List<DrawingInfo>> _valveSecFocusesInfoCache = new Dictionary<string, List<DrawingInfo>>();

        /// <summary>
        /// Stores cached table with property infos for getting properties via reflection.
        /// </summary>
        private readonly SortedList<string, PropertyInfo> _propertyInfoCache = new SortedList<string, PropertyInfo>();

        /// <summary>
        /// Default cell token handler id.
        /// </summary>
        private const string DefaultHandlerId = "DefaultHandler";

        /// <summary>
        /// Static field for comparison of strings, e.g. StringComparison.InvariantCultureIgnoreCase.
        /// </summary>
        private const StringComparison _ic = StringComparison.InvariantCultureIgnoreCase;

        /// <summary>
        /// "Valve" token id.
        /// </summary>
        private const string ValveTokenId = "Valve";

        /// <summary>
        /// "Focuses" sub token id.
        /// </summary>
        private const string FocusesSubTokenId = "Focuses";

        /// <summary>
        /// "SectionalFocuses" sub token id.
        /// </summary>
        private const string SectionalFocusesSubTokenId = "SectionalFocuses";

        /// <summary>
        /// "Drawing" sub token id.
        /// </summary>
        private const string DrawingSubTokenId = "Drawing";

        /// <summary>
        /// "Opt text" sub token id.
        /// </summary>
        private const string OptTextSubTokenId = "OptText";

        /// <summary>
        /// "History" sub token id.
        /// </summary>
        private const string HistorySubTokenId = "History";

        /// <summary>
        /// "PartList" sub token id.
        /// </summary>
        private const string PartListSubTokenId = "PartList";

        /// <summary>
        /// "SparePart" sub token id.
        /// </summary>
        private const string SparePartSubTokenId = "SparePart";

        /// <summary>
        /// "PartList.PartNumberShortPL" sub token id.
        /// </summary>
        private const string PartsPartNumberShortPLSubTokenId = "PartNumberShortPL";

        /// <summary>
        /// "PartList.PartNumber" sub token id.
        /// </summary>
        private const string PartsPartNumberSubTokenId = "PartNumber";

        /// <summary>
        /// "PartList.PosNR" sub token id.
        /// </summary>
        private const string PartsPosNRSubTokenId = "PosNR";

        /// <summary>
        /// "ValveDrawing" sub token id.
        /// </summary>
        private const string ValveDrawingSubTokenId = "ValveDrawing";

        /// <summary>
        /// "ValveDrawingWithNumber" sub token id.
        /// </summary>
        private const string ValveDrawingWithNumberSubTokenId = "ValveDrawingWithNumber";

        /// <summary>
        /// "ValveSectionalDrawingWithNumber" sub token id.
        /// </summary>
        private const string ValveSectionalDrawingWithNumberSubTokenId = "ValveSectionalDrawingWithNumber";

        /// <summary>
        /// Field for RegexOptions used for template replace.
        /// </summary>
        /// <remarks>
        /// Areas that need to be modified if this field changes:
        /// CompileLookupData.cs already contains a copy of this field. These two fields should be exactly the same.
        /// </remarks>
        private const RegexOptions OptionsRx = RegexOptions.IgnoreCase
            | RegexOptions.ExplicitCapture | RegexOptions.Compiled | RegexOptions.Singleline | RegexOptions.CultureInvariant;

        /// <summary>
        /// Stores current parameters.
        /// </summary>
        private XlsTemplateReportParameters _parameters;

        /// <summary>
        /// Stores current report proxy data.
        /// </summary>
        private XlsTemplateReportProxy _proxyData;

        /// <summary>
        /// Initializes a new instance of the <see cref="XlsTemplateController"/> class
        /// and registers the cell token handlers.
        /// </summary>
        public XlsTemplateController()
        {
            // Keys have the form "first element.second element", as built in
            // ProcessTokenCellForValveToken. The three-part PartList keys are reached only through
            // ValvePartListCellTokenHandler.
            _cellTokenHandlers["Valve.History"] = HistorytCellTokenHandler;
            _cellTokenHandlers["Valve.PartList"] = ValvePartListCellTokenHandler;
            _cellTokenHandlers["Valve.PartList.PosNR"] = ValvePartListPosNRCellTokenHandler;
            _cellTokenHandlers["Valve.PartList.PartNumber"] = ValvePartListPartNumberCellTokenHandler;
            _cellTokenHandlers["Valve.PartList.PartNumberShortPL"] = ValvePartListShortPLCellTokenHandler;
            _cellTokenHandlers["Valve.ValveDrawing"] = ValveDrawingCellTokenHandler;
            _cellTokenHandlers["Valve.ValveDrawingWithNumber"] = ValveDrawingWithNumberCellTokenHandler;
            _cellTokenHandlers["Valve.Focuses"] = ValveFocusesCellTokenHandler;
            _cellTokenHandlers["Valve.SectionalFocuses"] = ValveSecFocusesCellTokenHandler;
            _cellTokenHandlers["Valve.ValveSectionalDrawingWithNumber"] = ValveSectionalDrawingWithNumberCellTokenHandler;
            _cellTokenHandlers["Valve.DefaultHandler"] = DefaultCellTokenHandler;
        }

        /// <summary>
        /// Starts xls engine instance.
        /// </summary>
        /// <returns>
        /// Xls engine instance.
        /// </returns>
        private static IXlsEngine Start()
        {
            return new xlsgen.XlsEngine();
        }

        #region Handlers methods

        /// <summary>
        /// Handles HistorytCellTokenHandler token.
        /// </summary>
        /// <param name="context">
        /// Context for token processing.
        /// </param>
        private void HistorytCellTokenHandler(TokenCellContext context)
        {
            // The history number in the template is 1-based and becomes a list index here. The
            // third element names the property read from that entry.
            int historyIndex = (context.Token.Elements[1].IndexValue ?? -1) - 1;
            string toHistoryValueName = context.Token.Elements[2].Text;

            // A missing number, or one outside the recorded history, leaves the token for the cleanup.
            if(historyIndex < 0 || historyIndex >= _proxyData.CurrentSizing.History.Count)
            {
                return;
            }

            string historyValue = GetPropertyValueFromInstance(_proxyData.CurrentSizing.History[historyIndex], toHistoryValueName);

            ReplaceTokenInCellWithValue(context, historyValue);
        }

        /// <summary>
        /// Handles ValvePartListCellTokenHandler token.
        /// </summary>
        /// <param name="context">
        /// Context for token processing.
        /// </param>
        private void ValvePartListCellTokenHandler(TokenCellContext context)
        {
            // Part-list tokens are dispatched again on three elements, e.g.
            // "Valve.PartList.PosNR". An unregistered third element leaves the token for the
            // cleanup.
            string descriptor = context.Token.Elements[0].Text + "." + context.Token.Elements[1].Text + "." + context.Token.Elements[2].Text;

            if(!_cellTokenHandlers.ContainsKey(descriptor))
            {
                return;
            }

            _cellTokenHandlers[descriptor](context);
        }

        /// <summary>
        /// Handles ValvePartListPosNRCellTokenHandler token.
        /// </summary>
        /// <param name="context">
        /// Context for token processing.
        /// </param>
        private void ValvePartListPosNRCellTokenHandler(TokenCellContext context)
        {
            // This number is matched against Part.Position rather than used as a list index, and
            // the first part with that position wins.
            int? posNR = context.Token.Elements[2].IndexValue;

            foreach(Part part in _proxyData.CurrentValve.Components.Parts)
            {
                if(part.Position == posNR)
                {
                    HandlePartProperty(context, part);

                    return;
                }
            }
        }

        /// <summary>
        /// Handles ValvePartListPartNumberCellTokenHandler token.
        /// </summary>
        /// <param name="context">
        /// Context for token processing.
        /// </param>
        private void ValvePartListPartNumberCellTokenHandler(TokenCellContext context)
        {
            // PartNumber counts parts 1-based in list order, so 1 is Parts[0]. Numbers out of
            // range leave the token for the cleanup.
            int index = context.Token.Elements[2].IndexValue ?? -1;

            if(0 < index && index <= _proxyData.CurrentValve.Components.Parts.Count)
            {
                HandlePartProperty(context, _proxyData.CurrentValve.Components.Parts[index - 1]);
            }
        }

        /// <summary>
        /// Handles ValvePartListShortPLCellTokenHandler token.
        /// </summary>
        /// <param name="context">
        /// Context for token processing.
        /// </param>
        private void ValvePartListShortPLCellTokenHandler(TokenCellContext context)
        {
            int index = 0;
            // Only parts flagged ShortPL are counted. With parts [x, y(ShortPL), z(ShortPL)],
            // number 2 selects z.
            int indexOfShortPL = context.Token.Elements[2].IndexValue ?? -1;

            foreach(Part part in _proxyData.CurrentValve.Components.Parts)
            {
                if(part.ShortPL)
                {
                    index++;

                    if(index == indexOfShortPL)
                    {
                        HandlePartProperty(context, part);

                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Handles Part property.
        /// </summary>
        /// <param name="context">
        /// Context for token processing.
        /// </param>
        /// <param name="part">
        /// Valve part.
        /// </param>
        private void HandlePartProperty(TokenCellContext context, Part part)
        {
            string partPropertyValue = string.Empty;

            // A SparePart token is always replaced with an empty string. Any other fourth element
            // is read as a Part property name.
            if(!SparePartSubTokenId.Equals(context.Token.Elements[3].Text, StringComparison.InvariantCultureIgnoreCase))
            {
                partPropertyValue = GetPropertyValueFromInstance(part, context.Token.Elements[3].Text);
            }

            ReplaceTokenInCellWithValue(context, partPropertyValue);
        }

        /// <summary>
        /// Handles ValveDrawingCellTokenHandler token.
        /// </summary>
        /// <param name="context">
        /// Context for token processing.
        /// </param>
        private void ValveDrawingCellTokenHandler(TokenCellContext context)
        {
            // The token text is blanked only when the picture was placed. Otherwise it remains,
            // and the cleanup erases it along with the placeholder.
            if(PutPicture(context, DrawingType.Drawing))
            {
                ReplaceTokenInCellWithValue(context, string.Empty);
            }
        }

        /// <summary>
        /// Handles ValveDrawingWithNumberCellTokenHandler token.
        /// </summary>
        /// <param name="context">
        /// Context for token processing.
        /// </param>
        private void ValveDrawingWithNumberCellTokenHandler(TokenCellContext context)
        {
            if(PutPicture(context, DrawingType.DrawingWithNumbers))
            {
                ReplaceTokenInCellWithValue(context, string.Empty);
            }
        }

        /// <summary>
        /// Handles ValveFocusesCellTokenHandler token.
        /// </summary>
        /// <param name="context">
        /// Context for token processing.
        /// </param>
        private void ValveFocusesCellTokenHandler(TokenCellContext context)
        {
            List<DrawingInfo> valveFocuses = GetFocusInfo();
            // Focus numbers in the template are 1-based. A missing number becomes -1 and then -2,
            // which the range check rejects.
            int index = context.Token.Elements[1].IndexValue ?? -1;

            index--; // make zero based

            // With no focus at this number, only an OptText token is blanked here. A Drawing token
            // is left for the cleanup, which also removes its placeholder picture.
            if(0 > index || index >= valveFocuses.Count)
            {
                if(!OptTextSubTokenId.Equals(context.Token.Elements[2].Text, StringComparison.InvariantCultureIgnoreCase))
                {
                    return;
                }

                // special case if OptText is no focus is available
                HackReplaceFocusesOptTextToken(context, string.Empty);

                return;
            }

            // The switch compares ordinally, so unlike the check above it needs the exact casing
            // "Drawing" or "OptText". Other sub-tokens are left for the cleanup.
            switch(context.Token.Elements[2].Text)
            {
                case DrawingSubTokenId:
                    // Focus paths are taken relative to the drawings folder. Leading separators
                    // are trimmed so Path.Combine does not treat them as rooted.
                    string path = valveFocuses[index].Path.TrimStart(new[] { '/', '\\' });
                    path = Path.GetFullPath(Path.Combine(Core.Utils.DrawingsFolderPath, path));

                    if(PutPicture(context, path))
                    {
                        ReplaceTokenInCellWithValue(context, string.Empty);
                    }

                    break;
                case OptTextSubTokenId:
                    string optText = valveFocuses[index].OptText;

                    HackReplaceFocusesOptTextToken(context, optText);

                    break;
            }
        }

        /// <summary>
        /// Handles ValveSecFocusesCellTokenHandler token.
        /// </summary>
        /// <param name="context">
        /// Context for token processing.
        /// </param>
        private void ValveSecFocusesCellTokenHandler(TokenCellContext context)
        {
            // Follows the same numbering, range and casing rules as ValveFocusesCellTokenHandler,
            // using the sectional focus list.
            List<DrawingInfo> valveSecFocuses = GetSecFocusInfo();
            int index = context.Token.Elements[1].IndexValue ?? -1;

            index--; // make zero based

            if(0 > index || index >= valveSecFocuses.Count)
            {
                if(!OptTextSubTokenId.Equals(context.Token.Elements[2].Text, StringComparison.InvariantCultureIgnoreCase))
                {
                    return;
                }

                // special case if OptText is no focus is available
                HackReplaceFocusesOptTextToken(context, string.Empty);

                return;
            }

            switch(context.Token.Elements[2].Text)
            {
                case DrawingSubTokenId:
                    string path = valveSecFocuses[index].Path.TrimStart(new[] { '/', '\\' });
                    path = Path.GetFullPath(Path.Combine(Core.Utils.DrawingsFolderPath, path));

                    if(PutPicture(context, path))
                    {
                        ReplaceTokenInCellWithValue(context, string.Empty);
                    }

                    break;
                case OptTextSubTokenId:
                    string optText = valveSecFocuses[index].OptText;

                    HackReplaceFocusesOptTextToken(context, optText);

                    break;
            }
        }

        /// <summary>
        /// Handles "Valve_SomeProperty_Name" token.
        /// </summary>
        /// <param name="context">
        /// Context for token processing.
        /// </param>
        private void DefaultCellTokenHandler(TokenCellContext context)
        {
            // Only "Valve" tokens are handled here. The second element is read as a proxy
            // property, and an unknown name writes an empty string, erasing the token.
            if(!ValveTokenId.Equals(context.Token.Elements[0].Text, StringComparison.InvariantCultureIgnoreCase))
            {
                return;
            }

            string value = GetPropertyValueFromInstance(_proxyData, context.Token.Elements[1].Text);

            ReplaceTokenInCellWithValue(context, value);
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Hack method to replace only one instance of doubled focuses opt text.
        /// </summary>
        /// <param name="context">
        /// Token context.
        /// </param>
        /// <param name="focusText">
        /// Text for replacing in token cell.
        /// </param>
        private static void HackReplaceFocusesOptTextToken(TokenCellContext context, string focusText)
        {
            ReplaceTokenInCellWithValue(context, focusText);
        }

        /// <summary>
        /// Get focus drawing info.
        /// </summary>
        /// <returns>
        /// Focus drawing information by current proxy valve.
        /// </returns>
        private List<DrawingInfo> GetFocusInfo()
        {
            List<DrawingInfo> markerInfo;

            // Drawing info is cached by article number for the life of this controller, so valves
            // sharing an article number reuse the first lookup.
            if(_valveFocusesInfoCache.ContainsKey(_proxyData.CurrentValve.ArticleNumber))
            {
                // process cached info
                markerInfo = _valveFocusesInfoCache[_proxyData.CurrentValve.ArticleNumber];

                return markerInfo;
            }

            // create new drawing marker info
            markerInfo = Drawings.GetFocusesDrawingInfos(_proxyData.CurrentValve, GetValveAccesories());

            // add to cached the valves focuses info
            lock(_valveFocusesInfoCache)
            {
                if(!_valveFocusesInfoCache.ContainsKey(_proxyData.CurrentValve.ArticleNumber))
                {
                    _valveFocusesInfoCache.Add(_proxyData.CurrentValve.ArticleNumber, markerInfo);
                }
            }

            return markerInfo;
        }

        /// <summary>
        /// Gets focus drawing info.
        /// </summary>
        /// <returns>
        /// Focus drawing information by current proxy valve.
        /// </returns>
        private List<DrawingInfo> GetSecFocusInfo()
        {
            List<DrawingInfo> markerInfo;

            if(_valveSecFocusesInfoCache.ContainsKey(_proxyData.CurrentValve.ArticleNumber))
            {
                // process cached info
                markerInfo = _valveSecFocusesInfoCache[_proxyData.CurrentValve.ArticleNumber];

                return markerInfo;
            }

            // create new drawing marker info
            markerInfo = Drawings.GetSecFocusesDrawingInfos(
                _proxyData.CurrentValve,
                GetValveAccesories());

            // add to cached the valves focuses info
            lock(_valveSecFocusesInfoCache)
            {
                if(!_valveSecFocusesInfoCache.ContainsKey(_proxyData.CurrentValve.ArticleNumber))
                {
                    _valveSecFocusesInfoCache.Add(_proxyData.CurrentValve.ArticleNumber, markerInfo);
                }
            }

            return markerInfo;
        }

        /// <summary>
        /// Gets valve accessories for as string array.
        /// </summary>
        /// <returns>
        /// Accessories for current valve.
        /// </returns>
        private string[] GetValveAccesories()
        {
            string[] accs;

            // Accessories are cached by article number as well; both focus lookups pass them to
            // Drawings.
            if(_valveAccesoriesCache.ContainsKey(_proxyData.CurrentValve.ArticleNumber))
            {
                // process cached info
                accs = _valveAccesoriesCache[_proxyData.CurrentValve.ArticleNumber];
            }
            else
            {
                // get valve accessories
                accs = Drawings.GetAllValveAccessories(_proxyData.CurrentValve);

                // add to cached the valves focuses info
                lock(_valveAccesoriesCache)
                {
                    if(!_valveAccesoriesCache.ContainsKey(_proxyData.CurrentValve.ArticleNumber))
                    {
                        _valveAccesoriesCache.Add(_proxyData.CurrentValve.ArticleNumber, accs);
                    }
                }
            }

            return accs;
        }

        /// <summary>
        /// Handles ValveSectionalDrawingWithNumberCellTokenHandler token.
        /// </summary>
        /// <param name="context">
        /// Context for token processing.
        /// </param>
        private void ValveSectionalDrawingWithNumberCellTokenHandler(TokenCellContext context)
        {
            if(PutPicture(context, DrawingType.SectionalDrawingWithNumbers))
            {
                ReplaceTokenInCellWithValue(context, string.Empty);
            }
        }

        /// <summary>
        /// Gets property by name from object instance using reflection.
        /// </summary>
        /// <param name="instance">
        /// Object instance.
        /// </param>
        /// <param name="propertyName">
        /// Property name.
        /// </param>
        /// <returns>
        /// Property value as string.
        /// </returns>
        private string GetPropertyValueFromInstance(object instance, string propertyName)
        {
            string result = string.Empty;

            if(instance != null && !string.IsNullOrEmpty(propertyName))
            {
                try
                {
                    Type type = instance.GetType();
                    string key = type.FullName + propertyName;
                    PropertyInfo pi;

                    if(_propertyInfoCache.ContainsKey(key))
                    {
                        pi = _propertyInfoCache[key];
                    }
                    else
                    {
                        // A null PropertyInfo is cached as well, so a missing name is looked up
                        // only once per type and spelling. The cache key keeps the exact spelling,
                        // while GetProperty itself ignores case.
                        pi = type.GetProperty(propertyName, BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Public);
                        lock(_propertyInfoCache)
                        {
                            if(!_propertyInfoCache.ContainsKey(key))
                            {
                                _propertyInfoCache[key] = pi;
                            }
                        }
                    }

                    if(pi != null)
                    {
                        // A failing getter is swallowed below and, like a null value, yields an
                        // empty string. Callers treat that as no value.
                        object value = pi.GetValue(instance, BindingFlags.Public, null, null, null);

                        if(value != null)
                        {
                            result = value.ToString();
                        }
                    }
                }
                catch(Exception)
                {
                }
            }

            return result;
        }

        /// <summary>
        /// Replaces all occurances of token with specified value.
        /// </summary>
        /// <param name="context">
        /// Context for token processing.
        /// </param>
        /// <param name="value">
        /// The value replacing token.
        /// </param>
        private static void ReplaceTokenInCellWithValue(TokenCellContext context, string value)
        {
            // Reads the cell's current text rather than the parsed original, so replacements
            // already made in the same cell by earlier tokens are kept.
            string cellText = context.Worksheet.Label[context.CellData.RowIndex, context.CellData.ColIndex];

            // Every occurrence of the token in the cell is replaced, not only the first.
            cellText = Regex.Replace(cellText, context.Token.TokenTextEscaped, value);

            // The style captured when the template was parsed is applied before writing, so the
            // rewritten cell keeps that formatting.
            context.CellData.Style.Apply();
            context.Worksheet.Label[context.CellData.RowIndex, context.CellData.ColIndex] = cellText;
        }

        /// <summary>
        /// Gets the shape corresponding with the cell context.
        /// </summary>
        /// <param name="context">
        /// Context for token processing.
        /// </param>
        /// <returns>
        /// The corresponding shape or null.
        /// </returns>
        private static IXlsShape GetShapeForCell(TokenCellContext context)
        {
            IXlsShapes shapes = context.Worksheet.Shapes;

            for(int i = 1; i <= shapes.Count; i++)
            {
                IXlsShape shape = shapes[i];

                // Shapes are 1-based. The first picture whose top-left anchor is this token's cell
                // is taken as the placeholder.
                if(context.CellData.ColIndex == shape.LeftColumn && context.CellData.RowIndex == shape.TopCell && shape.Type == (int)enumShapeType.stPicture)
                {
                    return shape;
                }
            }

            return null;
        }

        /// <summary>
        /// Puts picture into worksheet.
        /// </summary>
        /// <param name="context">
        /// Context for token processing.
        /// </param>
        /// <param name="drawingType">
        /// Type of drawing to put.
        /// </param>
        /// <returns>
        /// True if OK and false if error occurs.
        /// </returns>
        private bool PutPicture(TokenCellContext context, DrawingType drawingType)
        {
            IXlsShape shape = GetShapeForCell(context);

            if(shape == null)
            {
                return false;
            }

            // A valve without a drawing path ends up pointing at the drawings folder itself.
            // File.Exists rejects that, so the token and placeholder stay for the cleanup.
            string path = Drawings.GetDrawingPath(_proxyData.CurrentValve, drawingType) ?? string.Empty;
            // Leading separators are trimmed because Path.Combine returns a rooted second path
            // unchanged, which would drop the drawings folder.
            path = path.TrimStart(new[] { '/', '\\' });

            path = Path.GetFullPath(Path.Combine(Core.Utils.DrawingsFolderPath, path));
            if(!PutPicture(context, shape, path))
            {
                return false;
            }

            // The placeholder is deleted only after the new picture is in place. On failure it
            // stays, and the cleanup removes it with the token.
            shape.Delete();

            return true;
        }

        /// <summary>
        /// Puts from some path picture in the worksheet with corresponding shape.
        /// </summary>
        /// <param name="context">
        /// Context for token processing.
        /// </param>
        /// <param name="fullPath">
        /// Path of the image file.
        /// </param>
        /// <returns>
        /// True if OK and false if error occurs.
        /// </returns>
        private static bool PutPicture(TokenCellContext context, string fullPath)
        {
            IXlsShape shape = GetShapeForCell(context);

            if(shape == null)
            {
                return false;
            }

            if(!PutPicture(context, shape, fullPath))
            {
                return false;
            }

            shape.Delete();

            return true;
        }

        /// <summary>
        /// Puts from form some path picture in the worksheet with corresponding shape.
        /// </summary>
        /// <param name="context">
        /// Context for token processing.
        /// </param>
        /// <param name="shape">
        /// Shape to fit.
        /// </param>
        /// <param name="fullPath">
        /// Path of the image file.
        /// </param>
        /// <returns>
        /// True if OK and false if error occurs.
        /// </returns>
        private static bool PutPicture(TokenCellContext context, IXlsShape shape, string fullPath)
        {
            // A missing drawing file leaves both the placeholder and the token untouched.
            if(!File.Exists(fullPath))
            {
                return false;
            }

            /* Work around bug in xlsgen for metafiles --
             * Extract metafile and draw it while preserving aspect ratio.
             * Draw work variable serves a secondary objective of upping
             * the resolution of the metafile in exchange for a bitmap.
             * It turns out we can do this with IXlsShape object too but
             * Extraction and reload serves the additional purpose of Garbage Collection.
             */
            string path = shape.ExtractToFile();
            // The placeholder image is extracted only for its pixel size; its content is never
            // drawn.
            using(Bitmap original = new Bitmap(path))
            {
                using(Bitmap drawing = new Bitmap(fullPath))
                {
                    // The drawing is scaled to fit the placeholder with its aspect ratio kept, and
                    // centred on the other axis. For example, a 400×200 placeholder (ratio 0.5)
                    // and a 300×300 drawing (ratio 1.0) give a 200×200 drawing at x = 100, y = 0.
                    int xpos = 0, ypos = 0;
                    int drawWidth, drawHeight;
                    double origAspect = 1.0 * original.Height / original.Width;
                    double drawAspect = 1.0 * drawing.Height / drawing.Width;

                    if(drawAspect > origAspect)
                    {
                        drawHeight = original.Height;
                        drawWidth = (int)Math.Round(drawHeight / drawAspect);
                        xpos = (original.Width - drawWidth) / 2;
                    }
                    else
                    {
                        drawWidth = original.Width;
                        drawHeight = (int)Math.Round(drawWidth * drawAspect);
                        ypos = (original.Height - drawHeight) / 2;
                    }

                    if(xpos < 0)
                    {
                        xpos = 0;
                    }
                    if(ypos < 0)
                    {
                        ypos = 0;
                    }

                    // The canvas has the placeholder's pixel size and starts transparent, so the
                    // area outside the fitted drawing stays empty.
                    using(Bitmap work = new Bitmap(original.Width, original.Height))
                    {
                        using(Graphics graph = Graphics.FromImage(work))
                        {
                            // Note: this method disposes of the drawing but I expect that to be okay
                            // at this point and the using() will dispose again.
                            using(Image sharp = ReportUtils.SharpSectDrawing(drawing, drawWidth, drawHeight))
                            {
                                graph.DrawImage(sharp, xpos, ypos, drawWidth, drawHeight);
                                graph.Flush();
                            }

                            byte[] imageArray = ImageUtil.ConvertToByteArray(work);

                            // The canvas goes in as PNG at the placeholder's anchor cells and
                            // offsets, so it covers the area the placeholder held.
                            context.Worksheet.NewPictureInMemory(
                                imageArray, enumPictureType.stPng,
                                shape.TopCell, shape.LeftColumn, shape.BottomCell - 1, shape.RightColumn - 1,
                                shape.TopOffset, shape.LeftOffset, -shape.BottomOffset, -shape.RightOffset);
                        }
                    }
                }
            }

            // The extracted file is removed only after both bitmaps are disposed. A failed delete
            // is ignored and does not fail the insertion.
            if(File.Exists(path))
            {
                try
                {
                    File.Delete(path);
                }
                catch(Exception)
                {
                    // For garbage collect reason we cannot delete the file
                    // immediately when TmpRunnerFiles process not terminated.
                }
            }

            return true;
        }

        #endregion

        #region Template parsing methods

        /// <summary>
        /// Generates xls file report.
        /// </summary>
        /// <param name="parameters">
        /// Parameters for the report.
        /// </param>
        public void GenerateXlsFileReport(XlsTemplateReportParameters parameters)
        {
            _parameters = parameters;

            // Without a template nothing is produced, and XlsResultFilePath is left unchanged.
            if(!File.Exists(_parameters.XlsTemplateFilePath))
            {
                return;
            }

            // set current thread ui culture and current culture for csv export
            // additional check for thread ui culture compatibility
            Initialize();

            string tempFileName = Path.GetTempFileName() + Path.GetRandomFileName() + ".xls";

            IXlsEngine xlsEngine = null;
            IXlsWorkbook workbook = null;
            bool failed = false;

            try
            {
                xlsEngine = Start();
                // xlsgen reads the template and writes its output to tempFileName. The final name
                // is chosen later by SafeMoveFile.
                workbook = xlsEngine.Open(_parameters.XlsTemplateFilePath, tempFileName);

                if(workbook.WorksheetCount > 0)
                {
                    workbook.IgnoreErrorNumberAsText = 1;
                    workbook.StyleOption = enumStyleOption.stStaggered;
                    workbook.ExcelTargetVersion = enumExcelTargetVersion.stExcel97To200X;
                    workbook.FormulaLanguage = enumFormulaLanguage.stEnglish;
                    workbook.FixExcelLocale();

                    // Worksheet indexes are 1-based, and the first sheet is the template master.
                    IXlsWorksheet wks = workbook.WorksheetByIndex[1];
                    List<TokenCellData> tokenCells = ParseWorksheetForTokens(wks);

                    // The proxy is built after Initialize, from the same parameters whose sizings
                    // may have just been recalculated.
                    _proxyData = new XlsTemplateReportProxy(parameters);
                    // The 99 caps the generated sheets; see the loop in CoreReport.
                    CoreReport(workbook, tokenCells, 99);
                    // The master still holds the unfilled template. It is deleted only when copies
                    // exist, since deleting the only sheet would leave the workbook without one.
                    if(workbook.WorksheetCount > 1) // duplicate the thing above for each valve
                    {
                        wks.Delete(); // for the retarded Microsoft Excel
                    }
                }
            }
            catch(Exception)
            {
                failed = true;
            }
            finally
            {
                // The workbook is closed and its COM objects released before the move, so xlsgen
                // no longer holds the temporary file when it is copied.
                if(workbook != null)
                {
                    try
                    {
                        workbook.Close();
                    }
                    catch(Exception)
                    {
                    }
                    finally
                    {
                        if(Marshal.IsComObject(workbook))
                            Marshal.FinalReleaseComObject(workbook);
                        workbook = null;
                    }
                }

                if(xlsEngine != null)
                {
                    if(Marshal.IsComObject(xlsEngine))
                        Marshal.FinalReleaseComObject(xlsEngine);
                    xlsEngine = null;
                }

                // A workbook that failed to open or fill is not moved into place. Then, as when
                // nothing was written and SafeMoveFile returns an empty string, XlsResultFilePath
                // becomes empty.
                _parameters.XlsResultFilePath = failed ? string.Empty : SafeMoveFile(tempFileName, _parameters.XlsResultFilePath);
            }
        }

        /// <summary>
        /// Moves a file renaming it if it is locked by another process.
        /// </summary>
        /// <param name="sourceFilePath">
        /// Path of source file.
        /// </param>
        /// <param name="destinationFilePath">
        /// Path of destination file. The name may change.
        /// </param>
        /// <returns>
        /// The destination file path actually used.
        /// </returns>
        private static string SafeMoveFile(string sourceFilePath, string destinationFilePath)
        {
            string dest = destinationFilePath;

            // A missing source means no report was written, and the empty result is stored as the
            // result path.
            if(!File.Exists(sourceFilePath))
            {
                return string.Empty;
            }

            while(true)
            {
                try
                {
                    // Copying with overwrite fails on a locked target. The catch then picks a new
                    // name and tries again, so the loop ends only once a copy succeeds.
                    File.Copy(sourceFilePath, dest, true);
                }
                catch(Exception)
                {
                    string noextension;
                    string ext;
                    int num;
                    // For example, "report.xls" has no "-number" part, so the else branch yields
                    // "report-1.xls". If that fails too, the regex splits it into "report", "1"
                    // and ".xls", and the next try is "report-2.xls". Extensions not starting with
                    // ".x" never match, so "a-1.csv" becomes "a-1-1.csv".
                    Match m = _filePathRegex.Match(dest);
                    if(m.Success)
                    {
                        noextension = m.Groups["fn"].Value;
                        ext = m.Groups["ext"].Value;
                        if(!Int32.TryParse(m.Groups["num"].Value, NumberStyles.Any, CultureInfo.InvariantCulture, out num))
                        {
                            num = 0;
                        }
                        num++;
                    }
                    else
                    {
                        noextension = Path.Combine(Path.GetDirectoryName(dest), Path.GetFileNameWithoutExtension(dest));
                        ext = Path.GetExtension(dest);
                        num = 1;
                    }
                    dest = string.Format("{0}-{1}{2}", noextension, num, ext);
                    continue;
                }
                break;
            }
            try
            {
                // The source is deleted only after a copy has succeeded. A failed delete leaves
                // the temporary file, but the name used is still returned.
                File.Delete(sourceFilePath);
            }
            catch
            {
            }

            return dest;
        }

        /// <summary>
        /// Sets current thread to specified LCID and
        /// re-calculate specified Units.
        /// </summary>
        private void Initialize()
        {
            CultureInfo ci = new CultureInfo(_parameters.Lcid);
            ci.NumberFormat.NumberDecimalSeparator = Profile.CurrentProfile.Options.NumberFormat.NumberDecimalSeparator;
            ci.NumberFormat.NumberGroupSeparator = Profile.CurrentProfile.Options.NumberFormat.NumberGroupSeparator;

            // Both cultures are set on the calling thread. Every value.ToString() in
            // GetPropertyValueFromInstance therefore formats numbers with the profile's decimal
            // and group separators.
            Thread.CurrentThread.CurrentCulture = ci;
            Thread.CurrentThread.CurrentUICulture = ci;

            // This changes the project's sizings in place: units are reset, the number format is
            // set and the sizing is recalculated, in that order.
            if(_parameters.IsResetUnits)
            {
                // recalculate with specified units
                foreach(Sizing sizing in _parameters.Project.Sizings)
                {
                    sizing.ResetUnits(_parameters.SelectedUnitsInfo);
                    sizing.SetNumberFormat(_parameters.SelectedUnitsInfo);
                    sizing.Recalculate();
                }
            }
        }

        /// <summary>
        /// Procceses report.
        /// </summary>
        /// <param name="workbook">
        /// Workbook.
        /// </param>
        /// <param name="tokenCells">
        /// Token cells.
        /// </param>
        /// <param name="maxWorksheetCount">
        /// maximum worksheet count.
        /// </param>
        private void CoreReport(IXlsWorkbook workbook, ICollection<TokenCellData> tokenCells, int maxWorksheetCount)
        {
            // Without a sheet or a valve list nothing is filled, not even the globals.
            if(workbook.WorksheetCount < 1 || _parameters == null || _parameters.Valves == null)
            {
                return;
            }

            IXlsWorksheet masterXlsWorksheet = workbook.WorksheetByIndex[1];

            // Globals are filled into the master before any copy is made, so every duplicated
            // sheet inherits them. Tokens resolved here are also removed from tokenCells, so the
            // per-valve pass and the cleanup skip them.
            ProcessWorksheetForGlobals(masterXlsWorksheet, tokenCells);

            List<int> valveTokenIndexes = FindValveTokenIndexes(tokenCells);

            // TotalPages stays zero when the template has no numbered Valve tokens.
            _proxyData.CurrentPageNo = 0;
            _proxyData.TotalPages = 0;
            if(valveTokenIndexes.Count > 0)
            {
                // Pages are the number of valves divided by the slots on one sheet, rounded up.
                // For example, 7 valves and 3 slots give 2 remainder 1, so 3 pages.
                _proxyData.TotalPages = Math.DivRem(_parameters.Valves.Length, valveTokenIndexes.Count, out int remainder);

                if(remainder > 0)
                {
                    _proxyData.TotalPages += 1;
                }
            }

            int valveNo = 0;
            // The post-decrement keeps the loop going while the count before the decrement exceeds
            // one. The 99 passed in therefore allows at most 98 generated sheets besides the
            // master.
            while(valveNo < _parameters.Valves.Length && maxWorksheetCount-- > 1)
            {
                IXlsWorksheet newWorksheet = workbook.AddWorksheet(workbook.WorksheetCount.ToString(CultureInfo.InvariantCulture));
                newWorksheet.DuplicateFrom(masterXlsWorksheet);
                // Incremented before the valves are filled, so the first generated sheet reads as
                // page 1.
                _proxyData.CurrentPageNo += 1;

                for(int i = 0; i < valveTokenIndexes.Count; i++)
                {
                    // Valves are matched to a slot's position in valveTokenIndexes, not to its
                    // number. The i-th index, in first-seen order, gets valve valveNo + i. With
                    // indexes seen as [2, 1] and valves A, B, C, the first sheet puts A in the
                    // Valve2 tokens and B in the Valve1 tokens. The second sheet puts C in Valve2
                    // and leaves the Valve1 tokens for the cleanup.
                    int index = valveNo + i;
                    if(index >= _parameters.Valves.Length)
                    {
                        break; // for loop
                    }

                    Valve valve = _parameters.Valves[index];
                    ProcessWorksheetForValveToken(newWorksheet, tokenCells, valveTokenIndexes[i], valve);
                    // A full collection that also waits for finalizers runs after each valve.
                    // Objects left over from filling one valve are thereby collected and finalized
                    // before the next valve is filled.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }

                // Any token text still left in the copy is erased here, together with any
                // placeholder picture anchored at that cell. This covers slots without a valve and
                // values that were not found.
                CleanWorksheetForUnusedTokens(newWorksheet, tokenCells);
                valveNo += valveTokenIndexes.Count > 0 ? valveTokenIndexes.Count : _parameters.Valves.Length;
            }
        }

        /// <summary>
        /// Processes specified worksheet for tokens that doesn't require indexes (VALVE_x_XXX, Part_x_XXX, Parts_XXX, History_XXX).
        /// </summary>
        /// <param name="wks">
        /// Worksheet.
        /// </param>
        /// <param name="tokenCells">
        /// Token cells.
        /// </param>
        private void ProcessWorksheetForGlobals(IXlsWorksheet wks, ICollection<TokenCellData> tokenCells)
        {
            List<TokenCellData> usedTokenCells = new List<TokenCellData>();

            foreach(TokenCellData tokenCell in tokenCells)
            {
                string cellText = wks.Label[tokenCell.RowIndex, tokenCell.ColIndex];
                List<Token> usedTokens = new List<Token>();

                foreach(Token token in tokenCell.Tokens)
                {
                    // Valve tokens and any numbered token are left for the per-valve pass, which
                    // fills them on each copy.
                    if(ValveTokenId.Equals(token.Elements[0].Text, StringComparison.InvariantCultureIgnoreCase))
                    {
                        continue;
                    }

                    if(token.Elements[0].IndexValue.HasValue)
                    {
                        continue;
                    }

                    // A token whose proxy property is missing or empty stays in the cell. It is
                    // erased by the cleanup on each generated sheet, not here.
                    string value = GetPropertyValueFromInstance(_proxyData, token.Elements[0].Text);

                    if(string.IsNullOrEmpty(value))
                    {
                        continue;
                    }

                    usedTokens.Add(token);
                    cellText = Regex.Replace(cellText, token.TokenTextEscaped, value);
                }

                if(usedTokens.Count > 0)
                {
                    tokenCell.Style.Apply();
                    wks.Label[tokenCell.RowIndex, tokenCell.ColIndex] = cellText;

                    // Removal waits until the loop over tokenCell.Tokens has ended, because that
                    // collection is being enumerated there.
                    foreach(Token token in usedTokens)
                    {
                        tokenCell.Tokens.Remove(token);
                    }

                    usedTokens.Clear();

                    if(tokenCell.Tokens.Count < 1)
                    {
                        usedTokenCells.Add(tokenCell);
                    }
                }
            }

            // Cells are removed only after the scan, since tokenCells is being enumerated above.
            foreach(TokenCellData usedTokenCell in usedTokenCells)
            {
                tokenCells.Remove(usedTokenCell);
            }
        }

        /// <summary>
        /// Processes for specified valve tokens -
        ///     "VALVE_x_XXX" - text tag
        ///     "VALVE_x_Drawing" - picture tag
        ///     "VALVE_x_DrawingWithNumber" - picture tag
        ///     "VALVE_x_Focuses" - picture token
        ///     "VALVE_x_OptTextFocuses" - text token
        ///     "VALVE_x_SectionalDrawingWithNumber" - picture token
        ///     "VALVE_x_SectionalFocuses" - picture token
        ///     "VALVE_x_OptTextSectionalFocuses" - text token
        ///     "PART_i_XXX" - text tag
        ///     "PART_i_PartNumberShortPL_j" - text tag
        ///     "PART_i_PartNumber_j - text tag
        ///     "PART_i_SparePart_j - text tag
        ///     "PART_i_PosNR_j - text tag
        ///     "PARTS_XXX" - collection of text tags
        ///     "HISTORY_i_XXX" - collection of text tags
        /// for specified worksheet.
        /// </summary>
        /// <param name="wks">
        /// Worksheet.
        /// </param>
        /// <param name="valveTokenIndex">
        /// Indexes of tokens and valves.
        /// </param>
        /// <param name="tokenCells">
        /// Token cells.
        /// </param>
        /// <param name="valve">
        /// Valve.
        /// </param>
        private void ProcessWorksheetForValveToken(IXlsWorksheet wks, IEnumerable<TokenCellData> tokenCells, int valveTokenIndex, Valve valve)
        {
            // Switches the proxy's current valve before any handler runs. The handlers and the
            // drawing caches all read _proxyData.CurrentValve.
            _proxyData.Initialize(valve);

            foreach(TokenCellData tokenCell in tokenCells)
            {
                foreach(Token token in tokenCell.Tokens)
                {
                    // Only tokens whose first element carries this slot's number are filled.
                    // Tokens stay in tokenCells afterwards, because the same template cells are
                    // filled again on the next sheet.
                    if(token.Elements[0].IndexValue != valveTokenIndex)
                    {
                        continue;
                    }

                    ProcessTokenCellForValveToken(wks, tokenCell, token);
                }
            }
        }

        /// <summary>
        /// Processes for specified valve tokens -
        ///     "VALVE_x_XXX" - text tag
        ///     "VALVE_x_Drawing" - picture tag
        ///     "VALVE_x_DrawingWithNumber" - picture tag
        ///     "VALVE_x_SectionalDrawingWithNumber" - picture token
        ///     "VALVE_x_Focuses" - picture token
        ///     "VALVE_x_OptTextFocuses" - text token
        ///     "VALVE_x_SectionalFocuses" - picture token
        ///     "VALVE_x_OptTextSectionalFocuses" - text token
        ///     "PART_i_XXX" - text tag
        ///     "PART_i_PartNumberShortPL_j" - text tag
        ///     "PART_i_PartNumber_j - text tag
        ///     "PART_i_SparePart_j - text tag
        ///     "PART_i_PosNR_j - text tag
        ///     "PARTS_XXX" - collection of text tags
        ///     "HISTORY_i_XXX" - collection of text tags
        /// for specified worksheet.
        /// </summary>
        /// <param name="wks">
        /// Worksheet.
        /// </param>
        /// <param name="data">
        /// Token cell data.
        /// </param>
        /// <param name="token">
        /// Token for processing.
        /// </param>
        private void ProcessTokenCellForValveToken(IXlsWorksheet wks, TokenCellData data, Token token)
        {
            CellTokenHandler handler = null;

            // Handlers are looked up by the first two elements, e.g. "Valve.History". A pair
            // without a handler falls back to "<first>.DefaultHandler". If that is not registered
            // either, the token is left for the cleanup.
            string key = string.Format("{0}.{1}", token.Elements[0].Text, token.Elements[1].Text);

            if(_cellTokenHandlers.ContainsKey(key))
            {
                handler = _cellTokenHandlers[key];
            }

            key = string.Format("{0}.{1}", token.Elements[0].Text, DefaultHandlerId);
            if(handler == null && _cellTokenHandlers.ContainsKey(key))
            {
                handler = _cellTokenHandlers[key];
            }

            if(handler != null)
            {
                handler(new TokenCellContext(wks, data, token));
            }
        }

        /// <summary>
        /// Cleans xls worksheet from unused tokens.
        /// </summary>
        /// <param name="wks">
        /// Worksheet.
        /// </param>
        /// <param name="tokenCells">
        /// Token cells.
        /// </param>
        private static void CleanWorksheetForUnusedTokens(IXlsWorksheet wks, IEnumerable<TokenCellData> tokenCells)
        {
            foreach(TokenCellData tokenCell in tokenCells)
            {
                string cellText = wks.Label[tokenCell.RowIndex, tokenCell.ColIndex];
                bool isReplaced = false;

                foreach(Token token in tokenCell.Tokens)
                {
                    // The check is against the current cell text, so tokens a handler already
                    // replaced are skipped and their cells are not rewritten.
                    if(cellText.Contains(token.TokenText))
                    {
                        isReplaced = true;
                        cellText = Regex.Replace(cellText, token.TokenTextEscaped, string.Empty);

                        IXlsShapes shapes = wks.Shapes;
                        for(int i = 1; i <= shapes.Count; i++)
                        {
                            IXlsShape shape = shapes[i];

                            // A placeholder picture anchored at the top-left of a token cell is
                            // removed with the token, so an unused picture slot leaves no empty
                            // frame.
                            if(shape.Type == (int)enumShapeType.stPicture && tokenCell.ColIndex == shape.LeftColumn && tokenCell.RowIndex == shape.TopCell)
                            {
                                shape.Delete();
                            }
                        }
                    }
                }

                if(isReplaced)
                {
                    tokenCell.Style.Apply();
                    wks.Label[tokenCell.RowIndex, tokenCell.ColIndex] = cellText;
                }
            }
        }

        /// <summary>
        /// Finds all "Valve_" token indexes.
        /// </summary>
        /// <param name="tokenCells">
        /// Token cells.
        /// </param>
        /// <returns>
        /// All indexes of "VALVE_x_XXX"
        /// </returns>
        private static List<int> FindValveTokenIndexes(IEnumerable<TokenCellData> tokenCells)
        {
            List<int> valveTokenIndex = new List<int>();

            foreach(TokenCellData tokenCell in tokenCells)
            {
                foreach(Token token in tokenCell.Tokens)
                {
                    int? tokenIndex = token.Elements[0].IndexValue;

                    // Only "Valve" tokens with a number count. Each number is kept once, in the
                    // order first met, and that order sets the slot each valve fills.
                    if(tokenIndex.HasValue
                       && ValveTokenId.Equals(token.Elements[0].Text, StringComparison.InvariantCultureIgnoreCase)
                       && !valveTokenIndex.Contains(tokenIndex.Value))
                    {
                        valveTokenIndex.Add(tokenIndex.Value);
                    }
                }
            }

            return valveTokenIndex;
        }

        /// <summary>
        /// Parses whole specified worksheet for tokens.
        /// </summary>
        /// <param name="worksheet">
        /// worksheet to parse.
        /// </param>
        /// <returns>
        /// Collection of token cells.
        /// </returns>
        private static List<TokenCellData> ParseWorksheetForTokens(IXlsWorksheet worksheet)
        {
            // Rows and columns are 1-based. The bounds below are clamped to at least 1, so an
            // empty sheet still reads cell (1,1) rather than index 0.
            int firstCol = worksheet.Dimensions.FirstColumn;
            int lastCol = worksheet.Dimensions.LastColumn;
            int firstRow = worksheet.Dimensions.FirstRow;
            int lastRow = worksheet.Dimensions.LastRow;

            // some implementation dependand peculiarities
            firstCol = firstCol < 1 ? 1 : firstCol;
            lastCol = lastCol < 1 ? 1 : lastCol;
            firstRow = firstRow < 1 ? 1 : firstRow;
            lastRow = lastRow < 1 ? 1 : lastRow;

            List<TokenCellData> tokenCells = new List<TokenCellData>();
            // The scan runs column by column, then down the rows. That order decides which valve
            // number is met first, and so which valve fills it.
            for(int colIndex = firstCol; colIndex <= lastCol; colIndex++)
            {
                for(int rowIndex = firstRow; rowIndex <= lastRow; rowIndex++)
                {
                    string cellText = worksheet.Label[rowIndex, colIndex];
                    List<Token> parsedTokens = Token.ParseAll(cellText);

                    if(parsedTokens.Count != 0)
                    {
                        IXlsStyle cellStyle = worksheet.get_StyleComposedFromLocation(rowIndex, colIndex);
                        // The style is duplicated so each cell keeps its own copy, applied again
                        // whenever that cell is rewritten on a generated sheet.
                        cellStyle = cellStyle.Duplicate();

                        tokenCells.Add(new TokenCellData(rowIndex, colIndex, cellText, cellStyle, parsedTokens));
                    }
                }
            }

            return tokenCells;
        }

        #endregion
    }
}
