using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.StateManagement;
using System;
using System.CodeDom;
using System.Windows.Forms;


namespace Pelvirel.Valvestar.Core.Sizings.API520
{
    /// <summary>
    /// Two-phase property inputs shared by the section-specific subclasses. The XmlInclude
    /// attributes let the XML serializer write and read them through this base type.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlInclude(typeof(ProcessDataD23))]
    [System.Xml.Serialization.XmlInclude(typeof(ProcessDataD21))]
    [System.Xml.Serialization.XmlInclude(typeof(ProcessDataD22))]
    public abstract class ProcessData : StatefulObject
    {
        #region Fields
        private ItemWithoutUnit _nc;
        private ItemWithoutUnit _omega;
        private Sizing _parentSizing;
        #endregion

        #region Properties
        /// <summary>
        /// Not serialized, so it must be set again after loading; until it is, changes only update
        /// this object's own state.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Sizing ParentSizing
        {
            get { return _parentSizing; }
            set { _parentSizing = value; }
        }
        #endregion

        #region Init & Eventhandler
        protected ProcessData()
        {
            _nc = new ItemWithoutUnit();
            _omega = new ItemWithoutUnit();
        }
        #endregion

        #region Properties
        /// <summary>
        /// The setter copies the incoming value into the existing instance. Subclasses subscribe to
        /// this instance, so replacing it would detach their handlers. A null value is ignored.
        /// </summary>
        public ItemWithoutUnit nc
        {
            get { return _nc; }
            set
            {
                //do not write value directly into the field because this will break event handlers
                if (value != null)
                    _nc[value.SelectedUnit] = value[value.SelectedUnit];
            }
        }

        /// <summary>
        /// The setter discards its value and never stores anything.
        /// </summary>
        public ItemWithoutUnit omega
        {
            get { return _omega; }
            //omega is a constant and must not be change (no setter)
            set { }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Shared handler for every input item. With a parent, it asks for a forced recalculation
        /// of the sizing; without one, it only refreshes this object's state.
        /// </summary>
        protected void ItemChanged(object sender, EventArgs e)
        {
            if (ParentSizing != null)
                ParentSizing.NotifyChange(this, SizingChangeKind.Content | SizingChangeKind.ForceRecalc);
            else
                UpdateState();
        }

        /// <summary>
        /// Process data adds no state messages of its own, so any previous state is cleared.
        /// </summary>
        protected override void OnUpdateState()
        {
            ClearState();
        }
        #endregion
    }

    /// <summary>
    /// Property inputs for the D.2.1 two-phase sections.
    /// </summary>
    [Serializable]
    public class ProcessDataD21 : ProcessData
    {
        #region Fields        
        private ItemWithoutUnit _x0;
        private SpecificVolume _vv0;
        private SpecificVolume _v0;
        private SpecificVolume _vvl0;
        private AvailableEnergy _hvl0;
        private SpecificHeatCapacity _Cp;
        private ItemWithoutUnit _k;
        private SpecificVolume _v9;
        private SpecificVolume _vvg0;
        #endregion

        #region Init & Eventhandler
        public ProcessDataD21()
        {
            _x0 = new ItemWithoutUnit();
            _vv0 = new SpecificVolume();
            _v0 = new SpecificVolume();
            _vvl0 = new SpecificVolume();
            _hvl0 = new AvailableEnergy();
            _Cp = new SpecificHeatCapacity();
            _k = new ItemWithoutUnit();
            _v9 = new SpecificVolume();
            _vvg0 = new SpecificVolume();
            // Must run after every item is created, because each item's Changed event is
            // subscribed here.
            SubscribeEvents(true);
        }
        /// <summary>
        /// Pass true to attach ItemChanged to every input item and false to detach it. The same
        /// item list must stay in both branches so that detaching mirrors attaching.
        /// </summary>
        private void SubscribeEvents(bool subscribe)
        {
            if (subscribe)
            {
                nc.Changed += ItemChanged;
                _x0.Changed += ItemChanged;
                _vv0.Changed += ItemChanged;
                _v0.Changed += ItemChanged;
                _vvl0.Changed += ItemChanged;
                _hvl0.Changed += ItemChanged;
                _Cp.Changed += ItemChanged;
                _k.Changed += ItemChanged;
                _v9.Changed += ItemChanged;
                _vvg0.Changed += ItemChanged;
            }
            else
            {
                nc.Changed -= ItemChanged;
                _x0.Changed -= ItemChanged;
                _vv0.Changed -= ItemChanged;
                _v0.Changed -= ItemChanged;
                _vvl0.Changed -= ItemChanged;
                _hvl0.Changed -= ItemChanged;
                _Cp.Changed -= ItemChanged;
                _k.Changed -= ItemChanged;
                _v9.Changed -= ItemChanged;
                _vvg0.Changed -= ItemChanged;
            }
        }
        #endregion

        #region Properties
        public ItemWithoutUnit x0
        {
            get { return _x0; }
            set
            {
                //do not write value directly into the field because this will break event handlers
                if (value != null)
                    _x0[value.SelectedUnit] = value[value.SelectedUnit];
            }
        }

        public ItemWithoutUnit k
        {
            get { return _k; }
            set
            {
                //do not write value directly into the field because this will break event handlers
                if (value != null)
                    _k[value.SelectedUnit] = value[value.SelectedUnit];
            }
        }

        public SpecificVolume vv0
        {
            get { return _vv0; }
            set
            {
                //do not write value directly into the field because this will break event handlers
                if (value != null)
                    _vv0[value.SelectedUnit] = value[value.SelectedUnit];
            }
        }

        public SpecificVolume v0
        {
            get { return _v0; }
            set
            {
                //do not write value directly into the field because this will break event handlers
                if (value != null)
                    _v0[value.SelectedUnit] = value[value.SelectedUnit];
            }
        }

        public SpecificVolume vvl0
        {
            get { return _vvl0; }
            set
            {
                //do not write value directly into the field because this will break event handlers
                if (value != null)
                    _vvl0[value.SelectedUnit] = value[value.SelectedUnit];
            }
        }

        public SpecificVolume v9
        {
            get { return _v9; }
            set
            {
                //do not write value directly into the field because this will break event handlers
                if (value != null)
                    _v9[value.SelectedUnit] = value[value.SelectedUnit];
            }
        }

        public SpecificVolume vvg0
        {
            get { return _vvg0; }
            set
            {
                //do not write value directly into the field because this will break event handlers
                if (value != null)
                    _vvg0[value.SelectedUnit] = value[value.SelectedUnit];
            }
        }

        public AvailableEnergy hvl0
        {
            get { return _hvl0; }
            set
            {
                //do not write value directly into the field because this will break event handlers
                if (value != null)
                    _hvl0[value.SelectedUnit] = value[value.SelectedUnit];
            }
        }

        public SpecificHeatCapacity Cp
        {
            get { return _Cp; }
            set
            {
                //do not write value directly into the field because this will break event handlers
                if (value != null)
                    _Cp[value.SelectedUnit] = value[value.SelectedUnit];
            }
        }
        #endregion

        #region Methods
        protected override void OnUpdateState()
        {
            base.OnUpdateState();
        }

        /// <summary>
        /// Event subscriptions are not restored by binary deserialization, so they are attached
        /// again here; without this, edits after loading would not trigger a recalculation.
        /// </summary>
        [System.Runtime.Serialization.OnDeserialized()]
        private void AfterBinaryDeserialization(System.Runtime.Serialization.StreamingContext context)
        {
            this.SubscribeEvents(true);
        }
        #endregion
    }

    /// <summary>
    /// Property inputs for the D.2.2 two-phase section.
    /// </summary>
    [Serializable]
    public class ProcessDataD22 : ProcessData
    {
        #region Fields        
        private Density _rhol0;
        private SpecificHeatCapacity _Cp;
        private Pressure _Ps;
        private SpecificVolume _vvls;
        private AvailableEnergy _hvls;
        private Density _rho9;
        private ItemWithoutUnit _ns;
        private bool _isLowSubcooling;

        #endregion

        #region Init & Eventhandler
        public ProcessDataD22()
        {
            _vvls = new SpecificVolume();
            _hvls = new AvailableEnergy();
            _Cp = new SpecificHeatCapacity();
            _Ps = new Pressure();
            _rhol0 = new Density();
            _rho9 = new Density();
            _ns = new ItemWithoutUnit();
            _isLowSubcooling = false;
            // Subscribes after every item exists. IsLowSubcoolingRegion is a plain bool with no
            // event, so changing it does not trigger a recalculation.
            SubscribeEvents(true);
        }
        #endregion

        #region Properties
        public SpecificVolume vvls
        {
            get { return _vvls; }
            set
            {
                //do not write value directly into the field because this will break event handlers
                if (value != null)
                    _vvls[value.SelectedUnit] = value[value.SelectedUnit];
            }
        }

        public AvailableEnergy hvls
        {
            get { return _hvls; }
            set
            {
                //do not write value directly into the field because this will break event handlers
                if (value != null)
                    _hvls[value.SelectedUnit] = value[value.SelectedUnit];
            }
        }

        public SpecificHeatCapacity Cp
        {
            get { return _Cp; }
            set
            {
                //do not write value directly into the field because this will break event handlers
                if (value != null)
                    _Cp[value.SelectedUnit] = value[value.SelectedUnit];
            }
        }

        public Density rhol0
        {
            get { return _rhol0; }
            set
            {
                //do not write value directly into the field because this will break event handlers
                if (value != null)
                    _rhol0[value.SelectedUnit] = value[value.SelectedUnit];
            }
        }

        public Density rho9
        {
            get { return _rho9; }
            set
            {
                //do not write value directly into the field because this will break event handlers
                if (value != null)
                    _rho9[value.SelectedUnit] = value[value.SelectedUnit];
            }
        }

        /// <summary>
        /// AssignPressure is used instead of the indexer copy, so whatever happens on a null value
        /// is up to AssignPressure.
        /// </summary>
        public Pressure Ps
        {
            get { return _Ps; }
            set
            {
                //do not write value directly into the field because this will break event handlers
                _Ps.AssignPressure(value);
            }
        }

        /// <summary>
        /// Read-only; it can only be changed through the returned instance, and that change still
        /// raises ItemChanged.
        /// </summary>
        public ItemWithoutUnit ns
        {
            get { return _ns; }
        }

        public bool IsLowSubcoolingRegion
        {
            get { return _isLowSubcooling; }
            set { _isLowSubcooling = value; }
        }
        #endregion

        #region Methods
        private void SubscribeEvents(bool subscribe)
        {
            if (subscribe)
            {
                nc.Changed += ItemChanged;
                _vvls.Changed += ItemChanged;
                _hvls.Changed += ItemChanged;
                _Cp.Changed += ItemChanged;
                _Ps.Changed += ItemChanged;
                _rhol0.Changed += ItemChanged;
                _rho9.Changed += ItemChanged;
                _ns.Changed += ItemChanged;
            }
            else
            {
                nc.Changed -= ItemChanged;
                _vvls.Changed -= ItemChanged;
                _hvls.Changed -= ItemChanged;
                _Cp.Changed -= ItemChanged;
                _Ps.Changed -= ItemChanged;
                _rhol0.Changed -= ItemChanged;
                _rho9.Changed -= ItemChanged;
                _ns.Changed -= ItemChanged;
            }
        }

        protected override void OnUpdateState()
        {
            base.OnUpdateState();
        }

        /// <summary>
        /// Attaches the handlers again after binary deserialization, for the same reason as in
        /// ProcessDataD21.
        /// </summary>
        [System.Runtime.Serialization.OnDeserialized()]
        private void AfterBinaryDeserialization(System.Runtime.Serialization.StreamingContext context)
        {
            this.SubscribeEvents(true);
        }
        #endregion
    }

}
