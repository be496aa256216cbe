/*
 * A grid-based WinForms control that shows and edits the service-condition quantities of one
 * sizing. InitializeComponent builds a fixed grid of header rows; each row has five cells: line
 * number, prompt, value, unit and symbol. When a sizing has been assigned through Sizing and
 * IBaseView.Update is called, PopulateForm does four things. It binds each value/unit cell pair to
 * a quantity through the shared unit controller with a rule object, fills prompts and symbols from
 * designation numbers, and registers line-number cells for comments. It then shows or hides rows
 * according to the standard, the medium type and the CDTP flag, and finally sets the parent's
 * height from the rows left in view.
 */
namespace Pelvirel.Valvestar.UI
{
	///////////////////////////////////////////////////////////////////////////////	

	using System.Windows.Forms;
	using Xceed.Grid;
	using Xceed.Utils.Collections;
	using Component = System.ComponentModel.Component;

	using Pelvirel.Valvestar.Rules;
	using Pelvirel.Valvestar.Core;
	using Pelvirel.Valvestar.Core.Units;
	using Pelvirel.Valvestar.Core.Views;
	using Pelvirel.Valvestar.Core.Sizings;
	using Pelvirel.Valvestar.Core.Sizings.API520;
	using Pelvirel.Valvestar.Core.DAL.Designations;

	using Pelvirel.Valvestar.UI.Components;

	///////////////////////////////////////////////////////////////////////////////	
	/// <summary>
	/// Service condition backpressure superimposed variable valve type UC, API520/521
	/// </summary>
	public class UserControlSizingServiceConditionLiquid : System.Windows.Forms.UserControl, ISizingView, IBaseView
	{
		/// <summary>
		/// Shared unit controller, passed to the rupture-disk helper in the constructor, so that
		/// the helper and every binding in PopulateForm register their cells with the same
		/// instance.
		/// </summary>
		private readonly XceedGridUnitController _uc = new XceedGridUnitController();
		/// <summary>
		/// Collects line-number cells keyed by designation number; its UpdateSizing call at the end
		/// of the comments block applies them to the current sizing.
		/// </summary>
		private readonly CommentsController _cc = new CommentsController();
		/// <summary>
		/// Stays null until the Sizing setter runs, and IBaseView.Update does nothing while it is
		/// null.
		/// </summary>
		private Pelvirel.Valvestar.Core.Sizings.Sizing _currentSizing;
		/// <summary>
		/// Created once in the constructor from the five rupture-disk cells, and refilled by each
		/// PopulateForm call that takes the API520 path.
		/// </summary>
		private readonly RaptureDiskUtils _raptureDiskUtil;

		/// <summary>
		/// Its HeaderRows count (13 rows, all added in InitializeComponent) is the starting point
		/// of the height calculation in PopulateForm.
		/// </summary>
		private Xceed.Grid.GridControl gridControlServiceCondition;
		private Xceed.Grid.Column column3;
		private Xceed.Grid.Column column4;
		private Xceed.Grid.Column column5;
		private Xceed.Grid.Column column1;
		private Xceed.Grid.DataRow dataRow1;
		private Xceed.Grid.DataCell celldataRow1Fieldname;
		private Xceed.Grid.DataCell celldataRow1Fieldvalue;
		private Xceed.Grid.DataCell celldataRow1column5;
		private Xceed.Grid.DataCell celldataRow1column1;
		private Xceed.Grid.ValueRow valueRow6;
		private Xceed.Grid.ValueCell cellLabelP0;
		private Xceed.Grid.ValueCell cellValueSetpressure;
		private Xceed.Grid.ValueCell cellUnitSetpressure;
		private Xceed.Grid.ValueCell cellvalueRow6column1;
		private Xceed.Grid.ValueRow valueRow13;
		private Xceed.Grid.ValueCell cellvalueRow13Fieldname;
		private Xceed.Grid.ValueCell cellValueConstantBackpressure;
		private Xceed.Grid.ValueCell cellUnitConstantBackpressure;
		private Xceed.Grid.ValueCell cellvalueRow13column1;
		private Xceed.Grid.ValueRow valueRow1;
		private Xceed.Grid.ValueCell cellBuiltUpBackpressure_Prompt;
		private Xceed.Grid.ValueCell cellValueBuiltUpBackpressure;
		private Xceed.Grid.ValueCell cellUnitBuiltUpBackpressure;
		private Xceed.Grid.ValueCell cellBuiltUpBackpressure_Symbol;
		private Xceed.Grid.ValueRow valueRow5;
		private Xceed.Grid.ValueCell cellvalueRow10Fieldname;
		private Xceed.Grid.ValueCell cellValueSuperimpBackpressure;
		private Xceed.Grid.ValueCell cellUnitSuperimpBackpressure;
		private Xceed.Grid.ValueCell cellvalueRow5column1;
		private Xceed.Grid.ValueRow valueRow7;
		private Xceed.Grid.ValueCell cellLabelOverpressure;
		private Xceed.Grid.ValueCell cellValueOverpressure;
		private Xceed.Grid.ValueCell cellUnitOverpressure;
		private Xceed.Grid.ValueCell cellvalueRow7column1;
		private Xceed.Grid.ValueRow valueRow2;
		private Xceed.Grid.ValueCell cellvalueRow2Fieldname;
		private Xceed.Grid.ValueCell cellValueEnvironPressure;
		private Xceed.Grid.ValueCell cellUnitEnvironPressure;
		private Xceed.Grid.ValueCell cellvalueRow2column1;
		private Xceed.Grid.ValueRow valueRow14;
		private Xceed.Grid.ValueCell cellvalueRow14Fieldname;
		private Xceed.Grid.ValueCell cellValueTemperature;
		private Xceed.Grid.ValueCell cellUnitTemperature;
		private Xceed.Grid.ValueCell cellvalueRow14column1;
		private Xceed.Grid.ValueRow rowMassflow;
		private Xceed.Grid.ValueCell cellLabelFlow;
		private Xceed.Grid.ValueCell cellValueReqMassflow;
		private Xceed.Grid.ValueCell cellUnitReqMassflow;
		private Xceed.Grid.ValueCell cellvalueRow8column1;
		private Xceed.Grid.ValueRow rowVolumeflow;
		private Xceed.Grid.ValueCell cellvalueRow3Fieldname;
		private Xceed.Grid.ValueCell cellValueVolumeflowWork;
		private Xceed.Grid.ValueCell cellUnitVolumeflowWork;
		private Xceed.Grid.ValueCell cellvalueRow3column1;
		private Xceed.Grid.ValueRow valueRow4;
		private Xceed.Grid.ValueCell cellvalueRow4Fieldname;
		private Xceed.Grid.ValueCell cellValueMaxPressure;
		private Xceed.Grid.ValueCell cellUnitMaxPressure;
		private Xceed.Grid.ValueCell cellvalueRow4column1;
		private Xceed.Grid.Column column2;
		private Xceed.Grid.DataCell celldataRow1column2;
		private Xceed.Grid.ValueCell cellvalueRow4column2;
		private Xceed.Grid.ValueCell cellvalueRow6column2;
		private Xceed.Grid.ValueCell cellvalueRow13column2;
		private Xceed.Grid.ValueCell cellBuiltUpBackpressure_LineNo;
		private Xceed.Grid.ValueCell cellvalueRow5column2;
		private Xceed.Grid.ValueCell cellvalueRow7column2;
		private Xceed.Grid.ValueCell cellvalueRow2column2;
		private Xceed.Grid.ValueCell cellvalueRow14column2;
		private Xceed.Grid.ValueCell cellvalueRow8column2;
		private Xceed.Grid.ValueCell cellvalueRow3column2;
		/// <summary>
		/// Fixed header above all value rows; its height is added once to the parent height, and
		/// its designer text is replaced with a resource string on each populate.
		/// </summary>
		private Xceed.Grid.GroupByRow groupByRow1;
		/// <summary>
		/// Besides holding the rupture-disk cells, its Height of 22 serves as the per-row height
		/// for every header row when the parent is resized.
		/// </summary>
		private ValueRow rowRaptureDisk;
		private ValueCell cellRaptureDesignation;
		private ValueCell cellRaptureValue;
		private ValueCell cellRaptureCheck;
		private ValueCell cellRaptureSymbol;
		private ValueCell cellRaptureNumber;
		/// <summary>
		/// Sized by MinHeight rather than Height, unlike most of the other value rows.
		/// </summary>
		private ValueRow rowVarSupImpBackPressure;
		private ValueCell cellVarSupImpBackPressure_Prompt;
		private ValueCell cellVarSupImpBackPressure_Value;
		private ValueCell cellVarSupImpBackPressure_Unit;
		private ValueCell cellVarSupImpBackPressure_Symbol;
		private ValueCell cellVarSupImpBackPressure_LineNo;
		/// <summary>
		/// Shown only when the sizing has CDTP calculation selected; when it is hidden, one more
		/// row is left out of the height calculation.
		/// </summary>
		private ValueRow rowOperatingTemperature;
		private ValueCell cellOperatingTemperature_Prompt;
		private ValueCell cellOperatingTemperature_Value;
		private ValueCell cellOperatingTemperature_Unit;
		private ValueCell cellOperatingTemperature_Symbol;
		private ValueCell cellOperatingTemperature_LineNo;

		///////////////////////////////////////////////////////////////////////////////	
	
		private System.ComponentModel.Container components = null;

		///////////////////////////////////////////////////////////////////////////////	

		public UserControlSizingServiceConditionLiquid()
		{	
			// Must run first, because the rupture-disk helper below receives cell fields that are
			// still null until the designer code creates them.
			InitializeComponent();
			_raptureDiskUtil = new RaptureDiskUtils(_uc, 
													cellRaptureNumber,
													cellRaptureDesignation,
													cellRaptureSymbol,
													cellRaptureValue,
													cellRaptureCheck);
		}

		///////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>

		protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed here; the grid is disposed through the
			// Controls collection by the base class.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		///////////////////////////////////////////////////////////////////////////////	

		public Pelvirel.Valvestar.Core.Sizings.Sizing Sizing
		{
			// Assigning a sizing does not redraw anything; IBaseView.Update must be called
			// afterward to populate the grid.
			set { _currentSizing = value; }
			get { return _currentSizing; }
		}

		///////////////////////////////////////////////////////////////////////////////	

		void IBaseView.Show(Target target) { }
		
		///////////////////////////////////////////////////////////////////////////////	

		void IBaseView.Update(Target target) 
		{
			// When no invoke is needed the call is already on the control's UI thread, so the grid
			// can be touched directly.
			if (this.InvokeRequired == false) 
			{
				// With no sizing assigned, the update is silently skipped and the grid keeps its
				// previous contents.
				if (_currentSizing != null) 
				{
					PopulateForm();	
				}
			}
			else 
			{
				// Re-enters this same method on the UI thread through Invoke, which blocks the
				// caller until it finishes; on the second pass InvokeRequired is false, so the
				// first branch runs.
				this.Invoke(new TargetMethodInvoker(((IBaseView)this).Update), new object[] { target });
			}
		}

		///////////////////////////////////////////////////////////////////////////////	

		private void PopulateForm()
		{	
			// Runs on every update, so each Register, designation and comment call below is
			// repeated with the current sizing's objects each time.
			this.groupByRow1.NoGroupText = Pelvirel.Valvestar.Core.Utils.GetResourceString("UserControlSizingServiceConditionLiquid.groupByRow1");

			//////////////////////////////////////////////////////
			
			ServiceCondition sc = _currentSizing.ServiceCondition;
			
			//////////////////////////////////////////////////////
			_uc.Register(this.cellValueMaxPressure, this.cellUnitMaxPressure, sc.MAWP, 
				new MAWPRule());

			//////////////////////////////////////////////////////
			_uc.Register(this.cellValueConstantBackpressure, this.cellUnitConstantBackpressure,
				sc.BackPressureConstant, new ConstantBackPressureRule(sc));

			//////////////////////////////////////////////////////
			_uc.Register(this.cellVarSupImpBackPressure_Value, this.cellVarSupImpBackPressure_Unit,
				sc.BackPressureSupImpVariable, new SuperimposedBackPressureRule(sc));

			//////////////////////////////////////////////////////

			_uc.Register(this.cellValueEnvironPressure, this.cellUnitEnvironPressure,
				_currentSizing.Configuration.EnvironmentalPressure, new EnvironmentalPressureRule());

			//////////////////////////////////////////////////////

			_uc.Register(this.cellValueOverpressure, this.cellUnitOverpressure,
				sc.Overpressure, new OverpressureRule());			

			//////////////////////////////////////////////////////
			_uc.Register(this.cellValueReqMassflow, this.cellUnitReqMassflow,
				sc.RequiredMassFlow, new MassFlowRule(_currentSizing));
			
			//////////////////////////////////////////////////////
			_uc.Register(this.cellValueSetpressure, this.cellUnitSetpressure,
				sc.SetPressure, new SetPressureRule());
						
			//////////////////////////////////////////////////////
			_uc.Register(this.cellValueSuperimpBackpressure, this.cellUnitSuperimpBackpressure,
				(PhysicalEntity)sc.BackPressure, new SuperimposedBackPressureRule(sc));
			
			//////////////////////////////////////////////////////
			_uc.Register(this.cellValueBuiltUpBackpressure, this.cellUnitBuiltUpBackpressure,
				sc.BackPressureBuiltUp, new VariableBackPressureRule(sc));
			
			//////////////////////////////////////////////////////
			_uc.Register(this.cellValueVolumeflowWork, this.cellUnitVolumeflowWork,
				sc.RequiredVolumeFlow, new VolumeFlowRule());
			
			//////////////////////////////////////////////////////
			_uc.Register(this.cellValueTemperature, this.cellUnitTemperature,
				sc.Temperature, new GeneralTemperatureRule());	
		
			//////////////////////////////////////////////////////
			_uc.Register(this.cellOperatingTemperature_Value, this.cellOperatingTemperature_Unit,
				sc.OperatingTemperature, new GeneralTemperatureRule());

			//////////////////////////////////////////////////////

			Utils.GetSymbolDesignationText(DesignationNumbers.GriMaxWorkPressure, this.cellvalueRow4column2, 
						this.cellvalueRow4Fieldname, this.cellvalueRow4column1);

			//////////////////////////////////////////////////////

			Utils.GetSymbolDesignationText(DesignationNumbers.GriSetPressure, this.cellvalueRow6column2, 
						this.cellLabelP0, this.cellvalueRow6column1);

			//////////////////////////////////////////////////////

			Utils.GetSymbolDesignationText(DesignationNumbers.GriConstantBackpressure, this.cellvalueRow13column2, 
						this.cellvalueRow13Fieldname, this.cellvalueRow13column1);

			//////////////////////////////////////////////////////

			Utils.GetSymbolDesignationText(DesignationNumbers.GriVarSupImpBackpressure, this.cellVarSupImpBackPressure_LineNo, 
									this.cellVarSupImpBackPressure_Prompt, this.cellVarSupImpBackPressure_Symbol);

			//////////////////////////////////////////////////////

			Utils.GetSymbolDesignationText(DesignationNumbers.GriBuiltUpBackpressure, this.cellBuiltUpBackpressure_LineNo, 
				this.cellBuiltUpBackpressure_Prompt, this.cellBuiltUpBackpressure_Symbol);

			//////////////////////////////////////////////////////

			Utils.GetSymbolDesignationText(DesignationNumbers.GriSuperimpBackpressure, this.cellvalueRow5column2, 
				this.cellvalueRow10Fieldname, this.cellvalueRow5column1);

			//////////////////////////////////////////////////////

			Utils.GetSymbolDesignationText(DesignationNumbers.GriOverPressure, this.cellvalueRow7column2, 
				this.cellLabelOverpressure, this.cellvalueRow7column1);

			//////////////////////////////////////////////////////

			Utils.GetSymbolDesignationText(DesignationNumbers.GriEnvironmentalPressure, this.cellvalueRow2column2, 
						this.cellvalueRow2Fieldname, this.cellvalueRow2column1);
			
			//////////////////////////////////////////////////////

			Utils.GetSymbolDesignationText(DesignationNumbers.GriTemperature, this.cellvalueRow14column2, 
											this.cellvalueRow14Fieldname, this.cellvalueRow14column1);
														
			//////////////////////////////////////////////////////
			Utils.GetSymbolDesignationText(DesignationNumbers.GriOperatingTemperature, this.cellOperatingTemperature_LineNo, 
				this.cellOperatingTemperature_Prompt, this.cellOperatingTemperature_Symbol);

			//////////////////////////////////////////////////////
			Utils.GetSymbolDesignationText(DesignationNumbers.GriRequiredMassFlow, this.cellvalueRow8column2, 
								this.cellLabelFlow, this.cellvalueRow8column1);
			
			//////////////////////////////////////////////////////

			Utils.GetSymbolDesignationText(DesignationNumbers.GriRequiredVolumeFlow, this.cellvalueRow3column2, 
										this.cellvalueRow3Fieldname, this.cellvalueRow3column1);

			//////////////////////////////////////////////////////
			// Comments 
			
			_cc.Register(DesignationNumbers.GriMaxWorkPressure, this.cellvalueRow4column2);
			// Each line-number cell is registered under the same designation number used for its
			// row in GetSymbolDesignationText above, so the two lists must stay paired row for
			// row.
			_cc.Register(DesignationNumbers.GriSetPressure, this.cellvalueRow6column2);
			_cc.Register(DesignationNumbers.GriConstantBackpressure, this.cellvalueRow13column2);
			_cc.Register(DesignationNumbers.GriVarSupImpBackpressure, this.cellVarSupImpBackPressure_LineNo);
			_cc.Register(DesignationNumbers.GriBuiltUpBackpressure, this.cellBuiltUpBackpressure_LineNo);
			_cc.Register(DesignationNumbers.GriSuperimpBackpressure, this.cellvalueRow5column2);
			_cc.Register(DesignationNumbers.GriOverPressure, this.cellvalueRow7column2);
			_cc.Register(DesignationNumbers.GriEnvironmentalPressure, this.cellvalueRow2column2);
			_cc.Register(DesignationNumbers.GriTemperature, this.cellvalueRow14column2);
			_cc.Register(DesignationNumbers.GriOperatingTemperature, this.cellOperatingTemperature_LineNo);
			_cc.Register(DesignationNumbers.GriRequiredMassFlow, this.cellvalueRow8column2);
			_cc.Register(DesignationNumbers.GriRequiredVolumeFlow, this.cellvalueRow3column2);
			// Called after every anchor cell is registered, so comments for the service-condition
			// report section can reach all twelve rows.
			_cc.UpdateSizing(_currentSizing, ReportSectionsEnumeration.SizingServicecondition);
			// End
			//////////////////////////////////////////////////////

			if (Pelvirel.Valvestar.Core.Profiles.Profile.CurrentProfile.Options.IsSuperUserMode())
			{
				// Super-user mode makes the environmental pressure value editable; the designer
				// leaves it read-only, and nothing here sets it back.
				this.cellValueEnvironPressure.ReadOnly = false;
			}

			// Get the proper row sizes
			int extraRows = 1;
			// The operating temperature row follows the CDTP selection on every populate.
			this.rowOperatingTemperature.Visible = _currentSizing.IsCDTPCalculationSelected;

			this.rowOperatingTemperature.Visible = _currentSizing.IsCDTPCalculationSelected;
			
			// extraRows counts the header rows left out of the height: it starts at 1 and rises
			// here when the operating temperature row is hidden.
			if (!this.rowOperatingTemperature.Visible)
			{
				extraRows++;
			}
			
			// Both sides compare against API520, so this branch runs only for API520 sizings;
			// every other standard takes the else branch.
			if(_currentSizing.Standard == Standard.API520 || _currentSizing.Standard == 
				Standard.API520)
			{
				// The rupture-disk row is counted back into the height, so one fewer row is
				// excluded.
				this.rowRaptureDisk.Visible = true;
				--extraRows;				
				// Fills the rupture-disk cells through the helper, which was built over the shared
				// unit controller.
				_raptureDiskUtil.PopulateRaptureData(_currentSizing);

				if(_currentSizing.Standard == Standard.API520 && 
					_currentSizing.MediumType == MediumType.TwoPhaseFlow)
				{
					// For API520 two-phase sizings this expects the service condition to be the
					// API520 two-phase type; the as-cast yields null for any other type.
					Pelvirel.Valvestar.Core.Sizings.API520.ServiceConditionTwoPhaseFlowAPI520 serviceCond = sc as 
						Pelvirel.Valvestar.Core.Sizings.API520.ServiceConditionTwoPhaseFlowAPI520;
					// Sections D211, D212 and D23 show only mass flow; D22 shows only volume flow.
					// Any other section leaves both rows as they were from an earlier populate.
					if(serviceCond.Section == Section.SectionD211 || serviceCond.Section == Section.SectionD212 || 
						serviceCond.Section == Section.SectionD23)
					{
						this.rowMassflow.Visible = true;
						this.rowVolumeflow.Visible = false;
					}
					else if(serviceCond.Section == Section.SectionD22)
					{
						this.rowMassflow.Visible = false;
						this.rowVolumeflow.Visible = true;
					}
					// One flow row is assumed hidden, so the count rises for every two-phase
					// sizing, whichever section branch ran.
					++extraRows;
				}
				else
				{
					// Non-two-phase API520 sizings show both flow rows, so no adjustment is made
					// to the count.
					this.rowMassflow.Visible = true;
					this.rowVolumeflow.Visible = true;
				}					
			
			}
			else
			{
				// Outside API520 the rupture-disk row stays hidden, so it remains among the
				// excluded rows. After this branch, Parent.Height is set to (HeaderRows.Count −
				// extraRows) × rowRaptureDisk.Height + groupByRow1.Height; this needs Parent to be
				// non-null. Example: API520, a liquid medium and no CDTP gives extraRows 1 → 2 →
				// 1, so the height is (13 − 1) × 22 + 22 = 286. For a non-API520 sizing with CDTP
				// selected, extraRows stays 1, giving the same 286.
				this.rowRaptureDisk.Visible = false;
				this.rowMassflow.Visible = true;
				this.rowVolumeflow.Visible = true;
			}

			// Get the proper sizes
			this.Parent.Height = (this.gridControlServiceCondition.HeaderRows.Count - extraRows) * this.rowRaptureDisk.Height +
				this.groupByRow1.Height;
		}

		///////////////////////////////////////////////////////////////////////////////	

		protected virtual void Overpressure_Changed(object sender, System.EventArgs e)
		{
			// Reads the current sizing, so it needs Sizing to be assigned first. It re-registers
			// the overpressure cells with a null rule, where PopulateForm passes an
			// OverpressureRule.
			ServiceCondition sc = _currentSizing.ServiceCondition;

			//////////////////////////////////////////////////////
			_uc.Register(this.cellValueOverpressure, this.cellUnitOverpressure,
				sc.Overpressure, null);			
		}

		///////////////////////////////////////////////////////////////////////////////	

		private void InitializeComponent()
		{
			this.gridControlServiceCondition = new Xceed.Grid.GridControl();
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
			this.valueRow4 = new Xceed.Grid.ValueRow();
			this.cellvalueRow4Fieldname = new Xceed.Grid.ValueCell();
			this.cellValueMaxPressure = new Xceed.Grid.ValueCell();
			this.cellUnitMaxPressure = new Xceed.Grid.ValueCell();
			this.cellvalueRow4column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow4column2 = new Xceed.Grid.ValueCell();
			this.valueRow6 = new Xceed.Grid.ValueRow();
			this.cellLabelP0 = new Xceed.Grid.ValueCell();
			this.cellValueSetpressure = new Xceed.Grid.ValueCell();
			this.cellUnitSetpressure = new Xceed.Grid.ValueCell();
			this.cellvalueRow6column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow6column2 = new Xceed.Grid.ValueCell();
			this.valueRow13 = new Xceed.Grid.ValueRow();
			this.cellvalueRow13Fieldname = new Xceed.Grid.ValueCell();
			this.cellValueConstantBackpressure = new Xceed.Grid.ValueCell();
			this.cellUnitConstantBackpressure = new Xceed.Grid.ValueCell();
			this.cellvalueRow13column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow13column2 = new Xceed.Grid.ValueCell();
			this.rowVarSupImpBackPressure = new Xceed.Grid.ValueRow();
			this.cellVarSupImpBackPressure_Prompt = new Xceed.Grid.ValueCell();
			this.cellVarSupImpBackPressure_Value = new Xceed.Grid.ValueCell();
			this.cellVarSupImpBackPressure_Unit = new Xceed.Grid.ValueCell();
			this.cellVarSupImpBackPressure_Symbol = new Xceed.Grid.ValueCell();
			this.cellVarSupImpBackPressure_LineNo = new Xceed.Grid.ValueCell();
			this.valueRow1 = new Xceed.Grid.ValueRow();
			this.cellBuiltUpBackpressure_Prompt = new Xceed.Grid.ValueCell();
			this.cellValueBuiltUpBackpressure = new Xceed.Grid.ValueCell();
			this.cellUnitBuiltUpBackpressure = new Xceed.Grid.ValueCell();
			this.cellBuiltUpBackpressure_Symbol = new Xceed.Grid.ValueCell();
			this.cellBuiltUpBackpressure_LineNo = new Xceed.Grid.ValueCell();
			this.valueRow5 = new Xceed.Grid.ValueRow();
			this.cellvalueRow10Fieldname = new Xceed.Grid.ValueCell();
			this.cellValueSuperimpBackpressure = new Xceed.Grid.ValueCell();
			this.cellUnitSuperimpBackpressure = new Xceed.Grid.ValueCell();
			this.cellvalueRow5column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow5column2 = new Xceed.Grid.ValueCell();
			this.valueRow7 = new Xceed.Grid.ValueRow();
			this.cellLabelOverpressure = new Xceed.Grid.ValueCell();
			this.cellValueOverpressure = new Xceed.Grid.ValueCell();
			this.cellUnitOverpressure = new Xceed.Grid.ValueCell();
			this.cellvalueRow7column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow7column2 = new Xceed.Grid.ValueCell();
			this.valueRow2 = new Xceed.Grid.ValueRow();
			this.cellvalueRow2Fieldname = new Xceed.Grid.ValueCell();
			this.cellValueEnvironPressure = new Xceed.Grid.ValueCell();
			this.cellUnitEnvironPressure = new Xceed.Grid.ValueCell();
			this.cellvalueRow2column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow2column2 = new Xceed.Grid.ValueCell();
			this.valueRow14 = new Xceed.Grid.ValueRow();
			this.cellvalueRow14Fieldname = new Xceed.Grid.ValueCell();
			this.cellValueTemperature = new Xceed.Grid.ValueCell();
			this.cellUnitTemperature = new Xceed.Grid.ValueCell();
			this.cellvalueRow14column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow14column2 = new Xceed.Grid.ValueCell();
			this.rowMassflow = new Xceed.Grid.ValueRow();
			this.cellLabelFlow = new Xceed.Grid.ValueCell();
			this.cellValueReqMassflow = new Xceed.Grid.ValueCell();
			this.cellUnitReqMassflow = new Xceed.Grid.ValueCell();
			this.cellvalueRow8column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow8column2 = new Xceed.Grid.ValueCell();
			this.rowVolumeflow = new Xceed.Grid.ValueRow();
			this.cellvalueRow3Fieldname = new Xceed.Grid.ValueCell();
			this.cellValueVolumeflowWork = new Xceed.Grid.ValueCell();
			this.cellUnitVolumeflowWork = new Xceed.Grid.ValueCell();
			this.cellvalueRow3column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow3column2 = new Xceed.Grid.ValueCell();
			this.rowRaptureDisk = new Xceed.Grid.ValueRow();
			this.cellRaptureDesignation = new Xceed.Grid.ValueCell();
			this.cellRaptureValue = new Xceed.Grid.ValueCell();
			this.cellRaptureCheck = new Xceed.Grid.ValueCell();
			this.cellRaptureSymbol = new Xceed.Grid.ValueCell();
			this.cellRaptureNumber = new Xceed.Grid.ValueCell();
			this.rowOperatingTemperature = new Xceed.Grid.ValueRow();
			this.cellOperatingTemperature_Prompt = new Xceed.Grid.ValueCell();
			this.cellOperatingTemperature_Value = new Xceed.Grid.ValueCell();
			this.cellOperatingTemperature_Unit = new Xceed.Grid.ValueCell();
			this.cellOperatingTemperature_Symbol = new Xceed.Grid.ValueCell();
			this.cellOperatingTemperature_LineNo = new Xceed.Grid.ValueCell();
			((System.ComponentModel.ISupportInitialize)(this.gridControlServiceCondition)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowVarSupImpBackPressure)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowMassflow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowVolumeflow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowRaptureDisk)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowOperatingTemperature)).BeginInit();
			this.SuspendLayout();
			// 
			// gridControlServiceCondition
			// 
			this.gridControlServiceCondition.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridControlServiceCondition.Columns.Add(this.column3);
			this.gridControlServiceCondition.Columns.Add(this.column4);
			this.gridControlServiceCondition.Columns.Add(this.column5);
			this.gridControlServiceCondition.Columns.Add(this.column1);
			this.gridControlServiceCondition.Columns.Add(this.column2);
			this.gridControlServiceCondition.DataRowTemplate = this.dataRow1;
			this.gridControlServiceCondition.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControlServiceCondition.FixedHeaderRows.Add(this.groupByRow1);
			this.gridControlServiceCondition.HeaderRows.Add(this.valueRow4);
			this.gridControlServiceCondition.HeaderRows.Add(this.valueRow6);
			this.gridControlServiceCondition.HeaderRows.Add(this.valueRow13);
			this.gridControlServiceCondition.HeaderRows.Add(this.rowVarSupImpBackPressure);
			this.gridControlServiceCondition.HeaderRows.Add(this.valueRow1);
			this.gridControlServiceCondition.HeaderRows.Add(this.valueRow5);
			this.gridControlServiceCondition.HeaderRows.Add(this.valueRow7);
			this.gridControlServiceCondition.HeaderRows.Add(this.valueRow2);
			this.gridControlServiceCondition.HeaderRows.Add(this.valueRow14);
			this.gridControlServiceCondition.HeaderRows.Add(this.rowOperatingTemperature);
			this.gridControlServiceCondition.HeaderRows.Add(this.rowMassflow);
			this.gridControlServiceCondition.HeaderRows.Add(this.rowVolumeflow);
			this.gridControlServiceCondition.HeaderRows.Add(this.rowRaptureDisk);
			this.gridControlServiceCondition.Location = new System.Drawing.Point(0, 0);
			this.gridControlServiceCondition.Name = "gridControlServiceCondition";
			this.gridControlServiceCondition.RowSelectorPane.Visible = false;
			this.gridControlServiceCondition.ScrollBars = Xceed.Grid.GridScrollBars.ForcedVertical;
			this.gridControlServiceCondition.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridControlServiceCondition.ShowTreeLines = false;
			this.gridControlServiceCondition.Size = new System.Drawing.Size(604, 264);
			this.gridControlServiceCondition.TabIndex = 78;
			this.gridControlServiceCondition.UIStyle = Xceed.UI.UIStyle.Office2000;
			this.gridControlServiceCondition.Resize += new System.EventHandler(this.gridControlServiceCondition_Resize);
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
			this.column5.ForeColor = System.Drawing.SystemColors.WindowText;
			this.column5.SortDirection = Xceed.Grid.SortDirection.None;
			this.column5.Title = "Units";
			this.column5.VisibleIndex = 4;
			this.column5.Width = 90;
			this.column5.Initialize("column5", typeof(string));
			// 
			// column1
			// 
			this.column1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.column1.SortDirection = Xceed.Grid.SortDirection.None;
			this.column1.Title = "Letter";
			this.column1.VisibleIndex = 2;
			this.column1.Width = 50;
			this.column1.Initialize("column1", typeof(string));
			// 
			// column2
			// 
			this.column2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.column2.SortDirection = Xceed.Grid.SortDirection.None;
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
			this.dataRow1.ForeColor = System.Drawing.SystemColors.WindowText;
			// 
			// celldataRow1Fieldname
			// 
			this.celldataRow1Fieldname.ForeColor = System.Drawing.SystemColors.WindowText;
			this.celldataRow1Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.celldataRow1Fieldname.Initialize("Field name");
			// 
			// celldataRow1Fieldvalue
			// 
			this.celldataRow1Fieldvalue.ForeColor = System.Drawing.SystemColors.WindowText;
			this.celldataRow1Fieldvalue.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.celldataRow1Fieldvalue.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.celldataRow1Fieldvalue.Initialize("Field value");
			// 
			// celldataRow1column5
			// 
			this.celldataRow1column5.ForeColor = System.Drawing.SystemColors.WindowText;
			this.celldataRow1column5.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.celldataRow1column5.Initialize("column5");
			// 
			// celldataRow1column1
			// 
			this.celldataRow1column1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.celldataRow1column1.Initialize("column1");
			// 
			// celldataRow1column2
			// 
			this.celldataRow1column2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.celldataRow1column2.Initialize("column2");
			// 
			// groupByRow1
			// 
			this.groupByRow1.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.groupByRow1.CellForeColor = System.Drawing.SystemColors.WindowText;
			this.groupByRow1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.groupByRow1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.groupByRow1.Height = 22;
			this.groupByRow1.NoGroupText = "Service condition";
			this.groupByRow1.Tag = "groupByRow1";
			// 
			// valueRow4
			// 
			this.valueRow4.Cells.Add(this.cellvalueRow4Fieldname);
			this.valueRow4.Cells.Add(this.cellValueMaxPressure);
			this.valueRow4.Cells.Add(this.cellUnitMaxPressure);
			this.valueRow4.Cells.Add(this.cellvalueRow4column1);
			this.valueRow4.Cells.Add(this.cellvalueRow4column2);
			this.valueRow4.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow4.Height = 22;
			this.valueRow4.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			// 
			// cellvalueRow4Fieldname
			// 
			this.cellvalueRow4Fieldname.CanBeCurrent = false;
			this.cellvalueRow4Fieldname.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cellvalueRow4Fieldname.Value = "Maximum allowable working pressure";
			this.cellvalueRow4Fieldname.Initialize("Field name");
			// 
			// cellValueMaxPressure
			// 
			this.cellValueMaxPressure.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cellValueMaxPressure.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueMaxPressure.Initialize("Field value");
			// 
			// cellUnitMaxPressure
			// 
			this.cellUnitMaxPressure.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cellUnitMaxPressure.Initialize("column5");
			// 
			// cellvalueRow4column1
			// 
			this.cellvalueRow4column1.CanBeCurrent = false;
			this.cellvalueRow4column1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cellvalueRow4column1.Initialize("column1");
			// 
			// cellvalueRow4column2
			// 
			this.cellvalueRow4column2.CanBeCurrent = false;
			this.cellvalueRow4column2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cellvalueRow4column2.Initialize("column2");
			// 
			// valueRow6
			// 
			this.valueRow6.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow6.Cells.Add(this.cellLabelP0);
			this.valueRow6.Cells.Add(this.cellValueSetpressure);
			this.valueRow6.Cells.Add(this.cellUnitSetpressure);
			this.valueRow6.Cells.Add(this.cellvalueRow6column1);
			this.valueRow6.Cells.Add(this.cellvalueRow6column2);
			this.valueRow6.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow6.Height = 22;
			// 
			// cellLabelP0
			// 
			this.cellLabelP0.CanBeCurrent = false;
			this.cellLabelP0.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cellLabelP0.ReadOnly = true;
			this.cellLabelP0.Value = "Set pressure";
			this.cellLabelP0.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellLabelP0.Initialize("Field name");
			// 
			// cellValueSetpressure
			// 
			this.cellValueSetpressure.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cellValueSetpressure.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueSetpressure.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellValueSetpressure.Initialize("Field value");
			// 
			// cellUnitSetpressure
			// 
			this.cellUnitSetpressure.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cellUnitSetpressure.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellUnitSetpressure.Initialize("column5");
			// 
			// cellvalueRow6column1
			// 
			this.cellvalueRow6column1.CanBeCurrent = false;
			this.cellvalueRow6column1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cellvalueRow6column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellvalueRow6column1.Value = "p";
			this.cellvalueRow6column1.Initialize("column1");
			// 
			// cellvalueRow6column2
			// 
			this.cellvalueRow6column2.CanBeCurrent = false;
			this.cellvalueRow6column2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cellvalueRow6column2.Initialize("column2");
			// 
			// valueRow13
			// 
			this.valueRow13.Cells.Add(this.cellvalueRow13Fieldname);
			this.valueRow13.Cells.Add(this.cellValueConstantBackpressure);
			this.valueRow13.Cells.Add(this.cellUnitConstantBackpressure);
			this.valueRow13.Cells.Add(this.cellvalueRow13column1);
			this.valueRow13.Cells.Add(this.cellvalueRow13column2);
			this.valueRow13.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow13.Height = 22;
			// 
			// cellvalueRow13Fieldname
			// 
			this.cellvalueRow13Fieldname.CanBeCurrent = false;
			this.cellvalueRow13Fieldname.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cellvalueRow13Fieldname.Value = "Constant back pressure";
			this.cellvalueRow13Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow13Fieldname.Initialize("Field name");
			// 
			// cellValueConstantBackpressure
			// 
			this.cellValueConstantBackpressure.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cellValueConstantBackpressure.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueConstantBackpressure.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellValueConstantBackpressure.Initialize("Field value");
			// 
			// cellUnitConstantBackpressure
			// 
			this.cellUnitConstantBackpressure.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cellUnitConstantBackpressure.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellUnitConstantBackpressure.Initialize("column5");
			// 
			// cellvalueRow13column1
			// 
			this.cellvalueRow13column1.CanBeCurrent = false;
			this.cellvalueRow13column1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cellvalueRow13column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellvalueRow13column1.Value = "paf";
			this.cellvalueRow13column1.Initialize("column1");
			// 
			// cellvalueRow13column2
			// 
			this.cellvalueRow13column2.CanBeCurrent = false;
			this.cellvalueRow13column2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cellvalueRow13column2.Initialize("column2");
			// 
			// rowVarSupImpBackPressure
			// 
			this.rowVarSupImpBackPressure.Cells.Add(this.cellVarSupImpBackPressure_Prompt);
			this.rowVarSupImpBackPressure.Cells.Add(this.cellVarSupImpBackPressure_Value);
			this.rowVarSupImpBackPressure.Cells.Add(this.cellVarSupImpBackPressure_Unit);
			this.rowVarSupImpBackPressure.Cells.Add(this.cellVarSupImpBackPressure_Symbol);
			this.rowVarSupImpBackPressure.Cells.Add(this.cellVarSupImpBackPressure_LineNo);
			this.rowVarSupImpBackPressure.MinHeight = 22;
			this.rowVarSupImpBackPressure.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			// 
			// cellVarSupImpBackPressure_Prompt
			// 
			this.cellVarSupImpBackPressure_Prompt.CanBeCurrent = false;
			this.cellVarSupImpBackPressure_Prompt.Value = "variable superimposed backpressure";
			this.cellVarSupImpBackPressure_Prompt.Initialize("Field name");
			// 
			// cellVarSupImpBackPressure_Value
			// 
			this.cellVarSupImpBackPressure_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellVarSupImpBackPressure_Value.Initialize("Field value");
			// 
			// cellVarSupImpBackPressure_Unit
			// 
			this.cellVarSupImpBackPressure_Unit.Initialize("column5");
			// 
			// cellVarSupImpBackPressure_Symbol
			// 
			this.cellVarSupImpBackPressure_Symbol.CanBeCurrent = false;
			this.cellVarSupImpBackPressure_Symbol.ReadOnly = true;
			this.cellVarSupImpBackPressure_Symbol.Initialize("column1");
			// 
			// cellVarSupImpBackPressure_LineNo
			// 
			this.cellVarSupImpBackPressure_LineNo.CanBeCurrent = false;
			this.cellVarSupImpBackPressure_LineNo.ReadOnly = true;
			this.cellVarSupImpBackPressure_LineNo.Initialize("column2");
			// 
			// valueRow1
			// 
			this.valueRow1.Cells.Add(this.cellBuiltUpBackpressure_Prompt);
			this.valueRow1.Cells.Add(this.cellValueBuiltUpBackpressure);
			this.valueRow1.Cells.Add(this.cellUnitBuiltUpBackpressure);
			this.valueRow1.Cells.Add(this.cellBuiltUpBackpressure_Symbol);
			this.valueRow1.Cells.Add(this.cellBuiltUpBackpressure_LineNo);
			this.valueRow1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow1.Height = 22;
			// 
			// cellBuiltUpBackpressure_Prompt
			// 
			this.cellBuiltUpBackpressure_Prompt.CanBeCurrent = false;
			this.cellBuiltUpBackpressure_Prompt.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cellBuiltUpBackpressure_Prompt.Value = "Built up back pressure";
			this.cellBuiltUpBackpressure_Prompt.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellBuiltUpBackpressure_Prompt.Initialize("Field name");
			// 
			// cellValueBuiltUpBackpressure
			// 
			this.cellValueBuiltUpBackpressure.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cellValueBuiltUpBackpressure.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueBuiltUpBackpressure.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellValueBuiltUpBackpressure.Initialize("Field value");
			// 
			// cellUnitBuiltUpBackpressure
			// 
			this.cellUnitBuiltUpBackpressure.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cellUnitBuiltUpBackpressure.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellUnitBuiltUpBackpressure.Initialize("column5");
			// 
			// cellBuiltUpBackpressure_Symbol
			// 
			this.cellBuiltUpBackpressure_Symbol.CanBeCurrent = false;
			this.cellBuiltUpBackpressure_Symbol.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cellBuiltUpBackpressure_Symbol.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellBuiltUpBackpressure_Symbol.Value = "pae";
			this.cellBuiltUpBackpressure_Symbol.Initialize("column1");
			// 
			// cellBuiltUpBackpressure_LineNo
			// 
			this.cellBuiltUpBackpressure_LineNo.CanBeCurrent = false;
			this.cellBuiltUpBackpressure_LineNo.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cellBuiltUpBackpressure_LineNo.Initialize("column2");
			// 
			// valueRow5
			// 
			this.valueRow5.Cells.Add(this.cellvalueRow10Fieldname);
			this.valueRow5.Cells.Add(this.cellValueSuperimpBackpressure);
			this.valueRow5.Cells.Add(this.cellUnitSuperimpBackpressure);
			this.valueRow5.Cells.Add(this.cellvalueRow5column1);
			this.valueRow5.Cells.Add(this.cellvalueRow5column2);
			this.valueRow5.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow5.Height = 22;
			// 
			// cellvalueRow10Fieldname
			// 
			this.cellvalueRow10Fieldname.CanBeCurrent = false;
			this.cellvalueRow10Fieldname.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cellvalueRow10Fieldname.Value = "Superimposed back pressure";
			this.cellvalueRow10Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow10Fieldname.Initialize("Field name");
			// 
			// cellValueSuperimpBackpressure
			// 
			this.cellValueSuperimpBackpressure.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cellValueSuperimpBackpressure.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueSuperimpBackpressure.ReadOnly = true;
			this.cellValueSuperimpBackpressure.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellValueSuperimpBackpressure.Initialize("Field value");
			// 
			// cellUnitSuperimpBackpressure
			// 
			this.cellUnitSuperimpBackpressure.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cellUnitSuperimpBackpressure.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellUnitSuperimpBackpressure.Initialize("column5");
			// 
			// cellvalueRow5column1
			// 
			this.cellvalueRow5column1.CanBeCurrent = false;
			this.cellvalueRow5column1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cellvalueRow5column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellvalueRow5column1.Initialize("column1");
			// 
			// cellvalueRow5column2
			// 
			this.cellvalueRow5column2.CanBeCurrent = false;
			this.cellvalueRow5column2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cellvalueRow5column2.Initialize("column2");
			// 
			// valueRow7
			// 
			this.valueRow7.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow7.Cells.Add(this.cellLabelOverpressure);
			this.valueRow7.Cells.Add(this.cellValueOverpressure);
			this.valueRow7.Cells.Add(this.cellUnitOverpressure);
			this.valueRow7.Cells.Add(this.cellvalueRow7column1);
			this.valueRow7.Cells.Add(this.cellvalueRow7column2);
			this.valueRow7.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow7.Height = 22;
			// 
			// cellLabelOverpressure
			// 
			this.cellLabelOverpressure.CanBeCurrent = false;
			this.cellLabelOverpressure.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cellLabelOverpressure.ReadOnly = true;
			this.cellLabelOverpressure.Value = "Overpressure";
			this.cellLabelOverpressure.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellLabelOverpressure.Initialize("Field name");
			// 
			// cellValueOverpressure
			// 
			this.cellValueOverpressure.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cellValueOverpressure.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueOverpressure.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellValueOverpressure.Initialize("Field value");
			// 
			// cellUnitOverpressure
			// 
			this.cellUnitOverpressure.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cellUnitOverpressure.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellUnitOverpressure.Initialize("column5");
			// 
			// cellvalueRow7column1
			// 
			this.cellvalueRow7column1.CanBeCurrent = false;
			this.cellvalueRow7column1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cellvalueRow7column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellvalueRow7column1.Value = "dp";
			this.cellvalueRow7column1.Initialize("column1");
			// 
			// cellvalueRow7column2
			// 
			this.cellvalueRow7column2.CanBeCurrent = false;
			this.cellvalueRow7column2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cellvalueRow7column2.Initialize("column2");
			// 
			// valueRow2
			// 
			this.valueRow2.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow2.Cells.Add(this.cellvalueRow2Fieldname);
			this.valueRow2.Cells.Add(this.cellValueEnvironPressure);
			this.valueRow2.Cells.Add(this.cellUnitEnvironPressure);
			this.valueRow2.Cells.Add(this.cellvalueRow2column1);
			this.valueRow2.Cells.Add(this.cellvalueRow2column2);
			this.valueRow2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow2.Height = 22;
			// 
			// cellvalueRow2Fieldname
			// 
			this.cellvalueRow2Fieldname.CanBeCurrent = false;
			this.cellvalueRow2Fieldname.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cellvalueRow2Fieldname.ReadOnly = true;
			this.cellvalueRow2Fieldname.Value = "Environmental pressure";
			this.cellvalueRow2Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow2Fieldname.Initialize("Field name");
			// 
			// cellValueEnvironPressure
			// 
			this.cellValueEnvironPressure.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cellValueEnvironPressure.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueEnvironPressure.ReadOnly = true;
			this.cellValueEnvironPressure.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellValueEnvironPressure.Initialize("Field value");
			// 
			// cellUnitEnvironPressure
			// 
			this.cellUnitEnvironPressure.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cellUnitEnvironPressure.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellUnitEnvironPressure.Initialize("column5");
			// 
			// cellvalueRow2column1
			// 
			this.cellvalueRow2column1.CanBeCurrent = false;
			this.cellvalueRow2column1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cellvalueRow2column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellvalueRow2column1.Value = "pu";
			this.cellvalueRow2column1.Initialize("column1");
			// 
			// cellvalueRow2column2
			// 
			this.cellvalueRow2column2.CanBeCurrent = false;
			this.cellvalueRow2column2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cellvalueRow2column2.Initialize("column2");
			// 
			// valueRow14
			// 
			this.valueRow14.Cells.Add(this.cellvalueRow14Fieldname);
			this.valueRow14.Cells.Add(this.cellValueTemperature);
			this.valueRow14.Cells.Add(this.cellUnitTemperature);
			this.valueRow14.Cells.Add(this.cellvalueRow14column1);
			this.valueRow14.Cells.Add(this.cellvalueRow14column2);
			this.valueRow14.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow14.Height = 22;
			// 
			// cellvalueRow14Fieldname
			// 
			this.cellvalueRow14Fieldname.CanBeCurrent = false;
			this.cellvalueRow14Fieldname.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cellvalueRow14Fieldname.Value = "Temperature";
			this.cellvalueRow14Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow14Fieldname.Initialize("Field name");
			// 
			// cellValueTemperature
			// 
			this.cellValueTemperature.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cellValueTemperature.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueTemperature.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellValueTemperature.Initialize("Field value");
			// 
			// cellUnitTemperature
			// 
			this.cellUnitTemperature.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cellUnitTemperature.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellUnitTemperature.Initialize("column5");
			// 
			// cellvalueRow14column1
			// 
			this.cellvalueRow14column1.CanBeCurrent = false;
			this.cellvalueRow14column1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cellvalueRow14column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellvalueRow14column1.Value = "T";
			this.cellvalueRow14column1.Initialize("column1");
			// 
			// cellvalueRow14column2
			// 
			this.cellvalueRow14column2.CanBeCurrent = false;
			this.cellvalueRow14column2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cellvalueRow14column2.Initialize("column2");
			// 
			// rowMassflow
			// 
			this.rowMassflow.BackColor = System.Drawing.SystemColors.Window;
			this.rowMassflow.Cells.Add(this.cellLabelFlow);
			this.rowMassflow.Cells.Add(this.cellValueReqMassflow);
			this.rowMassflow.Cells.Add(this.cellUnitReqMassflow);
			this.rowMassflow.Cells.Add(this.cellvalueRow8column1);
			this.rowMassflow.Cells.Add(this.cellvalueRow8column2);
			this.rowMassflow.ForeColor = System.Drawing.SystemColors.WindowText;
			this.rowMassflow.Height = 22;
			// 
			// cellLabelFlow
			// 
			this.cellLabelFlow.CanBeCurrent = false;
			this.cellLabelFlow.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cellLabelFlow.ReadOnly = false;
			this.cellLabelFlow.Value = "Required massflow";
			this.cellLabelFlow.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellLabelFlow.Initialize("Field name");
			// 
			// cellValueReqMassflow
			// 
			this.cellValueReqMassflow.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cellValueReqMassflow.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueReqMassflow.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellValueReqMassflow.Initialize("Field value");
			// 
			// cellUnitReqMassflow
			// 
			this.cellUnitReqMassflow.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cellUnitReqMassflow.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellUnitReqMassflow.Initialize("column5");
			// 
			// cellvalueRow8column1
			// 
			this.cellvalueRow8column1.CanBeCurrent = false;
			this.cellvalueRow8column1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cellvalueRow8column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellvalueRow8column1.Value = "qm,ab";
			this.cellvalueRow8column1.Initialize("column1");
			// 
			// cellvalueRow8column2
			// 
			this.cellvalueRow8column2.CanBeCurrent = false;
			this.cellvalueRow8column2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cellvalueRow8column2.Initialize("column2");
			// 
			// rowVolumeflow
			// 
			this.rowVolumeflow.BackColor = System.Drawing.SystemColors.Window;
			this.rowVolumeflow.Cells.Add(this.cellvalueRow3Fieldname);
			this.rowVolumeflow.Cells.Add(this.cellValueVolumeflowWork);
			this.rowVolumeflow.Cells.Add(this.cellUnitVolumeflowWork);
			this.rowVolumeflow.Cells.Add(this.cellvalueRow3column1);
			this.rowVolumeflow.Cells.Add(this.cellvalueRow3column2);
			this.rowVolumeflow.ForeColor = System.Drawing.SystemColors.WindowText;
			this.rowVolumeflow.Height = 22;
			// 
			// cellvalueRow3Fieldname
			// 
			this.cellvalueRow3Fieldname.CanBeCurrent = false;
			this.cellvalueRow3Fieldname.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cellvalueRow3Fieldname.ReadOnly = false;
			this.cellvalueRow3Fieldname.Value = "Volume flow to be discharged (working condition)";
			this.cellvalueRow3Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow3Fieldname.Initialize("Field name");
			// 
			// cellValueVolumeflowWork
			// 
			this.cellValueVolumeflowWork.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cellValueVolumeflowWork.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueVolumeflowWork.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellValueVolumeflowWork.Initialize("Field value");
			// 
			// cellUnitVolumeflowWork
			// 
			this.cellUnitVolumeflowWork.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cellUnitVolumeflowWork.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellUnitVolumeflowWork.Initialize("column5");
			// 
			// cellvalueRow3column1
			// 
			this.cellvalueRow3column1.CanBeCurrent = false;
			this.cellvalueRow3column1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cellvalueRow3column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellvalueRow3column1.Value = "qvb,ab";
			this.cellvalueRow3column1.Initialize("column1");
			// 
			// cellvalueRow3column2
			// 
			this.cellvalueRow3column2.CanBeCurrent = false;
			this.cellvalueRow3column2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cellvalueRow3column2.Initialize("column2");
			// 
			// rowRaptureDisk
			// 
			this.rowRaptureDisk.Cells.Add(this.cellRaptureDesignation);
			this.rowRaptureDisk.Cells.Add(this.cellRaptureValue);
			this.rowRaptureDisk.Cells.Add(this.cellRaptureCheck);
			this.rowRaptureDisk.Cells.Add(this.cellRaptureSymbol);
			this.rowRaptureDisk.Cells.Add(this.cellRaptureNumber);
			this.rowRaptureDisk.Height = 22;
			this.rowRaptureDisk.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			// 
			// cellRaptureDesignation
			// 
			this.cellRaptureDesignation.CanBeCurrent = false;
			this.cellRaptureDesignation.Initialize("Field name");
			// 
			// cellRaptureValue
			// 
			this.cellRaptureValue.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellRaptureValue.Initialize("Field value");
			// 
			// cellRaptureCheck
			// 
			this.cellRaptureCheck.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellRaptureCheck.Initialize("column5");
			// 
			// cellRaptureSymbol
			// 
			this.cellRaptureSymbol.CanBeCurrent = false;
			this.cellRaptureSymbol.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellRaptureSymbol.Initialize("column1");
			// 
			// cellRaptureNumber
			// 
			this.cellRaptureNumber.CanBeCurrent = false;
			this.cellRaptureNumber.Initialize("column2");
			// 
			// rowOperatingTemperature
			// 
			this.rowOperatingTemperature.Cells.Add(this.cellOperatingTemperature_Prompt);
			this.rowOperatingTemperature.Cells.Add(this.cellOperatingTemperature_Value);
			this.rowOperatingTemperature.Cells.Add(this.cellOperatingTemperature_Unit);
			this.rowOperatingTemperature.Cells.Add(this.cellOperatingTemperature_Symbol);
			this.rowOperatingTemperature.Cells.Add(this.cellOperatingTemperature_LineNo);
			this.rowOperatingTemperature.MinHeight = 22;
			this.rowOperatingTemperature.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			// 
			// cellOperatingTemperature_Prompt
			// 
			this.cellOperatingTemperature_Prompt.CanBeCurrent = false;
			this.cellOperatingTemperature_Prompt.Value = "operating temperature";
			this.cellOperatingTemperature_Prompt.Initialize("Field name");
			// 
			// cellOperatingTemperature_Value
			// 
			this.cellOperatingTemperature_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellOperatingTemperature_Value.Initialize("Field value");
			// 
			// cellOperatingTemperature_Unit
			// 
			this.cellOperatingTemperature_Unit.Initialize("column5");
			// 
			// cellOperatingTemperature_Symbol
			// 
			this.cellOperatingTemperature_Symbol.CanBeCurrent = false;
			this.cellOperatingTemperature_Symbol.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellOperatingTemperature_Symbol.Initialize("column1");
			// 
			// cellOperatingTemperature_LineNo
			// 
			this.cellOperatingTemperature_LineNo.CanBeCurrent = false;
			this.cellOperatingTemperature_LineNo.Initialize("column2");
			// 
			// UserControlSizingServiceConditionLiquid
			// 
			this.Controls.Add(this.gridControlServiceCondition);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.Name = "UserControlSizingServiceConditionLiquid";
			this.Size = new System.Drawing.Size(604, 264);
			((System.ComponentModel.ISupportInitialize)(this.gridControlServiceCondition)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowVarSupImpBackPressure)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowMassflow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowVolumeflow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowRaptureDisk)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowOperatingTemperature)).EndInit();
			this.ResumeLayout(false);

		}
		/// <summary>
		/// Attached to the grid's Resize event in InitializeComponent, so the columns are
		/// redistributed whenever the docked grid changes size.
		/// </summary>
		private void gridControlServiceCondition_Resize(object sender, System.EventArgs e)
		{
			// Handles only a GridControl sender; any other sender is ignored rather than cast.
			if(sender is Xceed.Grid.GridControl)
			{
				// Passes the grid and the fixed argument 1 to the shared column-resizing routine,
				// which sets the column widths.
				Utils.ResizeGridColumns(sender as Xceed.Grid.GridControl, 1);
			}
		}
	}

}
