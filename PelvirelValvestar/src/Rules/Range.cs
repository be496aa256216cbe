/*
 * Fixes the generic range to PhysicalEntity limits; either limit may be null for an open end.
 */
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Rules
{
    public sealed class Range : GenericRange<PhysicalEntity>
    {
        public Range(PhysicalEntity lowLimit, PhysicalEntity highLimit) : base(lowLimit, highLimit)
        {
        }
    }
}
