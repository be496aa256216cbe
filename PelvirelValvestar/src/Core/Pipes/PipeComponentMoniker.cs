/*
 * A handle to a catalogue template component. It exposes the template's id, name, icon and DN
 * read-only, and CreateObject builds new components from it rather than handing out the template
 * itself.
 */
using System;

namespace Pelvirel.Valvestar.Core.Pipes
{
	[Serializable]
	public class PipeComponentMoniker
	{
		readonly PipeComponent _pc;

		internal PipeComponentMoniker(PipeComponent pc)
		{
			_pc = pc;
		}

		public int Id
		{
			get { return _pc.Id; }
		}

		public string Name
		{
			get { return _pc.Name; }
		}

		public int IconIndex
		{
			get { return _pc.IconIndex; }
		}

		public string DN
		{
			get { return _pc.DN; }
		}

		/// <summary>
		/// Clones the template under a fresh GUID unique id. It then sets the diameter, radius,
		/// angle or length display units from the current profile's settings for the given
		/// standard, and recalculates so zeta reflects the clone's values.
		/// </summary>
		public PipeComponent CreateObject(UnitsByStandard units)
		{
			PipeComponent res = (PipeComponent)_pc.Clone(Guid.NewGuid().ToString());
			Profiles.UnitsInfo uiBS = Profiles.Profile.CurrentProfile.Options.UnitsInfo[units];

			if (res is Bend)
			{
				Bend b = res as Bend;
				b.InnerDiameter.SelectedUnit = uiBS.Diameter.Unit;
				b.Radius.SelectedUnit = uiBS.Diameter.Unit;
				b.Angle.SelectedUnit = uiBS.Angle.Unit;
			}
			else if (res is StraightLine)
			{
				StraightLine sl = res as StraightLine;
				sl.InnerDiameter.SelectedUnit = uiBS.Diameter.Unit;
				sl.Length.SelectedUnit = uiBS.Length.Unit;
			}

			res.Recalculate();

			return res;
		}
	}
}
