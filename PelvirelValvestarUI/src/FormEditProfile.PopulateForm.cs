/*
 * Loads the profile held in _profile into the editor's grid cells and controls. PopulateForm
 * copies company, user and path text into cells and builds enum combos preselected from the
 * profile's current values. It registers value and unit cell pairs for pressures and temperatures
 * with _unitController, each with a rule object, and lists the valve types in a new
 * UserControlValveTypes. SetupUnitsInfo fills the units grid for one UnitsByStandard entry;
 * PopulateForm calls it with _selectedUnits. Grid resizing runs last, after every grid has its
 * content.
 */
namespace Pelvirel.Valvestar.UI
{
    using System;
    using Xceed.Grid;
    using Pelvirel.Valvestar.Core;
    using Pelvirel.Valvestar.Core.Profiles;
    using Pelvirel.Valvestar.Core.Sizings;
    using Pelvirel.Valvestar.Core.DAL;
    using Pelvirel.Valvestar.Core.Units;
    using Pelvirel.Valvestar.Core.Valves;
    using Pelvirel.Valvestar.Rules;
    using System.Windows.Forms;
    using Pelvirel.Valvestar.Core.DAL.Types;

    public partial class FormEditProfile : Form
    {
        /// <summary>
        /// Populates the form.
        /// </summary>
        private void PopulateForm()
        {
            // The presets combo is filled from the UnitsByStandard enum type, the same type that
            // SetupUnitsInfo uses to look up a units set.
            Utils.SetupComboBox(comboBoxUnitsPresets, typeof(UnitsByStandard));

            // Company, address and phone fields are copied as plain values into their cells;
            // nothing here converts or checks them.
            cellCompany.Value = this._profile.Company.Name;
            cellStreet.Value = this._profile.Company.CompanyAddress.Street;
            cellCity.Value = this._profile.Company.CompanyAddress.City;
            cellZip.Value = this._profile.Company.CompanyAddress.Zip;
            cellState.Value = this._profile.Company.CompanyAddress.State;
            cellCountry.Value = this._profile.Company.CompanyAddress.Country;

            cellCompanyEmail.Value = this._profile.Company.Email;
            cellCompanyPhone.Value = this._profile.Company.Phones.Phone;
            cellCompanyPhoneMobile.Value = this._profile.Company.Phones.MobilePhone;
            cellCompanyFax.Value = this._profile.Company.Phones.Fax;

            // Logos are shown through a cell viewer built around each image rather than through
            // the cell's Value, so the cell displays the picture itself.
            cellCompanyLogo.CellViewer= new ImageViewer(this._profile.Logotypes.Logo1);
            cellLogo2_Value.CellViewer= new ImageViewer(this._profile.Logotypes.Logo2);
            cellLogo3_Value.CellViewer= new ImageViewer(this._profile.Logotypes.Logo3);
            cellLogo4_Value.CellViewer= new ImageViewer(this._profile.Logotypes.Logo4);

            cellUserName.Value = this._profile.User.Name;
            cellUserShortName.Value = this._profile.User.Alias;

            cellUserEmail.Value = this._profile.User.Email;
            cellUserPhone.Value = this._profile.User.Phones.Phone;
            cellUserPhoneMobile.Value = this._profile.User.Phones.MobilePhone;
            cellUserFax.Value = this._profile.User.Phones.Fax;
            cellApproved.Value = this._profile.User.ApprovedBy;

            cellProjectsPath.Value = this._profile.Options.Paths.ProjectsPath;

            // Fills the units grid from the set that _selectedUnits selects; see SetupUnitsInfo.
            SetupUnitsInfo(_selectedUnits);
            // Unlike the enum combos below, this combo lists Sizing.Standards and takes the
            // profile's SizingInfo, which it presumably uses to pick the current entry.
            Utils.SetupStandardsGridCellCombo(cellDefaultSizingStd,Sizing.Standards, this._profile.Options.SizingInfo);
            Utils.SetupGridCellCombo(cellMode,typeof(Mode));
            // The mode combo is first filled from the Mode enum and then selected by name, so the
            // entry matches on the enum name that ToString returns, for example a member named
            // Metric matches the item "Metric".
            Utils.SelectComboboxItemByUnitName(cellMode, this._profile.Options.Mode.ToString());

            Utils.SetupGridCellCombo(cellValueKSource, typeof(KTable));
            Utils.SelectComboboxItemByUnitName(cellValueKSource, this._profile.Configuration.KTableSource.ToString());

            // environmental pressure
            _unitController.Register(cellEnvironmentValue, cellEnvironmentUnit, _profile.Configuration.EnvironmentalPressure,null);
            // Lists the profile's volume flow standards and passes VolumeFlowStandardId, so the
            // current default standard is preselected by id rather than by enum name.
            Utils.SetupGridCellCombo(cellDefaultVoleFlowStdValue, _profile.Configuration.VolumeFlowStandards, _profile.Configuration.VolumeFlowStandardId);
            // These overloads take the enum type together with the current value's name, so each
            // combo is built and preselected in one call.
            Utils.SetupGridCellCombo(cellDefaultMediumStd, typeof(MediumType), this._profile.Configuration.DefaultMediumType.ToString());
            Utils.SetupGridCellCombo(cellDecimalSeparator, typeof(DecimalSeparator), this._profile.Options.DecimalSeparator.ToString());
            Utils.SetupGridCellCombo(cellGroupSeparator, typeof(GroupSeparator), this._profile.Options.GroupSeparator.ToString());
            Utils.SetupGridCellCombo(cellPaperSizeValue, typeof(ReportPaperSize), this._profile.Configuration.PaperSize.ToString());
            Utils.SetupGridCellCombo(cellAutomaticUpdatesValue, typeof(AutomaticUpdatesTypes), this._profile.Configuration.AutomaticUpdates.ToString());
            // The checkbox gets DefaultCdtpValue_Changed as its handler here, so edits to it are
            // handled by that method from now on.
            Utils.SetupCheckBoxCell(defaultCdtpValueCell, this._profile.Options.DefaultCdtpSelected, new EventHandler(this.DefaultCdtpValue_Changed));

            // The nine volume flow standards are read by fixed index 0 to 8, so the list must hold
            // at least nine entries or indexing throws. Each index maps to one grid row in this
            // order: Row51, Row52, Row53, Row23, Row1, Row2, Row4, Row5, Row7. Here column1 holds
            // the pressure value and column3 its unit, with an EnvironmentalPressureRule for each.
            _unitController.Register(cellvalueRow51column1, cellvalueRow51column3, _profile.Configuration.VolumeFlowStandards[0].Pressure, new EnvironmentalPressureRule());
            _unitController.Register(cellvalueRow52column1, cellvalueRow52column3, _profile.Configuration.VolumeFlowStandards[1].Pressure, new EnvironmentalPressureRule());
            _unitController.Register(cellvalueRow53column1, cellvalueRow53column3, _profile.Configuration.VolumeFlowStandards[2].Pressure, new EnvironmentalPressureRule());
            _unitController.Register(cellvalueRow23column1, cellvalueRow23column3, _profile.Configuration.VolumeFlowStandards[3].Pressure, new EnvironmentalPressureRule());
            _unitController.Register(cellvalueRow1column1, cellvalueRow1column3, _profile.Configuration.VolumeFlowStandards[4].Pressure, new EnvironmentalPressureRule());
            _unitController.Register(cellvalueRow2column1, cellvalueRow2column3, _profile.Configuration.VolumeFlowStandards[5].Pressure, new EnvironmentalPressureRule());
            _unitController.Register(cellvalueRow4column1, cellvalueRow4column3, _profile.Configuration.VolumeFlowStandards[6].Pressure, new EnvironmentalPressureRule());
            _unitController.Register(cellvalueRow5column1, cellvalueRow5column3, _profile.Configuration.VolumeFlowStandards[7].Pressure, new EnvironmentalPressureRule());
            _unitController.Register(cellvalueRow7column1, cellvalueRow7column3, _profile.Configuration.VolumeFlowStandards[8].Pressure, new EnvironmentalPressureRule());

            // Column4 of each row gets a StandardVolumeFlowUnit combo preselected with that
            // standard's Unit, using the same index-to-row order as the pressure block above.
            Utils.SetupGridCellCombo(cellvalueRow51column4, typeof(StandardVolumeFlowUnit), _profile.Configuration.VolumeFlowStandards[0].Unit);
            Utils.SetupGridCellCombo(cellvalueRow52column4, typeof(StandardVolumeFlowUnit), _profile.Configuration.VolumeFlowStandards[1].Unit);
            Utils.SetupGridCellCombo(cellvalueRow53column4, typeof(StandardVolumeFlowUnit), _profile.Configuration.VolumeFlowStandards[2].Unit);
            Utils.SetupGridCellCombo(cellvalueRow23column4, typeof(StandardVolumeFlowUnit), _profile.Configuration.VolumeFlowStandards[3].Unit);
            Utils.SetupGridCellCombo(cellvalueRow1column4, typeof(StandardVolumeFlowUnit), _profile.Configuration.VolumeFlowStandards[4].Unit);
            Utils.SetupGridCellCombo(cellvalueRow2column4, typeof(StandardVolumeFlowUnit), _profile.Configuration.VolumeFlowStandards[5].Unit);
            Utils.SetupGridCellCombo(cellvalueRow4column4, typeof(StandardVolumeFlowUnit), _profile.Configuration.VolumeFlowStandards[6].Unit);
            Utils.SetupGridCellCombo(cellvalueRow5column4, typeof(StandardVolumeFlowUnit), _profile.Configuration.VolumeFlowStandards[7].Unit);
            Utils.SetupGridCellCombo(cellvalueRow7column4, typeof(StandardVolumeFlowUnit), _profile.Configuration.VolumeFlowStandards[8].Unit);

            // Temperatures are registered with a GeneralTemperatureRule. The first three rows use
            // the numbered cells valueCell138, valueCell140 and valueCell142 for the value, the
            // rest use the Fieldvalue cells, and column2 holds the unit. The row order is
            // unchanged, so index 3 still maps to Row23.
            _unitController.Register(valueCell138, cellvalueRow51column2, _profile.Configuration.VolumeFlowStandards[0].Temperature,new GeneralTemperatureRule());
            _unitController.Register(valueCell140, cellvalueRow52column2, _profile.Configuration.VolumeFlowStandards[1].Temperature,new GeneralTemperatureRule());
            _unitController.Register(valueCell142, cellvalueRow53column2, _profile.Configuration.VolumeFlowStandards[2].Temperature,new GeneralTemperatureRule());
            _unitController.Register(cellvalueRow23Fieldvalue, cellvalueRow23column2, _profile.Configuration.VolumeFlowStandards[3].Temperature,new GeneralTemperatureRule());
            _unitController.Register(cellvalueRow1Fieldvalue, cellvalueRow1column2, _profile.Configuration.VolumeFlowStandards[4].Temperature,new GeneralTemperatureRule());
            _unitController.Register(cellvalueRow2Fieldvalue, cellvalueRow2column2, _profile.Configuration.VolumeFlowStandards[5].Temperature,new GeneralTemperatureRule());
            _unitController.Register(cellvalueRow4Fieldvalue, cellvalueRow4column2, _profile.Configuration.VolumeFlowStandards[6].Temperature,new GeneralTemperatureRule());
            _unitController.Register(cellvalueRow5Fieldvalue, cellvalueRow5column2, _profile.Configuration.VolumeFlowStandards[7].Temperature,new GeneralTemperatureRule());
            _unitController.Register(cellvalueRow7Fieldvalue, cellvalueRow7column2, _profile.Configuration.VolumeFlowStandards[8].Temperature, new GeneralTemperatureRule());

            // Pairs the environmental pressure value and unit cells with an
            // EnvironmentalPressureRule, the same rule type used for the standards' pressures.
            _unitController.Register(cellEnvironmentValue, cellEnvironmentUnit, _profile.Configuration.EnvironmentalPressure, new EnvironmentalPressureRule());


            // Each standard's Denomination goes to the row's name cell (valueCell137,
            // valueCell139, valueCell141, then the Fieldname cells) and its ShortName to column5.
            // Adding or reordering a standard means changing all four blocks together so that each
            // row stays on one index.
            valueCell137.Value = _profile.Configuration.VolumeFlowStandards[0].Denomination;
            cellvalueRow51column5.Value = _profile.Configuration.VolumeFlowStandards[0].ShortName;
            valueCell139.Value = _profile.Configuration.VolumeFlowStandards[1].Denomination;
            cellvalueRow52column5.Value = _profile.Configuration.VolumeFlowStandards[1].ShortName;
            valueCell141.Value = _profile.Configuration.VolumeFlowStandards[2].Denomination;
            cellvalueRow53column5.Value = _profile.Configuration.VolumeFlowStandards[2].ShortName;
            cellvalueRow23Fieldname.Value = _profile.Configuration.VolumeFlowStandards[3].Denomination;
            cellvalueRow23column5.Value = _profile.Configuration.VolumeFlowStandards[3].ShortName;
            valueCell2.Value = _profile.Configuration.VolumeFlowStandards[4].Denomination;
            cellvalueRow1column5.Value = _profile.Configuration.VolumeFlowStandards[4].ShortName;
            valueCell8.Value = _profile.Configuration.VolumeFlowStandards[5].Denomination;
            cellvalueRow2column5.Value = _profile.Configuration.VolumeFlowStandards[5].ShortName;
            cellvalueRow4Fieldname.Value = _profile.Configuration.VolumeFlowStandards[6].Denomination;
            cellvalueRow4column5.Value = _profile.Configuration.VolumeFlowStandards[6].ShortName;
            cellvalueRow5Fieldname.Value = _profile.Configuration.VolumeFlowStandards[7].Denomination;
            cellvalueRow5column5.Value = _profile.Configuration.VolumeFlowStandards[7].ShortName;
            cellvalueRow7Fieldname.Value = _profile.Configuration.VolumeFlowStandards[8].Denomination;
            cellvalueRow7column5.Value = _profile.Configuration.VolumeFlowStandards[8].ShortName;


            // A new valve types control is built on every call and only later added to the tab
            // page.
            this.userControlValveTypes = new UserControlValveTypes();

            // Binding is suspended while the dataset is cleared and refilled, so bound controls
            // don't refresh on each intermediate change and only see the finished data after
            // ResumeBinding.
            System.Windows.Forms.BindingManagerBase currency = this.userControlValveTypes.BindingContext[this.userControlValveTypes.typeInfoDataSet1];
            currency.SuspendBinding();
            this.userControlValveTypes.typeInfoDataSet1.Clear();
            // Localized type data for the current UI culture, taken by its LCID, is merged first
            // and the profile's own ValveTypeInfo second. Where the tables define primary keys,
            // DataSet.Merge lets the later rows replace matching earlier ones, so the profile's
            // entries win over the defaults; otherwise rows are appended.
            this.userControlValveTypes.typeInfoDataSet1.Merge(TypeInfo.GetTypeInfo(System.Globalization.CultureInfo.CurrentUICulture.LCID));
            this.userControlValveTypes.typeInfoDataSet1.Merge(this._profile.Options.ValvesInfo.ValveTypeInfo);
            // Runs only after both merges, so it works on the combined rows, and before binding
            // resumes, so the grid never shows the unfixed state.
            TypeInfo.FixMissingSelectedBodyCap(this.userControlValveTypes.typeInfoDataSet1);
            currency.ResumeBinding();

            tabPageValveTypes.Controls.Add(this.userControlValveTypes);

            // The control is added to the tab first and docked to fill it. The grid's resize
            // handler is then called by hand with null event arguments, so the grid is laid out
            // once for the docked size without waiting for a real resize event.
            this.userControlValveTypes.Dock= System.Windows.Forms.DockStyle.Fill;
            this.userControlValveTypes.gridControlValveTypes_Resize(this.userControlValveTypes,null);

            FillReportPreferencesGrids();
            // The inspection and certificate grids take the same UI culture LCID used for the
            // valve type data, so both show text for the same language.
            FillInspectionsCertificatesGrids(System.Globalization.CultureInfo.CurrentUICulture.LCID);

            // Runs after all grids are filled, so sizing is based on their final content.
            ResizeGrids();
        }

        /// <summary>
        /// Setups the units info.
        /// </summary>
        /// <param name="standard">The standard.</param>
        private void SetupUnitsInfo(UnitsByStandard standard)
        {

            // Looks up the units set for the given standard in the profile's UnitsInfo. Each
            // quantity in it has a Format, written as the value cell's text, and a Unit, which
            // preselects the matching enum combo. Every call overwrites all cells below, so
            // calling it again with another standard fully replaces what is shown.
            UnitsInfo units = _profile.Options.UnitsInfo[standard];


            cellPressureValue.Value = units.Pressure.Format;
            Utils.SetupGridCellCombo(cellPressureUnit, typeof(PressureUnit), units.Pressure.Unit);

            cellPressureAbsValue.Value = units.PressureA.Format;
            Utils.SetupGridCellCombo(cellPressureAbsUnit, typeof(PressureAUnit), units.PressureA.Unit);

            // The dynamic pressure row is filled from the Energy entry and offers EnergyUnit
            // values, not a pressure unit type.
            cellDynamicPressureValue.Value = units.Energy.Format;
            Utils.SetupGridCellCombo(cellDynamicPressureUnit, typeof(EnergyUnit), units.Energy.Unit);

            cellLengthValue.Value = units.Length.Format;
            Utils.SetupGridCellCombo(cellLengthUnit, typeof(LengthUnit), units.Length.Unit);

            // Diameter has its own format and unit but shares the LengthUnit enum with Length, so
            // both combos offer the same choices.
            cellDLengthValue.Value = units.Diameter.Format;
            Utils.SetupGridCellCombo(cellDLengthUnit, typeof(LengthUnit), units.Diameter.Unit);

            cellAreaValue.Value = units.Area.Format;
            Utils.SetupGridCellCombo(cellAreaUnit, typeof(AreaUnit), units.Area.Unit);

            cellMassflowValue.Value = units.MassFlow.Format;
            Utils.SetupGridCellCombo(cellMassflowUnit, typeof(MassFlowUnit), units.MassFlow.Unit);

            cellVolumeflowValue.Value = units.VolumeFlow.Format;
            Utils.SetupGridCellCombo(cellVolumeflowUnit, typeof(VolumeFlowUnit), units.VolumeFlow.Unit);

            cellForceValue.Value = units.Force.Format;
            Utils.SetupGridCellCombo(cellForceUnit, typeof(ForceUnit), units.Force.Unit);

            cellDensityValue.Value = units.Density.Format;
            Utils.SetupGridCellCombo(cellDensityUnit, typeof(DensityUnit), units.Density.Unit);

            cellTemperatureValue.Value = units.Temperature.Format;
            Utils.SetupGridCellCombo(cellTemperatureUnit, typeof(TemperatureUnit), units.Temperature.Unit);

            cellViscosityValue.Value = units.Viscosity.Format;
            Utils.SetupGridCellCombo(cellViscosityUnit, typeof(ViscosityUnit), units.Viscosity.Unit);

            cellAvailableEnergyValue.Value = units.AvailableEnergy.Format;
            Utils.SetupGridCellCombo(cellAvailableEnergyUnit, typeof(AvailableEnergyUnit), units.AvailableEnergy.Unit);

            cellHeatFlowRateValue.Value = units.HeatFlowRate.Format;
            Utils.SetupGridCellCombo(cellHeatFlowRateUnit, typeof(HeatFlowRateUnit), units.HeatFlowRate.Unit);

            cellMassValue.Value = units.Mass.Format;
            Utils.SetupGridCellCombo(cellMassUnit, typeof(MassUnit), units.Mass.Unit);

            cellNoiseValue.Value = units.Noise.Format;
            Utils.SetupGridCellCombo(cellNoiseUnit, typeof(NoiseUnit), units.Noise.Unit);

            cellPowerValue.Value = units.Power.Format;
            Utils.SetupGridCellCombo(cellPowerUnit, typeof(PowerUnit), units.Power.Unit);

            cellTimeValue.Value = units.Time.Format;
            Utils.SetupGridCellCombo(cellTimeUnit, typeof(TimeUnit), units.Time.Unit);

            cellVelocityValue.Value = units.Velocity.Format;
            Utils.SetupGridCellCombo(cellVelocityUnit, typeof(VelocityUnit), units.Velocity.Unit);

            cellSpecificHeatCapacityValue.Value = units.SpecificHeatCapacity.Format;
            Utils.SetupGridCellCombo(cellSpecificHeatCapacityUnit, typeof(SpecificHeatCapacityUnit), units.SpecificHeatCapacity.Unit);

            cellSpecificVolumeValue.Value = units.SpecificVolume.Format;
            Utils.SetupGridCellCombo(cellSpecificVolumeUnit, typeof(SpecificVolumeUnit), units.SpecificVolume.Unit);

            // Volume is the last quantity written; each row takes its format first and its unit
            // combo second, the same pattern as every row above.
            cellVolumeValue.Value = units.Volume.Format;
            Utils.SetupGridCellCombo(cellVolumeUnit, typeof(VolumeUnit), units.Volume.Unit);
        }
    }
}
