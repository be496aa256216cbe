using System;
using System.Runtime.Serialization;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Core.Sizings.API520
{
	/// <summary>
	/// Process data for formulas by D2.3
	/// </summary>
	[Serializable]
	public class ProcessDataD23 : ProcessData
	{
		#region Fields

		/// <summary>
		/// Every item field is created in the constructor and never replaced afterwards, so the
		/// Changed subscriptions below always stay attached to the live instances.
		/// </summary>
		private ItemWithoutUnit _x0;
		private SpecificVolume _vvg0;
		private SpecificVolume _v0;
		private Pressure _Pv0;
		private Pressure _Pg0;
		private ItemWithoutUnit _k;
		private Density _rhol0;
		private SpecificHeatCapacity _Cp;
		private SpecificVolume _vvl0;
		private AvailableEnergy _hvl0;
		private SpecificVolume _v9;
		private ItemWithoutUnit _ngc;
		private ItemWithoutUnit _nvc;

		#endregion

		#region Construction

		/// <summary>
		/// Constructor of class ProcessDataD23
		/// </summary>
		public ProcessDataD23()
		{
			_x0 = new ItemWithoutUnit();
			_v0 = new SpecificVolume();
			_vvl0 = new SpecificVolume();
			_hvl0 = new AvailableEnergy();
			_Cp = new SpecificHeatCapacity();
			_k = new ItemWithoutUnit();
			_v9 = new SpecificVolume();
			_vvg0 = new SpecificVolume();
			_Pv0 = new Pressure();
			_Pg0 = new Pressure();
			_rhol0 = new Density();
			_ngc = new ItemWithoutUnit();
			_nvc = new ItemWithoutUnit();

			// Subscribing has to come after all items are created, because every item, including
			// the inherited nc, is wired to ItemChanged.
			SubscribeEvents(true);
		}

		/// <summary>
		/// Passing true attaches ItemChanged and passing false detaches it. Calling it twice with
		/// true attaches the handler twice, so ItemChanged then runs twice per change.
		/// </summary>
		private void SubscribeEvents(bool subscribe)
		{
			if (subscribe)
			{
				nc.Changed += ItemChanged;
				_x0.Changed += ItemChanged;
				_v0.Changed += ItemChanged;
				_vvl0.Changed += ItemChanged;
				_hvl0.Changed += ItemChanged;
				_Cp.Changed += ItemChanged;
				_k.Changed += ItemChanged;
				_v9.Changed += ItemChanged;
				_vvg0.Changed += ItemChanged;
				_Pv0.Changed += ItemChanged;
				_Pg0.Changed += ItemChanged;
				_rhol0.Changed += ItemChanged;
				_ngc.Changed += ItemChanged;
				_nvc.Changed += ItemChanged;
			}
			else
			{
				nc.Changed -= ItemChanged;
				_x0.Changed -= ItemChanged;
				_v0.Changed -= ItemChanged;
				_vvl0.Changed -= ItemChanged;
				_hvl0.Changed -= ItemChanged;
				_Cp.Changed -= ItemChanged;
				_k.Changed -= ItemChanged;
				_v9.Changed -= ItemChanged;
				_vvg0.Changed -= ItemChanged;
				_Pv0.Changed -= ItemChanged;
				_Pg0.Changed -= ItemChanged;
				_rhol0.Changed -= ItemChanged;
				_ngc.Changed -= ItemChanged;
				_nvc.Changed -= ItemChanged;
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// Get or set x0
		/// </summary>
		public ItemWithoutUnit x0
		{
			get { return _x0; }
			// A null value is ignored. Otherwise the value is copied into the existing item in the
			// source's selected unit, rather than swapping the reference, so the subscription on
			// _x0 survives the set.
			set { if (value != null) _x0[value.SelectedUnit] = value[value.SelectedUnit]; }
		}

		/// <summary>
		/// Gets or sets k
		/// </summary>
		public ItemWithoutUnit k
		{
			get { return _k; }
			set { if (value != null) _k[value.SelectedUnit] = value[value.SelectedUnit]; }
		}

		/// <summary>
		/// Get or set ngc
		/// </summary>
		public ItemWithoutUnit ngc
		{
			get { return _ngc; }
			set { if (value != null) _ngc[value.SelectedUnit] = value[value.SelectedUnit]; }
		}

		/// <summary>
		/// Get or set nvc
		/// </summary>
		public ItemWithoutUnit nvc
		{
			get { return _nvc; }
			set { if (value != null) _nvc[value.SelectedUnit] = value[value.SelectedUnit]; }
		}

		/// <summary>
		/// Get or set v0
		/// </summary>
		public SpecificVolume v0
		{
			get { return _v0; }
			set { if (value != null) _v0[value.SelectedUnit] = value[value.SelectedUnit]; }
		}

		/// <summary>
		/// Get or set vvl0
		/// </summary>
		public SpecificVolume vvl0
		{
			get { return _vvl0; }
			set { if (value != null) _vvl0[value.SelectedUnit] = value[value.SelectedUnit]; }
		}

		/// <summary>
		/// Get or set v9
		/// </summary>
		public SpecificVolume v9
		{
			get { return _v9; }
			set { if (value != null) _v9[value.SelectedUnit] = value[value.SelectedUnit]; }
		}

		/// <summary>
		/// Get or set vvg0
		/// </summary>
		public SpecificVolume vvg0
		{
			get { return _vvg0; }
			set { if (value != null) _vvg0[value.SelectedUnit] = value[value.SelectedUnit]; }
		}

		/// <summary>
		/// Get or set hvl0
		/// </summary>
		public AvailableEnergy hvl0
		{
			get { return _hvl0; }
			set { if (value != null) _hvl0[value.SelectedUnit] = value[value.SelectedUnit]; }
		}

		/// <summary>
		/// Get or set Cp
		/// </summary>
		public SpecificHeatCapacity Cp
		{
			get { return _Cp; }
			set { if (value != null) _Cp[value.SelectedUnit] = value[value.SelectedUnit]; }
		}

		/// <summary>
		/// Get or set rhol0
		/// </summary>
		public Density rhol0
		{
			get { return _rhol0; }
			set { if (value != null) _rhol0[value.SelectedUnit] = value[value.SelectedUnit]; }
		}

		/// <summary>
		/// Get or set Pv0
		/// </summary>
		public Pressure Pv0
		{
			get { return _Pv0; }
			// The setter hands the value to the existing _Pv0 instead of replacing the field,
			// which keeps its Changed subscription in place.
			set { _Pv0.AssignPressure(value); }
		}

		/// <summary>
		/// Get or set Pg0
		/// </summary>
		public Pressure Pg0
		{
			get { return _Pg0; }
			set { _Pg0.AssignPressure(value); }
		}

		#endregion

		#region Service methods

		/// <summary>
		/// Updates the <see cref="ProcessData.StateManager">StateManager</see>
		/// </summary>
		protected override void OnUpdateState()
		{
			base.OnUpdateState();

		}

		/// <summary>
		/// Resubscribes item events after deserialization
		/// </summary>
		[OnDeserialized]
		private void AfterBinaryDeserialization(StreamingContext context)
		{
			// Constructors do not run during deserialization, so ItemChanged is re-attached here.
			SubscribeEvents(true);
		}

		#endregion
	}
}
