/*
 * Models one selectable valve inside a sizing: its catalogue data, attached parts, inlet and
 * outlet connections, dimensions, order codes and the validation items it reports. Two static
 * Create methods build a valve, one from a database row and one from another valve. Each wires
 * every part back to the valve, picks default connections, builds Dimensions and applies the
 * sizing's units and the current profile's option presets. Setters announce changes through
 * per-property events followed by the shared Changed event, whose SizingChangeKind flags separate
 * plain content edits from connection and steel-bellows changes. OnUpdateState clears the state
 * items and collects them again by testing the sizing's service condition against approvals,
 * flanges, lift, coefficients, viscosity and temperature limits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

using Pelvirel.Valvestar.Core.DAL;
using Pelvirel.Valvestar.Core.Mediums;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Sizings.AD2000A2;
using Pelvirel.Valvestar.Core.Sizings.API520;
using Pelvirel.Valvestar.Core.Sizings.ASMEVIII;
using Pelvirel.Valvestar.Core.Sizings.ISO4126;
using Pelvirel.Valvestar.Core.Strings;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.StateManagement;

using Pelvirel.Valvestar.Calculations;
using Pelvirel.Valvestar.Core.Valves.Connections;
using Pelvirel.Valvestar.Core.DAL.Valves;

namespace Pelvirel.Valvestar.Core.Valves
{
	/// <summary>
	/// Class representation valve for calculator.
	/// </summary>
	[Serializable]
	[PossibleStateItem(typeof(IncorrectOutletFlangeStateItem), false)]
	[PossibleStateItem(typeof(IncorrectCoefficientOfDischargeStateItem), false)]
	[PossibleStateItem(typeof(AbsenceValveDataPressureInletStateItem), false)]
	[PossibleStateItem(typeof(UnableToCalcDischargeAreaStateItem), false)]
	[PossibleStateItem(typeof(IncorrectTemperatureRangeStateItem), false)]
	[PossibleStateItem(typeof(IncorrectInletFlangeStateItem), false)]
	[PossibleStateItem(typeof(WarningValveIsDiscontinuedStateItem), true)]
	[PossibleStateItem(typeof(IncorrectMaximumInletPressureStateItem), false)]
	[PossibleStateItem(typeof(IncorrectMaximumOutletPressureStateItem), false)]
	[PossibleStateItem(typeof(IncorrectLiftRestrictionStateItem), false)]
	[PossibleStateItem(typeof(IncorrectPressureRangeStateItem), false)]
	[PossibleStateItem(typeof(AbsenceValveDataPressureOutletStateItem), false)]
	[PossibleStateItem(typeof(IncorrectViscosityForValveStateItem), false)]
	[PossibleStateItem(typeof(IncorrectSetPressureStateItem), false)]
	[PossibleStateItem(typeof(NeedSpecialSpringStateItem), false)]
	[PossibleStateItem(typeof(CdtpTemperatureOutStateItem), false)]
	[PossibleStateItem(typeof(CdtpBuiltupRatioOutStateItem), false)]
	[PossibleStateItem(typeof(SuperimposedBackpressureIsNotAllowedCDTPStateItem), false)]
	[PossibleStateItem(typeof(WarningASMEVIIIStainlessSteelTemperatureStateItem), false)]
	public class Valve : StatefulObject, IChange
	{
		/// <summary>
		/// Every event in this class starts with an empty delegate, so it always has at least one
		/// handler and the helpers that raise these events never see null.
		/// </summary>
		public event EventHandler ManufacturerChanged = delegate
		{
		};

		private void OnManufacturerChanged()
		{
			Utils.SafeCall(this.ManufacturerChanged, this, EventArgs.Empty);
		}

		public event EventHandler ArticleNumberChanged = delegate
		{
		};

		private void OnArticleNumberChanged()
		{
			Utils.SafeCall(this.ArticleNumberChanged, this, EventArgs.Empty);
		}

		public event EventHandler ArticleNumberCustomizedChanged = delegate
		{
		};

		private void OnArticleNumberCustomizedChanged()
		{
			Utils.SafeCall(this.ArticleNumberCustomizedChanged, this, EventArgs.Empty);
		}

		public event EventHandler AdditFieldsForNameplateChanged = delegate
		{
		};

		private void OnAdditFieldsForNameplateChanged()
		{
			Utils.SafeCall(this.AdditFieldsForNameplateChanged, this, EventArgs.Empty);
		}

		public event EventHandler ASMENBGSChanged = delegate
		{
		};

		private void OnASMENBGSChanged()
		{
			Utils.SafeCall(this.ASMENBGSChanged, this, EventArgs.Empty);
		}

		public event EventHandler ASMENBLChanged = delegate
		{
		};

		private void OnASMENBLChanged()
		{
			Utils.SafeCall(this.ASMENBLChanged, this, EventArgs.Empty);
		}

		public event EventHandler TUVLISTNOChanged = delegate
		{
		};

		private void OnTUVLISTNOChanged()
		{
			Utils.SafeCall(this.TUVLISTNOChanged, this, EventArgs.Empty);
		}

		public event EventHandler QuantityOfValvesChanged = delegate
		{
		};

		private void OnQuantityOfValvesChanged()
		{
			Utils.SafeCall(this.QuantityOfValvesChanged, this, EventArgs.Empty);
		}

		public event EventHandler QuantityOfValvesStringTypeChanged = delegate
		{
		};

		private void OnQuantityOfValvesStringTypeChanged()
		{
			Utils.SafeCall(this.QuantityOfValvesStringTypeChanged, this, EventArgs.Empty);
		}

		public event EventHandler Changed = delegate
		{
		};

		/// <summary>
		/// Every notifying setter ends here. The SizingChangeKind inside SzObjEventArgs tells
		/// listeners whether content changed, a connection changed (ValveConn) or the steel bellows
		/// changed (ValveSB). The method is protected internal, so parts in the same assembly can
		/// raise it for the valve.
		/// </summary>
		protected internal void OnChanged(SizingChangeKind changeKind)
		{
			EventHandler handler = Changed;
			if (null == handler) return;

			handler(this, new SzObjEventArgs(changeKind));
		}

		/// <summary>
		/// Subscribed to SBMIN and SBMAX, so editing the value of either item is reported as a
		/// Content change of the whole valve.
		/// </summary>
		private void ItemChanged(object sender, EventArgs e)
		{
			this.OnChanged(SizingChangeKind.Content);
		}

		/// <summary>
		/// Handler for Components.Changed. When the change includes the SteelBellows flag, height
		/// and weight are first refitted to the bellows variant and ValveSB is raised. Any non-zero
		/// change then also raises Content, so a bellows change produces two Changed notifications
		/// in that order.
		/// </summary>
		private void OnComponentsChanged(object sender, Components.ChangeType changeType)
		{
			if ((changeType & Components.ChangeType.SteelBellows) != 0)
			{
				this.UpdateDimensionsAccordingSB();
				this.OnChanged(SizingChangeKind.ValveSB);
			}
			if ((changeType) != 0)
			{
				this.OnChanged(SizingChangeKind.Content);
			}
		}

		public event EventHandler ParentSizingChanged = delegate
		{
		};

		/// <summary>
		/// Passes the parent sizing's Changed event on with the sizing's own EventArgs but with the
		/// valve as sender.
		/// </summary>
		private void OnParentSizingChanged(object sender, EventArgs e)
		{
			Utils.SafeCall(this.ParentSizingChanged, this, e);
		}

		/// <summary>
		/// One of the type ids that IsValveTypeHaveS1S2C checks, together with the two POSV ids
		/// below.
		/// </summary>
		public const int Type526ID = 28;
		/// <summary>
		/// Used only by UpdateStateForPosvSteam. A POSV valve whose service temperature is above
		/// this value on a steam medium gets a temperature item.
		/// </summary>
		private static readonly Temperature _maxPosvSteamTemperature = new Temperature(150, TemperatureUnit.C);
		/// <summary>
		/// Type ids that IsPosv accepts. They are the same values as the pop-action and
		/// modulate-action constants, so each of those two checks picks one POSV type.
		/// </summary>
		private static readonly int[] PosvTypeIds = new int[] { 43, 44 };
		private const int posvPopActionTypeId = 43;
		private const int posvModulateActionTypeId = 44;

		/// <summary>
		/// Each new valve gets a fresh GUID string as its id and a local-time creation stamp in
		/// Utils.GlobalDateTimeFormat. Neither Create method sets Id or Created itself; both get
		/// them from this constructor.
		/// </summary>
		public Valve()
			: base()
		{
			this.ValveInfo.Id = Guid.NewGuid().ToString();
			this.ValveInfo.Created = DateTime.Now.ToString(Utils.GlobalDateTimeFormat);
		}

		/// <summary>
		/// Read in percent from the calculation result. It needs CalculationResult to be set, which
		/// both Create methods do.
		/// </summary>
		public double CapacityExceed
		{
			get { return this.CalculationResult.CapacityExceed["percent"]; }
		}

		/// <summary>
		/// The certified flow is given in the unit chosen for RequiredMassFlow (or
		/// RequiredVolumeFlow below), so it can be compared directly with the required value. It
		/// needs both ParentSizing and CalculationResult.
		/// </summary>
		public double CertifiedMassflow
		{
			get { return this.CalculationResult.CertifiedMassFlow[this.ParentSizing.ServiceCondition.RequiredMassFlow.SelectedUnit]; }
		}

		public double CertifiedVolumeflow
		{
			get { return this.CalculationResult.CertifiedVolumeFlow[this.ParentSizing.ServiceCondition.RequiredVolumeFlow.SelectedUnit]; }
		}

		/// <summary>
		/// Stays null until a caller assigns a value, and assigning null again restores the
		/// fallback to the sizing's set pressure. Assigning a value raises no event. The order code
		/// and the state checks read the sizing's set pressure directly, not this property.
		/// </summary>
		private Pressure _setPressure;

		/// <summary>
		/// Gets or sets the set pressure.
		/// </summary>
		/// <value>The set pressure.</value>
		[Skip]
		public Pressure SetPressure
		{
			get
			{
				if (null == _setPressure)
				{
					// Если на клапане не задано давление, возвращаем заданное на сайзинге
					return this.ParentSizing.ServiceCondition.SetPressure;
				}

				// Иначе используем заданное у клапана
				return _setPressure;
			}
			set
			{
				_setPressure = value;
			}
		}

		#region Текстовые параметры

		private string _manufacturer = null;

		/// <summary>
		/// Производитель
		/// </summary>
		public string Manufacturer
		{
			get
			{
				return _manufacturer;
			}

			set
			{
				// The specific event is raised before the shared Changed event. The setters for
				// the article number, customized article number, nameplate fields, ASMENBGS,
				// ASMENBL, TUVLISTNO and quantity follow the same order.
				_manufacturer = value;
				this.OnManufacturerChanged();
				this.OnChanged(SizingChangeKind.Content);
			}
		}

		private string _articleNumber = null;

		/// <summary>
		/// Артикульный номер клапана
		/// </summary>
		public string ArticleNumber
		{
			[DebuggerStepThrough]
			get { return _articleNumber; }

			set
			{
				// Several places depend on the article number: the connection table lookups in
				// Create, the start of OrderCode, and the prefix tests in the state checks.
				// UpdateStateForDiscontinuedValves takes its first four characters without
				// checking the length.
				_articleNumber = value;
				this.OnArticleNumberChanged();
				this.OnChanged(SizingChangeKind.Content);
			}
		}

		private string _articleNumberCustomized = null;

		/// <summary>
		/// Модифицированный артикульный номер клапана
		/// </summary>
		public string ArticleNumberCustomized
		{
			get
			{
				// Both null and empty come back as an empty string, so readers of this property
				// never get null.
				if (!string.IsNullOrEmpty(_articleNumberCustomized))
					return _articleNumberCustomized;
				else
					return "";
			}
			set
			{
				_articleNumberCustomized = value;
				this.OnArticleNumberCustomizedChanged();
				this.OnChanged(SizingChangeKind.Content);
			}
		}


		private List<AdditionalFieldsForNameplate> _additFieldsForNameplate = null;

		/// <summary>
		/// Дополнительные поля для шильдика
		/// </summary>
		public List<AdditionalFieldsForNameplate> AdditFieldsForNameplate
		{
			get
			{
				// The list is created on first read, so the getter never returns null. Adding or
				// removing entries in the returned list raises no event; only assigning a new list
				// does.
				return _additFieldsForNameplate ?? (_additFieldsForNameplate = new List<AdditionalFieldsForNameplate>());
			}
			set
			{
				_additFieldsForNameplate = value;
				this.OnAdditFieldsForNameplateChanged();
				this.OnChanged(SizingChangeKind.Content);
			}
		}

		/// <summary>
		/// Type id copied from the valve row or from the root valve. It drives IsPosv, the pop and
		/// modulate checks, IsValveTypeHaveS1S2C, GetData and the connection check in Create.
		/// Setting it raises no event.
		/// </summary>
		private int _typeId;

		/// <summary>
		/// Идентификатор типа
		/// </summary>
		public int TypeId
		{
			get
			{
				return _typeId;
			}

			set
			{
				_typeId = value;
			}
		}

		/// <summary>
		/// Stored as a double. Create(Valve, Sizing) converts it with Convert.ToInt32 for the
		/// default connection lookup, which rounds to the nearest integer with halves going to
		/// even, so 32.5 becomes 32.
		/// </summary>
		private double _dnInlet;

		/// <summary>
		/// Номинальный диаметр входа
		/// </summary>
		public double DNInlet
		{
			get
			{
				return _dnInlet;
			}

			set
			{
				_dnInlet = value;
			}
		}

		private double _dnOutlet;

		/// <summary>
		/// Номинальный диаметр выхода
		/// </summary>
		public double DNOutlet
		{
			get
			{
				return _dnOutlet;
			}

			set
			{
				_dnOutlet = value;
			}
		}

		/// <summary>
		/// ConnectionDisplay and D0 read straight through to Dimensions, so both throw while
		/// Dimensions is null. D0 is always given in mm, whatever unit is selected for display.
		/// </summary>
		public string ConnectionDisplay
		{
			get
			{
				return this.Dimensions.ConnectionDisplay;
			}
		}

		public double D0
		{
			get { return this.Dimensions.D0["mm"]; }
		}

		/// <summary>
		/// Base length kept on the valve in mm, separate from Dimensions.A. RecalculateDimensions
		/// builds the new Dimensions from this value, so Dimensions.A is recomputed from it on
		/// every connection change.
		/// </summary>
		private Length _A;

		/// <summary>
		/// Длина клапана (сохраняется в мм)
		/// </summary>
		public Length A
		{
			get { return _A; }
			set { _A = value; }
		}

		private Length _B;

		/// <summary>
		/// Длина клапана (сохраняется в мм)
		/// </summary>
		public Length B
		{
			get { return _B; }
			set { _B = value; }
		}

		/// <summary>
		/// Base height in mm, without any connection allowance. UpdateDimensionHAccordingSB adds
		/// the inlet connection height to it or replaces it, and RecalculateDimensions passes it to
		/// Dimensions.Create.
		/// </summary>
		private Length _H;

		/// <summary>
		/// Высота клапана (сохраняется в мм)
		/// </summary>
		public Length H
		{
			get { return _H; }
			set { _H = value; }
		}

		/// <summary>
		/// Height of the steel-bellows variant. It is NaN when the row has no value, and in that
		/// case H is used even when bellows are fitted.
		/// </summary>
		private Length _Hsb;

		/// <summary>
		/// Высота клапана с сильфоном (сохраняется в мм)
		/// </summary>
		public Length Hsb
		{
			get { return _Hsb; }
			set { _Hsb = value; }
		}

		private Mass _weight;

		/// <summary>
		/// Вес клапана (сохраняется в кг)
		/// </summary>
		public Mass Weight
		{
			// The fallback to Dimensions.Weight runs only while no own weight is stored. After the
			// first such read, _weight refers to that Mass object, and later replacements of
			// Dimensions do not change it.
			get
			{
				if (this._weight == null && this.Dimensions != null && this.Dimensions.Weight != null)
				{
					this._weight = this.Dimensions.Weight;
				}
				return this._weight;
			}
			set { this._weight = value; }
		}

		private Mass _weightSb;

		/// <summary>
		/// Вес клапана с сильфоном (сохраняется в кг)
		/// </summary>
		public Mass WeightSb
		{
			get
			{
				// Falls back to Weight, which may itself be filled lazily, but only when
				// Dimensions.Weight exists. Create stores a NaN Mass rather than null when the
				// bellows weight column is empty, so this fallback does not run then;
				// UpdateDimensionsAccordingSB checks IsNaN instead.
				if (this._weightSb == null && this.Dimensions != null && this.Dimensions.Weight != null)
				{
					this._weightSb = this.Weight;
				}
				return this._weightSb;
			}
			set { this._weightSb = value; }
		}

		private string _description;

		/// <summary>
		/// Описание клапана
		/// </summary>
		public string Description
		{
			get { return _description; }
			set { _description = value; }
		}

		private EntityInfo _valveInfo = null;

		/// <summary>
		/// Информация о клапане
		/// </summary>
		[XmlIgnore]
		public EntityInfo ValveInfo
		{
			// The info object is created on first read and is excluded from XML. Its id and
			// creation stamp reach XML through the Id and Created properties below.
			get { return _valveInfo ?? (_valveInfo = new EntityInfo()); }
			set { _valveInfo = value; }
		}

		/// <summary>
		/// Id and Created read and write the ValveInfo fields. Because they are public read/write
		/// properties without XmlIgnore, XML serialization stores these two values here.
		/// </summary>
		public string Id
		{
			get { return this.ValveInfo.Id; }
			set { this.ValveInfo.Id = value; }
		}

		public string Created
		{
			get { return this.ValveInfo.Created; }
			set { this.ValveInfo.Created = value; }
		}
		#endregion Текстовые параметры

		#region Ссылочные параметры

		private Coefficients _coefficients;

		public Coefficients Coefficients
		{
			get { return _coefficients; }
			// Each part setter in this region stores the object and points its ParentValve back at
			// this valve. The value is used without a null check, so these parts must always be
			// assigned real objects; null throws NullReferenceException.
			set
			{
				_coefficients = value;
				_coefficients.ParentValve = this;
			}
		}

		private LiftingDevice _liftingDevice;

		/// <summary>
		/// Подъемное устройство
		/// </summary>
		public LiftingDevice LiftingDevice
		{
			get { return _liftingDevice; }
			set
			{
				_liftingDevice = value;
				_liftingDevice.ParentValve = this;
			}
		}

		private Body _body;

		/// <summary>
		/// Тело клапана
		/// </summary>
		public Body Body
		{
			get { return _body; }
			set
			{
				_body = value;
				_body.ParentValve = this;
			}
		}

		private LiftCharacteristic _liftCharacteristicGasAD2000A2;

		/// <summary>
		/// Характеристика подъема АД2000 A2 (газ/пар)
		/// </summary>
		public LiftCharacteristic LiftCharacteristicGasAD2000A2
		{
			get { return _liftCharacteristicGasAD2000A2; }
			set
			{
				_liftCharacteristicGasAD2000A2 = value;
				_liftCharacteristicGasAD2000A2.ParentValve = this;
			}
		}

		private LiftCharacteristic _liftCharacteristicLiquidAD2000A2;

		/// <summary>
		/// Характеристика подъема АД2000 A2 (жидкость)
		/// </summary>
		public LiftCharacteristic LiftCharacteristicLiquidAD2000A2
		{
			get { return _liftCharacteristicLiquidAD2000A2; }
			set
			{
				_liftCharacteristicLiquidAD2000A2 = value;
				_liftCharacteristicLiquidAD2000A2.ParentValve = this;
			}
		}

		private LiftCharacteristic _liftCharacteristicGasAPI;

		/// <summary>
		/// Характеристика подъема API (газ/пар)
		/// </summary>
		public LiftCharacteristic LiftCharacteristicGasAPI
		{
			get { return _liftCharacteristicGasAPI; }
			set
			{
				_liftCharacteristicGasAPI = value;
				_liftCharacteristicGasAPI.ParentValve = this;
			}
		}

		private LiftCharacteristic _liftCharacteristicLiquidAPI;

		/// <summary>
		/// Характеристика подъема API (жидкость)
		/// </summary>
		public LiftCharacteristic LiftCharacteristicLiquidAPI
		{
			get { return _liftCharacteristicLiquidAPI; }
			set
			{
				_liftCharacteristicLiquidAPI = value;
				_liftCharacteristicLiquidAPI.ParentValve = this;
			}
		}

		private Bonnet _bonnet;

		public Bonnet Bonnet
		{
			get { return _bonnet; }
			set { _bonnet = value; _bonnet.ParentValve = this; }
		}

		private CalculationResult _calculationResult;

		public CalculationResult CalculationResult
		{
			get { return _calculationResult; }
			// The result takes the parent sizing that is set at the moment of assignment. Both
			// Create methods therefore set ParentSizing before this. Null is accepted and leaves
			// the result unset.
			set
			{
				_calculationResult = value;
				if (_calculationResult != null)
				{
					_calculationResult.ParentSizing = this.ParentSizing;
					_calculationResult.ParentValve = this;
				}
			}
		}

		private Components _components;

		[XmlElement("vcomponents")]
		public Components Components
		{
			get { return _components; }
			// The Changed subscription moves from the old components to the new ones, so a
			// replaced Components object no longer triggers bellows updates or change events on
			// this valve.
			set
			{
				if (_components != null)
				{
					_components.Changed -= this.OnComponentsChanged;
				}
				_components = value;
				if (_components != null)
				{
					_components.Changed += this.OnComponentsChanged;
				}
			}
		}

		/// <summary>
		/// Lists created on first read. Create fills them from the connection tables, and for the
		/// row-based overload also from the valve type. It then uses their contents to choose
		/// default connections and to reject valves that have nothing usable.
		/// </summary>
		private List<ValveConnection> _possibleInletConnections = null;

		/// <summary>
		/// Разрешённые подключения входа
		/// </summary>
		public List<ValveConnection> PossibleInletConnections
		{
			get { return _possibleInletConnections ?? (_possibleInletConnections = new List<ValveConnection>()); }
			set { _possibleInletConnections = value; }
		}

		private List<ValveConnection> _possibleOutletConnections = null;

		/// <summary>
		/// Разрешённые подключения выхода
		/// </summary>
		public List<ValveConnection> PossibleOutletConnections
		{
			get { return _possibleOutletConnections ?? (_possibleOutletConnections = new List<ValveConnection>()); }
			set { _possibleOutletConnections = value; }
		}

		private Connection _inletConnection;

		/// <summary>
		/// Подключение входа
		/// </summary>
		public Connection InletConnection
		{
			get { return _inletConnection; }
			set
			{
				// Assigning the same object again returns early, with no dimension rebuild and no
				// event. Otherwise the old connection's ParentValve is cleared before the new
				// connection is attached.
				if (ReferenceEquals(_inletConnection, value))
					return;
				if (_inletConnection != null)
				{
					_inletConnection.ParentValve = null;
				}
				_inletConnection = value;
				if (_inletConnection != null)
				{
					_inletConnection.ParentValve = this;
				}
				// Dimensions are rebuilt before Changed fires, so listeners that react to
				// ValveConn already see dimensions for the new connection. During Create the
				// connections are set before Dimensions exists, so this rebuild does nothing at
				// that point.
				this.RecalculateDimensions();
				this.OnChanged(SizingChangeKind.Content|SizingChangeKind.ValveConn);
			}
		}

		private Connection _outletConnection;

		/// <summary>
		/// Подключение выхода
		/// </summary>
		public Connection OutletConnection
		{
			get { return _outletConnection; }
			set
			{
				if (ReferenceEquals(_outletConnection, value))
					return;
				if (_outletConnection != null)
				{
					_outletConnection.ParentValve = null;
				}
				_outletConnection = value;
				if (_outletConnection != null)
				{
					_outletConnection.ParentValve = this;
				}
				this.RecalculateDimensions();
				this.OnChanged(SizingChangeKind.Content|SizingChangeKind.ValveConn);
			}
		}

		/// <summary>
		/// Порядковый код
		/// </summary>
		[XmlIgnore]
		[Skip]
		public string OrderCode
		{
			// Builds the code as article number, dash, set pressure text, space, unit, dash, short
			// code, dash, then approval digit, dot and medium digit. With set pressure text P,
			// unit U, short code X and an ASME-only gas valve, the result is article-P U-X-1.1.
			// The code is empty if the sizing, its service condition or its set pressure is
			// missing.
			get
			{
				StringBuilder orderCodeBuilder = new StringBuilder();
				if (null == this.ParentSizing || null == this.ParentSizing.ServiceCondition || null == this.ParentSizing.ServiceCondition.SetPressure)
				{
					return orderCodeBuilder.ToString();
				}
                orderCodeBuilder.Append(this.ArticleNumber).Append('-').Append(this.ParentSizing.ServiceCondition.SetPressure.ValueAsString()).Append(' ').Append(this.ParentSizing.ServiceCondition.SetPressure.SelectedUnit).Append('-');
				this.AppendShortOrderCode(orderCodeBuilder);
				orderCodeBuilder.Append('-');
				this.AppendCodeAndMediumOrderCode(orderCodeBuilder);
				return orderCodeBuilder.ToString();
			}
		}

		/// <summary>
		/// Короткий порядковый код
		/// </summary>
		[XmlIgnore]
		[Skip]
		public string ShortOrderCode
		{
			// Contains only connection and option codes, so unlike OrderCode it works without a
			// parent sizing.
			get
			{
				StringBuilder orderCodeBuilder = new StringBuilder();
				this.AppendShortOrderCode(orderCodeBuilder);
				return orderCodeBuilder.ToString();
			}
		}

		/// <summary>
		/// Joins codes with no separators, in this order: the inlet's CodeInlet, the outlet's
		/// CodeOutlet, then the codes of selected accessories, inspections and certificates in list
		/// order. Missing connections and empty codes are skipped, so the result can be an empty
		/// string.
		/// </summary>
		private void AppendShortOrderCode(StringBuilder sb)
		{
			if (null != this.InletConnection && !string.IsNullOrEmpty(this.InletConnection.CodeInlet))
			{
				sb.Append(this.InletConnection.CodeInlet);
			}
			if (this.OutletConnection != null && !string.IsNullOrEmpty(this.OutletConnection.CodeOutlet))
			{
				sb.Append(this.OutletConnection.CodeOutlet);
			}
			this.AppendAccessoriesOrderCode(sb);
			this.AppendDocumentationOrderCode(sb);
		}

		/// <summary>
		/// Null entries and unselected accessories are skipped. A null Components or a null
		/// accessory list adds nothing.
		/// </summary>
		private void AppendAccessoriesOrderCode(StringBuilder sb)
		{
			if (null == sb)
			{
				throw new ArgumentNullException("sb");
			}
			if (null == this.Components || null == this.Components.Accessories)
				return;
			foreach (Components.Accessory accessory in this.Components.Accessories)
			{
				if (null != accessory && accessory.Selected)
				{
					sb.Append(accessory.Code);
				}
			}
		}

		/// <summary>
		/// All selected inspection codes come first, then all selected certificate codes. Each list
		/// may be null independently.
		/// </summary>
		private void AppendDocumentationOrderCode(StringBuilder sb)
		{
			if (null == sb)
			{
				throw new ArgumentNullException("sb");
			}
			if (null == this.Components)
				return;
			if (this.Components.Inspections != null)
			{
				foreach (Components.Inspection inspection in this.Components.Inspections)
				{
					if (null != inspection && inspection.Selected)
					{
						sb.Append(inspection.Code);
					}
				}
			}
			if (this.Components.Certificates != null)
			{
				foreach (Components.Certificate certificate in this.Components.Certificates)
				{
					if (null != certificate && certificate.Selected)
					{
						sb.Append(certificate.Code);
					}
				}
			}
		}

		/// <summary>
		/// Append code and medium
		/// </summary>
		/// <param name="sb">string builder</param>
		private void AppendCodeAndMediumOrderCode(StringBuilder sb)
		{
			if (null == sb)
			{
				throw new ArgumentNullException("sb");
			}
			// The approval digit is 3 for ASME plus VdTUV and 1 for ASME only. Every other case
			// gives 2, including a valve that has VdTUV alone.
			if (this.IsASME && this.IsVdTUV)
				sb.Append('3');
			else if (this.IsASME)
				sb.Append('1');
			else
				sb.Append('2');

			sb.Append('.');
			// The medium digit is 1 for gas, 2 for liquid, and 3 for any other medium type or when
			// no sizing is attached. For example, an ASME-only valve for a liquid ends in 1.2.
			if (this.ParentSizing != null && this.ParentSizing.MediumType == MediumType.Gas)
			{
				sb.Append('1');
			}
			else if (this.ParentSizing != null && this.ParentSizing.MediumType == MediumType.Liquid)
			{
				sb.Append('2');
			}
			else
			{
				sb.Append('3');
			}
		}
		#endregion Ссылочные параметры

		/// <summary>
		/// Rebuilds Dimensions after a connection change and keeps the display units the user
		/// chose. It does nothing unless Dimensions and both connections exist. D0, D, E, weight
		/// and the connection display come from the current Dimensions, while A, B and H come from
		/// the valve's base lengths. All are passed in mm and kg, together with the current
		/// connections, so the valve's A, B and H must be set.
		/// </summary>
		private void RecalculateDimensions()
		{
			if (this.Dimensions == null
				|| this.InletConnection == null
				|| this.OutletConnection == null)
			{
				return;
			}
			// Сохраняем выбранные единицы
			string unitDiameter =
				this.ParentSizing != null
				? this.ParentSizing.UnitsInfo.Diameter.Unit
				: null;
			string unitArea =
				this.ParentSizing != null
				? this.ParentSizing.UnitsInfo.Area.Unit
				: null;
			string unitMass =
				this.ParentSizing != null
				? this.ParentSizing.UnitsInfo.Mass.Unit
				: null;

			// Each quantity's current unit is captured. If that quantity is missing, the sizing's
			// default unit for diameter, area or mass is used instead. Without a sizing this unit
			// can be null, and then the unit Dimensions.Create chose is kept.
			string unitD0 =
				this.Dimensions.D0 == null
				? unitDiameter
				: this.Dimensions.D0.SelectedUnit;
			string unitDN1 =
				this.Dimensions.DNInlet == null
				? unitDiameter
				: this.Dimensions.DNInlet.SelectedUnit;
			string unitDN2 =
				this.Dimensions.DNOutlet == null
				? unitDiameter
				: this.Dimensions.DNOutlet.SelectedUnit;
			string unitA0 =
				this.Dimensions.A0 == null
				? unitArea
				: this.Dimensions.A0.SelectedUnit;
			string unitA =
				this.Dimensions.A == null
				? unitDiameter
				: this.Dimensions.A.SelectedUnit;
			string unitB =
				this.Dimensions.B == null
				? unitDiameter
				: this.Dimensions.B.SelectedUnit;
			string unitC =
				this.Dimensions.C == null
				? unitDiameter
				: this.Dimensions.C.SelectedUnit;
			string unitS1 =
				this.Dimensions.S1 == null
				? unitDiameter
				: this.Dimensions.S1.SelectedUnit;
			string unitS2 =
				this.Dimensions.S2 == null
				? unitDiameter
				: this.Dimensions.S2.SelectedUnit;
			string unitH =
				this.Dimensions.H == null
				? unitDiameter
				: this.Dimensions.H.SelectedUnit;
			string unitW =
				this.Dimensions.Weight == null
				? unitMass
				: this.Dimensions.Weight.SelectedUnit;

			// Создаём новые
			this.Dimensions =
				Valves.Dimensions.Create(
					this.Dimensions.D0["mm"],
					this.A["mm"],
					this.B["mm"],
					this.Dimensions.D["mm"],
					this.Dimensions.E["mm"],
					this.H["mm"],
					this.Dimensions.Weight["kg"],					
					this.Dimensions.ConnectionDisplay,
					this.InletConnection,
					this.OutletConnection);

			// Восстанавливаем единицы измерения
			if (unitD0 != null) this.Dimensions.D0.SelectedUnit = unitD0;
			// Restoring the captured units after the rebuild keeps the user's display choices.
			// Without this step, every connection change would leave the units as
			// Dimensions.Create set them.
			if (unitDN1 != null) this.Dimensions.DNInlet.SelectedUnit = unitDN1;
			if (unitDN2 != null) this.Dimensions.DNOutlet.SelectedUnit = unitDN2;
			if (unitA0 != null) this.Dimensions.A0.SelectedUnit = unitA0;
			if (unitA != null) this.Dimensions.A.SelectedUnit = unitA;
			if (unitB != null) this.Dimensions.B.SelectedUnit = unitB;
			if (unitC != null) this.Dimensions.C.SelectedUnit = unitC;
			if (unitS1 != null) this.Dimensions.S1.SelectedUnit = unitS1;
			if (unitS2 != null) this.Dimensions.S2.SelectedUnit = unitS2;
			if (unitH != null) this.Dimensions.H.SelectedUnit = unitH;
			if (unitW != null) this.Dimensions.Weight.SelectedUnit = unitW;
		}

		/// <summary>
		/// Called when the bellows state of Components changes. It refits the displayed height and
		/// then the weight. A value flagged PreventChanging is left alone. Both _dimensions and
		/// _components must be set.
		/// </summary>
		internal void UpdateDimensionsAccordingSB()
		{
			this.UpdateDimensionHAccordingSB();
			if (!this._dimensions.Weight.PreventChanging)
			{
				// WeightSb is used only when bellows are fitted and it is a number; with bellows
				// and a NaN WeightSb, Weight is used. The value is written in the weight's current
				// unit without an event, and Update is called once afterwards.
				Mass weightValue =
					(this._components.HasSteelBellows && !WeightSb.IsNaN)
					? WeightSb
					: Weight;
				this._dimensions.Weight.SetValueWithoutEvent(weightValue[this._dimensions.Weight.SelectedUnit], this._dimensions.Weight.SelectedUnit);
				this._dimensions.Weight.Update();
			}
		}

		/// <summary>
		/// Derives the displayed height from the base height and the inlet connection. A
		/// PreventChanging height or a missing inlet leaves the current value unchanged.
		/// </summary>
		private void UpdateDimensionHAccordingSB()
		{
			if (this._dimensions.H.PreventChanging)
				return;
			double newValue = double.NaN;
			// The base is Hsb when bellows are fitted and Hsb is known, otherwise H, always in mm.
			double hValue =
				(this._components.HasSteelBellows && !this.Hsb.IsNaN)
				? this.Hsb["mm"]
				: this.H["mm"];

			if (this.InletConnection == null)
				return;

			// Flanged inlets add the connection height to the base. For example, H of 500 mm with
			// an inlet H of 40 mm gives 540 mm.
			if (ValveConnection.Flanged == this.InletConnection.ConnectionType)
			{
				newValue = hValue + this.InletConnection.H;
			}
			else if (ValveConnection.Threaded == this.InletConnection.ConnectionType)
			{
				// With bellows, only a positive Hsb of the threaded connection is used. Otherwise
				// newValue stays NaN and falls back to the base height below. The inlet must
				// really be a ThreadedConnection for the cast to work.
				if (_components.HasSteelBellows)
				{
					ThreadedConnection tc = (ThreadedConnection)this.InletConnection;
					if (tc.Hsb > 0)
						newValue = tc.Hsb;
				}
				else
				{
					// Without bellows, an inlet height under 1 mm in magnitude counts as unset and
					// the base height is kept. Otherwise the inlet height replaces the base
					// outright: an inlet H of 620 gives 620 whatever H is.
					newValue =
						(Math.Abs(this.InletConnection.H) < 1)
							? hValue
							: this.InletConnection.H;
				}
			}
			else if ((this.InletConnection.ConnectionType & ValveConnection.CleanServiceAny) != 0)
			{
				// Any clean-service variant, matched as a flag, follows the same unset-or-replace
				// rule as a threaded inlet without bellows.
				newValue = Math.Abs(this.InletConnection.H) < 1
					? hValue
					: this.InletConnection.H;
			}

			// Other connection types, and branches that found no value, end up with the base
			// height. The result is written in mm through IPEControl without notification, and
			// Update is called once afterwards, as on the weight path.
			if (double.IsNaN(newValue))
			{
				newValue = hValue;
			}
			((IPEControl)this._dimensions.H).SetValueNotNotify(newValue, "mm");
			this._dimensions.H.Update();
		}

		private Dimensions _dimensions;

		public Dimensions Dimensions
		{
			get { return _dimensions; }
			set
			{
				// Null is allowed here. Most readers, such as D0, ConnectionDisplay, GetData and
				// the bellows update, assume Dimensions is set.
				_dimensions = value;
				if (_dimensions != null)
				{
					_dimensions.ParentValve = this;
				}
			}
		}

		/// <summary>
		/// Допуск
		/// </summary>
		public string ASMENBGS
		{
			get { return _ASMENBGS; }
			set
			{
				_ASMENBGS = value;
				this.OnASMENBGSChanged();
				this.OnChanged(SizingChangeKind.Content);
			}
		}
		private string _ASMENBGS;

		/// <summary>
		/// Заявленная площадь
		/// </summary>
		public string ASMENBL
		{
			get { return _ASMENBL; }
			set
			{
				_ASMENBL = value;
				this.OnASMENBLChanged();
				this.OnChanged(SizingChangeKind.Content);
			}
		}
		private string _ASMENBL;

		/// <summary>
		/// TUVLISTNO
		/// </summary>
		public string TUVLISTNO
		{
			get { return _TUVLISTNO; }
			set
			{
				_TUVLISTNO = value;
				this.OnTUVLISTNOChanged();
				this.OnChanged(SizingChangeKind.Content);
			}
		}
		private string _TUVLISTNO;

		private ItemWithoutUnit _SBMIN;

		/// <summary>
		/// Минимальная разница для сильфона
		/// </summary>
		public ItemWithoutUnit SBMIN
		{
			get { return _SBMIN; }
			set
			{
				if (this._SBMIN != null)
				{
					// Once an item exists, only the new value is written into it, in the new
					// item's unit. The ItemChanged subscription and any outside references to the
					// item therefore stay valid. The first assignment stores the item and
					// subscribes. The assigned item must not be null in either case.
					this._SBMIN[value.SelectedUnit] = value[value.SelectedUnit];
				}
				else
				{
					this._SBMIN = value;
					this._SBMIN.Changed += ItemChanged;
				}
			}

		}

		private ItemWithoutUnit _SBMAX;
		/// <summary>
		/// Максимальная разница для сильфона
		/// </summary>
		public ItemWithoutUnit SBMAX
		{
			get { return _SBMAX; }
			set
			{
				if (this._SBMAX != null)
				{
					this._SBMAX[value.SelectedUnit] = value[value.SelectedUnit];
				}
				else
				{
					this._SBMAX = value;
					this._SBMAX.Changed += ItemChanged;
				}
			}
		}

		private Lift _lift;

		/// <summary>
		/// Parameters of lift.
		/// </summary>
		public Lift Lift
		{
			get { return _lift; }
			set
			{
				_lift = value;
				_lift.ParentValve = this;
			}
		}

		private Approvals _approvals;

		/// <summary>
		/// Parameters of approvals.
		/// </summary>
		public Approvals Approvals
		{
			get { return _approvals; }
			set
			{
				_approvals = value;
				_approvals.ParentValve = this;
			}
		}

		private Orifice _orifice;

		/// <summary>
		/// Parameters of orifice.
		/// </summary>
		public Orifice Orifice
		{
			get { return _orifice; }
			set
			{
				_orifice = value;
				_orifice.ParentValve = this;
			}
		}

		/// <summary>
		/// Valve has been got ASME certifficate
		/// </summary>
		public bool IsASME
		{
			get { return _isASME; }
			set { _isASME = value; }
		}
		private bool _isASME;

		/// <summary>
		/// Valve has been got VdTUV certifficate
		/// </summary>
		public bool IsVdTUV
		{
			get { return _isVdTUV; }
			set { _isVdTUV = value; }
		}
		private bool _isVdTUV;

		/// <summary>
		/// Valve is compact performance (437, 438, 439, 459, 462)
		/// </summary>
		public static bool IsCompactPerformanceArticleNumber(string articleNumber)
		{
			// Takes the first three characters and looks them up as a substring of the
			// star-separated list. For example, "4381234" gives "438", which is found, so the
			// result is true. Fewer than three characters throws ArgumentOutOfRangeException, and
			// null throws NullReferenceException.
			return ("437*438*439*459*462").Contains(articleNumber.Substring(0,3));
		}

		public static bool IsWellKnownCSWithoutInlet(string articleNumber)
		{
			// Same three-character lookup over 484 and 485. The row-based Create uses it to leave
			// the clean-service inlet list empty for these article numbers.
			return ("484*485").Contains(articleNumber.Substring(0, 3));
		}

		[XmlIgnore]
		public Sizing ParentSizing
		{
			get { return _parentSizing; }
			// The Changed subscription moves from the old sizing to the new one. The new value is
			// subscribed without a null check, so it must not be null.
			set
			{
				if (_parentSizing != null)
				{
					_parentSizing.Changed -= this.OnParentSizingChanged;
				}
				_parentSizing = value;
				_parentSizing.Changed += this.OnParentSizingChanged;
			}
		}
		private Sizing _parentSizing;

		private int _optionGroup;

		/// <summary>
		/// OptionGroup (for CDTP)
		/// </summary>
		public int OptionGroup
		{
			get { return _optionGroup; }
			set { _optionGroup = value; }
		}

		private int _productID;
		public int ProductID
		{
			get { return _productID; }
			set { _productID = value; }
		}

		private int _quantityOfValves;

		/// <summary>
		/// Количество клапанов
		/// </summary>
		public int QuantityOfValves
		{
			// Any stored value below 1 reads as 1, and the setter turns zero or negative input
			// into 1. Setting -3 therefore stores 1, and the getter never returns less than 1.
			get
			{
				if (this._quantityOfValves < 1)
				{
					return 1;
				}
				else
				{
					return this._quantityOfValves;
				}
			}
			set { _quantityOfValves = value > 0 ? value : 1; this.OnQuantityOfValvesChanged(); this.OnChanged(SizingChangeKind.Content); }
		}

		[XmlIgnore]
		public bool IsValveTypeHaveS1S2C
		{
			get
			{
				// Returns true exactly when TypeId matches one of the eleven ids in this array,
				// which include Type526ID and both POSV ids; every other type returns false.
				int[] typesWithoutS1S2C = new int[] { 30, 37, 38, 31, 40, 5, 32, 33, Type526ID, posvPopActionTypeId, posvModulateActionTypeId };
				for (int i = 0; i < typesWithoutS1S2C.Length; i++)
				{
					if (this.TypeId == typesWithoutS1S2C[i])
					{
						return true;
					}
				}
				return false;
			}
		}

		public string QuantityOfValvesStringType
		{
			get { return this.QuantityOfValves.ToString(CultureInfo.InvariantCulture); }
			// Convert.ToInt32(string) parses with the current culture and throws FormatException
			// for non-numeric text. Null becomes 0, which QuantityOfValves raises to 1. Assigning
			// through QuantityOfValves first raises that property's events, so one assignment here
			// raises Changed twice.
			set { this.QuantityOfValves = Convert.ToInt32(value); this.OnQuantityOfValvesStringTypeChanged(); this.OnChanged(SizingChangeKind.Content); }
		}

		/// <summary>
		/// Builds a valve from a catalogue row for the given sizing. The steps run in this order:
		/// parts, connection options, default connections, approvals data, base lengths,
		/// Dimensions, a blank calculation result, coefficient recalculation, units, and finally
		/// the profile's option presets. It throws ValveConnectionsIsAbscentException when no
		/// usable connections remain.
		/// </summary>
		public static Valve Create(ValveDataSet.ValveRow valveRow, Sizing sizing)
		{
			Valve valve = new Valve();
			// ParentSizing is assigned first because later steps read it, including the
			// CalculationResult setter and the unit lookups in CreateDimensions.
			valve.ParentSizing = sizing;

			valve.ArticleNumber = valveRow.MATERIAL;
			valve.ArticleNumberCustomized = "";
			valve.QuantityOfValves = 1;
			valve.TypeId = valveRow.TYPEID;
			valve.Manufacturer = "PELVIREL GmbH & Co. KG";
			valve.Description = valveRow.TEXT;
			// Only the first cap, body and bonnet row is used. A row with none of them throws
			// IndexOutOfRangeException.
			valve.LiftingDevice = LiftingDevice.Create(valveRow.GetValveCapsRows()[0]);
			valve.Body = Valves.Body.Create(valveRow.GetValveBodiesRows()[0]);
			valve.Bonnet = Valves.Bonnet.Create(valveRow.GetBonnetsRows()[0]);
			valve.LiftCharacteristicLiquidAPI = LiftCharacteristic.Create(valveRow.GetLiftCharsRowsByValve_LiftChars_ASME_Liquid());
			valve.LiftCharacteristicGasAPI = LiftCharacteristic.Create(valveRow.GetLiftCharsRowsByValve_LiftChars_ASME_Gas());
			valve.Coefficients = Valves.Coefficients.Create(valveRow);
			valve.Coefficients.ParentValve = valve;
			valve.DNInlet = valveRow.DNInlet;
			valve.DNOutlet = valveRow.DNOutlet;
			valve.LiftCharacteristicLiquidAD2000A2 = LiftCharacteristic.Create(valveRow.GetLiftCharsRowsByValve_LiftChars_AD_Liquid());
			valve.LiftCharacteristicGasAD2000A2 = LiftCharacteristic.Create(valveRow.GetLiftCharsRowsByValve_LiftChars_AD_Gas());
			valve.Components = Valves.Components.Create(valve);
			// The set pressure is stored in bar absolute. OnUpdateState later refreshes it only
			// for POSV valves.
			valve.Components.CurrentSetPressureInBarA = sizing.ServiceCondition.SetPressure[PressureUnit.bar_a];
			// Инициализация доступных портов входа/выхода
			valve.PossibleInletConnections = Pelvirel.Valvestar.Core.DAL.Connections.Connections.GetPossibleInletConnections(valve.ArticleNumber);
			valve.PossibleOutletConnections = Pelvirel.Valvestar.Core.DAL.Connections.Connections.GetPossibleOutletConnections(valve.ArticleNumber);

			// Определение доступных портов для типа основного клапана для артикулов, которые не описаны в таблицах подключений
			ValveDataSet.ValveTypesRow valveType = (ValveDataSet.ValveTypesRow)valveRow.GetParentRow("ValveTypes_Valve");
			// The valve type fills each list only when the connection tables gave nothing for it;
			// a list that the tables already filled is left untouched.
			if (valve.PossibleInletConnections.Count == 0)
			{
				// Clean-service types get all four CS variants, except that the inlet list stays
				// empty for 484 and 485 article numbers. Other types get Flanged and Threaded
				// according to the HASFLANGE and HASTHREAD flags.
				if (valveType.HASCS)
				{
					if (!IsWellKnownCSWithoutInlet(valve.ArticleNumber))
					{
						valve.PossibleInletConnections.Add(ValveConnection.CSClamped);
						valve.PossibleInletConnections.Add(ValveConnection.CSFlanged);
						valve.PossibleInletConnections.Add(ValveConnection.CSThreaded);
						valve.PossibleInletConnections.Add(ValveConnection.CSWelded);
					}
				}
				else
				{
					if (valveType.HASFLANGE)
						valve.PossibleInletConnections.Add(ValveConnection.Flanged);
					if (valveType.HASTHREAD)
						valve.PossibleInletConnections.Add(ValveConnection.Threaded);
				}
			}
			if (valve.PossibleOutletConnections.Count == 0)
			{
				if (valveType.HASCS)
				{
					valve.PossibleOutletConnections.Add(ValveConnection.CSClamped);
					valve.PossibleOutletConnections.Add(ValveConnection.CSFlanged);
					valve.PossibleOutletConnections.Add(ValveConnection.CSThreaded);
					valve.PossibleOutletConnections.Add(ValveConnection.CSWelded);
				}
				else
				{
					if (valveType.HASFLANGE)
						valve.PossibleOutletConnections.Add(ValveConnection.Flanged);
					if (valveType.HASTHREAD)
						valve.PossibleOutletConnections.Add(ValveConnection.Threaded);
				}
			}

			// For inlet and outlet separately, the default prefers any clean-service option, then
			// threaded, then flanged; flanged defaults also take the body id. If a list has none
			// of these, that connection stays null.
			if (valve.PossibleInletConnections.Count > 0 || valve.PossibleOutletConnections.Count > 0)
			{
				if (valve.PossibleInletConnections.Contains(ValveConnection.CSClamped) ||
				    valve.PossibleInletConnections.Contains(ValveConnection.CSFlanged) ||
				    valve.PossibleInletConnections.Contains(ValveConnection.CSThreaded) ||
				    valve.PossibleInletConnections.Contains(ValveConnection.CSWelded))
				{
					valve.InletConnection = Connections.CleanServiceConnection.GetDefaultConnection(
						valve.ArticleNumber,
						ConnectionInletOutletType.Inlet,
						valveRow.DNInlet);
				}
				else if (valve.PossibleInletConnections.Contains(ValveConnection.Threaded))
				{
					valve.InletConnection = Connections.ThreadedConnection.GetDefaultConnection(
						valve.ArticleNumber,
						ConnectionInletOutletType.Inlet,
						valveRow.DNInlet);
				}
				else if (valve.PossibleInletConnections.Contains(ValveConnection.Flanged))
				{
					valve.InletConnection = Connections.FlangedConnection.GetDefaultConnection(
						valve.ArticleNumber,
						ConnectionInletOutletType.Inlet,
						valve.Body.Id,
						valveRow.DNInlet);
				}

				if (valve.PossibleOutletConnections.Contains(ValveConnection.CSClamped) ||
				    valve.PossibleOutletConnections.Contains(ValveConnection.CSFlanged) ||
				    valve.PossibleOutletConnections.Contains(ValveConnection.CSThreaded) ||
				    valve.PossibleOutletConnections.Contains(ValveConnection.CSWelded))
				{
					valve.OutletConnection = Connections.CleanServiceConnection.GetDefaultConnection(
						valve.ArticleNumber,
						ConnectionInletOutletType.Outlet,
						valveRow.DNOutlet);
				}
				else if (valve.PossibleOutletConnections.Contains(ValveConnection.Threaded))
				{
					valve.OutletConnection = Connections.ThreadedConnection.GetDefaultConnection(
						valve.ArticleNumber,
						ConnectionInletOutletType.Outlet,
						valveRow.DNOutlet);
				}
				else if (valve.PossibleOutletConnections.Contains(ValveConnection.Flanged))
				{
					valve.OutletConnection = Connections.FlangedConnection.GetDefaultConnection(
						valve.ArticleNumber,
						ConnectionInletOutletType.Outlet,
						valve.Body.Id,
						valveRow.DNOutlet);
				}
			}

			// Rejects a valve that has no outlet option, or no inlet option when the connection
			// types for its valve type do not include CleanServiceAny. The exception is thrown
			// after parts and connections have already been attached to the new valve.
			if (valve.PossibleOutletConnections.Count == 0 || (valve.PossibleInletConnections.Count == 0 && !(Pelvirel.Valvestar.Core.DAL.Connections.Connections.GetPossibleValveConnectionsFromValveTypes(valve.TypeId).Contains(ValveConnection.CleanServiceAny))))
			{
				string message = string.Format(
					"Unable to select '{0}' valve. " +
					"There are no required inlet or outlet connections for this valve."
					, valve.ArticleNumber);
				throw new ValveConnectionsIsAbscentException(message);
			}

			valve.ASMENBGS = valveRow.ASMENBGS;
			valve.ASMENBL = valveRow.ASMENBL;
			valve.TUVLISTNO = valveRow.TUVLISTNO;

			// The first assignment of each item through the setter also subscribes ItemChanged.
			valve.SBMIN = new ItemWithoutUnit(valveRow.SBMIN);
			valve.SBMAX = new ItemWithoutUnit(valveRow.SBMAX);

			valve.Lift = Lift.Create(valveRow);
			valve.Approvals = Approvals.Create(valveRow);
			valve.Orifice = Orifice.Create(valveRow, sizing);

			// Missing catalogue lengths and weights become NaN in mm or kg rather than null, so
			// later code can test IsNaN instead of null.
			valve.A = new Length(valveRow.IsANull() ? double.NaN : valveRow.A, LengthUnit.mm);
			valve.B = new Length(valveRow.IsBNull() ? double.NaN : valveRow.B, LengthUnit.mm);
			valve.H = new Length(valveRow.IsHNull() ? double.NaN : valveRow.H, LengthUnit.mm);
			valve.Hsb = new Length(valveRow.IsHSBNull() ? double.NaN : valveRow.HSB, LengthUnit.mm);
			valve.Weight = new Mass(valveRow.IsWEIGHTNull() ? double.NaN : valveRow.WEIGHT, MassUnit.kg);
			valve.WeightSb = new Mass(valveRow.IsWEIGHT_SBNull() ? double.NaN : valveRow.WEIGHT_SB, MassUnit.kg);

			// This has to come after the connections and base lengths, because CreateDimensions
			// passes the chosen connections to Dimensions.Create and needs ParentSizing for units.
			CreateDimensions(valve, valveRow);

			// The result is a blank object of the same concrete type as the sizing's own result.
			valve.CalculationResult = GetCalculationResult(sizing);
			valve.Coefficients.Recalculate();
			// Empty nullable columns count as false.
			valve.IsASME = !valveRow.IsIsASMENull() && valveRow.IsASME;
			valve.IsVdTUV = !valveRow.IsIsVdTUVNull() && valveRow.IsVdTUV;
			valve._optionGroup = valveRow.OPTIONGROUP;
			valve._productID = valveRow.ProductID;

			sizing.ResetUnitsRecursive(valve, sizing.UnitsInfo);
			sizing.SetNumberFormatRecursive(valve, sizing.UnitsInfo);

			// Inspection and material-certificate codes selected in the current profile are
			// preselected on the new valve's components. A missing profile, missing components or
			// null code arrays skip this step.
			Pelvirel.Valvestar.Core.Profiles.Profile ps = Pelvirel.Valvestar.Core.Profiles.Profile.CurrentProfile;
			if (ps != null && valve._components != null)
			{
				string[] inspections = ps.GetSelectedInspections();
				if (inspections != null)
				{
					foreach (string code in inspections)
					{
						valve._components.PreselectOptionCode(code, Components.OptionCodeType.Inspection);
					}
				}
				string[] mctms = ps.GetSelectedMaterialCertificates();
				if (mctms != null)
				{
					foreach (string code in mctms)
					{
						valve._components.PreselectOptionCode(code, Components.OptionCodeType.MaterialCertificate);
					}
				}
			}

			return valve;
		}

		/// <summary>
		/// D and E are read from the first dimensions row only for POSV types. They stay 0 for
		/// other types or when there is no such row. The sizing's units are then applied, so
		/// ParentSizing must be set.
		/// </summary>
		private static void CreateDimensions(Valve valve, ValveDataSet.ValveRow valveRow)
		{
			double D = 0;
			double E = 0;
			if (valve.IsPosv())
			{
				ValveDataSet.DimensionsRow[] ds = valveRow.GetDimensionsRows();
				if (ds.Length > 0)
				{
					D = ds[0].D;
					E = ds[0].E;
				}
			}
			valve.Dimensions =
				Valves.Dimensions.Create(
					valveRow.D0,
					valveRow.IsANull() ? double.NaN : valveRow.A,
					valveRow.IsBNull() ? double.NaN : valveRow.B,
					D,
					E,
					valveRow.IsHNull() ? double.NaN : valveRow.H,
					valveRow.IsWEIGHTNull() ? double.NaN : valveRow.WEIGHT,
					valveRow.Connection,
					valve.InletConnection,
					valve.OutletConnection);
			// Every length, including DN, A, B, C, D, E, S1, S2 and H, uses the sizing's Diameter
			// unit; A0 uses the Area unit and Weight the Mass unit.
			valve.Dimensions.D0.SelectedUnit = valve.ParentSizing.UnitsInfo[typeof(Diameter)].Unit;
			valve.Dimensions.DNInlet.SelectedUnit = valve.ParentSizing.UnitsInfo[typeof(Diameter)].Unit;
			valve.Dimensions.DNOutlet.SelectedUnit = valve.ParentSizing.UnitsInfo[typeof(Diameter)].Unit;
			valve.Dimensions.A0.SelectedUnit = valve.ParentSizing.UnitsInfo[typeof(Area)].Unit;
			valve.Dimensions.A.SelectedUnit = valve.ParentSizing.UnitsInfo[typeof(Diameter)].Unit;
			valve.Dimensions.B.SelectedUnit = valve.ParentSizing.UnitsInfo[typeof(Diameter)].Unit;
			valve.Dimensions.C.SelectedUnit = valve.ParentSizing.UnitsInfo[typeof(Diameter)].Unit;
			valve.Dimensions.D.SelectedUnit = valve.ParentSizing.UnitsInfo[typeof(Diameter)].Unit;
			valve.Dimensions.E.SelectedUnit = valve.ParentSizing.UnitsInfo[typeof(Diameter)].Unit;
			valve.Dimensions.S1.SelectedUnit = valve.ParentSizing.UnitsInfo[typeof(Diameter)].Unit;
			valve.Dimensions.S2.SelectedUnit = valve.ParentSizing.UnitsInfo[typeof(Diameter)].Unit;
			valve.Dimensions.H.SelectedUnit = valve.ParentSizing.UnitsInfo[typeof(Diameter)].Unit;
			valve.Dimensions.Weight.SelectedUnit = valve.ParentSizing.UnitsInfo[typeof(Mass)].Unit;
		}

		/// <summary>
		/// Builds a valve for the given sizing from an existing valve instead of a row, following
		/// the same steps as the row-based Create. The connection options are the table lists plus
		/// the root valve's lists, with no fallback to the valve type. DN values are rounded to int
		/// for the default connection lookup.
		/// </summary>
		public static Valve Create(Valve rootValve, Sizing sizing)
		{
			Valve valve = new Valve();
			valve.ParentSizing = sizing;

			valve.ArticleNumber = rootValve.ArticleNumber;
			valve.ArticleNumberCustomized = "";
			valve.QuantityOfValves = 1;
			valve.TypeId = rootValve.TypeId;
			valve.Manufacturer = "PELVIREL GmbH & Co. KG";
			valve.Description = rootValve.Description;
			valve.LiftingDevice = LiftingDevice.Create(rootValve.LiftingDevice);
			valve.Body = Valves.Body.Create(rootValve.Body);
			valve.Bonnet = Valves.Bonnet.Create(rootValve.Bonnet);
			valve.LiftCharacteristicLiquidAPI = LiftCharacteristic.Create(rootValve.LiftCharacteristicLiquidAPI);
			valve.LiftCharacteristicGasAPI = LiftCharacteristic.Create(rootValve.LiftCharacteristicGasAPI);
			valve.Coefficients = Valves.Coefficients.Create(rootValve.Coefficients);
			valve.Coefficients.ParentValve = valve;
			valve.DNInlet = rootValve.DNInlet;
			valve.DNOutlet = rootValve.DNOutlet;
			valve.LiftCharacteristicLiquidAD2000A2 = LiftCharacteristic.Create(rootValve.LiftCharacteristicLiquidAD2000A2);
			valve.LiftCharacteristicGasAD2000A2 = LiftCharacteristic.Create(rootValve.LiftCharacteristicGasAD2000A2);
			valve.Components = Valves.Components.Create(valve);
			valve.Components.CurrentSetPressureInBarA = sizing.ServiceCondition.SetPressure[PressureUnit.bar_a];
			// Инициализация доступных портов входа/выхода
			valve.PossibleInletConnections = Pelvirel.Valvestar.Core.DAL.Connections.Connections.GetPossibleInletConnections(valve.ArticleNumber);
			valve.PossibleOutletConnections = Pelvirel.Valvestar.Core.DAL.Connections.Connections.GetPossibleOutletConnections(valve.ArticleNumber);
			// AddRange can repeat entries that the tables already supplied. Here the lists are
			// used only for counts and Contains checks, so repeated entries do not change which
			// default is picked.
			valve.PossibleInletConnections.AddRange(rootValve.PossibleInletConnections);
			valve.PossibleOutletConnections.AddRange(rootValve.PossibleOutletConnections);

			if (valve.PossibleInletConnections.Count > 0 || valve.PossibleOutletConnections.Count > 0)
			{
				if (valve.PossibleInletConnections.Contains(ValveConnection.CSClamped) ||
				    valve.PossibleInletConnections.Contains(ValveConnection.CSFlanged) ||
				    valve.PossibleInletConnections.Contains(ValveConnection.CSThreaded) ||
				    valve.PossibleInletConnections.Contains(ValveConnection.CSWelded))
				{
					valve.InletConnection = Connections.CleanServiceConnection.GetDefaultConnection(
						valve.ArticleNumber,
						ConnectionInletOutletType.Inlet,
						Convert.ToInt32(rootValve.DNInlet));
				}
				else if (valve.PossibleInletConnections.Contains(ValveConnection.Threaded))
				{
					valve.InletConnection = Connections.ThreadedConnection.GetDefaultConnection(
						valve.ArticleNumber,
						ConnectionInletOutletType.Inlet,
						Convert.ToInt32(rootValve.DNInlet));
				}
				else if (valve.PossibleInletConnections.Contains(ValveConnection.Flanged))
				{
					valve.InletConnection = Connections.FlangedConnection.GetDefaultConnection(
						valve.ArticleNumber,
						ConnectionInletOutletType.Inlet,
						valve.Body.Id,
						Convert.ToInt32(rootValve.DNInlet));
				}

				if (valve.PossibleOutletConnections.Contains(ValveConnection.CSClamped) ||
				    valve.PossibleOutletConnections.Contains(ValveConnection.CSFlanged) ||
				    valve.PossibleOutletConnections.Contains(ValveConnection.CSThreaded) ||
				    valve.PossibleOutletConnections.Contains(ValveConnection.CSWelded))
				{
					valve.OutletConnection = Connections.CleanServiceConnection.GetDefaultConnection(
						valve.ArticleNumber,
						ConnectionInletOutletType.Outlet,
						Convert.ToInt32(rootValve.DNOutlet));
				}
				else if (valve.PossibleOutletConnections.Contains(ValveConnection.Threaded))
				{
					valve.OutletConnection = Connections.ThreadedConnection.GetDefaultConnection(
						valve.ArticleNumber,
						ConnectionInletOutletType.Outlet,
						Convert.ToInt32(rootValve.DNOutlet));
				}
				else if (valve.PossibleOutletConnections.Contains(ValveConnection.Flanged))
				{
					valve.OutletConnection = Connections.FlangedConnection.GetDefaultConnection(
						valve.ArticleNumber,
						ConnectionInletOutletType.Outlet,
						valve.Body.Id,
						Convert.ToInt32(rootValve.DNOutlet));
				}

			}

			if (valve.PossibleOutletConnections.Count == 0 || (valve.PossibleInletConnections.Count == 0 && !(Pelvirel.Valvestar.Core.DAL.Connections.Connections.GetPossibleValveConnectionsFromValveTypes(valve.TypeId).Contains(ValveConnection.CleanServiceAny))))
			{
				string message = string.Format(
					"Unable to select '{0}' valve. " +
					"There are no required inlet or outlet connections for this valve."
					, valve.ArticleNumber);
				throw new ValveConnectionsIsAbscentException(message);
			}

			valve.ASMENBGS = rootValve.ASMENBGS;
			valve.ASMENBL = rootValve.ASMENBL;
			valve.TUVLISTNO = rootValve.TUVLISTNO;

			// The bounds are read in the unitless free unit. The root valve's SBMIN and SBMAX must
			// be set.
			valve.SBMIN = new ItemWithoutUnit(rootValve.SBMIN[ItemWithoutUnitUnit.free]);
			valve.SBMAX = new ItemWithoutUnit(rootValve.SBMAX[ItemWithoutUnitUnit.free]);

			valve.Lift = Lift.Create(rootValve.Lift);
			valve.Approvals = Approvals.Create(rootValve.Approvals);
			valve.Orifice = Orifice.Create(rootValve.Orifice);

			// The root valve's A, B, H and Weight must not be null, while a null Hsb or WeightSb
			// becomes NaN.
			valve.A = new Length(rootValve.A[LengthUnit.mm], LengthUnit.mm);

			valve.B = new Length(rootValve.B[LengthUnit.mm], LengthUnit.mm);
			valve.H = new Length(rootValve.H[LengthUnit.mm], LengthUnit.mm);
			valve.Hsb = new Length(rootValve.Hsb == null ? double.NaN : rootValve.Hsb[LengthUnit.mm], LengthUnit.mm);

			valve.Weight = new Mass(rootValve.Weight[MassUnit.kg], MassUnit.kg);
			valve.WeightSb = new Mass(rootValve.WeightSb == null ? double.NaN : rootValve.WeightSb[MassUnit.kg], MassUnit.kg);

			// Dimensions come from the root valve's Dimensions through Dimensions.Create, and the
			// sizing's units are then applied in the same way as in CreateDimensions.
			valve.Dimensions = Dimensions.Create(rootValve.Dimensions);
			valve.Dimensions.D0.SelectedUnit = valve.ParentSizing.UnitsInfo[typeof(Diameter)].Unit;
			valve.Dimensions.DNInlet.SelectedUnit = valve.ParentSizing.UnitsInfo[typeof(Diameter)].Unit;
			valve.Dimensions.DNOutlet.SelectedUnit = valve.ParentSizing.UnitsInfo[typeof(Diameter)].Unit;
			valve.Dimensions.A0.SelectedUnit = valve.ParentSizing.UnitsInfo[typeof(Area)].Unit;
			valve.Dimensions.A.SelectedUnit = valve.ParentSizing.UnitsInfo[typeof(Diameter)].Unit;
			valve.Dimensions.B.SelectedUnit = valve.ParentSizing.UnitsInfo[typeof(Diameter)].Unit;
			valve.Dimensions.C.SelectedUnit = valve.ParentSizing.UnitsInfo[typeof(Diameter)].Unit;
			valve.Dimensions.D.SelectedUnit = valve.ParentSizing.UnitsInfo[typeof(Diameter)].Unit;
			valve.Dimensions.E.SelectedUnit = valve.ParentSizing.UnitsInfo[typeof(Diameter)].Unit;
			valve.Dimensions.S1.SelectedUnit = valve.ParentSizing.UnitsInfo[typeof(Diameter)].Unit;
			valve.Dimensions.S2.SelectedUnit = valve.ParentSizing.UnitsInfo[typeof(Diameter)].Unit;
			valve.Dimensions.H.SelectedUnit = valve.ParentSizing.UnitsInfo[typeof(Diameter)].Unit;
			valve.Dimensions.Weight.SelectedUnit = valve.ParentSizing.UnitsInfo[typeof(Mass)].Unit;

			valve.CalculationResult = GetCalculationResult(sizing);
			valve.Coefficients.Recalculate();
			valve.IsASME = rootValve.IsASME;
			valve.IsVdTUV = rootValve.IsVdTUV;
			valve._optionGroup = rootValve._optionGroup;
			valve._productID = rootValve._productID;

			sizing.ResetUnitsRecursive(valve, sizing.UnitsInfo);
			sizing.SetNumberFormatRecursive(valve, sizing.UnitsInfo);

			Pelvirel.Valvestar.Core.Profiles.Profile ps = Pelvirel.Valvestar.Core.Profiles.Profile.CurrentProfile;
			if (ps != null && valve._components != null)
			{
				string[] inspections = ps.GetSelectedInspections();
				if (inspections != null)
				{
					foreach (string code in inspections)
					{
						valve._components.PreselectOptionCode(code, Components.OptionCodeType.Inspection);
					}
				}
				string[] mctms = ps.GetSelectedMaterialCertificates();
				if (mctms != null)
				{
					foreach (string code in mctms)
					{
						valve._components.PreselectOptionCode(code, Components.OptionCodeType.MaterialCertificate);
					}
				}
			}

			return valve;
		}

		/// <summary>
		/// Создает объект результата расчета на основе типа результата основного расчёта.
		/// </summary>
		/// <param name="sizing">Sizing</param>
		/// <returns>Результат расчёта</returns>
		public static CalculationResult GetCalculationResult(Sizing sizing)
		{
            // Creates an instance of the runtime type of the sizing's result through reflection.
            // That type therefore needs a public parameterless constructor.
            return (CalculationResult)Activator.CreateInstance(sizing.CalculationResult.GetType());
		}

		#region Overrides

		public override string ToString()
		{
			// Returns the article number, which may be null.
			return this.ArticleNumber;
		}

		#endregion Overrides

		#region Валидация

		private static bool PolynomCoefficientsIsNan(ValveData valve, bool is_liquid)
		{
			// Returns true when no data is given or when all three polynomial coefficients for the
			// chosen phase are zero or negative. A single positive coefficient counts as
			// available, for example hd0l values of 0, 0.5 and 0 give false.
			if (valve == null) return true;
			if (is_liquid)
			{
				return ((valve.hd0l_a <= 0) && (valve.hd0l_b <= 0) && (valve.hd0l_c <= 0));
			}
			else
			{
				return ((valve.hd0gs_a <= 0)
					&& (valve.hd0gs_b <= 0)
					&& (valve.hd0gs_c <= 0));
			}
		}

		protected override void OnUpdateState()
		{
			// The state items are cleared first, so items from an earlier run do not remain.
			// Without a sizing no checks run.
			ClearState();
			if (null == this.ParentSizing)
				return;

			// Checks run in this order: discontinued article numbers, approval ranges (API or
			// non-API), POSV set pressure sync, flanges, lift restriction, liquid discharge area,
			// discharge coefficient, viscosity, temperature against the bonnet, superimposed back
			// pressure, and POSV steam temperature.
			this.UpdateStateForDiscontinuedValves();
			this.UpdateStateForPosvR71();
			this.UpdateStateForSelectedOptions();

			Temperature t = this.ParentSizing.ServiceCondition.Temperature;

			// В зависимости от API или FREE - разные проверки
			if (this.ParentSizing.IsAPI)
			{
				this.UpdateStateForApi();
			}
			else
			{
				this.UpdateStateForNonApi();
			}
			if (this.IsPosv())
			{
				// POSV valves get the current set pressure in bar absolute pushed into Components
				// each time the state is updated.
				this.Components.CurrentSetPressureInBarA = this.ParentSizing.ServiceCondition.SetPressure[PressureUnit.bar_a];
			}

			// The inlet flange is checked against the set pressure. Missing temperature limits
			// give an Absence item; otherwise the flange is tested with IsValid at the set
			// pressure and temperature.
			if (null != this.InletConnection && this.InletConnection.ConnectionType == ValveConnection.Flanged)
			{
				FlangedConnection cn = (FlangedConnection)this.InletConnection;
				if (cn.MinTemperature.IsNaN || cn.MaxTemperature.IsNaN)
				{
					AbsenceValveDataPressureInletStateItem item = new AbsenceValveDataPressureInletStateItem(this, string.Empty);
					this.AddStateItem(item);
				}
				else if (!cn.IsValid(this.ParentSizing.ServiceCondition.SetPressure, this.ParentSizing.ServiceCondition.Temperature))
				{
					IncorrectInletFlangeStateItem item = new IncorrectInletFlangeStateItem(this);
					this.AddStateItem(item);
				}
				// This test runs independently of the two above, so one flange can report both
				// missing temperature limits and an unknown maximum pressure.
				if (cn.GetMaxPressure(this.ParentSizing.ServiceCondition.Temperature).IsNaN)
				{
					IncorrectMaximumInletPressureStateItem item = new IncorrectMaximumInletPressureStateItem(this);
					this.AddStateItem(item);
				}
			}
			// The outlet flange goes through the same three checks, but it is validated against
			// the back pressure instead of the set pressure.
			if (null != this.OutletConnection && this.OutletConnection.ConnectionType == ValveConnection.Flanged)
			{
				FlangedConnection cn = (FlangedConnection)this.OutletConnection;
				if (cn.MinTemperature.IsNaN || cn.MaxTemperature.IsNaN)
				{
					AbsenceValveDataPressureOutletStateItem item = new AbsenceValveDataPressureOutletStateItem(this, string.Empty);
					this.AddStateItem(item);
				}
				else if (!((FlangedConnection)this.OutletConnection).IsValid(this.ParentSizing.ServiceCondition.BackPressure, this.ParentSizing.ServiceCondition.Temperature))
				{
					IncorrectOutletFlangeStateItem item = new IncorrectOutletFlangeStateItem(this);
					this.AddStateItem(item);
				}
				if (cn.GetMaxPressure(this.ParentSizing.ServiceCondition.Temperature).IsNaN)
				{
					IncorrectMaximumOutletPressureStateItem item = new IncorrectMaximumOutletPressureStateItem(this);
					this.AddStateItem(item);
				}
			}

			// The lift check applies only to AD2000A2 and ENISO4126, and only when ValveData
			// exists, polynomial coefficients are present, and a lift value with a LiftSource
			// other than None is set.
			if (this.ParentSizing.Standard == Standard.AD2000A2 || this.ParentSizing.Standard == Standard.ENISO4126)
			{
				ValveData valveData = this.GetData();
				if (valveData != null)
				{

					bool isLiq = (MediumType.Liquid == this.ParentSizing.MediumType);
					// Проверяем есть ли коэффициенты для построения полиномов
					if (!PolynomCoefficientsIsNan(valveData, isLiq))
					{
						if (null != this.Lift && null != this.Lift.LiftValue && LiftSource.None != this.Lift.LiftSource)
						{
							double MinAD = ValveCalc.GetMinLift(valveData, isLiq, false, this.ParentSizing.Standard);
							if (double.IsNaN(MinAD))
							{
								MinAD = 1.0f;
							}
							Diameter MinD = new Diameter(1, LengthUnit.mm);

							// A lift under 1 mm is reported with the 1 mm templates and MinD as
							// the limit. Otherwise a lift below 30 % of the default lift is
							// reported. For example, with a default lift of 10 mm, 2.5 mm is under
							// 3 mm and reported, while 3.5 mm is accepted.
							if (this.Lift.LiftValue < MinD)
							{
								string tmpl = VsStrings.LiftRestrIncorrect1mmAD200A2Template;
								if (this.ParentSizing.Standard == Standard.ENISO4126)
									tmpl = VsStrings.LiftRestrIncorrect1mmISO4126Template;

								IncorrectLiftRestrictionStateItem item = new IncorrectLiftRestrictionStateItem(this, tmpl, this.Lift.LiftValue, MinD);
								this.AddStateItem(item);
							}
							else
							{
								if (this.Lift.LiftValue["mm"] < this.Lift.Default["mm"] * 0.3)
								{
									string tmpl = VsStrings.LiftRestrIncorrectAD200A2Template;
									if (this.ParentSizing.Standard == Standard.ENISO4126)
										tmpl = VsStrings.LiftRestrIncorrectISO4126Template;

									IncorrectLiftRestrictionStateItem item = new IncorrectLiftRestrictionStateItem(this, tmpl, this.Lift.LiftValue, this.Lift.Default);
									this.AddStateItem(item);
								}
							}
						}
					}
				}
			}

			// Runs for every standard, but returns at once unless the medium is a liquid.
			this.UpdateStateForLiquidDischargeAreaCalculation();

			// A liquid compares K_DR_DG against Max_K_DR_DG_Liquid. Any medium type sharing a flag
			// with Utils.SteamMediumType uses the gas/steam constant. A value below the chosen
			// constant is reported, and other medium types are not checked.
			if (MediumType.Liquid == this.ParentSizing.MediumType)
			{
				if (this.Coefficients.K_DR_DG[ItemWithoutUnitUnit.free] < Coefficients.Max_K_DR_DG_Liquid)
				{
					IncorrectCoefficientOfDischargeStateItem item = new IncorrectCoefficientOfDischargeStateItem(this);
					this.AddStateItem(item);
				}
			}
			else if ((Utils.SteamMediumType & this.ParentSizing.MediumType) != 0)
			{
				if (this.Coefficients.K_DR_DG[ItemWithoutUnitUnit.free] < Coefficients.Max_K_DR_DG_GasSteam)
				{
					IncorrectCoefficientOfDischargeStateItem item = new IncorrectCoefficientOfDischargeStateItem(this);
					this.AddStateItem(item);
				}
			}

			#region Validate Viscosivity

			ServiceCondition sc = this.ParentSizing.ServiceCondition;
			// Runs only for liquids when D0 is known. The ISO 4126 and AD 2000 tests take D0 in mm
			// with their coefficient, while the ASME VIII and API 520 tests take D0 in inches and
			// whether bellows are fitted. Only an out-of-range result that exceeds the maximum
			// becomes a state item.
			if (null != sc && MediumType.Liquid == this.ParentSizing.MediumType && null != this.Dimensions && !this.Dimensions.D0.IsNaN)
			{
				bool isOutOfRange = false;
				bool isMoreThanMaxValue = false;
				double maxViscosity = double.NaN;
				if (sc is ServiceConditionLiquidISO4126)
				{
					isOutOfRange = ((ServiceConditionLiquidISO4126)sc).TestViscosityOutOfRange(this.Dimensions.D0["mm"], this.Coefficients.K_DR_F, out isMoreThanMaxValue, out maxViscosity);
				}
				else if (sc is ServiceConditionLiquidAD2000A2)
				{
					isOutOfRange = ((ServiceConditionLiquidAD2000A2)sc).TestViscosityOutOfRange(this.Dimensions.D0["mm"], this.Coefficients.ALPHA_F, out isMoreThanMaxValue, out maxViscosity);
				}
				else if (sc is ServiceConditionLiquidASMEVIII)
				{
					isOutOfRange = ((ServiceConditionLiquidASMEVIII)sc).TestViscosityOutOfRange(this.Dimensions.D0["inch"], this.Coefficients.K_F, out isMoreThanMaxValue, out maxViscosity, this.Components.HasSteelBellows);
				}
				else if (sc is ServiceConditionLiquidAPI520)
				{
					isOutOfRange = ((ServiceConditionLiquidAPI520)sc).TestViscosityOutOfRange(this.Dimensions.D0["inch"], this.Coefficients.K_F, out isMoreThanMaxValue, out maxViscosity, this.Components.HasSteelBellows);
				}
				if (isOutOfRange)
				{
					if (isMoreThanMaxValue)
					{
						IncorrectViscosityForValveStateItem item = new IncorrectViscosityForValveStateItem(this);
						item.Message = Utils.GetResourceString("ViscosityTooHigh");
						this.AddStateItem(item);
					}
				}
			}
			#endregion

			// hasSB is false when Components is missing. For example, 400 °C without bellows
			// passes with an open bonnet but is reported with a closed one. Bonnet must be set for
			// this check.
			Boolean hasSB = (this.Components != null && this.Components.HasSteelBellows);


			// VALVEWEB-339 AD CDTP Bonnet closed 350 / open 427
			// Except with sb
			if (this.Bonnet.IsOpen)
			{
				if (t["C"] > 427 && !hasSB)
				{
					CdtpTemperatureOutStateItem si = new CdtpTemperatureOutStateItem(this);
					si.Message = Utils.GetResourceString("CdtpTemperatureOutOpenBonnet");
					this.AddStateItem(si);
				}
			}
			else
			{
				if (t["C"] > 350 && !hasSB)
				{
					CdtpTemperatureOutStateItem si = new CdtpTemperatureOutStateItem(this);
					si.Message = Utils.GetResourceString("CdtpTemperatureOutClosedBonnet");
					this.AddStateItem(si);
				}
			}

		    // The length guard keeps the prefix tests below from running on short article numbers.
		    // For article numbers starting with 48 or 444, any constant back pressure that
		    // Utils.IsZero does not treat as zero is reported.
		    if (this._articleNumber.Length > 3)
		    {
		        if (this._articleNumber.StartsWith("48") || this._articleNumber.StartsWith("444"))
		        {
		            if (null != sc)
		            {
		                if (!Utils.IsZero(sc.BackPressureConstant["bar_g"]))
		                {
		                    // The value is read in bar g for the zero test but shown in the
		                    // message in the user's selected unit, formatted with "G".
		                    double bpConst = sc.BackPressureConstant[sc.BackPressureConstant.SelectedUnit];
		                    SuperimposedBackpressureIsNotAllowedCDTPStateItem si =
		                        new SuperimposedBackpressureIsNotAllowedCDTPStateItem(this);
		                    si.Message = Utils.GetResourceString("SuperimposedBackpressureIsNotAllowed") +
		                                 " (Paf = " + bpConst.ToString("G") + " [" + sc.BackPressureConstant.LocalizedUnit() + "])";
		                    this.AddStateItem(si);
		                }
		            }
		        }
		    }
			// The POSV steam check runs last and adds its own item independently of the earlier
			// checks.
			this.UpdateStateForPosvSteam();
        }

		/// <summary>
		/// Reports POSV valves on steam-type media whose service temperature is above the 150 °C
		/// limit. The message starts with the temperature in its selected unit, formatted with the
		/// sizing's temperature format and followed by the localized unit, and then adds the error
		/// text.
		/// </summary>
		private void UpdateStateForPosvSteam()
		{
			if (!this.IsPosv())
			{
				return;
			}

			// Steam is detected as a flag overlap with Utils.SteamMediumType, the same test the
			// coefficient check uses.
			if ((Utils.SteamMediumType & this.ParentSizing.MediumType) == 0)
			{
				return;
			}

			Temperature t = this.ParentSizing.ServiceCondition.Temperature;
			if (t <= _maxPosvSteamTemperature)
			{
				return;
			}
			IncorrectTemperatureRangeStateItem item = new IncorrectTemperatureRangeStateItem(this);
			string currentUnit = t.SelectedUnit;
			string format = this.ParentSizing.UnitsInfo.Temperature.Format;
			string resultStr = t[currentUnit].ToString(format) + t.LocalizedSelectedUnit;
			item.Message = resultStr + " " + Utils.GetResourceString("TemperatureAboveError");
			this.AddStateItem(item);
		}

		private void UpdateStateForSelectedOptions()
		{
		}

		private void UpdateStateForPosvR71()
		{
		}

		private void UpdateStateForDiscontinuedValves()
		{
			// Looks up the first four characters of the article number in the list 4271*4291. The
			// article number needs at least four characters, otherwise Substring throws.
			if (!("4271*4291").Contains(_articleNumber.Substring(0, 4)))
			{
				return;
			}
			WarningValveIsDiscontinuedStateItem item = new WarningValveIsDiscontinuedStateItem(this);
			this.AddStateItem(item);
		}

		/// <summary>
		/// Asks the calculation routine of the active standard whether a discharge area can be
		/// calculated for the current liquid, and adds an item when it cannot. A missing density or
		/// viscosity is passed as NaN. The medium must be a Liquid for the cast to work.
		/// </summary>
		private void UpdateStateForLiquidDischargeAreaCalculation()
		{
			if (MediumType.Liquid != this.ParentSizing.MediumType)
			{
				return;
			}
			Liquid medium = (Liquid)this.ParentSizing.Medium;
			ServiceCondition sc = this.ParentSizing.ServiceCondition;
			bool isSuccess;
			// AD2000A2 and ENISO4126 take absolute pressures in bar, kg/h, kg/m3 and Pa·s, each
			// with its own liquid coefficient.
			switch (ParentSizing.Standard)
			{
				case Standard.AD2000A2:
					isSuccess = AD2000A2Calc.IsDischargeAreaCalcAvailable(
						sc.Pressure[PressureUnit.bar_a],
						sc.BackPressure[PressureUnit.bar_a],
						sc.RequiredMassFlow[MassFlowUnit.kg_h],
						medium.Density1 == null ? double.NaN : medium.Density1[DensityUnit.kg_m3],
						medium.Viscosity == null ? double.NaN : medium.Viscosity[ViscosityUnit.Pas],
						this.Coefficients.ALPHA_F);
					break;
				case Standard.API520:
					// API520 and ASMEVIII both use the ASMEVIII availability test in US units:
					// gauge psi, US gallons per minute, specific gravity from GetG, centipoise,
					// K_F, a GetKw value that depends on bellows, and the Kc of the matching
					// service condition type, to which sc is cast.
					isSuccess = ASMEVIIICalc.IsDischargeAreaCalcAvailable(
						sc.Pressure[PressureUnit.psi_g],
						sc.BackPressure[PressureUnit.psi_g],
						sc.RequiredVolumeFlow[VolumeFlowUnit.gal_US_min],
						medium.Density1 == null ? double.NaN : Pelvirel.Valvestar.Calculations.ASMEVIII.GetG(medium.Density1),
						medium.Viscosity == null ? double.NaN : medium.Viscosity[ViscosityUnit.cP],
						this.Coefficients.K_F[ItemWithoutUnitUnit.free],
						Pelvirel.Valvestar.Calculations.ASMEVIII.GetKw(sc.Pressure, sc.BackPressure, this.Components.HasSteelBellows),
						((ServiceConditionAPI520)sc).Kc[ItemWithoutUnitUnit.free]);

					break;
				case Standard.ASMEVIII:
					isSuccess = ASMEVIIICalc.IsDischargeAreaCalcAvailable(
						sc.Pressure[PressureUnit.psi_g],
						sc.BackPressure[PressureUnit.psi_g],
						sc.RequiredVolumeFlow[VolumeFlowUnit.gal_US_min],
						medium.Density1 == null ? double.NaN : Pelvirel.Valvestar.Calculations.ASMEVIII.GetG(medium.Density1),
						medium.Viscosity == null ? double.NaN : medium.Viscosity[ViscosityUnit.cP],
						this.Coefficients.K_F[ItemWithoutUnitUnit.free],
						Pelvirel.Valvestar.Calculations.ASMEVIII.GetKw(sc.Pressure, sc.BackPressure, this.Components.HasSteelBellows),
						((ServiceConditionASMEVIII)sc).Kc[ItemWithoutUnitUnit.free]);
					break;
				case Standard.ENISO4126:
					isSuccess = ISO4126Calc.IsDischargeAreaCalcAvailable(
						sc.Pressure[PressureUnit.bar_a],
						sc.BackPressure[PressureUnit.bar_a],
						sc.RequiredMassFlow[MassFlowUnit.kg_h],
						medium.Density1 == null ? double.NaN : medium.Density1[DensityUnit.kg_m3],
						medium.Viscosity == null ? double.NaN : medium.Viscosity[ViscosityUnit.Pas],
						this.Coefficients.K_DR_F[ItemWithoutUnitUnit.free]);
					break;
				// Any other standard counts as calculable, so no item is added.
				default:
					isSuccess = true;
					break;
			}
			if (isSuccess)
			{
				return;
			}
			this.AddStateItem(new UnableToCalcDischargeAreaStateItem(this));
		}

		private void UpdateStateForNonApi()
		{
			// Checks the set pressure and temperature against the TUEV-named approval limits. A
			// pressure below PMINTUEV gives an IncorrectSetPressure item with the limit in its own
			// unit.
			Pressure p = this.ParentSizing.ServiceCondition.SetPressure;
			Temperature t = this.ParentSizing.ServiceCondition.Temperature;
			// Если установленное давление ниже заданного в Approvals.PMINTUEV
			if (!this.Approvals.PMINTUEV.IsNaN && p < this.Approvals.PMINTUEV)
			{
				IncorrectSetPressureStateItem item = new IncorrectSetPressureStateItem(this);
				item.Message = string.Format(Utils.GetResourceString("IncorrectApprovedMinSetPressure"), this.Approvals.PMINTUEV.ToString(this.Approvals.PMINTUEV.SelectedUnit));
				this.AddStateItem(item);
			}
			// Обработка границ
			if (this.Approvals.PMAXTUEVSO.IsNaN)
			{
				// Without PMAXTUEVSO the allowed range is PMINTUEV to PMAXTUEV, and a NaN in
				// either bound is reported as a range item outright. A pressure below PMINTUEV
				// therefore gives both the set-pressure item and a range item.
				if (!this.Approvals.PMAXTUEV.IsNaN && !this.Approvals.PMINTUEV.IsNaN)
				{
					if (p > this.Approvals.PMAXTUEV || p < this.Approvals.PMINTUEV)
					{
						IncorrectPressureRangeStateItem item = new IncorrectPressureRangeStateItem(this);
						this.AddStateItem(item);
					}
				}
				else
				{
					IncorrectPressureRangeStateItem item = new IncorrectPressureRangeStateItem(this);
					this.AddStateItem(item);
				}
			}
			else
			{
				// With PMAXTUEVSO known, the upper bound becomes PMAXTUEVSO. Take PMINTUEV 1,
				// PMAXTUEV 10 and PMAXTUEVSO 16 bar g. Without a special spring, 12 gives
				// NeedSpecialSpring and 18 gives a range item; with a special spring, 12 gives
				// nothing.
				if (!this.Components.HasSpecialSpring)
				{
					if (!this.Approvals.PMAXTUEV.IsNaN && !this.Approvals.PMINTUEV.IsNaN)
					{
						if (p > this.Approvals.PMAXTUEVSO || p < this.Approvals.PMINTUEV)
						{
							IncorrectPressureRangeStateItem item = new IncorrectPressureRangeStateItem(this);
							this.AddStateItem(item);
						}
						else
						{
							// Up to the special-spring maximum, a set pressure above PMAXTUEV
							// asks for the special spring instead of being out of range.
							if (!this.Approvals.PMAXTUEV.IsNaN && p > this.Approvals.PMAXTUEV && !this.Approvals.PMAXTUEVSO.IsNaN && !this.Approvals.PMAXTUEV.IsNaN && this.Approvals.PMAXTUEVSO[PressureUnit.bar_g] > this.Approvals.PMAXTUEV[PressureUnit.bar_g])
							{
								NeedSpecialSpringStateItem item = new NeedSpecialSpringStateItem(this);
								this.AddStateItem(item);
							}
						}
					}
					else
					{
						IncorrectPressureRangeStateItem item = new IncorrectPressureRangeStateItem(this);
						this.AddStateItem(item);
					}
				}
				else
				{
					// When a special spring is fitted, only PMINTUEV and PMAXTUEVSO matter.
					// PMAXTUEV is not consulted, and a NaN in either of these two bounds is
					// reported as a range item.
					if (!this.Approvals.PMAXTUEVSO.IsNaN && !this.Approvals.PMINTUEV.IsNaN)
					{
						if (p > this.Approvals.PMAXTUEVSO || p < this.Approvals.PMINTUEV)
						{
							IncorrectPressureRangeStateItem item = new IncorrectPressureRangeStateItem(this);
							this.AddStateItem(item);
						}
					}
					else
					{
						IncorrectPressureRangeStateItem item = new IncorrectPressureRangeStateItem(this);
						this.AddStateItem(item);
					}
				}
			}
			// Обработка температуры
			if (!this.Approvals.TMAXTUEV.IsNaN)
			{
				// Unknown temperature limits are reported too, with the TemperatureMaxIsUnknown
				// and TemperatureMinIsUnknown messages. A valve without TUEV temperature limits
				// therefore always carries both of these items.
				if (t > this.Approvals.TMAXTUEV)
				{
					IncorrectTemperatureRangeStateItem item = new IncorrectTemperatureRangeStateItem(this);
					item.Message = Utils.GetResourceString("TemperatureAboveError");
					this.AddStateItem(item);
				}
			}
			else
			{
				IncorrectTemperatureRangeStateItem item = new IncorrectTemperatureRangeStateItem(this);
				item.Message = Utils.GetResourceString("TemperatureMaxIsUnknown");
				this.AddStateItem(item);
			}
			if (!this.Approvals.TMINTUEV.IsNaN)
			{
				if (t < this.Approvals.TMINTUEV)
				{
					IncorrectTemperatureRangeStateItem item = new IncorrectTemperatureRangeStateItem(this);
					item.Message = Utils.GetResourceString("TemperatureBelowError");
					this.AddStateItem(item);
				}
			}
			else
			{
				IncorrectTemperatureRangeStateItem item = new IncorrectTemperatureRangeStateItem(this);
				item.Message = Utils.GetResourceString("TemperatureMinIsUnknown");
				this.AddStateItem(item);
			}
		}

		/// <summary>
		/// Same structure as the non-API check, but it uses PMINASME, PMAXASME, TMAXASME and
		/// TMINASME and has no special-spring variant. Unknown limits are again reported as items.
		/// </summary>
		private void UpdateStateForApi()
		{
			Pressure p = this.ParentSizing.ServiceCondition.SetPressure;
			Temperature t = this.ParentSizing.ServiceCondition.Temperature;
			// Если установленное давление ниже заданного в Approvals.PMINASME
			if (!this.Approvals.PMINASME.IsNaN && p < this.Approvals.PMINASME)
			{
				IncorrectSetPressureStateItem item = new IncorrectSetPressureStateItem(this);
				item.Message = string.Format(Utils.GetResourceString("IncorrectApprovedMinSetPressure"), this.Approvals.PMINASME.ToString(this.Approvals.PMINASME.SelectedUnit));
				this.AddStateItem(item);
			}
			// Обработка границ
			if (!this.Approvals.PMAXASME.IsNaN && !this.Approvals.PMINASME.IsNaN)
			{
				if (p > this.Approvals.PMAXASME || p < this.Approvals.PMINASME)
				{
					IncorrectPressureRangeStateItem item = new IncorrectPressureRangeStateItem(this);
					this.AddStateItem(item);
				}
			}
			else
			{
				IncorrectPressureRangeStateItem item = new IncorrectPressureRangeStateItem(this);
				this.AddStateItem(item);
			}
			// Обработка температуры
			if (!this.Approvals.TMAXASME.IsNaN)
			{
				if (t > this.Approvals.TMAXASME)
				{
					IncorrectTemperatureRangeStateItem item = new IncorrectTemperatureRangeStateItem(this);
					item.Message = Utils.GetResourceString("TemperatureAboveError");
					this.AddStateItem(item);
				}
			}
			else
			{
				IncorrectTemperatureRangeStateItem item = new IncorrectTemperatureRangeStateItem(this);
				item.Message = Utils.GetResourceString("TemperatureMaxIsUnknown");
				this.AddStateItem(item);
			}
			if (!this.Approvals.TMINASME.IsNaN)
			{
				if (t < this.Approvals.TMINASME)
				{
					IncorrectTemperatureRangeStateItem item = new IncorrectTemperatureRangeStateItem(this);
					item.Message = Utils.GetResourceString("TemperatureBelowError");
					this.AddStateItem(item);
				}
			}
			else
			{
				IncorrectTemperatureRangeStateItem item = new IncorrectTemperatureRangeStateItem(this);
				item.Message = Utils.GetResourceString("TemperatureMinIsUnknown");
				this.AddStateItem(item);
			}

			// Under ASMEVIII, a stainless-steel body below -20 °F gives a warning. For example,
			// -30 °C is -22 °F and triggers it.
			if (this.ParentSizing.Standard == Standard.ASMEVIII
				&& this.Body.IsStainlessSteel()
				&& this.ParentSizing.ServiceCondition.Temperature[TemperatureUnit.F] < -20)
			{
				this.AddStateItem(new WarningASMEVIIIStainlessSteelTemperatureStateItem(this));
			}
		}

		#endregion Валидация

		/// <summary>
		/// Событие "Запись или восстановление полей и свойств после десериализации"
		/// </summary>
		/// <param name="context">Устарел</param>
		[System.Runtime.Serialization.OnDeserialized]
		internal void OnDeserializedMethod(StreamingContext context)
		{
			// Deserialization fills fields without running the SBMIN and SBMAX setters, so
			// ItemChanged is attached here. Both items must be present, or this throws.
			this._SBMIN.Changed += ItemChanged;
			this._SBMAX.Changed += ItemChanged;
		}

		internal ValveData GetData()
		{
			// Builds the input snapshot for the calculation routines. Coefficients are read in the
			// unitless free unit, with the _Original variants for alpha and kd, and lift values
			// and D0 in mm. A null article number becomes empty. Coefficients, lift, dimensions,
			// SBMIN and SBMAX must all be set.
			return new ValveData()
			{
				material = this._articleNumber ?? string.Empty,
				alpha_gs = this._coefficients.ALPHA_DG_Original["free"],
				pa0p0_a = this._coefficients.PA0_P0_A["free"],
				pa0p0_b = this._coefficients.PA0_P0_B["free"],
				pa0p0_c = this._coefficients.PA0_P0_C["free"],
				pa0p0_d = this._coefficients.PA0_P0_D["free"],
				pa0p0_e = this._coefficients.PA0_P0_E["free"],
				pa0p0_f = this._coefficients.PA0_P0_F["free"],
				pa0p0_max = this._coefficients.PA0_P0_MAX["free"],
				pa0p0 = this._coefficients.PA0_P0["free"],
				alpha_l = this._coefficients.ALPHA_F_Original["free"],
				hd0gs_a = this._coefficients.HD0GS_A["free"],
				hd0gs_b = this._coefficients.HD0GS_B["free"],
				hd0gs_c = this._coefficients.HD0GS_C["free"],
				hd0gs_max = this._coefficients.HD0GS_MAX["free"],
				hd0gs_min = this._coefficients.HD0GS_MIN["free"],
				hd0l_a = this._coefficients.HD0L_A["free"],
				hd0l_b = this._coefficients.HD0L_B["free"],
				hd0l_c = this._coefficients.HD0L_C["free"],
				hd0l_max = this._coefficients.HD0L_MAX["free"],
				hd0l_min = this._coefficients.HD0L_MIN["free"],
				kd_gas = this._coefficients.K_DG_Original["free"],
				kd_l = this._coefficients.K_F_Original["free"],
				lift = this._lift.Default["mm"],
				liftasme = this._lift.ASME["mm"],
				d0 = this._dimensions.D0["mm"],
				sbmin = this._SBMIN["free"],
				sbmax = this._SBMAX["free"],
				typeId = this.TypeId
			};
		}


		public bool IsPosv()
		{
			// True when TypeId is one of the PosvTypeIds.
			return IsPosv(this.TypeId);
		}

		public static bool IsPosv(int valveTypeId)
		{
			// A linear search over the two-element id array.
			return Array.Exists(PosvTypeIds,
				delegate(int id)
				{
					return id == valveTypeId;
				});
		}

		internal bool IsPosvModulateAction()
		{
			// True only for the modulate-action type id; the static overload below tests any id.
			return IsPosvModulateAction(TypeId);
		}

		internal static bool IsPosvModulateAction(int valveTypeId)
		{
			// A single equality test, so each POSV type id is either modulate action or pop
			// action, never both.
			return ((posvModulateActionTypeId == valveTypeId));
		}

		internal bool IsPosvPopAction()
		{
			return IsPosvPopAction(TypeId);
		}

		internal static bool IsPosvPopAction(int valveTypeId)
		{
			return ((posvPopActionTypeId == valveTypeId));
		}
	}
}
