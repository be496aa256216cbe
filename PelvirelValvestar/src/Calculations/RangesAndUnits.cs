/*
 * A typed list of pressure ranges, bundled with the profile, selected display units and unit
 * standard used to size them; the capacity calculation reads all three alongside the ranges.
 */
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Collections;
using Pelvirel.Valvestar.Core.Profiles;

namespace Pelvirel.Valvestar.Calculations
{
    public class RangesAndUnits : GenericCollection<PressureRange>
    {
        public Profile Profile;
        public UnitsInfo SelectedUnits;
        public UnitsByStandard UnitsByStandard;

        public RangesAndUnits(Profile profile, UnitsInfo selectedUnits, UnitsByStandard unitsByStandard)
        {
            Profile = profile;
            SelectedUnits = selectedUnits;
            UnitsByStandard = unitsByStandard;
        }
    }
}
