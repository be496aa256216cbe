/*
 * Shows the process data of an API520 two-phase sizing in an editable five-column grid: an omega
 * row carrying an equation picture, then fourteen parameter rows, each with comment, designation,
 * letter, value and unit cells. A caller sets the Sizing property and then calls IBaseView.Update,
 * which moves to the UI thread if needed and runs PopulateForm. PopulateForm hands each value
 * cell, its unit cell and a quantity of the ProcessDataD23 to the unit controller. It then fills
 * each row's designation and comment cells by designation number and lets the comments controller
 * load this sizing's process data comments. Last, it picks an equation image by case and sets the
 * parent's height from the grid. Both controllers are fields shared by every Update call.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.DAL.Designations;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Sizings.API520;
using Pelvirel.Valvestar.Core.Views;
using Pelvirel.Valvestar.UI.Components;
using Xceed.Grid;

namespace Pelvirel.Valvestar.UI
{
	/// <summary>
	/// Summary description for UserControlSizingProcessData.
	/// </summary>	
	public class UserControlSizingProcessDataD23 : UserControl, ISizingView, IBaseView
	{
		#region Private Members

		/// <summary>
		/// Read by Update and PopulateForm; while it is null, Update leaves the grid as it is.
		/// </summary>
		private Sizing _currentSizing;

		/// <summary>
		/// Docked to fill the control; its HeaderRows hold every row shown, and PopulateForm
		/// measures it to set the parent's height.
		/// </summary>
		private Xceed.Grid.GridControl gridControlProcessData;
		private Xceed.Grid.Column column3;
		private Xceed.Grid.Column column4;
		private Xceed.Grid.Column column5;
		private Xceed.Grid.Column column1;
		/// <summary>
		/// Set as the grid's DataRowTemplate; its five cells find the five columns by field name.
		/// </summary>
		private Xceed.Grid.DataRow dataRow1;
		private Xceed.Grid.DataCell celldataRow1Fieldname;
		private Xceed.Grid.DataCell celldataRow1Fieldvalue;
		private Xceed.Grid.DataCell celldataRow1column5;
		private Xceed.Grid.DataCell celldataRow1column1;
		private Xceed.Grid.ValueRow valueRow6;
		/// <summary>
		/// The Designation cell of valueRow6, the Pv0 row, filled from the PressurePv designation.
		/// </summary>
		private Xceed.Grid.ValueCell cellLabelP0;
		private Xceed.Grid.ValueCell cellValuePv0;
		private Xceed.Grid.ValueCell cellUnitPv0;
		private Xceed.Grid.ValueCell cellvalueRow6column1;
		private Xceed.Grid.ValueRow valueRow13;
		private Xceed.Grid.ValueCell cellvalueRow13Fieldname;
		private Xceed.Grid.ValueCell cellValueV0;
		private Xceed.Grid.ValueCell cellUnitV0;
		private Xceed.Grid.ValueCell cellvalueRow13column1;
		private Xceed.Grid.ValueRow valueRow1;
		private Xceed.Grid.ValueCell cellvalueRow1Fieldname;
		private Xceed.Grid.ValueCell cellValueVv10;
		private Xceed.Grid.ValueCell cellUnitVv10;
		private Xceed.Grid.ValueCell cellvalueRow1column1;
		private Xceed.Grid.ValueRow valueRow5;
		private Xceed.Grid.ValueCell cellvalueRow10Fieldname;
		private Xceed.Grid.ValueCell cellValuehvi0;
		private Xceed.Grid.ValueCell cellUnithvi0;
		private Xceed.Grid.ValueCell cellvalueRow5column1;
		private Xceed.Grid.ValueRow valueRow7;
		/// <summary>
		/// The Designation cell of valueRow7, the Cp row, filled from the SpecificHeatCapacity
		/// designation.
		/// </summary>
		private Xceed.Grid.ValueCell cellLabelOverpressure;
		private Xceed.Grid.ValueCell cellValueCp;
		private Xceed.Grid.ValueCell cellUnitCp;
		private Xceed.Grid.ValueCell cellvalueRow7column1;
		private Xceed.Grid.ValueRow valueRow2;
		private Xceed.Grid.ValueCell cellvalueRow2Fieldname;
		private Xceed.Grid.ValueCell cellValuek;
		private Xceed.Grid.ValueCell cellUnitk;
		private Xceed.Grid.ValueCell cellvalueRow2column1;
		private Xceed.Grid.ValueRow valueRow14;
		private Xceed.Grid.ValueCell cellvalueRow14Fieldname;
		private Xceed.Grid.ValueCell cellValueV9;
		private Xceed.Grid.ValueCell cellUnitV9;
		private Xceed.Grid.ValueCell cellvalueRow14column1;
		private Xceed.Grid.ValueRow valueRow8;
		/// <summary>
		/// The Designation cell of valueRow8, the Vvg0 row, filled from the
		/// VapourtoLiquidRatioWeightBasis designation.
		/// </summary>
		private Xceed.Grid.ValueCell cellLabelFlow;
		private Xceed.Grid.ValueCell cellValueVvg0;
		private Xceed.Grid.ValueCell cellUnitVvg0;
		private Xceed.Grid.ValueCell cellvalueRow8column1;
		private Xceed.Grid.ValueRow valueRow3;
		private Xceed.Grid.ValueCell cellvalueRow3Fieldname;
		private Xceed.Grid.ValueCell cellValuenc;
		private Xceed.Grid.ValueCell cellUnitnc;
		private Xceed.Grid.ValueCell cellvalueRow3column1;
		private Xceed.Grid.ValueRow valueRow9;
		private Xceed.Grid.ValueCell cellvalueRow9Fieldname;
		private Xceed.Grid.ValueCell cellValuex0;
		private Xceed.Grid.ValueCell cellUnitx0;
		private Xceed.Grid.ValueCell cellvalueRow9column1;
		private Xceed.Grid.Column column2;
		private Xceed.Grid.DataCell celldataRow1column2;
		private Xceed.Grid.ValueCell cellvalueRow9column2;
		private Xceed.Grid.ValueCell cellvalueRow6column2;
		private Xceed.Grid.ValueCell cellvalueRow13column2;
		private Xceed.Grid.ValueCell cellvalueRow1column2;
		private Xceed.Grid.ValueCell cellvalueRow5column2;
		private Xceed.Grid.ValueCell cellvalueRow7column2;
		private Xceed.Grid.ValueCell cellvalueRow2column2;
		private Xceed.Grid.ValueCell cellvalueRow14column2;
		private Xceed.Grid.ValueCell cellvalueRow8column2;
		private Xceed.Grid.ValueCell cellvalueRow3column2;
		private Xceed.Grid.GroupByRow groupByRow1;
		private Xceed.Grid.ValueRow valueRow4;
		private Xceed.Grid.ValueCell cellvalueRow4Fieldname;
		private Xceed.Grid.ValueCell cellValuePgo;
		private Xceed.Grid.ValueCell cellUnitPgo;
		private Xceed.Grid.ValueCell cellvalueRow4column1;
		private Xceed.Grid.ValueCell cellvalueRow4column2;
		private Xceed.Grid.ValueRow valueRow10;
		private Xceed.Grid.ValueCell cellvalueRow10Fieldname1;
		private Xceed.Grid.ValueCell cellValuer10;
		private Xceed.Grid.ValueCell cellUnitr10;
		private Xceed.Grid.ValueCell cellvalueRow10column1;
		private Xceed.Grid.ValueCell cellvalueRow10column2;
		private Xceed.Grid.ValueRow valueRow11;
		private Xceed.Grid.ValueCell cellvalueRow11Fieldname;
		private Xceed.Grid.ValueCell cellValuengc;
		private Xceed.Grid.ValueCell cellUnitngc;
		private Xceed.Grid.ValueCell cellvalueRow11column1;
		private Xceed.Grid.ValueCell cellvalueRow11column2;
		private Xceed.Grid.ValueRow valueRow12;
		private Xceed.Grid.ValueCell cellvalueRow12Fieldname;
		private Xceed.Grid.ValueCell cellValuenvc;
		private Xceed.Grid.ValueCell cellUnitnvc;
		private Xceed.Grid.ValueCell cellvalueRow12column1;
		private Xceed.Grid.ValueCell cellvalueRow12column2;
		/// <summary>
		/// The first header row; its height starts at 45 and follows the equation image that
		/// PopulateForm loads.
		/// </summary>
		private Xceed.Grid.ValueRow rowPicture;
		/// <summary>
		/// Sits in the Designation column of the omega row and shows the equation image as its
		/// background; it cannot become current.
		/// </summary>
		private Xceed.Grid.ValueCell cellPicture;
		/// <summary>
		/// The only value cell set ReadOnly = true, so omega is shown but can't be typed; the other
		/// value cells set ReadOnly = false or leave it unset.
		/// </summary>
		private Xceed.Grid.ValueCell cellValueOmega;
		private Xceed.Grid.ValueCell cellUnitOmega;
		private Xceed.Grid.ValueCell cellvalueRow15column1;
		private Xceed.Grid.ValueCell cellvalueRow15column2;
		private System.ComponentModel.Container components;

		#endregion

		#region Accessor Methods

		/// <summary>
		/// Has to be set before IBaseView.Update, which reads this sizing to fill the grid.
		/// </summary>
		public Sizing Sizing
		{
			get { return _currentSizing; }
			// Setting the sizing does not refresh the grid; IBaseView.Update has to be called
			// afterwards.
			set { _currentSizing = value; }
		}

		#endregion

		/// <summary>
		/// Builds only the grid layout, with static letters such as "x0" and "Pv0"; no process data
		/// appears until Sizing is set and Update runs.
		/// </summary>
		public UserControlSizingProcessDataD23()
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();			
		}

		#region IBaseSizingView Members

		/// <summary>
		/// Showing needs no work here; the grid is filled by Update.
		/// </summary>
		void IBaseView.Show(Target target)
		{}

		/// <summary>
		/// The target is not read here; it is only passed on when the call is sent to the UI
		/// thread.
		/// </summary>
		void IBaseView.Update(Target target)
		{
			// InvokeRequired is true when the caller is not on the thread that created the
			// control; Invoke then blocks the caller until Update has finished on that thread.
			if (!InvokeRequired)
			{
				// Update does nothing until a sizing has been assigned through the Sizing
				// property.
				if (_currentSizing != null)
				{
					// Each call redoes the whole fill, including the registrations and the resize
					// of the parent.
					PopulateForm();
				}
			}
			else
			{
				// Runs again on the UI thread with the same target; on that second pass
				// InvokeRequired is false, so the grid is only touched from the thread that owns
				// it.
				Invoke(new TargetMethodInvoker(((IBaseView)this).Update), new object[]{target});
			}
		}

		#endregion		

		#region Private Methods
		/// <summary>
		/// Fills the grid in a fixed order: unit bindings, designation texts, comment
		/// registrations, loading of the comments, equation picture, then row and parent heights.
		/// It expects _currentSizing to be set and the control to sit in a parent.
		/// </summary>
		private void PopulateForm()
		{	
			//Set the text associated with the editable process data
			groupByRow1.NoGroupText = Pelvirel.Valvestar.Core.Utils.GetResourceString("UserControlSizingProcessData.groupByRow1");
            
            // The as-casts expect an API520 two-phase service condition holding ProcessDataD23
            // data; the rest of the method dereferences both results.
            ServiceConditionTwoPhaseFlowAPI520 serviceCondition = _currentSizing.ServiceCondition as ServiceConditionTwoPhaseFlowAPI520;
            ProcessDataD23 processData = serviceCondition.ProcessData as ProcessDataD23;

			// The cast to ProcessData makes C# read omega as declared on the base type, even if
			// ProcessDataD23 declares its own member of that name.
			unitController1.Register(cellValueOmega, cellUnitOmega, ((ProcessData)processData).omega);
			// Each call pairs the value cell and the unit cell of one row with one process data
			// quantity; the symbol in the Letter column of that row is static text set in
			// InitializeComponent.
			unitController1.Register(cellValuex0, cellUnitx0, processData.x0);
			unitController1.Register(cellValueV0, cellUnitV0, processData.v0);
			unitController1.Register(cellValuek, cellUnitk, processData.k);
			unitController1.Register(cellValueCp, cellUnitCp, processData.Cp);
			unitController1.Register(cellValueVvg0, cellUnitVvg0, processData.vvg0);	
			unitController1.Register(cellValuePv0, cellUnitPv0, processData.Pv0);
			// Cell names don't always spell the property they show: cellValuehvi0 shows hvl0,
			// cellValueVv10 shows vvl0, cellValuePgo shows Pg0 and cellValuer10 shows rhol0.
			unitController1.Register(cellValuehvi0, cellUnithvi0, processData.hvl0);
			unitController1.Register(cellValueVv10, cellUnitVv10, processData.vvl0);
			// nc is read through the base ProcessData type for the same reason as omega.
			unitController1.Register(cellValuenc, cellUnitnc, ((ProcessData)processData).nc);
			unitController1.Register(cellValueV9, cellUnitV9, processData.v9);
			unitController1.Register(cellValuePgo, cellUnitPgo, processData.Pg0);
			unitController1.Register(cellValuer10, cellUnitr10, processData.rhol0);
			unitController1.Register(cellValuengc, cellUnitngc, processData.ngc);
			unitController1.Register(cellValuenvc, cellUnitnvc, processData.nvc);

            //Set the Designations
            Utils.GetSymbolDesignationText(DesignationNumbers.Vapor_gas_or_combined_vapor_and_gas_mass_fraction,
                cellvalueRow9column2, cellvalueRow9Fieldname, cellvalueRow9column1);

            // As in the call above, the three cells are the comment cell, the Designation cell and
            // the Letter cell of one row, here valueRow6. Mixing cells from different rows would
            // split one row's labels.
            Utils.GetSymbolDesignationText(DesignationNumbers.PressurePv,
                cellvalueRow6column2, cellLabelP0, cellvalueRow6column1);

            Utils.GetSymbolDesignationText(DesignationNumbers.SpecificVolume,
                cellvalueRow13column2, cellvalueRow13Fieldname, cellvalueRow13column1);

            Utils.GetSymbolDesignationText(DesignationNumbers.VolumeVol,
                cellvalueRow1column2, cellvalueRow1Fieldname, cellvalueRow1column1);

            // cellvalueRow10Fieldname is the name cell of valueRow5; the name cell of valueRow10
            // is cellvalueRow10Fieldname1.
            Utils.GetSymbolDesignationText(DesignationNumbers.SpecificLiquidEnthalpy,
                cellvalueRow5column2, cellvalueRow10Fieldname, cellvalueRow5column1);

            // cellLabelOverpressure is the Designation cell of the Cp row, so this row gets the
            // SpecificHeatCapacity text.
            Utils.GetSymbolDesignationText(DesignationNumbers.SpecificHeatCapacity,
                cellvalueRow7column2, cellLabelOverpressure, cellvalueRow7column1);

            Utils.GetSymbolDesignationText(DesignationNumbers.RateofHeatAvailablewoFouling,
                cellvalueRow2column2, cellvalueRow2Fieldname, cellvalueRow2column1);

            Utils.GetSymbolDesignationText(DesignationNumbers.RelativeVelocity,
                cellvalueRow14column2, cellvalueRow14Fieldname, cellvalueRow14column1);

             // cellLabelFlow is the Designation cell of the Vvg0 row, so that row gets the
             // VapourtoLiquidRatioWeightBasis text.
             Utils.GetSymbolDesignationText(DesignationNumbers.VapourtoLiquidRatioWeightBasis,
                cellvalueRow8column2, cellLabelFlow, cellvalueRow8column1);

            Utils.GetSymbolDesignationText(DesignationNumbers.NozzleMachNumber,
                cellvalueRow3column2, cellvalueRow3Fieldname, cellvalueRow3column1);
            
            Utils.GetSymbolDesignationText(DesignationNumbers.PressurePgo,
                cellvalueRow4column2, cellvalueRow4Fieldname, cellvalueRow4column1);
            
            Utils.GetSymbolDesignationText(DesignationNumbers.OutletPressureRatio,
                cellvalueRow10column2, cellvalueRow10Fieldname1, cellvalueRow10column1);
            
            Utils.GetSymbolDesignationText(DesignationNumbers.RatioofLiquidMassNozzle,
                cellvalueRow11column2, cellvalueRow11Fieldname, cellvalueRow11column1);
            
            Utils.GetSymbolDesignationText(DesignationNumbers.RatioofLiquidMassVessel,
                cellvalueRow12column2, cellvalueRow12Fieldname, cellvalueRow12column1);


			// These designation numbers and column2 cells must stay the same pairs as in the
			// designation calls above, or a comment lands on the wrong row.
			commentsController1.Register(DesignationNumbers.Vapor_gas_or_combined_vapor_and_gas_mass_fraction, cellvalueRow9column2);
			commentsController1.Register(DesignationNumbers.PressurePv, cellvalueRow6column2);
			commentsController1.Register(DesignationNumbers.SpecificVolume, cellvalueRow13column2);
			commentsController1.Register(DesignationNumbers.VolumeVol, cellvalueRow1column2);
			commentsController1.Register(DesignationNumbers.SpecificLiquidEnthalpy, cellvalueRow5column2);
			commentsController1.Register(DesignationNumbers.SpecificHeatCapacity, cellvalueRow7column2);
			commentsController1.Register(DesignationNumbers.RateofHeatAvailablewoFouling, cellvalueRow2column2);
			commentsController1.Register(DesignationNumbers.RelativeVelocity, cellvalueRow14column2);
			commentsController1.Register(DesignationNumbers.VapourtoLiquidRatioWeightBasis, cellvalueRow8column2);
			commentsController1.Register(DesignationNumbers.NozzleMachNumber, cellvalueRow3column2);
			commentsController1.Register(DesignationNumbers.PressurePgo, cellvalueRow4column2);
			commentsController1.Register(DesignationNumbers.OutletPressureRatio, cellvalueRow10column2);
			commentsController1.Register(DesignationNumbers.RatioofLiquidMassNozzle, cellvalueRow11column2);
			commentsController1.Register(DesignationNumbers.RatioofLiquidMassVessel, cellvalueRow12column2);

			// Runs after every cell is registered so the comments of the ProcessData section can
			// be matched to their cells.
			commentsController1.UpdateSizing(_currentSizing, ReportSectionsEnumeration.Processdata);


            // Only cases D5 and D6 load an equation picture; any other case leaves the picture
            // that the cell already holds.
            switch (serviceCondition.Case)
            {
                // CaseD14 and CaseD15 each load their own omega equation image from the Core image
                // resources by full resource name; any other case value passes through the switch
                // without changing the picture.
                case Core.Sizings.API520.Case.CaseD14:
                    cellPicture.BackgroundImage = Pelvirel.Valvestar.Core.Utils.GetImageFromResources(@"Pelvirel.Valvestar.Core.Images.omega_equation_D14.emf");
                    break;
                case Core.Sizings.API520.Case.CaseD15:
                    cellPicture.BackgroundImage = Pelvirel.Valvestar.Core.Utils.GetImageFromResources(@"Pelvirel.Valvestar.Core.Images.omega_equation_D15.emf");
                    break;
            }
               

			// The row is two pixels taller than the picture; a 43 pixel picture gives 45, the
			// designer's starting height.
			if(cellPicture.BackgroundImage != null)
				rowPicture.Height = cellPicture.BackgroundImage.Height + 2;

			// Has to follow the row height change so that the computed grid height includes the
			// picture row; the control must already sit in a parent.
			this.Parent.Height = Utils.SetActualGridHeight(gridControlProcessData);
		}
        
		#endregion

		/// <summary>
		/// Standard dispose pattern: disposing is true when called through Dispose() and false from
		/// a finalizer, where managed members must not be touched.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			
			// Runs in both cases so that the base UserControl releases its child controls, among
			// them the grid, and its handle.
			base.Dispose(disposing);
		}

		#region Component Designer generated code		
		/// <summary>
		/// The order of HeaderRows is the order the rows are shown, with the picture row first. The
		/// shown column order comes from VisibleIndex, not from the order the columns are added:
		/// column2 (comment) 0, Designation 1, Letter 2, Value 3, Units 4. Each cell finds its
		/// column by the name given to Initialize.
		/// </summary>
		private void InitializeComponent()
		{
            this.gridControlProcessData = new Xceed.Grid.GridControl();
            this.column3 = new Xceed.Grid.Column();
            this.column4 = new Xceed.Grid.Column();
            this.column5 = new Xceed.Grid.Column();
            this.column1 = new Xceed.Grid.Column();
            this.column2 = new Xceed.Grid.Column();
            this.dataRow1 = new Xceed.Grid.DataRow();
            this.celldataRow1Fieldname = new Xceed.Grid.DataCell();
            this.celldataRow1Fieldvalue = new Xceed.Grid.DataCell();
            this.celldataRow1column5 = new Xceed.Grid.DataCell();
            this.celldataRow1column1 = new Xceed.Grid.DataCell();
            this.celldataRow1column2 = new Xceed.Grid.DataCell();
            this.groupByRow1 = new Xceed.Grid.GroupByRow();
            this.rowPicture = new Xceed.Grid.ValueRow();
            this.cellPicture = new Xceed.Grid.ValueCell();
            this.cellValueOmega = new Xceed.Grid.ValueCell();
            this.cellUnitOmega = new Xceed.Grid.ValueCell();
            this.cellvalueRow15column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow15column2 = new Xceed.Grid.ValueCell();
            this.valueRow9 = new Xceed.Grid.ValueRow();
            this.cellvalueRow9Fieldname = new Xceed.Grid.ValueCell();
            this.cellValuex0 = new Xceed.Grid.ValueCell();
            this.cellUnitx0 = new Xceed.Grid.ValueCell();
            this.cellvalueRow9column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow9column2 = new Xceed.Grid.ValueCell();
            this.valueRow6 = new Xceed.Grid.ValueRow();
            this.cellLabelP0 = new Xceed.Grid.ValueCell();
            this.cellValuePv0 = new Xceed.Grid.ValueCell();
            this.cellUnitPv0 = new Xceed.Grid.ValueCell();
            this.cellvalueRow6column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow6column2 = new Xceed.Grid.ValueCell();
            this.valueRow13 = new Xceed.Grid.ValueRow();
            this.cellvalueRow13Fieldname = new Xceed.Grid.ValueCell();
            this.cellValueV0 = new Xceed.Grid.ValueCell();
            this.cellUnitV0 = new Xceed.Grid.ValueCell();
            this.cellvalueRow13column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow13column2 = new Xceed.Grid.ValueCell();
            this.valueRow1 = new Xceed.Grid.ValueRow();
            this.cellvalueRow1Fieldname = new Xceed.Grid.ValueCell();
            this.cellValueVv10 = new Xceed.Grid.ValueCell();
            this.cellUnitVv10 = new Xceed.Grid.ValueCell();
            this.cellvalueRow1column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow1column2 = new Xceed.Grid.ValueCell();
            this.valueRow5 = new Xceed.Grid.ValueRow();
            this.cellvalueRow10Fieldname = new Xceed.Grid.ValueCell();
            this.cellValuehvi0 = new Xceed.Grid.ValueCell();
            this.cellUnithvi0 = new Xceed.Grid.ValueCell();
            this.cellvalueRow5column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow5column2 = new Xceed.Grid.ValueCell();
            this.valueRow7 = new Xceed.Grid.ValueRow();
            this.cellLabelOverpressure = new Xceed.Grid.ValueCell();
            this.cellValueCp = new Xceed.Grid.ValueCell();
            this.cellUnitCp = new Xceed.Grid.ValueCell();
            this.cellvalueRow7column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow7column2 = new Xceed.Grid.ValueCell();
            this.valueRow2 = new Xceed.Grid.ValueRow();
            this.cellvalueRow2Fieldname = new Xceed.Grid.ValueCell();
            this.cellValuek = new Xceed.Grid.ValueCell();
            this.cellUnitk = new Xceed.Grid.ValueCell();
            this.cellvalueRow2column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow2column2 = new Xceed.Grid.ValueCell();
            this.valueRow14 = new Xceed.Grid.ValueRow();
            this.cellvalueRow14Fieldname = new Xceed.Grid.ValueCell();
            this.cellValueV9 = new Xceed.Grid.ValueCell();
            this.cellUnitV9 = new Xceed.Grid.ValueCell();
            this.cellvalueRow14column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow14column2 = new Xceed.Grid.ValueCell();
            this.valueRow8 = new Xceed.Grid.ValueRow();
            this.cellLabelFlow = new Xceed.Grid.ValueCell();
            this.cellValueVvg0 = new Xceed.Grid.ValueCell();
            this.cellUnitVvg0 = new Xceed.Grid.ValueCell();
            this.cellvalueRow8column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow8column2 = new Xceed.Grid.ValueCell();
            this.valueRow3 = new Xceed.Grid.ValueRow();
            this.cellvalueRow3Fieldname = new Xceed.Grid.ValueCell();
            this.cellValuenc = new Xceed.Grid.ValueCell();
            this.cellUnitnc = new Xceed.Grid.ValueCell();
            this.cellvalueRow3column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow3column2 = new Xceed.Grid.ValueCell();
            this.valueRow4 = new Xceed.Grid.ValueRow();
            this.cellvalueRow4Fieldname = new Xceed.Grid.ValueCell();
            this.cellValuePgo = new Xceed.Grid.ValueCell();
            this.cellUnitPgo = new Xceed.Grid.ValueCell();
            this.cellvalueRow4column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow4column2 = new Xceed.Grid.ValueCell();
            this.valueRow10 = new Xceed.Grid.ValueRow();
            this.cellvalueRow10Fieldname1 = new Xceed.Grid.ValueCell();
            this.cellValuer10 = new Xceed.Grid.ValueCell();
            this.cellUnitr10 = new Xceed.Grid.ValueCell();
            this.cellvalueRow10column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow10column2 = new Xceed.Grid.ValueCell();
            this.valueRow11 = new Xceed.Grid.ValueRow();
            this.cellvalueRow11Fieldname = new Xceed.Grid.ValueCell();
            this.cellValuengc = new Xceed.Grid.ValueCell();
            this.cellUnitngc = new Xceed.Grid.ValueCell();
            this.cellvalueRow11column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow11column2 = new Xceed.Grid.ValueCell();
            this.valueRow12 = new Xceed.Grid.ValueRow();
            this.cellvalueRow12Fieldname = new Xceed.Grid.ValueCell();
            this.cellValuenvc = new Xceed.Grid.ValueCell();
            this.cellUnitnvc = new Xceed.Grid.ValueCell();
            this.cellvalueRow12column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow12column2 = new Xceed.Grid.ValueCell();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlProcessData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow12)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControlProcessData
            // 
            this.gridControlProcessData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridControlProcessData.Columns.Add(this.column3);
            this.gridControlProcessData.Columns.Add(this.column4);
            this.gridControlProcessData.Columns.Add(this.column5);
            this.gridControlProcessData.Columns.Add(this.column1);
            this.gridControlProcessData.Columns.Add(this.column2);
            this.gridControlProcessData.DataRowTemplate = this.dataRow1;
            this.gridControlProcessData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlProcessData.FixedHeaderRows.Add(this.groupByRow1);
            this.gridControlProcessData.HeaderRows.Add(this.rowPicture);
            this.gridControlProcessData.HeaderRows.Add(this.valueRow9);
            this.gridControlProcessData.HeaderRows.Add(this.valueRow6);
            this.gridControlProcessData.HeaderRows.Add(this.valueRow13);
            this.gridControlProcessData.HeaderRows.Add(this.valueRow1);
            this.gridControlProcessData.HeaderRows.Add(this.valueRow5);
            this.gridControlProcessData.HeaderRows.Add(this.valueRow7);
            this.gridControlProcessData.HeaderRows.Add(this.valueRow2);
            this.gridControlProcessData.HeaderRows.Add(this.valueRow14);
            this.gridControlProcessData.HeaderRows.Add(this.valueRow8);
            this.gridControlProcessData.HeaderRows.Add(this.valueRow3);
            this.gridControlProcessData.HeaderRows.Add(this.valueRow4);
            this.gridControlProcessData.HeaderRows.Add(this.valueRow10);
            this.gridControlProcessData.HeaderRows.Add(this.valueRow11);
            this.gridControlProcessData.HeaderRows.Add(this.valueRow12);
            this.gridControlProcessData.Location = new System.Drawing.Point(0, 0);
            this.gridControlProcessData.Name = "gridControlProcessData";
            this.gridControlProcessData.RowSelectorPane.Visible = false;
            this.gridControlProcessData.ScrollBars = Xceed.Grid.GridScrollBars.SmartVertical;
            this.gridControlProcessData.SelectionMode = System.Windows.Forms.SelectionMode.One;
            this.gridControlProcessData.ShowTreeLines = false;
            this.gridControlProcessData.Size = new System.Drawing.Size(616, 375);
            this.gridControlProcessData.TabIndex = 78;
            this.gridControlProcessData.UIStyle = Xceed.UI.UIStyle.VisualStudio;
            this.gridControlProcessData.Resize += new System.EventHandler(this.gridControlServiceCondition_Resize);
            // 
            // column3
            // 
            this.column3.BackColor = System.Drawing.SystemColors.Window;
            this.column3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.column3.ReadOnly = true;
            this.column3.SortDirection = Xceed.Grid.SortDirection.None;
            this.column3.Title = "Designation";
            this.column3.VisibleIndex = 1;
            this.column3.Width = 282;
            this.column3.Initialize("Field name", typeof(string));
            // 
            // column4
            // 
            this.column4.BackColor = System.Drawing.SystemColors.Window;
            this.column4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.column4.SortDirection = Xceed.Grid.SortDirection.None;
            this.column4.Title = "Value";
            this.column4.VisibleIndex = 3;
            this.column4.Width = 90;
            this.column4.Initialize("Field value", typeof(string));
            // 
            // column5
            // 
            this.column5.SortDirection = Xceed.Grid.SortDirection.None;
            this.column5.Title = "Units";
            this.column5.VisibleIndex = 4;
            this.column5.Width = 90;
            this.column5.Initialize("column5", typeof(string));
            // 
            // column1
            // 
            this.column1.SortDirection = Xceed.Grid.SortDirection.None;
            this.column1.Title = "Letter";
            this.column1.VisibleIndex = 2;
            this.column1.Width = 50;
            this.column1.Initialize("column1", typeof(string));
            // 
            // column2
            // 
            this.column2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.column2.VisibleIndex = 0;
            this.column2.Width = 40;
            this.column2.Initialize("column2", typeof(string));
            // 
            // dataRow1
            // 
            this.dataRow1.Cells.Add(this.celldataRow1Fieldname);
            this.dataRow1.Cells.Add(this.celldataRow1Fieldvalue);
            this.dataRow1.Cells.Add(this.celldataRow1column5);
            this.dataRow1.Cells.Add(this.celldataRow1column1);
            this.dataRow1.Cells.Add(this.celldataRow1column2);
            // 
            // celldataRow1Fieldname
            // 
            this.celldataRow1Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.celldataRow1Fieldname.Initialize("Field name");
            // 
            // celldataRow1Fieldvalue
            // 
            this.celldataRow1Fieldvalue.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.celldataRow1Fieldvalue.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.celldataRow1Fieldvalue.Initialize("Field value");
            // 
            // celldataRow1column5
            // 
            this.celldataRow1column5.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.celldataRow1column5.Initialize("column5");
            // 
            // celldataRow1column1
            // 
            this.celldataRow1column1.Initialize("column1");
            // 
            // celldataRow1column2
            // 
            this.celldataRow1column2.Initialize("column2");
            // 
            // groupByRow1
            // 
            this.groupByRow1.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.groupByRow1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupByRow1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupByRow1.Height = 22;
            this.groupByRow1.NoGroupText = "Process data";
            this.groupByRow1.Tag = "groupByRow1";
            // 
            // rowPicture
            // 
            this.rowPicture.Cells.Add(this.cellPicture);
            this.rowPicture.Cells.Add(this.cellValueOmega);
            this.rowPicture.Cells.Add(this.cellUnitOmega);
            this.rowPicture.Cells.Add(this.cellvalueRow15column1);
            this.rowPicture.Cells.Add(this.cellvalueRow15column2);
            this.rowPicture.Height = 45;
            // 
            // cellPicture
            // 
            this.cellPicture.BackgroundImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cellPicture.CanBeCurrent = false;
            this.cellPicture.Initialize("Field name");
            // 
            // cellValueOmega
            // 
            this.cellValueOmega.CanBeCurrent = true;
            this.cellValueOmega.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValueOmega.ReadOnly = true;
            this.cellValueOmega.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellValueOmega.Initialize("Field value");
            // 
            // cellUnitOmega
            // 
            this.cellUnitOmega.CanBeCurrent = false;
            this.cellUnitOmega.ValidationError += new Xceed.Grid.CellValidationErrorEventHandler(this.cellvalueRow15column5_ValidationError);
            this.cellUnitOmega.Initialize("column5");
            // 
            // cellvalueRow15column1
            // 
            this.cellvalueRow15column1.CanBeCurrent = false;
            this.cellvalueRow15column1.Initialize("column1");
            // 
            // cellvalueRow15column2
            // 
            this.cellvalueRow15column2.CanBeCurrent = false;
            this.cellvalueRow15column2.Initialize("column2");
            // 
            // valueRow9
            // 
            this.valueRow9.Cells.Add(this.cellvalueRow9Fieldname);
            this.valueRow9.Cells.Add(this.cellValuex0);
            this.valueRow9.Cells.Add(this.cellUnitx0);
            this.valueRow9.Cells.Add(this.cellvalueRow9column1);
            this.valueRow9.Cells.Add(this.cellvalueRow9column2);
            this.valueRow9.Height = 22;
            this.valueRow9.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // cellvalueRow9Fieldname
            // 
            this.cellvalueRow9Fieldname.CanBeCurrent = false;
            this.cellvalueRow9Fieldname.Initialize("Field name");
            // 
            // cellValuex0
            // 
            this.cellValuex0.CanBeCurrent = true;
            this.cellValuex0.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValuex0.ReadOnly = false;
            this.cellValuex0.Initialize("Field value");
            // 
            // cellUnitx0
            // 
            this.cellUnitx0.CanBeCurrent = false;
            this.cellUnitx0.Initialize("column5");
            // 
            // cellvalueRow9column1
            // 
            this.cellvalueRow9column1.CanBeCurrent = false;
            this.cellvalueRow9column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellvalueRow9column1.Value = "x0";
            this.cellvalueRow9column1.Initialize("column1");
            // 
            // cellvalueRow9column2
            // 
            this.cellvalueRow9column2.CanBeCurrent = false;
            this.cellvalueRow9column2.Initialize("column2");
            // 
            // valueRow6
            // 
            this.valueRow6.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow6.Cells.Add(this.cellLabelP0);
            this.valueRow6.Cells.Add(this.cellValuePv0);
            this.valueRow6.Cells.Add(this.cellUnitPv0);
            this.valueRow6.Cells.Add(this.cellvalueRow6column1);
            this.valueRow6.Cells.Add(this.cellvalueRow6column2);
            this.valueRow6.ForeColor = System.Drawing.SystemColors.WindowText;
            this.valueRow6.Height = 22;
            // 
            // cellLabelP0
            // 
            this.cellLabelP0.CanBeCurrent = false;
            this.cellLabelP0.ReadOnly = true;
            this.cellLabelP0.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellLabelP0.Initialize("Field name");
            // 
            // cellValuePv0
            // 
            this.cellValuePv0.CanBeCurrent = true;
            this.cellValuePv0.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValuePv0.ReadOnly = false;
            this.cellValuePv0.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellValuePv0.Initialize("Field value");
            // 
            // cellUnitPv0
            // 
            this.cellUnitPv0.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellUnitPv0.Initialize("column5");
            // 
            // cellvalueRow6column1
            // 
            this.cellvalueRow6column1.CanBeCurrent = false;
            this.cellvalueRow6column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellvalueRow6column1.Value = "Pv0";
            this.cellvalueRow6column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow6column1.Initialize("column1");
            // 
            // cellvalueRow6column2
            // 
            this.cellvalueRow6column2.CanBeCurrent = false;
            this.cellvalueRow6column2.Initialize("column2");
            // 
            // valueRow13
            // 
            this.valueRow13.Cells.Add(this.cellvalueRow13Fieldname);
            this.valueRow13.Cells.Add(this.cellValueV0);
            this.valueRow13.Cells.Add(this.cellUnitV0);
            this.valueRow13.Cells.Add(this.cellvalueRow13column1);
            this.valueRow13.Cells.Add(this.cellvalueRow13column2);
            this.valueRow13.Height = 22;
            // 
            // cellvalueRow13Fieldname
            // 
            this.cellvalueRow13Fieldname.CanBeCurrent = false;
            this.cellvalueRow13Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow13Fieldname.Initialize("Field name");
            // 
            // cellValueV0
            // 
            this.cellValueV0.CanBeCurrent = true;
            this.cellValueV0.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValueV0.ReadOnly = false;
            this.cellValueV0.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellValueV0.Initialize("Field value");
            // 
            // cellUnitV0
            // 
            this.cellUnitV0.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellUnitV0.Initialize("column5");
            // 
            // cellvalueRow13column1
            // 
            this.cellvalueRow13column1.CanBeCurrent = false;
            this.cellvalueRow13column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellvalueRow13column1.Value = "V0";
            this.cellvalueRow13column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow13column1.Initialize("column1");
            // 
            // cellvalueRow13column2
            // 
            this.cellvalueRow13column2.CanBeCurrent = false;
            this.cellvalueRow13column2.Initialize("column2");
            // 
            // valueRow1
            // 
            this.valueRow1.Cells.Add(this.cellvalueRow1Fieldname);
            this.valueRow1.Cells.Add(this.cellValueVv10);
            this.valueRow1.Cells.Add(this.cellUnitVv10);
            this.valueRow1.Cells.Add(this.cellvalueRow1column1);
            this.valueRow1.Cells.Add(this.cellvalueRow1column2);
            this.valueRow1.Height = 22;
            // 
            // cellvalueRow1Fieldname
            // 
            this.cellvalueRow1Fieldname.CanBeCurrent = false;
            this.cellvalueRow1Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow1Fieldname.Initialize("Field name");
            // 
            // cellValueVv10
            // 
            this.cellValueVv10.CanBeCurrent = true;
            this.cellValueVv10.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValueVv10.ReadOnly = false;
            this.cellValueVv10.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellValueVv10.Initialize("Field value");
            // 
            // cellUnitVv10
            // 
            this.cellUnitVv10.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellUnitVv10.Initialize("column5");
            // 
            // cellvalueRow1column1
            // 
            this.cellvalueRow1column1.CanBeCurrent = false;
            this.cellvalueRow1column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellvalueRow1column1.Value = "Vv10";
            this.cellvalueRow1column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow1column1.Initialize("column1");
            // 
            // cellvalueRow1column2
            // 
            this.cellvalueRow1column2.CanBeCurrent = false;
            this.cellvalueRow1column2.Initialize("column2");
            // 
            // valueRow5
            // 
            this.valueRow5.Cells.Add(this.cellvalueRow10Fieldname);
            this.valueRow5.Cells.Add(this.cellValuehvi0);
            this.valueRow5.Cells.Add(this.cellUnithvi0);
            this.valueRow5.Cells.Add(this.cellvalueRow5column1);
            this.valueRow5.Cells.Add(this.cellvalueRow5column2);
            this.valueRow5.Height = 22;
            // 
            // cellvalueRow10Fieldname
            // 
            this.cellvalueRow10Fieldname.CanBeCurrent = false;
            this.cellvalueRow10Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow10Fieldname.Initialize("Field name");
            // 
            // cellValuehvi0
            // 
            this.cellValuehvi0.CanBeCurrent = true;
            this.cellValuehvi0.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValuehvi0.ReadOnly = false;
            this.cellValuehvi0.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellValuehvi0.Initialize("Field value");
            // 
            // cellUnithvi0
            // 
            this.cellUnithvi0.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellUnithvi0.Initialize("column5");
            // 
            // cellvalueRow5column1
            // 
            this.cellvalueRow5column1.CanBeCurrent = false;
            this.cellvalueRow5column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellvalueRow5column1.Value = "hvi0";
            this.cellvalueRow5column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow5column1.Initialize("column1");
            // 
            // cellvalueRow5column2
            // 
            this.cellvalueRow5column2.CanBeCurrent = false;
            this.cellvalueRow5column2.Initialize("column2");
            // 
            // valueRow7
            // 
            this.valueRow7.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow7.Cells.Add(this.cellLabelOverpressure);
            this.valueRow7.Cells.Add(this.cellValueCp);
            this.valueRow7.Cells.Add(this.cellUnitCp);
            this.valueRow7.Cells.Add(this.cellvalueRow7column1);
            this.valueRow7.Cells.Add(this.cellvalueRow7column2);
            this.valueRow7.ForeColor = System.Drawing.SystemColors.WindowText;
            this.valueRow7.Height = 22;
            // 
            // cellLabelOverpressure
            // 
            this.cellLabelOverpressure.CanBeCurrent = false;
            this.cellLabelOverpressure.ReadOnly = true;
            this.cellLabelOverpressure.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellLabelOverpressure.Initialize("Field name");
            // 
            // cellValueCp
            // 
            this.cellValueCp.CanBeCurrent = true;
            this.cellValueCp.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValueCp.ReadOnly = false;
            this.cellValueCp.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellValueCp.Initialize("Field value");
            // 
            // cellUnitCp
            // 
            this.cellUnitCp.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellUnitCp.Initialize("column5");
            // 
            // cellvalueRow7column1
            // 
            this.cellvalueRow7column1.CanBeCurrent = false;
            this.cellvalueRow7column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellvalueRow7column1.Value = "Cp";
            this.cellvalueRow7column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow7column1.Initialize("column1");
            // 
            // cellvalueRow7column2
            // 
            this.cellvalueRow7column2.CanBeCurrent = false;
            this.cellvalueRow7column2.Initialize("column2");
            // 
            // valueRow2
            // 
            this.valueRow2.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow2.Cells.Add(this.cellvalueRow2Fieldname);
            this.valueRow2.Cells.Add(this.cellValuek);
            this.valueRow2.Cells.Add(this.cellUnitk);
            this.valueRow2.Cells.Add(this.cellvalueRow2column1);
            this.valueRow2.Cells.Add(this.cellvalueRow2column2);
            this.valueRow2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.valueRow2.Height = 22;
            // 
            // cellvalueRow2Fieldname
            // 
            this.cellvalueRow2Fieldname.CanBeCurrent = false;
            this.cellvalueRow2Fieldname.ReadOnly = true;
            this.cellvalueRow2Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow2Fieldname.Initialize("Field name");
            // 
            // cellValuek
            // 
            this.cellValuek.CanBeCurrent = true;
            this.cellValuek.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValuek.ReadOnly = false;
            this.cellValuek.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellValuek.Initialize("Field value");
            // 
            // cellUnitk
            // 
            this.cellUnitk.CanBeCurrent = false;
            this.cellUnitk.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellUnitk.Initialize("column5");
            // 
            // cellvalueRow2column1
            // 
            this.cellvalueRow2column1.CanBeCurrent = false;
            this.cellvalueRow2column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellvalueRow2column1.Value = "k";
            this.cellvalueRow2column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow2column1.Initialize("column1");
            // 
            // cellvalueRow2column2
            // 
            this.cellvalueRow2column2.CanBeCurrent = false;
            this.cellvalueRow2column2.Initialize("column2");
            // 
            // valueRow14
            // 
            this.valueRow14.Cells.Add(this.cellvalueRow14Fieldname);
            this.valueRow14.Cells.Add(this.cellValueV9);
            this.valueRow14.Cells.Add(this.cellUnitV9);
            this.valueRow14.Cells.Add(this.cellvalueRow14column1);
            this.valueRow14.Cells.Add(this.cellvalueRow14column2);
            this.valueRow14.Height = 22;
            // 
            // cellvalueRow14Fieldname
            // 
            this.cellvalueRow14Fieldname.CanBeCurrent = false;
            this.cellvalueRow14Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow14Fieldname.Initialize("Field name");
            // 
            // cellValueV9
            // 
            this.cellValueV9.CanBeCurrent = true;
            this.cellValueV9.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValueV9.ReadOnly = false;
            this.cellValueV9.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellValueV9.Initialize("Field value");
            // 
            // cellUnitV9
            // 
            this.cellUnitV9.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellUnitV9.Initialize("column5");
            // 
            // cellvalueRow14column1
            // 
            this.cellvalueRow14column1.CanBeCurrent = false;
            this.cellvalueRow14column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellvalueRow14column1.Value = "V9";
            this.cellvalueRow14column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow14column1.Initialize("column1");
            // 
            // cellvalueRow14column2
            // 
            this.cellvalueRow14column2.CanBeCurrent = false;
            this.cellvalueRow14column2.Initialize("column2");
            // 
            // valueRow8
            // 
            this.valueRow8.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow8.Cells.Add(this.cellLabelFlow);
            this.valueRow8.Cells.Add(this.cellValueVvg0);
            this.valueRow8.Cells.Add(this.cellUnitVvg0);
            this.valueRow8.Cells.Add(this.cellvalueRow8column1);
            this.valueRow8.Cells.Add(this.cellvalueRow8column2);
            this.valueRow8.ForeColor = System.Drawing.SystemColors.WindowText;
            this.valueRow8.Height = 22;
            // 
            // cellLabelFlow
            // 
            this.cellLabelFlow.CanBeCurrent = false;
            this.cellLabelFlow.ReadOnly = false;
            this.cellLabelFlow.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellLabelFlow.Initialize("Field name");
            // 
            // cellValueVvg0
            // 
            this.cellValueVvg0.CanBeCurrent = true;
            this.cellValueVvg0.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValueVvg0.ReadOnly = false;
            this.cellValueVvg0.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellValueVvg0.Initialize("Field value");
            // 
            // cellUnitVvg0
            // 
            this.cellUnitVvg0.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellUnitVvg0.Initialize("column5");
            // 
            // cellvalueRow8column1
            // 
            this.cellvalueRow8column1.CanBeCurrent = false;
            this.cellvalueRow8column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellvalueRow8column1.Value = "Vvg0";
            this.cellvalueRow8column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow8column1.Initialize("column1");
            // 
            // cellvalueRow8column2
            // 
            this.cellvalueRow8column2.CanBeCurrent = false;
            this.cellvalueRow8column2.Initialize("column2");
            // 
            // valueRow3
            // 
            this.valueRow3.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow3.Cells.Add(this.cellvalueRow3Fieldname);
            this.valueRow3.Cells.Add(this.cellValuenc);
            this.valueRow3.Cells.Add(this.cellUnitnc);
            this.valueRow3.Cells.Add(this.cellvalueRow3column1);
            this.valueRow3.Cells.Add(this.cellvalueRow3column2);
            this.valueRow3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.valueRow3.Height = 22;
            // 
            // cellvalueRow3Fieldname
            // 
            this.cellvalueRow3Fieldname.CanBeCurrent = false;
            this.cellvalueRow3Fieldname.ReadOnly = false;
            this.cellvalueRow3Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow3Fieldname.Initialize("Field name");
            // 
            // cellValuenc
            // 
            this.cellValuenc.CanBeCurrent = true;
            this.cellValuenc.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValuenc.ReadOnly = false;
            this.cellValuenc.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellValuenc.Initialize("Field value");
            // 
            // cellUnitnc
            // 
            this.cellUnitnc.CanBeCurrent = false;
            this.cellUnitnc.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellUnitnc.Initialize("column5");
            // 
            // cellvalueRow3column1
            // 
            this.cellvalueRow3column1.CanBeCurrent = false;
            this.cellvalueRow3column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellvalueRow3column1.Value = "nc";
            this.cellvalueRow3column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow3column1.Initialize("column1");
            // 
            // cellvalueRow3column2
            // 
            this.cellvalueRow3column2.CanBeCurrent = false;
            this.cellvalueRow3column2.Initialize("column2");
            // 
            // valueRow4
            // 
            this.valueRow4.Cells.Add(this.cellvalueRow4Fieldname);
            this.valueRow4.Cells.Add(this.cellValuePgo);
            this.valueRow4.Cells.Add(this.cellUnitPgo);
            this.valueRow4.Cells.Add(this.cellvalueRow4column1);
            this.valueRow4.Cells.Add(this.cellvalueRow4column2);
            this.valueRow4.Height = 22;
            // 
            // cellvalueRow4Fieldname
            // 
            this.cellvalueRow4Fieldname.CanBeCurrent = false;
            this.cellvalueRow4Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow4Fieldname.Initialize("Field name");
            // 
            // cellValuePgo
            // 
            this.cellValuePgo.CanBeCurrent = true;
            this.cellValuePgo.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValuePgo.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellValuePgo.Initialize("Field value");
            // 
            // cellUnitPgo
            // 
            this.cellUnitPgo.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellUnitPgo.Initialize("column5");
            // 
            // cellvalueRow4column1
            // 
            this.cellvalueRow4column1.CanBeCurrent = false;
            this.cellvalueRow4column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellvalueRow4column1.Value = "Pgo";
            this.cellvalueRow4column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow4column1.Initialize("column1");
            // 
            // cellvalueRow4column2
            // 
            this.cellvalueRow4column2.CanBeCurrent = false;
            this.cellvalueRow4column2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow4column2.Initialize("column2");
            // 
            // valueRow10
            // 
            this.valueRow10.Cells.Add(this.cellvalueRow10Fieldname1);
            this.valueRow10.Cells.Add(this.cellValuer10);
            this.valueRow10.Cells.Add(this.cellUnitr10);
            this.valueRow10.Cells.Add(this.cellvalueRow10column1);
            this.valueRow10.Cells.Add(this.cellvalueRow10column2);
            this.valueRow10.Height = 22;
            // 
            // cellvalueRow10Fieldname1
            // 
            this.cellvalueRow10Fieldname1.CanBeCurrent = false;
            this.cellvalueRow10Fieldname1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow10Fieldname1.Initialize("Field name");
            // 
            // cellValuer10
            // 
            this.cellValuer10.CanBeCurrent = true;
            this.cellValuer10.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValuer10.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellValuer10.Initialize("Field value");
            // 
            // cellUnitr10
            // 
            this.cellUnitr10.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellUnitr10.Initialize("column5");
            // 
            // cellvalueRow10column1
            // 
            this.cellvalueRow10column1.CanBeCurrent = false;
            this.cellvalueRow10column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellvalueRow10column1.Value = "r10";
            this.cellvalueRow10column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow10column1.Initialize("column1");
            // 
            // cellvalueRow10column2
            // 
            this.cellvalueRow10column2.CanBeCurrent = false;
            this.cellvalueRow10column2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow10column2.Initialize("column2");
            // 
            // valueRow11
            // 
            this.valueRow11.Cells.Add(this.cellvalueRow11Fieldname);
            this.valueRow11.Cells.Add(this.cellValuengc);
            this.valueRow11.Cells.Add(this.cellUnitngc);
            this.valueRow11.Cells.Add(this.cellvalueRow11column1);
            this.valueRow11.Cells.Add(this.cellvalueRow11column2);
            this.valueRow11.Height = 22;
            // 
            // cellvalueRow11Fieldname
            // 
            this.cellvalueRow11Fieldname.CanBeCurrent = false;
            this.cellvalueRow11Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow11Fieldname.Initialize("Field name");
            // 
            // cellValuengc
            // 
            this.cellValuengc.CanBeCurrent = true;
            this.cellValuengc.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValuengc.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellValuengc.Initialize("Field value");
            // 
            // cellUnitngc
            // 
            this.cellUnitngc.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellUnitngc.Initialize("column5");
            // 
            // cellvalueRow11column1
            // 
            this.cellvalueRow11column1.CanBeCurrent = false;
            this.cellvalueRow11column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellvalueRow11column1.Value = "ngc";
            this.cellvalueRow11column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow11column1.Initialize("column1");
            // 
            // cellvalueRow11column2
            // 
            this.cellvalueRow11column2.CanBeCurrent = false;
            this.cellvalueRow11column2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow11column2.Initialize("column2");
            // 
            // valueRow12
            // 
            this.valueRow12.Cells.Add(this.cellvalueRow12Fieldname);
            this.valueRow12.Cells.Add(this.cellValuenvc);
            this.valueRow12.Cells.Add(this.cellUnitnvc);
            this.valueRow12.Cells.Add(this.cellvalueRow12column1);
            this.valueRow12.Cells.Add(this.cellvalueRow12column2);
            this.valueRow12.Height = 22;
            // 
            // cellvalueRow12Fieldname
            // 
            this.cellvalueRow12Fieldname.CanBeCurrent = false;
            this.cellvalueRow12Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow12Fieldname.Initialize("Field name");
            // 
            // cellValuenvc
            // 
            this.cellValuenvc.CanBeCurrent = true;
            this.cellValuenvc.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValuenvc.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellValuenvc.Initialize("Field value");
            // 
            // cellUnitnvc
            // 
            this.cellUnitnvc.CanBeCurrent = false;
            this.cellUnitnvc.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellUnitnvc.Initialize("column5");
            // 
            // cellvalueRow12column1
            // 
            this.cellvalueRow12column1.CanBeCurrent = false;
            this.cellvalueRow12column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellvalueRow12column1.Value = "nvc";
            this.cellvalueRow12column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow12column1.Initialize("column1");
            // 
            // cellvalueRow12column2
            // 
            this.cellvalueRow12column2.CanBeCurrent = false;
            this.cellvalueRow12column2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow12column2.Initialize("column2");
            // 
            // UserControlSizingProcessDataD23
            // 
            this.Controls.Add(this.gridControlProcessData);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "UserControlSizingProcessDataD23";
            this.Size = new System.Drawing.Size(616, 375);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlProcessData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow12)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		#region Private Members

		/// <summary>
		/// Field initialisers run before the constructor body, so both controllers exist before any
		/// Update call.
		/// </summary>
		private XceedGridUnitController unitController1 = new XceedGridUnitController();
		/// <summary>
		/// Both controllers live as long as this control; PopulateForm calls Register on them each
		/// time it runs.
		/// </summary>
		private CommentsController commentsController1 = new CommentsController();

		#endregion

		/// <summary>
		/// Keeps the column widths matched to the grid width whenever the grid is resized.
		/// </summary>
		private void gridControlServiceCondition_Resize(object sender, EventArgs e)
		{
			// The sender is the grid whose Resize event is wired in InitializeComponent; the type
			// check keeps any other sender from reaching ResizeGridColumns as null.
			if (sender is GridControl)
			{
               Utils.ResizeGridColumns((sender as GridControl), 0, false);
			}
		}

        private void cellvalueRow15column5_ValidationError(object sender, CellValidationErrorEventArgs e)
        {

        }
	}
}
