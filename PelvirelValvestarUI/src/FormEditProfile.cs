/*
 * Declares the dialog for editing a Profile. Tab pages hold Xceed grids and WinForms controls for
 * company and user details, options, unit settings, volume-flow standards, valve types, report
 * sections and option codes. The code shown keeps four pieces of state: the units the user
 * selected, the Profile being edited, a close flag and a unit controller for the grids. The
 * constructor has a required order: it registers the Xceed components first and then calls
 * InitializeComponent, so registration is done before any Xceed grid, column, cell or validation
 * object is created.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Controllers;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.UI.Components;
using Pelvirel.Valvestar.UI.Wizard;

namespace Pelvirel.Valvestar.UI
{
    public partial class FormEditProfile : System.Windows.Forms.Form
    {
        #region Variables

        // Selected units from user
        UnitsByStandard _selectedUnits;

        // Profile associated with this dialog
        private Profile _profile;
        /// <summary>
        /// Gives outside code the Profile that this dialog works on. The getter and setter read and
        /// write _profile directly. The setter keeps the given reference, so the caller and the
        /// dialog share one object, and edits made through it are visible to both. The setter does
        /// no null check and does not update any control, so assigning a new Profile does not by
        /// that alone change what the grids show.
        /// </summary>
        public Profile Profile
        {
            // Returns the stored reference as it is. Before anything has been assigned, this is
            // null.
            get { return _profile; }
            // Replaces the reference and nothing more. No event is raised and the previous Profile
            // is not notified.
            set { _profile = value; }
        }

        /// <summary>
        /// Close flag, set to true as the form is built. Any code that reads it sees true until
        /// something assigns false.
        /// </summary>
        bool _canClose = true;

        /// <summary>
        /// One controller instance is created with each dialog. Because it is readonly, the
        /// reference cannot be replaced after construction, although the controller's own state can
        /// still change. Every use within one dialog therefore goes through this same instance.
        /// </summary>
        readonly XceedGridUnitController _unitController = new XceedGridUnitController();

        #endregion
    #region Buttons

    /// <summary>
    /// The tab control that holds every page of the dialog. The page fields declared below are its
    /// tabs.
    /// </summary>
    private System.Windows.Forms.TabControl tabControlProfile;
    private System.Windows.Forms.TabPage General;
    /// <summary>
    /// The grid on the General page. Its Column, DataRow and DataCell fields make up the grid
    /// layout. The ValueRow and ValueCell fields hold rows whose values are set directly rather
    /// than drawn from the grid's data source.
    /// </summary>
    private Xceed.Grid.GridControl gridControlGeneral;
    private Xceed.Grid.Column column1;
    private Xceed.Grid.Column column2;
    private Xceed.Grid.DataRow dataRow1;
    private Xceed.Grid.DataCell dataCell1;
    private Xceed.Grid.DataCell dataCell2;
    /// <summary>
    /// A style object used by one of the grid elements declared around it. Several numbered style
    /// fields of the same type follow.
    /// </summary>
    private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
    private Xceed.Grid.ValueRow valueRow3;
    private Xceed.Grid.Column column3;
    private Xceed.Grid.Column column4;
    private Xceed.Grid.DataRow dataRow2;
    private Xceed.Grid.DataCell dataCell3;
    private Xceed.Grid.DataCell dataCell4;
    private Xceed.Grid.VisualGridElementStyle visualGridElementStyle3;
    private Xceed.Grid.ValueRow valueRow9;
    private Xceed.Grid.ValueCell valueCell13;
    private Xceed.Grid.Column column9;
    private Xceed.Grid.DataCell celldataRow1column9;
    private Xceed.Grid.Column column10;
    private Xceed.Grid.Column column11;
    private Xceed.Grid.DataRow dataRow6;
    private Xceed.Grid.DataCell dataCell9;
    private Xceed.Grid.DataCell dataCell12;
    private Xceed.Grid.VisualGridElementStyle visualGridElementStyle6;
    private Xceed.Grid.ValueRow valueRow6;
    private Xceed.Grid.ValueCell valueCell7;
    /// <summary>
    /// Unlike the other controls here, this button is public, so code outside the form can reach it
    /// directly.
    /// </summary>
    public System.Windows.Forms.Button btnCancel;
    /// <summary>
    /// Private save button. It can only be reached from inside this class.
    /// </summary>
    private System.Windows.Forms.Button btnSave;
    private System.Windows.Forms.TabPage tabPageValveTypes;
    private System.Windows.Forms.TabPage tabPageConfiguration;
    /// <summary>
    /// Layout panels. Their names carry only numbers, so which page each one sits on is set when
    /// the controls are arranged, not by the field order.
    /// </summary>
    private System.Windows.Forms.Panel panel7;
    private System.Windows.Forms.Panel panel4;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Panel panel3;
    private System.Windows.Forms.Panel panel2;
    /// <summary>
    /// Xceed validation provider. The RegularExpressionCriterion fields that follow are
    /// regular-expression criteria it can apply. They are declared in no numeric order, so the
    /// number in a name does not show its position.
    /// </summary>
    private Xceed.Validation.ValidationProvider validationProvider1;
    private Xceed.Validation.RegularExpressionCriterion regularExpressionCriterion1;
    private Xceed.Validation.RegularExpressionCriterion regularExpressionCriterion5;
    private Xceed.Validation.RegularExpressionCriterion regularExpressionCriterion6;
    private Xceed.Validation.RegularExpressionCriterion regularExpressionCriterion2;
    private Xceed.Validation.RegularExpressionCriterion regularExpressionCriterion3;
    private Xceed.Validation.RegularExpressionCriterion regularExpressionCriterion8;
    private Xceed.Validation.RegularExpressionCriterion regularExpressionCriterion4;
    private Xceed.Validation.RegularExpressionCriterion regularExpressionCriterion7;
    private Xceed.Validation.RegularExpressionCriterion regularExpressionCriterion11;
    private Xceed.Validation.RegularExpressionCriterion regularExpressionCriterion10;
    private Xceed.Validation.RegularExpressionCriterion regularExpressionCriterion9;
    private Xceed.Validation.RegularExpressionCriterion regularExpressionCriterion17;
    private Xceed.Validation.RegularExpressionCriterion regularExpressionCriterion20;
    private Xceed.Validation.RegularExpressionCriterion regularExpressionCriterion15;
    private Xceed.Validation.RegularExpressionCriterion regularExpressionCriterion14;
    private Xceed.Validation.RegularExpressionCriterion regularExpressionCriterion18;
    private Xceed.Validation.RegularExpressionCriterion regularExpressionCriterion21;
    private Xceed.Validation.RegularExpressionCriterion regularExpressionCriterion13;
    private Xceed.Validation.RegularExpressionCriterion regularExpressionCriterion12;
    private Xceed.Validation.RegularExpressionCriterion regularExpressionCriterion16;
    private Xceed.Validation.RegularExpressionCriterion regularExpressionCriterion19;
    /// <summary>
    /// A user control of the valve-types type. Its field is declared next to the valve-types page
    /// field above.
    /// </summary>
    private UserControlValveTypes userControlValveTypes;
    /// <summary>
    /// Further tab pages, for user information, unit settings and volume-flow standards.
    /// </summary>
    private System.Windows.Forms.TabPage tabPageUserInformation;
    private System.Windows.Forms.TabPage tabPageUnitSettings;
    private System.Windows.Forms.TabPage tabPageVolumeFlowStandards;
    /// <summary>
    /// Layout parts of a two-column grid. Each ValueRow below pairs a prompt cell with a value
    /// cell, for example cellCompanyName_Prompt with cellCompany.
    /// </summary>
    private Xceed.Grid.Column column7;
    private Xceed.Grid.Column column8;
    private Xceed.Grid.DataRow dataRow4;
    private Xceed.Grid.DataCell dataCell7;
    private Xceed.Grid.DataCell dataCell8;
    private Xceed.Grid.VisualGridElementStyle visualGridElementStyle5;
    private Xceed.Grid.ValueRow valueRow21;
    /// <summary>
    /// Company name row. Code that reads or writes company details uses the value cell, not the
    /// prompt cell.
    /// </summary>
    private Xceed.Grid.ValueCell cellCompanyName_Prompt;
    private Xceed.Grid.ValueCell cellCompany;
    private Xceed.Grid.ValueRow valueRow22;
    /// <summary>
    /// The address is split across separate rows for street, city, zip, state and country. Each row
    /// has its own prompt cell and value cell.
    /// </summary>
    private Xceed.Grid.ValueCell cellCompanyAddressStreet_Prompt;
    private Xceed.Grid.ValueCell cellStreet;
    private Xceed.Grid.ValueRow valueRow27;
    private Xceed.Grid.ValueCell cellCompanyAddressCity_Prompt;
    private Xceed.Grid.ValueCell cellCity;
    private Xceed.Grid.ValueRow valueRow28;
    private Xceed.Grid.ValueCell cellCompanyAddressZip_Prompt;
    private Xceed.Grid.ValueCell cellZip;
    private Xceed.Grid.ValueRow valueRow29;
    private Xceed.Grid.ValueCell cellCompanyAddressState_Prompt;
    private Xceed.Grid.ValueCell cellState;
    private Xceed.Grid.ValueRow valueRow30;
    private Xceed.Grid.ValueCell cellCompanyAddressCountry_Prompt;
    private Xceed.Grid.ValueCell cellCountry;
    private Xceed.Grid.ValueRow valueRow31;
    /// <summary>
    /// Company contact rows for email, phone, mobile phone and fax. The mobile row's prompt cell
    /// has a generated-looking name, but its value cell is named plainly.
    /// </summary>
    private Xceed.Grid.ValueCell cellCompanyEmail_Prompt;
    private Xceed.Grid.ValueCell cellCompanyEmail;
    private Xceed.Grid.ValueRow valueRow32;
    private Xceed.Grid.ValueCell cellCompanyPhone_Prompt;
    private Xceed.Grid.ValueCell cellCompanyPhone;
    private Xceed.Grid.ValueRow valueRow33;
    private Xceed.Grid.ValueCell cellvalueRow33Fieldname;
    private Xceed.Grid.ValueCell cellCompanyPhoneMobile;
    private Xceed.Grid.ValueRow valueRow34;
    private Xceed.Grid.ValueCell cellCompanyFax_Prompt;
    private Xceed.Grid.ValueCell cellCompanyFax;
    private Xceed.Grid.ValueRow valueRow12;
    /// <summary>
    /// First company logo row. More logo rows are declared further down as rowLogo2, rowLogo3 and
    /// rowLogo4.
    /// </summary>
    private Xceed.Grid.ValueCell cellCompanyLogo1_Prompt;
    private Xceed.Grid.ValueCell cellCompanyLogo;
    /// <summary>
    /// The user grid. Like the company rows, it uses two columns, pairing a prompt cell with a
    /// value cell for name, short name, email, phone, mobile and fax.
    /// </summary>
    private Xceed.Grid.GridControl gridControlUser;
    private Xceed.Grid.Column column5;
    private Xceed.Grid.Column column6;
    private Xceed.Grid.DataRow dataRow3;
    private Xceed.Grid.DataCell dataCell5;
    private Xceed.Grid.DataCell dataCell6;
    private Xceed.Grid.ValueRow valueRow15;
    private Xceed.Grid.ValueCell valueCell25;
    private Xceed.Grid.ValueCell cellUserName;
    private Xceed.Grid.ValueRow valueRow20;
    private Xceed.Grid.ValueCell cellvalueRow20Fieldname;
    private Xceed.Grid.ValueCell cellUserShortName;
    private Xceed.Grid.ValueRow valueRow19;
    private Xceed.Grid.ValueCell cellvalueRow19Fieldname;
    private Xceed.Grid.ValueCell cellUserEmail;
    private Xceed.Grid.ValueRow valueRow16;
    private Xceed.Grid.ValueCell valueCell27;
    private Xceed.Grid.ValueCell cellUserPhone;
    private Xceed.Grid.ValueRow valueRow17;
    private Xceed.Grid.ValueCell valueCell29;
    private Xceed.Grid.ValueCell cellUserPhoneMobile;
    private Xceed.Grid.ValueRow valueRow18;
    private Xceed.Grid.ValueCell valueCell33;
    private Xceed.Grid.ValueCell cellUserFax;
    /// <summary>
    /// The options grid, which has three columns. Most rows pair a name cell with a value cell, and
    /// the third cell is either a unit or an extra cell. The environment row, for example, has a
    /// value cell and a unit cell.
    /// </summary>
    private Xceed.Grid.GridControl gridControlOptions;
    private Xceed.Grid.Column column17;
    private Xceed.Grid.Column column18;
    private Xceed.Grid.Column column12;
    private Xceed.Grid.DataRow dataRow8;
    private Xceed.Grid.DataCell dataCell15;
    private Xceed.Grid.DataCell dataCell16;
    private Xceed.Grid.DataCell celldataRow8column12;
    private Xceed.Grid.ValueRow valueRow59;
    private Xceed.Grid.ValueCell cellvalueRow59Fieldname;
    private Xceed.Grid.ValueCell cellEnvironmentValue;
    private Xceed.Grid.ValueCell cellEnvironmentUnit;
    private Xceed.Grid.ValueRow valueRow38;
    /// <summary>
    /// The decimal-separator row and the group-separator row below are separate rows, each with its
    /// own value cell.
    /// </summary>
    private Xceed.Grid.ValueCell cellDecimalName;
    private Xceed.Grid.ValueCell cellDecimalSeparator;
    private Xceed.Grid.ValueCell cellvalueRow38column12;
    private Xceed.Grid.ValueRow valueRow13;
    private Xceed.Grid.ValueCell cellGroupName;
    private Xceed.Grid.ValueCell cellGroupSeparator;
    private Xceed.Grid.ValueCell cellvalueRow13column12;
    private Xceed.Grid.ValueRow valueRow36;
    private Xceed.Grid.ValueCell valueCell23;
    /// <summary>
    /// Value cell for the mode option, in a three-cell row whose third cell is an extra cell.
    /// </summary>
    private Xceed.Grid.ValueCell cellMode;
    private Xceed.Grid.ValueCell cellvalueRow36column12;
    private Xceed.Grid.ValueRow valueRow44;
    private Xceed.Grid.ValueCell cellvalueRow44Fieldname;
    /// <summary>
    /// Value cell for the option row named ValueKSource. The name is used as it stands.
    /// </summary>
    private Xceed.Grid.ValueCell cellValueKSource;
    private Xceed.Grid.ValueCell cellvalueRow44column12;
    private Xceed.Grid.ValueRow valueRow58;
    private Xceed.Grid.ValueCell cellvalueRow58Fieldname;
    /// <summary>
    /// Default sizing standard. The row after it gives the default volume-flow standard as a value
    /// cell plus a unit cell.
    /// </summary>
    private Xceed.Grid.ValueCell cellDefaultSizingStd;
    private Xceed.Grid.ValueCell cellvalueRow58column12;
    private Xceed.Grid.ValueRow valueRow11;
    private Xceed.Grid.ValueCell cellvalueRow11Fieldname;
    private Xceed.Grid.ValueCell cellDefaultVoleFlowStdValue;
    private Xceed.Grid.ValueCell cellDefaultVoleFlowStdUnit;
    private Xceed.Grid.ValueRow valueRow10;
    private Xceed.Grid.ValueCell cellvalueRow10Fieldname;
    /// <summary>
    /// Value cell for the projects path, in the options grid.
    /// </summary>
    private Xceed.Grid.ValueCell cellProjectsPath;
    private Xceed.Grid.ValueCell cellvalueRow10column12;
    /// <summary>
    /// The unit-settings grid. A column manager row shows the column headers. Then each ValueRow
    /// describes one physical quantity with three cells: a name, a value and a unit.
    /// </summary>
    private Xceed.Grid.GridControl gridUnitSettings;
    private Xceed.Grid.Column column20;
    private Xceed.Grid.Column column21;
    private Xceed.Grid.Column column16;
    private Xceed.Grid.DataRow dataRow5;
    private Xceed.Grid.DataCell dataCell10;
    private Xceed.Grid.DataCell dataCell11;
    private Xceed.Grid.DataCell celldataRow5column16;
    private Xceed.Grid.VisualGridElementStyle visualGridElementStyle1;
    /// <summary>
    /// The column manager row that heads the three columns of the unit-settings grid.
    /// </summary>
    private Xceed.Grid.ColumnManagerRow columnManagerRow2;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2Fieldname;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2Fieldvalue;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column16;
    private Xceed.Grid.ValueRow valueRow2;
    private Xceed.Grid.ValueCell cellvalueRow2Fieldname;
    /// <summary>
    /// Pressure row. A separate absolute-pressure row, valueRow39, is declared further down with
    /// its own value and unit cells.
    /// </summary>
    private Xceed.Grid.ValueCell cellPressureValue;
    private Xceed.Grid.ValueCell cellPressureUnit;
    private Xceed.Grid.ValueRow valueRow1;
    private Xceed.Grid.ValueCell cellvalueRow1Fieldname;
    private Xceed.Grid.ValueCell cellDynamicPressureValue;
    private Xceed.Grid.ValueCell cellDynamicPressureUnit;
    private Xceed.Grid.ValueRow valueRow45;
    private Xceed.Grid.ValueCell cellvalueRow45Fieldname;
    private Xceed.Grid.ValueCell cellAvailableEnergyValue;
    private Xceed.Grid.ValueCell cellAvailableEnergyUnit;
    private Xceed.Grid.ValueRow valueRow46;
    private Xceed.Grid.ValueCell cellvalueRow46Fieldname;
    private Xceed.Grid.ValueCell cellHeatFlowRateValue;
    private Xceed.Grid.ValueCell cellHeatFlowRateUnit;
    private Xceed.Grid.ValueRow valueRow24;
    private Xceed.Grid.ValueCell valueCell37;
    /// <summary>
    /// Length and the D-prefixed length row are two separate quantities, each with its own value
    /// cell and unit cell.
    /// </summary>
    private Xceed.Grid.ValueCell cellLengthValue;
    private Xceed.Grid.ValueCell cellLengthUnit;
    private Xceed.Grid.ValueRow valueRow25;
    private Xceed.Grid.ValueCell valueCell44;
    private Xceed.Grid.ValueCell cellDLengthValue;
    private Xceed.Grid.ValueCell cellDLengthUnit;
    private Xceed.Grid.ValueRow valueRow26;
    private Xceed.Grid.ValueCell valueCell51;
    private Xceed.Grid.ValueCell cellAreaValue;
    private Xceed.Grid.ValueCell cellAreaUnit;
    private Xceed.Grid.ValueRow valueRow23;
    private Xceed.Grid.ValueCell valueCell30;
    /// <summary>
    /// Mass flow and mass are separate rows. So are volume flow and volume further down, and
    /// specific heat capacity and specific volume.
    /// </summary>
    private Xceed.Grid.ValueCell cellMassflowValue;
    private Xceed.Grid.ValueCell cellMassflowUnit;
    private Xceed.Grid.ValueRow valueRow47;
    private Xceed.Grid.ValueCell cellvalueRow47Fieldname;
    private Xceed.Grid.ValueCell cellMassValue;
    private Xceed.Grid.ValueCell cellMassUnit;
    private Xceed.Grid.ValueRow valueRow48;
    private Xceed.Grid.ValueCell cellvalueRow48Fieldname;
    private Xceed.Grid.ValueCell cellNoiseValue;
    private Xceed.Grid.ValueCell cellNoiseUnit;
    private Xceed.Grid.ValueRow valueRow49;
    private Xceed.Grid.ValueCell cellvalueRow49Fieldname;
    private Xceed.Grid.ValueCell cellPowerValue;
    private Xceed.Grid.ValueCell cellPowerUnit;
    private Xceed.Grid.ValueRow valueRow55;
    private Xceed.Grid.ValueCell cellvalueRow55Fieldname;
    private Xceed.Grid.ValueCell cellTimeValue;
    private Xceed.Grid.ValueCell cellTimeUnit;
    private Xceed.Grid.ValueRow valueRow56;
    private Xceed.Grid.ValueCell cellvalueRow56Fieldname;
    private Xceed.Grid.ValueCell cellVelocityValue;
    private Xceed.Grid.ValueCell cellVelocityUnit;
    private Xceed.Grid.ValueRow valueRow50;
    private Xceed.Grid.ValueCell cellvalueRow50Fieldname;
    private Xceed.Grid.ValueCell cellSpecificHeatCapacityValue;
    private Xceed.Grid.ValueCell cellSpecificHeatCapacityUnit;
    private Xceed.Grid.ValueRow valueRow54;
    private Xceed.Grid.ValueCell cellvalueRow54Fieldname;
    private Xceed.Grid.ValueCell cellSpecificVolumeValue;
    private Xceed.Grid.ValueCell cellSpecificVolumeUnit;
    private Xceed.Grid.ValueRow valueRow8;
    private Xceed.Grid.ValueCell cellvalueRow8Fieldname;
    private Xceed.Grid.ValueCell cellVolumeflowValue;
    private Xceed.Grid.ValueCell cellVolumeflowUnit;
    private Xceed.Grid.ValueRow valueRow14;
    private Xceed.Grid.ValueCell cellvalueRow14Fieldname;
    private Xceed.Grid.ValueCell cellForceValue;
    private Xceed.Grid.ValueCell cellForceUnit;
    private Xceed.Grid.ValueRow valueRow35;
    private Xceed.Grid.ValueCell cellvalueRow35Fieldname;
    private Xceed.Grid.ValueCell cellDensityValue;
    private Xceed.Grid.ValueCell cellDensityUnit;
    private Xceed.Grid.ValueRow valueRow37;
    private Xceed.Grid.ValueCell cellvalueRow37Fieldname;
    private Xceed.Grid.ValueCell cellTemperatureValue;
    private Xceed.Grid.ValueCell cellTemperatureUnit;
    private Xceed.Grid.ValueRow valueRow57;
    private Xceed.Grid.ValueCell cellvalueRow57Fieldname;
    private Xceed.Grid.ValueCell cellVolumeValue;
    private Xceed.Grid.ValueCell cellVolumeUnit;
    private Xceed.Grid.ValueRow valueRow40;
    private Xceed.Grid.ValueCell cellvalueRow40Fieldname;
    private Xceed.Grid.ValueCell cellViscosityValue;
    private Xceed.Grid.ValueCell cellViscosityUnit;
    /// <summary>
    /// A group box holding a combo box of unit presets and its label.
    /// </summary>
    private System.Windows.Forms.GroupBox groupBoxResetUnits;
    /// <summary>
    /// A combo box listing unit presets. Its items and its handling are not set up in the code
    /// shown.
    /// </summary>
    private System.Windows.Forms.ComboBox comboBoxUnitsPresets;
    private System.Windows.Forms.Label label1;
    /// <summary>
    /// The volume-flow standards grid, which has seven columns. Its template data row and its
    /// column manager row each hold seven cells. Each of the ValueRow fields below likewise holds
    /// seven value cells.
    /// </summary>
    private Xceed.Grid.GridControl gridControlVolumeFlow;
    private Xceed.Grid.Column column49;
    private Xceed.Grid.Column column50;
    private Xceed.Grid.Column column19;
    private Xceed.Grid.Column column22;
    private Xceed.Grid.Column column23;
    private Xceed.Grid.Column column24;
    private Xceed.Grid.Column column25;
    private Xceed.Grid.DataRow dataRow12;
    private Xceed.Grid.DataCell dataCell38;
    private Xceed.Grid.DataCell dataCell39;
    private Xceed.Grid.DataCell celldataRow12column1;
    private Xceed.Grid.DataCell celldataRow12column2;
    private Xceed.Grid.DataCell celldataRow12column3;
    private Xceed.Grid.DataCell celldataRow12column4;
    private Xceed.Grid.DataCell celldataRow12column5;
    /// <summary>
    /// Header row for the seven volume-flow columns.
    /// </summary>
    private Xceed.Grid.ColumnManagerRow columnManagerRow5;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow5Fieldname;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow5Fieldvalue;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow5column1;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow5column2;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow5column3;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow5column4;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow5column5;
    /// <summary>
    /// Rows of the volume-flow grid. The row numbers in some cell field names, such as Row23, Row1
    /// and Row2, differ from the ValueRow field they are declared after. Match a cell to its row by
    /// how the grid is built, not by its name.
    /// </summary>
    private Xceed.Grid.ValueRow valueRow51;
    private Xceed.Grid.ValueCell valueCell137;
    private Xceed.Grid.ValueCell valueCell138;
    private Xceed.Grid.ValueCell cellvalueRow51column1;
    private Xceed.Grid.ValueCell cellvalueRow51column2;
    private Xceed.Grid.ValueCell cellvalueRow51column3;
    private Xceed.Grid.ValueCell cellvalueRow51column4;
    private Xceed.Grid.ValueCell cellvalueRow51column5;
    private Xceed.Grid.ValueRow valueRow52;
    private Xceed.Grid.ValueCell valueCell139;
    private Xceed.Grid.ValueCell valueCell140;
    private Xceed.Grid.ValueCell cellvalueRow52column1;
    private Xceed.Grid.ValueCell cellvalueRow52column2;
    private Xceed.Grid.ValueCell cellvalueRow52column3;
    private Xceed.Grid.ValueCell cellvalueRow52column4;
    private Xceed.Grid.ValueCell cellvalueRow52column5;
    private Xceed.Grid.ValueRow valueRow53;
    private Xceed.Grid.ValueCell valueCell141;
    private Xceed.Grid.ValueCell valueCell142;
    private Xceed.Grid.ValueCell cellvalueRow53column1;
    private Xceed.Grid.ValueCell cellvalueRow53column2;
    private Xceed.Grid.ValueCell cellvalueRow53column3;
    private Xceed.Grid.ValueCell cellvalueRow53column4;
    private Xceed.Grid.ValueCell cellvalueRow53column5;
    private Xceed.Grid.ValueRow valueRow41;
    private Xceed.Grid.ValueCell cellvalueRow23Fieldname;
    private Xceed.Grid.ValueCell cellvalueRow23Fieldvalue;
    private Xceed.Grid.ValueCell cellvalueRow23column1;
    private Xceed.Grid.ValueCell cellvalueRow23column2;
    private Xceed.Grid.ValueCell cellvalueRow23column3;
    private Xceed.Grid.ValueCell cellvalueRow23column4;
    private Xceed.Grid.ValueCell cellvalueRow23column5;
    private Xceed.Grid.ValueRow valueRow42;
    private Xceed.Grid.ValueCell valueCell2;
    private Xceed.Grid.ValueCell cellvalueRow1Fieldvalue;
    private Xceed.Grid.ValueCell cellvalueRow1column1;
    private Xceed.Grid.ValueCell cellvalueRow1column2;
    private Xceed.Grid.ValueCell cellvalueRow1column3;
    private Xceed.Grid.ValueCell cellvalueRow1column4;
    private Xceed.Grid.ValueCell cellvalueRow1column5;
    private Xceed.Grid.ValueRow valueRow43;
    private Xceed.Grid.ValueCell valueCell8;
    private Xceed.Grid.ValueCell cellvalueRow2Fieldvalue;
    private Xceed.Grid.ValueCell cellvalueRow2column1;
    private Xceed.Grid.ValueCell cellvalueRow2column2;
    private Xceed.Grid.ValueCell cellvalueRow2column3;
    private Xceed.Grid.ValueCell cellvalueRow2column4;
    private Xceed.Grid.ValueCell cellvalueRow2column5;
    private Xceed.Grid.ValueRow valueRow4;
    private Xceed.Grid.ValueCell cellvalueRow4Fieldname;
    private Xceed.Grid.ValueCell cellvalueRow4Fieldvalue;
    private Xceed.Grid.ValueCell cellvalueRow4column1;
    private Xceed.Grid.ValueCell cellvalueRow4column2;
    private Xceed.Grid.ValueCell cellvalueRow4column3;
    private Xceed.Grid.ValueCell cellvalueRow4column4;
    private Xceed.Grid.ValueCell cellvalueRow4column5;
    private Xceed.Grid.ValueRow valueRow5;
    private Xceed.Grid.ValueCell cellvalueRow5Fieldname;
    private Xceed.Grid.ValueCell cellvalueRow5Fieldvalue;
    private Xceed.Grid.ValueCell cellvalueRow5column1;
    private Xceed.Grid.ValueCell cellvalueRow5column2;
    private Xceed.Grid.ValueCell cellvalueRow5column3;
    private Xceed.Grid.ValueCell cellvalueRow5column4;
    private Xceed.Grid.ValueCell cellvalueRow5column5;
    private Xceed.Grid.ValueRow valueRow7;
    private Xceed.Grid.ValueCell cellvalueRow7Fieldname;
    private Xceed.Grid.ValueCell cellvalueRow7Fieldvalue;
    private Xceed.Grid.ValueCell cellvalueRow7column1;
    private Xceed.Grid.ValueCell cellvalueRow7column2;
    private Xceed.Grid.ValueCell cellvalueRow7column3;
    private Xceed.Grid.ValueCell cellvalueRow7column4;
    private Xceed.Grid.ValueCell cellvalueRow7column5;
    private Xceed.Grid.ValueRow valueRow39;
    private Xceed.Grid.ValueCell cellvalueRow39Fieldname;
    /// <summary>
    /// Absolute pressure row of the unit-settings grid, declared apart from the other unit rows.
    /// </summary>
    private Xceed.Grid.ValueCell cellPressureAbsValue;
    private Xceed.Grid.ValueCell cellPressureAbsUnit;
    /// <summary>
    /// One more regular-expression criterion, declared apart from the main group of criteria.
    /// </summary>
    private Xceed.Validation.RegularExpressionCriterion regularExpressionCriterion22;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The second logo row. Its value cell is cellLogo2_Value, which follows a different naming
        /// pattern from cellCompanyLogo.
        /// </summary>
        private Xceed.Grid.ValueRow rowLogo2;
        private Xceed.Grid.ValueCell cellCompanyLogo2_Prompt;
        private Xceed.Grid.ValueCell cellLogo2_Value;
        /// <summary>
        /// Rows for approval text, paper size and automatic updates. The paper-size and
        /// automatic-updates rows each carry a third cell.
        /// </summary>
        private Xceed.Grid.ValueRow valueRow60;
        private Xceed.Grid.ValueCell cellApprovedText;
        private Xceed.Grid.ValueCell cellApproved;
        private Xceed.Grid.ValueRow valueRow61;
        private Xceed.Grid.ValueCell cellPaperSizeText;
        private Xceed.Grid.ValueCell cellPaperSizeValue;
        private Xceed.Grid.ValueCell cellvalueRow61column12;
        private Xceed.Grid.ValueRow valueRow62;
        private Xceed.Grid.ValueCell cellAutomaticUpdatesText;
        private Xceed.Grid.ValueCell cellAutomaticUpdatesValue;
        private Xceed.Grid.ValueCell cellvalueRow62column12;
        /// <summary>
        /// The report-preferences page. It has two check boxes and two grids, for main sections and
        /// additional sections. Each grid has three columns, a template data row and a GroupByRow.
        /// </summary>
        private System.Windows.Forms.TabPage tabPageReportPreferences;
        private System.Windows.Forms.Panel panel6;
        /// <summary>
        /// Check boxes for the additional sections and the main sections, declared next to the
        /// grids they are named after.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxAdditionalSections;
        private System.Windows.Forms.CheckBox checkBoxMainSections;
        /// <summary>
        /// Grid for additional report sections. Its text column is colReportSectAddit_Text.
        /// </summary>
        private Xceed.Grid.GridControl gridReportSectAddit;
        private Xceed.Grid.Column colReportSectAddit_Text;
        private Xceed.Grid.Column column14;
        private Xceed.Grid.Column column15;
        private Xceed.Grid.DataRow dataRow7;
        private Xceed.Grid.DataCell dataCell13;
        private Xceed.Grid.DataCell dataCell14;
        private Xceed.Grid.DataCell dataCell17;
        private Xceed.Grid.GroupByRow groupByRow4;
        /// <summary>
        /// Grid for main report sections. Its text column is colReportSectMain_Text.
        /// </summary>
        private Xceed.Grid.GridControl gridReportSectMain;
        private Xceed.Grid.Column colReportSectMain_Text;
        private Xceed.Grid.Column column27;
        private Xceed.Grid.Column column28;
        private Xceed.Grid.DataRow dataRow9;
        private Xceed.Grid.DataCell dataCell18;
        private Xceed.Grid.DataCell dataCell19;
        private Xceed.Grid.DataCell celldataRow1column5;
        private Xceed.Grid.GroupByRow groupByRow2;
        /// <summary>
        /// The option-codes page. Two TableLayoutPanels each hold an edit button, and two
        /// BindingSources are declared for the two grids on the page.
        /// </summary>
        private System.Windows.Forms.TabPage tabPageOptionCodes;
        private System.Windows.Forms.TableLayoutPanel panelInspectionsLabelLayout;
        private System.Windows.Forms.Button buttonEditCustomInspections;
        private System.Windows.Forms.TableLayoutPanel panelAccessoriesLabel;
        private System.Windows.Forms.Button buttonEditCustomAccesories;
        /// <summary>
        /// Binding sources named for inspections and certificates. Which grid each one feeds is set
        /// when the controls are set up, not by these declarations.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSourceInspections;
        private System.Windows.Forms.BindingSource bindingSourceCertificates;
        /// <summary>
        /// A grid of data-bound columns. DataBoundColumn takes its values from a data source field,
        /// unlike the plain Column fields in the other grids.
        /// </summary>
        private Xceed.Grid.GridControl gridCertificates;
        private Xceed.Grid.DataRow dataRow10;
        private Xceed.Grid.GroupByRow groupByRow1;
        private Xceed.Grid.ColumnManagerRow columnManagerRow1;
        /// <summary>
        /// The second data-bound grid. Its template row and its column manager row each hold four
        /// cells, named Code, Custom, Text and Selected.
        /// </summary>
        private Xceed.Grid.GridControl gridInspections;
        private Xceed.Grid.DataBoundColumn colCode1;
        private Xceed.Grid.DataBoundColumn colCustom;
        private Xceed.Grid.DataBoundColumn colCertificates_Text;
        private Xceed.Grid.DataBoundColumn colSelected1;
        private Xceed.Grid.DataRow rowDataTemplate;
        private Xceed.Grid.DataCell cellrowDataTemplateCode;
        private Xceed.Grid.DataCell cellrowDataTemplateCustom;
        private Xceed.Grid.DataCell cellrowDataTemplateText;
        private Xceed.Grid.DataCell cellrowDataTemplateSelected;
        private Xceed.Grid.GroupByRow groupByRow3;
        private Xceed.Grid.ColumnManagerRow rowColumnManager;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagerCode;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagerCustom;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagerText;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagerSelected;
        /// <summary>
        /// Data-bound columns whose names match the cells of dataRow10 and columnManagerRow1:
        /// Custom, Code, Text and Selected.
        /// </summary>
        private Xceed.Grid.DataBoundColumn colCustom1;
        private Xceed.Grid.DataBoundColumn colCode;
        private Xceed.Grid.DataBoundColumn colInspections_Text;
        private Xceed.Grid.DataBoundColumn colSelected;
        private Xceed.Grid.DataCell celldataRow10Custom;
        private Xceed.Grid.DataCell celldataRow10Code;
        private Xceed.Grid.DataCell celldataRow10Text;
        private Xceed.Grid.DataCell celldataRow10Selected;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1Custom;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1Code;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1Text;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1Selected;
        /// <summary>
        /// Logo rows three and four. Each pairs a prompt cell with a value cell, as rowLogo2 does.
        /// </summary>
        private Xceed.Grid.ValueRow rowLogo3;
        private Xceed.Grid.ValueCell cellCompanyLogo3_Prompt;
        private Xceed.Grid.ValueCell cellLogo3_Value;
        private Xceed.Grid.ValueRow rowLogo4;
        private Xceed.Grid.ValueCell cellCompanyLogo4_Prompt;
        private Xceed.Grid.ValueCell cellLogo4_Value;
        /// <summary>
        /// Default medium row in the three-column options grid, with an extra third cell.
        /// </summary>
        private Xceed.Grid.ValueRow valueRow63;
        private Xceed.Grid.ValueCell cellDefaultMediumTypePrompt;
        private Xceed.Grid.ValueCell cellDefaultMediumStd;
        private Xceed.Grid.ValueCell cellvalueRow63column12;
        /// <summary>
        /// The row named defaultCdtpRow. Its prompt, value and third cell follow the same
        /// three-cell pattern as the other option rows.
        /// </summary>
        private Xceed.Grid.ValueRow defaultCdtpRow;
        private Xceed.Grid.ValueCell defaultCdtpPromptCell;
        private Xceed.Grid.ValueCell defaultCdtpValueCell;
        private Xceed.Grid.ValueCell cellvalueRow64column12;

        #endregion

        #region Constructors, destructor

        /// <summary>
        /// Builds the dialog. The order matters: Xceed registration runs first, before any Xceed
        /// object is created, and InitializeComponent then builds every control field declared
        /// above. Until that call returns, those fields are null, so no code may use them earlier.
        /// </summary>
        public FormEditProfile()
        {
            //
            // Required for Windows Form Designer support
            //
            Utils.RegisterXceedComponents();
            // Creates and arranges the controls, grids and validation criteria. Profile is not
            // used here, so a Profile assigned after construction does not, in the code shown,
            // reach the grids on its own.
            InitializeComponent();
        }

        #endregion
    }
}
