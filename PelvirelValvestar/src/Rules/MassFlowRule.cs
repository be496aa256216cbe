/*
 * Validates a MassFlow against a lower bound that depends on the sizing. The bound is the fire
 * case's required mass flow when one is available, otherwise 0 kg/h. NaN passes, other types
 * throw, and the value must be strictly above the chosen bound.
 */
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Rules
{
    public sealed class MassFlowRule : Rule
    {
        #region " "

        private Sizing _sizing = null;

        #endregion

        public MassFlowRule(Sizing sizing)
            : base(new Range(null, null))
        {
            _sizing = sizing;
        }

        /// <summary>
        /// Validate rule
        /// </summary>
        /// <param name="validatedValue">Validated value</param>
        /// <returns>true in the case of success</returns>
        public override bool Validate(PhysicalEntity validatedValue)
        {
            if (!(validatedValue.GetType() == typeof(MassFlow)))
            {
                throw (new System.ArgumentException("Incorrect type"));
            }

            if ((double.IsNaN(validatedValue[validatedValue.SelectedUnit])))
            {
                return (true);
            }

            MassFlow lowLimit;

            // All three conditions guard the fallback: no sizing, no fire case, or a NaN required
            // flow each yield a zero bound.
            if ((_sizing != null) && (_sizing.FireCase != null) && (!_sizing.FireCase.RequiredMassFlow.IsNaN))
            {
                lowLimit = _sizing.FireCase.RequiredMassFlow;
            }
            else
            {
                lowLimit = new MassFlow(0, MassFlowUnit.kg_h);
            }

            // The test is strict: with a required flow of 1000 kg/h, 1000 fails and 1000.1 passes.
            if (validatedValue <= lowLimit)
            {
                errMessage = string.Format(Utils.GetResourceString("IncorrectMassFlow"), lowLimit.ToString(validatedValue.SelectedUnit));
                return (false);
            }

            errMessage = string.Empty;
            return (true);
        }
    }
}
