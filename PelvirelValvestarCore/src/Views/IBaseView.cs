using Pelvirel.Valvestar.Core.Projects;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Valves;

namespace Pelvirel.Valvestar.Core.Views
{
    public interface IBaseView
    {
        /// <summary>
        /// This method should show the view in the appropriate place.
        /// </summary>
        /// <param name="target">Target with pertinent information to correctly display view </param>
        void Show(Target target);
        /// <summary>
        /// Refreshes a view already shown for the target; Show places the view, while Update only
        /// refreshes its contents.
        /// </summary>
        void Update(Target target);
    }
    /// <summary>
    /// Views that present a single sizing calculation, valve or project expose it as a settable
    /// property.
    /// </summary>
    public interface ISizingView:IBaseView
    {
        Sizing Sizing { get; set; }
    }
    public interface IValveView:IBaseView
    {
        Valve Valve { get; set; }
    }
    public interface IProjectView:IBaseView
    {
        Project Project { get; set; }
    }
}
