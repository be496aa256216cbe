/*
 * Copies the edited values of the profile editor's grid cells back into the shared _profile
 * object, and fills those cells with localized captions when the form loads. UpdateProfile reads
 * the company, user, logo, path and option cells, then calls UpdateUnitsInfo for the unit standard
 * held in _selectedUnits. It then rebuilds the valve type data and the report preferences from
 * their editors. FormEditProfile_Load sets every caption and the file and folder pickers before it
 * calls PopulateForm, so the cells exist with their editors when data is put into them.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using System.Drawing.Imaging;

using Pelvirel.Valvestar.Core;
using Xceed.UI;
using Xceed.Grid;
using Xceed.Validation;
using Xceed.Editors;
using Xceed.SmartUI.Controls.Button;

using DevExpress.XtraReports.UI;

using Pelvirel.Valvestar.UI.Wiz000Lib;
using Xceed.SmartUI.Controls.ShortcutList;
using Xceed.SmartUI.Util;
using Xceed.SmartUI.Controls.TitleBox;
#endregion

namespace Pelvirel.Valvestar.UI
{
	public partial class FormEditProfile : System.Windows.Forms.Form
	{
		#region Methods
		#region Update Profile from UI Control
		/// <summary>
		/// Writes the whole state of the form into _profile in one pass; nothing is written back to
		/// the cells. The steps run in order, so an exception part way through leaves the earlier
		/// fields already changed in _profile.
		/// </summary>
		private void UpdateProfile()
		{
			// The company cells are converted with Value.ToString() and no null guard, so each of
			// them must hold a value when this runs.
			_profile.Company.Name = cellCompany.Value.ToString();
			_profile.Company.CompanyAddress.Street = cellStreet.Value.ToString();
			_profile.Company.CompanyAddress.City = cellCity.Value.ToString();
			_profile.Company.CompanyAddress.Zip = cellZip.Value.ToString();
			_profile.Company.CompanyAddress.State = cellState.Value.ToString();
			_profile.Company.CompanyAddress.Country = cellCountry.Value.ToString();
			_profile.Company.Email = cellCompanyEmail.Value.ToString();
			_profile.Company.Phones.Phone = cellCompanyPhone.Value.ToString();
			_profile.Company.Phones.MobilePhone = cellCompanyPhoneMobile.Value.ToString();
			_profile.Company.Phones.Fax = cellCompanyFax.Value.ToString();
			// Each logo cell's viewer is cast to ImageViewer and its ImageBytes are stored as they
			// are. A viewer of any other type makes the cast throw InvalidCastException.
			_profile.Logotypes.Logo1 = ((ImageViewer)cellCompanyLogo.CellViewer).ImageBytes;
			_profile.Logotypes.Logo2 = ((ImageViewer)cellLogo2_Value.CellViewer).ImageBytes;
			_profile.Logotypes.Logo3 = ((ImageViewer)cellLogo3_Value.CellViewer).ImageBytes;
			_profile.Logotypes.Logo4 = ((ImageViewer)cellLogo4_Value.CellViewer).ImageBytes;
			// Unlike the company cells, the user cells fall back to an empty string, so an empty
			// user cell is stored as "" rather than throwing.
			_profile.User.Name = (cellUserName.Value ?? string.Empty).ToString();
			_profile.User.Alias = (cellUserShortName.Value ?? string.Empty).ToString();
			_profile.User.Email = (cellUserEmail.Value ?? string.Empty).ToString();
			_profile.User.Phones.Phone = (cellUserPhone.Value ?? string.Empty).ToString();
			_profile.User.Phones.MobilePhone = (cellUserPhoneMobile.Value ?? string.Empty).ToString();
			_profile.User.Phones.Fax = (cellUserFax.Value ?? string.Empty).ToString();
			_profile.User.ApprovedBy = (cellApproved.Value ?? string.Empty).ToString();
			// The projects path is read with ToString() and no null guard, so the cell must hold a
			// value.
			_profile.Options.Paths.ProjectsPath = cellProjectsPath.Value.ToString();
			// Only the UnitsInfo entry for the standard in _selectedUnits is updated from the unit
			// cells. Entries for other standards keep what they already had.
			UpdateUnitsInfo(_selectedUnits);

			// Value Types DataSet
			this.userControlValveTypes.BindingContext[this.userControlValveTypes.typeInfoDataSet1].EndCurrentEdit();
			// The EndCurrentEdit call above first commits a row that is still being edited in the
			// valve types control. Without it, that pending edit would be missing when
			// AcceptChanges marks the editor's rows unchanged and the tables are merged below.
			this.userControlValveTypes.typeInfoDataSet1.AcceptChanges();
			
			// The profile's valve type data is emptied first, so after the merges it holds only
			// the rows now in the editor and nothing left over from earlier.
			_profile.Options.ValvesInfo.ValveTypeInfo.Clear();

			// The body types are merged before the cap types. Both come from the same editor
			// dataset, which has just been accepted.
			_profile.Options.ValvesInfo.ValveTypeInfo.Merge(this.userControlValveTypes.typeInfoDataSet1.TypeBody);
			_profile.Options.ValvesInfo.ValveTypeInfo.Merge(this.userControlValveTypes.typeInfoDataSet1.TypeCap);
			// Marks the merged rows as unchanged, so the profile's valve type data does not report
			// them as pending additions.
			_profile.Options.ValvesInfo.ValveTypeInfo.AcceptChanges();

            
			// Volume Flow Standards
			_profile.Configuration.VolumeFlowStandards[0].Unit = Utils.GetSelectedUnitName(cellvalueRow51column4);
			// With the line above, this fills positions 0 through 8 of VolumeFlowStandards from
			// fixed grid cells. The position is not the row number: position 3 reads
			// cellvalueRow23column4 and position 4 reads cellvalueRow1column4. The collection must
			// hold at least nine entries.
			_profile.Configuration.VolumeFlowStandards[1].Unit = Utils.GetSelectedUnitName(cellvalueRow52column4);
			_profile.Configuration.VolumeFlowStandards[2].Unit = Utils.GetSelectedUnitName(cellvalueRow53column4);
			_profile.Configuration.VolumeFlowStandards[3].Unit = Utils.GetSelectedUnitName(cellvalueRow23column4);
			_profile.Configuration.VolumeFlowStandards[4].Unit = Utils.GetSelectedUnitName(cellvalueRow1column4);
			_profile.Configuration.VolumeFlowStandards[5].Unit = Utils.GetSelectedUnitName(cellvalueRow2column4);
			_profile.Configuration.VolumeFlowStandards[6].Unit = Utils.GetSelectedUnitName(cellvalueRow4column4);
			_profile.Configuration.VolumeFlowStandards[7].Unit = Utils.GetSelectedUnitName(cellvalueRow5column4);
			_profile.Configuration.VolumeFlowStandards[8].Unit = Utils.GetSelectedUnitName(cellvalueRow7column4);

			// Enum.Parse needs the selected name to match a Mode member name exactly, with the
			// same case. Any other text throws ArgumentException. The same rule applies to
			// PaperSize, AutomaticUpdates and KTableSource below.
			_profile.Options.Mode = (Mode)Enum.Parse(typeof(Mode), Utils.GetSelectedUnitName(cellMode));
			// The separators are read through the generic combo helper, which returns the enum
			// value directly. No string parsing is done here.
			_profile.Options.DecimalSeparator = Utils.GetSelectedEnumItemFromCellCombo<DecimalSeparator>(cellDecimalSeparator);
			_profile.Options.GroupSeparator = Utils.GetSelectedEnumItemFromCellCombo<GroupSeparator>(cellGroupSeparator);
			_profile.Configuration.PaperSize = (ReportPaperSize)Enum.Parse(typeof(ReportPaperSize), Utils.GetSelectedUnitName(cellPaperSizeValue));
			_profile.Configuration.AutomaticUpdates = (AutomaticUpdatesTypes)Enum.Parse(typeof(AutomaticUpdatesTypes), Utils.GetSelectedUnitName(cellAutomaticUpdatesValue));

            // The default sizing standard is stored as an id that Utils.GetTypeId derives from the
            // Type of the selected item, not from its display text.
            ItemInfo info = Utils.GetSelectedItemInfo(cellDefaultSizingStd);
            _profile.Options.SizingInfo = Utils.GetTypeId(info.Type); 
            _profile.Configuration.KTableSource =(KTable)Enum.Parse(typeof(KTable), Utils.GetSelectedUnitName(cellValueKSource));

			// Reads the ElementInfo that the combo editor has selected and stores only its Id. If
			// nothing is selected, SelectedItem is null and reading Id throws.
			_profile.Configuration.VolumeFlowStandardId = ((ElementInfo)((ComboBox)cellDefaultVoleFlowStdValue.CellEditor).SelectedItem).Id;
			// The default medium type comes from the combo's enum item, in the same way as the
			// separators.
			_profile.Configuration.DefaultMediumType = Utils.GetSelectedEnumItemFromCellCombo<MediumType>(cellDefaultMediumStd);

            // The preference list is cleared before the two grids are stored. This way, whatever
            // the calls below add is not mixed with the entries from the last save.
            _profile.ReportPreferences.Clear();
            // The main sections grid is handled before the additional sections grid.
            StoreReportPreferences(this.gridReportSectMain);
            StoreReportPreferences(this.gridReportSectAddit);

		}

		/// <summary>
		/// Writes a display format and a unit name for each of the 22 measured quantities into the
		/// UnitsInfo entry keyed by standard. The format comes from the quantity's value cell as
		/// text, and the unit is the name selected in its unit combo. Every value cell is read with
		/// ToString() and no null guard, so each must hold a value.
		/// </summary>
		private void UpdateUnitsInfo(UnitsByStandard standard)
		{
			// The indexer is looked up again on every line, so all of these writes go to the same
			// entry as long as standard does not change during the call.
			_profile.Options.UnitsInfo[standard].Pressure.Format = cellPressureValue.Value.ToString();
			_profile.Options.UnitsInfo[standard].Pressure.Unit = Utils.GetSelectedUnitName(cellPressureUnit);
			_profile.Options.UnitsInfo[standard].PressureA.Format = cellPressureAbsValue.Value.ToString();
			_profile.Options.UnitsInfo[standard].PressureA.Unit = Utils.GetSelectedUnitName(cellPressureAbsUnit);
			// The Energy entry takes both its format and its unit from the dynamic pressure cells.
			_profile.Options.UnitsInfo[standard].Energy.Format = cellDynamicPressureValue.Value.ToString();
			_profile.Options.UnitsInfo[standard].Energy.Unit = Utils.GetSelectedUnitName(cellDynamicPressureUnit);
			_profile.Options.UnitsInfo[standard].Length.Format = cellLengthValue.Value.ToString();
			_profile.Options.UnitsInfo[standard].Length.Unit = Utils.GetSelectedUnitName(cellLengthUnit);
			_profile.Options.UnitsInfo[standard].Diameter.Format = cellDLengthValue.Value.ToString();
			_profile.Options.UnitsInfo[standard].Diameter.Unit = Utils.GetSelectedUnitName(cellDLengthUnit);
			_profile.Options.UnitsInfo[standard].Area.Format = cellAreaValue.Value.ToString();
			_profile.Options.UnitsInfo[standard].Area.Unit = Utils.GetSelectedUnitName(cellAreaUnit);
			_profile.Options.UnitsInfo[standard].MassFlow.Format = cellMassflowValue.Value.ToString();
			_profile.Options.UnitsInfo[standard].MassFlow.Unit = Utils.GetSelectedUnitName(cellMassflowUnit);
			_profile.Options.UnitsInfo[standard].VolumeFlow.Format = cellVolumeflowValue.Value.ToString();
			_profile.Options.UnitsInfo[standard].VolumeFlow.Unit = Utils.GetSelectedUnitName(cellVolumeflowUnit);
			_profile.Options.UnitsInfo[standard].Force.Format = cellForceValue.Value.ToString();
			_profile.Options.UnitsInfo[standard].Force.Unit = Utils.GetSelectedUnitName(cellForceUnit);
			_profile.Options.UnitsInfo[standard].Density.Format = cellDensityValue.Value.ToString();
			_profile.Options.UnitsInfo[standard].Density.Unit = Utils.GetSelectedUnitName(cellDensityUnit);
			_profile.Options.UnitsInfo[standard].Temperature.Format = cellTemperatureValue.Value.ToString();
			_profile.Options.UnitsInfo[standard].Temperature.Unit = Utils.GetSelectedUnitName(cellTemperatureUnit);
			_profile.Options.UnitsInfo[standard].Viscosity.Format = cellViscosityValue.Value.ToString();
			_profile.Options.UnitsInfo[standard].Viscosity.Unit = Utils.GetSelectedUnitName(cellViscosityUnit);
			_profile.Options.UnitsInfo[standard].AvailableEnergy.Format = cellAvailableEnergyValue.Value.ToString();
			_profile.Options.UnitsInfo[standard].AvailableEnergy.Unit = Utils.GetSelectedUnitName(cellAvailableEnergyUnit);
			_profile.Options.UnitsInfo[standard].HeatFlowRate.Format = cellHeatFlowRateValue.Value.ToString();
			_profile.Options.UnitsInfo[standard].HeatFlowRate.Unit = Utils.GetSelectedUnitName(cellHeatFlowRateUnit);
			_profile.Options.UnitsInfo[standard].Mass.Format = cellMassValue.Value.ToString();
			_profile.Options.UnitsInfo[standard].Mass.Unit = Utils.GetSelectedUnitName(cellMassUnit);
			_profile.Options.UnitsInfo[standard].Noise.Format = cellNoiseValue.Value.ToString();
			_profile.Options.UnitsInfo[standard].Noise.Unit = Utils.GetSelectedUnitName(cellNoiseUnit);
			_profile.Options.UnitsInfo[standard].Power.Format = cellPowerValue.Value.ToString();
			_profile.Options.UnitsInfo[standard].Power.Unit = Utils.GetSelectedUnitName(cellPowerUnit);
			_profile.Options.UnitsInfo[standard].Time.Format = cellTimeValue.Value.ToString();
			_profile.Options.UnitsInfo[standard].Time.Unit = Utils.GetSelectedUnitName(cellTimeUnit);
			_profile.Options.UnitsInfo[standard].Velocity.Format = cellVelocityValue.Value.ToString();
			_profile.Options.UnitsInfo[standard].Velocity.Unit = Utils.GetSelectedUnitName(cellVelocityUnit);
			_profile.Options.UnitsInfo[standard].SpecificHeatCapacity.Format = cellSpecificHeatCapacityValue.Value.ToString();
			_profile.Options.UnitsInfo[standard].SpecificHeatCapacity.Unit = Utils.GetSelectedUnitName(cellSpecificHeatCapacityUnit);
			_profile.Options.UnitsInfo[standard].SpecificVolume.Format = cellSpecificVolumeValue.Value.ToString();
			_profile.Options.UnitsInfo[standard].SpecificVolume.Unit = Utils.GetSelectedUnitName(cellSpecificVolumeUnit);
			_profile.Options.UnitsInfo[standard].Volume.Format = cellVolumeValue.Value.ToString();
			_profile.Options.UnitsInfo[standard].Volume.Unit = Utils.GetSelectedUnitName(cellVolumeUnit);			
		}						
		#endregion


		#region Events
		private void FormEditProfile_Load(object sender, System.EventArgs e)
		{
            // Sets every visible caption from the resource strings before PopulateForm runs. Most
            // keys follow the pattern "FormEditProfile." plus the control's name.
            this.Text = Utils.GetResourceString("FormEditProfile");
            
            // General
            this.General.Text = Utils.GetResourceString("FormEditProfile.General");
            // Prompt cells receive their label text through Value, because they are grid cells and
            // have no Text property.
            cellCompanyName_Prompt.Value = Utils.GetResourceString("FormEditProfile.cellCompanyName_Prompt");
            cellCompanyAddressStreet_Prompt.Value = Utils.GetResourceString("FormEditProfile.cellCompanyAddressStreet_Prompt");
            cellCompanyAddressCity_Prompt.Value = Utils.GetResourceString("FormEditProfile.cellCompanyAddressCity_Prompt");
            cellCompanyAddressZip_Prompt.Value = Utils.GetResourceString("FormEditProfile.cellCompanyAddressZip_Prompt");
            cellCompanyAddressState_Prompt.Value = Utils.GetResourceString("FormEditProfile.cellCompanyAddressState_Prompt");
            cellCompanyAddressCountry_Prompt.Value = Utils.GetResourceString("FormEditProfile.cellCompanyAddressCountry_Prompt");
            cellCompanyEmail_Prompt.Value = Utils.GetResourceString("FormEditProfile.cellCompanyEmail_Prompt");
            cellCompanyPhone_Prompt.Value = Utils.GetResourceString("FormEditProfile.cellCompanyPhone_Prompt");
            cellvalueRow33Fieldname.Value = Utils.GetResourceString("FormEditProfile.cellvalueRow33Fieldname");
            cellCompanyFax_Prompt.Value = Utils.GetResourceString("FormEditProfile.cellCompanyFax_Prompt");
            cellCompanyLogo1_Prompt.Value = Utils.GetResourceString("FormEditProfile.cellCompanyLogo1_Prompt");
            cellCompanyLogo2_Prompt.Value = Utils.GetResourceString("FormEditProfile.cellCompanyLogo2_Prompt");
            cellCompanyLogo3_Prompt.Value = Utils.GetResourceString("FormEditProfile.cellCompanyLogo3_Prompt");
            cellCompanyLogo4_Prompt.Value = Utils.GetResourceString("FormEditProfile.cellCompanyLogo4_Prompt");
            
            // User Information
            this.tabPageUserInformation.Text = Utils.GetResourceString("FormEditProfile.tabPageUserInformation");
            // These prompt cells on the user tab are named valueCellN or cellvalueRowNFieldname.
            // Their keys repeat those names, so a renamed control needs its resource key renamed
            // too.
            valueCell25.Value = Utils.GetResourceString("FormEditProfile.valueCell25");
            cellvalueRow20Fieldname.Value = Utils.GetResourceString("FormEditProfile.cellvalueRow20Fieldname");
            cellvalueRow19Fieldname.Value = Utils.GetResourceString("FormEditProfile.cellvalueRow19Fieldname");
            valueCell27.Value = Utils.GetResourceString("FormEditProfile.valueCell27");
            valueCell29.Value = Utils.GetResourceString("FormEditProfile.valueCell29");
            valueCell33.Value = Utils.GetResourceString("FormEditProfile.valueCell33");            
            cellApprovedText.Value = Utils.GetResourceString("FormEditProfile.cellApprovedText");
            
            // Configuration
            this.tabPageConfiguration.Text = Utils.GetResourceString("FormEditProfile.tabPageConfiguration");
            // Labels the configuration tab: separators, paper size, medium type and the other
            // option rows read in UpdateProfile.
            cellvalueRow59Fieldname.Value = Utils.GetResourceString("FormEditProfile.cellvalueRow59Fieldname");
            cellDecimalName.Value = Utils.GetResourceString("FormEditProfile.cellDecimalName");
            cellGroupName.Value = Utils.GetResourceString("FormEditProfile.cellGroupName");
            valueCell23.Value = Utils.GetResourceString("FormEditProfile.valueCell23");
            cellvalueRow44Fieldname.Value = Utils.GetResourceString("FormEditProfile.cellvalueRow44Fieldname");
            cellvalueRow58Fieldname.Value = Utils.GetResourceString("FormEditProfile.cellvalueRow58Fieldname");
		    cellDefaultMediumTypePrompt.Value = Utils.GetResourceString("FormEditProfile.cellDefaultMediumTypePrompt");
			cellvalueRow11Fieldname.Value = Utils.GetResourceString("FormEditProfile.cellvalueRow11Fieldname");
			cellvalueRow10Fieldname.Value = Utils.GetResourceString("FormEditProfile.cellvalueRow10Fieldname");
			
			// Unit Settings (Units)
            this.tabPageUnitSettings.Text = Utils.GetResourceString("FormEditProfile.tabPageUnitSettings");
            // Labels the rows of the unit settings tab, whose value and unit cells UpdateUnitsInfo
            // reads.
            cellvalueRow2Fieldname.Value = Utils.GetResourceString("FormEditProfile.cellvalueRow2Fieldname"); 
            cellvalueRow39Fieldname.Value = Utils.GetResourceString("FormEditProfile.cellvalueRow39Fieldname"); 
            cellvalueRow1Fieldname.Value = Utils.GetResourceString("FormEditProfile.cellvalueRow1Fieldname"); 
            cellvalueRow45Fieldname.Value = Utils.GetResourceString("FormEditProfile.cellvalueRow45Fieldname"); 
            cellvalueRow46Fieldname.Value = Utils.GetResourceString("FormEditProfile.cellvalueRow46Fieldname"); 
            valueCell37.Value = Utils.GetResourceString("FormEditProfile.valueCell37"); 
            valueCell44.Value = Utils.GetResourceString("FormEditProfile.valueCell44"); 
            valueCell51.Value = Utils.GetResourceString("FormEditProfile.valueCell51"); 
            valueCell30.Value = Utils.GetResourceString("FormEditProfile.valueCell30"); 
            cellvalueRow47Fieldname.Value = Utils.GetResourceString("FormEditProfile.cellvalueRow47Fieldname"); 
            cellvalueRow48Fieldname.Value = Utils.GetResourceString("FormEditProfile.cellvalueRow48Fieldname"); 
            cellvalueRow49Fieldname.Value = Utils.GetResourceString("FormEditProfile.cellvalueRow49Fieldname"); 
            cellvalueRow55Fieldname.Value = Utils.GetResourceString("FormEditProfile.cellvalueRow55Fieldname"); 
            cellvalueRow56Fieldname.Value = Utils.GetResourceString("FormEditProfile.cellvalueRow56Fieldname"); 
            cellvalueRow50Fieldname.Value = Utils.GetResourceString("FormEditProfile.cellvalueRow50Fieldname"); 
            cellvalueRow54Fieldname.Value = Utils.GetResourceString("FormEditProfile.cellvalueRow54Fieldname"); 
            cellvalueRow8Fieldname.Value = Utils.GetResourceString("FormEditProfile.cellvalueRow8Fieldname"); 
            cellvalueRow14Fieldname.Value = Utils.GetResourceString("FormEditProfile.cellvalueRow14Fieldname"); 
            cellvalueRow35Fieldname.Value = Utils.GetResourceString("FormEditProfile.cellvalueRow35Fieldname"); 
            cellvalueRow37Fieldname.Value = Utils.GetResourceString("FormEditProfile.cellvalueRow37Fieldname"); 
            cellvalueRow57Fieldname.Value = Utils.GetResourceString("FormEditProfile.cellvalueRow57Fieldname"); 
            cellvalueRow40Fieldname.Value = Utils.GetResourceString("FormEditProfile.cellvalueRow40Fieldname"); 

			// Unit Settings (General)
			cellcolumnManagerRow2Fieldname.Value = Utils.GetResourceString("FormEditProfile.cellcolumnManagerRow2Fieldname");
			// Column header captions for the general unit settings grid.
			cellcolumnManagerRow2Fieldvalue.Value = Utils.GetResourceString("FormEditProfile.cellcolumnManagerRow2Fieldvalue");
			cellcolumnManagerRow2column16.Value = Utils.GetResourceString("FormEditProfile.cellcolumnManagerRow2column16");
            
            // Computation
            this.defaultCdtpPromptCell.Value = Utils.GetResourceString("CDTPCalculation_Prompt"); 
            // This label and the valve types tab caption use plain FormEditProfile keys, like the
            // other tabs.
            this.label1.Text = Utils.GetResourceString("FormEditProfile.label1");
			this.tabPageValveTypes.Text = Utils.GetResourceString("FormEditProfile.tabPageValveTypes");

            // Volume Flow Standards
			this.tabPageVolumeFlowStandards.Text = Utils.GetResourceString("FormEditProfile.tabPageVolumeFlowStandards");

			cellcolumnManagerRow5Fieldname.Value = Utils.GetResourceString("FormEditProfile.cellcolumnManagerRow5Fieldname");
			cellcolumnManagerRow5Fieldvalue.Value = Utils.GetResourceString("FormEditProfile.cellcolumnManagerRow5Fieldvalue");
			cellcolumnManagerRow5column1.Value = Utils.GetResourceString("FormEditProfile.cellcolumnManagerRow5column1");
			cellcolumnManagerRow5column2.Value = Utils.GetResourceString("FormEditProfile.cellcolumnManagerRow5column2");
			cellcolumnManagerRow5column3.Value = Utils.GetResourceString("FormEditProfile.cellcolumnManagerRow5column3");
			cellcolumnManagerRow5column4.Value = Utils.GetResourceString("FormEditProfile.cellcolumnManagerRow5column4");
			cellcolumnManagerRow5column5.Value = Utils.GetResourceString("FormEditProfile.cellcolumnManagerRow5column5");
            
			// The buttons use the shared ButtonCancel and ButtonSave keys, not form-specific keys.
			this.btnCancel.Text = Utils.GetResourceString("ButtonCancel");
			this.btnSave.Text = Utils.GetResourceString("ButtonSave");

			// Labels the paper size and automatic updates options, whose combos are parsed with
			// Enum.Parse in UpdateProfile.
			cellPaperSizeText.Value = Utils.GetResourceString("FormEditProfile.cellPaperSizeText");
			cellAutomaticUpdatesText.Value = Utils.GetResourceString("FormEditProfile.cellAutomaticUpdatesText");
      
            // Report Options
            this.groupByRow2.NoGroupText= Utils.GetResourceString("Reports.MainSectionsText");
            // The group-by rows take their empty-group text from report and inspection keys.
            // groupByRow3 gets the key ending in groupByRow1, and groupByRow1 gets the key ending
            // in groupByRow2.
            this.groupByRow4.NoGroupText= Utils.GetResourceString("Reports.AdditionalSectionsText");
            this.groupByRow3.NoGroupText= Utils.GetResourceString("FormInspection.groupByRow1");
            this.groupByRow1.NoGroupText= Utils.GetResourceString("FormInspection.groupByRow2");

            // Option Codes
			this.tabPageOptionCodes.Text = Utils.GetResourceString("FormEditProfile.tabPageOptionCodes");

            // Report Preferences
            this.tabPageReportPreferences.Text = Utils.GetResourceString("FormEditProfile.tabPageReportPreferences");

            // These two buttons take their captions from the wizard's accessories page keys rather
            // than from FormEditProfile keys.
            this.buttonEditCustomAccesories.Text = Utils.GetResourceString("Wizard.ValveAccessoriesPage.buttonEditCustomCertificates");
            this.buttonEditCustomInspections.Text = Utils.GetResourceString("Wizard.ValveAccessoriesPage.buttonEditCustomInspections");

			// The four logo pickers open in the user's My Pictures folder. The projects path
			// picker starts from the path already in the profile.
			string defaultImagesPath = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
			// Each logo cell gets the same dialog title, the "png" extension and the same image
			// filter, with both trailing flags false.
			Utils.SetPathEditor(cellCompanyLogo, defaultImagesPath, Utils.GetResourceString("Profile.OpenLogoFile"), "png", Utils.GetResourceString("Profile.ImageFilesFilter"), false, false);
			Utils.SetPathEditor(cellLogo2_Value, defaultImagesPath, Utils.GetResourceString("Profile.OpenLogoFile"), "png", Utils.GetResourceString("Profile.ImageFilesFilter"), false, false);
			Utils.SetPathEditor(cellLogo3_Value, defaultImagesPath, Utils.GetResourceString("Profile.OpenLogoFile"), "png", Utils.GetResourceString("Profile.ImageFilesFilter"), false, false);
			Utils.SetPathEditor(cellLogo4_Value, defaultImagesPath, Utils.GetResourceString("Profile.OpenLogoFile"), "png", Utils.GetResourceString("Profile.ImageFilesFilter"), false, false);
			// The projects path editor uses the "xvsp" extension and the project files filter,
			// with both trailing flags true, unlike the logo pickers.
			Utils.SetPathEditor(cellProjectsPath, _profile.Options.Paths.ProjectsPath, Utils.GetResourceString("Profile.SelectProjectPath"), "xvsp", Utils.GetResourceString("Profile.ProjectFilesFilter"), true, true);
			
			// Runs after all captions and path editors are set up, so the values it fills in go
			// into cells that are already configured.
			PopulateForm();
            // Puts the cursor back to the default once loading has finished.
            Cursor.Current = Cursors.Default;
		}
		#endregion
		#endregion

		private void buttonResetUnits_Click(object sender, System.EventArgs e)
		{

		}

	}
}
