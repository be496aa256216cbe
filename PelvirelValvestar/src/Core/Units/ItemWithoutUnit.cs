using System;
using System.Linq;
using System.Globalization;

namespace Pelvirel.Valvestar.Core.Units
{
    /// <summary>
    /// Represent an abstract item without unit.
    /// </summary>
    [Serializable]
    public class ItemWithoutUnit : PhysicalEntity
    {
        #region Constructors

        public ItemWithoutUnit()
        {
        }

        /// <summary>
        /// Always created with the unit "free".
        /// </summary>
        public ItemWithoutUnit(double value)
            : base(value, (ItemWithoutUnitUnit.free))
        {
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
            // The stored value is shown directly, with no unit suffix and no conversion. Empty
            // values give an empty string.
            if (Double.IsNaN(this.Value) || Double.IsInfinity(this.Value))
            {
                return string.Empty;
            }
            // SelectedUnitInfo falls back to the profile entry for the runtime type, so
            // Coefficient uses its own format.
            if (this.SelectedUnitInfo != null)
                return this.Value.ToString(this.SelectedUnitInfo.Format, CultureInfo.CurrentCulture.NumberFormat);
            return this.Value.ToString(CultureInfo.CurrentCulture.NumberFormat);
        }

        #endregion

        /// <summary>
        /// Gets the type of the unit.
        /// </summary>
        /// <value>The type of the unit.</value>
        public override Type UnitType
        {
            get { return typeof(ItemWithoutUnitUnit); }
        }

        #region ConvertFrom

        /// <summary>
        /// Converts a value in the specified unit to the default unit and saves this value.
        /// </summary>
        /// <param name="unit">The specified unit.</param>
        /// <param name="value">The value in the specified unit.</param>
        protected override void ConvertFrom(string unit, double value)
        {
        }

        #endregion

        #region ConvertTo

        /// <summary>
        /// Converts the from the default unit to the specified unit.
        /// </summary>
        /// <param name="unit">The specified unit.</param>
        /// <returns>The value in the specified unit.</returns>
        protected override double ConvertTo(string unit)
        {
            // Reading in any unit other than the default throws.
            throw new ArgumentOutOfRangeException("unit", Utils.GetResourceString("Unit.ArgumentOutOfRange"));
        }

        #endregion

        /// <summary>
        /// An empty item converts to NaN, and a null item throws a NullReferenceException.
        /// </summary>
        public static implicit operator double (ItemWithoutUnit item)
        {
            return item.Value;
        }
    }
}
