using System;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Globalization;
using Pelvirel.Valvestar.Core.Profiles;
using System.Runtime.Serialization;
using System.Reflection;

namespace Pelvirel.Valvestar.Core.Units
{
    /// <summary>
    /// Base for all quantity types. The value is always stored in the default unit, which is the
    /// member with value 0 of UnitType; the selected unit only controls display, serialization and
    /// event behaviour. Instances compare by value within Epsilon rather than by reference.
    /// </summary>
    [Serializable]
    public abstract class PhysicalEntity : CanCopy, IXmlSerializable, IPEControl
    {
        #region Static Fields

        /// <summary>
        /// Tolerance for Equals and the hash, applied in the default unit. For example, two Area
        /// values 5e-7 m2 apart are equal; two values 2e-6 m2 apart are not.
        /// </summary>
        public static readonly double Epsilon = 1e-6d;

        private const StringComparison _oic = StringComparison.OrdinalIgnoreCase;

        #endregion

        #region Private Fields

        /// <summary>
        /// The currently selected unit information.
        /// </summary>
        private UnitInfo _selectedUnitInfo;

        /// <summary>
        /// The default (internal) unit.
        /// </summary>
        private string _defaultUnit;

        /// <summary>
        /// The selected display unit.
        /// </summary>
        private string _selectedUnit;

        /// <summary>
        /// The value saved in the default (internal) unit.
        /// </summary>
        private double _value;

        /// <summary>
        /// Only stored, copied by AssignEntity and written to XML by this class. Any write that
        /// leaves the value NaN or infinite clears it.
        /// </summary>
        private bool _preventChanging;

        /// <summary>
        /// Determines if the property is read only.
        /// </summary>
        private bool _readOnly;

        /// <summary>
        /// Stop all events.
        /// </summary>
        private bool _stopFiringEvents;

        /// <summary>
        /// Subscribers held while the instance is serialized (a copy is made by serializing it).
        /// </summary>
        [NonSerialized]
        private EventHandler[] _subscribers;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PhysicalEntity"/> class.
        /// </summary>
        protected PhysicalEntity()
        {
            // Runs inside the base constructor, before any subclass constructor body. UnitType
            // must therefore not depend on subclass instance fields.
            this.Initialize();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PhysicalEntity"/> class.
        /// </summary>
        /// <param name="value">Default is <see cref="System.Double.NaN"/>.</param>
        /// <param name="unit">The unit as string.</param>
        protected PhysicalEntity(double value, string unit)
            : this()
        {
            // The value is assigned first because the indexer setter also switches the selected
            // unit and raises SelectedUnitChanged. The following SelectedUnit assignment then
            // finds the same unit and raises nothing.
            this[unit] = value;
            this.SelectedUnit = unit;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PhysicalEntity"/> class.
        /// </summary>
        /// <param name="value">Default is <see cref="System.Double.NaN"/>.</param>
        /// <param name="unit">The unit as Enum.</param>
        protected PhysicalEntity(double value, Enum unit)
            : this(value, unit.ToString("G"))
        {
        }

        #endregion

        #region Non-Public Instance Methods

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        private void Initialize()
        {
            // Enum.GetName with 0 makes the enum member with value 0 the internal unit. Every unit
            // enum must place its base unit at value 0.
            this._defaultUnit = Enum.GetName(this.UnitType, 0);
            // Every new instance reads the current profile's user-defined units, so a profile with
            // an entry for this type must exist before construction.
            this._selectedUnit = Profile.CurrentProfile.Options.UnitsInfo[UnitsByStandard.UserDefined][GetType()].Unit;
            this._value = Double.NaN;
            this._readOnly = false;
        }

        /// <summary>
        /// Changes only the display unit; the stored value is untouched. It raises
        /// SelectedUnitChanged if the unit differs, then Updated.
        /// </summary>
        public virtual void ResetUnits(UnitsInfo unitsInfo)
        {
            var ui = unitsInfo[this.GetType()];
            this.SelectedUnit = ui.Unit;
            this.Update();
        }

        /// <summary>
        /// Replaces only the format information used by ValueAsString. Value and unit are kept, and
        /// Updated is raised.
        /// </summary>
        public virtual void SetNumberFormat(UnitsInfo unitsInfo)
        {
            var ui = unitsInfo[this.GetType()];
            this._selectedUnitInfo = ui;
            this.Update();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the default (internal) unit.
        /// </summary>
        /// <value>The default unit.</value>
        public string DefaultUnit
        {
            get { return this._defaultUnit; }
            protected set { this._defaultUnit = value; }
        }

        /// <summary>
        /// Gets or sets the selected display unit.
        /// </summary>
        /// <value>The selected unit.</value>
        public string SelectedUnit
        {
            get
            {
                return this._selectedUnit;
            }
            set
            {
                // The comparison ignores case, so "Degree" and "degree" count as the same unit and
                // raise no event.
                if (string.Equals(this._selectedUnit, value, StringComparison.OrdinalIgnoreCase))
                {
                    return;
                }
                this._selectedUnit = value;
                this.OnSelectedUnitChanged();
            }
        }

        /// <summary>
        /// Falls back to the current profile until SetNumberFormat has supplied a specific entry.
        /// </summary>
        public UnitInfo SelectedUnitInfo
        {
            get
            {
                if (this._selectedUnitInfo == null)
                {
                    return Profile.CurrentProfile.Options.UnitsInfo[UnitsByStandard.UserDefined][this.GetType()];
                }
                return this._selectedUnitInfo;
            }
        }

        /// <summary>
        /// Gets or sets the value saved in the default (internal) unit.
        /// </summary>
        /// <value>The value.</value>
        protected double Value
        {
            get
            {
                return this._value;
            }
            set
            {
                this._value = value;
            }
        }

        /// <summary>
        /// Infinity counts as empty as well as NaN. ToString, the hash and Equals all treat such
        /// values as having no value.
        /// </summary>
        public virtual bool IsNaN
        {
            get
            {
                return Double.IsNaN(this._value) || Double.IsInfinity(this._value);
            }
        }

        [XmlIgnore]
        public virtual bool IsZeroInSelectedUnit
        {
            // Double.Epsilon is the smallest positive double, not PhysicalEntity.Epsilon, so only
            // values of essentially exact zero qualify. NaN yields false.
            get { return (Math.Abs(this[this.SelectedUnit]) < Double.Epsilon) ? true : false; } //must work for NaN also: NaN < Epsilon == false
        }

        public virtual bool PreventChanging
        {
            get
            {
                return this._preventChanging;
            }
            set
            {
                this._preventChanging = value;
            }
        }

        /// <summary>
        /// Writes the selected unit field directly, so no SelectedUnitChanged is raised. Units
        /// other than the default go through ConvertFrom, which sets Value.
        /// </summary>
        private void SetValueUnitWithoutEventOrCheck(double value, string unit)
        {
            this._selectedUnit = unit;
            if (unit == this.DefaultUnit)
            {
                this.Value = value;
            }
            else
            {
                this.ConvertFrom(unit, value);
            }
            if (this.IsNaN)
            {
                this._preventChanging = false;
            }
        }

        /// <summary>
        /// Same as above but keeps the current selected unit. Only the value changes.
        /// </summary>
        private void SetValueNotNotifyOrCheck(double value, string unit)
        {
            if (unit == this.DefaultUnit)
            {
                this.Value = value;
            }
            else
            {
                this.ConvertFrom(unit, value);
            }
            if (this.IsNaN)
            {
                this._preventChanging = false;
            }
        }

        public bool ReadOnly
        {
            get { return this._readOnly; }
        }

        #endregion

        #region Public Instance Methods

        #region UnitType

        /// <summary>
        /// Gets the type of the unit.
        /// </summary>
        /// <value>The type of the unit.</value>
        public abstract Type UnitType { get; }

        #region ConvertFrom

        /// <summary>
        /// Converts a value in the specified unit to the default unit and saves this value.
        /// </summary>
        /// <param name="pressureUnit">The specified unit.</param>
        /// <param name="value">The value in the specified unit.</param>
        protected abstract void ConvertFrom(string pressureUnit, double value);

        #endregion

        #region ConvertTo

        /// <summary>
        /// Converts the from the default unit to the specified unit.
        /// </summary>
        /// <param name="pressureUnit">The specified unit.</param>
        /// <returns>The value in the specified unit.</returns>
        protected abstract double ConvertTo(string pressureUnit);

        #endregion

        #region SetValueWithoutEvent

        /// <summary>
        /// Honours the read-only flag. It stores the value and switches the unit silently, with no
        /// equality check and no events.
        /// </summary>
        public void SetValueWithoutEvent(double value, string unit)
        {
            if (this._readOnly)
            {
                return;
            }
            this.SetValueUnitWithoutEventOrCheck(value, unit);
        }

        public void SetValueWithoutEvent(double value, Enum unit)
        {
            this.SetValueWithoutEvent(value, Enum.GetName(this.UnitType, unit));
        }

        #endregion

        #endregion

        #region Reset

        /// <summary>
        /// Resets this object to the empty state.
        /// </summary>
        public void Reset()
        {
            if (this._readOnly)
            {
                return;
            }
            this.Value = Double.NaN;
            this.OnChanged();
        }

        #endregion

        #region Access with Indexer

        /// <summary>
        /// Indexer to access the value with a specific unit.
        /// </summary>
        /// <value></value>
        public virtual double this[string unit]
        {
            get
            {
                // The comparison with the default unit is ordinal and case-sensitive, unlike
                // SelectedUnit. Other spellings reach ConvertTo, whose Enum.Parse is also
                // case-sensitive.
                if (unit == this.DefaultUnit)
                {
                    return this.Value;
                }
                else
                {
                    return this.ConvertTo(unit);
                }
            }

            set
            {
                if (this._readOnly)
                {
                    return;
                }
                // The old value is read in the incoming unit, so the change test compares like
                // with like.
                string oldSelectedUnit = this._selectedUnit;
                double oldValue = this[unit];
                // The no-change shortcuts apply only when the unit stays the same. A unit switch
                // always stores the value and raises both events.
                if (string.Equals(oldSelectedUnit, unit, StringComparison.OrdinalIgnoreCase))
                {
                    if (Double.IsNaN(value) && Double.IsNaN(oldValue))
                    {
                        return;
                    }
                    if (Double.IsPositiveInfinity(value) && Double.IsPositiveInfinity(oldValue))
                    {
                        return;
                    }
                    if (Double.IsNegativeInfinity(value) && Double.IsNegativeInfinity(oldValue))
                    {
                        return;
                    }
                    // This also swallows a change from +infinity to -infinity or back.
                    if (Double.IsInfinity(value) && Double.IsInfinity(oldValue))
                    {
                        return;
                    }
                    if (Utils.IsEquals(oldValue, value))
                    {
                        return;
                    }
                }
                // Event order is fixed: Changed is raised before SelectedUnitChanged.
                this.SetValueUnitWithoutEventOrCheck(value, unit);
                this.OnChanged();
                if (!string.Equals(oldSelectedUnit, unit, StringComparison.OrdinalIgnoreCase))
                {
                    this.OnSelectedUnitChanged();
                }
            }
        }

        public virtual double this[Enum unit]
        {
            get
            {
                return this[Enum.GetName(this.UnitType, unit)];
            }
            set
            {
                this[Enum.GetName(this.UnitType, unit)] = value;
            }
        }

        /// <summary>
        /// Reachable only through IPEControl. No event is raised.
        /// </summary>
        void IPEControl.SetReadOnly(bool readOnly)
        {
            this._readOnly = readOnly;
        }

        /// <summary>
        /// Bypasses both the read-only flag and the no-change test. Changed is always raised, and
        /// the selected unit is kept.
        /// </summary>
        void IPEControl.SetValue(double value, string unit)
        {
            this.SetValueNotNotifyOrCheck(value, unit);
            this.OnChanged();
        }

        /// <summary>
        /// Like IPEControl.SetValue but without the Changed event. It also ignores the read-only
        /// flag.
        /// </summary>
        public void SetValueNotNotify(double value, string unit)
        {
            this.SetValueNotNotifyOrCheck(value, unit);
        }

        /// <summary>
        /// Ignores the read-only flag, unlike Reset.
        /// </summary>
        void IPEControl.SetEmpty()
        {
            this._value = Double.NaN;
            this.OnChanged();
        }

        void IPEControl.SetEmptyNotNotify()
        {
            this._value = Double.NaN;
        }

        #endregion

        #region GetHashCode

        /// <summary>
        /// Gets the hash code for this instance.
        /// </summary>
        /// <returns>A 32-bit signed integer hash code.</returns>
        /// <remarks>
        /// This method has to consider a precision of Epsilon.
        /// The trick is to round the values with precision to Epsilon on the default unit
        /// and then combine it with the value of the default unit and the type itself.
        /// This way comparision of values which are different should not differ in
        /// a second value of Epsilon. Rare failures will not be cutted off. Can not be changed because of softwarecompatibity.
        /// </remarks>
        public override int GetHashCode()
        {
            // Every empty value hashes to 0, consistent with Equals treating two empty values as
            // equal.
            if (this.IsNaN)
            {
                return 0;
            }
            int hashCode;
            try
            {
                StringBuilder s = new StringBuilder(this.UnitType.FullName);
                // The value is scaled to Epsilon steps and truncated. For example, 1.0000004 m2 /
                // 1e-6 = 1000000.4, which becomes "1000000". The type name and default unit are
                // part of the key, so equal numbers of different quantities hash differently.
                s.Append(Math.Truncate(this[this.DefaultUnit] / Epsilon).ToString(NumberFormatInfo.InvariantInfo));
                s.Append(this.DefaultUnit);
                hashCode = s.ToString().GetHashCode();
            }
            catch
            {
                // Any failure while building the key yields 0 instead of an exception.
                hashCode = 0;
            }
            return hashCode;

        }

        #endregion

        #region ToString

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            return this.ToString(this.SelectedUnit);
        }

        public virtual string ToString(string unit)
        {
            // An empty quantity displays as an empty string, with no unit.
            if (this.IsNaN)
            {
                return string.Empty;
            }
            return string.Format("{0} [{1}]", this.ValueAsString(unit), this.LocalizedUnit(unit));
        }

        public virtual string ValueAsString()
        {
            return this.ValueAsString(this.SelectedUnit);
        }

        public virtual string ValueAsString(string unit)
        {
            // The number format comes from the profile; the decimal separator comes from the
            // current UI culture.
            var ui = this.SelectedUnitInfo ?? Profile.CurrentProfile.Options.UnitsInfo[UnitsByStandard.UserDefined][this.GetType()];
            var localValue = this[unit];
            return localValue.ToString(ui.Format, CultureInfo.CurrentCulture.NumberFormat);
        }

        public string LocalizedUnit()
        {
            return LocalizedUnit(this.SelectedUnit);
        }

        public string LocalizedUnit(string unit)
        {
            // The resource key is the enum type name plus the unit, for example
            // "AngleUnit.degree".
            return Utils.GetResourceString(this.UnitType.Name + "." + unit);
        }

        #endregion

        #region Compare With Epsilon

        public static bool operator >(PhysicalEntity physicalEntity1, PhysicalEntity physicalEntity2)
        {
            // Both sides are read in the left operand's default unit, and the types are not
            // checked. Any NaN makes the result false, and a null operand throws.
            return physicalEntity1[physicalEntity1.DefaultUnit] > physicalEntity2[physicalEntity1.DefaultUnit];
        }

        public static bool operator <(PhysicalEntity physicalEntity1, PhysicalEntity physicalEntity2)
        {
            return physicalEntity1[physicalEntity1.DefaultUnit] < physicalEntity2[physicalEntity1.DefaultUnit];
        }

        /// <summary>
        /// Equals is checked first so that values within Epsilon count as &lt;= even when the raw
        /// numbers are ordered the other way.
        /// </summary>
        public static bool operator <=(PhysicalEntity physicalEntity1, PhysicalEntity physicalEntity2)
        {
            if (physicalEntity1.Equals(physicalEntity2))
            {
                return true;
            }
            return physicalEntity1 < physicalEntity2;
        }

        public static bool operator >=(PhysicalEntity physicalEntity1, PhysicalEntity physicalEntity2)
        {
            if (physicalEntity1.Equals(physicalEntity2))
            {
                return true;
            }
            return physicalEntity1 > physicalEntity2;
        }

        /// <summary>
        /// A null right operand reaches Equals, which returns false. Two nulls are equal through
        /// the reference check.
        /// </summary>
        public static bool operator ==(PhysicalEntity physicalEntity1, PhysicalEntity physicalEntity2)
        {
            if (Object.ReferenceEquals(physicalEntity1, physicalEntity2))
            {
                return true;
            }
            if (Object.ReferenceEquals(physicalEntity1, null))
            {
                return false;
            }
            return physicalEntity1.Equals(physicalEntity2);
        }

        public static bool operator !=(PhysicalEntity physicalEntity1, PhysicalEntity physicalEntity2)
        {
            return !(physicalEntity1 == physicalEntity2);
        }

        /// <summary>
        /// Requires the exact runtime type, so a Coefficient never equals an ItemWithoutUnit
        /// holding the same number.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this.GetType() != obj.GetType())
            {
                return false;
            }
            PhysicalEntity value1Temp = (PhysicalEntity)obj;
            // Two empty values are equal; one empty and one filled are not, because the difference
            // below is NaN.
            if (this.IsNaN && value1Temp.IsNaN)
            {
                return true;
            }
            double diff = this[this.DefaultUnit] - value1Temp[this.DefaultUnit];
            if (Double.IsNaN(diff) || Double.IsInfinity(diff))
            {
                // Can't compare both at the moment
                return false;
            }
            // The tolerance is inclusive: a difference of exactly 1e-6 still counts as equal.
            return (Math.Abs(diff) > PhysicalEntity.Epsilon) ? false : true;
        }

        /// <summary>
        /// Unlike the == operator, this returns false when both arguments are null.
        /// </summary>
        public static bool Equals(PhysicalEntity physicalEntity1, PhysicalEntity physicalEntity2)
        {
            if (physicalEntity1 == (PhysicalEntity)null || physicalEntity2 == (PhysicalEntity)null)
            {
                return false;
            }
            if (Object.ReferenceEquals(physicalEntity1, physicalEntity2))
            {
                return true;
            }
            return physicalEntity1.Equals(physicalEntity2);
        }

        /// <summary>
        /// Gets the names for a specific unit type.
        /// </summary>
        /// <param name="unitType">Type of the unit.</param>
        /// <returns>The names of the unit type.</returns>
        public static string[] GetNames(Type unitType)
        {
            return Enum.GetNames(unitType);
        }

        /// <summary>
        /// Gets the names for the specific unit type of this instance.
        /// </summary>
        /// <returns>The names of the unit type.</returns>
        public string[] GetNames()
        {
            return Enum.GetNames(this.UnitType);
        }

        #endregion

        #region Event Methods

        internal virtual void OnChanged()
        {
            // All events go through SafeCall, so they are suppressed while deserialization is in
            // progress.
            SafeCall(Changed);
        }

        public virtual void Update()
        {
            SafeCall(Updated);
        }

        protected void SafeCall(EventHandler handler)
        {
            SafeCall(handler, EventArgs.Empty);
        }

        protected void SafeCall(EventHandler handler, EventArgs args)
        {
            // The flag is set only between the OnDeserializing and OnDeserialized callbacks.
            if (this._stopFiringEvents)
            {
                return;
            }
            Utils.SafeCall(handler, this, args);
        }

        internal virtual void OnSelectedUnitChanged()
        {
            SafeCall(SelectedUnitChanged);
        }

        #region Events
        /// <summary>
        /// Each event starts with an empty delegate, so it is never null even when no one
        /// subscribes.
        /// </summary>
        public event EventHandler Changed = delegate { };

        public event EventHandler Updated = delegate { };

        public event EventHandler SelectedUnitChanged = delegate { };
        #endregion

        #endregion

        #region LocalizedSelectedUnit

        public string LocalizedSelectedUnit
        {
            get
            {
                return this.LocalizedUnit(this.SelectedUnit);
            }
        }

        #endregion

        #region SerializationEvents

        [OnDeserializing()]
        internal void OnDeserializingMethod(System.Runtime.Serialization.StreamingContext context)
        {
            // Set this to true so that no changed or selectedunit eventhandler are called during deserialization
            this._stopFiringEvents = true;
        }

        [OnDeserialized()]
        internal void OnDeserializedMethod(System.Runtime.Serialization.StreamingContext context)
        {
            // Reset this to false because we finisthed deserialization 
            this._stopFiringEvents = false;
        }

        [OnSerializing()]
        internal void OnSerializingMethod(System.Runtime.Serialization.StreamingContext context)
        {
            // remove explicit all of the event subscribers
            this._subscribers = new EventHandler[] { this.Changed, this.Updated, this.SelectedUnitChanged };
            this.RemoveAllSubscribers();
        }

        [OnSerialized()]
        internal void OnSerializedMethod(System.Runtime.Serialization.StreamingContext context)
        {
            // Only the stream goes without subscribers: the instance itself keeps them.
            this.Changed = this._subscribers[0];
            this.Updated = this._subscribers[1];
            this.SelectedUnitChanged = this._subscribers[2];
        }

        #endregion

        /// <summary>
        /// Resets the events
        /// </summary>
        private void RemoveAllSubscribers()
        {
            // Runs on the instance being serialized, so it loses its live subscribers as well as
            // the copy.
            this.Changed = delegate { };
            this.Updated = delegate { };
            this.SelectedUnitChanged = delegate { };
        }

        #region IXmlSerializable

        /// <summary>
        /// A null entity counts as assignable so that AssignEntity can clear the value.
        /// </summary>
        protected virtual bool IsAssignableFrom(PhysicalEntity entity)
        {
            // entity is assignable if it is derived from this classes UnitType
            return entity == null || (this.UnitType == entity.UnitType);
        }

        public virtual void AssignEntity(PhysicalEntity entity)
        {
            if (!this.IsAssignableFrom(entity))
            {
                // The entity is non-null here, because null always passes the check.
                throw new InvalidCastException(entity.GetType().FullName);
            }
            if (entity == null)
            {
                // Null clears the value in the current unit and raises Changed unless it was
                // already empty.
                this[this.SelectedUnit] = Double.NaN;
                return;
            }
            // The unit is copied before the value so the indexer compares in the same unit and
            // raises Changed only on a real difference.
            this.PreventChanging = entity.PreventChanging;
            this.SelectedUnit = entity.SelectedUnit;
            this[this.SelectedUnit] = entity[this.SelectedUnit];
        }

        public virtual void WriteXml(XmlWriter writer)
        {
            // The value is written in the selected unit using the invariant culture. An empty
            // value is written as "NaN".
            writer.WriteAttributeString("value", this[this.SelectedUnit].ToString(NumberFormatInfo.InvariantInfo));
            writer.WriteAttributeString("unit", this.SelectedUnit);
            if (this.PreventChanging)
            {
                // The attribute appears only when the flag is set; ReadXml treats a missing
                // attribute as false.
                writer.WriteAttributeString("prevent", "Y");
            }
        }

        public virtual XmlSchema GetSchema()
        {
            return null;
        }

        public virtual void ReadXml(XmlReader reader)
        {
            double value = Double.NaN;
            string unit = null;
            bool preventChanging = false;
            if (reader.HasAttributes)
            {
                while (reader.MoveToNextAttribute())
                {
                    switch (reader.Name)
                    {
                        case "value":
                            // Uses the invariant culture, matching WriteXml. Malformed text throws
                            // a FormatException.
                            value = Convert.ToDouble(reader.Value, NumberFormatInfo.InvariantInfo);
                            break;
                        case "unit":
                            unit = reader.Value;
                            break;
                        case "prevent":
                            preventChanging = "Y".Equals(reader.Value, StringComparison.InvariantCultureIgnoreCase);
                            break;
                    }
                }
            }
            this.PreventChanging = preventChanging;
            // The unit is set before the value, the same order as AssignEntity, so an unchanged
            // value read back raises no Changed.
            this.SelectedUnit = unit;
            this[unit] = value;
        }
        #endregion

        #endregion
    }
}
