/*
 * Serves as the abstract base for standard-specific safety-valve sizings. It holds a medium, a
 * service condition, a calculation result, valves, an optional fire case and optional inlet and
 * outlet lines. Each part's setter links the part back to this sizing, registers it as aggregated
 * state, and reports the change through NotifyChange. NotifyChange runs Calculate in a fixed
 * order: fire case, valve lift, inlet line, pressure drop, outlet line, coefficients, result, then
 * per-valve results. It then refreshes validation state in OnUpdateState. Static members find
 * sizing types by reflection over SizingInfoAttribute, and Create builds a new sizing from a
 * profile.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Xml.Serialization;
using Pelvirel.Valvestar;
using Pelvirel.Valvestar.Calculations;
using Pelvirel.Valvestar.Core.Collections;
using Pelvirel.Valvestar.Core.Common;
using Pelvirel.Valvestar.Core.FireCase;
using Pelvirel.Valvestar.Core.Mediums;
using Pelvirel.Valvestar.Core.Pipes;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.Projects;
using Pelvirel.Valvestar.Core.Sizings.AD2000A2;
using Pelvirel.Valvestar.Core.Sizings.API520;
using Pelvirel.Valvestar.Core.Sizings.ASMEVIII;
using Pelvirel.Valvestar.Core.Sizings.Gost;
using Pelvirel.Valvestar.Core.Sizings.History;
using Pelvirel.Valvestar.Core.Sizings.HotWater;
using Pelvirel.Valvestar.Core.Sizings.ISO4126;
using Pelvirel.Valvestar.Core.Sizings.VdTUV100;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.Utility;
using Pelvirel.Valvestar.Core.Valves;
using Pelvirel.Valvestar.Rules;
using Pelvirel.Valvestar.StateManagement;

namespace Pelvirel.Valvestar.Core.Sizings
{
    /// <summary>
    /// Base class for all sizing.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(VdTUV100Sizing))]
    [XmlInclude(typeof(ISO4126Sizing))]
    [XmlInclude(typeof(HotWaterSizing))]
    [XmlInclude(typeof(GostSizing))]
    [PossibleStateItem(typeof(IncorrectEnvironmentalPressureStateItem), false)]
    [PossibleStateItem(typeof(IncorrectCapacityExceedStateItem), false)]
    [PossibleStateItem(typeof(IncorrectVariableBackPressureStateItem), false)]
    [PossibleStateItem(typeof(IncorrectBuiltUpBackPressureStateItem), false)]
    [XmlInclude(typeof(AD2000A2Sizing))]
    [XmlInclude(typeof(ASMEVIIISizing))]
    [XmlInclude(typeof(API520Sizing))]
    [PossibleStateItem(typeof(BellowIsNeededStateItem), false)]
    [PossibleStateItem(typeof(BackPressureToHighStateItem), false)]
    [XmlInclude(typeof(ISO4126Sizing))]
    public abstract class Sizing : StatefulObject, IChange, IComparable<Sizing>
    {
        #region Protected field and properties

        /// <summary>
        /// Cache filled on first read of Standards and shared by all sizings; nothing in this class
        /// resets it, so it reflects the types present at first use.
        /// </summary>
        private static GenericCollection<StandardInfo> _standards;
        /// <summary>
        /// Process-wide slot read and written only through CurrentSizing; this class never sets it
        /// itself.
        /// </summary>
        private static Sizing _current;
        private EntityInfo _sizingInfo; // Info about sizing
        private Configuration _configuration; // Configuration
        private CompanyInfo _company; // Company info
        private UserInfo _creator; // Creator of Sizing
        private Project _parentProject; // parent project
        private Medium _medium; // Medium          
        private MediumType _mediumType; // Medium type
        private ServiceCondition _serviceCondition; // Service condition
        private CalculationResult _calculationResult; // Calculation result
        private List<HistoryItem> _history; // Version history
        /// <summary>
        /// Set by SetDirty and by NotifyChange for any change carrying the Content flag; read back
        /// through IsDirty.
        /// </summary>
        private bool _dirty;
        /// <summary>
        /// Exposed read-only through CalculateHandler; only derived classes can assign it.
        /// </summary>
        private Calculate _handler;
        /// <summary>
        /// Read once in the constructor from the concrete type's own SizingInfoAttribute. It stays
        /// null when the type has none or more than one, and then Standard, IsAPI and MVIPossible
        /// throw. ToString and FullName dereference it directly.
        /// </summary>
        private readonly SizingInfoAttribute _sia;
        /// <summary>
        /// Starts as null, unlike _tagNo, which starts as an empty string.
        /// </summary>
        private string _caseForBlowOf = null;
        private NoiseCalculation _selectedNoiseCalculations;
        private ReactionForceCalculation _selectedReactionForceCalculations;
        /// <summary>
        /// Starts with an empty delegate, and subscribers are added to it, so raising the event
        /// never meets a null field.
        /// </summary>
        private EventHandler _changed = delegate { };
        private SerializableDictionary<int, string> _comments;
        private FireCaseAPI520 _fireCase; // Fire Case
        /// <summary>
        /// Re-entrancy guard: while true, NotifyChange returns at once, so setters touched inside
        /// Calculate do not start another calculation or state update.
        /// </summary>
        private bool _processing; // set to true when sizing is in process
        /// <summary>
        /// True from the constructor until Create finishes or Recalculate runs; while true, every
        /// NotifyChange call is dropped, so initial setup triggers no calculation.
        /// </summary>
        private bool _loading; // set to true while sizing is loading
        private UnitsByStandard _selectedUnits;
        /// <summary>
        /// Starts empty and is reset to empty by Create; empty tags get a placeholder key when
        /// sorting by tag.
        /// </summary>
        private string _tagNo = string.Empty; // Уникальный номер КПСВ
        private GenericCollection<Valve> _valves;
        /// <summary>
        /// True only between the deserialization callbacks; only SetDirty consults it.
        /// </summary>
        private bool _stopFiringEvents;
        private InletLine _inletLine; // Inlet line
        private OutletLine _outletLine; // Outlet line
        /// <summary>
        /// Default before Create replaces it with the profile's DefaultCdtpSelected option.
        /// </summary>
        private bool _isCDTPCalculationSelected = true;

        /// <summary>
        /// One NotifyChange may raise this event twice: once on entry and again when the change
        /// marks the sizing as modified. Calculate also raises it when the inlet pressure drop
        /// changes.
        /// </summary>
        public event EventHandler Changed
        {
            add { _changed += value; }
            remove { _changed -= value; }
        }

        /// <summary>
        /// Messages in sizing
        /// </summary>
        [CLSCompliant(false)]
        public SerializableDictionary<int, string> Comments
        {
            // Created on first read, so callers never get null unless null was explicitly assigned
            // through the setter.
            get
            {
                if (_comments == null)
                {
                    _comments = new SerializableDictionary<int, string>();
                }

                return _comments;
            }

            set { _comments = value; }
        }

        private EventHandler _tagNoChanged = delegate { };
        public event EventHandler TagNoChanged
        {
            add { _tagNoChanged += value; }
            remove { _tagNoChanged -= value; }
        }

        private void OnTagNoChanged()
        {
            // Raised after _tagNo has been stored, so handlers read the new tag.
            Utils.SafeCall(_tagNoChanged, this, EventArgs.Empty);
        }

        private EventHandler _caseForBlowOfChanged = delegate { };
        public event EventHandler CaseForBlowOfChanged
        {
            add { _caseForBlowOfChanged += value; }
            remove { _caseForBlowOfChanged -= value; }
        }

        private void OnCaseForBlowOfChanged()
        {
            // Raised after _caseForBlowOf has been stored, so handlers read the new value.
            Utils.SafeCall(_caseForBlowOfChanged, this, EventArgs.Empty);
        }

        /// <summary>
        /// Calculation handler.
        /// </summary>
        [XmlIgnore()]
        public Calculate CalculateHandler
        {
            // Not serialized to XML; derived sizings assign it through the protected setter.
            get { return _handler; }
            protected set { _handler = value; }
        }

        #endregion

        #region Static Fabric Methods

        /// <summary>
        /// Factory for a new sizing of the given derived type. The instance comes from Activator,
        /// so the type needs a public parameterless constructor. The constructor leaves _loading
        /// true, so none of the setters below reach NotifyChange and nothing is calculated until a
        /// later change or Recalculate.
        /// </summary>
        public static Sizing Create(Type type, MediumType medium, Profile profile, UnitsByStandard selectedUnits)
        {
            // Проверим, является ли класс производным от Sizing
            if (!type.IsSubclassOf(typeof(Sizing)))
                throw new ArgumentException("Incorrect sizing type");

            // The derived constructor runs here and reads its SizingInfoAttribute, which IsAPI and
            // the ServiceCondition logic depend on.
            Sizing sizing = (Sizing)Activator.CreateInstance(type);

            // Initial sizing settings
            sizing._tagNo = string.Empty;
            // SizingInfo is created lazily on this first access; the new GUID identifies the
            // sizing.
            sizing.SizingInfo.Id = Guid.NewGuid().ToString();
            sizing.SizingInfo.Created = DateTime.Now.ToString(Utils.GlobalDateTimeFormat);
            // Takes the object returned by the profile configuration's Copy rather than the
            // profile's own configuration object.
            Configuration cfg = (Configuration)profile.Configuration.Copy();
            // IsAPI throws if the type lacks exactly one SizingInfoAttribute; API sizings get
            // volume flow standard id 6 in their configuration.
            if (sizing.IsAPI)
            {
                cfg.VolumeFlowStandardId = 6;
            }

            // Assigning through the property hooks OnEnvPressureChanged to the configuration's
            // environmental pressure.
            sizing.Configuration = cfg;
            sizing.SelectedUnits = selectedUnits;
            sizing.Company = (CompanyInfo)profile.Company.Copy();
            sizing.Creator = (UserInfo)profile.User.Copy();
            // MediumType must be set before the medium and service condition, because
            // CreateMedium, CreateServiceCondition and the ServiceCondition setter's steam
            // handling all branch on it.
            sizing.MediumType = medium;
            // Medium is assigned before ServiceCondition so the ServiceCondition setter finds it
            // and, for steam, couples steam pressure and service temperature.
            sizing.Medium = sizing.CreateMedium(medium);
            sizing.ServiceCondition = sizing.CreateServiceCondition(medium);
            sizing.CalculationResult = sizing.CreateCalculationResult();
            // The history starts with a single entry at version 1.
            HistoryItem item = HistoryItem.Create();
            item.Version = 1;
            item.Comment = "Initial version";
            sizing.History.Add(item);
            sizing.SelectedNoiseCalculations = NoiseCalculation.None;
            sizing.SelectedReactionForceCalculations = ReactionForceCalculation.None;
            // Taken from the passed profile's options, replacing the field's default of true.
            sizing.IsCDTPCalculationSelected = profile.Options.DefaultCdtpSelected;
            // наложить единицы измерения на КРД (resetUnit для КРД)
            sizing.ResetUnits(sizing.UnitsInfo);
            // Number formats use the same UnitsInfo lookup and walk the same parts as ResetUnits.
            sizing.SetNumberFormat(sizing.UnitsInfo);
            // From here on, changes reach NotifyChange and trigger calculation and state updates.
            sizing._loading = false;
            return sizing;
        }

        #endregion

        #region Создание Sizing

        /// <summary>
        /// Called by Create once MediumType is known; each derived standard supplies its own
        /// service condition and result types.
        /// </summary>
        public abstract ServiceCondition CreateServiceCondition(MediumType mediumType);
        public abstract CalculationResult CreateCalculationResult();

        #endregion

        #region Компараторы
        /// <summary>
        /// Return comparison function based on sort mode
        /// </summary>
        /// <param name="sortMode">Sort mode</param>
        /// <returns>Comparison function</returns>
        public static Comparison<Sizing> GetComparision(SortMode sortMode)
        {
            // The default label shares the TagAsc branch, so any sort mode not listed sorts by tag
            // ascending.
            switch (sortMode)
            {
                default:
                case SortMode.TagAsc:
                    return CompareByTagAsc;
                case SortMode.TagDesc:
                    return CompareByTagDesc;
                case SortMode.StandardAsc:
                    return CompareByStandardAsc;
                case SortMode.StandardDesc:
                    return CompareByStandardDesc;
                case SortMode.FirstValveAsc:
                    return CompareByFirstValveAsc;
                case SortMode.FirstValveDesc:
                    return CompareByFirstValveDesc;
            }
        }

        /// <summary>
        /// Сравнение расчетов по тегам, чтобы пустые расчеты были в конце.
        /// </summary>
        /// <param name="a">Расчет.</param>
        /// <param name="b">Расчет.</param>
        /// <returns></returns>
        public static int CompareByTagAsc(Sizing a, Sizing b)
        {
            // Empty tags become nine U+FFFF characters, which compare above any ordinary text. For
            // tags "B", "" and "a", the ascending order is "a", "B", then the empty one.
            string tag1 = GetTagForSort(a, '\xFFFF');
            string tag2 = GetTagForSort(b, '\xFFFF');
            int result = String.Compare(tag1, tag2, StringComparison.OrdinalIgnoreCase);
            return result;
        }

        public static int CompareByTagDesc(Sizing a, Sizing b)
        {
            // Empty tags become nine U+0000 characters, which compare lowest; after the sign flip
            // below they come last. Empty tags therefore end up at the end in both directions.
            string tag1 = GetTagForSort(a, '\x0000');
            string tag2 = GetTagForSort(b, '\x0000');
            int result = -1 * String.Compare(tag1, tag2, StringComparison.OrdinalIgnoreCase);
            return result;
        }

        public static int CompareByStandardAsc(Sizing a, Sizing b)
        {
            if (a != null && b != null)
            {
                // Compares the Standard values of the two sizings; this throws if either type
                // lacks exactly one SizingInfoAttribute.
                return a.Standard.CompareTo(b.Standard);
            }
            // A null on either side makes the pair compare equal rather than ordering nulls.
            return 0;
        }

        public static int CompareByStandardDesc(Sizing a, Sizing b)
        {
            return -1 * CompareByStandardAsc(a, b);
        }

        public static int CompareByFirstValveAsc(Sizing a, Sizing b)
        {
            // Uses a culture-sensitive comparison of the first valve's article number; sizings
            // without valves get an empty key and so come first in ascending order.
            int result = string.Compare(GetValveKeyForSort(a), GetValveKeyForSort(b), StringComparison.CurrentCulture);
            return result;
        }

        public static int CompareByFirstValveDesc(Sizing a, Sizing b)
        {
            return -1 * CompareByFirstValveAsc(a, b);
        }

        private static string GetValveKeyForSort(Sizing sizing)
        {

            if (sizing != null && sizing.Valves != null && sizing.Valves.Count > 0)
            {
                // Only the first valve counts, even when several valves are installed.
                return sizing.Valves[0].ArticleNumber;
            }
            return string.Empty;
        }

        private static string GetTagForSort(Sizing sizing, char emptyTagReplace)
        {
            if (sizing == null)
            {
                // A null sizing gets an empty key. It is shorter than the nine-character
                // placeholder, so it sorts before empty tags in ascending order and after them in
                // descending order.
                return string.Empty;
            }

            if (!string.IsNullOrEmpty(sizing.TagNo))
            {
                return sizing.TagNo;
            }

            // Builds a nine-character key made entirely of the placeholder character, so every
            // empty or null tag gets the same key.
            return "*********".Replace('*', emptyTagReplace);
        }
        #endregion

        #region Создание сред
        /// <summary>
        /// Returns a new medium for gas, liquid and the three steam kinds; any other medium type,
        /// such as two-phase flow, yields null. Only the steam kinds get ParentSizing here, but the
        /// Medium setter sets it for every medium it receives.
        /// </summary>
        public virtual Medium CreateMedium(MediumType medium)
        {
            switch (medium)
            {
                case MediumType.Gas:
                    return new Gas();

                case MediumType.Liquid:
                    return new Liquid();

                case MediumType.SaturatedSteam:
                    return new SaturatedSteam()
                               {
                                   ParentSizing = this
                               };

                case MediumType.WettedSteam:
                    return new WettedSteam()
                               {
                                   ParentSizing = this,
                               };

                case MediumType.SuperheatedSteam:
                    return new SuperheatedSteam()
                    {
                        ParentSizing = this
                    };
            }

            return null;
        }
        #endregion

        #region Protected constructor
        /// <summary>
        /// Protected constructor
        /// </summary>
        protected Sizing()
        {
            // Every sizing starts in loading mode, which keeps NotifyChange silent until Create or
            // Recalculate clears it.
            _processing = false;
            _loading = true;
            // The lookup uses inherit false, so the attribute must sit on the concrete class
            // itself, and exactly one must be present for _sia to be set.
            object[] attributes =
                GetType().GetCustomAttributes(typeof(SizingInfoAttribute), false);

            if (attributes.Length == 1)
            {
                _sia = (SizingInfoAttribute)attributes[0];
            }
        }
        #endregion

        #region Settings
        /// <summary>
        /// Выбранные единицы
        /// </summary>
        public UnitsByStandard SelectedUnits
        {
            get { return _selectedUnits; }
            set { _selectedUnits = value; }
        }

        /// <summary>
        /// Units set according selected standard
        /// </summary>
        public UnitsInfo UnitsInfo
        {
            // Depends on Profile.CurrentProfile being set and on SelectedUnits naming an entry in
            // its units table.
            get { return Profile.CurrentProfile.Options.UnitsInfo[this.SelectedUnits]; }
        }

        public Standard Standard
        {
            get
            {
                if (_sia == null)
                {
                    // Derived types without exactly one SizingInfoAttribute cannot report a
                    // standard.
                    throw new InvalidOperationException("Sizing Info is NULL " + this.GetType());
                }

                return _sia.Standard;
            }
        }

        /// <summary>
        /// API standard compliance
        /// </summary>
        public bool IsAPI
        {
            get
            {
                if (_sia == null)
                {
                    throw new InvalidOperationException("Sizing Info is NULL " + this.GetType());
                }

                // Create reads this flag to decide whether to override the volume flow standard.
                return _sia.IsAPI;
            }
        }

        /// <summary>
        /// Whether several valves may be installed (not possible with inlet or outlet line)
        /// </summary>
        public bool MVIPossible
        {
            get
            {
                // An attached inlet or outlet line rules out several valves, and this check comes
                // before the attribute check, so no exception is thrown in that case.
                if ((InletLine != null) || (OutletLine != null))
                    return false;
                if (_sia == null)
                {
                    throw new InvalidOperationException("Sizing Info is NULL " + this.GetType());
                }

                return _sia.MVIPossible;
            }
        }

        /// <summary>
        /// Some Information about Sizing
        /// </summary>
        public EntityInfo SizingInfo
        {
            get
            {
                if (_sizingInfo == null)
                {
                    _sizingInfo = new EntityInfo();
                }

                return _sizingInfo;
            }
            set { _sizingInfo = value; }
        }

        /// <summary>
        /// Configuration description
        /// </summary>
        public Configuration Configuration
        {
            get { return _configuration; }
            // Moves the environmental-pressure subscription from the old configuration to the new
            // one. The setter itself does not call NotifyChange.
            set
            {
                if (_configuration != null)
                {
                    _configuration.EnvironmentalPressure.Changed -= OnEnvPressureChanged;
                }

                if (GlobalHooks.IsDeserializing && value != null)
                {
                    // During deserialization, the result of the value's Copy is also handed to
                    // GlobalHooks for later use outside this class.
                    GlobalHooks.DeserializedSizingConfiguration = (Configuration)value.Copy();
                }

                _configuration = value;
                if (_configuration != null)
                {
                    _configuration.EnvironmentalPressure.Changed += OnEnvPressureChanged;
                }
            }
        }

        /// <summary>
        /// TagNo
        /// </summary>
        public string TagNo
        {
            get { return _tagNo; }
            set
            {
                // There is no equality check: each assignment raises TagNoChanged and a Content
                // notification, even if the value is unchanged.
                _tagNo = value;
                this.OnTagNoChanged();
                NotifyChange(this, SizingChangeKind.Content);
            }
        }

        /// <summary>
        /// Свойство "Прогонка"
        /// </summary>
        public string CaseForBlowOf
        {
            get { return _caseForBlowOf; }
            set
            {
                // Like TagNo, every assignment raises its own event and a Content notification.
                _caseForBlowOf = value;
                this.OnCaseForBlowOfChanged();
                NotifyChange(this, SizingChangeKind.Content);
            }
        }

        /// <summary>
        /// Company information
        /// </summary>
        public CompanyInfo Company
        {
            get { return _company; }
            set { _company = value; }
        }

        /// <summary>
        /// Information about creator of sizing
        /// </summary>
        public UserInfo Creator
        {
            get { return _creator; }
            set { _creator = value; }
        }

        /// <summary>
        /// History of changes.
        /// </summary>
        public List<HistoryItem> History
        {
            // Created on first read, so Create can add the initial history item without a prior
            // assignment.
            get
            {
                if (_history == null)
                {
                    _history = new List<HistoryItem>();
                }

                return _history;
            }
            set { _history = value; }
        }

        /// <summary>
        /// Fire case for API 520.
        /// </summary>
        public FireCaseAPI520 FireCase
        {
            get { return _fireCase; }
            set
            {
                // Reassigning the same instance returns here, so no recalculation is triggered.
                if (ReferenceEquals(_fireCase, value)) return;

                if (_fireCase != null)
                {
                    // The outgoing fire case loses its state items and its link to this sizing
                    // before it is dropped from the aggregated state.
                    _fireCase.ClearState();
                    _fireCase.ParentSizing = null;
                    RemoveAggregatedStatefulObject(_fireCase);
                }

                _fireCase = value;
                if (_fireCase != null)
                {
                    _fireCase.ParentSizing = this;
                    AddAggregatedStatefulObject(_fireCase);
                }

                // ForceRecalc makes Calculate fully recalculate the fire case and everything that
                // follows it.
                NotifyChange(this, SizingChangeKind.Content | SizingChangeKind.ForceRecalc);
            }
        }

        /// <summary>
        /// Selected noise calculations.
        /// </summary>
        public NoiseCalculation SelectedNoiseCalculations
        {
            get { return _selectedNoiseCalculations; }
            set { _selectedNoiseCalculations = value; }
        }

        /// <summary>
        /// Selected ReactionForce calculations.
        /// </summary>
        public ReactionForceCalculation SelectedReactionForceCalculations
        {
            get { return _selectedReactionForceCalculations; }
            set { _selectedReactionForceCalculations = value; }
        }

        /// <summary>
        /// Check whether CDTP calculation is selected.
        /// </summary>
        public bool IsCDTPCalculationSelected
        {
            get { return _isCDTPCalculationSelected; }
            set { _isCDTPCalculationSelected = value; }
        }

        /// <summary>
        /// Current sizing
        /// </summary>
        public static Sizing CurrentSizing
        {
            get { return _current; }
            set { _current = value; }
        }

        /// <summary>
        /// Medium type
        /// </summary>
        public MediumType MediumType
        {
            get { return _mediumType; }
            set { _mediumType = value; }
        }

        /// <summary>
        /// Medium
        /// </summary>
        public Medium Medium
        {
            get
            {
                return _medium;
            }
            set
            {
                // Assigning the same medium again does nothing, including no notification.
                if (ReferenceEquals(_medium, value)) return;

                if (_medium != null)
                {
                    // Unhooks both handlers from the outgoing medium so its later events no longer
                    // reach this sizing.
                    RemoveAggregatedStatefulObject(_medium);
                    _medium.Changed -= OnMediumChanged;
                    _medium.NameChanged -= MediumNameChanged;
                }

                _medium = value;
                if (_medium != null)
                {
                    // Runs after _medium already holds the new value, so composite gas or liquid
                    // media patch their component names before the handlers are attached.
                    // MediumType is not changed here; callers keep it consistent, as Create does.
                    MediumNameChanged(this, EventArgs.Empty);
                    _medium.ParentSizing = this;
                    _medium.Changed += OnMediumChanged;
                    _medium.NameChanged += MediumNameChanged;
                    AddAggregatedStatefulObject(_medium);
                }

                // The Medium flag makes Calculate recalculate the fire case and the inlet and
                // outlet lines.
                NotifyChange(this, SizingChangeKind.Content | SizingChangeKind.Medium);
            }
        }

        private void MediumNameChanged(object sender, EventArgs e)
        {
            // Guards the call made from the setter and later NameChanged events after the medium
            // has been cleared.
            if (_medium == null)
            {
                return;
            }
            CompositeMedium<Gas> gasMedium = _medium as CompositeMedium<Gas>;
            if (gasMedium != null)
                gasMedium.PatchMediumNames();

            CompositeMedium<Liquid> liquidMedium = _medium as CompositeMedium<Liquid>;
            if (liquidMedium != null)
                liquidMedium.PatchMediumNames();
        }

        /// <summary>
        /// Selects the medium list by the stored medium type. Liquids get the liquid list, and gas
        /// and two-phase flow share the gas list. The three steam types fall to the default branch
        /// and throw.
        /// </summary>
        public virtual System.Data.DataSet GetMediums(int lcid)
        {
            switch (_mediumType)
            {
                case MediumType.Liquid:
                    return DAL.Mediums.Medium.GetLiquids(lcid);
                case MediumType.Gas:
                case MediumType.TwoPhaseFlow:
                    return DAL.Mediums.Medium.GetGases(lcid);
                default:
                    throw new ArgumentOutOfRangeException("Incorrect medium type");
            }
        }

        /// <summary>
        /// Service condition
        /// </summary>
        public ServiceCondition ServiceCondition
        {
            get
            {
                return _serviceCondition;
            }
            set
            {
                // Assigning the same instance again does nothing.
                if (ReferenceEquals(_serviceCondition, value)) return;

                if (_serviceCondition != null)
                {
                    // The outgoing service condition is only removed from the aggregated state;
                    // its ParentSizing is left as it is.
                    RemoveAggregatedStatefulObject(_serviceCondition);
                }

                _serviceCondition = value;
                if (_serviceCondition != null)
                {
                    _serviceCondition.ParentSizing = this;
                    _serviceCondition.Changed += OnScChanged;
                    if (Medium != null)
                    {
                        // For saturated, superheated and wet steam the medium follows the service
                        // pressure, and the service temperature is then taken from the steam.
                        if (this.MediumType == MediumType.SaturatedSteam || this.MediumType == MediumType.SuperheatedSteam || this.MediumType == MediumType.WettedSteam)
                        {
                            ((Steam)Medium).Pressure = _serviceCondition.Pressure;
                            // Steam pressure is set first, so the temperature read back from the
                            // steam matches the service pressure before it is written into the
                            // service condition.
                            _serviceCondition.SetupTemperature(((Steam)Medium).Temperature);
                        }
                    }
                    // Registered after the steam coupling, so the state update in the notification
                    // below sees the adjusted temperature.
                    AddAggregatedStatefulObject(_serviceCondition);
                }

                // The ServiceCond flag leads Calculate to recalculate the fire case and both
                // lines.
                NotifyChange(this, SizingChangeKind.Content | SizingChangeKind.ServiceCond);
            }
        }

        /// <summary>
        /// Calculation result
        /// </summary>
        public CalculationResult CalculationResult
        {
            get
            {
                return _calculationResult;
            }

            set
            {
                // Assigning the same instance again does nothing.
                if (ReferenceEquals(_calculationResult, value)) return;

                if (_calculationResult != null)
                {
                    RemoveAggregatedStatefulObject(_calculationResult);
                }

                _calculationResult = value;
                if (_calculationResult != null)
                {
                    // The new result is linked back to this sizing before it joins the aggregated
                    // state.
                    _calculationResult.ParentSizing = this;
                    AddAggregatedStatefulObject(_calculationResult);
                }

                // Triggers a full recalculation that includes the new result.
                NotifyChange(this, SizingChangeKind.Content | SizingChangeKind.ForceRecalc);
            }
        }

        /// <summary>
        /// Valves
        /// </summary>
        [XmlElement(typeof(Valve))]
        public GenericCollection<Valve> Valves
        {
            // Created on first access, with insert and remove handlers attached exactly once; no
            // setter exists, so these handlers stay attached for the sizing's lifetime.
            get
            {
                if (_valves != null)
                {
                    return _valves;
                }

                _valves = new GenericCollection<Valve>();
                _valves.Inserting += ValvesInserting;
                _valves.Inserted += ValveInserted;
                _valves.Removed += ValveRemoved;

                return _valves;
            }
        }

        /// <summary>
        /// Removes only the first valve with a matching id, and stops there; if no id matches,
        /// nothing changes.
        /// </summary>
        public void RemoveValveById(string id)
        {
            for (int i = 0; i < this.Valves.Count; i++)
            {
                if (this.Valves[i].Id == id)
                {
                    this.Valves.Remove(this.Valves[i]);
                    break;
                }
            }
        }

        private void ValvesInserting(int index, object value)
        {
            // Runs before each insert. With one valve present, a second is refused unless
            // MVIPossible is true, so an attached inlet or outlet line always blocks it.
            // MVIPossible can also throw for a type without exactly one SizingInfoAttribute.
            if (!this.MVIPossible && this.Valves.Count == 1)
                throw new ApplicationException("Impossible to install several valves.");
        }

        private void ValveInserted(int index, object value)
        {
            // Reads the valve from the collection at the inserted index rather than casting the
            // passed object.
            Valve v = this.Valves[index];
            v.ParentSizing = this;
            if (v.InletConnection == null)
            {
                // A valve without an inlet connection cannot keep an inlet line; the InletLine
                // setter enforces the same rule on later assignments.
                v.ParentSizing.InletLine = null;
            }

            // A valve keeps its own result only if the result has the same runtime type as the
            // sizing's result; otherwise it gets a new one from Valve.GetCalculationResult.
            if (v.CalculationResult == null || !(this.CalculationResult.GetType() == v.CalculationResult.GetType()))
            {
                v.CalculationResult = Valve.GetCalculationResult(this);
            }

            if (!ReferenceEquals(this, v.CalculationResult.ParentSizing))
            {
                v.CalculationResult.ParentSizing = this;
            }

            AddAggregatedStatefulObject(v);

            v.UpdateDimensionsAccordingSB();
            v.Components.UpdateParentValve(v);
            // Components receive the current set pressure in absolute bar.
            v.Components.CurrentSetPressureInBarA = this.ServiceCondition.SetPressure[PressureUnit.bar_a];
            
            v.Changed += OnValveChanged;
            // Subscribes to the valve and forces a full recalculation, which includes the valve's
            // lift and its own result.
            NotifyChange(this, SizingChangeKind.Content | SizingChangeKind.ForceRecalc);
        }

        private void ValveRemoved(int index, object value)
        {
            Valve v = (Valve)value;
            v.Changed -= OnValveChanged;
            // Any valve removal clears both lines; this relies on the removed valve's ParentSizing
            // still pointing at this sizing.
            v.ParentSizing.InletLine = null;
            v.ParentSizing.OutletLine = null;
            RemoveAggregatedStatefulObject(v);

            NotifyChange(this, SizingChangeKind.Content | SizingChangeKind.ForceRecalc);
        }
        #endregion

        #region Deserialize

        /// <summary>
        /// These callbacks run only for serializers that honour the System.Runtime.Serialization
        /// callback attributes, not for XmlSerializer.
        /// </summary>
        [System.Runtime.Serialization.OnDeserializing]
        private void OnDeserializingMethod(System.Runtime.Serialization.StreamingContext context)
        {
            // Makes SetDirty ignore calls while fields are being restored.
            _stopFiringEvents = true;
        }

        [System.Runtime.Serialization.OnDeserialized]
        private void OnDeserializedMethod(System.Runtime.Serialization.StreamingContext context)
        {
            _stopFiringEvents = false;

            // Assumes a configuration was restored, and hooks the environmental pressure handler
            // onto it.
            _configuration.EnvironmentalPressure.Changed += OnEnvPressureChanged;
        }
        #endregion
        /// <summary>
        /// Запись имеет изменения
        /// </summary>
        public virtual void SetDirty(bool dirty)
        {
            // Calls made during deserialization are ignored entirely, including dirty false.
            if (_stopFiringEvents)
            {
                return;
            }

            // Clearing the flag raises nothing; setting it sends a Content notification, which is
            // still dropped while loading or processing.
            _dirty = dirty;
            if (_dirty)
            {
                NotifyChange(this, SizingChangeKind.Content);
            }
        }

        /// <summary>
        /// Check it has changes
        /// </summary>
        /// <returns></returns>
        public bool IsDirty()
        {
            return _dirty;
        }

        /// <summary>
        /// Parent project.
        /// </summary>
        [XmlIgnore()]
        public Project ParentProject
        {
            get { return _parentProject; }
            set { _parentProject = value; }
        }

        /// <summary>
        /// Отладочная информация о калькуляторе
        /// </summary>
        [XmlIgnore()]
        public SizingInfoAttribute SizingAttributes
        {
            get { return _sia; }
        }

        /// <summary>
        /// Все расчеты
        /// </summary>
        public static GenericCollection<StandardInfo> Standards
        {
            // Scans the executing assembly once and caches every Sizing subclass that carries a
            // SizingInfoAttribute, Gost included. When a class has several attributes, the first
            // is used here, while the constructor and GetStandards need exactly one.
            get
            {
                if (_standards != null)
                {
                    return _standards;
                }

                _standards = new GenericCollection<StandardInfo>();

                // Получим информацию о типах в нашей сборке
                Assembly zpAssembly = Assembly.GetExecutingAssembly();
                Type[] types = zpAssembly.GetTypes();
                foreach (Type t in types)
                {
                    // Проверим, наследуется ли этот класс от Sizing
                    if (t.IsSubclassOf(typeof(Sizing)))
                    {
                        // Проверим, имеет ли класс атрибут SizingInfoAttribute
                        object[] attributes = t.GetCustomAttributes(typeof(SizingInfoAttribute), false);
                        if (attributes.Length >= 1)
                        {
                            // С ним можно работать!
                            SizingInfoAttribute attribute = (SizingInfoAttribute)attributes[0];
                            StandardInfo info = new StandardInfo((int)attribute.Standard, attribute.FullName, t);
                            _standards.Add(info);
                        }
                    }
                }

                return _standards;
            }
        }

        /// <summary>
        /// Получить список доступных расчетов по типу сред.
        /// </summary>
        /// <param name="mediums">Тип среды.</param>
        public static GenericCollection<StandardInfo> GetStandards(MediumType mediums)
        {
            // Rebuilt on each call and not cached. Unlike Standards, it accepts only types with
            // exactly one attribute and filters them by medium type.
            GenericCollection<StandardInfo> ret = new GenericCollection<StandardInfo>();

            // Получим информацию о типах в нашей сборке
            Assembly zpAssembly = Assembly.GetExecutingAssembly();
            Type[] types = zpAssembly.GetTypes();
            foreach (Type t in types)
            {
                // Проверим, наследуется ли этот класс от Sizing
                if (t.IsSubclassOf(typeof(Sizing)))
                {
                    // Проверим, имеет ли класс атрибут SizingInfoAttribute
                    object[] attributes = t.GetCustomAttributes(typeof(SizingInfoAttribute), false);
                    if (attributes.Length == 1)
                    {
                        // С ним можно работать!
                        SizingInfoAttribute attribute = (SizingInfoAttribute)attributes[0];
                        // Medium types are tested as bit flags: any overlap qualifies. For
                        // example, passing Gas combined with Liquid returns standards that support
                        // either one.
                        if ((attribute.MediumType & mediums) != 0)
                        {
                            StandardInfo info = new StandardInfo((int)attribute.Standard, attribute.FullName, t);
                            // Gost is left out of this list but still appears in
                            // Standards.
                            if (info.Id != (int)Standard.Gost)
                                ret.Add(info);
                        }
                    }
                }
            }
            return ret;
        }


        public override string ToString()
        {
            // The medium caption comes from the resource key formed as the MediumType type name, a
            // dot, and the value, for example MediumType.Gas. This dereferences _sia without a
            // check.
            return string.Format("{0} ({1} {2})", _tagNo, _sia.FullName, Utils.GetResourceString(typeof(MediumType).Name + "." + this.MediumType));
        }

        private void OnMediumChanged(object sender, EventArgs e)
        {
            // A change that carries its own kind is passed on unchanged; a plain change counts as
            // Content plus Medium. The sender, not this sizing, is reported as the source.
            SzObjEventArgs eventArgs = e as SzObjEventArgs;
            if (eventArgs != null)
            {
                this.NotifyChange(sender, eventArgs.ChangeKind);
                return;
            }
            this.NotifyChange(sender, SizingChangeKind.Content | SizingChangeKind.Medium);
        }

        private void OnScChanged(object sender, EventArgs e)
        {
            // Same forwarding as for the medium; plain events default to Content plus ServiceCond.
            SzObjEventArgs eventArgs = e as SzObjEventArgs;
            if (eventArgs != null)
            {
                this.NotifyChange(sender, eventArgs.ChangeKind);
                return;
            }
            this.NotifyChange(sender, SizingChangeKind.Content | SizingChangeKind.ServiceCond);
        }


        private void OnEnvPressureChanged(object sender, EventArgs e)
        {
            // The service condition takes the new environmental pressure without raising its own
            // event, so one notification carries all three flags. ServiceCondition must be set by
            // then.
            this.ServiceCondition.SetNewEnvPressureWithoutEvent();
            NotifyChange(sender, SizingChangeKind.Content
                                 | SizingChangeKind.ServiceCond
                                 | SizingChangeKind.EnvPressure);
        }

        private void OnValveChanged(object sender, EventArgs e)
        {
            // Forwards the valve's own change kind when it has one; otherwise only Content is
            // reported, which updates state but starts no calculation.
            SzObjEventArgs _ev = e as SzObjEventArgs;
            if (_ev != null)
            {
                NotifyChange(sender, _ev.ChangeKind);
                return;
            }

            NotifyChange(sender, SizingChangeKind.Content);
        }

        protected override void OnUpdateState()
        {
            // The state is rebuilt from scratch on each update, so items from earlier runs do not
            // linger.
            ClearState();

            // Validation of Environmental Pressure
            var envPressureRule = new EnvironmentalPressureRule();

            // Assumes a configuration is present; an invalid environmental pressure adds one state
            // item with the rule's message.
            if (!envPressureRule.Validate(Configuration.EnvironmentalPressure))
            {
                var stateItem = new IncorrectEnvironmentalPressureStateItem(this);
                stateItem.Message = envPressureRule.ErrorMessage;
                AddStateItem(stateItem);
            }

            if (CalculationResult != null)
            {
                // Validation of capacity exceed
                CapacityExceedRule capacityExceedRule = 
                    new CapacityExceedRule(this);
                // Checked only when a result exists, using the rule built for this sizing.
                if (!capacityExceedRule.Validate(CalculationResult.CapacityExceed))
                {
                    IncorrectCapacityExceedStateItem stateItem = 
                        new IncorrectCapacityExceedStateItem(this);
                    stateItem.Message = capacityExceedRule.ErrorMessage;
                    AddStateItem(stateItem);
                }
            }

            // With an outlet line attached, Calculate writes the built-up back pressure from the
            // line, so none of the checks below run.
            if (_outletLine != null) // the collector is connected.
                return;

            // it is necessary to check the backpressure until the collector is connected, 
            // so that you cannot terminate your work without a collector.
            if (_serviceCondition != null && _serviceCondition.BackPressureBuiltUp != null)
            {
                PressureA builtUpBackpress = _serviceCondition.BackPressureBuiltUp;
                // An empty built-up back pressure ends validation with no back-pressure items.
                if (builtUpBackpress.IsNaN) return; // no built-up backpressure value.
                // A negative built-up value adds a single item and skips the limit checks.
                if (builtUpBackpress["bar"] < 0)
                {
                    var stateItem = new IncorrectVariableBackPressureStateItem(this);
                    stateItem.Message = Utils.GetResourceString("IncorrectVariableBackPressure");
                    AddStateItem(stateItem);
                    return;
                }

                // The limit, the factor and the flags start unset; they stay that way unless both
                // pressures are known.
                double BopMaxConst = double.NaN;
                double ktry = double.NaN;
                bool hasSteel = false;
                bool hasBalancedValve = false;
                bool isAD2000DefaultBackpress = false;

                if (this._serviceCondition.SetPressure != null && this._serviceCondition.BackPressureConstant != null)
                {
                    // Both pressures are read in absolute bar, so their difference is the same as
                    // in gauge units.
                    double setpressAbs = this._serviceCondition.SetPressure["bar_a"];
                    double backpressAbs = this._serviceCondition.BackPressureConstant["bar_a"];
                    if (!double.IsNaN(setpressAbs) && !double.IsNaN(backpressAbs))
                    {
                        // Всегда работаем только с одним клапаном.
                        if (this.Valves != null && 1 == this.Valves.Count)
                        {
                            Valve valve = this.Valves[0];
                            if (valve != null)
                            {
                                // The factor comes from the only valve: SBMAX with steel bellows,
                                // otherwise SBMIN. With zero or several valves, ktry stays NaN and
                                // the default below applies.
                                double SBMIN = valve.SBMIN["free"];
                                double SBMAX = valve.SBMAX["free"];
                                Components collection = valve.Components;
                                if (collection != null && collection.HasSteelBellows)
                                {
                                    hasSteel = true;
                                }

                                ktry = hasSteel ? SBMAX : SBMIN;

                                // The permitted absolute back pressure minus the constant back
                                // pressure gives the allowed built-up part.
                                BopMaxConst = OutletCalc.BackpressPermitted(setpressAbs, backpressAbs, ktry);

                                if (!double.IsNaN(BopMaxConst))
                                {
                                    BopMaxConst -= backpressAbs;
                                }
                            }
                        }

                        if (this.Valves != null && this.Valves.Count > 0)
                        {
                            foreach (Valve v in this.Valves)
                            {
                                if (v != null)
                                {
                                    // Any valve with type id 43 or 44 sets the balanced flag,
                                    // which later suppresses the bellows warning.
                                    if (v.TypeId == 43 || v.TypeId == 44)
                                    {
                                        hasBalancedValve = true;
                                        break;
                                    }
                                }
                            }
                        }

                        // считаем по умолчанию, как в АД2000, когда допустимое противодавление не определяется.
                        if (double.IsNaN(BopMaxConst))
                        {
                            // The default limit is set pressure minus constant back pressure. For
                            // example, 10 bar a and 2 bar a give 8 bar, so a built-up value of 9
                            // bar triggers the warning. A negative difference leaves no limit and
                            // no check.
                            BopMaxConst = setpressAbs - backpressAbs; // бар
                            if (BopMaxConst < 0)
                            {
                                BopMaxConst = double.NaN;
                            }
                            isAD2000DefaultBackpress = true;
                        }
                    }
                }

                // The built-up value is compared in bar against the limit; an unset limit skips
                // every item below.
                if (!double.IsNaN(BopMaxConst) && builtUpBackpress["bar"] > BopMaxConst)
                {
                    PressureA builtUpMaxBackpress = new PressureA(BopMaxConst, "bar");
                    // The limit is shown in the unit the user picked for built-up back pressure.
                    builtUpMaxBackpress.SelectedUnit = this._serviceCondition.BackPressureBuiltUp.SelectedUnit;
                    string formatstring = Utils.GetResourceString("IncorrectBuiltUpBackPressureStateItem");
                    string warnstring;
                    
                    // The default limit, or one without a factor, shows only the value. Otherwise
                    // the message shows the formula, for example "0.15*(p - paf) = " followed by
                    // the value when ktry is 0.15.
                    if (isAD2000DefaultBackpress || double.IsNaN(ktry))
                        warnstring = builtUpMaxBackpress.ToString();
                    else
                        warnstring = string.Format("{0:0.##}*(p - paf) = {1}", ktry, builtUpMaxBackpress.ToString());

                    IncorrectBuiltUpBackPressureStateItem stateItem = new IncorrectBuiltUpBackPressureStateItem(this);
                    stateItem.Message = string.Format(formatstring, warnstring);
                    AddStateItem(stateItem);

                    // No balanced valve and no steel bellows: a bellows is needed.
                    if (!hasBalancedValve && !isAD2000DefaultBackpress && !double.IsNaN(ktry) && !hasSteel)
                    {
                        BellowIsNeededStateItem stateItem2 = new BellowIsNeededStateItem(this);
                        AddStateItem(stateItem2);
                    }

                    // если заведено хоть одно РК.
                    if (this.Valves != null && this.Valves.Count > 0)
                    {
                        // Added whenever the limit is exceeded and at least one valve exists.
                        BackPressureToHighStateItem stateItem2 = new BackPressureToHighStateItem(this);
                        AddStateItem(stateItem2);
                    }
                }
            }
        }

        /// <summary>
        /// Технической название.
        /// </summary>
        public string ShortName
        {
            get
            {
                string invariant = this.GetType().Name;
                // Strips the last case-insensitive occurrence of "Sizing" and everything after it,
                // so API520Sizing gives API520.
                int hasIdx = invariant.LastIndexOf("Sizing", StringComparison.InvariantCultureIgnoreCase); // Убираем Sizing
                return invariant.Remove(hasIdx);
            }
        }

        /// <summary>
        /// Полное имя
        /// </summary>
        public string FullName
        {
            get
            {
                // Builds two lines from resources plus a third with the assembly trademark and the
                // application version; _sia is used without a check.
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(Utils.GetResourceString("Sizing.According"));
                sb.AppendFormat(
                    "{0} {1} {2}",
                    _sia.FullName,
                    Utils.GetResourceString("Sizing.for"),
                    Utils.GetResourceString(typeof(MediumType).Name + "." + this.MediumType));
                sb.AppendLine();
                sb.AppendFormat("{0} - v.{1}",
                    ((AssemblyTrademarkAttribute)Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTrademarkAttribute), false)[0]).Trademark,
                    Utils.GetAppDetailedVersion());
                return sb.ToString();
            }
        }
        
        /// <summary>
        /// Inlet line.
        /// </summary>
        public InletLine InletLine
        {
            get
            {
                return _inletLine;
            }
            set
            {
                // When the first valve has no inlet connection, any assignment turns into clearing
                // the line; ValveInserted relies on this.
                if (Valves != null && Valves.Count > 0)
                {
                    if (Valves[0].InletConnection == null)
                        value = null;
                }
                // The same-instance check comes after that substitution, so assigning a line while
                // none is allowed and none is held does nothing.
                if (ReferenceEquals(_inletLine, value)) return;

                if (_inletLine != null)
                {
                    // The outgoing line loses its state items and its link to this sizing.
                    _inletLine.ClearState();
                    RemoveAggregatedStatefulObject(_inletLine);
                    _inletLine.ParentSizing = null;
                }

                _inletLine = value;
                if (_inletLine != null)
                {
                    _inletLine.ParentSizing = this;
                    AddAggregatedStatefulObject(_inletLine);
                }

                // ForceRecalc makes Calculate fully recalculate the new line, or update the
                // pressure drop to NaN once the line is cleared.
                NotifyChange(this, SizingChangeKind.Content | SizingChangeKind.ForceRecalc);
            }
        }

        /// <summary>
        /// Выходной шлейф.
        /// </summary>
        public OutletLine OutletLine
        {
            get
            {
                return _outletLine;
            }
            set
            {
                // Assigning the same instance again does nothing.
                if (ReferenceEquals(_outletLine, value)) return;

                if (_outletLine != null)
                {
                    _outletLine.ClearState();
                    RemoveAggregatedStatefulObject(_outletLine);
                    // reject link to parent sizing
                    _outletLine.ParentSizing = null;
                }
                // and request new value (possible null for clearing)
                _outletLine = value;
                if (_outletLine != null)
                {
                    // valid sizing for recalculate
                    _outletLine.ParentSizing = this;
                    // join state objects
                    AddAggregatedStatefulObject(_outletLine);
                }
                else
                {
                    // buildup backpress must be empty.
                    if (_serviceCondition != null)
                    {
                        ((IPEControl)_serviceCondition.BackPressureBuiltUp).SetEmptyNotNotify();
                        // Clearing the line empties the built-up back pressure without its own
                        // event, then refreshes it once.
                        _serviceCondition.BackPressureBuiltUp.Update();
                    }
                }

                // Built-up back pressure is read-only while a line supplies it, and editable once
                // the line is removed.
                if (_serviceCondition != null)
                {
                    ((IPEControl)_serviceCondition.BackPressureBuiltUp).SetReadOnly(value == null ? false : true);
                }

                NotifyChange(this, SizingChangeKind.Content | SizingChangeKind.ForceRecalc);
            }
        }
        #region Пересчет

        /// <summary>
        /// Оповещение об изменении
        /// </summary>
        internal void NotifyChange(object obj, SizingChangeKind changeKind)
        {
            // Calls arriving while loading or while another notification runs are dropped, not
            // queued; this stops setters used inside Calculate from recursing.
            if (_loading || _processing)
                return;

            _processing = true;

            // Notify that sizing has changed 
            Utils.SafeCall(_changed, this, EventArgs.Empty);

            // Calculate runs only when some flag other than Content is set. Content alone only
            // raises events, marks the sizing dirty and updates state, while Content plus Medium
            // also recalculates.
            if ((changeKind & ~SizingChangeKind.Content) != 0)
            {
                Calculate(changeKind);
            }

            // Mark as modified
            if (IsNeedRecalculate(changeKind, SizingChangeKind.Content))
            {
                // Only changes carrying Content mark the sizing dirty and stamp the modification
                // time.
                _dirty = true;
                this.SizingInfo.Modified = DateTime.Now.ToString(Utils.GlobalDateTimeFormat);

                // Notify that it has changes
                Utils.SafeCall(_changed, this, EventArgs.Empty);
            }

            // The state is rebuilt after the calculation, so the validation rules see the new
            // values.
            UpdateState();

            // Reset only on normal completion; the guard is not reset if Calculate or UpdateState
            // throws.
            _processing = false;
        }

        private static bool IsNeedRecalculate(SizingChangeKind changeKind, SizingChangeKind mask)
        {
            // True when the two flag sets share at least one bit.
            return (changeKind & mask) != 0;
        }

        /// <summary>
        /// Runs a full calculation and state update directly, without raising Changed or marking
        /// the sizing dirty. Clearing _loading lets later changes take effect.
        /// </summary>
        public void Recalculate()
        {
            _processing = true;
            _loading = false; // это может быть при загрузке расчета.
            Calculate(SizingChangeKind.ForceRecalc);
            UpdateState();
            _processing = false;
        }


        /// <summary>
        /// The steps run in dependency order. The fire case feeds required mass flow, lift feeds
        /// the lines, the inlet line feeds the pressure drop, and the outlet line feeds built-up
        /// back pressure, all before results are recalculated. changeKind gains flags along the way
        /// to force the dependent steps.
        /// </summary>
        internal void Calculate(SizingChangeKind changeKind)
        {
            if (FireCase != null)
            {
                // A full fire-case recalculation is made for service, medium or forced changes;
                // any other kind only calls Calculate.
                if (IsNeedRecalculate(
                        changeKind,
                        SizingChangeKind.ServiceCond
                            | SizingChangeKind.Medium
                            | SizingChangeKind.ForceRecalc))
                {
                    FireCase.Recalculate();
                }
                else
                {
                    FireCase.Calculate();
                }

                // Adding ReqMassflow makes both lines below recalculate fully whenever a fire case
                // exists.
                changeKind |= SizingChangeKind.ReqMassflow; // пожар влияет на требуемый массовый расход.
                // Skipped when the user has locked required mass flow or the fire case has no
                // value.
                if (ServiceCondition != null && !ServiceCondition.RequiredMassFlow.PreventChanging && !FireCase.RequiredMassFlow.IsNaN)
                {
                    double valOld = FireCase.RequiredMassFlow[ServiceCondition.RequiredMassFlow.SelectedUnit];
                    // Rounding to three decimals never lowers the value. For example, 1.2344
                    // rounds to 1.234, which is smaller, so it becomes 1.235; 1.2346 rounds to
                    // 1.235 and is kept.
                    double valNew = Math.Round(valOld, 3, MidpointRounding.AwayFromZero);
                    if (valNew < valOld)
                    {
                        valNew += 0.001; // после округления значение не должно быть меньше исходного.
                    }
                    // Written without its own notification, then refreshed once, so this sizing is
                    // not re-entered.
                    ServiceCondition.RequiredMassFlow.SetValueNotNotify(valNew, ServiceCondition.RequiredMassFlow.SelectedUnit);
                    ServiceCondition.RequiredMassFlow.Update();
                }
            }


            // SetPressure and Backpressure have been changed.
            // if lift is not null then lift depends on setpress and backpressure
            if (this.Valves.Count == 1)
            {
                // Пересчет подъема клапана независимо от потерь в коллекторе и суммарного.
                Valves[0].Lift.CalculateLift();
            }

            // The inlet line is fully recalculated when any input it depends on changed; otherwise
            // it only calculates.
            if (_inletLine != null)
            {
                if (IsNeedRecalculate(
                        changeKind,
                        SizingChangeKind.ServiceCond// новые КРД
                            | SizingChangeKind.Medium
                            | SizingChangeKind.ValveLift
                            | SizingChangeKind.ValveCoef
                            | SizingChangeKind.ReqMassflow
                            | SizingChangeKind.ForceRecalc))
                    _inletLine.Recalculate();
                else
                {
                    _inletLine.Calculate();
                }

                changeKind |= SizingChangeKind.PressureDrop; // помимо перерасчет меняется перепад.
            }

            // change inlet pressure in service contition: without an inlet line there is none. The
            // service condition's values that depend on it (working volume flow) follow Changed.
            double pressureDrop = _inletLine != null ? _inletLine.PressureLoss["bar"] : double.NaN;
            // Without an inlet line the drop is NaN. Since double.Equals treats two NaN values as
            // equal, nothing is written when the stored drop is already empty.
            if (ServiceCondition != null && !pressureDrop.Equals(ServiceCondition.PressureDrop["bar"]))
            {
                ((IPEControl)ServiceCondition.PressureDrop).SetValueNotNotify(pressureDrop, "bar");
                ServiceCondition.PressureDrop.Update();
                // Raised directly, because the value above was set without notification.
                Utils.SafeCall(_changed, this, EventArgs.Empty);
            }

            if (_outletLine != null)
            {
                // The outlet mask also includes ValveSB; otherwise the rule matches the inlet
                // line.
                if (IsNeedRecalculate(
                        changeKind,
                        SizingChangeKind.ServiceCond// новые КРД
                        | SizingChangeKind.Medium
                        | SizingChangeKind.ValveLift
                        | SizingChangeKind.ValveCoef
                        | SizingChangeKind.ValveSB
                        | SizingChangeKind.ReqMassflow
                        | SizingChangeKind.ForceRecalc))
                {
                    _outletLine.Recalculate();
                }
                else
                {
                    _outletLine.Calculate();
                }
                if (ServiceCondition != null)
                {
                    
                    ((IPEControl)this.ServiceCondition.BackPressureBuiltUp).SetValueNotNotify(_outletLine.BuiltupBackPressure["bar"], "bar");
                    this.ServiceCondition.BackPressureBuiltUp.Update();

                    // перерасчет мертвой зоны коллектора
                    if (ServiceCondition.BackPressure != null)
                    {
                        // Refreshed so values derived from back pressure follow the new built-up
                        // value.
                        _serviceCondition.BackPressure.Update();
                    }
                }
            }

            if (this.Valves.Count == 1)
            {
                // Пересчет коэффицентов КК для выходного расчета.
                Valves[0].Coefficients.Recalculate();
            }

            if (CalculationResult != null)
            {
                // The sizing's own result comes after all inputs above are current.
                CalculationResult.Recalculate();
            }

            // calculate valve cdtp and pressure reaction force.
            foreach (Valve v in this.Valves)
            {
                if (v.CalculationResult != null)
                {
                    // Each valve computes CDTP first, then its result, then its own state.
                    v.CalculationResult.CalculateCdtp();
                    v.CalculationResult.Recalculate();
                    v.CalculationResult.UpdateState();
                }
            }

            // Специальное условие для API 520. Пересчитываем расчеты клапанов.
            if (this is API520.API520Sizing)
            {
                API520.API520Sizing ac = this as API520.API520Sizing;
                foreach (API520Valve av in ac.API520Valves)
                {
                    if (av.CalculationResult != null)
                    {
                        av.CalculationResult.Recalculate();
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// наследник имеет возможно свои особенности, для их реализации в нем нужно перегрузить данную функцию
        /// те связанные с величиной скорости, размерами трубопровода.
        /// </summary>
        /// <param name="info">корректные единицы для заключения.</param>
        public virtual void ResetUnits(UnitsInfo info)
        {
            // Applies units to each part in turn; the derived class can override this to add parts
            // of its own.
            ResetUnitsRecursive(Configuration, info);
            ResetUnitsRecursive(CalculationResult, info);
            ResetUnitsRecursive(FireCase, info);
            ResetUnitsRecursive(Medium, info);
            ResetUnitsRecursive(ServiceCondition, info);
            ResetUnitsRecursive(InletLine, info);
            ResetUnitsRecursive(OutletLine, info);
            // Valves are walked one by one here, outside the property walk above.
            foreach (Valve valv in Valves)
                ResetUnitsRecursive(valv, info);
        }

        /// <summary>
        /// Format numeric values.
        /// </summary>
        public virtual void SetNumberFormat(UnitsInfo info)
        {
            // Mirrors ResetUnits over the same parts, applying number formats instead of units.
            SetNumberFormatRecursive(Configuration, info);
            SetNumberFormatRecursive(CalculationResult, info);
            SetNumberFormatRecursive(FireCase, info);
            SetNumberFormatRecursive(Medium, info);
            SetNumberFormatRecursive(ServiceCondition, info);
            SetNumberFormatRecursive(InletLine, info);
            SetNumberFormatRecursive(OutletLine, info);
            foreach (Valve valv in Valves)
                SetNumberFormatRecursive(valv, info);
        }

        /// <summary>
        /// Walks public, non-indexed instance properties whose declared type comes from this
        /// assembly. Properties whose name contains "parent", in any case, are skipped, so the walk
        /// does not climb back to the owning sizing. Physical quantities are reset directly; other
        /// values are walked recursively. Null parts end the branch.
        /// </summary>
        internal void ResetUnitsRecursive(object parent, UnitsInfo info)
        {
            if (parent == null)
                return;

            PropertyInfo[] props = parent.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);

            foreach (PropertyInfo prop in props)
            {
                if (prop.PropertyType.Assembly.Equals(Assembly.GetExecutingAssembly()) &&
                    prop.GetIndexParameters().Length <= 0 &&
                    !prop.Name.ToLower().Contains("parent") &&
                    !prop.IsDefined(typeof(SkipAttribute), false))
                {
                    // The check uses the declared property type; a value typed exactly as
                    // PhysicalEntity is walked instead of being reset.
                    if (prop.PropertyType.IsSubclassOf(typeof(PhysicalEntity)))
                    {
                        PhysicalEntity entity = (PhysicalEntity)prop.GetValue(parent, null);
                        if (entity != null)
                        {
                            entity.ResetUnits(info);
                        }
                    }
                    else
                    {
                        // The walk does not remember visited objects; only the name filter and
                        // SkipAttribute stop it from following a reference cycle.
                        object child = prop.GetValue(parent, null);
                        if (child != null)
                        {
                            ResetUnitsRecursive(child, info);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Walks the same property graph as ResetUnitsRecursive, calling SetNumberFormat instead of
        /// ResetUnits.
        /// </summary>
        internal void SetNumberFormatRecursive(object parent, UnitsInfo info)
        {
            if (parent == null)
                return;

            PropertyInfo[] props = parent.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);

            foreach (PropertyInfo prop in props)
            {
                if (prop.PropertyType.Assembly.Equals(Assembly.GetExecutingAssembly()) &&
                    prop.GetIndexParameters().Length <= 0 &&
                    !prop.Name.ToLower().Contains("parent") &&
                    !prop.IsDefined(typeof(SkipAttribute), false))
                {
                    if (prop.PropertyType.IsSubclassOf(typeof(PhysicalEntity)))
                    {
                        PhysicalEntity entity = (PhysicalEntity)prop.GetValue(parent, null);
                        if (entity != null)
                        {
                            entity.SetNumberFormat(info);
                        }
                    }
                    else
                    {
                        object child = prop.GetValue(parent, null);
                        if (child != null)
                        {
                            SetNumberFormatRecursive(child, info);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copy.
        /// </summary>
        /// <returns>Copy of sizing.</returns>
        public override object Copy()
        {
            // After the base copy, the sizing is recalculated, which also clears _loading. Each
            // valve's components are then relinked to their own valve.
            Sizing ret = base.Copy() as Sizing;
            if (ret != null)
            {
                ret.Recalculate();
                foreach (var valve in ret.Valves)
                {
                    valve.Components.UpdateParentValve(valve);
                }
            }
            return ret;
        }

        /// <summary>
        /// Copy as Copy makes it, but without recalculating it; the reports work on the results as
        /// they are.
        /// </summary>
        public Sizing CopyWithoutRecalculation()
        {
            // Relinks valve components like Copy, but leaves the copied results and the loading
            // flag exactly as the base copy produced them.
            Sizing ret = base.Copy() as Sizing;
            if (ret != null)
            {
                foreach (var valve in ret.Valves)
                {
                    valve.Components.UpdateParentValve(valve);
                }
            }
            return ret;
        }

        #region IComparable Members

        public int CompareTo(Sizing other)
        {
            // Compares tags with culture rules, without the empty-tag placement used by
            // CompareByTagAsc; other must not be null.
            int result = String.Compare(this.TagNo, other.TagNo, StringComparison.CurrentCulture);
            return result;
        }
        #endregion
    }
}
