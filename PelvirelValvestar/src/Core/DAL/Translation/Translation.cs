using System;
using System.Data.Common;
using System.Data;
using Pelvirel.Valvestar.Core.Profiles;

namespace Pelvirel.Valvestar.Core.DAL.Translation
{
    /// <summary>
    /// Class wraps several methods to create, retrieve, update or delete translation entities (i.e. translations of texts) within the database.
    /// </summary>
    public static class Translation
    {
        /// <summary>
        /// Returns a DataAdapter corresponding to the current <c>Mode</c>.
        /// </summary>
        /// <returns>DataAdapter pointing to the <c>Application Database</c> or a <c>Userdatabase</c> depending on the actual <c>Mode</c>.</returns>
        /// <seealso cref="Utils"/>
        /// <seealso cref="Profile"/>
        private static DbDataAdapter GetDataAdapter()
        {
            // Superuser mode edits the application database; every other mode works on the user
            // database.
            if (Profile.CurrentProfile.Options.Mode == Mode.Superuser)
                return Utils.CreateApplicationDataAdapter();
            else
                return Utils.CreateUserDataAdapter();
        }

        /// <summary>
        /// Retrieves a <c>DbParameter</c> based on the current <c>Mode</c>.
        /// </summary>
        /// <param name="name">Name of the parameter that will be retrieved.</param>
        /// <param name="value">Value of type <c>Object</c> that will be applied to the parameter.</param>
        /// <returns>Parameter based on the actual setting of <c>Mode</c> and <c>Database</c>.</returns>
        private static DbParameter GetParameter(string name, Object value)
        {
            if (Profile.CurrentProfile.Options.Mode == Mode.Superuser)
                return Utils.CreateApplicationParameter(name, value);
            else
                return Utils.CreateUserParameter(name, value);
        }

        /// <summary>
        /// Retrieves a <c>DbParameter</c> based on the current <c>Mode</c>.
        /// </summary>
        /// <param name="name">Name of the parameter that will be retrieved.</param>
        /// <param name="column">Name of the column corresponding to this to this parameter as <c>string</c>.</param>
        private static DbParameter GetParameter(string name, string column)
        {
            if (Profile.CurrentProfile.Options.Mode == Mode.Superuser)
                return Utils.CreateApplicationParameter(name, column);
            else
                return Utils.CreateUserParameter(name, column);
        }

        /// <summary>
        /// Retrieves a <c>DbParameter</c> based on the current <c>Mode</c>.
        /// </summary>
        /// <param name="name">Name of the parameter that will be retrieved.</param>
        private static DbParameter GetParameter(string name)
        {
            if (Profile.CurrentProfile.Options.Mode == Mode.Superuser)
                return Utils.CreateApplicationParameter(name);
            else
                return Utils.CreateUserParameter(name);
        }

        /// <summary>
        /// Reads categories (text directories) and adds it to the <c>DataSetTranslation</c> object.
        /// </summary>
        /// <param name="translationDataSet"><c>DataSetTranslation</c> object.</param>
        /// <seealso cref="DataSetTranslation"/>
        public static void GetCategories(DataSetTranslation translationDataSet)
        {
            // Clear before filling so rows from a previous load are not kept or merged with the
            // new ones.
            translationDataSet.CATEGORY.Clear();

            // Categories are always read from the application database, regardless of the current
            // mode.
            DbDataAdapter adapter = Utils.CreateApplicationDataAdapter();
            adapter.SelectCommand.CommandText = "SELECT CATEGORY.CATEGORY, CATEGORY.DESIGNATION FROM CATEGORY";
            adapter.Fill(translationDataSet.CATEGORY);
        }

        /// <summary>
        /// Reads translated and untranslated text items for a given language pair.
        /// </summary>
        /// <param name="translationDataSet"><c>DataSetTranslation</c> object.</param>
        /// <param name="LangIDFrom">Source language.</param>
        /// <param name="LangIDInto">Target language.</param>
        /// <seealso cref="DataSetTranslation"/>
        public static void GetTranslationItems(DataSetTranslation translationDataSet, int LangIDFrom, int LangIDInto)
        {
            translationDataSet.TEXTCONTENT_FOR_EDIT.Clear();

            DbDataAdapter adapter = GetDataAdapter();
            // The self join returns only text IDs that exist in both languages; texts missing a
            // target-language row are not listed.
            adapter.SelectCommand.CommandText = @"SELECT TEXTCONTENT.TEXTID, TEXTCONTENT.LANGID, TEXTCONTENT.TEXT, TEXTCONTENT_1.TEXT as TEXT_INTO, TEXTCONTENT_1.LANGID as LANGID_INTO, TEXTCONTENT.CATEGORY
				FROM TEXTCONTENT INNER JOIN TEXTCONTENT AS TEXTCONTENT_1 ON TEXTCONTENT.TEXTID = TEXTCONTENT_1.TEXTID
				WHERE (TEXTCONTENT.LANGID = @LangIDFrom AND TEXTCONTENT_1.LANGID = @LangIDInto)";
            adapter.SelectCommand.Parameters.Add(GetParameter("@LangIDFrom", LangIDFrom));
            adapter.SelectCommand.Parameters.Add(GetParameter("@LangIDInto", LangIDInto));
            adapter.Fill(translationDataSet.TEXTCONTENT_FOR_EDIT);
        }

        /// <summary>
        /// Fills the complete <c>DataTable</c> <c>TextContent</c> from the database.
        /// </summary>
        /// <param name="translationDataSet"><c>DataSetTranslation</c> object.</param>
        /// <param name="LangID">Language ID.</param>
        /// <param name="Category">Text category.</param>
        /// <seealso cref="DataSetTranslation"/>
        public static void Fill(DataSetTranslation translationDataSet, int LangID, int Category)
        {
            translationDataSet.TEXTCONTENT.Clear();

            DbDataAdapter adapter = GetDataAdapter();
            // -1 for both language and category loads every row of every language; Category 0
            // means all categories of one language.
            if (LangID == -1 && Category == -1)
                adapter.SelectCommand.CommandText = "SELECT TEXTID, LANGID, [TEXT], CATEGORY FROM TEXTCONTENT";
            else if (Category == 0)
            {
                adapter.SelectCommand.CommandText = @"SELECT TEXTID, LANGID, [TEXT], CATEGORY FROM TEXTCONTENT WHERE (LANGID = @LANGID)";
                adapter.SelectCommand.Parameters.Add(GetParameter("@LANGID", LangID));
            }
            else
            {
                adapter.SelectCommand.CommandText = @"SELECT TEXTID, LANGID, [TEXT], CATEGORY FROM TEXTCONTENT WHERE (LANGID = @LANGID) AND (CATEGORY = @CATEGORY)";
                adapter.SelectCommand.Parameters.Add(GetParameter("@LANGID", LangID));
                adapter.SelectCommand.Parameters.Add(GetParameter("@CATEGORY", Category));
            }
            adapter.Fill(translationDataSet.TEXTCONTENT);
        }

        /// <summary>
        /// Updates newly translated text items to the database and refills the <c>DataTable</c> <c>TextContent</c>. All previous cached values are invalidated.
        /// </summary>
        /// <param name="translationDataSet"><c>DataSetTranslation</c> object.</param>
        /// <param name="Category">Text category.</param>
        /// <param name="LangIDInto">Target language.</param>
        /// <seealso cref="Fill"/>
        public static void UpdateTranslation(DataSetTranslation translationDataSet, int LangIDInto, int Category)
        {
            // Nothing is written or invalidated unless at least one row is modified.
            if (translationDataSet.HasChanges(DataRowState.Modified))
            {
                DbDataAdapter adapter = GetDataAdapter();

                // Refill TEXTCONTENT first; the update below only writes the modified rows of
                // TEXTCONTENT_FOR_EDIT, so this refill does not touch those pending edits.
                Fill(translationDataSet, LangIDInto, Category);
                adapter.UpdateCommand.CommandText = @"UPDATE TEXTCONTENT SET [TEXT] = @TEXT WHERE (TEXTID = @Original_TEXTID) AND (LANGID = @Original_LANGID)";
                // The new text comes from the TEXT_INTO column of the edit table, not from TEXT,
                // which holds the source language.
                adapter.UpdateCommand.Parameters.Add(GetParameter("@TEXT", "TEXT_INTO"));
                adapter.UpdateCommand.Parameters.Add(GetParameter("@Original_TEXTID", "TEXTID"));
                // The key uses the target language (LANGID_INTO), so the edit overwrites the
                // target row and leaves the source row as it was.
                adapter.UpdateCommand.Parameters.Add(GetParameter("@Original_LANGID", "LANGID_INTO"));

                // Only rows in ModifiedCurrent state are sent, so added or deleted rows in
                // TEXTCONTENT_FOR_EDIT never reach the database here.
                adapter.Update(translationDataSet.TEXTCONTENT_FOR_EDIT.Select("", "", DataViewRowState.ModifiedCurrent));
                // Accept changes only after the update so that a failing update leaves the edits
                // pending for another attempt.
                translationDataSet.AcceptChanges();

                // Medium caches hold translated texts; clearing them makes the next access reload
                // them with the new translations.
                if (Mediums.Medium._gases != null)
                    Mediums.Medium._gases.Clear();
                if (Mediums.Medium._liquids != null)
                    Mediums.Medium._liquids.Clear();
            }
        }

        /// <summary>
        /// Exports a given language pair and category to a XML file.
        /// </summary>
        /// <param name="translationDataSet"><c>DataSetTranslation</c> object.</param>
        /// <param name="exportPath">File path.</param>
        /// <param name="languageID">Source language.</param>
        /// <param name="category">Category.</param>
        public static void ExportXMLFile(DataSetTranslation translationDataSet, string exportPath, int languageID, int category)
        {
            // The export always reflects the current database contents for the given language and
            // category, not unsaved edits in the data set.
            Fill(translationDataSet, languageID, category);
            translationDataSet.TEXTCONTENT.WriteXml(exportPath);
        }

        /// <summary>
        /// Imports translations from a XML file and store it permanently into the database.
        /// </summary>
        /// <param name="translationDataSet"><c>DataSetTranslation</c> object.</param>
        /// <param name="importPath">File path.</param>
        public static void ImportXMLFile(DataSetTranslation translationDataSet, string importPath)
        {
            // Load all rows first so that merged XML rows matching existing keys become updates,
            // while rows with unknown keys are sent as inserts.
            Fill(translationDataSet, -1, -1);
            DataSetTranslation dataSet = new DataSetTranslation();
            dataSet.TEXTCONTENT.ReadXml(importPath);
            // Merge marks rows by comparing against the loaded data; the adapter then decides
            // insert or update per row state.
            translationDataSet.Merge(dataSet.TEXTCONTENT);

            DbDataAdapter adapter = GetDataAdapter();

            // inserts
            adapter.InsertCommand.CommandText = "INSERT INTO TEXTCONTENT (TEXTID, LANGID, [TEXT], CATEGORY) VALUES (@TEXTID, @LANGID, @TEXT, @CATEGORY)";
            adapter.InsertCommand.Parameters.Add(GetParameter("@TEXTID"));
            adapter.InsertCommand.Parameters.Add(GetParameter("@LANGID"));
            adapter.InsertCommand.Parameters.Add(GetParameter("@TEXT"));
            adapter.InsertCommand.Parameters.Add(GetParameter("@CATEGORY"));

            // updates
            adapter.UpdateCommand.CommandText = @"UPDATE TEXTCONTENT SET [TEXT] = @TEXT WHERE (TEXTID = @Original_TEXTID) AND (LANGID = @Original_LANGID)";
            adapter.UpdateCommand.Parameters.Add(GetParameter("@TEXT"));
            adapter.UpdateCommand.Parameters.Add(GetParameter("@Original_TEXTID"));
            adapter.UpdateCommand.Parameters.Add(GetParameter("@Original_LANGID"));
            // Rows merged from the file and not present before go through the insert command,
            // changed existing rows through the update command.
            adapter.Update(translationDataSet.TEXTCONTENT);            
        }
    }
}
