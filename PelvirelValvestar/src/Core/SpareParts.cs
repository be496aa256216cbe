/*
 * Reads a valve's spare parts from the application database and narrows them to at most one part
 * per position number. The choice uses the valve's selected option codes (accessories),
 * part-number patterns, part sizes and the steel-bellows flag. GetSpareParts finds a product id
 * when the valve has none, runs one of two queries in the current UI language, and passes the rows
 * to FilterSpareParts. FilterSpareParts groups the rows by PosNo with SelectSpareParts and then
 * tries a chain of rules for each position. Every rule adds through AddValidPart, which refuses a
 * second part for a PosNo already chosen, so the first rule that succeeds for a position wins. A
 * part's option-code string is parsed into sorted AND groups separated by '/', and
 * IsSparePartCorrect compares those groups with the valve's selected codes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Data.Common;
using System.Globalization;
using System.Threading;
using RegexOptions = System.Text.RegularExpressions.RegexOptions;
using Regex = System.Text.RegularExpressions.Regex;
using Match = System.Text.RegularExpressions.Match;
using Pelvirel.Valvestar.Core.Valves;

namespace Pelvirel.Valvestar.Core
{
    /// <summary>
    /// Every member is static. The only shared state is the regular expressions below, which are
    /// built once and only read afterwards.
    /// </summary>
    public static class SpareParts
    {

        /// <summary>
        /// Options for the two fixed part-number patterns used by the combined part-number and
        /// lowest-number rule of position 7.
        /// </summary>
        const RegexOptions OpCodeRxOptions = RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant;
        /// <summary>
        /// Matches a part number whose middle block has 3 as its third digit, e.g. "244.1230.5678".
        /// The dots are unescaped, so any character may stand in their place. The pattern is not
        /// anchored, so it can match inside a longer string.
        /// </summary>
        private static readonly Regex OpCode3Rx = new Regex(@"\d{3}.\d{2}3\d.\d{4}", OpCodeRxOptions);
        /// <summary>
        /// Same shape with 4 as the third digit of the middle block, e.g. "244.1240.5678". It is
        /// paired with OpCode3Rx as the pattern used when L44 is selected.
        /// </summary>
        private static readonly Regex OpCode4Rx = new Regex(@"\d{3}.\d{2}4\d.\d{4}", OpCodeRxOptions);

        /// <summary>
        /// ExplicitCapture stops unnamed groups from capturing, so only the named groups a, b and c
        /// of InternalGroupRegex are captured.
        /// </summary>
        const RegexOptions OptionsRx = RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture | RegexOptions.Compiled | RegexOptions.Singleline | RegexOptions.CultureInvariant;
        /// <summary>
        /// Matches each run of characters between '/' separators. Empty runs also match;
        /// SplitGroupsByORElement drops them after trimming.
        /// </summary>
        private static readonly Regex SplitOrRegex = new Regex(@"[^/]*", OptionsRx);
        /// <summary>
        /// Matches the trailing run of adjacent codes in a group, e.g. "K10" in "J24 K10". The
        /// lookbehind rejects a run that starts right after '-', so in "J24-J26K10" the match is
        /// "K10", not "J26K10".
        /// </summary>
        private static readonly Regex LastAndRegex = new Regex(@"(?<!-)(?:[A-Z]\d\d)+$", OptionsRx);
        /// <summary>
        /// Matches a code range such as "J24-J26". Group a is the letter and b and c are the
        /// two-digit bounds; the back-reference requires the same letter after the hyphen.
        /// </summary>
        private static readonly Regex InternalGroupRegex = new Regex(@"(?<a>[A-Z])(?<b>\d\d)\-\<a>(?<c>\d\d)", OptionsRx);
        /// <summary>
        /// One option code: a letter followed by two digits. Because of IgnoreCase, a lower-case
        /// letter also matches.
        /// </summary>
        private static readonly Regex SparePartRegex = new Regex(@"[A-Z]\d\d", OptionsRx);

        #region GetSpareParts

        /// <summary>
        /// Retrieves all SpareParts for the specified Valve.
        /// </summary>
        /// <param name="valve">The valve to retrieve the spare parts for.</param>
        /// <returns></returns>
        public static SparePart[] GetSpareParts(Valve valve)
        {
            List<SparePart> parts = new List<SparePart>();
            SparePart[] spareParts = null;
            // A ProductID of 0 triggers a lookup of the id by article number below.
            int productId = valve.ProductID;
            
            if (productId == 0)
            {
                // Any failure in the lookup is swallowed and leaves productId at 0. That switches
                // the main query to the fallback without the product-group join.
                try
                {
                    //Find immutable productId for the follwing selection query
                    using (DbCommand command = Utils.CreateApplicationCommand("SELECT ProductID, MATERIAL FROM VALVELIST WHERE MATERIAL = @ArticleNo"))
                    {
                        command.Parameters.Add(Utils.CreateApplicationParameter("@ArticleNo", valve.ArticleNumber));
                        command.Connection.Open();
                        using (DbDataReader reader = command.ExecuteReader())
                        {
                            // Only the first matching VALVELIST row is used.
                            if (reader.Read())
                            {
                                // The value goes through ToString and TryParse, so DBNull or
                                // non-numeric content yields 0 instead of throwing.
                                if(!int.TryParse(reader["productID"].ToString(), out productId))
                                {
                                    productId = 0;
                                }
                            }

                        }
                        command.Connection.Close();
                    }
                }
                catch (Exception)
                {
                    //whatever happens
                    //continue with productId = 0
                }
            }
            
            // Main query: joins SpareParts with their recommendations, limits them to the product
            // group of productId through SparePartsHasProductGroup, and takes the text in the
            // requested language, ordered by PosNo.
            const string QUERY_STRING = "SELECT SpareParts.ArticleNo, SpareParts.PartNumber, SpareParts.PosNo, [Textcontent.Text], SpareParts.Count, SpareParts.OptionCode, SpareParts.PartSize, SparePartsRecomendations.Designation, SparePartsRecomendations.F1Count, SparePartsRecomendations.F1PerValve, SparePartsRecomendations.F2Count, SparePartsRecomendations.F2PerValve, SparePartsRecomendations.F5Count, SparePartsRecomendations.F5PerValve\r\n" +
							"\t\t\t\t\t\t\t\tFROM ((SpareParts INNER JOIN SparePartsRecomendations ON SpareParts.PosNo = SparePartsRecomendations.PosNo)\r\n" +
							"\t\t\t\t\t\t\t\t\tINNER JOIN SparePartsHasProductGroup ON SparePartsRecomendations.PosNo = SparePartsHasProductGroup.PosNo)\r\n" +
							"\t\t\t\t\t\t\t\t\tINNER JOIN Textcontent ON SpareParts.TextID = Textcontent.TextID\r\n" +
							"\t\t\t\t\t\t\t\tWHERE SpareParts.ArticleNo = @ArticleNo AND SparePartsHasProductGroup.ProductID = @ProductID AND Textcontent.LANGID = @LangID\r\n" +
							"\t\t\t\t\t\t\t\tORDER BY SpareParts.PosNo";
            // Fallback used when no product id is known. It has the same columns and language
            // filter but no product-group restriction, so it can return parts of every product
            // group for the article.
            const string QUERY_STRING_FALLBACK = "SELECT SpareParts.ArticleNo, SpareParts.PartNumber, SpareParts.PosNo, [Textcontent.Text], SpareParts.Count, SpareParts.OptionCode, SpareParts.PartSize, SparePartsRecomendations.Designation, SparePartsRecomendations.F1Count, SparePartsRecomendations.F1PerValve, SparePartsRecomendations.F2Count, SparePartsRecomendations.F2PerValve, SparePartsRecomendations.F5Count, SparePartsRecomendations.F5PerValve\r\n" +
							"\t\t\t\t\t\t\t\tFROM (SpareParts INNER JOIN SparePartsRecomendations ON SpareParts.PosNo = SparePartsRecomendations.PosNo)\r\n" +
							"\t\t\t\t\t\t\t\tINNER JOIN Textcontent ON SpareParts.TextID = Textcontent.TextID\r\n" +
							"\t\t\t\t\t\t\t\tWHERE SpareParts.ArticleNo = @ArticleNo AND Textcontent.LANGID = @LangID\r\n" +
							"\t\t\t\t\t\t\t\tORDER BY SpareParts.PosNo";

            // The query text and the parameter list must agree: @ProductID is added below only
            // when the main query is chosen, because the fallback text has no such parameter.
            string executeQuery = QUERY_STRING;
            if (productId == 0)
            {
                executeQuery = QUERY_STRING_FALLBACK;
            }

            try
            {
                using (DbCommand command = Utils.CreateApplicationCommand(executeQuery))
                {
                    command.Parameters.Add(Utils.CreateApplicationParameter("@ArticleNo", valve.ArticleNumber));
                    if (productId != 0)
                    {
                        command.Parameters.Add(Utils.CreateApplicationParameter("@ProductID", productId));
                    }
                    // The language id is the LCID of the current thread's UI culture, so the text
                    // column follows the UI language. Rows without text in that language drop out
                    // through the inner join.
                    command.Parameters.Add(Utils.CreateApplicationParameter("@LangID", Thread.CurrentThread.CurrentUICulture.LCID));
                    command.Connection.Open();
                    using (DbDataReader reader = command.ExecuteReader())
                    {
                        // Each row becomes one SparePart. Null or unparsable numeric columns
                        // default to 0, and DBNull string columns become null through the as-cast.
                        while (reader.Read())
                        {
                            string partNumber = reader["PartNumber"] as string;
                            
                            int posNo;
                            if(!Int32.TryParse(reader["PosNo"].ToString(), out posNo))
                            {
                                posNo = 0;
                            }
                            
                            // Reads the text under the joined column name "Textcontent.Text".
                            string textText = reader["Textcontent.Text"] as string;
                            
                            int count;
                            if(!Int32.TryParse(reader["Count"].ToString(), out count))
                            {
                                count = 0;
                            }
                            
                            string optionCode = reader["OptionCode"] as string;

                            Double partSize;
                            // Double.TryParse here uses the current culture, so the decimal
                            // separator accepted in PartSize follows the thread culture.
                            if (!Double.TryParse(reader["PartSize"].ToString(), out partSize))
                            {
                                partSize = 0;
                            }

                            string designation = reader["Designation"] as string;
                            
                            int f1Count;
                            if(!Int32.TryParse(reader["F1Count"].ToString(), out f1Count))
                            {
                                f1Count = 0;
                            }
                            
                            int f1PerValve;
                            if(!Int32.TryParse(reader["F1PerValve"].ToString(), out f1PerValve))
                            {
                                f1PerValve = 0;
                            }
                            
                            int f2Count;
                            if(!Int32.TryParse(reader["F2Count"].ToString(), out f2Count))
                            {
                                f2Count = 0;
                            }
                            
                            int f2PerValve;
                            if(!Int32.TryParse(reader["F2PerValve"].ToString(), out f2PerValve))
                            {
                                f2PerValve = 0;
                            }
                            
                            int f5Count;
                            if(!Int32.TryParse(reader["F5Count"].ToString(), out f5Count))
                            {
                                f5Count = 0;
                            }
                            
                            int f5PerValve;
                            if(!Int32.TryParse(reader["F5PerValve"].ToString(), out f5PerValve))
                            {
                                f5PerValve = 0;
                            }

                            // The three recommendation pairs are passed as count, then per-valve,
                            // for F1, F2 and F5 in that order.
                            parts.Add(new SparePart(partNumber, posNo, textText, count, optionCode, partSize, designation, f1Count, f1PerValve, f2Count,
                                                    f2PerValve, f5Count, f5PerValve));
                        }
                    }
                    command.Connection.Close();
                }
            }
            catch (Exception)
            {
                //connection problems: continue with the parts read so far
            }

            // With no rows, or a failure before the first row, nothing is filtered and null is
            // returned rather than an empty array.
            if (parts.Count > 0)
            {
                spareParts = FilterSpareParts(valve, parts);
            }

            return spareParts;

        }

        /// <summary>
        /// Returns a new list with the parts of one position number; an absent PosNo gives an empty
        /// list. The list is sorted by part number, so the "first" part taken by the fallback loops
        /// in FilterSpareParts is the one whose part number sorts lowest, not the first in query
        /// order.
        /// </summary>
        public static List<SparePart> SelectSpareParts(int posNo, List<SparePart> parts)
        {
            List<SparePart> partsByPosNo = new List<SparePart>();

            foreach (SparePart part in parts)
            {
                if (part.PosNo == posNo)
                {
                    partsByPosNo.Add(part);
                }
            }
            //Sort by part number
            partsByPosNo.Sort(CompareSparePartsByPartNumber);

            return partsByPosNo;
        }

        /// <summary>
        /// string.CompareTo compares under the current culture, not ordinally.
        /// </summary>
        private static int CompareSparePartsByPartNumber(SparePart x, SparePart y)
        {
            return x.PartNumber.CompareTo(y.PartNumber);
        }

        /// <summary>
        /// Selects one part from @parts by its part number.
        /// If @optionCode is selected for the valve, the first part without an OptionCode
        /// whose PN matches @regexOptionUsed is added to @validSpareParts.
        /// Otherwise the first part without an OptionCode whose PN matches
        /// @regexOptionNotUsed is added.
        /// Returns false if no part was added.
        /// </summary>
        /// <param name="valve"></param>
        /// <param name="optionCode"></param>
        /// <param name="regexOptionUsed"></param>
        /// <param name="regexOptionNotUsed"></param>
        /// <param name="parts"></param>
        /// <param name="validSpareParts"></param>
        /// <returns></returns>
        public static bool SelectPartsByPartNumber(Valve valve, string optionCode, string regexOptionUsed, string regexOptionNotUsed, 
                                                    List<SparePart> parts, List<SparePart> validSpareParts)
        {
            Regex regexPartNumber;
            Match matchPartNumber;
            bool valueWasSelected = false;
            // All parts passed in by FilterSpareParts share one PosNo. Once that PosNo is in
            // validSpareParts, AddValidPart rejects every part, so the loop runs to the end and
            // false is returned.
            foreach (SparePart part in parts)
            {
                //isn't required according to description but actual implementation is
                if (valve.Components.IsOptionCodeSelected(optionCode))
                {
                    // With the option selected, only parts without their own OptionCode are
                    // candidates here.
                    if (!String.IsNullOrEmpty(part.OptionCode))
                    {
                        continue;
                    }

                    //this one is for match in PN region for value "3"12.34"5
                    regexPartNumber = new Regex(regexOptionUsed, RegexOptions.IgnoreCase);
                    // The pattern is compiled anew for each candidate, and Match searches anywhere
                    // in the part number. For example, with L44 selected, the pattern
                    // \d{3}.\d{2}4\d.\d{4} accepts "244.1240.5678".
                    matchPartNumber = regexPartNumber.Match(part.PartNumber);

                    if (!matchPartNumber.Success)
                    {
                        continue;
                    }

                    valueWasSelected = AddValidPart(validSpareParts, part);

                    // A rejected add means the PosNo is already taken, so the next part is tried,
                    // and it will be rejected the same way.
                    if (!valueWasSelected)
                    {
                        continue;
                    }

                    break;
                }
                else
                    if (String.IsNullOrEmpty(part.OptionCode))
                {
                    //this one is for match in PN region for value "4"12.34"5
                    regexPartNumber = new Regex(regexOptionNotUsed, RegexOptions.IgnoreCase);
                    // Option not selected: the same search runs with the other pattern. A pattern
                    // such as "null" matches only part numbers that contain that literal text.
                    matchPartNumber = regexPartNumber.Match(part.PartNumber);

                    if (matchPartNumber.Success)
                    {
                        valueWasSelected = AddValidPart(validSpareParts, part);

                        if (valueWasSelected)
                        {
                            break;
                        }
                    }
                }
                //if PartNumber and OptionCode don't meet the requirement
                //continue with the next part in @parts
            }

            // True only if this call added a part.
            return valueWasSelected;
        }

        /// <summary>
        /// Selects one part without an OptionCode whose PN matches @regexPartNumber.
        /// If @optionCode is selected for the valve, the part with the highest matching
        /// part number is added to @validSpareParts, otherwise the part with the lowest one.
        /// Returns false if no part was added.
        /// </summary>
        /// <param name="valve"></param>
        /// <param name="optionCode"></param>
        /// <param name="regexPartNumber"></param>
        /// <param name="parts"></param>
        /// <param name="validSpareParts"></param>
        /// <returns></returns>
        public static bool SelectPartsByLowestPartNumber(Valve valve, string optionCode, string regexPartNumber, 
                                                            List<SparePart> parts, List<SparePart> validSpareParts)
        {
            Regex regexPN;
            Match matchPN;
            bool valueWasSelected = false;
            // The option code sets the direction: if selected, the highest matching part number is
            // picked; if not, the lowest. Both branches use the same pattern.
            if (valve.Components.IsOptionCodeSelected(optionCode))
            {
                SparePart sparePart = null;
                foreach (SparePart part in parts)
                {
                    //this if statement is needed in case someone decideto play with opcodes instead of providing
                    //them hardcoded way in sql db
                    if (String.IsNullOrEmpty(part.OptionCode))
                    {
                        regexPN = new Regex(regexPartNumber, RegexOptions.IgnoreCase);
                        matchPN = regexPN.Match(part.PartNumber);
                        if (matchPN.Success)
                        {
                            // Replaces the choice when its whole part number sorts before the new
                            // part's matched text; because the pattern is unanchored, the matched
                            // text can be a substring. Ties keep the earlier part. E.g.
                            // 244.1230.0001 followed by 244.1235.0002 keeps the second.
                            if ((sparePart == null || sparePart.PartNumber.CompareTo(matchPN.Value) < 0))
                            {
                                sparePart = part;
                            }
                        }
                    }
                }

                // Nothing is added when no part without an OptionCode matches.
                if (sparePart != null)
                {
                    valueWasSelected = AddValidPart(validSpareParts, sparePart);
                }
            }
            else
            {
                SparePart sparePart = null;
                foreach (SparePart part in parts)
                {
                    if (String.IsNullOrEmpty(part.OptionCode))
                    {
                        regexPN = new Regex(regexPartNumber, RegexOptions.IgnoreCase);
                        matchPN = regexPN.Match(part.PartNumber);
                        if (matchPN.Success)
                        {
                            // Mirror of the branch above: keeps the part number that sorts lowest,
                            // e.g. 244.1235.0002 followed by 244.1230.0001 keeps the second.
                            if (sparePart == null || sparePart.PartNumber.CompareTo(matchPN.Value) > 0)
                            {
                                sparePart = part;
                            }
                        }
                    }
                }

                if (sparePart != null)
                {
                    valueWasSelected = AddValidPart(validSpareParts, sparePart);
                }
            }

            return valueWasSelected;
        }

        /// <summary>
        /// Combines the part number rule and the lowest number rule.
        /// First all parts whose PN matches @optionUsedRegex (if @optionCodeForPNRule is selected)
        /// or @optionNotUsedRegex (otherwise) are collected; if there are none, false is returned.
        /// From these, the part with the highest matching PN is added to @validSpareParts if
        /// @optionCodeForLowestRule is selected, otherwise the part with the lowest one.
        /// </summary>
        /// <param name="valve"></param>
        /// <param name="optionCodeForPNRule">option code for the part number rule</param>
        /// <param name="optionCodeForLowestRule">option code for the lowest number rule</param>
        /// <param name="optionUsedRegex">PN pattern if the option is selected</param>
        /// <param name="optionNotUsedRegex">PN pattern if the option is not selected</param>
        /// <param name="parts">source list of spare parts returned earlier in method GetSpareParts from selection</param>
        /// <param name="validSpareParts">destination list of spareParts, complies all rules by @valve components</param>
        /// <returns></returns>
        public static bool SelectPartsByPartNumberWithLowestRule(Valve valve, string optionCodeForPNRule, string optionCodeForLowestRule,
                                                                    Regex optionUsedRegex, Regex optionNotUsedRegex,
                                                                    List<SparePart> parts, List<SparePart> validSpareParts)
        {
            bool addressedValveSelected = false;

            // Candidates go into this temporary list through AddValidPart, so it keeps at most one
            // part per PosNo. For lists from SelectSpareParts, that is only the first matching
            // part.
            List<SparePart> tempForProcessingSelectedNotGainedProperty = new List<SparePart>();
            //isn't required according to description but actual implementation is
            bool isOptionPNEnabled = valve.Components.IsOptionCodeSelected(optionCodeForPNRule);
            // Unlike the other rules, this one does not exclude parts that carry an OptionCode.
            Regex regexPartNumber = isOptionPNEnabled ? optionUsedRegex : optionNotUsedRegex;

            foreach (SparePart part in parts)
            {
                if (regexPartNumber.Match(part.PartNumber).Success)
                {
                    if (AddValidPart(tempForProcessingSelectedNotGainedProperty, part))
                    {
                        addressedValveSelected = true;
                    }
                }
            }

            // No part matched the chosen pattern, so the caller moves on to its next rule.
            if (!addressedValveSelected)
            {
                return false;
            }

            addressedValveSelected = false;

            Match matchPN;

            // Second stage: with optionCodeForLowestRule selected, the highest matching part
            // number is kept, otherwise the lowest. The comparison is the same as in
            // SelectPartsByLowestPartNumber.
            if (valve.Components.IsOptionCodeSelected(optionCodeForLowestRule))
            {
                SparePart sparePart = null;
                foreach (SparePart part in tempForProcessingSelectedNotGainedProperty)
                {
                    // The candidates already matched in the first stage; this match only supplies
                    // the text to compare.
                    matchPN = regexPartNumber.Match(part.PartNumber);
                    if (matchPN.Success)
                    {
                        if (sparePart == null || sparePart.PartNumber.CompareTo(matchPN.Value) < 0)
                        {
                            sparePart = part;
                        }
                    }
                }

                if (sparePart != null)
                {
                    // Returns false here when the PosNo is already in validSpareParts.
                    addressedValveSelected = AddValidPart(validSpareParts, sparePart);
                }
            }
            else
            {
                SparePart sparePart = null;
                foreach (SparePart part in tempForProcessingSelectedNotGainedProperty)
                {
                    matchPN = regexPartNumber.Match(part.PartNumber);
                    if (matchPN.Success)
                    {
                        if (sparePart == null || sparePart.PartNumber.CompareTo(matchPN.Value) > 0)
                        {
                            sparePart = part;
                        }
                    }
                }

                if (sparePart != null)
                {
                    addressedValveSelected = AddValidPart(validSpareParts, sparePart);
                }
            }

            return addressedValveSelected;
        }

        /// <summary>
        /// Adds the shortest part (part.PartSize) of @parts to @validSpareParts.
        /// Used for PosNo 57 when option code J24 or J25 is selected.
        /// </summary>
        /// <param name="parts"></param>
        /// <param name="validSpareParts"></param>
        /// <returns></returns>
        public static bool AddShortestPart(List<SparePart> parts, List<SparePart> validSpareParts)
        {
            SparePart sparePart = null;
            bool valueAdded = false;

            // The first part is the starting choice whatever its size. Later parts replace it only
            // when their PartSize is positive and smaller, e.g. sizes 30, 0, 20 pick the part of
            // size 20. Ties keep the earlier part.
            foreach (SparePart part in parts)
            {
                if (sparePart == null || (part.PartSize > 0 && part.PartSize < sparePart.PartSize))
                {
                    sparePart = part;
                }
            }

            // An empty list adds nothing and returns false.
            if (sparePart != null)
            {
                valueAdded = AddValidPart(validSpareParts, sparePart);
            }

            return valueAdded;
        }

        /// <summary>
        /// Adds the longest part (part.PartSize) of @parts to @validSpareParts.
        /// Used for PosNo 57 when neither option code J24 nor J25 is selected.
        /// </summary>
        /// <param name="parts"></param>
        /// <param name="validSpareParts"></param>
        /// <returns></returns>
        public static bool AddLongestPart(List<SparePart> parts, List<SparePart> validSpareParts)
        {
            SparePart sparePart = null;
            bool valueAdded = false;

            // Same starting rule as AddShortestPart, e.g. sizes 30, 0, 45 pick the part of size
            // 45; ties keep the earlier part.
            foreach (SparePart part in parts)
            {
                //Replace the current choice if this part is longer
                if (sparePart == null || (part.PartSize > 0 && part.PartSize > sparePart.PartSize))
                {
                    sparePart = part;
                }
            }

            if (sparePart != null)
            {
                valueAdded = AddValidPart(validSpareParts, sparePart);
            }

            return valueAdded;
        }

        /// <summary>
        /// Keeps at most one part per PosNo in the destination list. The part is appended only if
        /// no part with the same PosNo is already there, and the result tells whether it was
        /// appended. The check is a linear scan.
        /// </summary>
        public static bool AddValidPart(List<SparePart> validSpareParts, SparePart part)
        {
            bool valueAdded = true;
            foreach (SparePart valid in validSpareParts)
            {
                //We don't want to add the same part two times
                if (valid.PosNo == part.PosNo)
                {
                    valueAdded = false;
                    break;
                }
            }

            if (valueAdded)
            {
                validSpareParts.Add(part);
            }

            return valueAdded;
        }

        /// <summary>
        /// Selects the valid spare parts from the parts read by @GetSpareParts.
        /// At most one part is selected per PosNo (1, 5, 7, 12, 15, 57, 60, 61, 67, 70).
        /// Depending on the PosNo a part is chosen by the selected option codes of the valve,
        /// by part number patterns, by the lowest part number, by part size or by steel bellows;
        /// as a last resort the first part without an OptionCode is taken.
        /// </summary>
        /// <param name="valve">all requirement props provided by valve object's</param>
        /// <param name="parts">source list</param>
        /// <returns></returns>
        public static SparePart[] FilterSpareParts(Valve valve, List<SparePart> parts)
        {
            // Parts are appended position by position, so the returned array lists positions in
            // the order the blocks below run: 1, 7, 5, 12, 15, 57, 60, 61, 67, 70.
            List<SparePart> validSpareParts = new List<SparePart>();
            int arrayIndex = 0;

            // Each list holds the parts of one PosNo, sorted by part number. Parts with any other
            // PosNo are never selected.
            List<SparePart> positionNumber1 = SelectSpareParts(1, parts);
            List<SparePart> positionNumber5 = SelectSpareParts(5, parts);
            List<SparePart> positionNumber7 = SelectSpareParts(7, parts);
            List<SparePart> positionNumber12 = SelectSpareParts(12, parts);
            List<SparePart> positionNumber15 = SelectSpareParts(15, parts);
            List<SparePart> positionNumber57 = SelectSpareParts(57, parts);
            List<SparePart> positionNumber60 = SelectSpareParts(60, parts);
            List<SparePart> positionNumber61 = SelectSpareParts(61, parts);
            List<SparePart> positionNumber67 = SelectSpareParts(67, parts);
            List<SparePart> positionNumber70 = SelectSpareParts(70, parts);

            // Position 1, first rule: the first part whose option-code expression is satisfied by
            // the valve's selected accessories. Parts without an OptionCode never pass
            // IsSparePartCorrect.
            foreach (SparePart part in positionNumber1)
            {
                if (IsSparePartCorrect(valve, part.OptionCode))
                {
                    if (AddValidPart(validSpareParts, part))
                    {
                        break;
                    }
                }
            }

            // The later rules for position 1 run even if a part was added above, but then add
            // nothing because AddValidPart rejects the taken PosNo. With L44 selected the pattern
            // needs 4 as the third digit of the middle block; otherwise it needs 3.
            if (!SelectPartsByPartNumber(valve, "L44", @"\d{3}.\d{2}4\d.\d{4}", @"\d{3}.\d{2}3\d.\d{4}",
                                         positionNumber1, validSpareParts))
            {
                // Last resort: the first part without an OptionCode, which is the one whose part
                // number sorts lowest.
                foreach (SparePart part in positionNumber1)
                {
                    if (String.IsNullOrEmpty(part.OptionCode))
                    {
                        if (AddValidPart(validSpareParts, part))
                        {
                            break;
                        }
                    }
                }
            }

            // Position 7 records whether its first rule succeeded and skips the rest of its chain
            // if it did.
            bool wasValuesAddressed = false;
            foreach (SparePart part in positionNumber7)
            {
                if (IsSparePartCorrect(valve, part.OptionCode))
                {
                    wasValuesAddressed = AddValidPart(validSpareParts, part);
                    if (wasValuesAddressed)
                    {
                        break;
                    }
                }
            }

            if (!wasValuesAddressed)
            {
                if (!SelectPartsByPartNumber(valve, "L44", @"\d{3}.\d{2}4\d.\d{4}", @"\d{3}.\d{2}3\d.\d{4}",
                                             positionNumber7, validSpareParts))
                {
                    // J26 selected: the highest part number with 3 as the third middle digit;
                    // otherwise the lowest such part number.
                    if (!SelectPartsByLowestPartNumber(valve, "J26", @"\d{3}.\d{2}3\d.\d{4}",
                                                        positionNumber7, validSpareParts))
                    {
                        // Combined rule: L44 chooses between OpCode4Rx and OpCode3Rx, then J26
                        // chooses the highest or lowest among the matches.
                        if (!SelectPartsByPartNumberWithLowestRule(valve, "L44", "J26", OpCode4Rx, OpCode3Rx,
                                                                    positionNumber7, validSpareParts))
                        {
                            foreach (SparePart part in positionNumber7)
                            {
                                if (String.IsNullOrEmpty(part.OptionCode))
                                {
                                    if (AddValidPart(validSpareParts, part))
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Position 5 starts with the L62 rule. With L62 selected, it takes a part without an
            // OptionCode that has 6 as the third middle digit. Without L62, the pattern is the
            // literal text "null", which matches only a part number containing it.
            if (!SelectPartsByPartNumber(valve, "L62", @"\d{3}.\d{2}6\d.\d{4}", "null", positionNumber5, validSpareParts))
            {
                // Only when the L62 rule added nothing do the option-code rule, the L44 rule and
                // the plain fallback run for position 5.
                foreach (SparePart part in positionNumber5)
                {
                    if (IsSparePartCorrect(valve, part.OptionCode))
                    {
                        if (AddValidPart(validSpareParts, part))
                        {
                            break;
                        }
                    }
                }

                if (!SelectPartsByPartNumber(valve, "L44", @"\d{3}.\d{2}4\d.\d{4}", @"\d{3}.\d{2}3\d.\d{4}",
                                         positionNumber5, validSpareParts))
                {
                    foreach (SparePart part in positionNumber5)
                    {
                        if (String.IsNullOrEmpty(part.OptionCode))
                        {
                            if (AddValidPart(validSpareParts, part))
                            {
                                break;
                            }
                        }
                    }
                }
            }

            // Position 12: with steel bellows, the first part whose number starts with "244." is
            // taken; without them, the first part whose number does not. Option codes are not
            // consulted here.
            foreach (SparePart part in positionNumber12)
            {
                if (valve.Components.HasSteelBellows)
                {
                    if (part.PartNumber.StartsWith("244."))
                    {
                        if (AddValidPart(validSpareParts, part))
                        {
                            break;
                        }
                    }
                }
                else
                {
                    if (!part.PartNumber.StartsWith("244."))
                    {
                        if (AddValidPart(validSpareParts, part))
                        {
                            break;
                        }
                    }
                }
            }

            // The L44 rule and the fallback follow as for position 1; they add nothing if the loop
            // above already filled position 12.
            if ((!SelectPartsByPartNumber(valve, "L44", @"\d{3}.\d{2}4\d.\d{4}", @"\d{3}.\d{2}3\d.\d{4}",
                                        positionNumber12, validSpareParts)))
            {

                foreach (SparePart part in positionNumber12)
                {
                    if (String.IsNullOrEmpty(part.OptionCode))
                    {

                        if (AddValidPart(validSpareParts, part))
                        {
                            break;
                        }
                    }
                }
            }

            // Position 15 is filled only for valves with steel bellows; otherwise no part for
            // PosNo 15 is returned.
            if (valve.Components.HasSteelBellows)
            {
                bool valueAdded = false;
                foreach (SparePart part in positionNumber15)
                {
                    if (IsSparePartCorrect(valve, part.OptionCode))
                    {
                        valueAdded = AddValidPart(validSpareParts, part);
                        if (valueAdded)
                        {
                            break;
                        }
                    }
                }

                if (!valueAdded)
                {
                    if ((!SelectPartsByPartNumber(valve, "L44", @"\d{3}.\d{2}4\d.\d{4}", @"\d{3}.\d{2}3\d.\d{4}",
                                                positionNumber15, validSpareParts)))
                    {

                        foreach (SparePart part in positionNumber15)
                        {
                            if (String.IsNullOrEmpty(part.OptionCode))
                            {
                                if (AddValidPart(validSpareParts, part))
                                {
                                    break;
                                }

                            }
                        }
                    }
                }
            }

            //With J24 or J25 the shortest part is taken, otherwise the longest one
            bool isOptionCodeSelected;
            if (valve.Components.IsOptionCodeSelected("J24") || valve.Components.IsOptionCodeSelected("J25"))
            {
                isOptionCodeSelected = AddShortestPart(positionNumber57, validSpareParts);
            }
            else
            {
                isOptionCodeSelected = AddLongestPart(positionNumber57, validSpareParts);
            }

            if ((!isOptionCodeSelected))
            {
                if (!SelectPartsByPartNumber(valve, "L44", @"\d{3}.\d{2}4\d.\d{4}", @"\d{3}.\d{2}3\d.\d{4}", 
                                            positionNumber57, validSpareParts))
                {

                    foreach (SparePart part in positionNumber57)
                    {
                        if (String.IsNullOrEmpty(part.OptionCode))
                        {
                            if (AddValidPart(validSpareParts, part))
                            {
                                break;
                            }
                        }
                    }
                }
            }

            // Position 60: with steel bellows, the first part whose Count is 3; without them, the
            // first part whose option codes match the selected accessories.
            foreach (SparePart part in positionNumber60)
            {
                if (valve.Components.HasSteelBellows)
                {
                    if (part.Count == 3)
                    {
                        if (AddValidPart(validSpareParts, part))
                        {
                            break;
                        }
                    }
                }
                else
                {
                    if (IsSparePartCorrect(valve, part.OptionCode))
                    {
                        if (AddValidPart(validSpareParts, part))
                        {
                            break;
                        }
                    }
                }
            }

            // Next comes the L68 rule. If L68 is selected it wants 5 as the fourth digit of the
            // middle block (e.g. 244.1235.0001); if not, it wants 7. The L44 rule and the plain
            // fallback follow.
            if (!SelectPartsByPartNumber(valve, "L68", @"\d{3}.\d{3}5.\d{4}", @"\d{3}.\d{3}7.\d{4}",
                                         positionNumber60, validSpareParts))
            {
                if (!SelectPartsByPartNumber(valve, "L44", @"\d{3}.\d{2}4\d.\d{4}", @"\d{3}.\d{2}3\d.\d{4}",
                                             positionNumber60, validSpareParts))
                {
                    foreach (SparePart part in positionNumber60)
                    {
                        if (String.IsNullOrEmpty(part.OptionCode))
                        {
                            if (AddValidPart(validSpareParts, part))
                            {
                                break;
                            }
                        }
                    }
                }
            }

            // Positions 61, 67 and 70 use only the L44 rule and the fallback to the first part
            // without an OptionCode.
            if (!SelectPartsByPartNumber(valve, "L44", @"\d{3}.\d{2}4\d.\d{4}", @"\d{3}.\d{2}3\d.\d{4}",
                                         positionNumber61, validSpareParts))
            {
                foreach (SparePart part in positionNumber61)
                {
                    if (string.IsNullOrEmpty(part.OptionCode))
                    {
                        if (AddValidPart(validSpareParts, part))
                        {
                            break;
                        }
                    }
                }
            }

            if (!SelectPartsByPartNumber(valve, "L44", @"\d{3}.\d{2}4\d.\d{4}", @"\d{3}.\d{2}3\d.\d{4}",
                                         positionNumber67, validSpareParts))
            {
                foreach (SparePart part in positionNumber67)
                {
                    if (string.IsNullOrEmpty(part.OptionCode))
                    {
                        if (AddValidPart(validSpareParts, part))
                        {
                            break;
                        }
                    }
                }
            }

            if (!SelectPartsByPartNumber(valve, "L44", @"\d{3}.\d{2}4\d.\d{4}", @"\d{3}.\d{2}3\d.\d{4}",
                                         positionNumber70, validSpareParts))
            {
                foreach (SparePart part in positionNumber70)
                {
                    if (String.IsNullOrEmpty(part.OptionCode))
                    {
                        if (AddValidPart(validSpareParts, part))
                        {
                            break;
                        }
                    }
                }
            }

            // Copies the list into an array in insertion order. Its length is the number of
            // positions that got a part, from 0 to 10.
            SparePart[] spare = new SparePart[validSpareParts.Count];
            foreach (SparePart part in validSpareParts)
            {
                spare.SetValue(part, arrayIndex);
                arrayIndex = arrayIndex + 1;
            }
            return spare;
        }



        /// <summary>
        /// An empty or null option-code string never matches, so parts without an OptionCode are
        /// never accepted by this check. A null valve or null component set also gives false.
        /// </summary>
        public static bool IsSparePartCorrect(Valve valve, string spareOptionCodes)
        {
            if (valve == null || valve.Components == null || String.IsNullOrEmpty(spareOptionCodes))
            {
                return false;
            }
            return IsSparePartCorrect(valve.Components.GetSelectedAccessories(), spareOptionCodes);
        }

        /// <summary>
        /// Returns false when no components are selected. Otherwise the result is true when at
        /// least one AND group of the parsed expression has all its codes among the selected ones.
        /// </summary>
        public static bool IsSparePartCorrect(string[] selectedComponents, string spareOptionCodes)
        {
            if (selectedComponents == null || selectedComponents.Length < 1)
            {
                return false;
            }
            StringBuilder sb = new StringBuilder();
            // The selected codes are upper-cased, concatenated and sorted. A part matches if every
            // code of any of its sorted AND groups is among those codes. For example,
            // selected "l44","j24" give "J24L44", which matches the group "L44J24" after sorting.
            Array.ForEach(selectedComponents, item => sb.Append(item.ToUpper()));

            string components = SortCodes(sb.ToString());
            // Find returns the first group that passes HasAllCodes. A group that sorted to an
            // empty string passes but comes back empty, which counts as no match.
            return !string.IsNullOrEmpty(ParseSparePartOptionCode(spareOptionCodes).Find((item) => HasAllCodes(components, item)));
        }

        /// <summary>
        /// Extracts the codes of both strings; the group matches when each of its codes occurs
        /// among the selected ones. Extra selected codes are allowed, a group with no codes
        /// matches, and the Contains check is case-sensitive.
        /// </summary>
        private static bool HasAllCodes(string components, string group)
        {
            List<string> selected = new List<string>();
            foreach (Match code in SparePartRegex.Matches(components))
            {
                selected.Add(code.Value);
            }
            foreach (Match code in SparePartRegex.Matches(group))
            {
                if (!selected.Contains(code.Value))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Turns an expression into a flat list of sorted AND groups. It splits on '/', appends a
        /// shared trailing code run to the earlier groups, expands letter ranges and sorts each
        /// group's codes. E.g. "L44/J24-J25 K10" gives "K10L44", "J24K10" and "J25K10".
        /// </summary>
        public static List<string> ParseSparePartOptionCode(string sparePartOptionCode)
        {
            List<string> results = new List<string>();
            List<string> andGroups = SplitGroupsByORElement(sparePartOptionCode);
            
            PatchGroupsForLastANDElement(andGroups);

            andGroups.ForEach((group) => results.AddRange(ExpandInternalGroups(group).ConvertAll((item) => SortCodes(item))));

            return results;
        }

        /// <summary>
        /// Groups keep their input order. Whitespace around a group is trimmed, and empty groups,
        /// e.g. from "L44//J24", are dropped.
        /// </summary>
        private static List<string> SplitGroupsByORElement(string sparePartOptionCode)
        {
            MatchCollection matches = SplitOrRegex.Matches(sparePartOptionCode);
            List<string> result = new List<string>();
            for (int i = 0; i < matches.Count; i++)
            {
                string value = matches[i].Value.Trim();
                if (!String.IsNullOrEmpty(value))
                {
                    result.Add(value);
                }
            }

            return result;
        }

        /// <summary>
        /// Applies only with at least two groups. The last group's trailing code run is appended to
        /// every earlier group, e.g. "L44/J24 K10" becomes "L44K10" and "J24 K10".
        /// </summary>
        private static void PatchGroupsForLastANDElement(IList<string> groups)
        {
            if (groups.Count <= 1)
            {
                return;
            }

            string lastGroup = groups[groups.Count - 1];
            Match match = LastAndRegex.Match(lastGroup);
            // Index 0 means the whole last group is one code run, as in "J24K10", so nothing is
            // shared.
            if (!match.Success || match.Index == 0)
            {
                return;
            }

            string patch = match.Value.Trim();

            for (int i = 0; i < groups.Count - 1; i++)
            {
                groups[i] = groups[i] + patch;
            }
        }

        /// <summary>
        /// Recursively expands the first range in a group into one group per number, each combined
        /// with every expansion of the rest. E.g. "J24-J25K10-K11" gives J24K10, J24K11, J25K10 and
        /// J25K11. A group without a range is returned unchanged.
        /// </summary>
        private static List<string> ExpandInternalGroups(string part)
        {
            List<string> groups = new List<string>();
            Match match = InternalGroupRegex.Match(part);
            
            // A failed match has an empty Value; that is how the absence of a range is detected.
            if (!String.IsNullOrEmpty(match.Value.Trim()))
            {
                // Replace removes every occurrence of the range text, not just the first.
                string filteredPart = part.Replace(match.Value, string.Empty);
                string letter = match.Groups["a"].Value; //given here that prefix will be same for the components

                int from = int.Parse(match.Groups["b"].Value, CultureInfo.InvariantCulture);
                int to = int.Parse(match.Groups["c"].Value, CultureInfo.InvariantCulture);
                // A descending range like "J26-J24" runs no iteration. The original text is then
                // kept, and SortCodes later reads it as requiring both J24 and J26.
                for (int n = from; n <= to; n++)
                {
                    // The {1:00} format pads the number to two digits, so a bound written "05"
                    // comes back as "05".
                    groups.AddRange(ExpandInternalGroups(filteredPart).ConvertAll((item) => string.Format("{0}{1:00}{2}", letter, n, item)));
                }
            }

            if (groups.Count == 0)
            {
                groups.Add(part);
            }

            return groups;
        }

        /// <summary>
        /// Keeps only letter-plus-two-digit codes and drops everything else, including spaces and
        /// hyphens, then joins them in sorted order. So "L44 J24" and "J24L44" both give "J24L44",
        /// and groups can be compared as sets of codes.
        /// </summary>
        private static string SortCodes(string codes)
        {
            List<string> codesList = new List<string>();
            MatchCollection matches = SparePartRegex.Matches(codes);
            foreach (Match match in matches)
            {
                string code = match.Value.Trim();
                if (!String.IsNullOrEmpty(code))
                {
                    codesList.Add(code);
                }
            }

            //Sorting                
            codesList.Sort();

            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < codesList.Count; i++)
            {
                sb.Append(codesList[i]);
            }

            return sb.ToString();
        }

        #endregion
    }
}
