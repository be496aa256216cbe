using System;

namespace Pelvirel.Valvestar.Core.Sizings.Gost
{
    /// <summary>
    ///   holds the result of a GOST calculation
    /// </summary>
    [Serializable]
    public sealed class GostCalculationResult : CalculationResult
    {
        #region constructors

        /// <summary>
        /// the 'standard' class constructor which sets the default values
        /// </summary>
        public GostCalculationResult() { }

        #endregion
    }
}
