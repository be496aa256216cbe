/*
 * Computes a vessel's required relief mass flow for a fire case, plus a required flow area in the
 * unwetted case, from vessel geometry and either liquid-side inputs (wetted) or gas-side inputs
 * (unwetted); FirecaseCalc and VesselCalc do the formulas. Each editable unit value has its
 * Changed event wired to OnContentChanged, as is each enum setter. OnContentChanged marks the
 * object dirty, runs Calculate, raises Changed and notifies the parent Sizing. Calculate first
 * refreshes the derived surface (and, for the wetted case, the effective liquid level). It then
 * prefers a manual surface over the calculated one and converts inputs to ft2, Btu_lb, psi_a, R
 * and kg_kmol. Results are written back in lb_h and in2. The parent Sizing supplies the relieving
 * pressure and the gas medium, so without it the unwetted results stay empty.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

using Pelvirel.Valvestar.Calculations;
using Pelvirel.Valvestar.Core.Mediums;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.StateManagement;

using Image = System.Drawing.Image;
using VesselType = Pelvirel.Valvestar.Core.VesselType;
using Diameter = Pelvirel.Valvestar.Core.Units.Diameter;
using Length = Pelvirel.Valvestar.Core.Units.Length;
using ItemWithoutUnit = Pelvirel.Valvestar.Core.Units.ItemWithoutUnit;
using MassFlow = Pelvirel.Valvestar.Core.Units.MassFlow;
using Area = Pelvirel.Valvestar.Core.Units.Area;
using AvailableEnergy = Pelvirel.Valvestar.Core.Units.AvailableEnergy;
using Pressure = Pelvirel.Valvestar.Core.Units.Pressure;
using Temperature = Pelvirel.Valvestar.Core.Units.Temperature;

namespace Pelvirel.Valvestar.Core.FireCase
{
	/// <summary>
	/// Details of API520 FireCase estimation.
	/// </summary>
	[Serializable]
	public sealed class FireCaseAPI520 : StatefulObject
	{
		#region Static declarations

		/// <summary>
		/// Resource name prefixes; the image getters append the lower-cased enum name and
		/// ImagesExt. For example, VesselType.Horizontal gives
		/// "Pelvirel.Valvestar.Core.FireCase.Images.big-horizontal.png".
		/// </summary>
		private const string BigImagesPath = "Pelvirel.Valvestar.Core.FireCase.Images.big-";
		private const string SmallImagesPath = "Pelvirel.Valvestar.Core.FireCase.Images.small-";

		private const string ImagesExt = ".png";


		/// <summary>
		/// Maps every VesselIsolationType to the value that IsolationType writes into
		/// EnvironmentFactor["free"]. A type missing from this table would make that lookup throw
		/// KeyNotFoundException.
		/// </summary>
		private static readonly Dictionary<VesselIsolationType, double> EnvironmentFactors;


		/// <summary>
		/// Fills the factor table once per type; the dictionary must hold the default Bare entry
		/// before any constructor reads it.
		/// </summary>
		static FireCaseAPI520()
		{
			EnvironmentFactors = new Dictionary<VesselIsolationType, double>();
			EnvironmentFactors.Add(VesselIsolationType.Bare, 1.0);
			EnvironmentFactors.Add(VesselIsolationType.Insulated_4x0, 0.3);
			EnvironmentFactors.Add(VesselIsolationType.Insulated_2x0, 0.15);
			EnvironmentFactors.Add(VesselIsolationType.Insulated_1x0, 0.075);
			EnvironmentFactors.Add(VesselIsolationType.Insulated_0x67, 0.05);
			EnvironmentFactors.Add(VesselIsolationType.Insulated_0x5, 0.0376);
			EnvironmentFactors.Add(VesselIsolationType.Insulated_0x4, 0.03);
			EnvironmentFactors.Add(VesselIsolationType.Insulated_0x33, 0.026);
			EnvironmentFactors.Add(VesselIsolationType.WaterAppFacilitiesOnBare, 1.0);
			EnvironmentFactors.Add(VesselIsolationType.DepressurizingFacilities, 1.0);
			EnvironmentFactors.Add(VesselIsolationType.EarthCoveredStorage, 0.03);
			EnvironmentFactors.Add(VesselIsolationType.BelowGradeStorage, 0.0);
		}

		/// <summary>
		/// Create API520 firecase object.
		/// </summary>
		/// <param name="units">Units.</param>
		/// <returns>FireCase object.</returns>
		public static FireCaseAPI520 Create(UnitsByStandard units)
		{
			// Goes through the internal constructor so callers can choose the unit standard; the
			// public parameterless constructor always uses API520 units.
			return new FireCaseAPI520(units);
		}

		#endregion

		#region Fields

		/// <summary>
		/// All unit-valued fields are created once in the constructor and never reassigned: setters
		/// copy values into them. This keeps the event subscriptions made by SubscribeEvents
		/// attached for the object's life.
		/// </summary>
		private FireCaseCalculationType _calculationType;
		private VesselType _vesselType;
		private VesselHeadType _vesselHead;
		private Diameter _vesselDiameter;
		private Length _vesselLength;
		private MassFlow _requiredMassFlow;
		private Area _requiredFlowArea;
		private Length _vesselElevation;
		private Length _liquidDepth;
		private Length _effLiquidLevel;
		private VesselIsolationType _vesselIsolation;
		/// <summary>
		/// Dimensionless factor stored under the "free" unit key; it defaults from
		/// EnvironmentFactors but can be overwritten by the user.
		/// </summary>
		private ItemWithoutUnit _envFactor;
		private AvailableEnergy _evaporationHeat;
		private YesNoEnum _drainagePresence;
		private Area _wettedSurfaceCalc;
		private Area _wettedSurfaceManual;

		private Temperature _vesselWallTemperature;
		private Pressure _gasNormalPressure;
		private Temperature _gasNormalTemperature;
		private ItemWithoutUnit _factorMin;
		private ItemWithoutUnit _dischargeCoef;
		private Area _unwettedSurfaceCalc;
		private Area _unwettedSurfaceManual;

		/// <summary>
		/// Parent sizing; it supplies the relieving pressure and the medium, and it receives change
		/// notifications. Null until ParentSizing is set.
		/// </summary>
		private Sizing _sizing;

		/// <summary>
		/// True when inputs changed since the last Calculate; Calculate does nothing while it is
		/// false.
		/// </summary>
		private bool _dirty;

		#endregion
		
		#region Constructor

		/// <summary>
		/// Create a empty FireCase API520.
		/// </summary>
		public FireCaseAPI520() : this(UnitsByStandard.API520) { }

		/// <summary>
		/// Create a empty FireCase API520.
		/// </summary>
		/// <param name="units">Sizing standard.</param>
		internal FireCaseAPI520(UnitsByStandard units)
		{
			// Units come from the current profile's settings for the chosen standard, so a new
			// object follows whatever units that profile is using.
			UnitsInfo unitInfo = Profile.CurrentProfile.Options.UnitsInfo[units];
			
			var lengthUnit = unitInfo.Length.Unit;
			// Surface areas use the square of the profile's length unit: "inch" maps to "in2", and
			// any other unit gets "2" appended, e.g. "m" gives "m2" and "ft" gives "ft2".
			var areaUnit = lengthUnit == "inch" ? "in2" : lengthUnit + "2";

			// Defaults: unwetted calculation, horizontal vessel, flat heads, bare isolation. All
			// measured inputs start as NaN, meaning not yet entered.
			_calculationType = FireCaseCalculationType.Unwetted;
			_vesselType = VesselType.Horizontal;
			_vesselHead = VesselHeadType.Flat;
			_vesselDiameter = new Diameter(double.NaN, lengthUnit);
			_vesselLength = new Length(double.NaN, lengthUnit);
			_requiredMassFlow = new MassFlow(double.NaN, unitInfo.MassFlow.Unit);
			((IPEControl)_requiredMassFlow).SetReadOnly(true);
			_requiredFlowArea = new Area(double.NaN, unitInfo.Area.Unit);
			((IPEControl)_requiredFlowArea).SetReadOnly(true);
			_vesselElevation = new Length(double.NaN, lengthUnit);
			_liquidDepth = new Length(double.NaN, lengthUnit);
			_effLiquidLevel = new Length(double.NaN, lengthUnit);
			_vesselIsolation = VesselIsolationType.Bare;
			_envFactor = new ItemWithoutUnit();
			// Seeds the environment factor from the table for the default Bare isolation, which
			// gives 1.0.
			_envFactor["free"] = EnvironmentFactors[_vesselIsolation];
			_evaporationHeat = new AvailableEnergy(double.NaN, unitInfo.AvailableEnergy.Unit);
			_drainagePresence = YesNoEnum.No;
			_wettedSurfaceCalc = new Area(double.NaN, areaUnit);
			((IPEControl)_wettedSurfaceCalc).SetReadOnly(true);
			_wettedSurfaceManual = new Area(double.NaN, areaUnit);

			_vesselWallTemperature = new Temperature(double.NaN, unitInfo.Temperature.Unit);
			_gasNormalPressure = new Pressure(double.NaN, unitInfo.Pressure.Unit);
			_gasNormalTemperature = new Temperature(double.NaN, unitInfo.Temperature.Unit);
			// Default minimum factor 0.01 and discharge coefficient 0.975; they are the only
			// numeric inputs that start with a value.
			_factorMin = new ItemWithoutUnit(0.01);
			_dischargeCoef = new ItemWithoutUnit(0.975);
			_unwettedSurfaceCalc = new Area(double.NaN, areaUnit);
			((IPEControl)_unwettedSurfaceCalc).SetReadOnly(true);
			_unwettedSurfaceManual = new Area(double.NaN, areaUnit);

			_sizing = null;
			// Starts dirty so the first Calculate call computes instead of returning early.
			_dirty = true;

			// Wires input change events now that every field exists; calculated and read-only
			// result fields are left unsubscribed, so writing them back in Calculate does not
			// re-enter OnContentChanged.
			SubscribeEvents(true);
		}

		#endregion

		#region Event subscription

		/// <summary>
		/// Attaches (true) or detaches (false) the handlers; both branches must list the same
		/// fields so detaching leaves no handler behind.
		/// </summary>
		private void SubscribeEvents(bool subscribe)
		{
// ReSharper disable InconsistentNaming
			if (subscribe)
			{
				// Diameter and length feed both cases; the next group feeds the wetted case only,
				// and the last group the unwetted case only. All three handlers currently end in
				// OnContentChanged.
				_vesselDiameter.Changed += PropertyChanged_Common;
				_vesselLength.Changed += PropertyChanged_Common;
				_vesselElevation.Changed += PropertyChanged_Wetted;
				_liquidDepth.Changed += PropertyChanged_Wetted;
				_envFactor.Changed += PropertyChanged_Wetted;
				_evaporationHeat.Changed += PropertyChanged_Wetted;
				_wettedSurfaceManual.Changed += PropertyChanged_Wetted;

				_vesselWallTemperature.Changed += PropertyChanged_Unwetted;
				_gasNormalPressure.Changed += PropertyChanged_Unwetted;
				_gasNormalTemperature.Changed += PropertyChanged_Unwetted;
				_factorMin.Changed += PropertyChanged_Unwetted;
				_dischargeCoef.Changed += PropertyChanged_Unwetted;
				_unwettedSurfaceManual.Changed += PropertyChanged_Unwetted;
			}
			else
			{
				_vesselDiameter.Changed -= PropertyChanged_Common;
				_vesselLength.Changed -= PropertyChanged_Common;
				_vesselElevation.Changed -= PropertyChanged_Wetted;
				_liquidDepth.Changed -= PropertyChanged_Wetted;
				_envFactor.Changed -= PropertyChanged_Wetted;
				_evaporationHeat.Changed -= PropertyChanged_Wetted;
				_wettedSurfaceManual.Changed -= PropertyChanged_Wetted;

				_vesselWallTemperature.Changed -= PropertyChanged_Unwetted;
				_gasNormalPressure.Changed -= PropertyChanged_Unwetted;
				_gasNormalTemperature.Changed -= PropertyChanged_Unwetted;
				_factorMin.Changed -= PropertyChanged_Unwetted;
				_dischargeCoef.Changed -= PropertyChanged_Unwetted;
				_unwettedSurfaceManual.Changed -= PropertyChanged_Unwetted;
			}
// ReSharper restore InconsistentNaming
		}

		#endregion

		#region Properties

		/// <summary>
		/// Get parent sizing object.
		/// </summary>
		[XmlIgnore]
		public Sizing ParentSizing
		{
			// XmlIgnore keeps XmlSerializer from walking into the parent sizing, which would form
			// a cycle back to this object.
			get { return _sizing; }

			set
			{
				// Only a different instance marks the object dirty; the value is not recalculated
				// here, so the next Calculate call (or Recalculate) picks up the new sizing's
				// pressure and medium.
				if (!ReferenceEquals(value, _sizing))
				{
					_sizing = value;
					_dirty = true;
				}
			}
		}
		

		/// <summary>
		/// Get/Set firecase calculation type.
		/// </summary>
		public FireCaseCalculationType CalculationType
		{
			get { return _calculationType; }

			set
			{
				// Changing the calculation type triggers a full recalculation for the newly
				// selected case.
				if (_calculationType != value)
				{
					_calculationType = value;
					OnContentChanged();
				}
			}
		}


		/// <summary>
		/// Get/Set Vessel type.
		/// </summary>
		public VesselType VesselType
		{
			get { return _vesselType; }

			set
			{
				if (_vesselType != value)
				{
					_vesselType = value;
					OnContentChanged();
				}
			}
		}

		/// <summary>
		/// Get/Set Big vessel Image.
		/// </summary>
		[XmlIgnore]
		public Image VesselTypeImageBig
		{
			get
			{
				try
				{
					// A resource that is not embedded gives a null stream, and Image.FromStream
					// then throws; that lands in the catch below.
					var imgStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(BigImagesPath + VesselType.ToString().ToLower() + ImagesExt);
					using (imgStream)
						return Image.FromStream(imgStream);
				}
				catch
				{
					// On any failure a 1x1 bitmap is returned, so callers always get a non-null
					// image. Each call loads a new Image.
					return new System.Drawing.Bitmap(1, 1);
				}
			}
		}

		/// <summary>
		/// Get/Set small vessel image.
		/// </summary>
		[XmlIgnore]
		public Image VesselTypeImageSmall
		{
			get
			{
				try
				{
					var imgStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(SmallImagesPath + VesselType.ToString().ToLower() + ImagesExt);
					using (imgStream)
						return Image.FromStream(imgStream);
				}
				catch
				{
					return new System.Drawing.Bitmap(1, 1);
				}
			}
		}


		/// <summary>
		/// Get/Set Vessel heads type.
		/// </summary>
		public VesselHeadType VesselHead
		{
			get { return _vesselHead; }

			set
			{
				if (_vesselHead != value)
				{
					_vesselHead = value;
					OnContentChanged();
				}
			}
		}

		/// <summary>
		/// Get/Set Big vessel heads Image.
		/// </summary>
		[XmlIgnore]
		public Image VesselHeadImageBig
		{
			get
			{
				try
				{
					var imgStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(BigImagesPath + VesselHead.ToString().ToLower() + ImagesExt);
					using (imgStream)
						return Image.FromStream(imgStream);
				}
				catch
				{
					return new System.Drawing.Bitmap(1, 1);
				}
			}
		}

		/// <summary>
		/// Get/Set small vessel heads image.
		/// </summary>
		[XmlIgnore]
		public Image VesselHeadImageSmall
		{
			get
			{
				try
				{
					var imgStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(SmallImagesPath + VesselHead.ToString().ToLower() + ImagesExt);
					using (imgStream)
						return Image.FromStream(imgStream);
				}
				catch
				{
					return new System.Drawing.Bitmap(1, 1);
				}
			}
		}


		/// <summary>
		/// Get/Set Vessel elevation.
		/// </summary>
		public Length VesselElevation
		{
			get { return _vesselElevation; }
			set
			{
				if (value != null)
				{
					// Copies only the incoming value in its selected unit into the existing
					// instance, so subscriptions stay attached; a null value is ignored.
					_vesselElevation[value.SelectedUnit] = value[value.SelectedUnit];
				}
			}
		}

		/// <summary>
		/// Get/Set liquid depth.
		/// </summary>
		public Length LiquidDepth
		{
			get { return _liquidDepth; }
			set
			{
				if (value != null)
				{
					_liquidDepth[value.SelectedUnit] = value[value.SelectedUnit];
				}
			}
		}

		/// <summary>
		/// Get/Set effective liquid level.
		/// </summary>
		public Length EffectiveLiquidLevel
		{
			get { return _effLiquidLevel; }
			set
			{
				if (value != null)
				{
					_effLiquidLevel[value.SelectedUnit] = value[value.SelectedUnit];
				}
			}
		}


		/// <summary>
		/// Get/Set vessel diameter.
		/// </summary>
		public Diameter VesselDiameter
		{
			get { return _vesselDiameter; }

			set
			{
				// Copies the incoming entity into the existing field rather than replacing it,
				// keeping the Changed subscription intact.
				_vesselDiameter.AssignEntity(value);
			}
		}

		/// <summary>
		/// Get/Set vessel length.
		/// </summary>
		public Length VesselLength
		{
			get { return _vesselLength; }

			set
			{
				_vesselLength.AssignEntity(value);
			}
		}
		

		/// <summary>
		/// Get/Set Vessel Isolation type.
		/// </summary>
		public VesselIsolationType IsolationType
		{
			get { return _vesselIsolation; }

			set
			{
				if (_vesselIsolation != value)
				{
					_vesselIsolation = value;
					// Writes the table value for the new isolation into the factor, overriding any
					// user-entered factor. The setter then calls OnContentChanged itself, so a
					// recalculation follows.
					EnvironmentFactor["free"] = EnvironmentFactors[_vesselIsolation];
					OnContentChanged();
				}
			}
		}

		/// <summary>
		/// Get/Set Vessel environment factors.
		/// </summary>
		public ItemWithoutUnit EnvironmentFactor
		{
			get { return _envFactor; }

			set
			{
				_envFactor.AssignEntity(value);
			}
		}

		/// <summary>
		/// Get/Set Evaporation heat.
		/// </summary>
		public AvailableEnergy EvaporationHeat
		{
			get { return _evaporationHeat; }

			set
			{
				_evaporationHeat.AssignEntity(value);
			}
		}

		/// <summary>
		/// Get/Set Drainage presence.
		/// </summary>
		public YesNoEnum DrainagePresence
		{
			get { return _drainagePresence; }

			set
			{
				if (_drainagePresence == value)
					return;

				_drainagePresence = value;
				OnContentChanged();
			}
		}

		/// <summary>
		/// Get/Set Calculated wetted surface.
		/// </summary>
		public Area WettedSurfaceCalculated
		{
			get { return _wettedSurfaceCalc; }

			set
			{
				if (value != null)
				{
					// Only the display unit is copied; the value itself is always produced by
					// CalculateWettedSurface.
					_wettedSurfaceCalc.SelectedUnit = value.SelectedUnit;
				}
			}
		}

		/// <summary>
		/// Get/Set Wetted surface manually entered.
		/// </summary>
		public Area WettedSurfaceManual
		{
			get { return _wettedSurfaceManual; }

			set
			{
				_wettedSurfaceManual.AssignEntity(value);
			}
		}


		/// <summary>
		/// Get/Set Vessel wall temperature for unwetted case.
		/// </summary>
		public Temperature VesselWallTemperature
		{
			get { return _vesselWallTemperature; }

			set
			{
				_vesselWallTemperature.AssignEntity(value);
			}
		}
		
		/// <summary>
		/// Get/Set Gas normal pressure for unwetted case.
		/// </summary>
		public Pressure GasNormalPressure
		{
			get { return _gasNormalPressure; }

			set
			{
				_gasNormalPressure.AssignEntity(value);
			}
		}

		/// <summary>
		/// Get/Set Gas normal temperature for unwetted case.
		/// </summary>
		public Temperature GasNormalTemperature
		{
			get { return _gasNormalTemperature; }

			set
			{
				_gasNormalTemperature.AssignEntity(value);
			}
		}

		/// <summary>
		/// Get/Set Minimum factor value for unwetted case.
		/// </summary>
		public ItemWithoutUnit MinimumFactorValue
		{
			get { return _factorMin; }

			set
			{
				_factorMin.AssignEntity(value);
			}
		}

		/// <summary>
		/// Get/Set Discharge Coefficient (Kd value) for unwetted case.
		/// </summary>
		public ItemWithoutUnit DischargeCoefficient
		{
			get { return _dischargeCoef; }

			set
			{
				_dischargeCoef.AssignEntity(value);
			}
		}

		/// <summary>
		/// Get/Set Calculated unwetted surface.
		/// </summary>
		public Area UnwettedSurfaceCalculated
		{
			get { return _unwettedSurfaceCalc; }

			set
			{
				if (value != null)
				{
					_unwettedSurfaceCalc.SelectedUnit = value.SelectedUnit;
				}
			}
		}

		/// <summary>
		/// Get/Set Unwetted surface manually entered.
		/// </summary>
		public Area UnwettedSurfaceManual
		{
			get { return _unwettedSurfaceManual; }

			set
			{
				_unwettedSurfaceManual.AssignEntity(value);
			}
		}


		/// <summary>
		/// Get/Set required mass flow.
		/// </summary>
		public MassFlow RequiredMassFlow
		{
			get { return _requiredMassFlow; }

			set
			{
				_requiredMassFlow.AssignEntity(value);
			}
		}

		/// <summary>
		/// Set/Get required flow area.
		/// </summary>
		public Area RequiredFlowArea
		{
			get { return _requiredFlowArea; }

			set
			{
				_requiredFlowArea.AssignEntity(value);
			}
		}
		#endregion

		#region Operations

		/// <summary>
		/// Recalculate all fire case calculations.
		/// </summary>
		public void Recalculate()
		{
			// Forces the dirty flag so Calculate runs even if nothing changed since the last run.
			_dirty = true;
			Calculate();
		}

		internal void Calculate()
		{
			// Skips all work when inputs are unchanged since the last run; the flag is cleared
			// before computing so a failure does not leave it set.
			if (!_dirty)
				return;
			_dirty = false;

			// Current required mass flow in lb_h, used to detect whether the new result actually
			// differs.
			double tmp = _requiredMassFlow["lb_h"];
			double W = double.NaN;
			double A = double.NaN;

			// Only the unwetted case produces a flow area; in the wetted case A stays NaN, which
			// clears the stored flow area below.
			switch (_calculationType)
			{
				case FireCaseCalculationType.Wetted:
					CalculateWettedMassflow(out W);
					break;
				case FireCaseCalculationType.Unwetted:
					CalculateUnwettedMassflow(out W, out A);
					break;
			}

			// cd is true when the mass flow is unchanged. Both values present and within 0.0001
			// lb_h counts as unchanged: W = 1200.00005 against 1200 differs by 0.00005. Both NaN
			// also counts. Exactly one NaN counts as changed.
			bool cd = false;
			if (!double.IsNaN(W) && !double.IsNaN(tmp))
			{
				cd = Math.Abs(W - tmp) < 0.0001;
			}
			else if (double.IsNaN(W) && double.IsNaN(tmp))
			{
				cd = true;
			}

			// The flow area is written or cleared on every run, independent of the mass-flow
			// comparison, and without notifying the sizing.
			if (!double.IsNaN(A))
			{
				((IPEControl)_requiredFlowArea).SetValue(A, "in2");
			}
			else if (!_requiredFlowArea.IsNaN)
			{
				((IPEControl)_requiredFlowArea).SetEmpty();
			}

			// Only a real change in mass flow writes the field and tells the sizing with
			// ReqMassflow, so repeated recalculations with the same result do not trigger further
			// sizing updates.
			if (!cd)
			{
				if (!double.IsNaN(W))
				{
					((IPEControl)_requiredMassFlow).SetValue(W, "lb_h");
				}
				else if (!_requiredMassFlow.IsNaN)
				{
					((IPEControl)_requiredMassFlow).SetEmpty();
				}
				
				if (_sizing != null)
				{
					_sizing.NotifyChange(this, SizingChangeKind.ReqMassflow);
				}
			}
		}

		private void CalculateWettedMassflow(out double W)
		{
			// W stays NaN unless surface, evaporation heat and environment factor are all known.
			W = double.NaN;
			CalculateWettedSurface();

			double Af = double.NaN;
			double L = double.NaN;
			// A manually entered wetted surface takes precedence; the calculated one is used only
			// when the manual one is empty.
			if (!_wettedSurfaceManual.IsNaN)
			{
				Af = _wettedSurfaceManual["ft2"];
			}
			else if (!_wettedSurfaceCalc.IsNaN)
			{
				Af = _wettedSurfaceCalc["ft2"];
			}
			if (!_evaporationHeat.IsNaN)
			{
				L = _evaporationHeat["Btu_lb"];
			}

			// Drainage presence is passed as a flag to the formula; inputs are in ft2 and Btu_lb
			// to match FirecaseCalc.
			if (!_envFactor.IsNaN && !double.IsNaN(Af) && !double.IsNaN(L))
			{
				W = FirecaseCalc.CalculateWettedMassflow((double)_envFactor, Af, L, DrainagePresence == YesNoEnum.Yes);
			}
		}

		/// <summary>
		/// Reads the relieving pressure in absolute psi from the sizing's service condition; it
		/// returns false when there is no sizing, no service condition, or no pressure value.
		/// </summary>
		private bool GetSizingSc(out double p0_psi)
		{
			p0_psi = double.NaN;
			if (_sizing != null && _sizing.ServiceCondition != null)
			{
				p0_psi = _sizing.ServiceCondition.ReleifingPressure["psi_a"];
			}
			return !double.IsNaN(p0_psi);
		}

		private void CalculateUnwettedMassflow(out double W, out double A)
		{
			W = double.NaN;
			A = double.NaN;

			// Refreshes the calculated unwetted surface first so the fallback below reads a
			// current value.
			CalculateUnwettedSurface();

			double Af = double.NaN;
			// As in the wetted case, a manual surface wins over the calculated one.
			if (!_unwettedSurfaceManual.IsNaN)
			{
				Af = _unwettedSurfaceManual["ft2"];
			}
			else if (!_unwettedSurfaceCalc.IsNaN)
			{
				Af = _unwettedSurfaceCalc["ft2"];
			}
			// Without a surface or a parent service condition both results stay NaN, which clears
			// both stored results in Calculate.
			if (double.IsNaN(Af) || _sizing == null || _sizing.ServiceCondition == null)
				return;

			double p0 = 0.0;
			if (!GetSizingSc(out p0))
				return;

			double M = double.NaN;
			double k = double.NaN;
			// Molar mass and specific-heat ratio come only from a Gas medium; any other medium
			// leaves them NaN, so W stays NaN and A uses the fixed variant below.
			var gas = _sizing.Medium as Gas;
			if (gas != null)
			{
				M = gas.Molarmass1["kg_kmol"];
				k = gas.k1["free"];
			}

			// Mass flow needs the wall temperature, the gas normal temperature and pressure, and a
			// molar mass; temperatures go in Rankine and pressures in psi_a.
			if (!_vesselWallTemperature.IsNaN && !_gasNormalTemperature.IsNaN && !_gasNormalPressure.IsNaN && !double.IsNaN(M))
			{
				W = FirecaseCalc.CalculateUnwettedMassflow(Af, p0, _vesselWallTemperature["R"], _gasNormalPressure["psi_a"], _gasNormalTemperature["R"], M);
			}

			// The full flow-area formula needs every gas-side input, including k and the minimum
			// factor.
			if (!_dischargeCoef.IsNaN && !_vesselWallTemperature.IsNaN && !_gasNormalTemperature.IsNaN && !_gasNormalPressure.IsNaN && !double.IsNaN(k) && !_factorMin.IsNaN)
			{
				A = FirecaseCalc.CalculateUnwettedFlowArea(Af, p0, _dischargeCoef["free"], _vesselWallTemperature["R"], _gasNormalPressure["psi_a"],
					_gasNormalTemperature["R"], k, _factorMin["free"]);
			}
			else
			{
				// If any of those is missing, the area is still computed from surface and
				// relieving pressure alone. For example, a gas with k unknown gets an area here
				// while its W stays NaN.
				A = FirecaseCalc.CalculateUnwettedFlowAreaFixedF(Af, p0);
			}
		}
		

		private void CalculateWettedSurface()
		{
			// Calc effective liquid level
			if (!_vesselElevation.IsNaN && !_liquidDepth.IsNaN && !_vesselDiameter.IsNaN)
			{
				// Works on a metre copy of the depth so clamping never writes back into the user's
				// input.
				Length liquidDepth = new Length(_liquidDepth["m"], "m");
				Length maxLiquidLevel;

				// Clamps the depth to the vessel height: horizontal and spherical use the
				// diameter, vertical the length if known. For example, a horizontal vessel with D
				// = 2 m and depth 3 m gets 2 m.
				switch (VesselType)
				{
					case VesselType.Horizontal:
					case VesselType.Spherical:
						if (liquidDepth > _vesselDiameter)
							liquidDepth["m"] = _vesselDiameter["m"];
						break;
					case VesselType.Vertical:
						if (!_vesselLength.IsNaN && liquidDepth > _vesselLength)
							liquidDepth["m"] = _vesselLength["m"];
						break;
				}

				// Effective liquid level is computed in feet from elevation and clamped depth,
				// then used in metres as the level for the surface formulas below.
				maxLiquidLevel = new Length();
				// Vertical vessels pass their length as the third argument and the others pass the
				// diameter, as in the clamping above; a missing length caps nothing.
				if (VesselType == VesselType.Vertical)
				{
					maxLiquidLevel["ft"] = VesselCalc.CalculateEffectiveLiquidLevelInFeet(VesselElevation["ft"], liquidDepth["ft"], _vesselLength["ft"]);
				}
				else
				{
					maxLiquidLevel["ft"] = VesselCalc.CalculateEffectiveLiquidLevelInFeet(VesselElevation["ft"], liquidDepth["ft"], _vesselDiameter["ft"]);
				}
				((IPEControl)_effLiquidLevel).SetValueNotNotify(maxLiquidLevel["ft"], "ft");
				// The level is stored without the usual notification (effective level has no
				// handler here anyway); Update is then called explicitly.
				_effLiquidLevel.Update();

				// Calculate wetted surface.
				Area calc = new Area();
				// Chooses a surface formula by vessel type and head. Horizontal and vertical
				// vessels group every non-hemispherical head into the flat-head formula.
				switch (VesselType)
				{
					case VesselType.Spherical:
						calc["m2"] = VesselCalc.CalculateSphereSurface(_vesselDiameter["m"], maxLiquidLevel["m"]);
						break;
					case VesselType.Horizontal:
						switch (VesselHead)
						{
							case VesselHeadType.Torispherical:
							case VesselHeadType.SemiEllipsoidal:
							case VesselHeadType.StandardFlat:
							case VesselHeadType.Convex:
							case VesselHeadType.Flat:
							case VesselHeadType.Ellipsoidal:
								// With the length unknown the surface stays an empty new Area, and
								// that is what gets stored.
								if (!_vesselLength.IsNaN)
								{
									calc["m2"] = VesselCalc.CalculateHorzCylFlatSurface(_vesselDiameter["m"], maxLiquidLevel["m"], _vesselLength["m"]);
								}
								break;
							case VesselHeadType.Hemispherical:
								if (!_vesselLength.IsNaN)
								{
									calc["m2"] = VesselCalc.CalculateHorzCylSphericalSurface(_vesselDiameter["m"], maxLiquidLevel["m"], _vesselLength["m"]);
								}
								break;
						}
						break;
					case VesselType.Vertical:
						switch (VesselHead)
						{
							case VesselHeadType.Torispherical:
							case VesselHeadType.SemiEllipsoidal:
							case VesselHeadType.StandardFlat:
							case VesselHeadType.Convex:
							case VesselHeadType.Flat:
							case VesselHeadType.Ellipsoidal:
								if (!_vesselLength.IsNaN)
								{
									calc["m2"] = VesselCalc.CalculateVertCylFlatSurface(_vesselDiameter["m"], maxLiquidLevel["m"], _vesselLength["m"]);
								}
								break;
							case VesselHeadType.Hemispherical:
								// The vertical hemispherical formula takes only diameter and
								// level, so it does not need the length.
								calc["m2"] = VesselCalc.CalculateVertCylSphericalSurface(_vesselDiameter["m"], maxLiquidLevel["m"]);
								break;
						}
						break;
					default:
						// A VesselType outside the three handled values throws here, which
						// propagates out of Calculate.
						throw new ArgumentOutOfRangeException();
				}
				// Writes only when the value differs, avoiding a needless Update.
				if (_wettedSurfaceCalc != calc)
				{
					((IPEControl)_wettedSurfaceCalc).SetValueNotNotify(calc["m2"], "m2");
					_wettedSurfaceCalc.Update();
				}
			}
			else if (!_wettedSurfaceCalc.IsNaN)
			{
				((IPEControl)_wettedSurfaceCalc).SetEmpty();
				_wettedSurfaceCalc.Update();
			}
		}
		
		private void CalculateUnwettedSurface()
		{
			// Calculate unwetted surface.
			if (!_vesselDiameter.IsNaN)
			{
				// Uses the full height as the level: diameter for horizontal and spherical, length
				// for vertical. The wetted-surface formulas then give the surface of a completely
				// filled vessel.
				Length calcLength = new Length();
				Area calc;
				switch (VesselType)
				{
					case VesselType.Horizontal:
					case VesselType.Spherical:
						calcLength["m"] = _vesselDiameter["m"];
						break;
					case VesselType.Vertical:
						calcLength["m"] = _vesselLength["m"];
						break;
				}

				// Same type and head selection as CalculateWettedSurface, with calcLength in place
				// of the liquid level.
				calc = new Area();
				switch (VesselType)
				{
					case VesselType.Spherical:
						calc["m2"] = VesselCalc.CalculateSphereSurface(_vesselDiameter["m"], calcLength["m"]);
						break;
					case VesselType.Horizontal:
						switch (VesselHead)
						{
							case VesselHeadType.Torispherical:
							case VesselHeadType.SemiEllipsoidal:
							case VesselHeadType.StandardFlat:
							case VesselHeadType.Convex:
							case VesselHeadType.Flat:
							case VesselHeadType.Ellipsoidal:
								if (!_vesselLength.IsNaN)
								{
									calc["m2"] = VesselCalc.CalculateHorzCylFlatSurface(_vesselDiameter["m"], calcLength["m"], _vesselLength["m"]);
								}
								break;
							case VesselHeadType.Hemispherical:
								if (!_vesselLength.IsNaN)
								{
									calc["m2"] = VesselCalc.CalculateHorzCylSphericalSurface(_vesselDiameter["m"], calcLength["m"], _vesselLength["m"]);
								}
								break;
						}
						break;
					case VesselType.Vertical:
						switch (VesselHead)
						{
							case VesselHeadType.Torispherical:
							case VesselHeadType.SemiEllipsoidal:
							case VesselHeadType.StandardFlat:
							case VesselHeadType.Convex:
							case VesselHeadType.Flat:
							case VesselHeadType.Ellipsoidal:
								if (!_vesselLength.IsNaN)
								{
									calc["m2"] = VesselCalc.CalculateVertCylFlatSurface(_vesselDiameter["m"], calcLength["m"], _vesselLength["m"]);
								}
								break;
							case VesselHeadType.Hemispherical:
								calc["m2"] = VesselCalc.CalculateVertCylSphericalSurface(_vesselDiameter["m"], calcLength["m"]);
								break;
						}
						break;
					default:
						throw new ArgumentOutOfRangeException();
				}
				// Stores the new surface without notification only when it changed; if the
				// diameter is missing, the stored value is cleared instead.
				if (_unwettedSurfaceCalc != calc)
				{
					((IPEControl)_unwettedSurfaceCalc).SetValueNotNotify(calc["m2"], "m2");
					_unwettedSurfaceCalc.Update();
				}
			}
			else if (!_unwettedSurfaceCalc.IsNaN)
			{
				((IPEControl)_unwettedSurfaceCalc).SetEmpty();
			}
		}

		#endregion

		#region Events

		/// <summary>
		/// Occur when content has changed.
		/// </summary>
		public event EventHandler Changed = delegate { };

		/// <summary>
		/// Separate handlers per input group all lead to the same full recalculation.
		/// </summary>
		private void PropertyChanged_Common(object sender, EventArgs e)
		{
			OnContentChanged();
		}

		private void PropertyChanged_Wetted(object sender, EventArgs e)
		{
			OnContentChanged();
		}

		private void PropertyChanged_Unwetted(object sender, EventArgs e)
		{
			OnContentChanged();
		}

		private void OnContentChanged()
		{
			// Marks dirty and recalculates before raising events, so listeners and the sizing see
			// updated results.
			_dirty = true;
			Calculate();

			// Changed starts with an empty delegate, so handlers attached by callers run after the
			// recalculation.
			if (Changed != null)
				Changed(this, EventArgs.Empty);

			// Content notification to the parent sizing; it is separate from the ReqMassflow
			// notice Calculate may already have sent.
			if (_sizing != null)
				_sizing.NotifyChange(this, SizingChangeKind.Content);
		}
		#endregion

		#region StatefulObject

		/// <summary>
		/// Sizing state was reseted.
		/// </summary>
		protected override void OnUpdateState()
		{
			// On a state update from the sizing, the base class's stored state for this object is
			// cleared.
			ClearState();
		}
		#endregion
	}
}
