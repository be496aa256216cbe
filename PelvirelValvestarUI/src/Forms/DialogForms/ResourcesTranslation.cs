/*
 * Translation editor that reads the neutral string table embedded in the core assembly into a
 * three-column grid of key, English text and an empty, editable translation. The language list
 * comes from Utils.GetLanguages, and its combo box items are added in the same order, so a combo
 * index is also an index into _languages when saving. Saving commits the cell being edited,
 * gathers only the non-empty translations and hands them to Core.Utils.WriteResX for the file the
 * user picks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Resources;
using System.Windows.Forms;

using Pelvirel.Valvestar.Core;

namespace Pelvirel.Valvestar.UI.Forms.DialogForms
{
    /// <summary>
    /// Translation of the program's strings: every key of the core string table with its English
    /// text and an editable translation. Save writes the translated keys as a .resx file for the
    /// chosen language.
    /// </summary>
    public class ResourcesTranslation : System.Windows.Forms.Form
    {
        private const string StringTableResource = "Pelvirel.Valvestar.Strings.resources";

        private System.Windows.Forms.Label labelLanguage;
        private System.Windows.Forms.ComboBox comboBoxLanguage;
        private System.Windows.Forms.DataGridView gridStrings;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKey;
        private System.Windows.Forms.DataGridViewTextBoxColumn colText;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTranslation;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;

        /// <summary>
        /// Kept in the same order as the combo box items, so btnSave_Click looks up the chosen
        /// language here by SelectedIndex.
        /// </summary>
        private Language[] _languages;

        public ResourcesTranslation()
        {
            InitializeComponent();

            Text = Core.Utils.GetResourceString("ResourcesTranslation");
            labelLanguage.Text = Core.Utils.GetResourceString("ResourcesTranslation.labelLanguage");
            colKey.HeaderText = Core.Utils.GetResourceString("ResourcesTranslation.colKey");
            colText.HeaderText = Core.Utils.GetResourceString("ResourcesTranslation.colText");
            colTranslation.HeaderText = Core.Utils.GetResourceString("ResourcesTranslation.colTranslation");
            btnSave.Text = Core.Utils.GetResourceString("ButtonSave");
            btnClose.Text = Core.Utils.GetResourceString("ButtonClose");

            _languages = Utils.GetLanguages();
            foreach (Language language in _languages)
                comboBoxLanguage.Items.Add(new System.Globalization.CultureInfo((int)language).NativeName);
            // With no languages the box stays unselected, and saving then does nothing.
            if (comboBoxLanguage.Items.Count > 0)
                comboBoxLanguage.SelectedIndex = 0;

            LoadStrings();
        }

        /// <summary>
        /// Fills the grid from the neutral string table embedded in the core assembly.
        /// </summary>
        private void LoadStrings()
        {
            // A null stream means no table is embedded under this name, and the grid then stays
            // empty.
            Stream stream = typeof(Core.Utils).Assembly.GetManifestResourceStream(StringTableResource);
            if (stream == null)
                return;

            // Ordinal order sorts by character code, so ButtonClose comes before
            // FormStartup.labelTitle, and a key with an upper-case initial comes before any key
            // with a lower-case one.
            SortedDictionary<string, string> strings = new SortedDictionary<string, string>(StringComparer.Ordinal);
            using (ResourceReader reader = new ResourceReader(stream))
            {
                foreach (DictionaryEntry entry in reader)
                {
                    // Only string values become rows; resources of other types are skipped.
                    if (entry.Value is string)
                        strings[(string)entry.Key] = (string)entry.Value;
                }
            }

            foreach (KeyValuePair<string, string> item in strings)
                gridStrings.Rows.Add(item.Key, item.Value, String.Empty);
        }

        private void InitializeComponent()
        {
            this.labelLanguage = new System.Windows.Forms.Label();
            this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
            this.gridStrings = new System.Windows.Forms.DataGridView();
            this.colKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTranslation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridStrings)).BeginInit();
            this.SuspendLayout();
            //
            // labelLanguage
            //
            this.labelLanguage.Location = new System.Drawing.Point(12, 15);
            this.labelLanguage.Name = "labelLanguage";
            this.labelLanguage.Size = new System.Drawing.Size(110, 20);
            this.labelLanguage.TabIndex = 0;
            //
            // comboBoxLanguage
            //
            this.comboBoxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLanguage.Location = new System.Drawing.Point(128, 12);
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            this.comboBoxLanguage.Size = new System.Drawing.Size(220, 21);
            this.comboBoxLanguage.TabIndex = 1;
            //
            // gridStrings
            //
            this.gridStrings.AllowUserToAddRows = false;
            this.gridStrings.AllowUserToDeleteRows = false;
            this.gridStrings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gridStrings.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colKey, this.colText, this.colTranslation });
            this.gridStrings.Location = new System.Drawing.Point(12, 44);
            this.gridStrings.Name = "gridStrings";
            this.gridStrings.RowHeadersVisible = false;
            this.gridStrings.Size = new System.Drawing.Size(760, 470);
            this.gridStrings.TabIndex = 2;
            //
            // colKey
            //
            this.colKey.Name = "colKey";
            this.colKey.ReadOnly = true;
            this.colKey.Width = 200;
            //
            // colText
            //
            this.colText.Name = "colText";
            this.colText.ReadOnly = true;
            this.colText.Width = 270;
            //
            // colTranslation
            //
            this.colTranslation.Name = "colTranslation";
            this.colTranslation.Width = 270;
            //
            // btnSave
            //
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(616, 526);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 3;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            //
            // btnClose
            //
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(697, 526);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 4;
            //
            // ResourcesTranslation
            //
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.labelLanguage);
            this.Controls.Add(this.comboBoxLanguage);
            this.Controls.Add(this.gridStrings);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.MinimizeBox = false;
            this.Name = "ResourcesTranslation";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.gridStrings)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Writes the keys that have a translation; untranslated keys are left out, so they fall
        /// back to the English text.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (comboBoxLanguage.SelectedIndex < 0)
                return;

            // Commits the cell being edited, so a translation still being typed counts.
            gridStrings.EndEdit();
            Dictionary<string, string> strings = new Dictionary<string, string>();
            foreach (DataGridViewRow row in gridStrings.Rows)
            {
                string translation = row.Cells[colTranslation.Index].Value as string;
                // Cells that still hold the String.Empty set by LoadStrings, or hold null, are
                // left out.
                if (!String.IsNullOrEmpty(translation))
                    strings[(string)row.Cells[colKey.Index].Value] = translation;
            }

            System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo((int)_languages[comboBoxLanguage.SelectedIndex]);
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.DefaultExt = "resx";
                dialog.Filter = "*.resx|*.resx";
                // The default name adds the culture name, for example Strings_de-DE.resx for
                // de-DE; cancelling the dialog writes nothing.
                dialog.FileName = "Strings_" + culture.Name + ".resx";
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;

                Core.Utils.WriteResX(strings, dialog.FileName);
            }
        }
    }
}
