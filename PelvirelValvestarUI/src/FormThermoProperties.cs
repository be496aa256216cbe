/*
 * Shows the thermodynamic properties of water for a pressure and temperature the user enters, with
 * the liquid and steam values side by side, plus an isentropic exponent and a specific volume
 * taken from the SteamSourceISO4126 routines. The constructor sets default inputs of 1 atm and 20
 * °C. The Load handler localizes captions, sizes the grid columns, and then registers every value
 * cell with its quantity object through a shared XceedGridUnitController. Calculate validates
 * through that controller and computes a fresh property set. It then copies each value into the
 * registered objects, so the cells stay bound to the same instances. Unit changes made on a liquid
 * quantity are copied to its steam twin, and the specific-volume cells switch number format
 * depending on magnitude.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.DAL.Steams;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Calculations;
using Pelvirel.Valvestar.UI.Components;
using Pelvirel.Valvestar.Rules;

using Xceed.Grid;
using Xceed.Validation;

namespace Pelvirel.Valvestar.UI
{
	#region FormThermoProperties
	public class FormThermoProperties : System.Windows.Forms.Form
	{
		#region Variables
				/// <summary>
				/// Input quantity bound to cellValuePressure and cellUnitPressure; it feeds both
				/// the IAPWS calculation and the ISO 4126 k and v lookups.
				/// </summary>
				private Pressure pressure;
			/// <summary>
			/// Input quantity bound to the temperature cells; in saturated mode Calculate
			/// overwrites it with the saturation temperature for the current pressure.
			/// </summary>
			private Temperature temperature;
			/// <summary>
			/// Holds the specific volume from SteamSourceISO4126 shown in the DIN row; only the
			/// steam column of that row is bound to it.
			/// </summary>
			private SpecificVolume	v;
			/// <summary>
			/// Couples each registered cell to its quantity and unit cell; its Validate result
			/// decides whether Calculate runs the real computation.
			/// </summary>
			private XceedGridUnitController unitController1 = new XceedGridUnitController();
			/// <summary>
			/// Display-side property set whose member quantities are passed to Register, so
			/// Calculate writes into these members instead of replacing the object.
			/// </summary>
			private ThermodynamicalPropertiesOfWater properties = new ThermodynamicalPropertiesOfWater();
			#endregion //Variables
		#region Constructors
			public FormThermoProperties()
		{
			v = new SpecificVolume();
			properties = new ThermodynamicalPropertiesOfWater();
			
			pressure = new Pressure();
			// Assigns in the pressure's current selected unit the value of 1 atm read in that same
			// unit, so the default unit is kept; if that unit were bar the stored number would be
			// 1.01325.
			pressure[pressure.SelectedUnit] = new Pressure(1, "atm")[pressure.SelectedUnit];
			
			temperature = new Temperature();
			// Same pattern as for pressure: 20 °C is stored in whatever unit the temperature
			// already uses, for example 293.15 if that unit were K.
			temperature[temperature.SelectedUnit] = new Temperature(20, "C")[temperature.SelectedUnit];
			
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
			#endregion //Constructors
		#region Methods

		/// <summary>
		/// Runs once from the Load handler, after the captions are set. Each Register call pairs a
		/// value cell, an optional unit cell, a quantity and an optional rule; only pressure and
		/// temperature get IAPWS-IF97 rules. For every liquid/steam pair the steam cell gets no
		/// unit cell, so the liquid row's unit cell is the only unit selector for that row.
		/// </summary>
		private void PopulateForm()
		{
			//PRESSURE
			this.unitController1.Register(
				cellValuePressure, cellUnitPressure, 
				pressure, 
				new IAPWSIF97SteamPressureRule());

			//TEMPERATURE
			this.unitController1.Register(
				cellValueTemperature, cellUnitTemperature,
				temperature,
				new IAPWSIF97SaturatedSteamTemperatureRule());

			//DENSITY
			this.unitController1.Register(
				cellValueDensitySteam, null,
				this.properties.DensitySteam,
				null);
			// The liquid quantity owns the row's unit cell; the handler added next copies its unit
			// choice to the steam quantity.
			this.unitController1.Register(
				cellValueDensityLiquid, cellUnitDensity,
				this.properties.DensityLiquid,
				null);
			// Without this subscription a unit change would convert only the liquid column and
			// leave the steam column in the old unit. The same wiring is repeated for each
			// property below.
			this.properties.DensityLiquid.SelectedUnitChanged +=new EventHandler(DensityLiquid_SelectedUnitChanged);

			//CP
			this.unitController1.Register(
				cellValueCpSteam, null,
				this.properties.CpSteam,
				null);
			this.unitController1.Register(
				cellValueCpLiquid, cellUnitCp,
				this.properties.CpLiquid,
				null);
			this.properties.CpLiquid.SelectedUnitChanged +=new EventHandler(CpLiquid_SelectedUnitChanged);

			//CV
			this.unitController1.Register(
				cellValueCvSteam, null,
				this.properties.CvSteam,
				null);
			this.unitController1.Register(
				cellValueCvLiquid, cellUnitCv,
				this.properties.CvLiquid,
				null);
			this.properties.CvLiquid.SelectedUnitChanged +=new EventHandler(CvLiquid_SelectedUnitChanged);

			//INNER ENERGY
			this.unitController1.Register(
				cellValueEnergySteam, null,
				this.properties.InnerEnergySteam,
				null);
			this.unitController1.Register(
				cellValueEnergyLiquid, cellUnitEnergy,
				this.properties.InnerEnergyLiquid,
				null);
			this.properties.InnerEnergyLiquid.SelectedUnitChanged +=new EventHandler(InnerEnergyLiquid_SelectedUnitChanged);

			//ENTHALPY
			this.unitController1.Register(
				cellValueEnthalpySteam, null,
				this.properties.EnthalpySteam,
				null);
			this.unitController1.Register(
				cellValueEnthalpyLiquid, cellUnitEnthalpy,
				this.properties.EnthalpyLiquid,
				null);
			this.properties.EnthalpyLiquid.SelectedUnitChanged +=new EventHandler(EnthalpyLiquid_SelectedUnitChanged);

			//ENTROPY
			this.unitController1.Register(
				cellValueEntropySteam, null,
				this.properties.EntropySteam,
				null);
			this.unitController1.Register(
				cellValueEntropyLiquid, cellUnitEntropy,
				this.properties.EntropyLiquid,
				null);
			this.properties.EntropyLiquid.SelectedUnitChanged +=new EventHandler(EntropyLiquid_SelectedUnitChanged);

			//NOISE
			this.unitController1.Register(
				cellValueNoiseSteam, null,
				this.properties.NoiseVelocitySteam,
				null);
			this.unitController1.Register(
				cellValueNoiseLiquid, cellUnitNoise,
				this.properties.NoiseVelocityLiquid,
				null);
			this.properties.NoiseVelocityLiquid.SelectedUnitChanged +=new EventHandler(NoiseVelocityLiquid_SelectedUnitChanged);

			//VOLUME
			this.unitController1.Register(
				cellValueVolumeSteam, null,
				this.properties.SpecificVolumeSteam,
				null);
			this.unitController1.Register(
				cellValueVolumeLiquid, cellUnitVolume,
				this.properties.SpecificVolumeLiquid,
				null);
			this.properties.SpecificVolumeLiquid.SelectedUnitChanged +=new EventHandler(SpecificVolumeLiquid_SelectedUnitChanged);
			
			//DIN VOLUME
			this.unitController1.Register(
				cellValueVolumeSteamDIN, cellUnitVolumeDIN,
				v,
				null);
		}

		/// <summary>
		/// The steam quantity takes the liquid's unit and is then updated so its cell redisplays.
		/// The inequality test skips both steps when the units already match. The seven handlers
		/// that follow repeat this pattern for their own pairs.
		/// </summary>
		private void DensityLiquid_SelectedUnitChanged(object sender, EventArgs e)
		{
			if(properties.DensitySteam.SelectedUnit != properties.DensityLiquid.SelectedUnit)
			{
				properties.DensitySteam.SelectedUnit = properties.DensityLiquid.SelectedUnit;
				properties.DensitySteam.Update();
			}
		}

		private void CpLiquid_SelectedUnitChanged(object sender, EventArgs e)
		{
			if(properties.CpSteam.SelectedUnit != properties.CpLiquid.SelectedUnit)
			{
				properties.CpSteam.SelectedUnit = properties.CpLiquid.SelectedUnit;
				properties.CpSteam.Update();
			}
		}

		private void CvLiquid_SelectedUnitChanged(object sender, EventArgs e)
		{
			if(properties.CvSteam.SelectedUnit != properties.CvLiquid.SelectedUnit)
			{
				properties.CvSteam.SelectedUnit = properties.CvLiquid.SelectedUnit;
				properties.CvSteam.Update();
			}
		}

		private void InnerEnergyLiquid_SelectedUnitChanged(object sender, EventArgs e)
		{
			if(properties.InnerEnergySteam.SelectedUnit != properties.InnerEnergyLiquid.SelectedUnit)
			{
				properties.InnerEnergySteam.SelectedUnit = properties.InnerEnergyLiquid.SelectedUnit;
				properties.InnerEnergySteam.Update();
			}
		}

		private void EnthalpyLiquid_SelectedUnitChanged(object sender, EventArgs e)
		{
			if(properties.EnthalpySteam.SelectedUnit != properties.EnthalpyLiquid.SelectedUnit)
			{
				properties.EnthalpySteam.SelectedUnit = properties.EnthalpyLiquid.SelectedUnit;
				properties.EnthalpySteam.Update();
			}
		}

		private void EntropyLiquid_SelectedUnitChanged(object sender, EventArgs e)
		{
			if(properties.EntropySteam.SelectedUnit != properties.EntropyLiquid.SelectedUnit)
			{
				properties.EntropySteam.SelectedUnit = properties.EntropyLiquid.SelectedUnit;
				properties.EntropySteam.Update();
			}
		}

		private void NoiseVelocityLiquid_SelectedUnitChanged(object sender, EventArgs e)
		{
			if(properties.NoiseVelocitySteam.SelectedUnit != properties.NoiseVelocityLiquid.SelectedUnit)
			{
				properties.NoiseVelocitySteam.SelectedUnit = properties.NoiseVelocityLiquid.SelectedUnit;
				properties.NoiseVelocitySteam.Update();
			}
		}

		private void SpecificVolumeLiquid_SelectedUnitChanged(object sender, EventArgs e)
		{
			if(properties.SpecificVolumeSteam.SelectedUnit != properties.SpecificVolumeLiquid.SelectedUnit)
			{
				properties.SpecificVolumeSteam.SelectedUnit = properties.SpecificVolumeLiquid.SelectedUnit;
				properties.SpecificVolumeSteam.Update();
			}
		}

		/// <summary>
		/// Resource strings replace the English captions set by InitializeComponent. PopulateForm
		/// runs last, after the texts and column widths are in place.
		/// </summary>
		private void FormThermoProperties_Load(object sender, System.EventArgs e)
		{
			//Resources
			this.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormThermoProperties");
			this.groupBox2.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormThermoProperties.groupBox2");
			this.valueCell1.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormThermoProperties.valueCell1");
			this.valueCell4.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormThermoProperties.valueCell4");
			this.valueCell7.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormThermoProperties.valueCell7");
			this.cellvalueRow15Fieldname.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormThermoProperties.cellvalueRow15Fieldname");
			this.cellvalueRow12Fieldname.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormThermoProperties.cellvalueRow12Fieldname");
			this.cellvalueRow16Fieldname.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormThermoProperties.cellvalueRow16Fieldname");
			this.cellvalueRow17Fieldname.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormThermoProperties.cellvalueRow17Fieldname");
			this.cellvalueRow18Fieldname.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormThermoProperties.cellvalueRow18Fieldname");
			this.cellvalueRow19Fieldname.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormThermoProperties.cellvalueRow19Fieldname");
			this.cellvalueRow1Fieldname.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormThermoProperties.cellvalueRow1Fieldname");
			this.cellvalueRow2Fieldname.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormThermoProperties.cellvalueRow2Fieldname");
			this.cellcolumnManagerRow1Fieldname.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormThermoProperties.cellcolumnManagerRow1Fieldname");
			this.cellcolumnManagerRow1Fieldvalue.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormThermoProperties.cellcolumnManagerRow1Fieldvalue");
			this.cellcolumnManagerRow1column5.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormThermoProperties.cellcolumnManagerRow1column5");
			this.cellcolumnManagerRow1column9.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormThermoProperties.cellcolumnManagerRow1column9");
			this.groupBox1.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormThermoProperties.groupBox1");
			this.cellvalueRow5column1.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormThermoProperties.cellvalueRow5column1");
			this.cellvalueRow4column1.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormThermoProperties.cellvalueRow4column1");
			this.checkBoxIsSaturated.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormThermoProperties.checkBoxIsSaturated");
			this.buttonCalculate.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("ButtonCalculate");
			this.button2.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("ButtonClose");
			
			// The resize handlers are called directly so the columns are sized before the first
			// user resize; both ignore their sender and e arguments.
			this.gridControlCalculation_Resize(sender, e);
			this.gridControlValve_Resize(sender, e);
			PopulateForm();
		}
		/// <summary>
		/// Utils.ResizeGridColumns receives the visible index of the description column, which is 0
		/// in this grid.
		/// </summary>
		private void gridControlCalculation_Resize(object sender, System.EventArgs e)
		{
			Utils.ResizeGridColumns(gridControlCalculation, columnDescription.VisibleIndex);
		}
		private void gridControlValve_Resize(object sender, System.EventArgs e)
		{
			// Passes the VisibleIndex of columnDescription, which is 0, the same position column1
			// holds in the service-condition grid.
			Utils.ResizeGridColumns(this.gridControlServiceCondition, this.columnDescription.VisibleIndex);
		}
		/// <summary>
		/// Runs in this order: the optional saturation override of temperature, validation, the
		/// IAPWS calculation, copying results into the bound quantities, the IAPWS k cell, and
		/// finally the ISO 4126 k and v values.
		/// </summary>
		private void buttonCalculate_Click(object sender, System.EventArgs e)
		{
			if (checkBoxIsSaturated.Checked)
			{
				// Tsatt is given only the pressure; its result is read in the temperature's
				// selected unit, so the temperature cell keeps the unit the user chose.
				temperature[temperature.SelectedUnit] = ThermodynamicalPropertiesOfWater.Tsatt(pressure)[temperature.SelectedUnit];
			}

			ThermodynamicalPropertiesOfWater result;
			// When validation fails, a newly constructed property set takes the place of a
			// computed one, so the bound cells receive that object's initial values.
			if(!unitController1.Validate())
			{
				result = new ThermodynamicalPropertiesOfWater();
			}
			else
			{
				result = ThermodynamicalPropertiesOfWater.CalculateProperties(temperature,pressure);
			}

			// Each value is read from result in the unit that properties currently shows. This
			// keeps the user's unit choices and updates the instances the cells were registered
			// with. For example, if CpLiquid displays kJ/(kg·K), result.CpLiquid is read in
			// kJ/(kg·K).
			properties.CpLiquid[properties.CpLiquid.SelectedUnit] = result.CpLiquid[properties.CpLiquid.SelectedUnit];
			properties.CpSteam[properties.CpSteam.SelectedUnit] = result.CpSteam[properties.CpSteam.SelectedUnit];
			
			properties.CvLiquid[properties.CvLiquid.SelectedUnit] = result.CvLiquid[properties.CvLiquid.SelectedUnit];
			properties.CvSteam[properties.CvSteam.SelectedUnit] = result.CvSteam[properties.CvSteam.SelectedUnit];
			
			properties.DensityLiquid[properties.DensityLiquid.SelectedUnit] = result.DensityLiquid[properties.DensityLiquid.SelectedUnit];
			properties.DensitySteam[properties.DensitySteam.SelectedUnit] = result.DensitySteam[properties.DensitySteam.SelectedUnit];
			
			properties.EnthalpyLiquid[properties.EnthalpyLiquid.SelectedUnit] = result.EnthalpyLiquid[properties.EnthalpyLiquid.SelectedUnit];
			properties.EnthalpySteam[properties.EnthalpySteam.SelectedUnit] = result.EnthalpySteam[properties.EnthalpySteam.SelectedUnit];
			
			properties.EntropyLiquid[properties.EntropyLiquid.SelectedUnit] = result.EntropyLiquid[properties.EntropyLiquid.SelectedUnit];
			properties.EntropySteam[properties.EntropySteam.SelectedUnit] = result.EntropySteam[properties.EntropySteam.SelectedUnit];
			
			properties.InnerEnergyLiquid[properties.InnerEnergyLiquid.SelectedUnit] = result.InnerEnergyLiquid[properties.InnerEnergyLiquid.SelectedUnit];
			properties.InnerEnergySteam[properties.InnerEnergySteam.SelectedUnit] = result.InnerEnergySteam[properties.InnerEnergySteam.SelectedUnit];
			
			properties.NoiseVelocityLiquid[properties.NoiseVelocityLiquid.SelectedUnit] = result.NoiseVelocityLiquid[properties.NoiseVelocityLiquid.SelectedUnit];
			properties.NoiseVelocitySteam[properties.NoiseVelocitySteam.SelectedUnit] = result.NoiseVelocitySteam[properties.NoiseVelocitySteam.SelectedUnit];
			
			properties.SpecificVolumeLiquid[properties.SpecificVolumeLiquid.SelectedUnit] = result.SpecificVolumeLiquid[properties.SpecificVolumeLiquid.SelectedUnit];
			properties.SpecificVolumeSteam[properties.SpecificVolumeSteam.SelectedUnit] = result.SpecificVolumeSteam[properties.SpecificVolumeSteam.SelectedUnit];
			// cellValueKSteam is not registered with the controller and is written directly. Any k
			// of zero or below shows "-", and a positive k uses the cell's "0.00" format.
			if (result.k > 0)
			{
				cellValueKSteam.Value = result.k;
			}
			else
			{
				cellValueKSteam.Value = "-";
			}
														
			// This step runs whether or not validation passed, because it sits outside the if/else
			// above.
			double k;
			if (checkBoxIsSaturated.Checked)
			{
				// The saturated variants take the pressure only; the temperature is not passed
				// here even though it was overwritten above.
				k = SteamSourceISO4126.GetSaturatedk(pressure);
				// v keeps its selected unit; the ISO 4126 result is converted into that unit
				// before being stored.
				v[v.SelectedUnit] = SteamSourceISO4126.GetSaturatedv(pressure)[v.SelectedUnit];
			}
			else 
			{
				k = SteamSourceISO4126.Getk(pressure, temperature);
				v[v.SelectedUnit] = SteamSourceISO4126.Getv(pressure, temperature)[v.SelectedUnit];
			}
			// NaN from the ISO 4126 lookup is shown as "-"; any other value, including zero or a
			// negative one, is displayed as a number.
			if (!double.IsNaN(k))
			{
				cellValueKSteamDIN.Value = k;
			}
			else 
			{
				cellValueKSteamDIN.Value = "-";
			}
		}
		/// <summary>
		/// While saturated steam is checked, the temperature cell cannot become current. Calculate
		/// replaces the temperature from the pressure anyway.
		/// </summary>
		private void checkBoxIsSaturated_CheckedChanged(object sender, System.EventArgs e)
		{
			this.cellValueTemperature.CanBeCurrent = !checkBoxIsSaturated.Checked;
		}
		
		/// <summary>
		/// Fires whenever the bound volume value changes, whether from a calculation or a unit
		/// switch, so the format follows the new magnitude.
		/// </summary>
		private void cellValueVolumeSteam_ValueChanged(object sender, System.EventArgs e)
		{
			this.UpdateValueFormat(properties.SpecificVolumeSteam,cellValueVolumeSteam);
		}
		
		private void cellValueVolumeLiquid_ValueChanged(object sender, System.EventArgs e)
		{
			this.UpdateValueFormat(properties.SpecificVolumeLiquid,cellValueVolumeLiquid);
		}
		
		/// <summary>
		/// Uses the ISO 4126 volume object v instead of a member of properties.
		/// </summary>
		private void cellValueVolumeSteamDIN_ValueChanged(object sender, System.EventArgs e)
		{
			this.UpdateValueFormat(v,cellValueVolumeSteamDIN);
		}
		/// <summary>
		/// Picks the cell format from the magnitude of the value in its selected unit. Below 1 in
		/// absolute value it uses "0.######", so 0.0010432 shows as 0.001043 and 0.5 as 0.5. From 1
		/// upward it uses the unit's own format. A null argument or a NaN value leaves the current
		/// format unchanged, and the equality checks avoid reassigning an identical specifier.
		/// </summary>
		private void UpdateValueFormat(Pelvirel.Valvestar.Core.Units.PhysicalEntity entity, Xceed.Grid.ValueCell cell)
		{
			if (entity != null && cell != null)
			{
				if (!entity.IsNaN)
				{
					double val = entity[entity.SelectedUnit];
			 	  	if (Math.Abs(val) < 1)
				  	{
					  	if(cell.FormatSpecifier != "0.######")
					  	{
							cell.FormatSpecifier = "0.######";
			       		}
				   	}
				   	else 
				   	{
					  	if(cell.FormatSpecifier != entity.SelectedUnitInfo.Format)
					  	{
							cell.FormatSpecifier = entity.SelectedUnitInfo.Format;
			       		}
				   	}
		      	}
		  	}
		}
		#endregion Methods 

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Standard dispose pattern; owned components are released only on an explicit dispose,
			// not from a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private System.Windows.Forms.Panel panel7;
		/// <summary>
		/// Input grid: its two header rows hold pressure and temperature, each with a name, value
		/// and unit cell.
		/// </summary>
		private Xceed.Grid.GridControl gridControlServiceCondition;
		private Xceed.Grid.Column column1;
		private Xceed.Grid.Column column2;
		private Xceed.Grid.Column column3;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private Xceed.Grid.ValueRow valueRow5;
		private Xceed.Grid.ValueCell cellvalueRow5column1;
		private System.Windows.Forms.Panel panel2;
		private Xceed.Grid.ValueCell cellValuePressure;
		private Xceed.Grid.ValueRow valueRow4;
		private Xceed.Grid.ValueCell cellvalueRow4column1;
		/// <summary>
		/// Results grid: each property occupies one header row with description, liquid value, unit
		/// and steam value cells.
		/// </summary>
		private Xceed.Grid.GridControl gridControlCalculation;
		private Xceed.Grid.Column columnDescription;
		/// <summary>
		/// Columns are added as Description, Liquid, Unit, Steam. By VisibleIndex, though, the
		/// screen order is Description (0), Steam (1), Liquid (2), Unit (3).
		/// </summary>
		private Xceed.Grid.Column columnLiquid;
		private Xceed.Grid.Column columnUnit;
		private Xceed.Grid.Column columnSteam;
		private Xceed.Grid.ValueCell cellValueTemperature;
		private Xceed.Grid.ValueCell cellUnitPressure;
		private Xceed.Grid.ValueCell cellUnitTemperature;
		private Xceed.Grid.ValueCell cellUnitEntropy;
		private Xceed.Grid.ValueCell cellUnitEnthalpy;
		private Xceed.Grid.ValueCell cellUnitEnergy;
		private Xceed.Grid.ValueCell cellUnitCp;
		private Xceed.Grid.ValueCell cellUnitCv;
		/// <summary>
		/// The isentropic exponent is dimensionless, so this unit cell is read-only and is not
		/// registered with the controller.
		/// </summary>
		private Xceed.Grid.ValueCell cellUnitK;
		private Xceed.Grid.ValueCell cellUnitNoise;
		private Xceed.Grid.ValueCell cellUnitVolume;
		private Xceed.Grid.ValueCell cellUnitDensity;
		private Xceed.Grid.DataRow dataRow2;
		private Xceed.Grid.DataCell dataCell1;
		private Xceed.Grid.DataCell dataCell2;
		private Xceed.Grid.DataCell dataCell3;
		private Xceed.Grid.DataCell celldataRow2column9;
		private Xceed.Grid.ValueRow valueRow9;
		private Xceed.Grid.ValueCell valueCell1;
		private Xceed.Grid.ValueRow valueRow10;
		private Xceed.Grid.ValueCell valueCell4;
		private Xceed.Grid.ValueRow valueRow11;
		private Xceed.Grid.ValueCell valueCell7;
		private Xceed.Grid.ValueRow valueRow15;
		private Xceed.Grid.ValueCell cellvalueRow15Fieldname;
		private Xceed.Grid.ValueRow valueRow12;
		private Xceed.Grid.ValueCell cellvalueRow12Fieldname;
		private Xceed.Grid.ValueRow valueRow16;
		private Xceed.Grid.ValueCell cellvalueRow16Fieldname;
		private Xceed.Grid.ValueRow valueRow17;
		private Xceed.Grid.ValueCell cellvalueRow17Fieldname;
		private Xceed.Grid.ValueRow valueRow18;
		private Xceed.Grid.ValueCell cellvalueRow18Fieldname;
		private Xceed.Grid.ValueRow valueRow19;
		private Xceed.Grid.ValueCell cellvalueRow19Fieldname;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.DataCell celldataRowTemplate1Fieldname;
		private Xceed.Grid.DataCell celldataRowTemplate1Fieldvalue;
		private Xceed.Grid.DataCell celldataRowTemplate1column31;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1Fieldname;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1Fieldvalue;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column5;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column9;
		private Xceed.Grid.ValueCell cellValueEntropyLiquid;
		private Xceed.Grid.ValueCell cellValueEnthalpyLiquid;
		private Xceed.Grid.ValueCell cellValueEnergyLiquid;
		private Xceed.Grid.ValueCell cellValueCpLiquid;
		private Xceed.Grid.ValueCell cellValueCvLiquid;
		private Xceed.Grid.ValueCell cellValueNoiseLiquid;
		private Xceed.Grid.ValueCell cellValueVolumeLiquid;
		private Xceed.Grid.ValueCell cellValueDensityLiquid;
		private System.Windows.Forms.Button buttonCalculate;
		private System.Windows.Forms.CheckBox checkBoxIsSaturated;
		private Xceed.Grid.ValueRow valueRow1;
		private Xceed.Grid.ValueCell cellvalueRow1Fieldname;
		private Xceed.Grid.ValueCell cellValueKLiquidDIN;
		private Xceed.Grid.ValueCell cellUnitKDIN;
		/// <summary>
		/// Written directly by Calculate with either a number or "-"; it is not bound through the
		/// unit controller.
		/// </summary>
		private Xceed.Grid.ValueCell cellValueKSteamDIN;
		private Xceed.Grid.ValueRow valueRow2;
		private Xceed.Grid.ValueCell cellvalueRow2Fieldname;
		private Xceed.Grid.ValueCell cellValueVolumeLiquidDIN;
		private Xceed.Grid.ValueCell cellUnitVolumeDIN;
		/// <summary>
		/// Registered with v and cellUnitVolumeDIN; its ValueChanged handler switches the format
		/// between "0.######" and the unit format.
		/// </summary>
		private Xceed.Grid.ValueCell cellValueVolumeSteamDIN;
		private Xceed.Grid.ValueCell cellValueKLiquid;
		private Xceed.Grid.ValueCell cellValueEntropySteam;
		private Xceed.Grid.ValueCell cellValueEnthalpySteam;
		private Xceed.Grid.ValueCell cellValueEnergySteam;
		private Xceed.Grid.ValueCell cellValueCpSteam;
		private Xceed.Grid.ValueCell cellValueCvSteam;
		/// <summary>
		/// Shows the IAPWS k from result; it uses "0.00" and gets "-" when k is not positive.
		/// </summary>
		private Xceed.Grid.ValueCell cellValueKSteam;
		private Xceed.Grid.ValueCell cellValueNoiseSteam;
		private Xceed.Grid.ValueCell cellValueVolumeSteam;
		private Xceed.Grid.ValueCell cellValueDensitySteam;
		private Panel panel23;
		private Panel panel24;
		private Panel panel25;
		private Panel panel26;
		private Panel panel5;
		private Panel panel6;
		private Panel panel8;
		private Panel panel9;
		private RangeCriterion rangeCriterion1;
 		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormThermoProperties));
			this.panel7 = new System.Windows.Forms.Panel();
			this.buttonCalculate = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.gridControlServiceCondition = new Xceed.Grid.GridControl();
			this.column1 = new Xceed.Grid.Column();
			this.column2 = new Xceed.Grid.Column();
			this.column3 = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1Fieldname = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1Fieldvalue = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column31 = new Xceed.Grid.DataCell();
			this.valueRow5 = new Xceed.Grid.ValueRow();
			this.cellvalueRow5column1 = new Xceed.Grid.ValueCell();
			this.cellValuePressure = new Xceed.Grid.ValueCell();
			this.cellUnitPressure = new Xceed.Grid.ValueCell();
			this.valueRow4 = new Xceed.Grid.ValueRow();
			this.cellvalueRow4column1 = new Xceed.Grid.ValueCell();
			this.cellValueTemperature = new Xceed.Grid.ValueCell();
			this.cellUnitTemperature = new Xceed.Grid.ValueCell();
			this.panel23 = new System.Windows.Forms.Panel();
			this.checkBoxIsSaturated = new System.Windows.Forms.CheckBox();
			this.panel24 = new System.Windows.Forms.Panel();
			this.panel25 = new System.Windows.Forms.Panel();
			this.panel26 = new System.Windows.Forms.Panel();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.gridControlCalculation = new Xceed.Grid.GridControl();
			this.columnDescription = new Xceed.Grid.Column();
			this.columnLiquid = new Xceed.Grid.Column();
			this.columnUnit = new Xceed.Grid.Column();
			this.columnSteam = new Xceed.Grid.Column();
			this.dataRow2 = new Xceed.Grid.DataRow();
			this.dataCell1 = new Xceed.Grid.DataCell();
			this.dataCell2 = new Xceed.Grid.DataCell();
			this.dataCell3 = new Xceed.Grid.DataCell();
			this.celldataRow2column9 = new Xceed.Grid.DataCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1Fieldname = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1Fieldvalue = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column5 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column9 = new Xceed.Grid.ColumnManagerCell();
			this.valueRow9 = new Xceed.Grid.ValueRow();
			this.valueCell1 = new Xceed.Grid.ValueCell();
			this.cellValueEntropyLiquid = new Xceed.Grid.ValueCell();
			this.cellUnitEntropy = new Xceed.Grid.ValueCell();
			this.cellValueEntropySteam = new Xceed.Grid.ValueCell();
			this.valueRow10 = new Xceed.Grid.ValueRow();
			this.valueCell4 = new Xceed.Grid.ValueCell();
			this.cellValueEnthalpyLiquid = new Xceed.Grid.ValueCell();
			this.cellUnitEnthalpy = new Xceed.Grid.ValueCell();
			this.cellValueEnthalpySteam = new Xceed.Grid.ValueCell();
			this.valueRow11 = new Xceed.Grid.ValueRow();
			this.valueCell7 = new Xceed.Grid.ValueCell();
			this.cellValueEnergyLiquid = new Xceed.Grid.ValueCell();
			this.cellUnitEnergy = new Xceed.Grid.ValueCell();
			this.cellValueEnergySteam = new Xceed.Grid.ValueCell();
			this.valueRow15 = new Xceed.Grid.ValueRow();
			this.cellvalueRow15Fieldname = new Xceed.Grid.ValueCell();
			this.cellValueCpLiquid = new Xceed.Grid.ValueCell();
			this.cellUnitCp = new Xceed.Grid.ValueCell();
			this.cellValueCpSteam = new Xceed.Grid.ValueCell();
			this.valueRow12 = new Xceed.Grid.ValueRow();
			this.cellvalueRow12Fieldname = new Xceed.Grid.ValueCell();
			this.cellValueCvLiquid = new Xceed.Grid.ValueCell();
			this.cellUnitCv = new Xceed.Grid.ValueCell();
			this.cellValueCvSteam = new Xceed.Grid.ValueCell();
			this.valueRow16 = new Xceed.Grid.ValueRow();
			this.cellvalueRow16Fieldname = new Xceed.Grid.ValueCell();
			this.cellValueKLiquid = new Xceed.Grid.ValueCell();
			this.cellUnitK = new Xceed.Grid.ValueCell();
			this.cellValueKSteam = new Xceed.Grid.ValueCell();
			this.valueRow17 = new Xceed.Grid.ValueRow();
			this.cellvalueRow17Fieldname = new Xceed.Grid.ValueCell();
			this.cellValueNoiseLiquid = new Xceed.Grid.ValueCell();
			this.cellUnitNoise = new Xceed.Grid.ValueCell();
			this.cellValueNoiseSteam = new Xceed.Grid.ValueCell();
			this.valueRow18 = new Xceed.Grid.ValueRow();
			this.cellvalueRow18Fieldname = new Xceed.Grid.ValueCell();
			this.cellValueVolumeLiquid = new Xceed.Grid.ValueCell();
			this.cellUnitVolume = new Xceed.Grid.ValueCell();
			this.cellValueVolumeSteam = new Xceed.Grid.ValueCell();
			this.valueRow19 = new Xceed.Grid.ValueRow();
			this.cellvalueRow19Fieldname = new Xceed.Grid.ValueCell();
			this.cellValueDensityLiquid = new Xceed.Grid.ValueCell();
			this.cellUnitDensity = new Xceed.Grid.ValueCell();
			this.cellValueDensitySteam = new Xceed.Grid.ValueCell();
			this.valueRow1 = new Xceed.Grid.ValueRow();
			this.cellvalueRow1Fieldname = new Xceed.Grid.ValueCell();
			this.cellValueKLiquidDIN = new Xceed.Grid.ValueCell();
			this.cellUnitKDIN = new Xceed.Grid.ValueCell();
			this.cellValueKSteamDIN = new Xceed.Grid.ValueCell();
			this.valueRow2 = new Xceed.Grid.ValueRow();
			this.cellvalueRow2Fieldname = new Xceed.Grid.ValueCell();
			this.cellValueVolumeLiquidDIN = new Xceed.Grid.ValueCell();
			this.cellUnitVolumeDIN = new Xceed.Grid.ValueCell();
			this.cellValueVolumeSteamDIN = new Xceed.Grid.ValueCell();
			this.panel5 = new System.Windows.Forms.Panel();
			this.panel6 = new System.Windows.Forms.Panel();
			this.panel8 = new System.Windows.Forms.Panel();
			this.panel9 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.rangeCriterion1 = new Xceed.Validation.RangeCriterion("cellValuePressure Criterion", Xceed.Validation.ValidationLevel.Automatic, 0, 10, Xceed.Validation.ValidationDataType.Integer, false, false, true, new Xceed.Validation.CustomValidationMessages());
			this.panel7.SuspendLayout();
			this.groupBox1.SuspendLayout();

			((System.ComponentModel.ISupportInitialize)(this.gridControlServiceCondition)).BeginInit();

			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();

			((System.ComponentModel.ISupportInitialize)(this.valueRow5)).BeginInit();

			((System.ComponentModel.ISupportInitialize)(this.valueRow4)).BeginInit();
			this.panel23.SuspendLayout();
			this.groupBox2.SuspendLayout();

			((System.ComponentModel.ISupportInitialize)(this.gridControlCalculation)).BeginInit();

			((System.ComponentModel.ISupportInitialize)(this.dataRow2)).BeginInit();

			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();

			((System.ComponentModel.ISupportInitialize)(this.valueRow9)).BeginInit();

			((System.ComponentModel.ISupportInitialize)(this.valueRow10)).BeginInit();

			((System.ComponentModel.ISupportInitialize)(this.valueRow11)).BeginInit();

			((System.ComponentModel.ISupportInitialize)(this.valueRow15)).BeginInit();

			((System.ComponentModel.ISupportInitialize)(this.valueRow12)).BeginInit();

			((System.ComponentModel.ISupportInitialize)(this.valueRow16)).BeginInit();

			((System.ComponentModel.ISupportInitialize)(this.valueRow17)).BeginInit();

			((System.ComponentModel.ISupportInitialize)(this.valueRow18)).BeginInit();

			((System.ComponentModel.ISupportInitialize)(this.valueRow19)).BeginInit();

			((System.ComponentModel.ISupportInitialize)(this.valueRow1)).BeginInit();

			((System.ComponentModel.ISupportInitialize)(this.valueRow2)).BeginInit();
			this.SuspendLayout();
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.buttonCalculate);
			this.panel7.Controls.Add(this.button2);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel7.Location = new System.Drawing.Point(11, 449);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(531, 44);
			this.panel7.TabIndex = 15;
			// 
			// buttonCalculate
			// 
			this.buttonCalculate.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonCalculate.Location = new System.Drawing.Point(363, 11);
			this.buttonCalculate.Name = "buttonCalculate";
			this.buttonCalculate.Size = new System.Drawing.Size(77, 22);
			this.buttonCalculate.TabIndex = 5;
			this.buttonCalculate.Text = "Calculate";
			this.buttonCalculate.Click += new System.EventHandler(this.buttonCalculate_Click);
			// 
			// button2
			// 
			this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button2.Location = new System.Drawing.Point(451, 11);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(77, 22);
			this.button2.TabIndex = 8;
			this.button2.Text = "Close";
			// 
			// panel4
			// 
			this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel4.Location = new System.Drawing.Point(0, 11);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(11, 482);
			this.panel4.TabIndex = 14;
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(542, 11);
			this.panel1.TabIndex = 12;
			// 
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel3.Location = new System.Drawing.Point(542, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(11, 493);
			this.panel3.TabIndex = 13;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.gridControlServiceCondition);
			this.groupBox1.Controls.Add(this.panel23);
			this.groupBox1.Controls.Add(this.panel24);
			this.groupBox1.Controls.Add(this.panel25);
			this.groupBox1.Controls.Add(this.panel26);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Location = new System.Drawing.Point(11, 11);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(531, 121);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Service condition";
			// 
			// gridControlServiceCondition
			// 
			this.gridControlServiceCondition.Columns.Add(this.column1);
			this.gridControlServiceCondition.Columns.Add(this.column2);
			this.gridControlServiceCondition.Columns.Add(this.column3);
			this.gridControlServiceCondition.DataRowTemplate = this.dataRowTemplate1;
			this.gridControlServiceCondition.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControlServiceCondition.FixedColumnSplitter.Visible = false;
			this.gridControlServiceCondition.HeaderRows.Add(this.valueRow5);
			this.gridControlServiceCondition.HeaderRows.Add(this.valueRow4);
			this.gridControlServiceCondition.Location = new System.Drawing.Point(14, 26);
			this.gridControlServiceCondition.Name = "gridControlServiceCondition";
			this.gridControlServiceCondition.RowSelectorPane.Visible = false;
			this.gridControlServiceCondition.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridControlServiceCondition.SingleClickEdit = true;
			this.gridControlServiceCondition.Size = new System.Drawing.Size(503, 48);
			this.gridControlServiceCondition.TabIndex = 1;
			this.gridControlServiceCondition.UIStyle = Xceed.UI.UIStyle.WindowsXP;
			this.gridControlServiceCondition.Resize += new System.EventHandler(this.gridControlValve_Resize);
			// 
			// column1
			// 
			this.column1.BackColor = System.Drawing.SystemColors.Window;
			this.column1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.column1.ReadOnly = true;
			this.column1.SortDirection = Xceed.Grid.SortDirection.None;
			this.column1.VisibleIndex = 0;
			this.column1.Width = 260;
			this.column1.Initialize("Field name", typeof(string));
			// 
			// column2
			// 
			this.column2.BackColor = System.Drawing.SystemColors.Window;
			this.column2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.column2.SortDirection = Xceed.Grid.SortDirection.None;
			this.column2.VisibleIndex = 1;
			this.column2.Width = 89;
			this.column2.Initialize("Field value", typeof(string));
			// 
			// column3
			// 
			this.column3.BackColor = System.Drawing.SystemColors.Window;
			this.column3.CanBeGrouped = true;
			this.column3.ForeColor = System.Drawing.SystemColors.WindowText;
			this.column3.SortDirection = Xceed.Grid.SortDirection.None;
			this.column3.VisibleIndex = 2;
			this.column3.Width = 90;
			this.column3.Initialize("column3", typeof(string));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1Fieldname);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1Fieldvalue);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column31);
			// 
			// celldataRowTemplate1Fieldname
			// 
			this.celldataRowTemplate1Fieldname.Initialize("Field name");
			// 
			// celldataRowTemplate1Fieldvalue
			// 
			this.celldataRowTemplate1Fieldvalue.Initialize("Field value");
			// 
			// celldataRowTemplate1column31
			// 
			this.celldataRowTemplate1column31.Initialize("column3");
			// 
			// valueRow5
			// 
			this.valueRow5.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow5.Cells.Add(this.cellvalueRow5column1);
			this.valueRow5.Cells.Add(this.cellValuePressure);
			this.valueRow5.Cells.Add(this.cellUnitPressure);
			this.valueRow5.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow5.Height = 22;
			// 
			// cellvalueRow5column1
			// 
			this.cellvalueRow5column1.CanBeCurrent = false;
			this.cellvalueRow5column1.ReadOnly = true;
			this.cellvalueRow5column1.Tag = "cellvalueRow5column1";
			this.cellvalueRow5column1.Value = "Pressure";
			this.cellvalueRow5column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow5column1.Initialize("Field name");
			// 
			// cellValuePressure
			// 
			this.cellValuePressure.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValuePressure.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellValuePressure.Initialize("Field value");
			// 
			// cellUnitPressure
			// 
			this.cellUnitPressure.CanBeCurrent = true;
			this.cellUnitPressure.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellUnitPressure.Initialize("column3");
			// 
			// valueRow4
			// 
			this.valueRow4.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow4.Cells.Add(this.cellvalueRow4column1);
			this.valueRow4.Cells.Add(this.cellValueTemperature);
			this.valueRow4.Cells.Add(this.cellUnitTemperature);
			this.valueRow4.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow4.Height = 22;
			// 
			// cellvalueRow4column1
			// 
			this.cellvalueRow4column1.CanBeCurrent = false;
			this.cellvalueRow4column1.ReadOnly = true;
			this.cellvalueRow4column1.Tag = "cellvalueRow4column1";
			this.cellvalueRow4column1.Value = "Temperature";
			this.cellvalueRow4column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow4column1.Initialize("Field name");
			// 
			// cellValueTemperature
			// 
			this.cellValueTemperature.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueTemperature.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellValueTemperature.Initialize("Field value");
			// 
			// cellUnitTemperature
			// 
			this.cellUnitTemperature.CanBeCurrent = true;
			this.cellUnitTemperature.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellUnitTemperature.Initialize("column3");
			// 
			// panel23
			// 
			this.panel23.Controls.Add(this.checkBoxIsSaturated);
			this.panel23.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel23.Location = new System.Drawing.Point(14, 74);
			this.panel23.Name = "panel23";
			this.panel23.Size = new System.Drawing.Size(503, 44);
			this.panel23.TabIndex = 19;
			// 
			// checkBoxIsSaturated
			// 
			this.checkBoxIsSaturated.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxIsSaturated.Location = new System.Drawing.Point(0, 11);
			this.checkBoxIsSaturated.Name = "checkBoxIsSaturated";
			this.checkBoxIsSaturated.Size = new System.Drawing.Size(242, 22);
			this.checkBoxIsSaturated.TabIndex = 5;
			this.checkBoxIsSaturated.Text = "Saturated steam";
			this.checkBoxIsSaturated.CheckedChanged += new System.EventHandler(this.checkBoxIsSaturated_CheckedChanged);
			// 
			// panel24
			// 
			this.panel24.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel24.Location = new System.Drawing.Point(3, 26);
			this.panel24.Name = "panel24";
			this.panel24.Size = new System.Drawing.Size(11, 92);
			this.panel24.TabIndex = 18;
			// 
			// panel25
			// 
			this.panel25.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel25.Location = new System.Drawing.Point(517, 26);
			this.panel25.Name = "panel25";
			this.panel25.Size = new System.Drawing.Size(11, 92);
			this.panel25.TabIndex = 17;
			// 
			// panel26
			// 
			this.panel26.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel26.Location = new System.Drawing.Point(3, 17);
			this.panel26.Name = "panel26";
			this.panel26.Size = new System.Drawing.Size(525, 9);
			this.panel26.TabIndex = 16;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.gridControlCalculation);
			this.groupBox2.Controls.Add(this.panel5);
			this.groupBox2.Controls.Add(this.panel6);
			this.groupBox2.Controls.Add(this.panel8);
			this.groupBox2.Controls.Add(this.panel9);
			this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox2.Location = new System.Drawing.Point(11, 143);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(531, 306);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Properties";
			// 
			// gridControlCalculation
			// 
			this.gridControlCalculation.Columns.Add(this.columnDescription);
			this.gridControlCalculation.Columns.Add(this.columnLiquid);
			this.gridControlCalculation.Columns.Add(this.columnUnit);
			this.gridControlCalculation.Columns.Add(this.columnSteam);
			this.gridControlCalculation.DataRowTemplate = this.dataRow2;
			this.gridControlCalculation.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControlCalculation.FixedColumnSplitter.Visible = false;
			this.gridControlCalculation.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridControlCalculation.HeaderRows.Add(this.valueRow9);
			this.gridControlCalculation.HeaderRows.Add(this.valueRow10);
			this.gridControlCalculation.HeaderRows.Add(this.valueRow11);
			this.gridControlCalculation.HeaderRows.Add(this.valueRow15);
			this.gridControlCalculation.HeaderRows.Add(this.valueRow12);
			this.gridControlCalculation.HeaderRows.Add(this.valueRow16);
			this.gridControlCalculation.HeaderRows.Add(this.valueRow17);
			this.gridControlCalculation.HeaderRows.Add(this.valueRow18);
			this.gridControlCalculation.HeaderRows.Add(this.valueRow19);
			this.gridControlCalculation.HeaderRows.Add(this.valueRow1);
			this.gridControlCalculation.HeaderRows.Add(this.valueRow2);
			this.gridControlCalculation.Location = new System.Drawing.Point(14, 23);
			this.gridControlCalculation.Name = "gridControlCalculation";
			this.gridControlCalculation.RowSelectorPane.Visible = false;
			this.gridControlCalculation.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridControlCalculation.ShowTreeLines = false;
			this.gridControlCalculation.SingleClickEdit = true;
			this.gridControlCalculation.Size = new System.Drawing.Size(503, 269);
			this.gridControlCalculation.TabIndex = 3;
			this.gridControlCalculation.UIStyle = Xceed.UI.UIStyle.WindowsXP;
			this.gridControlCalculation.Resize += new System.EventHandler(this.gridControlCalculation_Resize);
			// 
			// columnDescription
			// 
			this.columnDescription.BackColor = System.Drawing.SystemColors.Window;
			this.columnDescription.ForeColor = System.Drawing.SystemColors.WindowText;
			this.columnDescription.ReadOnly = true;
			this.columnDescription.SortDirection = Xceed.Grid.SortDirection.None;
			this.columnDescription.Title = "Description";
			this.columnDescription.VisibleIndex = 0;
			this.columnDescription.Width = 186;
			this.columnDescription.Initialize("Field name", typeof(string));
			// 
			// columnLiquid
			// 
			this.columnLiquid.BackColor = System.Drawing.SystemColors.Window;
			this.columnLiquid.ForeColor = System.Drawing.SystemColors.WindowText;
			this.columnLiquid.SortDirection = Xceed.Grid.SortDirection.None;
			this.columnLiquid.Title = "Liquid";
			this.columnLiquid.VisibleIndex = 2;
			this.columnLiquid.Width = 89;
			this.columnLiquid.Initialize("Field value", typeof(string));
			// 
			// columnUnit
			// 
			this.columnUnit.SortDirection = Xceed.Grid.SortDirection.None;
			this.columnUnit.Title = "Unit";
			this.columnUnit.VisibleIndex = 3;
			this.columnUnit.Width = 90;
			this.columnUnit.Initialize("column5", typeof(string));
			// 
			// columnSteam
			// 
			this.columnSteam.SortDirection = Xceed.Grid.SortDirection.None;
			this.columnSteam.Title = "Steam";
			this.columnSteam.VisibleIndex = 1;
			this.columnSteam.Width = 88;
			this.columnSteam.Initialize("column9", typeof(string));
			// 
			// dataRow2
			// 
			this.dataRow2.Cells.Add(this.dataCell1);
			this.dataRow2.Cells.Add(this.dataCell2);
			this.dataRow2.Cells.Add(this.dataCell3);
			this.dataRow2.Cells.Add(this.celldataRow2column9);
			// 
			// dataCell1
			// 
			this.dataCell1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.dataCell1.Initialize("Field name");
			// 
			// dataCell2
			// 
			this.dataCell2.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.dataCell2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.dataCell2.Initialize("Field value");
			// 
			// dataCell3
			// 
			this.dataCell3.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.dataCell3.Initialize("column5");
			// 
			// celldataRow2column9
			// 
			this.celldataRow2column9.Initialize("column9");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1Fieldname);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1Fieldvalue);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column5);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column9);
			this.columnManagerRow1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.columnManagerRow1.Height = 22;
			this.columnManagerRow1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			// 
			// cellcolumnManagerRow1Fieldname
			// 
			this.cellcolumnManagerRow1Fieldname.BackColor = System.Drawing.SystemColors.Control;
			this.cellcolumnManagerRow1Fieldname.Tag = "cellcolumnManagerRow1Fieldname";
			this.cellcolumnManagerRow1Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellcolumnManagerRow1Fieldname.Initialize("Field name");
			// 
			// cellcolumnManagerRow1Fieldvalue
			// 
			this.cellcolumnManagerRow1Fieldvalue.BackColor = System.Drawing.SystemColors.Control;
			this.cellcolumnManagerRow1Fieldvalue.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellcolumnManagerRow1Fieldvalue.Tag = "cellcolumnManagerRow1Fieldvalue";
			this.cellcolumnManagerRow1Fieldvalue.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellcolumnManagerRow1Fieldvalue.Initialize("Field value");
			// 
			// cellcolumnManagerRow1column5
			// 
			this.cellcolumnManagerRow1column5.Tag = "cellcolumnManagerRow1column5";
			this.cellcolumnManagerRow1column5.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellcolumnManagerRow1column5.Initialize("column5");
			// 
			// cellcolumnManagerRow1column9
			// 
			this.cellcolumnManagerRow1column9.Tag = "cellcolumnManagerRow1column9";
			this.cellcolumnManagerRow1column9.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellcolumnManagerRow1column9.Initialize("column9");
			// 
			// valueRow9
			// 
			this.valueRow9.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow9.Cells.Add(this.valueCell1);
			this.valueRow9.Cells.Add(this.cellValueEntropyLiquid);
			this.valueRow9.Cells.Add(this.cellUnitEntropy);
			this.valueRow9.Cells.Add(this.cellValueEntropySteam);
			this.valueRow9.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow9.Height = 22;
			this.valueRow9.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			// 
			// valueCell1
			// 
			this.valueCell1.CanBeCurrent = false;
			this.valueCell1.ReadOnly = true;
			this.valueCell1.Tag = "valueCell1";
			this.valueCell1.Value = "Entropy";
			this.valueCell1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.valueCell1.Initialize("Field name");
			// 
			// cellValueEntropyLiquid
			// 
			this.cellValueEntropyLiquid.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueEntropyLiquid.ReadOnly = true;
			this.cellValueEntropyLiquid.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellValueEntropyLiquid.Initialize("Field value");
			// 
			// cellUnitEntropy
			// 
			this.cellUnitEntropy.CanBeCurrent = true;
			this.cellUnitEntropy.ReadOnly = false;
			this.cellUnitEntropy.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellUnitEntropy.Initialize("column5");
			// 
			// cellValueEntropySteam
			// 
			this.cellValueEntropySteam.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueEntropySteam.ReadOnly = true;
			this.cellValueEntropySteam.Initialize("column9");
			// 
			// valueRow10
			// 
			this.valueRow10.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow10.Cells.Add(this.valueCell4);
			this.valueRow10.Cells.Add(this.cellValueEnthalpyLiquid);
			this.valueRow10.Cells.Add(this.cellUnitEnthalpy);
			this.valueRow10.Cells.Add(this.cellValueEnthalpySteam);
			this.valueRow10.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow10.Height = 22;
			this.valueRow10.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			// 
			// valueCell4
			// 
			this.valueCell4.CanBeCurrent = false;
			this.valueCell4.ReadOnly = true;
			this.valueCell4.Tag = "valueCell4";
			this.valueCell4.Value = "Enthalpy";
			this.valueCell4.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.valueCell4.Initialize("Field name");
			// 
			// cellValueEnthalpyLiquid
			// 
			this.cellValueEnthalpyLiquid.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueEnthalpyLiquid.ReadOnly = true;
			this.cellValueEnthalpyLiquid.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellValueEnthalpyLiquid.Initialize("Field value");
			// 
			// cellUnitEnthalpy
			// 
			this.cellUnitEnthalpy.CanBeCurrent = true;
			this.cellUnitEnthalpy.ReadOnly = false;
			this.cellUnitEnthalpy.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellUnitEnthalpy.Initialize("column5");
			// 
			// cellValueEnthalpySteam
			// 
			this.cellValueEnthalpySteam.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueEnthalpySteam.ReadOnly = true;
			this.cellValueEnthalpySteam.Initialize("column9");
			// 
			// valueRow11
			// 
			this.valueRow11.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow11.Cells.Add(this.valueCell7);
			this.valueRow11.Cells.Add(this.cellValueEnergyLiquid);
			this.valueRow11.Cells.Add(this.cellUnitEnergy);
			this.valueRow11.Cells.Add(this.cellValueEnergySteam);
			this.valueRow11.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow11.Height = 22;
			this.valueRow11.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			// 
			// valueCell7
			// 
			this.valueCell7.CanBeCurrent = false;
			this.valueCell7.ReadOnly = true;
			this.valueCell7.Tag = "valueCell7";
			this.valueCell7.Value = "Inner energy";
			this.valueCell7.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.valueCell7.Initialize("Field name");
			// 
			// cellValueEnergyLiquid
			// 
			this.cellValueEnergyLiquid.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueEnergyLiquid.ReadOnly = true;
			this.cellValueEnergyLiquid.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellValueEnergyLiquid.Initialize("Field value");
			// 
			// cellUnitEnergy
			// 
			this.cellUnitEnergy.CanBeCurrent = true;
			this.cellUnitEnergy.ReadOnly = false;
			this.cellUnitEnergy.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellUnitEnergy.Initialize("column5");
			// 
			// cellValueEnergySteam
			// 
			this.cellValueEnergySteam.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueEnergySteam.ReadOnly = true;
			this.cellValueEnergySteam.Initialize("column9");
			// 
			// valueRow15
			// 
			this.valueRow15.Cells.Add(this.cellvalueRow15Fieldname);
			this.valueRow15.Cells.Add(this.cellValueCpLiquid);
			this.valueRow15.Cells.Add(this.cellUnitCp);
			this.valueRow15.Cells.Add(this.cellValueCpSteam);
			this.valueRow15.Height = 22;
			this.valueRow15.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			// 
			// cellvalueRow15Fieldname
			// 
			this.cellvalueRow15Fieldname.CanBeCurrent = false;
			this.cellvalueRow15Fieldname.ReadOnly = true;
			this.cellvalueRow15Fieldname.Tag = "cellvalueRow15Fieldname";
			this.cellvalueRow15Fieldname.Value = "Spec. heat capacity Cp";
			this.cellvalueRow15Fieldname.Initialize("Field name");
			// 
			// cellValueCpLiquid
			// 
			this.cellValueCpLiquid.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueCpLiquid.ReadOnly = true;
			this.cellValueCpLiquid.Initialize("Field value");
			// 
			// cellUnitCp
			// 
			this.cellUnitCp.CanBeCurrent = true;
			this.cellUnitCp.ReadOnly = false;
			this.cellUnitCp.Initialize("column5");
			// 
			// cellValueCpSteam
			// 
			this.cellValueCpSteam.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueCpSteam.ReadOnly = true;
			this.cellValueCpSteam.Initialize("column9");
			// 
			// valueRow12
			// 
			this.valueRow12.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow12.Cells.Add(this.cellvalueRow12Fieldname);
			this.valueRow12.Cells.Add(this.cellValueCvLiquid);
			this.valueRow12.Cells.Add(this.cellUnitCv);
			this.valueRow12.Cells.Add(this.cellValueCvSteam);
			this.valueRow12.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow12.Height = 22;
			this.valueRow12.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			// 
			// cellvalueRow12Fieldname
			// 
			this.cellvalueRow12Fieldname.CanBeCurrent = false;
			this.cellvalueRow12Fieldname.ReadOnly = true;
			this.cellvalueRow12Fieldname.Tag = "cellvalueRow12Fieldname";
			this.cellvalueRow12Fieldname.Value = "Spec. heat capacity Cv";
			this.cellvalueRow12Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow12Fieldname.Initialize("Field name");
			// 
			// cellValueCvLiquid
			// 
			this.cellValueCvLiquid.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueCvLiquid.ReadOnly = true;
			this.cellValueCvLiquid.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellValueCvLiquid.Initialize("Field value");
			// 
			// cellUnitCv
			// 
			this.cellUnitCv.CanBeCurrent = true;
			this.cellUnitCv.ReadOnly = false;
			this.cellUnitCv.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellUnitCv.Initialize("column5");
			// 
			// cellValueCvSteam
			// 
			this.cellValueCvSteam.CanBeCurrent = true;
			this.cellValueCvSteam.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueCvSteam.ReadOnly = true;
			this.cellValueCvSteam.Initialize("column9");
			// 
			// valueRow16
			// 
			this.valueRow16.Cells.Add(this.cellvalueRow16Fieldname);
			this.valueRow16.Cells.Add(this.cellValueKLiquid);
			this.valueRow16.Cells.Add(this.cellUnitK);
			this.valueRow16.Cells.Add(this.cellValueKSteam);
			this.valueRow16.Height = 22;
			this.valueRow16.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			// 
			// cellvalueRow16Fieldname
			// 
			this.cellvalueRow16Fieldname.CanBeCurrent = false;
			this.cellvalueRow16Fieldname.ReadOnly = true;
			this.cellvalueRow16Fieldname.Tag = "cellvalueRow16Fieldname";
			this.cellvalueRow16Fieldname.Value = "Isentropic exponent";
			this.cellvalueRow16Fieldname.Initialize("Field name");
			// 
			// cellValueKLiquid
			// 
			this.cellValueKLiquid.CanBeCurrent = false;
			this.cellValueKLiquid.FormatSpecifier = "0.00";
			this.cellValueKLiquid.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueKLiquid.ReadOnly = true;
			this.cellValueKLiquid.Initialize("Field value");
			// 
			// cellUnitK
			// 
			this.cellUnitK.CanBeCurrent = false;
			this.cellUnitK.ReadOnly = true;
			this.cellUnitK.Initialize("column5");
			// 
			// cellValueKSteam
			// 
			this.cellValueKSteam.CanBeCurrent = true;
			this.cellValueKSteam.FormatSpecifier = "0.00";
			this.cellValueKSteam.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueKSteam.ReadOnly = true;
			this.cellValueKSteam.Initialize("column9");
			// 
			// valueRow17
			// 
			this.valueRow17.Cells.Add(this.cellvalueRow17Fieldname);
			this.valueRow17.Cells.Add(this.cellValueNoiseLiquid);
			this.valueRow17.Cells.Add(this.cellUnitNoise);
			this.valueRow17.Cells.Add(this.cellValueNoiseSteam);
			this.valueRow17.Height = 22;
			this.valueRow17.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			// 
			// cellvalueRow17Fieldname
			// 
			this.cellvalueRow17Fieldname.CanBeCurrent = false;
			this.cellvalueRow17Fieldname.ReadOnly = true;
			this.cellvalueRow17Fieldname.Tag = "cellvalueRow17Fieldname";
			this.cellvalueRow17Fieldname.Value = "Noise velocity";
			this.cellvalueRow17Fieldname.Initialize("Field name");
			// 
			// cellValueNoiseLiquid
			// 
			this.cellValueNoiseLiquid.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueNoiseLiquid.ReadOnly = true;
			this.cellValueNoiseLiquid.Initialize("Field value");
			// 
			// cellUnitNoise
			// 
			this.cellUnitNoise.CanBeCurrent = true;
			this.cellUnitNoise.ReadOnly = false;
			this.cellUnitNoise.Initialize("column5");
			// 
			// cellValueNoiseSteam
			// 
			this.cellValueNoiseSteam.CanBeCurrent = true;
			this.cellValueNoiseSteam.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueNoiseSteam.ReadOnly = true;
			this.cellValueNoiseSteam.Initialize("column9");
			// 
			// valueRow18
			// 
			this.valueRow18.Cells.Add(this.cellvalueRow18Fieldname);
			this.valueRow18.Cells.Add(this.cellValueVolumeLiquid);
			this.valueRow18.Cells.Add(this.cellUnitVolume);
			this.valueRow18.Cells.Add(this.cellValueVolumeSteam);
			this.valueRow18.Height = 22;
			this.valueRow18.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			// 
			// cellvalueRow18Fieldname
			// 
			this.cellvalueRow18Fieldname.CanBeCurrent = false;
			this.cellvalueRow18Fieldname.ReadOnly = true;
			this.cellvalueRow18Fieldname.Tag = "cellvalueRow18Fieldname";
			this.cellvalueRow18Fieldname.Value = "Specific volume";
			this.cellvalueRow18Fieldname.Initialize("Field name");
			// 
			// cellValueVolumeLiquid
			// 
			this.cellValueVolumeLiquid.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueVolumeLiquid.ReadOnly = true;
			this.cellValueVolumeLiquid.ValueChanged += new System.EventHandler(this.cellValueVolumeLiquid_ValueChanged);
			this.cellValueVolumeLiquid.Initialize("Field value");
			// 
			// cellUnitVolume
			// 
			this.cellUnitVolume.CanBeCurrent = true;
			this.cellUnitVolume.ReadOnly = false;
			this.cellUnitVolume.Initialize("column5");
			// 
			// cellValueVolumeSteam
			// 
			this.cellValueVolumeSteam.CanBeCurrent = true;
			this.cellValueVolumeSteam.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueVolumeSteam.ReadOnly = true;
			this.cellValueVolumeSteam.ValueChanged += new System.EventHandler(this.cellValueVolumeSteam_ValueChanged);
			this.cellValueVolumeSteam.Initialize("column9");
			// 
			// valueRow19
			// 
			this.valueRow19.Cells.Add(this.cellvalueRow19Fieldname);
			this.valueRow19.Cells.Add(this.cellValueDensityLiquid);
			this.valueRow19.Cells.Add(this.cellUnitDensity);
			this.valueRow19.Cells.Add(this.cellValueDensitySteam);
			this.valueRow19.Height = 22;
			this.valueRow19.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			// 
			// cellvalueRow19Fieldname
			// 
			this.cellvalueRow19Fieldname.CanBeCurrent = false;
			this.cellvalueRow19Fieldname.ReadOnly = true;
			this.cellvalueRow19Fieldname.Tag = "cellvalueRow19Fieldname";
			this.cellvalueRow19Fieldname.Value = "Density";
			this.cellvalueRow19Fieldname.Initialize("Field name");
			// 
			// cellValueDensityLiquid
			// 
			this.cellValueDensityLiquid.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueDensityLiquid.ReadOnly = true;
			this.cellValueDensityLiquid.Initialize("Field value");
			// 
			// cellUnitDensity
			// 
			this.cellUnitDensity.CanBeCurrent = true;
			this.cellUnitDensity.ReadOnly = false;
			this.cellUnitDensity.Initialize("column5");
			// 
			// cellValueDensitySteam
			// 
			this.cellValueDensitySteam.CanBeCurrent = true;
			this.cellValueDensitySteam.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueDensitySteam.ReadOnly = true;
			this.cellValueDensitySteam.Initialize("column9");
			// 
			// valueRow1
			// 
			this.valueRow1.Cells.Add(this.cellvalueRow1Fieldname);
			this.valueRow1.Cells.Add(this.cellValueKLiquidDIN);
			this.valueRow1.Cells.Add(this.cellUnitKDIN);
			this.valueRow1.Cells.Add(this.cellValueKSteamDIN);
			this.valueRow1.Height = 22;
			this.valueRow1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Default;
			this.valueRow1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			// 
			// cellvalueRow1Fieldname
			// 
			this.cellvalueRow1Fieldname.Tag = "cellvalueRow1Fieldname";
			this.cellvalueRow1Fieldname.Value = "Isentropic exponent (DIN EN ISO 4126)";
			this.cellvalueRow1Fieldname.Initialize("Field name");
			// 
			// cellValueKLiquidDIN
			// 
			this.cellValueKLiquidDIN.CanBeCurrent = false;
			this.cellValueKLiquidDIN.FormatSpecifier = "0.00";
			this.cellValueKLiquidDIN.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueKLiquidDIN.ReadOnly = true;
			this.cellValueKLiquidDIN.Initialize("Field value");
			// 
			// cellUnitKDIN
			// 
			this.cellUnitKDIN.CanBeCurrent = false;
			this.cellUnitKDIN.ReadOnly = true;
			this.cellUnitKDIN.Initialize("column5");
			// 
			// cellValueKSteamDIN
			// 
			this.cellValueKSteamDIN.FormatSpecifier = "0.00";
			this.cellValueKSteamDIN.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueKSteamDIN.ReadOnly = true;
			this.cellValueKSteamDIN.Initialize("column9");
			// 
			// valueRow2
			// 
			this.valueRow2.Cells.Add(this.cellvalueRow2Fieldname);
			this.valueRow2.Cells.Add(this.cellValueVolumeLiquidDIN);
			this.valueRow2.Cells.Add(this.cellUnitVolumeDIN);
			this.valueRow2.Cells.Add(this.cellValueVolumeSteamDIN);
			this.valueRow2.Height = 22;
			this.valueRow2.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Default;
			this.valueRow2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			// 
			// cellvalueRow2Fieldname
			// 
			this.cellvalueRow2Fieldname.Tag = "cellvalueRow2Fieldname";
			this.cellvalueRow2Fieldname.Value = "Specific volume (DIN EN ISO 4126)";
			this.cellvalueRow2Fieldname.Initialize("Field name");
			// 
			// cellValueVolumeLiquidDIN
			// 
			this.cellValueVolumeLiquidDIN.CanBeCurrent = false;
			this.cellValueVolumeLiquidDIN.FormatSpecifier = "0.00";
			this.cellValueVolumeLiquidDIN.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueVolumeLiquidDIN.ReadOnly = true;
			this.cellValueVolumeLiquidDIN.Initialize("Field value");
			// 
			// cellUnitVolumeDIN
			// 
			this.cellUnitVolumeDIN.Initialize("column5");
			// 
			// cellValueVolumeSteamDIN
			// 
			this.cellValueVolumeSteamDIN.FormatSpecifier = "0.00";
			this.cellValueVolumeSteamDIN.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueVolumeSteamDIN.ReadOnly = true;
			this.cellValueVolumeSteamDIN.ValueChanged += new System.EventHandler(this.cellValueVolumeSteamDIN_ValueChanged);
			this.cellValueVolumeSteamDIN.Initialize("column9");
			// 
			// panel5
			// 
			this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel5.Location = new System.Drawing.Point(14, 292);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(503, 11);
			this.panel5.TabIndex = 23;
			// 
			// panel6
			// 
			this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel6.Location = new System.Drawing.Point(3, 23);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(11, 280);
			this.panel6.TabIndex = 22;
			// 
			// panel8
			// 
			this.panel8.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel8.Location = new System.Drawing.Point(517, 23);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(11, 280);
			this.panel8.TabIndex = 21;
			// 
			// panel9
			// 
			this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel9.Location = new System.Drawing.Point(3, 17);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(525, 6);
			this.panel9.TabIndex = 20;
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(11, 132);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(531, 11);
			this.panel2.TabIndex = 18;
			// 
			// rangeCriterion1
			// 
			this.rangeCriterion1.CaseSensitive = false;
			this.rangeCriterion1.CriterionName = "cellValuePressure Criterion";
			this.rangeCriterion1.DataType = Xceed.Validation.ValidationDataType.Integer;
			this.rangeCriterion1.Max = 10;
			this.rangeCriterion1.Min = 0;
			this.rangeCriterion1.RequiredField = false;
			this.rangeCriterion1.Trim = true;
			// 
			// FormThermoProperties
			// 
			this.ClientSize = new System.Drawing.Size(553, 493);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.panel7);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panel3);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormThermoProperties";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Thermodynamical properties of water according to IAPWS – IF 97";
			this.Load += new System.EventHandler(this.FormThermoProperties_Load);
			this.panel7.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);

			((System.ComponentModel.ISupportInitialize)(this.gridControlServiceCondition)).EndInit();

			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();

			((System.ComponentModel.ISupportInitialize)(this.valueRow5)).EndInit();

			((System.ComponentModel.ISupportInitialize)(this.valueRow4)).EndInit();
			this.panel23.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);

			((System.ComponentModel.ISupportInitialize)(this.gridControlCalculation)).EndInit();

			((System.ComponentModel.ISupportInitialize)(this.dataRow2)).EndInit();

			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();

			((System.ComponentModel.ISupportInitialize)(this.valueRow9)).EndInit();

			((System.ComponentModel.ISupportInitialize)(this.valueRow10)).EndInit();

			((System.ComponentModel.ISupportInitialize)(this.valueRow11)).EndInit();

			((System.ComponentModel.ISupportInitialize)(this.valueRow15)).EndInit();

			((System.ComponentModel.ISupportInitialize)(this.valueRow12)).EndInit();

			((System.ComponentModel.ISupportInitialize)(this.valueRow16)).EndInit();

			((System.ComponentModel.ISupportInitialize)(this.valueRow17)).EndInit();

			((System.ComponentModel.ISupportInitialize)(this.valueRow18)).EndInit();

			((System.ComponentModel.ISupportInitialize)(this.valueRow19)).EndInit();

			((System.ComponentModel.ISupportInitialize)(this.valueRow1)).EndInit();

			((System.ComponentModel.ISupportInitialize)(this.valueRow2)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
	#endregion //FormThermoProperties
}
