/*
 * Builds the profile dialog: tab pages of Xceed grids whose header rows pair read-only prompt
 * cells with editable value cells, above a bottom panel of Save and Cancel buttons.
 */
#region Using directives

using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Pelvirel.Valvestar.UI.Wiz000Lib;

using Xceed.Grid;
using Xceed.Grid.Collections;
using Xceed.Grid.Editors;
using Xceed.SmartUI;
using Xceed.Validation;

using System.ComponentModel;
using System.Data.SqlClient;
using Pelvirel.Valvestar.UI;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Controllers;
using MessageBox = System.Windows.Forms.MessageBox;
#endregion

namespace Pelvirel.Valvestar.UI
{
    public partial class FormEditProfile : Form
    {

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates every control, suspends layout or calls BeginInit on each, then hands the
        /// remaining setup to InitializeComponentPart2 through Part6, in that order.
        /// </summary>
        private void InitializeComponent()
        {

            this.components = new System.ComponentModel.Container();

            this.panel7 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();

            this.tabControlProfile = new System.Windows.Forms.TabControl();
            this.General = new System.Windows.Forms.TabPage();
            this.gridControlGeneral = new Xceed.Grid.GridControl();
            this.column7 = new Xceed.Grid.Column();
            this.column8 = new Xceed.Grid.Column();
            this.dataRow4 = new Xceed.Grid.DataRow();
            this.dataCell7 = new Xceed.Grid.DataCell();
            this.dataCell8 = new Xceed.Grid.DataCell();

            this.visualGridElementStyle5 = new Xceed.Grid.VisualGridElementStyle();
            this.valueRow21 = new Xceed.Grid.ValueRow();
            this.cellCompanyName_Prompt = new Xceed.Grid.ValueCell();
            this.cellCompany = new Xceed.Grid.ValueCell();
            this.valueRow22 = new Xceed.Grid.ValueRow();
            this.cellCompanyAddressStreet_Prompt = new Xceed.Grid.ValueCell();
            this.cellStreet = new Xceed.Grid.ValueCell();
            this.valueRow27 = new Xceed.Grid.ValueRow();
            this.cellCompanyAddressCity_Prompt = new Xceed.Grid.ValueCell();
            this.cellCity = new Xceed.Grid.ValueCell();
            this.valueRow28 = new Xceed.Grid.ValueRow();
            this.cellCompanyAddressZip_Prompt = new Xceed.Grid.ValueCell();
            this.cellZip = new Xceed.Grid.ValueCell();
            this.valueRow29 = new Xceed.Grid.ValueRow();
            this.cellCompanyAddressState_Prompt = new Xceed.Grid.ValueCell();
            this.cellState = new Xceed.Grid.ValueCell();
            this.valueRow30 = new Xceed.Grid.ValueRow();
            this.cellCompanyAddressCountry_Prompt = new Xceed.Grid.ValueCell();
            this.cellCountry = new Xceed.Grid.ValueCell();
            this.valueRow31 = new Xceed.Grid.ValueRow();
            this.cellCompanyEmail_Prompt = new Xceed.Grid.ValueCell();
            this.cellCompanyEmail = new Xceed.Grid.ValueCell();
            this.valueRow32 = new Xceed.Grid.ValueRow();
            this.cellCompanyPhone_Prompt = new Xceed.Grid.ValueCell();
            this.cellCompanyPhone = new Xceed.Grid.ValueCell();
            this.valueRow33 = new Xceed.Grid.ValueRow();
            this.cellvalueRow33Fieldname = new Xceed.Grid.ValueCell();
            this.cellCompanyPhoneMobile = new Xceed.Grid.ValueCell();
            this.valueRow34 = new Xceed.Grid.ValueRow();
            this.cellCompanyFax_Prompt = new Xceed.Grid.ValueCell();
            this.cellCompanyFax = new Xceed.Grid.ValueCell();
            this.valueRow12 = new Xceed.Grid.ValueRow();
            this.cellCompanyLogo1_Prompt = new Xceed.Grid.ValueCell();
            this.cellCompanyLogo = new Xceed.Grid.ValueCell();
            this.rowLogo2 = new Xceed.Grid.ValueRow();
            this.cellCompanyLogo2_Prompt = new Xceed.Grid.ValueCell();
            this.cellLogo2_Value = new Xceed.Grid.ValueCell();
            this.rowLogo3 = new Xceed.Grid.ValueRow();
            this.cellCompanyLogo3_Prompt = new Xceed.Grid.ValueCell();
            this.cellLogo3_Value = new Xceed.Grid.ValueCell();
            this.rowLogo4 = new Xceed.Grid.ValueRow();
            this.cellCompanyLogo4_Prompt = new Xceed.Grid.ValueCell();
            this.cellLogo4_Value = new Xceed.Grid.ValueCell();

            this.tabPageUserInformation = new System.Windows.Forms.TabPage();
            this.gridControlUser = new Xceed.Grid.GridControl();
            this.column5 = new Xceed.Grid.Column();
            this.column6 = new Xceed.Grid.Column();
            this.dataRow3 = new Xceed.Grid.DataRow();
            this.dataCell5 = new Xceed.Grid.DataCell();
            this.dataCell6 = new Xceed.Grid.DataCell();
            this.valueRow15 = new Xceed.Grid.ValueRow();
            this.valueCell25 = new Xceed.Grid.ValueCell();
            this.cellUserName = new Xceed.Grid.ValueCell();
            this.valueRow20 = new Xceed.Grid.ValueRow();
            this.cellvalueRow20Fieldname = new Xceed.Grid.ValueCell();
            this.cellUserShortName = new Xceed.Grid.ValueCell();
            this.valueRow19 = new Xceed.Grid.ValueRow();
            this.cellvalueRow19Fieldname = new Xceed.Grid.ValueCell();
            this.cellUserEmail = new Xceed.Grid.ValueCell();
            this.valueRow16 = new Xceed.Grid.ValueRow();
            this.valueCell27 = new Xceed.Grid.ValueCell();
            this.cellUserPhone = new Xceed.Grid.ValueCell();
            this.valueRow17 = new Xceed.Grid.ValueRow();
            this.valueCell29 = new Xceed.Grid.ValueCell();
            this.cellUserPhoneMobile = new Xceed.Grid.ValueCell();
            this.valueRow18 = new Xceed.Grid.ValueRow();
            this.valueCell33 = new Xceed.Grid.ValueCell();
            this.cellUserFax = new Xceed.Grid.ValueCell();
            this.valueRow60 = new Xceed.Grid.ValueRow();
            this.cellApprovedText = new Xceed.Grid.ValueCell();
            this.cellApproved = new Xceed.Grid.ValueCell();

            this.tabPageConfiguration = new System.Windows.Forms.TabPage();
            this.gridControlOptions = new Xceed.Grid.GridControl();
            this.column17 = new Xceed.Grid.Column();
            this.column18 = new Xceed.Grid.Column();
            this.column12 = new Xceed.Grid.Column();
            this.dataRow8 = new Xceed.Grid.DataRow();
            this.dataCell15 = new Xceed.Grid.DataCell();
            this.dataCell16 = new Xceed.Grid.DataCell();
            this.celldataRow8column12 = new Xceed.Grid.DataCell();
            this.valueRow59 = new Xceed.Grid.ValueRow();
            this.cellvalueRow59Fieldname = new Xceed.Grid.ValueCell();
            this.cellEnvironmentValue = new Xceed.Grid.ValueCell();
            this.cellEnvironmentUnit = new Xceed.Grid.ValueCell();
            this.valueRow38 = new Xceed.Grid.ValueRow();
            this.cellDecimalName = new Xceed.Grid.ValueCell();
            this.cellDecimalSeparator = new Xceed.Grid.ValueCell();
            this.cellvalueRow38column12 = new Xceed.Grid.ValueCell();
            this.valueRow13 = new Xceed.Grid.ValueRow();
            this.cellGroupName = new Xceed.Grid.ValueCell();
            this.cellGroupSeparator = new Xceed.Grid.ValueCell();
            this.cellvalueRow13column12 = new Xceed.Grid.ValueCell();
            this.valueRow36 = new Xceed.Grid.ValueRow();
            this.valueCell23 = new Xceed.Grid.ValueCell();
            this.cellMode = new Xceed.Grid.ValueCell();
            this.cellvalueRow36column12 = new Xceed.Grid.ValueCell();
            this.valueRow44 = new Xceed.Grid.ValueRow();
            this.cellvalueRow44Fieldname = new Xceed.Grid.ValueCell();
            this.cellValueKSource = new Xceed.Grid.ValueCell();
            this.cellvalueRow44column12 = new Xceed.Grid.ValueCell();
            this.valueRow63 = new Xceed.Grid.ValueRow();
            this.cellDefaultMediumTypePrompt = new Xceed.Grid.ValueCell();
            this.cellDefaultMediumStd = new Xceed.Grid.ValueCell();
            this.cellvalueRow63column12 = new Xceed.Grid.ValueCell();
            this.valueRow58 = new Xceed.Grid.ValueRow();
            this.cellvalueRow58Fieldname = new Xceed.Grid.ValueCell();
            this.cellDefaultSizingStd = new Xceed.Grid.ValueCell();
            this.cellvalueRow58column12 = new Xceed.Grid.ValueCell();
            this.valueRow11 = new Xceed.Grid.ValueRow();
            this.cellvalueRow11Fieldname = new Xceed.Grid.ValueCell();
            this.cellDefaultVoleFlowStdValue = new Xceed.Grid.ValueCell();
            this.cellDefaultVoleFlowStdUnit = new Xceed.Grid.ValueCell();
            this.defaultCdtpRow = new Xceed.Grid.ValueRow();
            this.defaultCdtpPromptCell = new Xceed.Grid.ValueCell();
            this.defaultCdtpValueCell = new Xceed.Grid.ValueCell();
            this.cellvalueRow64column12 = new Xceed.Grid.ValueCell();
            this.valueRow10 = new Xceed.Grid.ValueRow();
            this.cellvalueRow10Fieldname = new Xceed.Grid.ValueCell();
            this.cellProjectsPath = new Xceed.Grid.ValueCell();
            this.cellvalueRow10column12 = new Xceed.Grid.ValueCell();
            this.valueRow61 = new Xceed.Grid.ValueRow();
            this.cellPaperSizeText = new Xceed.Grid.ValueCell();
            this.cellPaperSizeValue = new Xceed.Grid.ValueCell();
            this.cellvalueRow61column12 = new Xceed.Grid.ValueCell();
            this.valueRow62 = new Xceed.Grid.ValueRow();
            this.cellAutomaticUpdatesText = new Xceed.Grid.ValueCell();
            this.cellAutomaticUpdatesValue = new Xceed.Grid.ValueCell();
            this.cellvalueRow62column12 = new Xceed.Grid.ValueCell();

            this.tabPageUnitSettings = new System.Windows.Forms.TabPage();
            this.gridUnitSettings = new Xceed.Grid.GridControl();
            this.column20 = new Xceed.Grid.Column();
            this.column21 = new Xceed.Grid.Column();
            this.column16 = new Xceed.Grid.Column();
            this.dataRow5 = new Xceed.Grid.DataRow();
            this.dataCell10 = new Xceed.Grid.DataCell();
            this.dataCell11 = new Xceed.Grid.DataCell();
            this.celldataRow5column16 = new Xceed.Grid.DataCell();
            this.visualGridElementStyle1 = new Xceed.Grid.VisualGridElementStyle();
            this.columnManagerRow2 = new Xceed.Grid.ColumnManagerRow();
            this.cellcolumnManagerRow2Fieldname = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow2Fieldvalue = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow2column16 = new Xceed.Grid.ColumnManagerCell();
            this.valueRow2 = new Xceed.Grid.ValueRow();
            this.cellvalueRow2Fieldname = new Xceed.Grid.ValueCell();
            this.cellPressureValue = new Xceed.Grid.ValueCell();
            this.cellPressureUnit = new Xceed.Grid.ValueCell();
            this.valueRow39 = new Xceed.Grid.ValueRow();
            this.cellvalueRow39Fieldname = new Xceed.Grid.ValueCell();
            this.cellPressureAbsValue = new Xceed.Grid.ValueCell();
            this.cellPressureAbsUnit = new Xceed.Grid.ValueCell();
            this.valueRow1 = new Xceed.Grid.ValueRow();
            this.cellvalueRow1Fieldname = new Xceed.Grid.ValueCell();
            this.cellDynamicPressureValue = new Xceed.Grid.ValueCell();
            this.cellDynamicPressureUnit = new Xceed.Grid.ValueCell();
            this.valueRow45 = new Xceed.Grid.ValueRow();
            this.cellvalueRow45Fieldname = new Xceed.Grid.ValueCell();
            this.cellAvailableEnergyValue = new Xceed.Grid.ValueCell();
            this.cellAvailableEnergyUnit = new Xceed.Grid.ValueCell();
            this.valueRow46 = new Xceed.Grid.ValueRow();
            this.cellvalueRow46Fieldname = new Xceed.Grid.ValueCell();
            this.cellHeatFlowRateValue = new Xceed.Grid.ValueCell();
            this.cellHeatFlowRateUnit = new Xceed.Grid.ValueCell();
            this.valueRow24 = new Xceed.Grid.ValueRow();
            this.valueCell37 = new Xceed.Grid.ValueCell();
            this.cellLengthValue = new Xceed.Grid.ValueCell();
            this.cellLengthUnit = new Xceed.Grid.ValueCell();
            this.valueRow25 = new Xceed.Grid.ValueRow();
            this.valueCell44 = new Xceed.Grid.ValueCell();
            this.cellDLengthValue = new Xceed.Grid.ValueCell();
            this.cellDLengthUnit = new Xceed.Grid.ValueCell();
            this.valueRow26 = new Xceed.Grid.ValueRow();
            this.valueCell51 = new Xceed.Grid.ValueCell();
            this.cellAreaValue = new Xceed.Grid.ValueCell();
            this.cellAreaUnit = new Xceed.Grid.ValueCell();
            this.valueRow23 = new Xceed.Grid.ValueRow();
            this.valueCell30 = new Xceed.Grid.ValueCell();
            this.cellMassflowValue = new Xceed.Grid.ValueCell();
            this.cellMassflowUnit = new Xceed.Grid.ValueCell();
            this.valueRow47 = new Xceed.Grid.ValueRow();
            this.cellvalueRow47Fieldname = new Xceed.Grid.ValueCell();
            this.cellMassValue = new Xceed.Grid.ValueCell();
            this.cellMassUnit = new Xceed.Grid.ValueCell();
            this.valueRow48 = new Xceed.Grid.ValueRow();
            this.cellvalueRow48Fieldname = new Xceed.Grid.ValueCell();
            this.cellNoiseValue = new Xceed.Grid.ValueCell();
            this.cellNoiseUnit = new Xceed.Grid.ValueCell();
            this.valueRow49 = new Xceed.Grid.ValueRow();
            this.cellvalueRow49Fieldname = new Xceed.Grid.ValueCell();
            this.cellPowerValue = new Xceed.Grid.ValueCell();
            this.cellPowerUnit = new Xceed.Grid.ValueCell();
            this.valueRow55 = new Xceed.Grid.ValueRow();
            this.cellvalueRow55Fieldname = new Xceed.Grid.ValueCell();
            this.cellTimeValue = new Xceed.Grid.ValueCell();
            this.cellTimeUnit = new Xceed.Grid.ValueCell();
            this.valueRow56 = new Xceed.Grid.ValueRow();
            this.cellvalueRow56Fieldname = new Xceed.Grid.ValueCell();
            this.cellVelocityValue = new Xceed.Grid.ValueCell();
            this.cellVelocityUnit = new Xceed.Grid.ValueCell();
            this.valueRow50 = new Xceed.Grid.ValueRow();
            this.cellvalueRow50Fieldname = new Xceed.Grid.ValueCell();
            this.cellSpecificHeatCapacityValue = new Xceed.Grid.ValueCell();
            this.cellSpecificHeatCapacityUnit = new Xceed.Grid.ValueCell();
            this.valueRow54 = new Xceed.Grid.ValueRow();
            this.cellvalueRow54Fieldname = new Xceed.Grid.ValueCell();
            this.cellSpecificVolumeValue = new Xceed.Grid.ValueCell();
            this.cellSpecificVolumeUnit = new Xceed.Grid.ValueCell();
            this.valueRow8 = new Xceed.Grid.ValueRow();
            this.cellvalueRow8Fieldname = new Xceed.Grid.ValueCell();
            this.cellVolumeflowValue = new Xceed.Grid.ValueCell();
            this.cellVolumeflowUnit = new Xceed.Grid.ValueCell();
            this.valueRow14 = new Xceed.Grid.ValueRow();
            this.cellvalueRow14Fieldname = new Xceed.Grid.ValueCell();
            this.cellForceValue = new Xceed.Grid.ValueCell();
            this.cellForceUnit = new Xceed.Grid.ValueCell();
            this.valueRow35 = new Xceed.Grid.ValueRow();
            this.cellvalueRow35Fieldname = new Xceed.Grid.ValueCell();
            this.cellDensityValue = new Xceed.Grid.ValueCell();
            this.cellDensityUnit = new Xceed.Grid.ValueCell();
            this.valueRow37 = new Xceed.Grid.ValueRow();
            this.cellvalueRow37Fieldname = new Xceed.Grid.ValueCell();
            this.cellTemperatureValue = new Xceed.Grid.ValueCell();
            this.cellTemperatureUnit = new Xceed.Grid.ValueCell();
            this.valueRow57 = new Xceed.Grid.ValueRow();
            this.cellvalueRow57Fieldname = new Xceed.Grid.ValueCell();
            this.cellVolumeValue = new Xceed.Grid.ValueCell();
            this.cellVolumeUnit = new Xceed.Grid.ValueCell();
            this.valueRow40 = new Xceed.Grid.ValueRow();
            this.cellvalueRow40Fieldname = new Xceed.Grid.ValueCell();
            this.cellViscosityValue = new Xceed.Grid.ValueCell();
            this.cellViscosityUnit = new Xceed.Grid.ValueCell();

            this.groupBoxResetUnits = new System.Windows.Forms.GroupBox();
            this.comboBoxUnitsPresets = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();

            this.tabPageValveTypes = new System.Windows.Forms.TabPage();

            this.tabPageVolumeFlowStandards = new System.Windows.Forms.TabPage();
            this.gridControlVolumeFlow = new Xceed.Grid.GridControl();
            this.column49 = new Xceed.Grid.Column();
            this.column50 = new Xceed.Grid.Column();
            this.column19 = new Xceed.Grid.Column();
            this.column22 = new Xceed.Grid.Column();
            this.column23 = new Xceed.Grid.Column();
            this.column24 = new Xceed.Grid.Column();
            this.column25 = new Xceed.Grid.Column();
            this.dataRow12 = new Xceed.Grid.DataRow();
            this.dataCell38 = new Xceed.Grid.DataCell();
            this.dataCell39 = new Xceed.Grid.DataCell();
            this.celldataRow12column1 = new Xceed.Grid.DataCell();
            this.celldataRow12column2 = new Xceed.Grid.DataCell();
            this.celldataRow12column3 = new Xceed.Grid.DataCell();
            this.celldataRow12column4 = new Xceed.Grid.DataCell();
            this.celldataRow12column5 = new Xceed.Grid.DataCell();
            this.columnManagerRow5 = new Xceed.Grid.ColumnManagerRow();
            this.cellcolumnManagerRow5Fieldname = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow5Fieldvalue = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow5column1 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow5column2 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow5column3 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow5column4 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow5column5 = new Xceed.Grid.ColumnManagerCell();
            this.valueRow51 = new Xceed.Grid.ValueRow();
            this.valueCell137 = new Xceed.Grid.ValueCell();
            this.valueCell138 = new Xceed.Grid.ValueCell();
            this.cellvalueRow51column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow51column2 = new Xceed.Grid.ValueCell();
            this.cellvalueRow51column3 = new Xceed.Grid.ValueCell();
            this.cellvalueRow51column4 = new Xceed.Grid.ValueCell();
            this.cellvalueRow51column5 = new Xceed.Grid.ValueCell();
            this.valueRow52 = new Xceed.Grid.ValueRow();
            this.valueCell139 = new Xceed.Grid.ValueCell();
            this.valueCell140 = new Xceed.Grid.ValueCell();
            this.cellvalueRow52column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow52column2 = new Xceed.Grid.ValueCell();
            this.cellvalueRow52column3 = new Xceed.Grid.ValueCell();
            this.cellvalueRow52column4 = new Xceed.Grid.ValueCell();
            this.cellvalueRow52column5 = new Xceed.Grid.ValueCell();
            this.valueRow53 = new Xceed.Grid.ValueRow();
            this.valueCell141 = new Xceed.Grid.ValueCell();
            this.valueCell142 = new Xceed.Grid.ValueCell();
            this.cellvalueRow53column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow53column2 = new Xceed.Grid.ValueCell();
            this.cellvalueRow53column3 = new Xceed.Grid.ValueCell();
            this.cellvalueRow53column4 = new Xceed.Grid.ValueCell();
            this.cellvalueRow53column5 = new Xceed.Grid.ValueCell();
            this.valueRow41 = new Xceed.Grid.ValueRow();
            this.cellvalueRow23Fieldname = new Xceed.Grid.ValueCell();
            this.cellvalueRow23Fieldvalue = new Xceed.Grid.ValueCell();
            this.cellvalueRow23column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow23column2 = new Xceed.Grid.ValueCell();
            this.cellvalueRow23column3 = new Xceed.Grid.ValueCell();
            this.cellvalueRow23column4 = new Xceed.Grid.ValueCell();
            this.cellvalueRow23column5 = new Xceed.Grid.ValueCell();
            this.valueRow42 = new Xceed.Grid.ValueRow();
            this.valueCell2 = new Xceed.Grid.ValueCell();
            this.cellvalueRow1Fieldvalue = new Xceed.Grid.ValueCell();
            this.cellvalueRow1column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow1column2 = new Xceed.Grid.ValueCell();
            this.cellvalueRow1column3 = new Xceed.Grid.ValueCell();
            this.cellvalueRow1column4 = new Xceed.Grid.ValueCell();
            this.cellvalueRow1column5 = new Xceed.Grid.ValueCell();
            this.valueRow43 = new Xceed.Grid.ValueRow();
            this.valueCell8 = new Xceed.Grid.ValueCell();
            this.cellvalueRow2Fieldvalue = new Xceed.Grid.ValueCell();
            this.cellvalueRow2column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow2column2 = new Xceed.Grid.ValueCell();
            this.cellvalueRow2column3 = new Xceed.Grid.ValueCell();
            this.cellvalueRow2column4 = new Xceed.Grid.ValueCell();
            this.cellvalueRow2column5 = new Xceed.Grid.ValueCell();
            this.valueRow4 = new Xceed.Grid.ValueRow();
            this.cellvalueRow4Fieldname = new Xceed.Grid.ValueCell();
            this.cellvalueRow4Fieldvalue = new Xceed.Grid.ValueCell();
            this.cellvalueRow4column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow4column2 = new Xceed.Grid.ValueCell();
            this.cellvalueRow4column3 = new Xceed.Grid.ValueCell();
            this.cellvalueRow4column4 = new Xceed.Grid.ValueCell();
            this.cellvalueRow4column5 = new Xceed.Grid.ValueCell();
            this.valueRow5 = new Xceed.Grid.ValueRow();
            this.cellvalueRow5Fieldname = new Xceed.Grid.ValueCell();
            this.cellvalueRow5Fieldvalue = new Xceed.Grid.ValueCell();
            this.cellvalueRow5column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow5column2 = new Xceed.Grid.ValueCell();
            this.cellvalueRow5column3 = new Xceed.Grid.ValueCell();
            this.cellvalueRow5column4 = new Xceed.Grid.ValueCell();
            this.cellvalueRow5column5 = new Xceed.Grid.ValueCell();
            this.valueRow7 = new Xceed.Grid.ValueRow();
            this.cellvalueRow7Fieldname = new Xceed.Grid.ValueCell();
            this.cellvalueRow7Fieldvalue = new Xceed.Grid.ValueCell();
            this.cellvalueRow7column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow7column2 = new Xceed.Grid.ValueCell();
            this.cellvalueRow7column3 = new Xceed.Grid.ValueCell();
            this.cellvalueRow7column4 = new Xceed.Grid.ValueCell();
            this.cellvalueRow7column5 = new Xceed.Grid.ValueCell();

            this.tabPageReportPreferences = new System.Windows.Forms.TabPage();
            this.panel6 = new System.Windows.Forms.Panel();
            this.checkBoxAdditionalSections = new System.Windows.Forms.CheckBox();
            this.checkBoxMainSections = new System.Windows.Forms.CheckBox();
            this.gridReportSectAddit = new Xceed.Grid.GridControl();
            this.colReportSectAddit_Text = new Xceed.Grid.Column();
            this.column14 = new Xceed.Grid.Column();
            this.column15 = new Xceed.Grid.Column();
            this.dataRow7 = new Xceed.Grid.DataRow();
            this.dataCell13 = new Xceed.Grid.DataCell();
            this.dataCell14 = new Xceed.Grid.DataCell();
            this.dataCell17 = new Xceed.Grid.DataCell();
            this.groupByRow4 = new Xceed.Grid.GroupByRow();
            this.gridReportSectMain = new Xceed.Grid.GridControl();
            this.colReportSectMain_Text = new Xceed.Grid.Column();
            this.column27 = new Xceed.Grid.Column();
            this.column28 = new Xceed.Grid.Column();
            this.dataRow9 = new Xceed.Grid.DataRow();
            this.dataCell18 = new Xceed.Grid.DataCell();
            this.dataCell19 = new Xceed.Grid.DataCell();
            this.celldataRow1column5 = new Xceed.Grid.DataCell();
            this.groupByRow2 = new Xceed.Grid.GroupByRow();

            this.tabPageOptionCodes = new System.Windows.Forms.TabPage();
            this.gridCertificates = new Xceed.Grid.GridControl();
            this.colCustom1 = new Xceed.Grid.DataBoundColumn();
            this.colCode = new Xceed.Grid.DataBoundColumn();
            this.colInspections_Text = new Xceed.Grid.DataBoundColumn();
            this.colSelected = new Xceed.Grid.DataBoundColumn();
            this.dataRow10 = new Xceed.Grid.DataRow();
            this.celldataRow10Custom = new Xceed.Grid.DataCell();
            this.celldataRow10Code = new Xceed.Grid.DataCell();
            this.celldataRow10Text = new Xceed.Grid.DataCell();
            this.celldataRow10Selected = new Xceed.Grid.DataCell();
            this.bindingSourceCertificates = new System.Windows.Forms.BindingSource(components);
            this.groupByRow1 = new Xceed.Grid.GroupByRow();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.cellcolumnManagerRow1Custom = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1Code = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1Text = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1Selected = new Xceed.Grid.ColumnManagerCell();
            this.panelAccessoriesLabel = new System.Windows.Forms.TableLayoutPanel();
            this.buttonEditCustomAccesories = new System.Windows.Forms.Button();
            this.gridInspections = new Xceed.Grid.GridControl();
            this.colCode1 = new Xceed.Grid.DataBoundColumn();
            this.colCustom = new Xceed.Grid.DataBoundColumn();
            this.colCertificates_Text = new Xceed.Grid.DataBoundColumn();
            this.colSelected1 = new Xceed.Grid.DataBoundColumn();
            this.rowDataTemplate = new Xceed.Grid.DataRow();
            this.cellrowDataTemplateCode = new Xceed.Grid.DataCell();
            this.cellrowDataTemplateCustom = new Xceed.Grid.DataCell();
            this.cellrowDataTemplateText = new Xceed.Grid.DataCell();
            this.cellrowDataTemplateSelected = new Xceed.Grid.DataCell();
            this.bindingSourceInspections = new System.Windows.Forms.BindingSource(components);
            this.groupByRow3 = new Xceed.Grid.GroupByRow();
            this.rowColumnManager = new Xceed.Grid.ColumnManagerRow();
            this.cellrowColumnManagerCode = new Xceed.Grid.ColumnManagerCell();
            this.cellrowColumnManagerCustom = new Xceed.Grid.ColumnManagerCell();
            this.cellrowColumnManagerText = new Xceed.Grid.ColumnManagerCell();
            this.cellrowColumnManagerSelected = new Xceed.Grid.ColumnManagerCell();
            this.panelInspectionsLabelLayout = new System.Windows.Forms.TableLayoutPanel();
            this.buttonEditCustomInspections = new System.Windows.Forms.Button();

            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();

            this.column3 = new Xceed.Grid.Column();
            this.column4 = new Xceed.Grid.Column();
            this.dataRow2 = new Xceed.Grid.DataRow();
            this.dataCell3 = new Xceed.Grid.DataCell();
            this.dataCell4 = new Xceed.Grid.DataCell();
            this.visualGridElementStyle3 = new Xceed.Grid.VisualGridElementStyle();
            this.valueRow9 = new Xceed.Grid.ValueRow();
            this.valueCell13 = new Xceed.Grid.ValueCell();
            this.column10 = new Xceed.Grid.Column();
            this.column11 = new Xceed.Grid.Column();
            this.dataRow6 = new Xceed.Grid.DataRow();
            this.dataCell9 = new Xceed.Grid.DataCell();
            this.dataCell12 = new Xceed.Grid.DataCell();
            this.visualGridElementStyle6 = new Xceed.Grid.VisualGridElementStyle();
            this.valueRow6 = new Xceed.Grid.ValueRow();
            this.valueCell7 = new Xceed.Grid.ValueCell();
            this.column1 = new Xceed.Grid.Column();
            this.column2 = new Xceed.Grid.Column();
            this.column9 = new Xceed.Grid.Column();
            this.dataRow1 = new Xceed.Grid.DataRow();
            this.dataCell1 = new Xceed.Grid.DataCell();
            this.dataCell2 = new Xceed.Grid.DataCell();
            this.celldataRow1column9 = new Xceed.Grid.DataCell();
            this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
            this.valueRow3 = new Xceed.Grid.ValueRow();
            this.validationProvider1 = new Xceed.Validation.ValidationProvider();
            this.regularExpressionCriterion1 = new Xceed.Validation.RegularExpressionCriterion();
            this.regularExpressionCriterion22 = new Xceed.Validation.RegularExpressionCriterion();
            this.regularExpressionCriterion17 = new Xceed.Validation.RegularExpressionCriterion();
            this.regularExpressionCriterion20 = new Xceed.Validation.RegularExpressionCriterion();
            this.regularExpressionCriterion15 = new Xceed.Validation.RegularExpressionCriterion();
            this.regularExpressionCriterion14 = new Xceed.Validation.RegularExpressionCriterion();
            this.regularExpressionCriterion18 = new Xceed.Validation.RegularExpressionCriterion();
            this.regularExpressionCriterion21 = new Xceed.Validation.RegularExpressionCriterion();
            this.regularExpressionCriterion13 = new Xceed.Validation.RegularExpressionCriterion();
            this.regularExpressionCriterion12 = new Xceed.Validation.RegularExpressionCriterion();
            this.regularExpressionCriterion11 = new Xceed.Validation.RegularExpressionCriterion();
            this.regularExpressionCriterion10 = new Xceed.Validation.RegularExpressionCriterion();
            this.regularExpressionCriterion5 = new Xceed.Validation.RegularExpressionCriterion();
            this.regularExpressionCriterion6 = new Xceed.Validation.RegularExpressionCriterion();
            this.regularExpressionCriterion2 = new Xceed.Validation.RegularExpressionCriterion();
            this.regularExpressionCriterion3 = new Xceed.Validation.RegularExpressionCriterion();
            this.regularExpressionCriterion8 = new Xceed.Validation.RegularExpressionCriterion();
            this.regularExpressionCriterion16 = new Xceed.Validation.RegularExpressionCriterion();
            this.regularExpressionCriterion19 = new Xceed.Validation.RegularExpressionCriterion();
            this.regularExpressionCriterion4 = new Xceed.Validation.RegularExpressionCriterion();
            this.regularExpressionCriterion9 = new Xceed.Validation.RegularExpressionCriterion();
            this.regularExpressionCriterion7 = new Xceed.Validation.RegularExpressionCriterion();


            this.panel7.SuspendLayout();
            this.tabControlProfile.SuspendLayout();
            this.General.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowLogo2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowLogo3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowLogo4)).BeginInit();
            this.tabPageUserInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow60)).BeginInit();
            this.tabPageConfiguration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow59)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow63)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow58)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.defaultCdtpRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow61)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow62)).BeginInit();
            this.tabPageUnitSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridUnitSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow55)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow56)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow54)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow57)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow40)).BeginInit();
            this.groupBoxResetUnits.SuspendLayout();
            this.tabPageVolumeFlowStandards.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlVolumeFlow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow51)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow53)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow7)).BeginInit();
            this.tabPageReportPreferences.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridReportSectAddit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridReportSectMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow9)).BeginInit();
            this.tabPageOptionCodes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCertificates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceCertificates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            this.panelAccessoriesLabel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridInspections)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDataTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceInspections)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowColumnManager)).BeginInit();
            this.panelInspectionsLabelLayout.SuspendLayout();
            this.panel2.SuspendLayout();


            ((System.ComponentModel.ISupportInitialize)(this.dataRow2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow9)).BeginInit();

            ((System.ComponentModel.ISupportInitialize)(this.dataRow6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow6)).BeginInit();

            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.validationProvider1)).BeginInit();
            this.SuspendLayout();
            //
            // panel7
            //
            this.panel7.AutoScroll = true;
            this.panel7.Controls.Add(this.btnCancel);
            this.panel7.Controls.Add(this.btnSave);

            this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel7.Location = new System.Drawing.Point(11, 509);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(752, 44);
            this.panel7.TabIndex = 32;
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(673, 11);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(77, 22);
            this.btnCancel.TabIndex = 17;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // btnSave
            //
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSave.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSave.Location = new System.Drawing.Point(585, 11);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(77, 22);
            this.btnSave.TabIndex = 16;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            //
            // panel4
            //
            this.panel4.AutoScroll = true;
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(0, 11);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(11, 542);
            this.panel4.TabIndex = 31;
            //
            // panel1
            //
            this.panel1.AutoScroll = true;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(763, 11);
            this.panel1.TabIndex = 29;
            //
            // tabControlProfile

            //
            this.tabControlProfile.Controls.Add(this.General);
            this.tabControlProfile.Controls.Add(this.tabPageUserInformation);
            this.tabControlProfile.Controls.Add(this.tabPageConfiguration);
            this.tabControlProfile.Controls.Add(this.tabPageUnitSettings);
            this.tabControlProfile.Controls.Add(this.tabPageValveTypes);
            this.tabControlProfile.Controls.Add(this.tabPageVolumeFlowStandards);
            this.tabControlProfile.Controls.Add(this.tabPageReportPreferences);
            this.tabControlProfile.Controls.Add(this.tabPageOptionCodes);
            this.tabControlProfile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlProfile.Location = new System.Drawing.Point(0, 0);
            this.tabControlProfile.Name = "tabControlProfile";
            this.tabControlProfile.SelectedIndex = 0;
            this.tabControlProfile.Size = new System.Drawing.Size(748, 494);
            this.tabControlProfile.TabIndex = 0;
            this.tabControlProfile.SelectedIndexChanged += new System.EventHandler(tabControlProfile_SelectedIndexChanged);
            //
            // General
            //
            this.General.Controls.Add(this.gridControlGeneral);
            this.General.Location = new System.Drawing.Point(4, 22);
            this.General.Name = "General";
            this.General.Padding = new System.Windows.Forms.Padding(3);
            this.General.Size = new System.Drawing.Size(740, 468);
            this.General.TabIndex = 0;
            this.General.Text = "General";
            //
            // gridControlGeneral
            //
            this.gridControlGeneral.Columns.Add(this.column7);
            this.gridControlGeneral.Columns.Add(this.column8);
            this.gridControlGeneral.DataRowTemplate = this.dataRow4;
            this.gridControlGeneral.DataRowTemplateStyles.Add(this.visualGridElementStyle5);
            this.gridControlGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlGeneral.FixedColumnSplitter.Visible = false;
            this.gridControlGeneral.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.gridControlGeneral.HeaderRows.Add(this.valueRow21);
            this.gridControlGeneral.HeaderRows.Add(this.valueRow22);
            this.gridControlGeneral.HeaderRows.Add(this.valueRow27);
            this.gridControlGeneral.HeaderRows.Add(this.valueRow28);
            this.gridControlGeneral.HeaderRows.Add(this.valueRow29);
            this.gridControlGeneral.HeaderRows.Add(this.valueRow30);
            this.gridControlGeneral.HeaderRows.Add(this.valueRow31);
            this.gridControlGeneral.HeaderRows.Add(this.valueRow32);
            this.gridControlGeneral.HeaderRows.Add(this.valueRow33);
            this.gridControlGeneral.HeaderRows.Add(this.valueRow34);
            this.gridControlGeneral.HeaderRows.Add(this.valueRow12);
            this.gridControlGeneral.HeaderRows.Add(this.rowLogo2);
            this.gridControlGeneral.HeaderRows.Add(this.rowLogo3);
            this.gridControlGeneral.HeaderRows.Add(this.rowLogo4);
            this.gridControlGeneral.Location = new System.Drawing.Point(3, 3);
            this.gridControlGeneral.Name = "gridControlGeneral";
            this.gridControlGeneral.RowSelectorPane.Visible = false;
            
            this.gridControlGeneral.SelectionMode = System.Windows.Forms.SelectionMode.One;
            this.gridControlGeneral.ShowTreeLines = false;
            this.gridControlGeneral.SingleClickEdit = true;
            this.gridControlGeneral.Size = new System.Drawing.Size(734, 462);
            this.gridControlGeneral.TabIndex = 3;
            this.gridControlGeneral.Title = "";
            this.gridControlGeneral.UIStyle = Xceed.UI.UIStyle.Standard;
            this.gridControlGeneral.Resize += new System.EventHandler(this.gridGenInfo_Resize);
            //
            // column7
            //
            this.column7.BackColor = System.Drawing.SystemColors.Window;
            this.column7.ForeColor = System.Drawing.SystemColors.WindowText;
            this.column7.ReadOnly = true;
            this.column7.SortDirection = Xceed.Grid.SortDirection.None;
            this.column7.Title = "ID";
            this.column7.VisibleIndex = 0;
            this.column7.Width = 218;
            this.column7.Initialize("Field name", typeof(string));
            //
            // column8
            //
            this.column8.BackColor = System.Drawing.SystemColors.Window;
            this.column8.ForeColor = System.Drawing.SystemColors.WindowText;
            this.column8.SortDirection = Xceed.Grid.SortDirection.None;
            this.column8.Title = "Computer";
            this.column8.VisibleIndex = 1;
            this.column8.Width = 396;
            this.column8.Initialize("Field value", typeof(string));

            //
            // dataRow4
            //
            this.dataRow4.AccessibleDefaultActionDescription = "Double Click";
            this.dataRow4.AccessibleDescription = "";
            this.dataRow4.AccessibleName = "Data row 1 in data row template";
            this.dataRow4.Cells.Add(this.dataCell7);
            this.dataRow4.Cells.Add(this.dataCell8);
            //
            // dataCell7
            //
            this.dataCell7.AccessibleDefaultActionDescription = "Edit";
            this.dataCell7.AccessibleDescription = "";            
            this.dataCell7.AccessibleName = "Field name";
            this.dataCell7.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.dataCell7.Initialize("Field name");
            //
            // dataCell8
            //
            this.dataCell8.AccessibleDefaultActionDescription = "Edit";
            this.dataCell8.AccessibleDescription = "";
            this.dataCell8.AccessibleName = "Field value";
            this.dataCell8.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.dataCell8.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.dataCell8.Initialize("Field value");
            //
            // valueRow21
            //
            this.valueRow21.AccessibleDefaultActionDescription = "Double Click";
            this.valueRow21.AccessibleDescription = "";
            this.valueRow21.AccessibleName = "Value row 1 in header";
            this.valueRow21.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow21.Cells.Add(this.cellCompanyName_Prompt);
            this.valueRow21.Cells.Add(this.cellCompany);
            this.valueRow21.ForeColor = System.Drawing.SystemColors.WindowText;
            this.valueRow21.Height = 22;
            //
            // cellCompanyName_Prompt
            //
            this.cellCompanyName_Prompt.AccessibleDefaultActionDescription = "Edit";
            this.cellCompanyName_Prompt.AccessibleDescription = "";
            this.cellCompanyName_Prompt.AccessibleName = "Field name";
            this.cellCompanyName_Prompt.CanBeCurrent = false;
            this.cellCompanyName_Prompt.ReadOnly = true;
            this.cellCompanyName_Prompt.Tag = "cellCompanyName_Prompt";
            this.cellCompanyName_Prompt.Value = "Company";
            this.cellCompanyName_Prompt.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellCompanyName_Prompt.Initialize("Field name");
            //
            // cellCompany
            //
            this.cellCompany.AccessibleDefaultActionDescription = "Edit";
            this.cellCompany.AccessibleDescription = "";
            this.cellCompany.AccessibleName = "Field value";
            this.cellCompany.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellCompany.ReadOnly = false;
            this.cellCompany.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellCompany.Initialize("Field value");

            //
            // valueRow22
            //
            this.valueRow22.AccessibleDefaultActionDescription = "Double Click";
            this.valueRow22.AccessibleDescription = "";
            this.valueRow22.AccessibleName = "Value row 2 in header";
            this.valueRow22.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow22.Cells.Add(this.cellCompanyAddressStreet_Prompt);
            this.valueRow22.Cells.Add(this.cellStreet);
            this.valueRow22.ForeColor = System.Drawing.SystemColors.WindowText;
            this.valueRow22.Height = 22;
            //
            // cellCompanyAddressStreet_Prompt
            //
            this.cellCompanyAddressStreet_Prompt.AccessibleDefaultActionDescription = "Edit";
            this.cellCompanyAddressStreet_Prompt.AccessibleDescription = "";
            this.cellCompanyAddressStreet_Prompt.AccessibleName = "Field name";
            this.cellCompanyAddressStreet_Prompt.CanBeCurrent = false;
            this.cellCompanyAddressStreet_Prompt.ReadOnly = true;
            this.cellCompanyAddressStreet_Prompt.Tag = "cellCompanyAddressStreet_Prompt";
            this.cellCompanyAddressStreet_Prompt.Value = "Street";
            this.cellCompanyAddressStreet_Prompt.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellCompanyAddressStreet_Prompt.Initialize("Field name");
            //
            // cellStreet
            //
            this.cellStreet.AccessibleDefaultActionDescription = "Edit";
            this.cellStreet.AccessibleDescription = "";
            this.cellStreet.AccessibleName = "Field value";
            this.cellStreet.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellStreet.ReadOnly = false;
            this.cellStreet.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellStreet.Initialize("Field value");

            //
            // valueRow27
            //
            this.valueRow27.AccessibleDefaultActionDescription = "Double Click";
            this.valueRow27.AccessibleDescription = "";
            this.valueRow27.AccessibleName = "Value row 3 in header";
            this.valueRow27.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow27.Cells.Add(this.cellCompanyAddressCity_Prompt);
            this.valueRow27.Cells.Add(this.cellCity);
            this.valueRow27.ForeColor = System.Drawing.SystemColors.WindowText;
            this.valueRow27.Height = 22;
            //
            // cellCompanyAddressCity_Prompt
            //
            this.cellCompanyAddressCity_Prompt.AccessibleDefaultActionDescription = "Edit";
            this.cellCompanyAddressCity_Prompt.AccessibleDescription = "";
            this.cellCompanyAddressCity_Prompt.AccessibleName = "Field name";
            this.cellCompanyAddressCity_Prompt.CanBeCurrent = false;
            this.cellCompanyAddressCity_Prompt.ReadOnly = true;
            this.cellCompanyAddressCity_Prompt.Tag = "cellCompanyAddressCity_Prompt";
            this.cellCompanyAddressCity_Prompt.Value = "City";
            this.cellCompanyAddressCity_Prompt.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellCompanyAddressCity_Prompt.Initialize("Field name");
            //
            // cellCity
            //
            this.cellCity.AccessibleDefaultActionDescription = "Edit";
            this.cellCity.AccessibleDescription = "";
            this.cellCity.AccessibleName = "Field value";
            this.cellCity.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellCity.ReadOnly = false;
            this.cellCity.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellCity.Initialize("Field value");

            //
            // valueRow28
            //
            this.valueRow28.AccessibleDefaultActionDescription = "Double Click";
            this.valueRow28.AccessibleDescription = "";
            this.valueRow28.AccessibleName = "Value row 4 in header";
            this.valueRow28.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow28.Cells.Add(this.cellCompanyAddressZip_Prompt);
            this.valueRow28.Cells.Add(this.cellZip);
            this.valueRow28.ForeColor = System.Drawing.SystemColors.WindowText;
            this.valueRow28.Height = 22;
            //
            // cellCompanyAddressZip_Prompt
            //
            this.cellCompanyAddressZip_Prompt.AccessibleDefaultActionDescription = "Edit";
            this.cellCompanyAddressZip_Prompt.AccessibleDescription = "";
            this.cellCompanyAddressZip_Prompt.AccessibleName = "Field name";
            this.cellCompanyAddressZip_Prompt.CanBeCurrent = false;
            this.cellCompanyAddressZip_Prompt.ReadOnly = true;
            this.cellCompanyAddressZip_Prompt.Tag = "cellCompanyAddressZip_Prompt";
            this.cellCompanyAddressZip_Prompt.Value = "Zip";
            this.cellCompanyAddressZip_Prompt.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellCompanyAddressZip_Prompt.Initialize("Field name");
            //
            // cellZip
            //
            this.cellZip.AccessibleDefaultActionDescription = "Edit";
            this.cellZip.AccessibleDescription = "";
            this.cellZip.AccessibleName = "Field value";
            this.cellZip.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellZip.ReadOnly = false;
            this.cellZip.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellZip.Initialize("Field value");

            //
            // valueRow29
            //
            this.valueRow29.AccessibleDefaultActionDescription = "Double Click";
            this.valueRow29.AccessibleDescription = "";
            this.valueRow29.AccessibleName = "Value row 5 in header";
            this.valueRow29.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow29.Cells.Add(this.cellCompanyAddressState_Prompt);
            this.valueRow29.Cells.Add(this.cellState);
            this.valueRow29.ForeColor = System.Drawing.SystemColors.WindowText;
            this.valueRow29.Height = 22;
            //
            // cellCompanyAddressState_Prompt
            //
            this.cellCompanyAddressState_Prompt.AccessibleDefaultActionDescription = "Edit";
            this.cellCompanyAddressState_Prompt.AccessibleDescription = "";
            this.cellCompanyAddressState_Prompt.AccessibleName = "Field name";
            this.cellCompanyAddressState_Prompt.CanBeCurrent = false;
            this.cellCompanyAddressState_Prompt.ReadOnly = true;
            this.cellCompanyAddressState_Prompt.Tag = "cellCompanyAddressState_Prompt";
            this.cellCompanyAddressState_Prompt.Value = "State";
            this.cellCompanyAddressState_Prompt.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellCompanyAddressState_Prompt.Initialize("Field name");
            //
            // cellState
            //
            this.cellState.AccessibleDefaultActionDescription = "Edit";
            this.cellState.AccessibleDescription = "";
            this.cellState.AccessibleName = "Field value";
            this.cellState.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellState.ReadOnly = false;
            this.cellState.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellState.Initialize("Field value");

            //
            // valueRow30
            //
            this.valueRow30.AccessibleDefaultActionDescription = "Double Click";
            this.valueRow30.AccessibleDescription = "";
            this.valueRow30.AccessibleName = "Value row 6 in header";
            this.valueRow30.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow30.Cells.Add(this.cellCompanyAddressCountry_Prompt);
            this.valueRow30.Cells.Add(this.cellCountry);
            this.valueRow30.ForeColor = System.Drawing.SystemColors.WindowText;
            this.valueRow30.Height = 22;
            //
            // cellCompanyAddressCountry_Prompt
            //
            this.cellCompanyAddressCountry_Prompt.AccessibleDefaultActionDescription = "Edit";
            this.cellCompanyAddressCountry_Prompt.AccessibleDescription = "";
            this.cellCompanyAddressCountry_Prompt.AccessibleName = "Field name";
            this.cellCompanyAddressCountry_Prompt.CanBeCurrent = false;
            this.cellCompanyAddressCountry_Prompt.ReadOnly = true;
            this.cellCompanyAddressCountry_Prompt.Tag = "cellCompanyAddressCountry_Prompt";
            this.cellCompanyAddressCountry_Prompt.Value = "Country";
            this.cellCompanyAddressCountry_Prompt.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellCompanyAddressCountry_Prompt.Initialize("Field name");
            //
            // cellCountry
            //
            this.cellCountry.AccessibleDefaultActionDescription = "Edit";
            this.cellCountry.AccessibleDescription = "";
            this.cellCountry.AccessibleName = "Field value";
            this.cellCountry.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellCountry.ReadOnly = false;
            this.cellCountry.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellCountry.Initialize("Field value");

            //
            // valueRow31
            //
            this.valueRow31.AccessibleDefaultActionDescription = "Double Click";
            this.valueRow31.AccessibleDescription = "";
            this.valueRow31.AccessibleName = "Value row 7 in header";
            this.valueRow31.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow31.Cells.Add(this.cellCompanyEmail_Prompt);
            this.valueRow31.Cells.Add(this.cellCompanyEmail);
            this.valueRow31.ForeColor = System.Drawing.SystemColors.WindowText;
            this.valueRow31.Height = 22;
            //
            // cellCompanyEmail_Prompt
            //
            this.cellCompanyEmail_Prompt.AccessibleDefaultActionDescription = "Edit";
            this.cellCompanyEmail_Prompt.AccessibleDescription = "";
            this.cellCompanyEmail_Prompt.AccessibleName = "Field name";

            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
        }
        #endregion

    }
}
