/*
 * Shows and edits the fire-case part of a sizing as a five-column Xceed grid, where each footer
 * row holds one fire-case input or result. The core assigns the Sizing property and then calls
 * IBaseView.Update, which moves to the UI thread and calls PopulateForm. PopulateForm fills
 * prompt, label and symbol texts and registers comment cells. It then hides the host container
 * when the sizing has no fire case; otherwise it seeds the enum combos and runs the
 * calculation-type handler. That handler picks which footer rows are shown, binds value and unit
 * cells to fire-case quantities through the unit controller, and sets the host's height. The combo
 * handlers write each new choice straight back into the sizing's fire case, which every method
 * reads through the shared sizing field.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Xceed.Grid;

using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.DAL.Designations;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.UI.Components;
using Pelvirel.Valvestar.Core.Views;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.UI
{
	/// <summary>
	/// Summary description for UserControlSizingFirecase.
	/// </summary>
	public class UserControlSizingFirecase : System.Windows.Forms.UserControl, ISizingView, IBaseView
	{
		/// <summary>
		/// The sizing whose fire case is displayed and edited; it is null until the Sizing setter
		/// is called, and while it is null Update draws nothing.
		/// </summary>
		private Sizing _currentSizing;
		/// <summary>
		/// Holds every row below; all fire-case inputs and results are footer rows, and the data
		/// row template is given a height of zero.
		/// </summary>
		private Xceed.Grid.GridControl gridInternal;
		private Xceed.Grid.Column colPrompt;
		private Xceed.Grid.Column colSign;
		private Xceed.Grid.Column colValue;
		private Xceed.Grid.Column colUnit;
		private Xceed.Grid.DataRow rowDataTemplate;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column2;
		private Xceed.Grid.DataCell celldataRowTemplate1column3;
		private Xceed.Grid.DataCell celldataRowTemplate1column4;
		private Xceed.Grid.ColumnManagerRow rowColumnManager;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column2;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column3;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column4;
		/// <summary>
		/// The calculation-type row is never hidden, and its height is the per-row pitch used when
		/// the host container's height is computed.
		/// </summary>
		private Xceed.Grid.ValueRow rowCalculationType;
		private Xceed.Grid.ValueCell cellCalculationTypePrompt;
		private Xceed.Grid.ValueCell cellCalculationTypeSign;
		private Xceed.Grid.ValueCell cellCalculationTypeValue;
		private Xceed.Grid.ValueCell cellCalculationTypeHelper;
		private Xceed.Grid.ValueRow rowTypeOfVessel;
		private Xceed.Grid.ValueCell cellTypeOfVessel_Prompt;
		private Xceed.Grid.ValueCell cellTypeOfVesselSign;
		private Xceed.Grid.ValueCell cellTypeOfVesselValue;
		private Xceed.Grid.ValueCell cellTypeOfVesselHelper;
		/// <summary>
		/// Hidden together with the vessel-length row whenever the vessel-type combo selects a
		/// spherical vessel.
		/// </summary>
		private Xceed.Grid.ValueRow rowHeadDesign;
		private Xceed.Grid.ValueCell cellHeadDesign_Prompt;
		private Xceed.Grid.ValueCell cellHeadDesignSign;
		private Xceed.Grid.ValueCell cellHeadDesignValue;
		private Xceed.Grid.ValueCell cellHeadDesignHelper;
		private Xceed.Grid.ValueRow rowDrainagePresence;
		private Xceed.Grid.ValueCell cellDrainagePresence_Prompt;
		private Xceed.Grid.ValueCell cellDrainagePresence_Label;
		private Xceed.Grid.ValueCell cellDrainagePresence_Value;
		private Xceed.Grid.ValueCell cellDrainagePresence_Unit;
		private Xceed.Grid.ValueRow rowVesselElevation;
		private Xceed.Grid.ValueCell cellVesselElevation_Prompt;
		private Xceed.Grid.ValueCell cellVesselElevation_Label;
		private Xceed.Grid.ValueCell cellVesselElevation_Value;
		private Xceed.Grid.ValueCell cellVesselElevation_Unit;
		private Xceed.Grid.ValueRow rowLiquidDepth;
		private Xceed.Grid.ValueCell cellLiquidDepth_Prompt;
		private Xceed.Grid.ValueCell cellLiquidDepth_Label;
		private Xceed.Grid.ValueCell cellLiquidDepth_Value;
		private Xceed.Grid.ValueCell cellLiquidDepth_Unit;
		/// <summary>
		/// The diameter row is never hidden by the calculation-type handler, whatever the vessel or
		/// calculation type.
		/// </summary>
		private Xceed.Grid.ValueRow rowVesselDiameter;
		private Xceed.Grid.ValueCell cellVesselDiameter_Prompt;
		private Xceed.Grid.ValueCell cellVesselDiameter_Label;
		private Xceed.Grid.ValueCell cellVesselDiameter_Value;
		private Xceed.Grid.ValueCell cellVesselDiameter_Unit;
		/// <summary>
		/// Hidden for spherical vessels, yet its value and unit cells are still bound to the fire
		/// case's vessel length on every handler run.
		/// </summary>
		private Xceed.Grid.ValueRow rowVesselLength;
		private Xceed.Grid.ValueCell cellVesselLength_Prompt;
		private Xceed.Grid.ValueCell cellVesselLength_Label;
		private Xceed.Grid.ValueCell cellVesselLength_Value;
		private Xceed.Grid.ValueCell cellVesselLength_Unit;
		private Xceed.Grid.ValueRow rowTypeOfIsolation;
		private Xceed.Grid.ValueCell cellTypeOfIsolation_Prompt;
		private Xceed.Grid.ValueCell cellTypeOfIsolationSign;
		private Xceed.Grid.ValueCell cellTypeOfIsolationValue;
		/// <summary>
		/// Fourth-column cell of the isolation row; it is read-only, never current, and receives no
		/// unit or comment.
		/// </summary>
		private Xceed.Grid.ValueCell cellvalueRow8column4;
		private Xceed.Grid.ValueRow rowEnvironmentFactor;
		private Xceed.Grid.ValueCell cellEnvironmentFactor_Prompt;
		private Xceed.Grid.ValueCell cellEnvironmentFactor_Label;
		private Xceed.Grid.ValueCell cellEnvironmentFactor_Value;
		private Xceed.Grid.ValueCell cellEnvironmentFactor_Unit;
		private Xceed.Grid.ValueRow rowHeatOfEvaporation;
		private Xceed.Grid.ValueCell cellHeatOfEvaporation_Prompt;
		private Xceed.Grid.ValueCell cellHeatOfEvaporation_Label;
		private Xceed.Grid.ValueCell cellHeatOfEvaporation_Value;
		private Xceed.Grid.ValueCell cellHeatOfEvaporation_Unit;
		private Xceed.Grid.ValueRow rowWettedSurfaceCalc;
		private Xceed.Grid.ValueCell cellWettedSurfaceCalc_Prompt;
		private Xceed.Grid.ValueCell cellWettedSurfaceCalc_Label;
		private Xceed.Grid.ValueCell cellWettedSurfaceCalc_Value;
		private Xceed.Grid.ValueCell cellWettedSurfaceCalc_Unit;
		private Xceed.Grid.ValueRow rowWettedSurfaceManual;
		private Xceed.Grid.ValueCell cellWettedSurfaceManual_Prompt;
		private Xceed.Grid.ValueCell cellWettedSurfaceManual_Label;
		private Xceed.Grid.ValueCell cellWettedSurfaceManual_Value;
		private Xceed.Grid.ValueCell cellWettedSurfaceManual_Unit;
		/// <summary>
		/// This row and the gas, discharge, minimum-factor and unwetted-surface rows are shown only
		/// for the Unwetted calculation type.
		/// </summary>
		private Xceed.Grid.ValueRow rowVesselWallTemperature;
		private Xceed.Grid.ValueCell cellVesselWallTemperature_Prompt;
		private Xceed.Grid.ValueCell cellVesselWallTemperature_Label;
		private Xceed.Grid.ValueCell cellVesselWallTemperature_Value;
		private Xceed.Grid.ValueCell cellVesselWallTemperature_Unit;
		private Xceed.Grid.ValueRow rowNormalOpGasPressure;
		private Xceed.Grid.ValueCell cellNormalOpGasPressure_Prompt;
		private Xceed.Grid.ValueCell cellNormalOpGasPressure_Label;
		private Xceed.Grid.ValueCell cellNormalOpGasPressure_Value;
		private Xceed.Grid.ValueCell cellNormalOpGasPressure_Unit;
		private Xceed.Grid.ValueRow rowNormalOpGasTemperature;
		private Xceed.Grid.ValueCell cellNormalOpGasTemperature_Prompt;
		private Xceed.Grid.ValueCell cellNormalOpGasTemperature_Label;
		private Xceed.Grid.ValueCell cellNormalOpGasTemperature_Value;
		private Xceed.Grid.ValueCell cellNormalOpGasTemperature_Unit;
		private Xceed.Grid.ValueRow rowDischargeCoefficient;
		private Xceed.Grid.ValueCell cellDischargeCoefficient_Prompt;
		private Xceed.Grid.ValueCell cellDischargeCoefficient_Label;
		private Xceed.Grid.ValueCell cellDischargeCoefficient_Value;
		private Xceed.Grid.ValueCell cellDischargeCoefficient_Unit;
		private Xceed.Grid.ValueRow rowMinimumEnvironmentFactor;
		private Xceed.Grid.ValueCell cellMinimumEnvironmentFactor_Prompt;
		private Xceed.Grid.ValueCell cellMinimumEnvironmentFactor_Label;
		private Xceed.Grid.ValueCell cellMinimumEnvironmentFactor_Value;
		private Xceed.Grid.ValueCell cellMinimumEnvironmentFactor_Unit;
		private Xceed.Grid.ValueRow rowUnwettedSurfaceCalc;
		private Xceed.Grid.ValueCell cellUnwettedSurfaceCalc_Prompt;
		private Xceed.Grid.ValueCell cellUnwettedSurfaceCalc_Label;
		private Xceed.Grid.ValueCell cellUnwettedSurfaceCalc_Value;
		private Xceed.Grid.ValueCell cellUnwettedSurfaceCalc_Unit;
		private Xceed.Grid.ValueRow rowUnwettedSurfaceManual;
		private Xceed.Grid.ValueCell cellUnwettedSurfaceManual_Prompt;
		private Xceed.Grid.ValueCell cellUnwettedSurfaceManual_Label;
		private Xceed.Grid.ValueCell cellUnwettedSurfaceManual_Value;
		private Xceed.Grid.ValueCell cellUnwettedSurfaceManual_Unit;
		/// <summary>
		/// Despite its name this is the grid field "column5", placed at visible index 0 as the
		/// leftmost 40-pixel column; the per-row cells bound to it are the ones PopulateForm fills
		/// with symbols and registers for comments.
		/// </summary>
		private Xceed.Grid.Column column1;
		private Xceed.Grid.DataCell cellrowDataTemplatecolumn5;
		private Xceed.Grid.GroupByRow groupByRow1;
		private Xceed.Grid.ColumnManagerCell cellrowColumnManagercolumn5;
		/// <summary>
		/// Fifth-column cells like this one are handed both to the designation helper and to the
		/// comments controller in PopulateForm.
		/// </summary>
		private Xceed.Grid.ValueCell cellrowCalculationTypecolumn5;
		private Xceed.Grid.ValueCell cellrowTypeOfVesselcolumn5;
		private Xceed.Grid.ValueCell cellrowHeadDesigncolumn5;
		private Xceed.Grid.ValueCell cellrowDrainagePresencecolumn5;
		private Xceed.Grid.ValueCell cellrowVesselElevationcolumn5;
		private Xceed.Grid.ValueCell cellrowLiquidDepthcolumn5;
		private Xceed.Grid.ValueCell cellrowVesselDiametercolumn5;
		private Xceed.Grid.ValueCell cellrowVesselLengthcolumn5;
		private Xceed.Grid.ValueCell cellrowTypeOfIsolationcolumn5;
		private Xceed.Grid.ValueCell cellrowEnvironmentFactorcolumn5;
		private Xceed.Grid.ValueCell cellrowHeatOfEvaporationcolumn5;
		private Xceed.Grid.ValueCell cellrowWettedSurfaceCalccolumn5;
		private Xceed.Grid.ValueCell cellrowWettedSurfaceManualcolumn5;
		private Xceed.Grid.ValueCell cellrowVesselWallTemperaturecolumn5;
		private Xceed.Grid.ValueCell cellrowNormalOpGasPressurecolumn5;
		private Xceed.Grid.ValueCell cellrowNormalOpGasTemperaturecolumn5;
		private Xceed.Grid.ValueCell cellrowDischargeCoefficientcolumn5;
		private Xceed.Grid.ValueCell cellrowMinimumEnvironmentFactorcolumn5;
		private Xceed.Grid.ValueCell cellrowUnwettedSurfaceCalccolumn5;
		private Xceed.Grid.ValueCell cellrowUnwettedSurfaceManualcolumn5;
		/// <summary>
		/// The mass-flow row's prompt, label and fifth-column cells keep generic designer names;
		/// PopulateForm fills them from the required-mass-flow designation, and the row is never
		/// hidden.
		/// </summary>
		private Xceed.Grid.ValueRow rowMinimumMassFlow;
		private Xceed.Grid.ValueCell cellvalueRow2column1;
		private Xceed.Grid.ValueCell cellvalueRow2column2;
		private Xceed.Grid.ValueCell cellMinimumMassFlow_Value;
		private Xceed.Grid.ValueCell cellMinimumMassFlow_Unit;
		private Xceed.Grid.ValueCell cellvalueRow2column5;
		/// <summary>
		/// Laid out like the mass-flow row and filled from the required-flow-area designation; it
		/// is shown only for the Unwetted calculation type.
		/// </summary>
		private Xceed.Grid.ValueRow rowMinimumArea;
		private Xceed.Grid.ValueCell cellvalueRow1column1;
		private Xceed.Grid.ValueCell cellvalueRow1column2;
		private Xceed.Grid.ValueCell cellMinimumArea_Value;
		private Xceed.Grid.ValueCell cellMinimumArea_Unit;
		private Xceed.Grid.ValueCell cellvalueRow1column5;
		/// <summary>
		/// The effective-liquid-level row has a read-only value cell and is shown only for the
		/// Wetted calculation type.
		/// </summary>
		private Xceed.Grid.ValueRow rowLiquidLevel;
		private Xceed.Grid.ValueCell cellrowLiquidLevel_Prompt;
		private Xceed.Grid.ValueCell cellrowLiquidLevel_Label;
		private Xceed.Grid.ValueCell cellLiquidLevel_Value;
		private Xceed.Grid.ValueCell cellLiquidLevel_Unit;
		private Xceed.Grid.ValueCell cellrowLiquidLevelcolumn5;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		// For changing default physical units.
		XceedGridUnitController 
			unitController1 = new XceedGridUnitController();
		/// <summary>
		/// Pairs designation numbers with grid cells; PopulateForm registers the fifth-column cells
		/// and then asks it to refresh them from the sizing. The unit controller declared just
		/// above is filled later, inside the calculation-type handler.
		/// </summary>
		CommentsController 
			commentsController1 = new CommentsController();

		/// <summary>
		/// Builds the grid and all its rows; no sizing is set yet, so nothing is filled in until
		/// Sizing is assigned and Update is called.
		/// </summary>
		public UserControlSizingFirecase()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The component container is disposed only on an explicit Dispose call, not when the
			// runtime finalizes the control.
			if( disposing )
			{
				// The field starts as null, so the check avoids a null dereference when nothing
				// has assigned a container.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base call disposes the child controls, which include the grid.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.gridInternal = new Xceed.Grid.GridControl();
			this.colPrompt = new Xceed.Grid.Column();
			this.colSign = new Xceed.Grid.Column();
			this.colValue = new Xceed.Grid.Column();
			this.colUnit = new Xceed.Grid.Column();
			this.column1 = new Xceed.Grid.Column();
			this.rowDataTemplate = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column2 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column3 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column4 = new Xceed.Grid.DataCell();
			this.cellrowDataTemplatecolumn5 = new Xceed.Grid.DataCell();
			this.groupByRow1 = new Xceed.Grid.GroupByRow();
			this.rowColumnManager = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column2 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column3 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column4 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowColumnManagercolumn5 = new Xceed.Grid.ColumnManagerCell();
			this.rowCalculationType = new Xceed.Grid.ValueRow();
			this.cellCalculationTypePrompt = new Xceed.Grid.ValueCell();
			this.cellCalculationTypeSign = new Xceed.Grid.ValueCell();
			this.cellCalculationTypeValue = new Xceed.Grid.ValueCell();
			this.cellCalculationTypeHelper = new Xceed.Grid.ValueCell();
			this.cellrowCalculationTypecolumn5 = new Xceed.Grid.ValueCell();
			this.rowTypeOfVessel = new Xceed.Grid.ValueRow();
			this.cellTypeOfVessel_Prompt = new Xceed.Grid.ValueCell();
			this.cellTypeOfVesselSign = new Xceed.Grid.ValueCell();
			this.cellTypeOfVesselValue = new Xceed.Grid.ValueCell();
			this.cellTypeOfVesselHelper = new Xceed.Grid.ValueCell();
			this.cellrowTypeOfVesselcolumn5 = new Xceed.Grid.ValueCell();
			this.rowHeadDesign = new Xceed.Grid.ValueRow();
			this.cellHeadDesign_Prompt = new Xceed.Grid.ValueCell();
			this.cellHeadDesignSign = new Xceed.Grid.ValueCell();
			this.cellHeadDesignValue = new Xceed.Grid.ValueCell();
			this.cellHeadDesignHelper = new Xceed.Grid.ValueCell();
			this.cellrowHeadDesigncolumn5 = new Xceed.Grid.ValueCell();
			this.rowVesselElevation = new Xceed.Grid.ValueRow();
			this.cellVesselElevation_Prompt = new Xceed.Grid.ValueCell();
			this.cellVesselElevation_Label = new Xceed.Grid.ValueCell();
			this.cellVesselElevation_Value = new Xceed.Grid.ValueCell();
			this.cellVesselElevation_Unit = new Xceed.Grid.ValueCell();
			this.cellrowVesselElevationcolumn5 = new Xceed.Grid.ValueCell();
			this.rowVesselDiameter = new Xceed.Grid.ValueRow();
			this.cellVesselDiameter_Prompt = new Xceed.Grid.ValueCell();
			this.cellVesselDiameter_Label = new Xceed.Grid.ValueCell();
			this.cellVesselDiameter_Value = new Xceed.Grid.ValueCell();
			this.cellVesselDiameter_Unit = new Xceed.Grid.ValueCell();
			this.cellrowVesselDiametercolumn5 = new Xceed.Grid.ValueCell();
			this.rowVesselLength = new Xceed.Grid.ValueRow();
			this.cellVesselLength_Prompt = new Xceed.Grid.ValueCell();
			this.cellVesselLength_Label = new Xceed.Grid.ValueCell();
			this.cellVesselLength_Value = new Xceed.Grid.ValueCell();
			this.cellVesselLength_Unit = new Xceed.Grid.ValueCell();
			this.cellrowVesselLengthcolumn5 = new Xceed.Grid.ValueCell();
			this.rowLiquidDepth = new Xceed.Grid.ValueRow();
			this.cellLiquidDepth_Prompt = new Xceed.Grid.ValueCell();
			this.cellLiquidDepth_Label = new Xceed.Grid.ValueCell();
			this.cellLiquidDepth_Value = new Xceed.Grid.ValueCell();
			this.cellLiquidDepth_Unit = new Xceed.Grid.ValueCell();
			this.cellrowLiquidDepthcolumn5 = new Xceed.Grid.ValueCell();
			this.rowLiquidLevel = new Xceed.Grid.ValueRow();
			this.cellrowLiquidLevel_Prompt = new Xceed.Grid.ValueCell();
			this.cellrowLiquidLevel_Label = new Xceed.Grid.ValueCell();
			this.cellLiquidLevel_Value = new Xceed.Grid.ValueCell();
			this.cellLiquidLevel_Unit = new Xceed.Grid.ValueCell();
			this.cellrowLiquidLevelcolumn5 = new Xceed.Grid.ValueCell();
			this.rowWettedSurfaceCalc = new Xceed.Grid.ValueRow();
			this.cellWettedSurfaceCalc_Prompt = new Xceed.Grid.ValueCell();
			this.cellWettedSurfaceCalc_Label = new Xceed.Grid.ValueCell();
			this.cellWettedSurfaceCalc_Value = new Xceed.Grid.ValueCell();
			this.cellWettedSurfaceCalc_Unit = new Xceed.Grid.ValueCell();
			this.cellrowWettedSurfaceCalccolumn5 = new Xceed.Grid.ValueCell();
			this.rowWettedSurfaceManual = new Xceed.Grid.ValueRow();
			this.cellWettedSurfaceManual_Prompt = new Xceed.Grid.ValueCell();
			this.cellWettedSurfaceManual_Label = new Xceed.Grid.ValueCell();
			this.cellWettedSurfaceManual_Value = new Xceed.Grid.ValueCell();
			this.cellWettedSurfaceManual_Unit = new Xceed.Grid.ValueCell();
			this.cellrowWettedSurfaceManualcolumn5 = new Xceed.Grid.ValueCell();
			this.rowUnwettedSurfaceCalc = new Xceed.Grid.ValueRow();
			this.cellUnwettedSurfaceCalc_Prompt = new Xceed.Grid.ValueCell();
			this.cellUnwettedSurfaceCalc_Label = new Xceed.Grid.ValueCell();
			this.cellUnwettedSurfaceCalc_Value = new Xceed.Grid.ValueCell();
			this.cellUnwettedSurfaceCalc_Unit = new Xceed.Grid.ValueCell();
			this.cellrowUnwettedSurfaceCalccolumn5 = new Xceed.Grid.ValueCell();
			this.rowUnwettedSurfaceManual = new Xceed.Grid.ValueRow();
			this.cellUnwettedSurfaceManual_Prompt = new Xceed.Grid.ValueCell();
			this.cellUnwettedSurfaceManual_Label = new Xceed.Grid.ValueCell();
			this.cellUnwettedSurfaceManual_Value = new Xceed.Grid.ValueCell();
			this.cellUnwettedSurfaceManual_Unit = new Xceed.Grid.ValueCell();
			this.cellrowUnwettedSurfaceManualcolumn5 = new Xceed.Grid.ValueCell();
			this.rowVesselWallTemperature = new Xceed.Grid.ValueRow();
			this.cellVesselWallTemperature_Prompt = new Xceed.Grid.ValueCell();
			this.cellVesselWallTemperature_Label = new Xceed.Grid.ValueCell();
			this.cellVesselWallTemperature_Value = new Xceed.Grid.ValueCell();
			this.cellVesselWallTemperature_Unit = new Xceed.Grid.ValueCell();
			this.cellrowVesselWallTemperaturecolumn5 = new Xceed.Grid.ValueCell();
			this.rowNormalOpGasPressure = new Xceed.Grid.ValueRow();
			this.cellNormalOpGasPressure_Prompt = new Xceed.Grid.ValueCell();
			this.cellNormalOpGasPressure_Label = new Xceed.Grid.ValueCell();
			this.cellNormalOpGasPressure_Value = new Xceed.Grid.ValueCell();
			this.cellNormalOpGasPressure_Unit = new Xceed.Grid.ValueCell();
			this.cellrowNormalOpGasPressurecolumn5 = new Xceed.Grid.ValueCell();
			this.rowNormalOpGasTemperature = new Xceed.Grid.ValueRow();
			this.cellNormalOpGasTemperature_Prompt = new Xceed.Grid.ValueCell();
			this.cellNormalOpGasTemperature_Label = new Xceed.Grid.ValueCell();
			this.cellNormalOpGasTemperature_Value = new Xceed.Grid.ValueCell();
			this.cellNormalOpGasTemperature_Unit = new Xceed.Grid.ValueCell();
			this.cellrowNormalOpGasTemperaturecolumn5 = new Xceed.Grid.ValueCell();
			this.rowDischargeCoefficient = new Xceed.Grid.ValueRow();
			this.cellDischargeCoefficient_Prompt = new Xceed.Grid.ValueCell();
			this.cellDischargeCoefficient_Label = new Xceed.Grid.ValueCell();
			this.cellDischargeCoefficient_Value = new Xceed.Grid.ValueCell();
			this.cellDischargeCoefficient_Unit = new Xceed.Grid.ValueCell();
			this.cellrowDischargeCoefficientcolumn5 = new Xceed.Grid.ValueCell();
			this.rowMinimumEnvironmentFactor = new Xceed.Grid.ValueRow();
			this.cellMinimumEnvironmentFactor_Prompt = new Xceed.Grid.ValueCell();
			this.cellMinimumEnvironmentFactor_Label = new Xceed.Grid.ValueCell();
			this.cellMinimumEnvironmentFactor_Value = new Xceed.Grid.ValueCell();
			this.cellMinimumEnvironmentFactor_Unit = new Xceed.Grid.ValueCell();
			this.cellrowMinimumEnvironmentFactorcolumn5 = new Xceed.Grid.ValueCell();
			this.rowDrainagePresence = new Xceed.Grid.ValueRow();
			this.cellDrainagePresence_Prompt = new Xceed.Grid.ValueCell();
			this.cellDrainagePresence_Label = new Xceed.Grid.ValueCell();
			this.cellDrainagePresence_Value = new Xceed.Grid.ValueCell();
			this.cellDrainagePresence_Unit = new Xceed.Grid.ValueCell();
			this.cellrowDrainagePresencecolumn5 = new Xceed.Grid.ValueCell();
			this.rowTypeOfIsolation = new Xceed.Grid.ValueRow();
			this.cellTypeOfIsolation_Prompt = new Xceed.Grid.ValueCell();
			this.cellTypeOfIsolationSign = new Xceed.Grid.ValueCell();
			this.cellTypeOfIsolationValue = new Xceed.Grid.ValueCell();
			this.cellvalueRow8column4 = new Xceed.Grid.ValueCell();
			this.cellrowTypeOfIsolationcolumn5 = new Xceed.Grid.ValueCell();
			this.rowEnvironmentFactor = new Xceed.Grid.ValueRow();
			this.cellEnvironmentFactor_Prompt = new Xceed.Grid.ValueCell();
			this.cellEnvironmentFactor_Label = new Xceed.Grid.ValueCell();
			this.cellEnvironmentFactor_Value = new Xceed.Grid.ValueCell();
			this.cellEnvironmentFactor_Unit = new Xceed.Grid.ValueCell();
			this.cellrowEnvironmentFactorcolumn5 = new Xceed.Grid.ValueCell();
			this.rowHeatOfEvaporation = new Xceed.Grid.ValueRow();
			this.cellHeatOfEvaporation_Prompt = new Xceed.Grid.ValueCell();
			this.cellHeatOfEvaporation_Label = new Xceed.Grid.ValueCell();
			this.cellHeatOfEvaporation_Value = new Xceed.Grid.ValueCell();
			this.cellHeatOfEvaporation_Unit = new Xceed.Grid.ValueCell();
			this.cellrowHeatOfEvaporationcolumn5 = new Xceed.Grid.ValueCell();
			this.rowMinimumMassFlow = new Xceed.Grid.ValueRow();
			this.cellvalueRow2column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow2column2 = new Xceed.Grid.ValueCell();
			this.cellMinimumMassFlow_Value = new Xceed.Grid.ValueCell();
			this.cellMinimumMassFlow_Unit = new Xceed.Grid.ValueCell();
			this.cellvalueRow2column5 = new Xceed.Grid.ValueCell();
			this.rowMinimumArea = new Xceed.Grid.ValueRow();
			this.cellvalueRow1column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow1column2 = new Xceed.Grid.ValueCell();
			this.cellMinimumArea_Value = new Xceed.Grid.ValueCell();
			this.cellMinimumArea_Unit = new Xceed.Grid.ValueCell();
			this.cellvalueRow1column5 = new Xceed.Grid.ValueCell();
			((System.ComponentModel.ISupportInitialize)(this.gridInternal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowDataTemplate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowColumnManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowCalculationType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowTypeOfVessel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowHeadDesign)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowVesselElevation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowVesselDiameter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowVesselLength)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowLiquidDepth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowLiquidLevel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowWettedSurfaceCalc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowWettedSurfaceManual)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowUnwettedSurfaceCalc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowUnwettedSurfaceManual)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowVesselWallTemperature)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowNormalOpGasPressure)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowNormalOpGasTemperature)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowDischargeCoefficient)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowMinimumEnvironmentFactor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowDrainagePresence)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowTypeOfIsolation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowEnvironmentFactor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowHeatOfEvaporation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowMinimumMassFlow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowMinimumArea)).BeginInit();
			this.SuspendLayout();
			// 
			// gridInternal
			// 
			this.gridInternal.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridInternal.Columns.Add(this.colPrompt);
			this.gridInternal.Columns.Add(this.colSign);
			this.gridInternal.Columns.Add(this.colValue);
			this.gridInternal.Columns.Add(this.colUnit);
			this.gridInternal.Columns.Add(this.column1);
			this.gridInternal.DataRowTemplate = this.rowDataTemplate;
			this.gridInternal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridInternal.FixedColumnSplitter.Visible = false;
			this.gridInternal.FixedHeaderRows.Add(this.groupByRow1);
			this.gridInternal.FixedHeaderRows.Add(this.rowColumnManager);
			this.gridInternal.FooterRows.Add(this.rowCalculationType);
			this.gridInternal.FooterRows.Add(this.rowTypeOfVessel);
			this.gridInternal.FooterRows.Add(this.rowHeadDesign);
			this.gridInternal.FooterRows.Add(this.rowVesselElevation);
			this.gridInternal.FooterRows.Add(this.rowVesselDiameter);
			this.gridInternal.FooterRows.Add(this.rowVesselLength);
			this.gridInternal.FooterRows.Add(this.rowLiquidDepth);
			this.gridInternal.FooterRows.Add(this.rowLiquidLevel);
			this.gridInternal.FooterRows.Add(this.rowWettedSurfaceCalc);
			this.gridInternal.FooterRows.Add(this.rowWettedSurfaceManual);
			this.gridInternal.FooterRows.Add(this.rowUnwettedSurfaceCalc);
			this.gridInternal.FooterRows.Add(this.rowUnwettedSurfaceManual);
			this.gridInternal.FooterRows.Add(this.rowVesselWallTemperature);
			this.gridInternal.FooterRows.Add(this.rowNormalOpGasPressure);
			this.gridInternal.FooterRows.Add(this.rowNormalOpGasTemperature);
			this.gridInternal.FooterRows.Add(this.rowDischargeCoefficient);
			this.gridInternal.FooterRows.Add(this.rowMinimumEnvironmentFactor);
			this.gridInternal.FooterRows.Add(this.rowDrainagePresence);
			this.gridInternal.FooterRows.Add(this.rowTypeOfIsolation);
			this.gridInternal.FooterRows.Add(this.rowEnvironmentFactor);
			this.gridInternal.FooterRows.Add(this.rowHeatOfEvaporation);
			this.gridInternal.FooterRows.Add(this.rowMinimumMassFlow);
			this.gridInternal.FooterRows.Add(this.rowMinimumArea);
			this.gridInternal.Location = new System.Drawing.Point(0, 0);
			this.gridInternal.Name = "gridInternal";
			this.gridInternal.RowSelectorPane.Visible = false;
			this.gridInternal.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridInternal.SingleClickEdit = true;
			this.gridInternal.Size = new System.Drawing.Size(616, 546);
			this.gridInternal.TabIndex = 1;
			this.gridInternal.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.gridInternal.Resize += new System.EventHandler(this.gridControlServiceCondition_Resize);
			// 
			// colPrompt
			// 
			this.colPrompt.SortDirection = Xceed.Grid.SortDirection.Ascending;
			this.colPrompt.VisibleIndex = 1;
			this.colPrompt.Width = 293;
			this.colPrompt.Initialize("column1", typeof(System.String));
			// 
			// colSign
			// 
			this.colSign.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.colSign.ReadOnly = true;
			this.colSign.SortDirection = Xceed.Grid.SortDirection.Ascending;
			this.colSign.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.colSign.VisibleIndex = 2;
			this.colSign.Width = 50;
			this.colSign.Initialize("column2", typeof(System.String));
			// 
			// colValue
			// 
			this.colValue.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.colValue.SortDirection = Xceed.Grid.SortDirection.Ascending;
			this.colValue.VisibleIndex = 3;
			this.colValue.Width = 90;
			this.colValue.Initialize("column3", typeof(System.Decimal));
			// 
			// colUnit
			// 
			this.colUnit.SortDirection = Xceed.Grid.SortDirection.Ascending;
			this.colUnit.VisibleIndex = 4;
			this.colUnit.Width = 90;
			this.colUnit.Initialize("column4", typeof(System.String));
			// 
			// column1
			// 
			this.column1.VisibleIndex = 0;
			this.column1.Width = 40;
			this.column1.Initialize("column5", typeof(System.String));
			// 
			// rowDataTemplate
			// 
			this.rowDataTemplate.BackColor = System.Drawing.SystemColors.Window;
			this.rowDataTemplate.Cells.Add(this.celldataRowTemplate1column1);
			this.rowDataTemplate.Cells.Add(this.celldataRowTemplate1column2);
			this.rowDataTemplate.Cells.Add(this.celldataRowTemplate1column3);
			this.rowDataTemplate.Cells.Add(this.celldataRowTemplate1column4);
			this.rowDataTemplate.Cells.Add(this.cellrowDataTemplatecolumn5);
			this.rowDataTemplate.Height = 0;
			// 
			// celldataRowTemplate1column1
			// 
			this.celldataRowTemplate1column1.CanBeCurrent = false;
			this.celldataRowTemplate1column1.ReadOnly = true;
			this.celldataRowTemplate1column1.Initialize("column1");
			// 
			// celldataRowTemplate1column2
			// 
			this.celldataRowTemplate1column2.Initialize("column2");
			// 
			// celldataRowTemplate1column3
			// 
			this.celldataRowTemplate1column3.Initialize("column3");
			// 
			// celldataRowTemplate1column4
			// 
			this.celldataRowTemplate1column4.Initialize("column4");
			// 
			// cellrowDataTemplatecolumn5
			// 
			this.cellrowDataTemplatecolumn5.Initialize("column5");
			// 
			// groupByRow1
			// 
			this.groupByRow1.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.groupByRow1.CellForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.groupByRow1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.groupByRow1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.groupByRow1.Height = 22;
			this.groupByRow1.NoGroupText = "Firecase";
			// 
			// rowColumnManager
			// 
			this.rowColumnManager.Cells.Add(this.cellcolumnManagerRow1column1);
			this.rowColumnManager.Cells.Add(this.cellcolumnManagerRow1column2);
			this.rowColumnManager.Cells.Add(this.cellcolumnManagerRow1column3);
			this.rowColumnManager.Cells.Add(this.cellcolumnManagerRow1column4);
			this.rowColumnManager.Cells.Add(this.cellrowColumnManagercolumn5);
			this.rowColumnManager.Visible = false;
			// 
			// cellcolumnManagerRow1column1
			// 
			this.cellcolumnManagerRow1column1.Initialize("column1");
			// 
			// cellcolumnManagerRow1column2
			// 
			this.cellcolumnManagerRow1column2.Initialize("column2");
			// 
			// cellcolumnManagerRow1column3
			// 
			this.cellcolumnManagerRow1column3.Initialize("column3");
			// 
			// cellcolumnManagerRow1column4
			// 
			this.cellcolumnManagerRow1column4.Initialize("column4");
			// 
			// cellrowColumnManagercolumn5
			// 
			this.cellrowColumnManagercolumn5.Initialize("column5");
			// 
			// rowCalculationType
			// 
			this.rowCalculationType.AllowCellNavigation = true;
			this.rowCalculationType.AutoHeightMode = Xceed.Grid.AutoHeightMode.MinHeight;
			this.rowCalculationType.BackColor = System.Drawing.SystemColors.Window;
			this.rowCalculationType.CanBeSelected = false;
			this.rowCalculationType.Cells.Add(this.cellCalculationTypePrompt);
			this.rowCalculationType.Cells.Add(this.cellCalculationTypeSign);
			this.rowCalculationType.Cells.Add(this.cellCalculationTypeValue);
			this.rowCalculationType.Cells.Add(this.cellCalculationTypeHelper);
			this.rowCalculationType.Cells.Add(this.cellrowCalculationTypecolumn5);
			this.rowCalculationType.MinHeight = 22;
			this.rowCalculationType.ReadOnly = true;
			// 
			// cellCalculationTypePrompt
			// 
			this.cellCalculationTypePrompt.CanBeCurrent = false;
			this.cellCalculationTypePrompt.ReadOnly = true;
			this.cellCalculationTypePrompt.Value = "Calculation type";
			this.cellCalculationTypePrompt.Initialize("column1");
			// 
			// cellCalculationTypeSign
			// 
			this.cellCalculationTypeSign.CanBeCurrent = false;
			this.cellCalculationTypeSign.ReadOnly = true;
			this.cellCalculationTypeSign.Initialize("column2");
			// 
			// cellCalculationTypeValue
			// 
			this.cellCalculationTypeValue.CanBeCurrent = true;
			this.cellCalculationTypeValue.ReadOnly = true;
			this.cellCalculationTypeValue.Initialize("column3");
			// 
			// cellCalculationTypeHelper
			// 
			this.cellCalculationTypeHelper.CanBeCurrent = false;
			this.cellCalculationTypeHelper.ReadOnly = true;
			this.cellCalculationTypeHelper.Initialize("column4");
			// 
			// cellrowCalculationTypecolumn5
			// 
			this.cellrowCalculationTypecolumn5.CanBeCurrent = false;
			this.cellrowCalculationTypecolumn5.Initialize("column5");
			// 
			// rowTypeOfVessel
			// 
			this.rowTypeOfVessel.AllowCellNavigation = true;
			this.rowTypeOfVessel.AutoHeightMode = Xceed.Grid.AutoHeightMode.MinHeight;
			this.rowTypeOfVessel.BackColor = System.Drawing.SystemColors.Window;
			this.rowTypeOfVessel.CanBeCurrent = true;
			this.rowTypeOfVessel.Cells.Add(this.cellTypeOfVessel_Prompt);
			this.rowTypeOfVessel.Cells.Add(this.cellTypeOfVesselSign);
			this.rowTypeOfVessel.Cells.Add(this.cellTypeOfVesselValue);
			this.rowTypeOfVessel.Cells.Add(this.cellTypeOfVesselHelper);
			this.rowTypeOfVessel.Cells.Add(this.cellrowTypeOfVesselcolumn5);
			this.rowTypeOfVessel.MinHeight = 22;
			this.rowTypeOfVessel.ReadOnly = false;
			// 
			// cellTypeOfVessel_Prompt
			// 
			this.cellTypeOfVessel_Prompt.CanBeCurrent = false;
			this.cellTypeOfVessel_Prompt.ReadOnly = true;
			this.cellTypeOfVessel_Prompt.Value = "Type of vessel";
			this.cellTypeOfVessel_Prompt.Initialize("column1");
			// 
			// cellTypeOfVesselSign
			// 
			this.cellTypeOfVesselSign.CanBeCurrent = false;
			this.cellTypeOfVesselSign.ReadOnly = true;
			this.cellTypeOfVesselSign.Initialize("column2");
			// 
			// cellTypeOfVesselValue
			// 
			this.cellTypeOfVesselValue.CanBeCurrent = true;
			this.cellTypeOfVesselValue.ReadOnly = false;
			this.cellTypeOfVesselValue.Initialize("column3");
			// 
			// cellTypeOfVesselHelper
			// 
			this.cellTypeOfVesselHelper.CanBeCurrent = false;
			this.cellTypeOfVesselHelper.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellTypeOfVesselHelper.ReadOnly = true;
			this.cellTypeOfVesselHelper.Initialize("column4");
			// 
			// cellrowTypeOfVesselcolumn5
			// 
			this.cellrowTypeOfVesselcolumn5.CanBeCurrent = false;
			this.cellrowTypeOfVesselcolumn5.Initialize("column5");
			// 
			// rowHeadDesign
			// 
			this.rowHeadDesign.AllowCellNavigation = true;
			this.rowHeadDesign.AutoHeightMode = Xceed.Grid.AutoHeightMode.MinHeight;
			this.rowHeadDesign.BackColor = System.Drawing.SystemColors.Window;
			this.rowHeadDesign.CanBeCurrent = true;
			this.rowHeadDesign.Cells.Add(this.cellHeadDesign_Prompt);
			this.rowHeadDesign.Cells.Add(this.cellHeadDesignSign);
			this.rowHeadDesign.Cells.Add(this.cellHeadDesignValue);
			this.rowHeadDesign.Cells.Add(this.cellHeadDesignHelper);
			this.rowHeadDesign.Cells.Add(this.cellrowHeadDesigncolumn5);
			this.rowHeadDesign.Height = 22;
			this.rowHeadDesign.MinHeight = 22;
			this.rowHeadDesign.ReadOnly = false;
			// 
			// cellHeadDesign_Prompt
			// 
			this.cellHeadDesign_Prompt.CanBeCurrent = false;
			this.cellHeadDesign_Prompt.ReadOnly = true;
			this.cellHeadDesign_Prompt.Value = "Vessel head design";
			this.cellHeadDesign_Prompt.Initialize("column1");
			// 
			// cellHeadDesignSign
			// 
			this.cellHeadDesignSign.CanBeCurrent = false;
			this.cellHeadDesignSign.ReadOnly = true;
			this.cellHeadDesignSign.Initialize("column2");
			// 
			// cellHeadDesignValue
			// 
			this.cellHeadDesignValue.CanBeCurrent = true;
			this.cellHeadDesignValue.Initialize("column3");
			// 
			// cellHeadDesignHelper
			// 
			this.cellHeadDesignHelper.CanBeCurrent = false;
			this.cellHeadDesignHelper.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellHeadDesignHelper.ReadOnly = true;
			this.cellHeadDesignHelper.Initialize("column4");
			// 
			// cellrowHeadDesigncolumn5
			// 
			this.cellrowHeadDesigncolumn5.CanBeCurrent = false;
			this.cellrowHeadDesigncolumn5.Initialize("column5");
			// 
			// rowVesselElevation
			// 
			this.rowVesselElevation.AutoHeightMode = Xceed.Grid.AutoHeightMode.MinHeight;
			this.rowVesselElevation.BackColor = System.Drawing.SystemColors.Window;
			this.rowVesselElevation.Cells.Add(this.cellVesselElevation_Prompt);
			this.rowVesselElevation.Cells.Add(this.cellVesselElevation_Label);
			this.rowVesselElevation.Cells.Add(this.cellVesselElevation_Value);
			this.rowVesselElevation.Cells.Add(this.cellVesselElevation_Unit);
			this.rowVesselElevation.Cells.Add(this.cellrowVesselElevationcolumn5);
			this.rowVesselElevation.Height = 22;
			this.rowVesselElevation.MinHeight = 22;
			// 
			// cellVesselElevation_Prompt
			// 
			this.cellVesselElevation_Prompt.CanBeCurrent = false;
			this.cellVesselElevation_Prompt.ReadOnly = true;
			this.cellVesselElevation_Prompt.Value = "Vessel elevation";
			this.cellVesselElevation_Prompt.Initialize("column1");
			// 
			// cellVesselElevation_Label
			// 
			this.cellVesselElevation_Label.CanBeCurrent = false;
			this.cellVesselElevation_Label.ReadOnly = true;
			this.cellVesselElevation_Label.Initialize("column2");
			// 
			// cellVesselElevation_Value
			// 
			this.cellVesselElevation_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellVesselElevation_Value.Initialize("column3");
			// 
			// cellVesselElevation_Unit
			// 
			this.cellVesselElevation_Unit.Initialize("column4");
			// 
			// cellrowVesselElevationcolumn5
			// 
			this.cellrowVesselElevationcolumn5.CanBeCurrent = false;
			this.cellrowVesselElevationcolumn5.Initialize("column5");
			// 
			// rowVesselDiameter
			// 
			this.rowVesselDiameter.AutoHeightMode = Xceed.Grid.AutoHeightMode.MinHeight;
			this.rowVesselDiameter.BackColor = System.Drawing.SystemColors.Window;
			this.rowVesselDiameter.Cells.Add(this.cellVesselDiameter_Prompt);
			this.rowVesselDiameter.Cells.Add(this.cellVesselDiameter_Label);
			this.rowVesselDiameter.Cells.Add(this.cellVesselDiameter_Value);
			this.rowVesselDiameter.Cells.Add(this.cellVesselDiameter_Unit);
			this.rowVesselDiameter.Cells.Add(this.cellrowVesselDiametercolumn5);
			this.rowVesselDiameter.Height = 22;
			this.rowVesselDiameter.MinHeight = 22;
			// 
			// cellVesselDiameter_Prompt
			// 
			this.cellVesselDiameter_Prompt.CanBeCurrent = false;
			this.cellVesselDiameter_Prompt.ReadOnly = true;
			this.cellVesselDiameter_Prompt.Value = "Vessel diameter";
			this.cellVesselDiameter_Prompt.Initialize("column1");
			// 
			// cellVesselDiameter_Label
			// 
			this.cellVesselDiameter_Label.CanBeCurrent = false;
			this.cellVesselDiameter_Label.ReadOnly = true;
			this.cellVesselDiameter_Label.Initialize("column2");
			// 
			// cellVesselDiameter_Value
			// 
			this.cellVesselDiameter_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellVesselDiameter_Value.Initialize("column3");
			// 
			// cellVesselDiameter_Unit
			// 
			this.cellVesselDiameter_Unit.Initialize("column4");
			// 
			// cellrowVesselDiametercolumn5
			// 
			this.cellrowVesselDiametercolumn5.CanBeCurrent = false;
			this.cellrowVesselDiametercolumn5.Initialize("column5");
			// 
			// rowVesselLength
			// 
			this.rowVesselLength.AutoHeightMode = Xceed.Grid.AutoHeightMode.MinHeight;
			this.rowVesselLength.BackColor = System.Drawing.SystemColors.Window;
			this.rowVesselLength.Cells.Add(this.cellVesselLength_Prompt);
			this.rowVesselLength.Cells.Add(this.cellVesselLength_Label);
			this.rowVesselLength.Cells.Add(this.cellVesselLength_Value);
			this.rowVesselLength.Cells.Add(this.cellVesselLength_Unit);
			this.rowVesselLength.Cells.Add(this.cellrowVesselLengthcolumn5);
			this.rowVesselLength.Height = 22;
			this.rowVesselLength.MinHeight = 22;
			// 
			// cellVesselLength_Prompt
			// 
			this.cellVesselLength_Prompt.CanBeCurrent = false;
			this.cellVesselLength_Prompt.ReadOnly = true;
			this.cellVesselLength_Prompt.Value = "Vessel length";
			this.cellVesselLength_Prompt.Initialize("column1");
			// 
			// cellVesselLength_Label
			// 
			this.cellVesselLength_Label.CanBeCurrent = false;
			this.cellVesselLength_Label.ReadOnly = true;
			this.cellVesselLength_Label.Initialize("column2");
			// 
			// cellVesselLength_Value
			// 
			this.cellVesselLength_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellVesselLength_Value.Initialize("column3");
			// 
			// cellVesselLength_Unit
			// 
			this.cellVesselLength_Unit.Initialize("column4");
			// 
			// cellrowVesselLengthcolumn5
			// 
			this.cellrowVesselLengthcolumn5.CanBeCurrent = false;
			this.cellrowVesselLengthcolumn5.Initialize("column5");
			// 
			// rowLiquidDepth
			// 
			this.rowLiquidDepth.AutoHeightMode = Xceed.Grid.AutoHeightMode.MinHeight;
			this.rowLiquidDepth.BackColor = System.Drawing.SystemColors.Window;
			this.rowLiquidDepth.Cells.Add(this.cellLiquidDepth_Prompt);
			this.rowLiquidDepth.Cells.Add(this.cellLiquidDepth_Label);
			this.rowLiquidDepth.Cells.Add(this.cellLiquidDepth_Value);
			this.rowLiquidDepth.Cells.Add(this.cellLiquidDepth_Unit);
			this.rowLiquidDepth.Cells.Add(this.cellrowLiquidDepthcolumn5);
			this.rowLiquidDepth.Height = 22;
			this.rowLiquidDepth.MinHeight = 22;
			// 
			// cellLiquidDepth_Prompt
			// 
			this.cellLiquidDepth_Prompt.CanBeCurrent = false;
			this.cellLiquidDepth_Prompt.ReadOnly = true;
			this.cellLiquidDepth_Prompt.Value = "Liquid depth";
			this.cellLiquidDepth_Prompt.Initialize("column1");
			// 
			// cellLiquidDepth_Label
			// 
			this.cellLiquidDepth_Label.CanBeCurrent = false;
			this.cellLiquidDepth_Label.ReadOnly = true;
			this.cellLiquidDepth_Label.Initialize("column2");
			// 
			// cellLiquidDepth_Value
			// 
			this.cellLiquidDepth_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellLiquidDepth_Value.Initialize("column3");
			// 
			// cellLiquidDepth_Unit
			// 
			this.cellLiquidDepth_Unit.Initialize("column4");
			// 
			// cellrowLiquidDepthcolumn5
			// 
			this.cellrowLiquidDepthcolumn5.CanBeCurrent = false;
			this.cellrowLiquidDepthcolumn5.Initialize("column5");
			// 
			// rowLiquidLevel
			// 
			this.rowLiquidLevel.Cells.Add(this.cellrowLiquidLevel_Prompt);
			this.rowLiquidLevel.Cells.Add(this.cellrowLiquidLevel_Label);
			this.rowLiquidLevel.Cells.Add(this.cellLiquidLevel_Value);
			this.rowLiquidLevel.Cells.Add(this.cellLiquidLevel_Unit);
			this.rowLiquidLevel.Cells.Add(this.cellrowLiquidLevelcolumn5);
			this.rowLiquidLevel.Height = 22;
			// 
			// cellrowLiquidLevel_Prompt
			// 
			this.cellrowLiquidLevel_Prompt.CanBeCurrent = false;
			this.cellrowLiquidLevel_Prompt.Value = "Effective liquid level";
			this.cellrowLiquidLevel_Prompt.Initialize("column1");
			// 
			// cellrowLiquidLevel_Label
			// 
			this.cellrowLiquidLevel_Label.Initialize("column2");
			// 
			// cellLiquidLevel_Value
			// 
			this.cellLiquidLevel_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellLiquidLevel_Value.ReadOnly = true;
			this.cellLiquidLevel_Value.Initialize("column3");
			// 
			// cellLiquidLevel_Unit
			// 
			this.cellLiquidLevel_Unit.Initialize("column4");
			// 
			// cellrowLiquidLevelcolumn5
			// 
			this.cellrowLiquidLevelcolumn5.CanBeCurrent = false;
			this.cellrowLiquidLevelcolumn5.Initialize("column5");
			// 
			// rowWettedSurfaceCalc
			// 
			this.rowWettedSurfaceCalc.AllowCellNavigation = true;
			this.rowWettedSurfaceCalc.AutoHeightMode = Xceed.Grid.AutoHeightMode.MinHeight;
			this.rowWettedSurfaceCalc.BackColor = System.Drawing.SystemColors.Window;
			this.rowWettedSurfaceCalc.CanBeCurrent = true;
			this.rowWettedSurfaceCalc.Cells.Add(this.cellWettedSurfaceCalc_Prompt);
			this.rowWettedSurfaceCalc.Cells.Add(this.cellWettedSurfaceCalc_Label);
			this.rowWettedSurfaceCalc.Cells.Add(this.cellWettedSurfaceCalc_Value);
			this.rowWettedSurfaceCalc.Cells.Add(this.cellWettedSurfaceCalc_Unit);
			this.rowWettedSurfaceCalc.Cells.Add(this.cellrowWettedSurfaceCalccolumn5);
			this.rowWettedSurfaceCalc.Height = 22;
			this.rowWettedSurfaceCalc.MinHeight = 21;
			// 
			// cellWettedSurfaceCalc_Prompt
			// 
			this.cellWettedSurfaceCalc_Prompt.CanBeCurrent = false;
			this.cellWettedSurfaceCalc_Prompt.ReadOnly = true;
			this.cellWettedSurfaceCalc_Prompt.Value = "Wetted surface, calc.";
			this.cellWettedSurfaceCalc_Prompt.Initialize("column1");
			// 
			// cellWettedSurfaceCalc_Label
			// 
			this.cellWettedSurfaceCalc_Label.CanBeCurrent = false;
			this.cellWettedSurfaceCalc_Label.ReadOnly = true;
			this.cellWettedSurfaceCalc_Label.Initialize("column2");
			// 
			// cellWettedSurfaceCalc_Value
			// 
			this.cellWettedSurfaceCalc_Value.CanBeCurrent = false;
			this.cellWettedSurfaceCalc_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellWettedSurfaceCalc_Value.ReadOnly = true;
			this.cellWettedSurfaceCalc_Value.Initialize("column3");
			// 
			// cellWettedSurfaceCalc_Unit
			// 
			this.cellWettedSurfaceCalc_Unit.ReadOnly = false;
			this.cellWettedSurfaceCalc_Unit.Initialize("column4");
			// 
			// cellrowWettedSurfaceCalccolumn5
			// 
			this.cellrowWettedSurfaceCalccolumn5.CanBeCurrent = false;
			this.cellrowWettedSurfaceCalccolumn5.Initialize("column5");
			// 
			// rowWettedSurfaceManual
			// 
			this.rowWettedSurfaceManual.AutoHeightMode = Xceed.Grid.AutoHeightMode.MinHeight;
			this.rowWettedSurfaceManual.BackColor = System.Drawing.SystemColors.Window;
			this.rowWettedSurfaceManual.Cells.Add(this.cellWettedSurfaceManual_Prompt);
			this.rowWettedSurfaceManual.Cells.Add(this.cellWettedSurfaceManual_Label);
			this.rowWettedSurfaceManual.Cells.Add(this.cellWettedSurfaceManual_Value);
			this.rowWettedSurfaceManual.Cells.Add(this.cellWettedSurfaceManual_Unit);
			this.rowWettedSurfaceManual.Cells.Add(this.cellrowWettedSurfaceManualcolumn5);
			this.rowWettedSurfaceManual.Height = 22;
			this.rowWettedSurfaceManual.MinHeight = 21;
			// 
			// cellWettedSurfaceManual_Prompt
			// 
			this.cellWettedSurfaceManual_Prompt.BackColor = System.Drawing.SystemColors.Window;
			this.cellWettedSurfaceManual_Prompt.CanBeCurrent = false;
			this.cellWettedSurfaceManual_Prompt.ReadOnly = true;
			this.cellWettedSurfaceManual_Prompt.Value = "Wetted surface, manual";
			this.cellWettedSurfaceManual_Prompt.Initialize("column1");
			// 
			// cellWettedSurfaceManual_Label
			// 
			this.cellWettedSurfaceManual_Label.BackColor = System.Drawing.SystemColors.Window;
			this.cellWettedSurfaceManual_Label.CanBeCurrent = false;
			this.cellWettedSurfaceManual_Label.ReadOnly = true;
			this.cellWettedSurfaceManual_Label.Initialize("column2");
			// 
			// cellWettedSurfaceManual_Value
			// 
			this.cellWettedSurfaceManual_Value.BackColor = System.Drawing.SystemColors.Window;
			this.cellWettedSurfaceManual_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellWettedSurfaceManual_Value.Initialize("column3");
			// 
			// cellWettedSurfaceManual_Unit
			// 
			this.cellWettedSurfaceManual_Unit.BackColor = System.Drawing.SystemColors.Window;
			this.cellWettedSurfaceManual_Unit.Initialize("column4");
			// 
			// cellrowWettedSurfaceManualcolumn5
			// 
			this.cellrowWettedSurfaceManualcolumn5.CanBeCurrent = false;
			this.cellrowWettedSurfaceManualcolumn5.Initialize("column5");
			// 
			// rowUnwettedSurfaceCalc
			// 
			this.rowUnwettedSurfaceCalc.AutoHeightMode = Xceed.Grid.AutoHeightMode.MinHeight;
			this.rowUnwettedSurfaceCalc.BackColor = System.Drawing.SystemColors.Window;
			this.rowUnwettedSurfaceCalc.Cells.Add(this.cellUnwettedSurfaceCalc_Prompt);
			this.rowUnwettedSurfaceCalc.Cells.Add(this.cellUnwettedSurfaceCalc_Label);
			this.rowUnwettedSurfaceCalc.Cells.Add(this.cellUnwettedSurfaceCalc_Value);
			this.rowUnwettedSurfaceCalc.Cells.Add(this.cellUnwettedSurfaceCalc_Unit);
			this.rowUnwettedSurfaceCalc.Cells.Add(this.cellrowUnwettedSurfaceCalccolumn5);
			this.rowUnwettedSurfaceCalc.Height = 22;
			this.rowUnwettedSurfaceCalc.MinHeight = 21;
			// 
			// cellUnwettedSurfaceCalc_Prompt
			// 
			this.cellUnwettedSurfaceCalc_Prompt.CanBeCurrent = false;
			this.cellUnwettedSurfaceCalc_Prompt.ReadOnly = true;
			this.cellUnwettedSurfaceCalc_Prompt.Value = "Unwetted surface, calc.";
			this.cellUnwettedSurfaceCalc_Prompt.Initialize("column1");
			// 
			// cellUnwettedSurfaceCalc_Label
			// 
			this.cellUnwettedSurfaceCalc_Label.CanBeCurrent = false;
			this.cellUnwettedSurfaceCalc_Label.ReadOnly = true;
			this.cellUnwettedSurfaceCalc_Label.Initialize("column2");
			// 
			// cellUnwettedSurfaceCalc_Value
			// 
			this.cellUnwettedSurfaceCalc_Value.CanBeCurrent = false;
			this.cellUnwettedSurfaceCalc_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellUnwettedSurfaceCalc_Value.ReadOnly = true;
			this.cellUnwettedSurfaceCalc_Value.Initialize("column3");
			// 
			// cellUnwettedSurfaceCalc_Unit
			// 
			this.cellUnwettedSurfaceCalc_Unit.Initialize("column4");
			// 
			// cellrowUnwettedSurfaceCalccolumn5
			// 
			this.cellrowUnwettedSurfaceCalccolumn5.CanBeCurrent = false;
			this.cellrowUnwettedSurfaceCalccolumn5.Initialize("column5");
			// 
			// rowUnwettedSurfaceManual
			// 
			this.rowUnwettedSurfaceManual.AutoHeightMode = Xceed.Grid.AutoHeightMode.MinHeight;
			this.rowUnwettedSurfaceManual.BackColor = System.Drawing.SystemColors.Window;
			this.rowUnwettedSurfaceManual.Cells.Add(this.cellUnwettedSurfaceManual_Prompt);
			this.rowUnwettedSurfaceManual.Cells.Add(this.cellUnwettedSurfaceManual_Label);
			this.rowUnwettedSurfaceManual.Cells.Add(this.cellUnwettedSurfaceManual_Value);
			this.rowUnwettedSurfaceManual.Cells.Add(this.cellUnwettedSurfaceManual_Unit);
			this.rowUnwettedSurfaceManual.Cells.Add(this.cellrowUnwettedSurfaceManualcolumn5);
			this.rowUnwettedSurfaceManual.Height = 22;
			this.rowUnwettedSurfaceManual.MinHeight = 21;
			// 
			// cellUnwettedSurfaceManual_Prompt
			// 
			this.cellUnwettedSurfaceManual_Prompt.CanBeCurrent = false;
			this.cellUnwettedSurfaceManual_Prompt.ReadOnly = true;
			this.cellUnwettedSurfaceManual_Prompt.Value = "Unwetted surface, manual";
			this.cellUnwettedSurfaceManual_Prompt.Initialize("column1");
			// 
			// cellUnwettedSurfaceManual_Label
			// 
			this.cellUnwettedSurfaceManual_Label.CanBeCurrent = false;
			this.cellUnwettedSurfaceManual_Label.ReadOnly = true;
			this.cellUnwettedSurfaceManual_Label.Initialize("column2");
			// 
			// cellUnwettedSurfaceManual_Value
			// 
			this.cellUnwettedSurfaceManual_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellUnwettedSurfaceManual_Value.Initialize("column3");
			// 
			// cellUnwettedSurfaceManual_Unit
			// 
			this.cellUnwettedSurfaceManual_Unit.Initialize("column4");
			// 
			// cellrowUnwettedSurfaceManualcolumn5
			// 
			this.cellrowUnwettedSurfaceManualcolumn5.CanBeCurrent = false;
			this.cellrowUnwettedSurfaceManualcolumn5.Initialize("column5");
			// 
			// rowVesselWallTemperature
			// 
			this.rowVesselWallTemperature.AutoHeightMode = Xceed.Grid.AutoHeightMode.MinHeight;
			this.rowVesselWallTemperature.BackColor = System.Drawing.SystemColors.Window;
			this.rowVesselWallTemperature.Cells.Add(this.cellVesselWallTemperature_Prompt);
			this.rowVesselWallTemperature.Cells.Add(this.cellVesselWallTemperature_Label);
			this.rowVesselWallTemperature.Cells.Add(this.cellVesselWallTemperature_Value);
			this.rowVesselWallTemperature.Cells.Add(this.cellVesselWallTemperature_Unit);
			this.rowVesselWallTemperature.Cells.Add(this.cellrowVesselWallTemperaturecolumn5);
			this.rowVesselWallTemperature.Height = 22;
			this.rowVesselWallTemperature.MinHeight = 21;
			// 
			// cellVesselWallTemperature_Prompt
			// 
			this.cellVesselWallTemperature_Prompt.CanBeCurrent = false;
			this.cellVesselWallTemperature_Prompt.ReadOnly = true;
			this.cellVesselWallTemperature_Prompt.Value = "Vessel wall temperature";
			this.cellVesselWallTemperature_Prompt.Initialize("column1");
			// 
			// cellVesselWallTemperature_Label
			// 
			this.cellVesselWallTemperature_Label.CanBeCurrent = false;
			this.cellVesselWallTemperature_Label.ReadOnly = true;
			this.cellVesselWallTemperature_Label.Initialize("column2");
			// 
			// cellVesselWallTemperature_Value
			// 
			this.cellVesselWallTemperature_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellVesselWallTemperature_Value.Initialize("column3");
			// 
			// cellVesselWallTemperature_Unit
			// 
			this.cellVesselWallTemperature_Unit.Initialize("column4");
			// 
			// cellrowVesselWallTemperaturecolumn5
			// 
			this.cellrowVesselWallTemperaturecolumn5.CanBeCurrent = false;
			this.cellrowVesselWallTemperaturecolumn5.Initialize("column5");
			// 
			// rowNormalOpGasPressure
			// 
			this.rowNormalOpGasPressure.AutoHeightMode = Xceed.Grid.AutoHeightMode.MinHeight;
			this.rowNormalOpGasPressure.BackColor = System.Drawing.SystemColors.Window;
			this.rowNormalOpGasPressure.Cells.Add(this.cellNormalOpGasPressure_Prompt);
			this.rowNormalOpGasPressure.Cells.Add(this.cellNormalOpGasPressure_Label);
			this.rowNormalOpGasPressure.Cells.Add(this.cellNormalOpGasPressure_Value);
			this.rowNormalOpGasPressure.Cells.Add(this.cellNormalOpGasPressure_Unit);
			this.rowNormalOpGasPressure.Cells.Add(this.cellrowNormalOpGasPressurecolumn5);
			this.rowNormalOpGasPressure.Height = 22;
			this.rowNormalOpGasPressure.MinHeight = 21;
			// 
			// cellNormalOpGasPressure_Prompt
			// 
			this.cellNormalOpGasPressure_Prompt.CanBeCurrent = false;
			this.cellNormalOpGasPressure_Prompt.ReadOnly = true;
			this.cellNormalOpGasPressure_Prompt.Value = "Normal operating gas pressure";
			this.cellNormalOpGasPressure_Prompt.Initialize("column1");
			// 
			// cellNormalOpGasPressure_Label
			// 
			this.cellNormalOpGasPressure_Label.CanBeCurrent = false;
			this.cellNormalOpGasPressure_Label.ReadOnly = true;
			this.cellNormalOpGasPressure_Label.Initialize("column2");
			// 
			// cellNormalOpGasPressure_Value
			// 
			this.cellNormalOpGasPressure_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellNormalOpGasPressure_Value.Initialize("column3");
			// 
			// cellNormalOpGasPressure_Unit
			// 
			this.cellNormalOpGasPressure_Unit.Initialize("column4");
			// 
			// cellrowNormalOpGasPressurecolumn5
			// 
			this.cellrowNormalOpGasPressurecolumn5.CanBeCurrent = false;
			this.cellrowNormalOpGasPressurecolumn5.Initialize("column5");
			// 
			// rowNormalOpGasTemperature
			// 
			this.rowNormalOpGasTemperature.AutoHeightMode = Xceed.Grid.AutoHeightMode.MinHeight;
			this.rowNormalOpGasTemperature.BackColor = System.Drawing.SystemColors.Window;
			this.rowNormalOpGasTemperature.Cells.Add(this.cellNormalOpGasTemperature_Prompt);
			this.rowNormalOpGasTemperature.Cells.Add(this.cellNormalOpGasTemperature_Label);
			this.rowNormalOpGasTemperature.Cells.Add(this.cellNormalOpGasTemperature_Value);
			this.rowNormalOpGasTemperature.Cells.Add(this.cellNormalOpGasTemperature_Unit);
			this.rowNormalOpGasTemperature.Cells.Add(this.cellrowNormalOpGasTemperaturecolumn5);
			this.rowNormalOpGasTemperature.Height = 22;
			this.rowNormalOpGasTemperature.MinHeight = 21;
			// 
			// cellNormalOpGasTemperature_Prompt
			// 
			this.cellNormalOpGasTemperature_Prompt.CanBeCurrent = false;
			this.cellNormalOpGasTemperature_Prompt.ReadOnly = true;
			this.cellNormalOpGasTemperature_Prompt.Value = "Normal operating gas temperature";
			this.cellNormalOpGasTemperature_Prompt.Initialize("column1");
			// 
			// cellNormalOpGasTemperature_Label
			// 
			this.cellNormalOpGasTemperature_Label.CanBeCurrent = false;
			this.cellNormalOpGasTemperature_Label.ReadOnly = true;
			this.cellNormalOpGasTemperature_Label.Initialize("column2");
			// 
			// cellNormalOpGasTemperature_Value
			// 
			this.cellNormalOpGasTemperature_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellNormalOpGasTemperature_Value.Initialize("column3");
			// 
			// cellNormalOpGasTemperature_Unit
			// 
			this.cellNormalOpGasTemperature_Unit.Initialize("column4");
			// 
			// cellrowNormalOpGasTemperaturecolumn5
			// 
			this.cellrowNormalOpGasTemperaturecolumn5.CanBeCurrent = false;
			this.cellrowNormalOpGasTemperaturecolumn5.Initialize("column5");
			// 
			// rowDischargeCoefficient
			// 
			this.rowDischargeCoefficient.AutoHeightMode = Xceed.Grid.AutoHeightMode.MinHeight;
			this.rowDischargeCoefficient.BackColor = System.Drawing.SystemColors.Window;
			this.rowDischargeCoefficient.Cells.Add(this.cellDischargeCoefficient_Prompt);
			this.rowDischargeCoefficient.Cells.Add(this.cellDischargeCoefficient_Label);
			this.rowDischargeCoefficient.Cells.Add(this.cellDischargeCoefficient_Value);
			this.rowDischargeCoefficient.Cells.Add(this.cellDischargeCoefficient_Unit);
			this.rowDischargeCoefficient.Cells.Add(this.cellrowDischargeCoefficientcolumn5);
			this.rowDischargeCoefficient.Height = 22;
			this.rowDischargeCoefficient.MinHeight = 21;
			// 
			// cellDischargeCoefficient_Prompt
			// 
			this.cellDischargeCoefficient_Prompt.CanBeCurrent = false;
			this.cellDischargeCoefficient_Prompt.ReadOnly = true;
			this.cellDischargeCoefficient_Prompt.Value = "Coefficient of discharge";
			this.cellDischargeCoefficient_Prompt.Initialize("column1");
			// 
			// cellDischargeCoefficient_Label
			// 
			this.cellDischargeCoefficient_Label.CanBeCurrent = false;
			this.cellDischargeCoefficient_Label.ReadOnly = true;
			this.cellDischargeCoefficient_Label.Initialize("column2");
			// 
			// cellDischargeCoefficient_Value
			// 
			this.cellDischargeCoefficient_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellDischargeCoefficient_Value.Initialize("column3");
			// 
			// cellDischargeCoefficient_Unit
			// 
			this.cellDischargeCoefficient_Unit.CanBeCurrent = false;
			this.cellDischargeCoefficient_Unit.Initialize("column4");
			// 
			// cellrowDischargeCoefficientcolumn5
			// 
			this.cellrowDischargeCoefficientcolumn5.CanBeCurrent = false;
			this.cellrowDischargeCoefficientcolumn5.Initialize("column5");
			// 
			// rowMinimumEnvironmentFactor
			// 
			this.rowMinimumEnvironmentFactor.AutoHeightMode = Xceed.Grid.AutoHeightMode.MinHeight;
			this.rowMinimumEnvironmentFactor.BackColor = System.Drawing.SystemColors.Window;
			this.rowMinimumEnvironmentFactor.Cells.Add(this.cellMinimumEnvironmentFactor_Prompt);
			this.rowMinimumEnvironmentFactor.Cells.Add(this.cellMinimumEnvironmentFactor_Label);
			this.rowMinimumEnvironmentFactor.Cells.Add(this.cellMinimumEnvironmentFactor_Value);
			this.rowMinimumEnvironmentFactor.Cells.Add(this.cellMinimumEnvironmentFactor_Unit);
			this.rowMinimumEnvironmentFactor.Cells.Add(this.cellrowMinimumEnvironmentFactorcolumn5);
			this.rowMinimumEnvironmentFactor.Height = 22;
			this.rowMinimumEnvironmentFactor.MinHeight = 21;
			// 
			// cellMinimumEnvironmentFactor_Prompt
			// 
			this.cellMinimumEnvironmentFactor_Prompt.CanBeCurrent = false;
			this.cellMinimumEnvironmentFactor_Prompt.ReadOnly = true;
			this.cellMinimumEnvironmentFactor_Prompt.Value = "Minimum environment factor";
			this.cellMinimumEnvironmentFactor_Prompt.Initialize("column1");
			// 
			// cellMinimumEnvironmentFactor_Label
			// 
			this.cellMinimumEnvironmentFactor_Label.CanBeCurrent = false;
			this.cellMinimumEnvironmentFactor_Label.ReadOnly = true;
			this.cellMinimumEnvironmentFactor_Label.Initialize("column2");
			// 
			// cellMinimumEnvironmentFactor_Value
			// 
			this.cellMinimumEnvironmentFactor_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellMinimumEnvironmentFactor_Value.Initialize("column3");
			// 
			// cellMinimumEnvironmentFactor_Unit
			// 
			this.cellMinimumEnvironmentFactor_Unit.CanBeCurrent = true;
			this.cellMinimumEnvironmentFactor_Unit.Initialize("column4");
			// 
			// cellrowMinimumEnvironmentFactorcolumn5
			// 
			this.cellrowMinimumEnvironmentFactorcolumn5.CanBeCurrent = false;
			this.cellrowMinimumEnvironmentFactorcolumn5.Initialize("column5");
			// 
			// rowDrainagePresence
			// 
			this.rowDrainagePresence.AutoHeightMode = Xceed.Grid.AutoHeightMode.MinHeight;
			this.rowDrainagePresence.BackColor = System.Drawing.SystemColors.Window;
			this.rowDrainagePresence.Cells.Add(this.cellDrainagePresence_Prompt);
			this.rowDrainagePresence.Cells.Add(this.cellDrainagePresence_Label);
			this.rowDrainagePresence.Cells.Add(this.cellDrainagePresence_Value);
			this.rowDrainagePresence.Cells.Add(this.cellDrainagePresence_Unit);
			this.rowDrainagePresence.Cells.Add(this.cellrowDrainagePresencecolumn5);
			this.rowDrainagePresence.Height = 22;
			this.rowDrainagePresence.MinHeight = 22;
			// 
			// cellDrainagePresence_Prompt
			// 
			this.cellDrainagePresence_Prompt.CanBeCurrent = false;
			this.cellDrainagePresence_Prompt.ReadOnly = true;
			this.cellDrainagePresence_Prompt.Value = "Drainage presence";
			this.cellDrainagePresence_Prompt.Initialize("column1");
			// 
			// cellDrainagePresence_Label
			// 
			this.cellDrainagePresence_Label.CanBeCurrent = false;
			this.cellDrainagePresence_Label.ReadOnly = true;
			this.cellDrainagePresence_Label.Initialize("column2");
			// 
			// cellDrainagePresence_Value
			// 
			this.cellDrainagePresence_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellDrainagePresence_Value.Initialize("column3");
			// 
			// cellDrainagePresence_Unit
			// 
			this.cellDrainagePresence_Unit.CanBeCurrent = false;
			this.cellDrainagePresence_Unit.ReadOnly = true;
			this.cellDrainagePresence_Unit.Initialize("column4");
			// 
			// cellrowDrainagePresencecolumn5
			// 
			this.cellrowDrainagePresencecolumn5.CanBeCurrent = false;
			this.cellrowDrainagePresencecolumn5.Initialize("column5");
			// 
			// rowTypeOfIsolation
			// 
			this.rowTypeOfIsolation.AutoHeightMode = Xceed.Grid.AutoHeightMode.MinHeight;
			this.rowTypeOfIsolation.BackColor = System.Drawing.SystemColors.Window;
			this.rowTypeOfIsolation.Cells.Add(this.cellTypeOfIsolation_Prompt);
			this.rowTypeOfIsolation.Cells.Add(this.cellTypeOfIsolationSign);
			this.rowTypeOfIsolation.Cells.Add(this.cellTypeOfIsolationValue);
			this.rowTypeOfIsolation.Cells.Add(this.cellvalueRow8column4);
			this.rowTypeOfIsolation.Cells.Add(this.cellrowTypeOfIsolationcolumn5);
			this.rowTypeOfIsolation.Height = 22;
			this.rowTypeOfIsolation.MinHeight = 22;
			// 
			// cellTypeOfIsolation_Prompt
			// 
			this.cellTypeOfIsolation_Prompt.CanBeCurrent = false;
			this.cellTypeOfIsolation_Prompt.ReadOnly = true;
			this.cellTypeOfIsolation_Prompt.Value = "Type of isolation";
			this.cellTypeOfIsolation_Prompt.Initialize("column1");
			// 
			// cellTypeOfIsolationSign
			// 
			this.cellTypeOfIsolationSign.CanBeCurrent = false;
			this.cellTypeOfIsolationSign.ReadOnly = true;
			this.cellTypeOfIsolationSign.Initialize("column2");
			// 
			// cellTypeOfIsolationValue
			// 
			this.cellTypeOfIsolationValue.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellTypeOfIsolationValue.Initialize("column3");
			// 
			// cellvalueRow8column4
			// 
			this.cellvalueRow8column4.CanBeCurrent = false;
			this.cellvalueRow8column4.ReadOnly = true;
			this.cellvalueRow8column4.Initialize("column4");
			// 
			// cellrowTypeOfIsolationcolumn5
			// 
			this.cellrowTypeOfIsolationcolumn5.CanBeCurrent = false;
			this.cellrowTypeOfIsolationcolumn5.Initialize("column5");
			// 
			// rowEnvironmentFactor
			// 
			this.rowEnvironmentFactor.AutoHeightMode = Xceed.Grid.AutoHeightMode.MinHeight;
			this.rowEnvironmentFactor.BackColor = System.Drawing.SystemColors.Window;
			this.rowEnvironmentFactor.Cells.Add(this.cellEnvironmentFactor_Prompt);
			this.rowEnvironmentFactor.Cells.Add(this.cellEnvironmentFactor_Label);
			this.rowEnvironmentFactor.Cells.Add(this.cellEnvironmentFactor_Value);
			this.rowEnvironmentFactor.Cells.Add(this.cellEnvironmentFactor_Unit);
			this.rowEnvironmentFactor.Cells.Add(this.cellrowEnvironmentFactorcolumn5);
			this.rowEnvironmentFactor.Height = 22;
			this.rowEnvironmentFactor.MinHeight = 22;
			// 
			// cellEnvironmentFactor_Prompt
			// 
			this.cellEnvironmentFactor_Prompt.CanBeCurrent = false;
			this.cellEnvironmentFactor_Prompt.ReadOnly = true;
			this.cellEnvironmentFactor_Prompt.Value = "Environment factor";
			this.cellEnvironmentFactor_Prompt.Initialize("column1");
			// 
			// cellEnvironmentFactor_Label
			// 
			this.cellEnvironmentFactor_Label.CanBeCurrent = false;
			this.cellEnvironmentFactor_Label.ReadOnly = true;
			this.cellEnvironmentFactor_Label.Initialize("column2");
			// 
			// cellEnvironmentFactor_Value
			// 
			this.cellEnvironmentFactor_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellEnvironmentFactor_Value.Initialize("column3");
			// 
			// cellEnvironmentFactor_Unit
			// 
			this.cellEnvironmentFactor_Unit.CanBeCurrent = false;
			this.cellEnvironmentFactor_Unit.ReadOnly = true;
			this.cellEnvironmentFactor_Unit.Initialize("column4");
			// 
			// cellrowEnvironmentFactorcolumn5
			// 
			this.cellrowEnvironmentFactorcolumn5.CanBeCurrent = false;
			this.cellrowEnvironmentFactorcolumn5.Initialize("column5");
			// 
			// rowHeatOfEvaporation
			// 
			this.rowHeatOfEvaporation.AutoHeightMode = Xceed.Grid.AutoHeightMode.MinHeight;
			this.rowHeatOfEvaporation.Cells.Add(this.cellHeatOfEvaporation_Prompt);
			this.rowHeatOfEvaporation.Cells.Add(this.cellHeatOfEvaporation_Label);
			this.rowHeatOfEvaporation.Cells.Add(this.cellHeatOfEvaporation_Value);
			this.rowHeatOfEvaporation.Cells.Add(this.cellHeatOfEvaporation_Unit);
			this.rowHeatOfEvaporation.Cells.Add(this.cellrowHeatOfEvaporationcolumn5);
			this.rowHeatOfEvaporation.Height = 22;
			this.rowHeatOfEvaporation.MinHeight = 22;
			// 
			// cellHeatOfEvaporation_Prompt
			// 
			this.cellHeatOfEvaporation_Prompt.BackColor = System.Drawing.SystemColors.Window;
			this.cellHeatOfEvaporation_Prompt.CanBeCurrent = false;
			this.cellHeatOfEvaporation_Prompt.ReadOnly = true;
			this.cellHeatOfEvaporation_Prompt.Value = "Heat of evaporation";
			this.cellHeatOfEvaporation_Prompt.Initialize("column1");
			// 
			// cellHeatOfEvaporation_Label
			// 
			this.cellHeatOfEvaporation_Label.BackColor = System.Drawing.SystemColors.Window;
			this.cellHeatOfEvaporation_Label.CanBeCurrent = false;
			this.cellHeatOfEvaporation_Label.ReadOnly = true;
			this.cellHeatOfEvaporation_Label.Initialize("column2");
			// 
			// cellHeatOfEvaporation_Value
			// 
			this.cellHeatOfEvaporation_Value.BackColor = System.Drawing.SystemColors.Window;
			this.cellHeatOfEvaporation_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellHeatOfEvaporation_Value.Initialize("column3");
			// 
			// cellHeatOfEvaporation_Unit
			// 
			this.cellHeatOfEvaporation_Unit.BackColor = System.Drawing.SystemColors.Window;
			this.cellHeatOfEvaporation_Unit.Initialize("column4");
			// 
			// cellrowHeatOfEvaporationcolumn5
			// 
			this.cellrowHeatOfEvaporationcolumn5.BackColor = System.Drawing.SystemColors.Window;
			this.cellrowHeatOfEvaporationcolumn5.CanBeCurrent = false;
			this.cellrowHeatOfEvaporationcolumn5.Initialize("column5");
			// 
			// rowMinimumMassFlow
			// 
			this.rowMinimumMassFlow.BackColor = System.Drawing.SystemColors.Window;
			this.rowMinimumMassFlow.Cells.Add(this.cellvalueRow2column1);
			this.rowMinimumMassFlow.Cells.Add(this.cellvalueRow2column2);
			this.rowMinimumMassFlow.Cells.Add(this.cellMinimumMassFlow_Value);
			this.rowMinimumMassFlow.Cells.Add(this.cellMinimumMassFlow_Unit);
			this.rowMinimumMassFlow.Cells.Add(this.cellvalueRow2column5);
			this.rowMinimumMassFlow.Height = 22;
			// 
			// cellvalueRow2column1
			// 
			this.cellvalueRow2column1.CanBeCurrent = false;
			this.cellvalueRow2column1.Value = "Minimum required mass flow";
			this.cellvalueRow2column1.Initialize("column1");
			// 
			// cellvalueRow2column2
			// 
			this.cellvalueRow2column2.CanBeCurrent = false;
			this.cellvalueRow2column2.Initialize("column2");
			// 
			// cellMinimumMassFlow_Value
			// 
			this.cellMinimumMassFlow_Value.CanBeCurrent = false;
			this.cellMinimumMassFlow_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellMinimumMassFlow_Value.ReadOnly = true;
			this.cellMinimumMassFlow_Value.Initialize("column3");
			// 
			// cellMinimumMassFlow_Unit
			// 
			this.cellMinimumMassFlow_Unit.Initialize("column4");
			// 
			// cellvalueRow2column5
			// 
			this.cellvalueRow2column5.CanBeCurrent = false;
			this.cellvalueRow2column5.Initialize("column5");
			// 
			// rowMinimumArea
			// 
			this.rowMinimumArea.BackColor = System.Drawing.SystemColors.Window;
			this.rowMinimumArea.Cells.Add(this.cellvalueRow1column1);
			this.rowMinimumArea.Cells.Add(this.cellvalueRow1column2);
			this.rowMinimumArea.Cells.Add(this.cellMinimumArea_Value);
			this.rowMinimumArea.Cells.Add(this.cellMinimumArea_Unit);
			this.rowMinimumArea.Cells.Add(this.cellvalueRow1column5);
			this.rowMinimumArea.Height = 22;
			// 
			// cellvalueRow1column1
			// 
			this.cellvalueRow1column1.CanBeCurrent = false;
			this.cellvalueRow1column1.Value = "Minimum required effective discharge area";
			this.cellvalueRow1column1.Initialize("column1");
			// 
			// cellvalueRow1column2
			// 
			this.cellvalueRow1column2.CanBeCurrent = false;
			this.cellvalueRow1column2.Initialize("column2");
			// 
			// cellMinimumArea_Value
			// 
			this.cellMinimumArea_Value.CanBeCurrent = false;
			this.cellMinimumArea_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellMinimumArea_Value.ReadOnly = true;
			this.cellMinimumArea_Value.Initialize("column3");
			// 
			// cellMinimumArea_Unit
			// 
			this.cellMinimumArea_Unit.Initialize("column4");
			// 
			// cellvalueRow1column5
			// 
			this.cellvalueRow1column5.CanBeCurrent = false;
			this.cellvalueRow1column5.Initialize("column5");
			// 
			// UserControlSizingFirecase
			// 
			this.Controls.Add(this.gridInternal);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Name = "UserControlSizingFirecase";
			this.Size = new System.Drawing.Size(616, 546);
			this.Load += new System.EventHandler(this.UserControlSizingFirecase_Load);
			((System.ComponentModel.ISupportInitialize)(this.gridInternal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowDataTemplate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowColumnManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowCalculationType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowTypeOfVessel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowHeadDesign)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowVesselElevation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowVesselDiameter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowVesselLength)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowLiquidDepth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowLiquidLevel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowWettedSurfaceCalc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowWettedSurfaceManual)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowUnwettedSurfaceCalc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowUnwettedSurfaceManual)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowVesselWallTemperature)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowNormalOpGasPressure)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowNormalOpGasTemperature)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowDischargeCoefficient)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowMinimumEnvironmentFactor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowDrainagePresence)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowTypeOfIsolation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowEnvironmentFactor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowHeatOfEvaporation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowMinimumMassFlow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowMinimumArea)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	
		#region ISizingView Members

		/// <summary>
		/// The sizing shown by this view. Setting it does not refresh the grid; that waits for the
		/// next Update call.
		/// </summary>
		public Sizing Sizing
		{
			// Returns the reference last assigned, or null before any assignment.
			get
			{
				return _currentSizing;
			}

			// Assigning null makes later Update calls do nothing, so the grid keeps whatever it
			// last drew.
			set
			{
				_currentSizing = value;
			}
		}
	
		#endregion

		#region IBaseView Members

		/// <summary>
		/// Required by the interface but empty, so a Show request changes nothing here; only Update
		/// redraws the grid.
		/// </summary>
		void IBaseView.Show(Target target)
		{
		}
		#endregion

		#region IBaseView Members

		/// <summary>
		/// Refresh entry point from the core. A call from a worker thread is marshalled back onto
		/// the UI thread with Invoke, which blocks until the refresh is done. Nothing is drawn
		/// while no sizing is set.
		/// </summary>
		void IBaseView.Update(Target target)
		{
			// InvokeRequired is true when the caller runs on a thread other than the one that
			// created the control's handle.
			if (!this.InvokeRequired)
			{
				// Without a sizing there is nothing to show, and PopulateForm dereferences the
				// sizing directly.
				if (_currentSizing != null)
				{
					// Each call rebuilds every text, comment and combo from scratch, so repeated
					// updates with the same sizing redo the same work.
					PopulateForm();
				}
			}
			else
			{
				// Re-enters this same method on the UI thread, where InvokeRequired is false and
				// the populate branch runs.
				this.Invoke(new TargetMethodInvoker(((IBaseView)this).Update), new object[1] { target });
			}
		}
		#endregion

		#region UI Methods

		/// <summary>
		/// Rebuilds the whole grid from the current sizing: designation texts, comment cells,
		/// combos, then row visibility and panel height. It assumes a sizing is set and that the
		/// control has a parent.
		/// </summary>
		private void PopulateForm()
		{
			// The caption is replaced at every refresh with the resource text, overriding the
			// designer default.
			groupByRow1.NoGroupText = Core.Utils.GetResourceString("Web.EditSizing.FireCase");

			#region		Fill grid

			// For each row, fills the symbol cell in the fifth column and the prompt text from the
			// designation; rows passed null for the label get no label text. This runs before the
			// null fire-case check, so it runs for every sizing.
			Utils.GetSymbolDesignationText(
				DesignationNumbers.CalculationType,
				this.cellrowCalculationTypecolumn5,
				this.cellCalculationTypePrompt,
				null,
				_currentSizing
				);
			Utils.GetSymbolDesignationText(
				DesignationNumbers.TypeOfVessel,
				this.cellrowTypeOfVesselcolumn5,
				this.cellTypeOfVessel_Prompt,
				null,
				_currentSizing
				);
			Utils.GetSymbolDesignationText(
				DesignationNumbers.HeadDesign,
				this.cellrowHeadDesigncolumn5,
				this.cellHeadDesign_Prompt,
				null,
				_currentSizing
				);
			// Drainage presence passes null for the label even though its row has a label cell, as
			// the other combo-driven rows do.
			Utils.GetSymbolDesignationText(
				DesignationNumbers.DrainagePresence,
				this.cellrowDrainagePresencecolumn5,
				this.cellDrainagePresence_Prompt,
				null,
				_currentSizing
				);
			Utils.GetSymbolDesignationText(
				DesignationNumbers.VesselElevation,
				this.cellrowVesselElevationcolumn5,
				this.cellVesselElevation_Prompt,
				this.cellVesselElevation_Label,
				_currentSizing
				);
			Utils.GetSymbolDesignationText(
				DesignationNumbers.LiquidDepth,
				this.cellrowLiquidDepthcolumn5,
				this.cellLiquidDepth_Prompt,
				this.cellLiquidDepth_Label,
				_currentSizing
				);
			// The effective-liquid-level row is filled from its expression designation, and that
			// same designation is registered for comments further down.
			Utils.GetSymbolDesignationText(
				DesignationNumbers.EffectiveLiquidLevelExpression,
				this.cellrowLiquidLevelcolumn5,
				this.cellrowLiquidLevel_Prompt,
				this.cellrowLiquidLevel_Label,
				_currentSizing
				);
			Utils.GetSymbolDesignationText(
				DesignationNumbers.VesselDiameter,
				this.cellrowVesselDiametercolumn5,
				this.cellVesselDiameter_Prompt,
				this.cellVesselDiameter_Label,
				_currentSizing
				);
			Utils.GetSymbolDesignationText(
				DesignationNumbers.VesselLength,
				this.cellrowVesselLengthcolumn5,
				this.cellVesselLength_Prompt,
				this.cellVesselLength_Label,
				_currentSizing
				);
			Utils.GetSymbolDesignationText(
				DesignationNumbers.TypeOfIsolation,
				this.cellrowTypeOfIsolationcolumn5,
				this.cellTypeOfIsolation_Prompt,
				null,
				_currentSizing
				);
			Utils.GetSymbolDesignationText(
				DesignationNumbers.EnvironmentFactor,
				this.cellrowEnvironmentFactorcolumn5,
				this.cellEnvironmentFactor_Prompt,
				this.cellEnvironmentFactor_Label,
				_currentSizing
				);
			Utils.GetSymbolDesignationText(
				DesignationNumbers.EvaporationHeat,
				this.cellrowHeatOfEvaporationcolumn5,
				this.cellHeatOfEvaporation_Prompt,
				this.cellHeatOfEvaporation_Label,
				_currentSizing
				);
			Utils.GetSymbolDesignationText(
				DesignationNumbers.WettedSurfaceCalculated,
				this.cellrowWettedSurfaceCalccolumn5,
				this.cellWettedSurfaceCalc_Prompt,
				this.cellWettedSurfaceCalc_Label,
				_currentSizing
				);
			Utils.GetSymbolDesignationText(
				DesignationNumbers.WettedSurfaceManual,
				this.cellrowWettedSurfaceManualcolumn5,
				this.cellWettedSurfaceManual_Prompt,
				this.cellWettedSurfaceManual_Label,
				_currentSizing
				);
			Utils.GetSymbolDesignationText(
				DesignationNumbers.VesselWallTemperature,
				this.cellrowVesselWallTemperaturecolumn5,
				this.cellVesselWallTemperature_Prompt,
				this.cellVesselWallTemperature_Label,
				_currentSizing
				);
			Utils.GetSymbolDesignationText(
				DesignationNumbers.GasNormalPressure,
				this.cellrowNormalOpGasPressurecolumn5,
				this.cellNormalOpGasPressure_Prompt,
				this.cellNormalOpGasPressure_Label,
				_currentSizing
				);
			Utils.GetSymbolDesignationText(
				DesignationNumbers.GasNormalTemperature,
				this.cellrowNormalOpGasTemperaturecolumn5,
				this.cellNormalOpGasTemperature_Prompt,
				this.cellNormalOpGasTemperature_Label,
				_currentSizing
				);
			Utils.GetSymbolDesignationText(
				DesignationNumbers.DischargeCoefficient,
				this.cellrowDischargeCoefficientcolumn5,
				this.cellDischargeCoefficient_Prompt,
				this.cellDischargeCoefficient_Label,
				_currentSizing
				);
			Utils.GetSymbolDesignationText(
				DesignationNumbers.MinimumFactorValue,
				this.cellrowMinimumEnvironmentFactorcolumn5,
				this.cellMinimumEnvironmentFactor_Prompt,
				this.cellMinimumEnvironmentFactor_Label,
				_currentSizing
				);
			Utils.GetSymbolDesignationText(
				DesignationNumbers.UnwettedSurfaceCalculated,
				this.cellrowUnwettedSurfaceCalccolumn5,
				this.cellUnwettedSurfaceCalc_Prompt,
				this.cellUnwettedSurfaceCalc_Label,
				_currentSizing
				);
			Utils.GetSymbolDesignationText(
				DesignationNumbers.UnwettedSurfaceManual,
				this.cellrowUnwettedSurfaceManualcolumn5,
				this.cellUnwettedSurfaceManual_Prompt,
				this.cellUnwettedSurfaceManual_Label,
				_currentSizing
				);
			// For the mass-flow row, the prompt and label go to its first two cells, which keep
			// their generic designer names.
			Utils.GetSymbolDesignationText
				(
				DesignationNumbers.RequiredMassFlow,
				this.cellvalueRow2column5,
				cellvalueRow2column1,
				this.cellvalueRow2column2,
				_currentSizing
				);
			Utils.GetSymbolDesignationText
				(
				DesignationNumbers.RequiredFlowArea,
				this.cellvalueRow1column5,
				cellvalueRow1column1,
				this.cellvalueRow1column2,
				_currentSizing
				);

			// Each designation is paired with the fifth-column cell of its row so the comments
			// controller can show that item's comment there. The required flow area is the only
			// filled row not registered here.
			commentsController1.Register(DesignationNumbers.CalculationType, cellrowCalculationTypecolumn5);
			commentsController1.Register(DesignationNumbers.TypeOfVessel, cellrowTypeOfVesselcolumn5);
			commentsController1.Register(DesignationNumbers.HeadDesign, cellrowHeadDesigncolumn5);
			commentsController1.Register(DesignationNumbers.DrainagePresence, cellrowDrainagePresencecolumn5);
			commentsController1.Register(DesignationNumbers.VesselElevation, cellrowVesselElevationcolumn5);
			commentsController1.Register(DesignationNumbers.LiquidDepth, cellrowLiquidDepthcolumn5);
			commentsController1.Register(DesignationNumbers.VesselDiameter, cellrowVesselDiametercolumn5);
			commentsController1.Register(DesignationNumbers.VesselLength, cellrowVesselLengthcolumn5);
			commentsController1.Register(DesignationNumbers.TypeOfIsolation, cellrowTypeOfIsolationcolumn5);
			commentsController1.Register(DesignationNumbers.EnvironmentFactor, cellrowEnvironmentFactorcolumn5);
			commentsController1.Register(DesignationNumbers.EvaporationHeat, cellrowHeatOfEvaporationcolumn5);
			commentsController1.Register(DesignationNumbers.WettedSurfaceCalculated, cellrowWettedSurfaceCalccolumn5);
			commentsController1.Register(DesignationNumbers.WettedSurfaceManual, cellrowWettedSurfaceManualcolumn5);
			commentsController1.Register(DesignationNumbers.VesselWallTemperature, cellrowVesselWallTemperaturecolumn5);
			commentsController1.Register(DesignationNumbers.GasNormalPressure, cellrowNormalOpGasPressurecolumn5);
			commentsController1.Register(DesignationNumbers.GasNormalTemperature, cellrowNormalOpGasTemperaturecolumn5);
			commentsController1.Register(DesignationNumbers.EffectiveLiquidLevelExpression, cellrowLiquidLevelcolumn5);
			commentsController1.Register(DesignationNumbers.DischargeCoefficient, cellrowDischargeCoefficientcolumn5);
			commentsController1.Register(DesignationNumbers.MinimumFactorValue, cellrowMinimumEnvironmentFactorcolumn5);
			commentsController1.Register(DesignationNumbers.UnwettedSurfaceCalculated, cellrowUnwettedSurfaceCalccolumn5);
			commentsController1.Register(DesignationNumbers.UnwettedSurfaceManual, cellrowUnwettedSurfaceManualcolumn5);
			// Mass flow is registered to the same fifth-column cell that the designation call
			// above already wrote to.
			commentsController1.Register(DesignationNumbers.RequiredMassFlow, cellvalueRow2column5);
			// Registration must finish before this call, since only registered cells are refreshed
			// from the sizing's fire-case report section.
			commentsController1.UpdateSizing(_currentSizing, ReportSectionsEnumeration.SizingFirecase);


			#endregion

			// Assigned only in the branch that continues, so the combo setup below always works
			// with a non-null fire case.
			Core.FireCase.FireCaseAPI520 fireCase;
			// A sizing without a fire case hides the whole host container and stops here, before
			// any combo is set up, so none of the combo handlers run and none touch a null fire
			// case. Comments and designations above are still filled in first.
			if (_currentSizing.FireCase == null)
			{
				// The parent is dereferenced without a check, so this control must sit inside a
				// container before Update runs; the container stays hidden until a later update
				// whose sizing has a fire case.
				this.Parent.Visible = false;
				return;
			}
			else
			{
				// Needed because an earlier update for a sizing without a fire case may have
				// hidden the container.
				this.Parent.Visible = true;
				fireCase = _currentSizing.FireCase;
			}

			// Each combo is seeded with the fire case's current enum value by name and given the
			// handler that writes a new choice back to the fire case.
			Utils.SetupGridCellCombo(cellCalculationTypeValue, typeof(Pelvirel.Valvestar.Core.FireCaseCalculationType), fireCase.CalculationType.ToString(), new System.EventHandler(CalculationTypeCombo_SelectionChangeCommitted));
			// The vessel-type combo must be set up before the calculation-type handler runs at the
			// end of this method, since that handler reads the vessel type from this combo rather
			// than from the fire case.
			Utils.SetupGridCellCombo(cellTypeOfVesselValue, typeof(Core.VesselType), fireCase.VesselType.ToString(), new System.EventHandler(VesselTypeCombo_SelectionChangeCommitted));
			Utils.SetupGridCellCombo(cellTypeOfIsolationValue, typeof(Core.VesselIsolationType), fireCase.IsolationType.ToString(), new System.EventHandler(IsolationType_SelectionChangeCommitted));
			Utils.SetupGridCellCombo(cellHeadDesignValue, typeof(Core.VesselHeadType), fireCase.VesselHead.ToString(), new System.EventHandler(this.HeadDesign_SelectionChangeCommitted));

			// Drainage is a yes/no choice, stored in the fire case as a YesNoEnum value and seeded
			// here by that value's name.
			Utils.SetupGridCellCombo(cellDrainagePresence_Value, typeof(Core.YesNoEnum), fireCase.DrainagePresence.ToString(), new System.EventHandler(this.DrainagePresence_SelectionChangeCommitted));
			/*	Due to the multiple dependent rows in the footer we need to trigger the selectionchangedcommited
				event here once so the rows have the correct visibility */
			CalculationTypeCombo_SelectionChangeCommitted(this, new EventArgs());

		}
		#endregion

		/// <summary>
		/// Only a resize raised by the grid itself redistributes the column widths around the
		/// prompt column.
		/// </summary>
		private void gridControlServiceCondition_Resize(object sender, System.EventArgs e)
		{
			// Resize events from any other sender are ignored; the designer code attaches this
			// handler to the grid's own Resize event.
			if (sender is GridControl)
			{
				// The prompt column sits at visible index 1, after the 40-pixel symbol column at
				// index 0, and only that index is passed to the width helper.
				Utils.ResizeGridColumns(this.gridInternal, this.colPrompt.VisibleIndex);
			}
		}

		/// <summary>
		/// Attached to the Load event in the designer code but empty, so nothing is filled at load
		/// time; the grid stays blank until Update.
		/// </summary>
		private void UserControlSizingFirecase_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Unlike the handler above, it does not check the sender, and it passes both the prompt
		/// column (index 1) and the value column (index 3) to the width helper.
		/// </summary>
		private void gridInternal_Resize(object sender, System.EventArgs e)
		{
			Utils.ResizeGridColumns(this.gridInternal, this.colPrompt.VisibleIndex, this.colValue.VisibleIndex);
		}

		#region Grid and Selector Event Handlers
		/// <summary>
		/// Handles the SelectionChanged event of the ComboSelector control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		protected void CalculationTypeCombo_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			// This handler dereferences the fire case without a check; it is only wired up after
			// PopulateForm has confirmed the fire case exists.
			Core.FireCase.FireCaseAPI520 fireCase = _currentSizing.FireCase;
			// The chosen calculation type is written to the fire case first, because the switch
			// below branches on the fire case's value and not on the combo.
			fireCase.CalculationType = (Core.FireCaseCalculationType)Utils.GetSelectedEnumItemFromCellCombo<Core.FireCaseCalculationType>(cellCalculationTypeValue);
			// need to consider the adjusted pitch of the multiple rows in the footer,
			// so we need to keep track of the number of hidden rows
			int hiddenrows = 0;
			// Check if the vessel is a Sphere
			Core.VesselType selectedVesselType = Utils.GetSelectedEnumItemFromCellCombo<VesselType>(cellTypeOfVesselValue);
			// Sphere hides length and head design and counts two hidden rows. The vessel type is
			// read from the combo, not from the fire case, so this relies on the combo having been
			// set up before this handler runs.
			if (selectedVesselType == Core.VesselType.Spherical)
			{
				/*	Only vessel diameter is required, if the vessel type is sphere
					so hide not needed input rows */
				rowVesselLength.Visible = false;
				rowHeadDesign.Visible = false;
				// The final height is the visible footer rows times the calculation-type row's
				// height, plus the 22-pixel caption row. For example, a spherical Unwetted vessel
				// ends with 2 + 9 = 11 hidden rows out of 23, giving 12 row heights plus 22.
				hiddenrows = hiddenrows + 2;
			}
			else
			{
				// A non-spherical vessel shows both rows again, undoing a hide from an earlier
				// call, and adds nothing to the hidden count.
				rowVesselLength.Visible = true;
				rowHeadDesign.Visible = true;
			}
			// set all rows to invisible 
			// depending on the selected calculation type only necessary rows will become visible
			rowDrainagePresence.Visible = false;
			// This reset is needed because a call may follow one made for another calculation
			// type, and rows shown then must not stay visible now.
			this.rowVesselElevation.Visible = false;
			this.rowLiquidDepth.Visible = false;
			this.rowTypeOfIsolation.Visible = false;
			this.rowEnvironmentFactor.Visible = false;
			this.rowHeatOfEvaporation.Visible = false;
			this.rowWettedSurfaceCalc.Visible = false;
			this.rowWettedSurfaceManual.Visible = false;
			this.rowVesselWallTemperature.Visible = false;
			this.rowNormalOpGasPressure.Visible = false;
			this.rowNormalOpGasTemperature.Visible = false;
			this.rowLiquidLevel.Visible = false;
			this.rowDischargeCoefficient.Visible = false;
			this.rowMinimumEnvironmentFactor.Visible = false;
			this.rowUnwettedSurfaceCalc.Visible = false;
			this.rowUnwettedSurfaceManual.Visible = false;
			// The minimum-area result row is part of the reset, so it appears only when the
			// Unwetted case turns it back on.
			this.rowMinimumArea.Visible = false;
			
			// default physical unit controll
			unitController1.Register(cellVesselDiameter_Value, cellVesselDiameter_Unit, fireCase.VesselDiameter, null);
			// Diameter, length and mass flow are bound on every call, whatever the calculation
			// type, because they sit outside the switch below.
			unitController1.Register(cellVesselLength_Value, cellVesselLength_Unit, fireCase.VesselLength, null);
			unitController1.Register(cellMinimumMassFlow_Value, cellMinimumMassFlow_Unit, fireCase.RequiredMassFlow, null);

			// Every case-dependent row was hidden above; each case shows only its own rows and
			// registers their unit cells. Any other calculation type leaves all of them hidden and
			// adds nothing to the hidden count.
			switch (fireCase.CalculationType)
			{
				// Wetted shows nine rows but adds eight to the count, because the count is of rows
				// left hidden, here the eight Unwetted-only rows. For a cylindrical vessel that
				// leaves 23 - 8 = 15 visible rows.
				case FireCaseCalculationType.Wetted:
					rowDrainagePresence.Visible = true;
					this.rowVesselElevation.Visible = true;
					this.rowLiquidDepth.Visible = true;
					this.rowTypeOfIsolation.Visible = true;
					this.rowEnvironmentFactor.Visible = true;
					this.rowHeatOfEvaporation.Visible = true;
					this.rowWettedSurfaceCalc.Visible = true;
					this.rowWettedSurfaceManual.Visible = true;
					this.rowLiquidLevel.Visible = true;
					hiddenrows = hiddenrows + 8;
					// default physical unit controll
					unitController1.Register(cellLiquidDepth_Value, cellLiquidDepth_Unit, fireCase.LiquidDepth, null);
					unitController1.Register(cellEnvironmentFactor_Value, cellEnvironmentFactor_Unit, fireCase.EnvironmentFactor, null);
					unitController1.Register(cellLiquidLevel_Value, cellLiquidLevel_Unit, fireCase.EffectiveLiquidLevel, null);
					unitController1.Register(cellVesselElevation_Value, cellVesselElevation_Unit, fireCase.VesselElevation, null);
					unitController1.Register(cellHeatOfEvaporation_Value, cellHeatOfEvaporation_Unit, fireCase.EvaporationHeat, null);
					unitController1.Register(cellWettedSurfaceCalc_Value, cellWettedSurfaceCalc_Unit, fireCase.WettedSurfaceCalculated, null);
					unitController1.Register(cellWettedSurfaceManual_Value, cellWettedSurfaceManual_Unit, fireCase.WettedSurfaceManual, null);
					break;
				// Unwetted shows eight rows and adds nine, the Wetted-only rows that stay hidden;
				// only this case shows the minimum-area result and binds it to the fire case's
				// required flow area.
				case FireCaseCalculationType.Unwetted:
					
					rowVesselWallTemperature.Visible = true;
					this.rowNormalOpGasPressure.Visible = true;
					this.rowNormalOpGasTemperature.Visible = true;
					this.rowDischargeCoefficient.Visible = true;
					this.rowMinimumEnvironmentFactor.Visible = true;
					this.rowUnwettedSurfaceCalc.Visible = true;
					this.rowUnwettedSurfaceManual.Visible = true;
					this.rowMinimumArea.Visible = true;
					hiddenrows = hiddenrows + 9;
					// default physical unit controll
					unitController1.Register(cellVesselWallTemperature_Value, cellVesselWallTemperature_Unit, fireCase.VesselWallTemperature, null);
					unitController1.Register(cellNormalOpGasPressure_Value, cellNormalOpGasPressure_Unit, fireCase.GasNormalPressure, null);
					unitController1.Register(cellNormalOpGasTemperature_Value, cellNormalOpGasTemperature_Unit, fireCase.GasNormalTemperature, null);
					unitController1.Register(cellDischargeCoefficient_Value, cellDischargeCoefficient_Unit, fireCase.DischargeCoefficient, null);
					unitController1.Register(cellMinimumEnvironmentFactor_Value, cellMinimumEnvironmentFactor_Unit, fireCase.MinimumFactorValue, null);
					unitController1.Register(cellUnwettedSurfaceCalc_Value, cellUnwettedSurfaceCalc_Unit, fireCase.UnwettedSurfaceCalculated, null);
					unitController1.Register(cellUnwettedSurfaceManual_Value, cellUnwettedSurfaceManual_Unit, fireCase.UnwettedSurfaceManual, null);
					unitController1.Register(cellMinimumArea_Value, cellMinimumArea_Unit, fireCase.RequiredFlowArea, null);
					break;

				default:
					break;
			}
			// adjust pitch of rows in the footer as the pitch is fixed.
			this.Parent.Height = (this.gridInternal.FooterRows.Count - hiddenrows) * this.rowCalculationType.Height + this.groupByRow1.Height;
		}

		/// <summary>
		/// Attached to the isolation combo in PopulateForm; the isolation row itself is visible
		/// only for the Wetted calculation type.
		/// </summary>
		protected void IsolationType_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			// This handler writes just one field of the fire case; it does not recompute
			// which rows are visible or the panel height.
			_currentSizing.FireCase.IsolationType = Utils.GetSelectedEnumItemFromCellCombo<VesselIsolationType>(cellTypeOfIsolationValue);
		}
		
		/// <summary>
		/// Attached to the vessel-type combo; the original sender and event data are passed on
		/// unchanged to the calculation-type handler.
		/// </summary>
		protected void VesselTypeCombo_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			// Changing the vessel type reruns the calculation-type handler so the length and head
			// rows and the panel height follow the new type.
			_currentSizing.FireCase.VesselType = Utils.GetSelectedEnumItemFromCellCombo<VesselType>(cellTypeOfVesselValue);
			// The rerun also reads the calculation-type combo again, writes that value into the
			// fire case, and registers the unit cells for the current case once more.
			CalculationTypeCombo_SelectionChangeCommitted(sender, e);
		} 

		/// <summary>
		/// Stores only the head type; the row is hidden for spherical vessels, but nothing clears
		/// the stored value when that happens.
		/// </summary>
		protected void HeadDesign_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			_currentSizing.FireCase.VesselHead = Utils.GetSelectedEnumItemFromCellCombo<VesselHeadType>(cellHeadDesignValue);
		}

		protected void DrainagePresence_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			// The selection is read back as a YesNoEnum, the same enum type the combo was seeded
			// with in PopulateForm.
			_currentSizing.FireCase.DrainagePresence = Utils.GetSelectedEnumItemFromCellCombo<YesNoEnum>(cellDrainagePresence_Value);
		}
		#endregion
	}
}
