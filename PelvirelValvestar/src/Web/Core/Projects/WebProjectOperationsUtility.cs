/*
 * Static helpers behind a private constructor: a pass-through for finding project IDs by owner,
 * and linear searches for a sizing in a project or a valve in a sizing by Id. Each search returns
 * the first match, or null when the container is null or nothing matches.
 */
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Projects;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Valves;

using Pelvirel.Valvestar.Web.Core;


namespace Pelvirel.Valvestar.Web.Core.Projects
{
	/// <summary>
	/// Handles operations delegated by a Project object.
	/// </summary>
	public sealed class WebProjectOperationsUtility
	{
		
		private WebProjectOperationsUtility() {}


		public static string[] FindAllProjectIDsByOwnerProfileID(string ownerProfileID)
		{
			return Pelvirel.Valvestar.Web.DAL.WebProjectGateway.FindAllProjectIDsByOwnerProfileID(ownerProfileID);
		}
		

		public static Sizing FindSizingWithID(WebProject project, string id)
		{
			Sizing
				sizingWithRequestedID = null;

			if(project != null)
			{
				for(int j=0; j < project.ProjectData.Sizings.Count; j++)
				{
					// Each item is cast to Sizing, so an item of any other type throws
					// InvalidCastException.
					Sizing
						sizing = (Sizing)project.ProjectData.Sizings[j];
	
					if(sizing.SizingInfo.Id == id)
					{
						sizingWithRequestedID = sizing;
						break;
					}
				}
			}

			return sizingWithRequestedID;
		}

		public static Valve FindValveWithID(Sizing sizing, string id)
		{
			Valve
				valveWithRequestedID = null;

			if(sizing != null)
			{
				for(int k=0; k < sizing.Valves.Count; k++)
				{
					// Each item is cast to Valve, so an item of any other type throws
					// InvalidCastException.
					Valve
						valve = (Valve)sizing.Valves[k];
	
					if(valve.ValveInfo.Id == id)
					{
						valveWithRequestedID = valve;
						break;
					}
				}
			}

			return valveWithRequestedID;
		}
	} // class
} // namespace
