/*
 * Reads symbols and designation texts from the Designations table and keeps loaded sets in a
 * static cache. Key 0 holds every language, and any other key is an LCID that holds one language.
 * Fill and Fill(LCID) query only when their key is missing, and the lookups and the XML export and
 * import all call one of them before reading the cache. GetDesignationsItems builds an uncached
 * pair of languages side by side for editing, and UpdateDesignations writes those edits back.
 * After a successful write, UpdateDesignations and ImportXMLFile empty the whole cache, so later
 * lookups reload from the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Pelvirel.Valvestar.Core.Sizings;

namespace Pelvirel.Valvestar.Core.DAL.Designations
{
    public static class Designations
    {
        /// <summary>
        /// Key 0 holds the unfiltered set from Fill(), and any other key holds the rows of one LCID
        /// from Fill(LCID). An LCID of 0 shares key 0, so whichever Fill runs first decides what
        /// that key holds. The dictionary is created lazily and is only emptied, never set back to
        /// null.
        /// </summary>
        static Dictionary<int, DataSetDesignations> _designations;

        /// <summary>
        /// Заполняем все Designations
        /// </summary>
        public static void Fill()
        {
            // В первый раз создаем Dictionary
            if (_designations == null)
                _designations = new Dictionary<int, DataSetDesignations>();

            // Если есть не выполняем действий
            if (_designations.ContainsKey(0))
                return;

            // Loads every language and standard at once; the result is stored under key 0 and
            // reused until the cache is cleared.
            using (DbDataAdapter adapter =
                        Utils.CreateApplicationDataAdapter("SELECT     StandardID, ID, LanguageID, Symbol, Designation" + Environment.NewLine +
                     "                    FROM         Designations"))
            {
                try
                {
                    // Заполняем данные в DateSet
                    DataSetDesignations dsDesignation = new DataSetDesignations();
                    // Only the Symbol_Designation table is filled. If the query throws, nothing is
                    // added to the cache, so the next call tries the query again.
                    adapter.Fill(dsDesignation.Symbol_Designation);
                    // Записываем все в статичный Dictionary
                    _designations.Add(0, dsDesignation);
                }
                finally
                {
                    // The finally block runs even when the query fails, so an exception does not
                    // leave the connection open.
                    if (adapter.SelectCommand.Connection != null)
                        adapter.SelectCommand.Connection.Close();
                }

            }
        }

        /// <summary>
        /// Заполняем Designations с указанной культурой
        /// </summary>
        public static void Fill(Int32 LCID)
        {
            // В первый раз создаем Dictionary
            if (_designations == null)
                _designations = new Dictionary<int, DataSetDesignations>();

            // Если есть не выполняем действий
            if (_designations.ContainsKey(LCID))
                return;

            // Same query as Fill() but limited to one LanguageID. The LCID is compared directly
            // with that column, so stored language ids must use the same numbering as the cache
            // keys.
            using (DbDataAdapter adapter =
                        Utils.CreateApplicationDataAdapter("SELECT     StandardID, ID, LanguageID, Symbol, Designation" + Environment.NewLine +
                     "                    FROM         Designations where LanguageID = @LANGID"))
            {
                try
                {
                    // Заполняем данные в DateSet
                    DataSetDesignations dsDesignation = new DataSetDesignations();
                    // The language is passed as a parameter, not concatenated into the SQL text.
                    adapter.SelectCommand.Parameters.Add(
                        Utils.CreateApplicationParameter("@LANGID", LCID));

                    adapter.Fill(dsDesignation.Symbol_Designation);
                    // Записываем все в статичный Dictionary
                    _designations.Add(LCID, dsDesignation);
                }
                finally
                {
                    if (adapter.SelectCommand.Connection != null)
                        adapter.SelectCommand.Connection.Close();
                }

            }
        }

        /// <summary>
        /// Returns the shared cached instance, not a copy, so changes a caller makes are seen by
        /// every later reader of key 0.
        /// </summary>
        public static DataSetDesignations GetAllItems()
        {
            Fill();
            return _designations[0];
        }

        /// <summary>
        /// Заполняем данные обозначениями из текущей таблицы и целевой
        /// </summary>
        /// <param name="languageIDFrom">Текущий язык</param>
        /// <param name="languageIDTo">Целевой язык</param>
        /// <returns>Заполненная таблица</returns>
        public static DataSetDesignations GetDesignationsItems(Int32 languageIDFrom, Int32 languageIDTo)
        {
            // A fresh set on every call; this pairing is never cached.
            DataSetDesignations ds = new DataSetDesignations();
            // Each source-language row is joined to the row with the same StandardID and ID in the
            // target language. The WHERE clause also tests Designations_1.LanguageID, so items
            // without a target row are dropped rather than returned with empty Into columns. With
            // from 1 and to 2, ID 5 appears only if it exists in both languages.
            using (DbDataAdapter adapter =
                        Utils.CreateApplicationDataAdapter("SELECT     Designations.Symbol, Designations.Designation, Designations.StandardID, Designations.ID, Designations.LanguageID, " + Environment.NewLine +
                     "                                          Designations_1.LanguageID AS LanguageIDInto, Designations_1.Designation AS DesignationInto, Designations_1.Symbol AS SymbolInto" + Environment.NewLine +
                     "                    FROM         (Designations LEFT OUTER JOIN" + Environment.NewLine +
                     "                                          Designations Designations_1 ON Designations.StandardID = Designations_1.StandardID AND Designations.ID = Designations_1.ID)" + Environment.NewLine +
                     "                    WHERE     (Designations.LanguageID = @LanguageID) AND (Designations_1.LanguageID = @LanguageID1)" + Environment.NewLine +
                     "					ORDER BY Designations.ID"))
            {
                try
                {
                    adapter.SelectCommand.Parameters.Add(
                        Utils.CreateApplicationParameter("@LanguageID", "Designations.LanguageID", languageIDFrom));
                    adapter.SelectCommand.Parameters.Add(
                        Utils.CreateApplicationParameter("@LanguageID1", "Designations_1.LanguageID", languageIDTo));
                    // Fills the Designations table with the aliased LanguageIDInto,
                    // DesignationInto and SymbolInto columns, which UpdateDesignations names when
                    // it builds its parameters.
                    adapter.Fill(ds.Designations);
                    return ds;
                }
                finally
                {
                    if (adapter.SelectCommand.Connection != null)
                        adapter.SelectCommand.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Обновляем данные таблицы с Designations
        /// </summary>
        /// <param name="designationsDataSetForUpdate">Таблица обновляемых данных</param>
        public static void UpdateDesignations(DataSetDesignations designationsDataSetForUpdate)
        {
            using (DbDataAdapter adapter = Utils.CreateApplicationDataAdapter())
            {
                adapter.UpdateCommand.CommandText = "UPDATE Designations SET Designation = @Designation, Symbol = @Symbol " +
                                                    "WHERE (ID = @Original_ID) AND (LanguageID = @Original_LanguageID) AND (StandardID = @Original_StandardID)";
                try
                {
                    // Only modified rows lead to a write. A set with only added or deleted rows
                    // leaves both the database and the cache untouched.
                    if (designationsDataSetForUpdate.HasChanges(DataRowState.Modified))
                    {
                        // The parameters are paired with the target-language columns of a
                        // GetDesignationsItems row, and the key uses LanguageIDInto. An edited
                        // translation is therefore written to the target-language row, not to the
                        // source one.
                        adapter.UpdateCommand.Parameters.Add(
                           Utils.CreateApplicationParameter("@Designation", "DesignationInto"));
                        adapter.UpdateCommand.Parameters.Add(
                            Utils.CreateApplicationParameter("@Symbol", "SymbolInto"));
                        adapter.UpdateCommand.Parameters.Add(
                            Utils.CreateApplicationParameter("@Original_ID"));
                        adapter.UpdateCommand.Parameters.Add(
                            Utils.CreateApplicationParameter("@Original_LanguageID", "LanguageIDInto"));
                        adapter.UpdateCommand.Parameters.Add(
                            Utils.CreateApplicationParameter("@Original_StandardID", "StandardID"));
                        // Writes the table named "Designations", which GetDesignationsItems fills.
                        // The cache is then cleared because cached sets may still hold the old
                        // text.
                        adapter.Update(designationsDataSetForUpdate, "Designations");
                        if (_designations != null)
                            _designations.Clear();
                    }
                }
                finally
                {
                    if (adapter.UpdateCommand.Connection != null)
                        adapter.UpdateCommand.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Получить обозначение эллемента
        /// </summary>
        /// <param name="standardID">Стандарт</param>
        /// <param name="languageID">Язык</param>
        /// <param name="itemID">Эллемент</param>
        public static String GetDesignationSymbol(Standard standardID, Int32 languageID, DesignationNumbers itemID)
        {
            return GetItem(standardID, languageID, itemID, "Symbol");
        }

        /// <summary>
        /// Shared lookup behind the symbol and text getters. The field argument selects which
        /// column of the first matching row is returned.
        /// </summary>
        private static String GetItem(Standard standardID, Int32 languageID,
                                     DesignationNumbers itemID, String field)
        {
            // Loads this language's rows on the first request; later calls reuse the cached set.
            Fill(languageID);
            using (DataSetDesignations ds = (DataSetDesignations)_designations[languageID])
            {
                // The filter is built from the numeric enum values. Standard 3, language 1049 and
                // item 12 give "StandardID = 3 AND LanguageID = 1049 AND ID = 12". The filter is
                // set on the shared DefaultView, so it stays there until the next lookup replaces
                // it.
                ds.Symbol_Designation.DefaultView.RowFilter =
                        "StandardID = " + (Int32)standardID +
                        " AND LanguageID = " + languageID +
                        " AND ID = " + (Int32)itemID;

                // The first matching row wins. When nothing matches, the method falls through to
                // an empty string.
                if (ds.Symbol_Designation.DefaultView.Count > 0)
                    return ds.Symbol_Designation.DefaultView[0][field].ToString();
            }
            return String.Empty;
        }

        /// <summary>
        /// Получить имя эллемента
        /// </summary>
        /// <param name="standardID">Стандарт</param>
        /// <param name="languageID">Язык</param>
        /// <param name="itemID">Эллемент</param>
        public static String GetDesignationText(Standard standardID, Int32 languageID, DesignationNumbers itemID)
        {
            return GetItem(standardID, languageID, itemID, "Designation");
        }

        /// <summary>
        /// Получить обозначение эллемента
        /// </summary>
        /// <param name="ItemID">Эллемент</param>
        public static String GetDesignationSymbol(DesignationNumbers ItemID)
        {
            // Takes the standard from the current sizing and the language from the current
            // culture. Without a current sizing it returns an empty string instead of looking
            // anything up.
            if (Sizing.CurrentSizing != null && CultureInfo.CurrentCulture != null)
                return GetDesignationSymbol(Sizing.CurrentSizing.Standard, CultureInfo.CurrentCulture.LCID,
                    ItemID);
            else
                return ("");
        }

        /// <summary>
        /// Получить имя эллемента
        /// </summary>
        /// <param name="ItemID">Эллемент</param>
        public static String GetDesignationText(DesignationNumbers ItemID)
        {
            if (Sizing.CurrentSizing != null && CultureInfo.CurrentCulture != null)
                return GetDesignationText(Sizing.CurrentSizing.Standard, CultureInfo.CurrentCulture.LCID,
                    ItemID);
            else
                return ("");
        }

        /// <summary>
        /// Получает Designation для любого проекта
        /// </summary>
        public static String GetDesignationTextForProject(DesignationNumbers ItemID)
        {
            // Always uses the AD2000A2 standard and ignores Sizing.CurrentSizing, so it gives a
            // result even when no sizing is current.
            return GetDesignationText(Standard.AD2000A2, CultureInfo.CurrentCulture.LCID, ItemID);
        }

        /// <summary>
        /// Exports the rows of one language and one standard from the cached set to an XML file.
        /// </summary>
        public static void ExportXMLFile(String exportPath, Int32 languageID, Int32 standardID)
        {
            Fill(languageID);
            using (DataSetDesignations ds = (DataSetDesignations)_designations[languageID])
            {
                // This filter also stays on the shared DefaultView after the export.
                ds.Symbol_Designation.DefaultView.RowFilter = "StandardID = " + standardID;
                // ToTable copies only the rows that pass the filter into a new table, so only
                // those rows reach the file.
                ds.Symbol_Designation.DefaultView.ToTable().WriteXml(exportPath);
            }
        }

        /// <summary>
        /// Приводит xml файл к таблице designations и импортирует измененения в БД
        /// </summary>
        /// <param name="importPath"></param>
        public static void ImportXMLFile(String importPath)
        {
            Fill();
            // Works on a copy of the all-languages set. Merging therefore changes neither the
            // cached rows nor their states, and the cache is cleared only after the write
            // succeeds.
            using (DataSetDesignations dsOld = (DataSetDesignations)_designations[0].Copy())
            {
                using (DataSetDesignations dsNew = new DataSetDesignations())
                {
                    // The file is read into the typed Symbol_Designation table, so its elements
                    // must match that table's columns.
                    dsNew.Symbol_Designation.ReadXml(importPath);
                    // Merge matches incoming rows by the table's primary key where one is defined.
                    // Matched rows take the file's values, and unmatched rows are added to the
                    // copy.
                    dsOld.Merge(dsNew.Symbol_Designation);
                    using (DbDataAdapter adapter = Utils.CreateApplicationDataAdapter())
                    {
                        // The insert command handles rows that are new in the file, and the update
                        // command below handles rows that already existed.
                        adapter.InsertCommand.CommandText =
                            "INSERT INTO Designations (StandardID, ID, LanguageID, Symbol, Designation) " +
                            "VALUES (@StandardID, @ID, @LanguageID, @Symbol, @Designation)";
                        adapter.UpdateCommand.CommandText =
                            "UPDATE Designations SET Designation = @Designation, Symbol = @Symbol " +
                            "WHERE (ID = @Original_ID) AND (LanguageID = @Original_LanguageID) AND (StandardID = @Original_StandardID)";
                        try
                        {
                            adapter.InsertCommand.Parameters.Add(
                               Utils.CreateApplicationParameter("@StandardID"));
                            adapter.InsertCommand.Parameters.Add(
                                Utils.CreateApplicationParameter("@ID"));
                            adapter.InsertCommand.Parameters.Add(
                                Utils.CreateApplicationParameter("@LanguageID"));
                            adapter.InsertCommand.Parameters.Add(
                                Utils.CreateApplicationParameter("@Symbol"));
                            adapter.InsertCommand.Parameters.Add(
                                Utils.CreateApplicationParameter("@Designation"));
                            adapter.UpdateCommand.Parameters.Add(
                                Utils.CreateApplicationParameter("@Designation"));
                            adapter.UpdateCommand.Parameters.Add(
                                Utils.CreateApplicationParameter("@Symbol"));
                            adapter.UpdateCommand.Parameters.Add(
                                Utils.CreateApplicationParameter("@Original_ID"));
                            adapter.UpdateCommand.Parameters.Add(
                                Utils.CreateApplicationParameter("@Original_LanguageID"));
                            adapter.UpdateCommand.Parameters.Add(
                                Utils.CreateApplicationParameter("@Original_StandardID", "StandardID"));
                            // Sends only the pending changes of the merged table: INSERT for added
                            // rows and UPDATE for changed ones. Rows the file left unchanged
                            // produce no command.
                            adapter.Update(dsOld.Symbol_Designation);
                            if (_designations != null)
                                _designations.Clear();
                        }
                        finally
                        {
                            // Both commands are closed here, because either may have been used
                            // during Update.
                            if (adapter.UpdateCommand.Connection != null)
                                adapter.UpdateCommand.Connection.Close();
                            if (adapter.InsertCommand.Connection != null)
                                adapter.InsertCommand.Connection.Close();
                        }
                    }
                }
            }
        }



    }
}
