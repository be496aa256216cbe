/*
 * Lets the user edit translations of designations between a source and a target language for one
 * sizing standard. Three cells in a small header grid pick the source language, the target
 * language and the standard, and the Load handler fills their combos from Utils.GetLanguages and
 * Sizing.Standards. Any change to those cells reloads the dataset through
 * cellLanguageFrom_EditLeft, and the binding source's filter limits the bound grid to the chosen
 * standard. Pending edits go through ApplyChanges, which asks whether to save them with
 * Designations.UpdateDesignations or reject them, before reloads, export, import and cancel. Combo
 * positions map to the languages array by index, so both combos must keep that array's order.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using Xceed.Grid.Editors;
using Xceed.Grid;

using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.DAL.Designations;
using Pelvirel.Valvestar.Core.Sizings;
using Xceed.UI;

namespace Pelvirel.Valvestar.UI
{
    /// <summary>
    /// Formulario de traducción de designaciones
    /// </summary>
	public class FormDesignations : System.Windows.Forms.Form
	{
		/// <summary>
		/// Container handed to the binding source's constructor, so Dispose releases the binding
		/// source along with it.
		/// </summary>
		private System.ComponentModel.IContainer components;
        private Panel panel7;
        private Button buttonApply;
        private Button buttonCancel;
        private Button buttonOK;
        private Panel panel4;
        private Panel panel3;
        private Panel panel1;
        private GroupBox groupBoxMediums;
        /// <summary>
        /// Header grid whose three value rows hold the source language, target language and
        /// standard cells that decide what the designations grid loads.
        /// </summary>
        private GridControl gridControlTranslationOptions;
        private Column column3;
        private Column colOptions_Value;
        private ValueRow valueRow1;
        private ValueCell cellvalueRow1Fieldname;
        /// <summary>
        /// Its combo editor is attached in Load. Leaving an edit fires EditLeft, which saves or
        /// rejects pending edits and then reloads the designations.
        /// </summary>
        private ValueCell cellLanguageFrom;
        private Panel panel72;
        private Panel panel73;
        private Panel panel74;
        private Panel panel5;
        private ValueRow rowLanguageInto;
        private ValueCell cellvalueRow2Fieldname;
        /// <summary>
        /// Wired to the same EditLeft handler as the source cell, so changing either language
        /// reloads the pair.
        /// </summary>
        private ValueCell cellLanguageInto;
        private ValueRow valueRow3;
        private ValueCell cellvalueRow3Fieldname;
        /// <summary>
        /// Its editor combo is built by Utils.SetupStandardsGridCellCombo. The items are
        /// StandardInfo objects whose Id feeds both the row filter and the export.
        /// </summary>
        private ValueCell cellStandard;
        private Xceed.Grid.DataRow dataRow1;
        private DataCell celldataRow1Fieldname;
        private DataCell celldataRow1column2;
        /// <summary>
        /// Bound to bindingSourceDesignations. The ID, Symbol and Designation template cells are
        /// read-only, so the target symbol and target designation are the visible columns that
        /// accept edits.
        /// </summary>
        private GridControl gridControlDesignations;
        private Xceed.Grid.DataRow dataRowTemplate1;
        private ColumnManagerRow columnManagerRow1;
        private Button buttonImport;
        private Button buttonExport;
        private Label label1;
        /// <summary>
        /// Holds only the rows of the current language pair. It is cleared and refilled on each
        /// reload, and AcceptChanges sets the baseline that HasChanges and RejectChanges compare
        /// against.
        /// </summary>
        private Pelvirel.Valvestar.Core.DAL.Designations.DataSetDesignations dataSetDesignations1;
        /// <summary>
        /// Its Filter hides rows of other standards without removing them, so those rows are still
        /// in the dataset handed to UpdateDesignations.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSourceDesignations;
        private ColumnManagerCell cellcolumnManagerRow1Symbol4;
        private ColumnManagerCell cellcolumnManagerRow1Designation4;
        private ColumnManagerCell cellcolumnManagerRow1StandardID4;
        private ColumnManagerCell cellcolumnManagerRow1ID4;
        private ColumnManagerCell cellcolumnManagerRow1LanguageID4;
        private ColumnManagerCell cellcolumnManagerRow1LanguageIDInto;
        private ColumnManagerCell cellcolumnManagerRow1DesignationInto;
        private ColumnManagerCell cellcolumnManagerRow1SymbolInto;
        /// <summary>
        /// Both file dialogs start in the profile's projects folder, which is resolved through
        /// Utils.GetSafeFolderPath on every click.
        /// </summary>
        private OpenFileDialog openFileDialogImport;
        private SaveFileDialog saveFileDialogExport;
        private DataBoundColumn colSymbol;
        private DataBoundColumn colDesignation;
        private DataBoundColumn colStandardID;
        private DataBoundColumn colID;
        private DataBoundColumn colLanguageID;
        private DataBoundColumn colLanguageIDInto;
        private DataBoundColumn colDesignationInto;
        private DataBoundColumn colSymbolInto;
        private DataCell celldataRowTemplate1Symbol1;
        private DataCell celldataRowTemplate1Designation1;
        private DataCell celldataRowTemplate1StandardID1;
        private DataCell celldataRowTemplate1ID1;
        private DataCell celldataRowTemplate1LanguageID1;
        private DataCell celldataRowTemplate1LanguageIDInto1;
        private DataCell celldataRowTemplate1DesignationInto1;
        private DataCell celldataRowTemplate1SymbolInto1;
        private DataCell celldataRowTemplate1Symbol;
        private DataCell celldataRowTemplate1Designation;
        private DataCell celldataRowTemplate1StandardID;
        private DataCell celldataRowTemplate1ID;
        private DataCell celldataRowTemplate1LanguageID;
        private DataCell celldataRowTemplate1LanguageIDInto;
        private DataCell celldataRowTemplate1DesignationInto;
        private DataCell celldataRowTemplate1SymbolInto;

		/// <summary>
        /// Formulario de traducción de designaciones
		/// </summary>
		public FormDesignations()
		{
			// Only builds the controls. The combos, captions and data are filled later in the Load
			// handler.
			InitializeComponent();
        }

        /// <summary>
        /// Binding stays suspended while the combos are filled and data is loaded, and resumes at
        /// the end.
        /// </summary>
        private void FormDesignations_Load(object sender, EventArgs e)
        {
            // Cadenas localizadas
            Text = Utils.GetResourceString("FormDesignations");
            // Column headers and row captions replace the designer's English texts with resource
            // strings. The hidden StandardID and LanguageID headers keep their designer text.
            cellcolumnManagerRow1Symbol4.Value = Utils.GetResourceString("FormDesignations.cellcolumnManagerRow1Symbol4");
            cellcolumnManagerRow1Designation4.Value = Utils.GetResourceString("FormDesignations.cellcolumnManagerRow1Designation4");
            cellcolumnManagerRow1ID4.Value = Utils.GetResourceString("FormDesignations.cellcolumnManagerRow1ID4");
            cellcolumnManagerRow1DesignationInto.Value = Utils.GetResourceString("FormDesignations.cellcolumnManagerRow1DesignationInto");
            cellcolumnManagerRow1SymbolInto.Value = Utils.GetResourceString("FormDesignations.cellcolumnManagerRow1SymbolInto");
            cellvalueRow1Fieldname.Value = Utils.GetResourceString("FormDesignations.cellvalueRow1Fieldname");
            cellvalueRow2Fieldname.Value = Utils.GetResourceString("FormDesignations.cellvalueRow2Fieldname");
            cellvalueRow3Fieldname.Value = Utils.GetResourceString("FormDesignations.cellvalueRow3Fieldname");
            buttonImport.Text = Utils.GetResourceString("ButtonImport");
            buttonExport.Text = Utils.GetResourceString("ButtonExport");
            buttonApply.Text = Utils.GetResourceString("ButtonApply");
            buttonCancel.Text = Utils.GetResourceString("ButtonCancel");
            buttonOK.Text = Utils.GetResourceString("ButtonOk");
            
            // enlazar el grid
            bindingSourceDesignations.SuspendBinding();
            bindingSourceDesignations.DataSource = dataSetDesignations1;
            
            // datasource de la cultura para idiomas
            GridComboBox cmbLanguages = new GridComboBox();
            // The same combo acts as editor and viewer, so the cell shows the culture's display
            // name.
            cellLanguageFrom.CellEditor = cmbLanguages;
            cellLanguageFrom.CellViewer = cmbLanguages;
            // Each element converts to an LCID with Convert.ToInt32. The same array is read again
            // wherever a combo's SelectedIndex has to be turned back into an LCID.
            Array names = Utils.GetLanguages();
            int index;
            foreach (object item in names)
            {
                int lcid = Convert.ToInt32(item);
                // Only the display name changes. The stored lcid is also replaced here, so the
                // comparison with Language.English below sees 1046 instead of 2070.
                if ((int)Language.Portuguese == lcid)
                    lcid = 1046;
                // Items are added in the same order as names, so SelectedIndex can later index
                // names directly. Sorting or skipping entries would break that mapping.
                index = cmbLanguages.Items.Add(new CultureInfo(lcid).DisplayName);
                // The source language is preselected to Language.English.
                if (lcid == Convert.ToInt32(Language.English))
                {
                    // Setting Value as well as SelectedIndex makes the cell show the preselected
                    // name before the user opens the combo.
                    cmbLanguages.SelectedIndex = index;
                    cellLanguageFrom.Value = cmbLanguages.Items[index];
                }
            }

            // A separate combo for the target cell, filled from the same names array in the same
            // order, so both combos share one index mapping.
            cmbLanguages = new GridComboBox();
            cellLanguageInto.CellEditor = cmbLanguages;
            cellLanguageInto.CellViewer = cmbLanguages;
            foreach (object item in names)
            {
                int lcid = Convert.ToInt32(item);
                // displayLcid keeps the adjusted id apart, so lcid can still be compared with the
                // current culture. When the current culture has the Portuguese entry's LCID, it
                // still matches that entry.
                int displayLcid = lcid;
                if ((int)Language.Portuguese == lcid)
                    displayLcid = 1046;
                index = cmbLanguages.Items.Add(new CultureInfo(displayLcid).DisplayName);
                // The target language is preselected to the current culture.
                if (lcid == CultureInfo.CurrentCulture.LCID)
                {
                    cmbLanguages.SelectedIndex = index;
                    cellLanguageInto.Value = cmbLanguages.Items[index];
                }
            }
            // If the current culture is not among the languages, the first entry is chosen, so the
            // target index used by the reload is not -1 whenever the list has any items.
            if (cmbLanguages.SelectedIndex < 0 && cmbLanguages.Items.Count > 0)
            {
                cmbLanguages.SelectedIndex = 0;
                cellLanguageInto.Value = cmbLanguages.Items[0];
            }

            // cargar los datos del grid
            cellLanguageFrom_EditLeft(null, null);

            // datasource de los estándars
            Utils.SetupStandardsGridCellCombo(cellStandard, Sizing.Standards,
                Profile.CurrentProfile.Options.SizingInfo);
            // cargar los datos del grid
            ((GridComboBox)cellStandard.CellEditor).SelectedValueChanged += new EventHandler(cellStandard_SelectedValueChanged);
            // Called once by hand so the initial standard's rows are loaded and filtered.
            cellStandard_SelectedValueChanged(null, null);

            // refrescar el grid
            bindingSourceDesignations.ResumeBinding();
        }

        /// <summary>
        /// Also called by hand, with a null sender, at the end of Load. The cast of SelectedItem
        /// needs a standard to be selected. A StandardInfo with Id 3, for example, gives the filter
        /// "StandardID = 3".
        /// </summary>
        private void cellStandard_SelectedValueChanged(object sender, EventArgs e)
        {
            // The reload runs first so unsaved edits are prompted for before the rows are
            // replaced.
            cellLanguageFrom_EditLeft(sender, null);
            // Filtrar para que solo se muestren los designations del estándar seleccionado
            bindingSourceDesignations.Filter = "StandardID = " +
                ((StandardInfo)((GridComboBox)cellStandard.CellEditor).SelectedItem).Id;
        }

        /// <summary>
        /// Handles EditLeft for both language cells and is also called directly with null
        /// arguments. It offers to save edits, then reloads the designations for the selected pair.
        /// </summary>
        private void cellLanguageFrom_EditLeft(object sender, EditLeftEventArgs e)
        {
            // Pending edits must be saved or rejected before Clear discards the rows.
            ApplyChanges(sender);
            // reread data
            Array names = Utils.GetLanguages();
            // Clear comes before Merge so rows from the previous language pair do not remain.
            dataSetDesignations1.Designations.Clear();
            // The SelectedIndex of each combo must be a valid position in names, set by the
            // preselection in the load handler.
            int lcidFrom = Convert.ToInt32(names.GetValue(
                ((GridComboBox)cellLanguageFrom.CellEditor).SelectedIndex));
            int lcidInto = Convert.ToInt32(names.GetValue(
                ((GridComboBox)cellLanguageInto.CellEditor).SelectedIndex));
            // Rows for the selected source and target LCIDs are merged into the emptied table. The
            // standard filter then limits which of them the grid shows.
            dataSetDesignations1.Merge(Designations.GetDesignationsItems(lcidFrom, lcidInto));
            // Freshly loaded rows are marked unchanged so HasChanges reports only user edits.
            // Otherwise every reload would prompt.
            dataSetDesignations1.AcceptChanges();
        }

        private void FormDesignations_Activated(object sender, EventArgs e)
        {
            // Hay que hacerlo al activar, si no, el table se descoloca (probablemente por algún problema
            // del autoresizing...)
            this.Activated -= new EventHandler(FormDesignations_Activated);
            // Resize is hooked only after the first activation, so column resizing starts once the
            // layout is settled.
            this.Resize += new EventHandler(FormDesignations_Resize);
            // Sizes the columns once for the current window state.
            FormDesignations_Resize(this, EventArgs.Empty);
        }

        private void FormDesignations_Resize(object sender, EventArgs e)
        {
            // Utils.ResizeGridColumns receives each grid along with the visible indexes of its
            // text columns: the value column in the header grid, and the source and target
            // designation columns in the data grid.
            Utils.ResizeGridColumns(gridControlTranslationOptions, colOptions_Value.VisibleIndex);
            Utils.ResizeGridColumns(gridControlDesignations,
                colDesignation.VisibleIndex, colDesignationInto.VisibleIndex);
        }

        /// <summary>
        /// Saves without a prompt and leaves the form open. The whole dataset is written, including
        /// rows that the standard filter hides.
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            // Commits the open cell edit into the dataset before it is saved.
            bindingSourceDesignations.EndEdit();
            Designations.UpdateDesignations(dataSetDesignations1);
        }

        /// <summary>
        /// Shared by reloads, export, import and cancel. With no pending changes it does nothing.
        /// Otherwise Yes writes the dataset and No restores it.
        /// </summary>
        private void ApplyChanges(object sender)
        {
            // Commits the row still being edited, so HasChanges sees it, Yes saves it and No
            // rejects it with the rest.
            bindingSourceDesignations.EndEdit();
            if (dataSetDesignations1.HasChanges())
            {
                // The prompt uses the form's localized caption as its title.
                DialogResult mb = MessageBox.Show(Utils.GetResourceString("DataChanged"),
                    this.Text, MessageBoxButtons.YesNo);
                if (DialogResult.Yes == mb) {
                    Designations.UpdateDesignations(dataSetDesignations1);
                } else {
                    // Rows go back to their state at the last AcceptChanges.
                    dataSetDesignations1.RejectChanges();
                }
            }
        }

        /// <summary>
        /// Builds the default file name for export and import. A culture named en-GB and a standard
        /// named XYZSizing give "Designations.XYZ.en-GB.xml".
        /// </summary>
        private string ComposeExportedFileName(int lcid, StandardInfo stdInfo)
        {
            string language;
            try {
                // GetCultureInfo throws ArgumentException for an LCID it does not know. The fixed
                // fallback keeps the file name in the same three-part shape.
                language = CultureInfo.GetCultureInfo(lcid).Name;
            } catch(ArgumentException) {
                language = "Language";
            }
            string standard;
            try {
                // A null StandardInfo, or a null Second or Name, lands in the
                // NullReferenceException handler and gives the fallback "Standard".
                string st = stdInfo.Second.Name;
                int iPos = st.IndexOf("Sizing");
                // A name that does not contain "Sizing", or that starts with it, is kept whole.
                if (iPos > 0)
                    standard = st.Substring(0, iPos);
                else
                    standard = st;
            } catch (NullReferenceException) {
                standard = "Standard";
            }
            return String.Format("Designations.{0}.{1}.xml", standard, language);
        }

        private void buttonExport_Click(object sender, EventArgs e)
		{
            // The export only receives the target LCID and standard id, so pending grid edits are
            // settled first.
            ApplyChanges(sender);
            // Exportar tabla a fichero
            saveFileDialogExport.InitialDirectory = Utils.GetSafeFolderPath(
                Profile.CurrentProfile.Options.Paths.ProjectsPath);
            // Re-read so the combos' SelectedIndex values can be turned back into LCIDs in the
            // same order used when the combos were filled.
            Array names = Utils.GetLanguages();

            saveFileDialogExport.FileName = Utils.GetSafeFilePath(
                ComposeExportedFileName(
                    Convert.ToInt32(names.GetValue(((GridComboBox)cellLanguageInto.CellEditor).SelectedIndex)),
                    (StandardInfo)((GridComboBox)cellStandard.CellEditor).SelectedItem));
            // Cancelling the dialog writes nothing. The answer given to the ApplyChanges prompt
            // above has already taken effect.
            if (DialogResult.OK == saveFileDialogExport.ShowDialog())
            {
                int lcidFrom = Convert.ToInt32(names.GetValue(
                    ((GridComboBox)cellLanguageFrom.CellEditor).SelectedIndex));
                int lcidInto = Convert.ToInt32(names.GetValue(
                    ((GridComboBox)cellLanguageInto.CellEditor).SelectedIndex));
                Designations.ExportXMLFile(saveFileDialogExport.FileName, lcidInto,
                    ((StandardInfo)((GridComboBox)cellStandard.CellEditor).SelectedItem).Id );
            }
		}

		private void buttonImport_Click(object sender, EventArgs e)
        {
            // Importar tabla desde fichero
            openFileDialogImport.InitialDirectory = Utils.GetSafeFolderPath(
                Profile.CurrentProfile.Options.Paths.ProjectsPath);
            Array names = Utils.GetLanguages();

            // The suggested name matches the one produced by export for the same target language
            // and standard.
            openFileDialogImport.FileName = Utils.GetSafeFilePath(
                ComposeExportedFileName(
                Convert.ToInt32(names.GetValue(((GridComboBox)cellLanguageInto.CellEditor).SelectedIndex)),
                (StandardInfo)((GridComboBox)cellStandard.CellEditor).SelectedItem));
            // Unlike export, nothing is prompted when this dialog is cancelled, because
            // ApplyChanges runs only after OK.
            if (DialogResult.OK == openFileDialogImport.ShowDialog())
            {
                // Unsaved grid edits are offered for saving before the import runs.
                ApplyChanges(sender);
                // By this point the dataset has been either saved or rolled back. AcceptChanges
                // then marks the current rows as the baseline before the file is read.
                dataSetDesignations1.AcceptChanges();
                // ImportXMLFile gets only the path, so the grid shows its effect only through the
                // reload that follows.
                Designations.ImportXMLFile(openFileDialogImport.FileName);
                // The reload shows the imported values.
                cellLanguageFrom_EditLeft(sender, null);
            }
		}

        /// <summary>
        /// The button's DialogResult is Cancel, yet answering Yes to the prompt still saves the
        /// changes before the form closes.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // The button's DialogResult closes the form. Any unsaved changes are still offered for
            // saving first.
            ApplyChanges(sender);
        }

        /// <summary>
        /// There is no HasChanges check on this path, so UpdateDesignations runs even when nothing
        /// was edited.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Saves without asking, and the button's DialogResult then closes the form.
            buttonApply_Click(sender, e);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// The container, and with it the binding source, is disposed only when disposing is
			// true. The finalizer path skips it.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonImport = new System.Windows.Forms.Button();
            this.buttonExport = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBoxMediums = new System.Windows.Forms.GroupBox();
            this.gridControlDesignations = new Xceed.Grid.GridControl();
            this.colSymbol = new Xceed.Grid.DataBoundColumn();
            this.colDesignation = new Xceed.Grid.DataBoundColumn();
            this.colStandardID = new Xceed.Grid.DataBoundColumn();
            this.colID = new Xceed.Grid.DataBoundColumn();
            this.colLanguageID = new Xceed.Grid.DataBoundColumn();
            this.colLanguageIDInto = new Xceed.Grid.DataBoundColumn();
            this.colDesignationInto = new Xceed.Grid.DataBoundColumn();
            this.colSymbolInto = new Xceed.Grid.DataBoundColumn();
            this.dataRowTemplate1 = new Xceed.Grid.DataRow();
            this.celldataRowTemplate1Symbol1 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1Designation1 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1StandardID1 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1ID1 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1LanguageID1 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1LanguageIDInto1 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1DesignationInto1 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1SymbolInto1 = new Xceed.Grid.DataCell();
            this.bindingSourceDesignations = new System.Windows.Forms.BindingSource(this.components);
            this.dataSetDesignations1 = new Pelvirel.Valvestar.Core.DAL.Designations.DataSetDesignations();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.cellcolumnManagerRow1Symbol4 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1Designation4 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1StandardID4 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1ID4 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1LanguageID4 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1LanguageIDInto = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1DesignationInto = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1SymbolInto = new Xceed.Grid.ColumnManagerCell();
            this.gridControlTranslationOptions = new Xceed.Grid.GridControl();
            this.column3 = new Xceed.Grid.Column();
            this.colOptions_Value = new Xceed.Grid.Column();
            this.dataRow1 = new Xceed.Grid.DataRow();
            this.celldataRow1Fieldname = new Xceed.Grid.DataCell();
            this.celldataRow1column2 = new Xceed.Grid.DataCell();
            this.valueRow1 = new Xceed.Grid.ValueRow();
            this.cellvalueRow1Fieldname = new Xceed.Grid.ValueCell();
            this.cellLanguageFrom = new Xceed.Grid.ValueCell();
            this.rowLanguageInto = new Xceed.Grid.ValueRow();
            this.cellvalueRow2Fieldname = new Xceed.Grid.ValueCell();
            this.cellLanguageInto = new Xceed.Grid.ValueCell();
            this.valueRow3 = new Xceed.Grid.ValueRow();
            this.cellvalueRow3Fieldname = new Xceed.Grid.ValueCell();
            this.cellStandard = new Xceed.Grid.ValueCell();
            this.panel72 = new System.Windows.Forms.Panel();
            this.panel73 = new System.Windows.Forms.Panel();
            this.panel74 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.openFileDialogImport = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialogExport = new System.Windows.Forms.SaveFileDialog();
            this.celldataRowTemplate1Symbol = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1Designation = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1StandardID = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1ID = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1LanguageID = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1LanguageIDInto = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1DesignationInto = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1SymbolInto = new Xceed.Grid.DataCell();
            this.panel7.SuspendLayout();
            this.groupBoxMediums.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDesignations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceDesignations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetDesignations1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlTranslationOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowLanguageInto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow3)).BeginInit();
            this.SuspendLayout();
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.label1);
            this.panel7.Controls.Add(this.buttonImport);
            this.panel7.Controls.Add(this.buttonExport);
            this.panel7.Controls.Add(this.buttonApply);
            this.panel7.Controls.Add(this.buttonCancel);
            this.panel7.Controls.Add(this.buttonOK);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel7.Location = new System.Drawing.Point(11, 307);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(676, 44);
            this.panel7.TabIndex = 34;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(196, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 13);
            this.label1.TabIndex = 8;
            // 
            // buttonImport
            // 
            this.buttonImport.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonImport.Location = new System.Drawing.Point(102, 11);
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Size = new System.Drawing.Size(77, 22);
            this.buttonImport.TabIndex = 7;
            this.buttonImport.Text = "Import";
            this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
            // 
            // buttonExport
            // 
            this.buttonExport.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonExport.Location = new System.Drawing.Point(14, 11);
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Size = new System.Drawing.Size(77, 22);
            this.buttonExport.TabIndex = 6;
            this.buttonExport.Text = "Export";
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // buttonApply
            // 
            this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonApply.Location = new System.Drawing.Point(586, 11);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(77, 22);
            this.buttonApply.TabIndex = 5;
            this.buttonApply.Text = "Apply";
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonCancel.Location = new System.Drawing.Point(498, 11);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(77, 22);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonOK.Location = new System.Drawing.Point(410, 11);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(77, 22);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(0, 11);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(11, 340);
            this.panel4.TabIndex = 37;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(687, 11);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(11, 340);
            this.panel3.TabIndex = 36;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(698, 11);
            this.panel1.TabIndex = 35;
            // 
            // groupBoxMediums
            // 
            this.groupBoxMediums.Controls.Add(this.gridControlDesignations);
            this.groupBoxMediums.Controls.Add(this.gridControlTranslationOptions);
            this.groupBoxMediums.Controls.Add(this.panel72);
            this.groupBoxMediums.Controls.Add(this.panel73);
            this.groupBoxMediums.Controls.Add(this.panel74);
            this.groupBoxMediums.Controls.Add(this.panel5);
            this.groupBoxMediums.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxMediums.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBoxMediums.Location = new System.Drawing.Point(11, 11);
            this.groupBoxMediums.Name = "groupBoxMediums";
            this.groupBoxMediums.Size = new System.Drawing.Size(676, 296);
            this.groupBoxMediums.TabIndex = 38;
            this.groupBoxMediums.TabStop = false;
            // 
            // gridControlDesignations
            // 
            this.gridControlDesignations.Columns.Add(this.colSymbol);
            this.gridControlDesignations.Columns.Add(this.colDesignation);
            this.gridControlDesignations.Columns.Add(this.colStandardID);
            this.gridControlDesignations.Columns.Add(this.colID);
            this.gridControlDesignations.Columns.Add(this.colLanguageID);
            this.gridControlDesignations.Columns.Add(this.colLanguageIDInto);
            this.gridControlDesignations.Columns.Add(this.colDesignationInto);
            this.gridControlDesignations.Columns.Add(this.colSymbolInto);
            this.gridControlDesignations.DataMember = null;
            this.gridControlDesignations.DataRowTemplate = this.dataRowTemplate1;
            this.gridControlDesignations.DataSource = this.bindingSourceDesignations;
            this.gridControlDesignations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlDesignations.FixedColumnSplitter.Visible = false;
            this.gridControlDesignations.FixedHeaderRows.Add(this.columnManagerRow1);
            this.gridControlDesignations.Location = new System.Drawing.Point(14, 91);
            this.gridControlDesignations.Name = "gridControlDesignations";
            this.gridControlDesignations.ReadOnly = false;
            this.gridControlDesignations.RowSelectorPane.Visible = false;
            this.gridControlDesignations.Size = new System.Drawing.Size(648, 191);
            this.gridControlDesignations.TabIndex = 83;
            // 
            // colSymbol
            // 
            this.colSymbol.SortDirection = Xceed.Grid.SortDirection.None;
            this.colSymbol.Title = "Symbol (Source)";
            this.colSymbol.VisibleIndex = 1;
            this.colSymbol.Initialize("Symbol");
            // 
            // colDesignation
            // 
            this.colDesignation.SortDirection = Xceed.Grid.SortDirection.None;
            this.colDesignation.Title = "Designation (Source)";
            this.colDesignation.VisibleIndex = 2;
            this.colDesignation.Width = 232;
            this.colDesignation.Initialize("Designation");
            // 
            // colStandardID
            // 
            this.colStandardID.SortDirection = Xceed.Grid.SortDirection.None;
            this.colStandardID.Title = "StandardID";
            this.colStandardID.Visible = false;
            this.colStandardID.VisibleIndex = 3;
            this.colStandardID.Initialize("StandardID");
            // 
            // colID
            // 
            this.colID.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.colID.SortDirection = Xceed.Grid.SortDirection.None;
            this.colID.Title = "Number";
            this.colID.VisibleIndex = 0;
            this.colID.Width = 54;
            this.colID.Initialize("ID");
            // 
            // colLanguageID
            // 
            this.colLanguageID.SortDirection = Xceed.Grid.SortDirection.None;
            this.colLanguageID.Title = "LanguageID";
            this.colLanguageID.Visible = false;
            this.colLanguageID.VisibleIndex = 4;
            this.colLanguageID.Initialize("LanguageID");
            // 
            // colLanguageIDInto
            // 
            this.colLanguageIDInto.SortDirection = Xceed.Grid.SortDirection.None;
            this.colLanguageIDInto.Title = "LanguageIDInto";
            this.colLanguageIDInto.Visible = false;
            this.colLanguageIDInto.VisibleIndex = 5;
            this.colLanguageIDInto.Initialize("LanguageIDInto");
            // 
            // colDesignationInto
            // 
            this.colDesignationInto.SortDirection = Xceed.Grid.SortDirection.None;
            this.colDesignationInto.Title = "Designation (Target)";
            this.colDesignationInto.VisibleIndex = 7;
            this.colDesignationInto.Initialize("DesignationInto");
            // 
            // colSymbolInto
            // 
            this.colSymbolInto.SortDirection = Xceed.Grid.SortDirection.None;
            this.colSymbolInto.Title = "Symbol (Target)";
            this.colSymbolInto.VisibleIndex = 6;
            this.colSymbolInto.Initialize("SymbolInto");
            // 
            // dataRowTemplate1
            // 
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1Symbol1);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1Designation1);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1StandardID1);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1ID1);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1LanguageID1);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1LanguageIDInto1);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1DesignationInto1);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1SymbolInto1);
            this.dataRowTemplate1.Height = 22;
            this.dataRowTemplate1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.dataRowTemplate1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // celldataRowTemplate1Symbol1
            // 
            this.celldataRowTemplate1Symbol1.CanBeCurrent = false;
            this.celldataRowTemplate1Symbol1.ReadOnly = true;
            this.celldataRowTemplate1Symbol1.Initialize("Symbol");
            // 
            // celldataRowTemplate1Designation1
            // 
            this.celldataRowTemplate1Designation1.CanBeCurrent = false;
            this.celldataRowTemplate1Designation1.ReadOnly = true;
            this.celldataRowTemplate1Designation1.Initialize("Designation");
            // 
            // celldataRowTemplate1StandardID1
            // 
            this.celldataRowTemplate1StandardID1.Initialize("StandardID");
            // 
            // celldataRowTemplate1ID1
            // 
            this.celldataRowTemplate1ID1.CanBeCurrent = false;
            this.celldataRowTemplate1ID1.ReadOnly = true;
            this.celldataRowTemplate1ID1.Initialize("ID");
            // 
            // celldataRowTemplate1LanguageID1
            // 
            this.celldataRowTemplate1LanguageID1.Initialize("LanguageID");
            // 
            // celldataRowTemplate1LanguageIDInto1
            // 
            this.celldataRowTemplate1LanguageIDInto1.Initialize("LanguageIDInto");
            // 
            // celldataRowTemplate1DesignationInto1
            // 
            this.celldataRowTemplate1DesignationInto1.Initialize("DesignationInto");
            // 
            // celldataRowTemplate1SymbolInto1
            // 
            this.celldataRowTemplate1SymbolInto1.Initialize("SymbolInto");
            // 
            // bindingSourceDesignations
            // 
            this.bindingSourceDesignations.DataMember = "Designations";
            this.bindingSourceDesignations.DataSource = this.dataSetDesignations1;
            // 
            // dataSetDesignations1
            // 
            this.dataSetDesignations1.DataSetName = "DataSetDesignations";
            this.dataSetDesignations1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // columnManagerRow1
            // 
            this.columnManagerRow1.AllowSort = false;
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1Symbol4);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1Designation4);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1StandardID4);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1ID4);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1LanguageID4);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1LanguageIDInto);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1DesignationInto);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1SymbolInto);
            this.columnManagerRow1.Height = 22;
            this.columnManagerRow1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // cellcolumnManagerRow1Symbol4
            // 
            this.cellcolumnManagerRow1Symbol4.CanBeCurrent = false;
            this.cellcolumnManagerRow1Symbol4.Tag = "cellcolumnManagerRow1Symbol4";
            this.cellcolumnManagerRow1Symbol4.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellcolumnManagerRow1Symbol4.Initialize("Symbol");
            // 
            // cellcolumnManagerRow1Designation4
            // 
            this.cellcolumnManagerRow1Designation4.CanBeCurrent = false;
            this.cellcolumnManagerRow1Designation4.Tag = "cellcolumnManagerRow1Designation4";
            this.cellcolumnManagerRow1Designation4.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellcolumnManagerRow1Designation4.Initialize("Designation");
            // 
            // cellcolumnManagerRow1StandardID4
            // 
            this.cellcolumnManagerRow1StandardID4.Initialize("StandardID");
            // 
            // cellcolumnManagerRow1ID4
            // 
            this.cellcolumnManagerRow1ID4.CanBeCurrent = false;
            this.cellcolumnManagerRow1ID4.Tag = "cellcolumnManagerRow1ID4";
            this.cellcolumnManagerRow1ID4.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellcolumnManagerRow1ID4.Initialize("ID");
            // 
            // cellcolumnManagerRow1LanguageID4
            // 
            this.cellcolumnManagerRow1LanguageID4.Initialize("LanguageID");
            // 
            // cellcolumnManagerRow1LanguageIDInto
            // 
            this.cellcolumnManagerRow1LanguageIDInto.Initialize("LanguageIDInto");
            // 
            // cellcolumnManagerRow1DesignationInto
            // 
            this.cellcolumnManagerRow1DesignationInto.CanBeCurrent = false;
            this.cellcolumnManagerRow1DesignationInto.Tag = "cellcolumnManagerRow1DesignationInto";
            this.cellcolumnManagerRow1DesignationInto.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellcolumnManagerRow1DesignationInto.Initialize("DesignationInto");
            // 
            // cellcolumnManagerRow1SymbolInto
            // 
            this.cellcolumnManagerRow1SymbolInto.CanBeCurrent = false;
            this.cellcolumnManagerRow1SymbolInto.Tag = "cellcolumnManagerRow1SymbolInto";
            this.cellcolumnManagerRow1SymbolInto.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellcolumnManagerRow1SymbolInto.Initialize("SymbolInto");
            // 
            // gridControlTranslationOptions
            // 
            this.gridControlTranslationOptions.Columns.Add(this.column3);
            this.gridControlTranslationOptions.Columns.Add(this.colOptions_Value);
            this.gridControlTranslationOptions.DataRowTemplate = this.dataRow1;
            this.gridControlTranslationOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridControlTranslationOptions.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridControlTranslationOptions.HeaderRows.Add(this.valueRow1);
            this.gridControlTranslationOptions.HeaderRows.Add(this.rowLanguageInto);
            this.gridControlTranslationOptions.HeaderRows.Add(this.valueRow3);
            this.gridControlTranslationOptions.Location = new System.Drawing.Point(14, 20);
            this.gridControlTranslationOptions.Name = "gridControlTranslationOptions";
            this.gridControlTranslationOptions.RowSelectorPane.Visible = false;
            this.gridControlTranslationOptions.SelectionMode = System.Windows.Forms.SelectionMode.One;
            this.gridControlTranslationOptions.ShowTreeLines = false;
            this.gridControlTranslationOptions.SingleClickEdit = true;
            this.gridControlTranslationOptions.Size = new System.Drawing.Size(648, 71);
            this.gridControlTranslationOptions.TabIndex = 0;
            this.gridControlTranslationOptions.Title = "";
            this.gridControlTranslationOptions.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // column3
            // 
            this.column3.BackColor = System.Drawing.SystemColors.Window;
            this.column3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.column3.ReadOnly = true;
            this.column3.SortDirection = Xceed.Grid.SortDirection.None;
            this.column3.Title = "Gas name";
            this.column3.VisibleIndex = 0;
            this.column3.Width = 153;
            this.column3.Initialize("Field name", typeof(string));
            // 
            // colOptions_Value
            // 
            this.colOptions_Value.SortDirection = Xceed.Grid.SortDirection.None;
            this.colOptions_Value.VisibleIndex = 1;
            this.colOptions_Value.Width = 306;
            this.colOptions_Value.Initialize("column2", typeof(string));
            // 
            // dataRow1
            // 
            this.dataRow1.AccessibleName = "Data row 1 in data row template";
            this.dataRow1.BackColor = System.Drawing.SystemColors.Window;
            this.dataRow1.Cells.Add(this.celldataRow1Fieldname);
            this.dataRow1.Cells.Add(this.celldataRow1column2);
            this.dataRow1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.dataRow1.Height = 22;
            this.dataRow1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // celldataRow1Fieldname
            // 
            this.celldataRow1Fieldname.Initialize("Field name");
            // 
            // celldataRow1column2
            // 
            this.celldataRow1column2.Initialize("column2");
            // 
            // valueRow1
            // 
            this.valueRow1.AccessibleName = "Value row 2 in header";
            this.valueRow1.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow1.Cells.Add(this.cellvalueRow1Fieldname);
            this.valueRow1.Cells.Add(this.cellLanguageFrom);
            this.valueRow1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.valueRow1.Height = 22;
            // 
            // cellvalueRow1Fieldname
            // 
            this.cellvalueRow1Fieldname.CanBeCurrent = false;
            this.cellvalueRow1Fieldname.ReadOnly = true;
            this.cellvalueRow1Fieldname.Tag = "cellvalueRow1Fieldname";
            this.cellvalueRow1Fieldname.Value = "Translate from (Source)";
            this.cellvalueRow1Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow1Fieldname.Initialize("Field name");
            // 
            // cellLanguageFrom
            // 
            this.cellLanguageFrom.CanBeCurrent = true;
            this.cellLanguageFrom.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellLanguageFrom.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellLanguageFrom.EditLeft += new Xceed.Grid.EditLeftEventHandler(this.cellLanguageFrom_EditLeft);
            this.cellLanguageFrom.Initialize("column2");
            // 
            // rowLanguageInto
            // 
            this.rowLanguageInto.Cells.Add(this.cellvalueRow2Fieldname);
            this.rowLanguageInto.Cells.Add(this.cellLanguageInto);
            this.rowLanguageInto.Height = 22;
            this.rowLanguageInto.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // cellvalueRow2Fieldname
            // 
            this.cellvalueRow2Fieldname.CanBeCurrent = false;
            this.cellvalueRow2Fieldname.Tag = "cellvalueRow2Fieldname";
            this.cellvalueRow2Fieldname.Value = "Translate into (Target)";
            this.cellvalueRow2Fieldname.Initialize("Field name");
            // 
            // cellLanguageInto
            // 
            this.cellLanguageInto.EditLeft += new Xceed.Grid.EditLeftEventHandler(this.cellLanguageFrom_EditLeft);
            this.cellLanguageInto.Initialize("column2");
            // 
            // valueRow3
            // 
            this.valueRow3.Cells.Add(this.cellvalueRow3Fieldname);
            this.valueRow3.Cells.Add(this.cellStandard);
            this.valueRow3.Height = 22;
            this.valueRow3.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // cellvalueRow3Fieldname
            // 
            this.cellvalueRow3Fieldname.CanBeCurrent = false;
            this.cellvalueRow3Fieldname.Tag = "cellvalueRow3Fieldname";
            this.cellvalueRow3Fieldname.Value = "Standard";
            this.cellvalueRow3Fieldname.Initialize("Field name");
            // 
            // cellStandard
            // 
            this.cellStandard.Initialize("column2");
            // 
            // panel72
            // 
            this.panel72.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel72.Location = new System.Drawing.Point(14, 282);
            this.panel72.Name = "panel72";
            this.panel72.Size = new System.Drawing.Size(648, 11);
            this.panel72.TabIndex = 71;
            // 
            // panel73
            // 
            this.panel73.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel73.Location = new System.Drawing.Point(3, 20);
            this.panel73.Name = "panel73";
            this.panel73.Size = new System.Drawing.Size(11, 273);
            this.panel73.TabIndex = 70;
            // 
            // panel74
            // 
            this.panel74.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel74.Location = new System.Drawing.Point(662, 20);
            this.panel74.Name = "panel74";
            this.panel74.Size = new System.Drawing.Size(11, 273);
            this.panel74.TabIndex = 69;
            // 
            // panel5
            // 
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(3, 17);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(670, 3);
            this.panel5.TabIndex = 82;
            // 
            // openFileDialogImport
            // 
            this.openFileDialogImport.DefaultExt = "xls";
            this.openFileDialogImport.FileName = "Designations";
            this.openFileDialogImport.Filter = "XML files (*.xml)|*.xml";
            this.openFileDialogImport.Title = "Import designation resources";
            // 
            // saveFileDialogExport
            // 
            this.saveFileDialogExport.DefaultExt = "xls";
            this.saveFileDialogExport.FileName = "Designations";
            this.saveFileDialogExport.Filter = "XML files (*.xml)|*.xml";
            this.saveFileDialogExport.Title = "Export designation resources";
            // 
            // FormDesignations
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(698, 351);
            this.Controls.Add(this.groupBoxMediums);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "FormDesignations";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Translation of designations";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FormDesignations_Load);
            this.Activated += new System.EventHandler(this.FormDesignations_Activated);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.groupBoxMediums.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDesignations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceDesignations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetDesignations1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlTranslationOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowLanguageInto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow3)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
