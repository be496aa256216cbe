/*
 * Wraps a plain number as an ItemWithoutUnit, taking the base's fixed free unit, text formatting
 * and implicit conversion to double.
 */
using System;

namespace Pelvirel.Valvestar.Core.Units
{
    /// <summary>
    /// Represent a coefficient without unit.
    /// </summary>
    [Serializable]
    public sealed class Coefficient : ItemWithoutUnit
    {
        #region Constructors

        public Coefficient()
        {
        }

        public Coefficient(double value)
            : base(value)
        {
        }
        #endregion
    }
}
