using System;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.Sizings;

namespace Pelvirel.Valvestar.Rules
{
    /// <summary>
    /// Represent a special validation rule that assumes "Capacity Exceed" validation.
    /// </summary>
    public sealed class CapacityExceedRule : Rule
    {
        private Sizing _sizing;
        /// <summary>
        /// Makes new instance of CapacityExceedRule that validates a <see cref="Units.PhysicalEntity"/> 
        /// that has a <see cref="Units.Percentage"/> type.
        /// </summary>
        /// <param name="sizing">Sizing that required capacity exceed</param>
        public CapacityExceedRule(Sizing sizing)
            : base(new Range(new Percentage(0, "percent"), null))
        {
            _sizing = sizing;
        }

        public override bool Validate(PhysicalEntity validatedValue)
        {
            if (validatedValue.GetType() != typeof(Percentage))
            {
                throw new ArgumentException("Incorrect type");
            }

            // A missing capacity exceed is an error only when valves exist and a required mass
            // flow is set. Otherwise NaN continues to the range check.
            if (_sizing.Valves.Count > 0 && !_sizing.ServiceCondition.RequiredMassFlow.IsNaN && Double.IsNaN(validatedValue[validatedValue.SelectedUnit]))
			{
				errMessage = string.Format(
					Utils.GetResourceString("ImpossibleCalculateCapacityExceed"));
                return false;
            }
            // Negative percentages are rejected and 0 is accepted. No upper limit is checked.
            if (validatedValue < Range.LowLimit)
			{
				errMessage = string.Format(
					Utils.GetResourceString("IncorrectCapacityExceed"),
					Range.LowLimit.ToString(validatedValue.SelectedUnit));
                return false;
            }
            errMessage = string.Empty;
            return true;
        }
    }
}
