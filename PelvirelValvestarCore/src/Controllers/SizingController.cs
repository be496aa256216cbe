using System;
using Pelvirel.Valvestar.Core.Projects;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Collections;
using Pelvirel.Valvestar.Core.Views;

namespace Pelvirel.Valvestar.Core.Controllers
{
    /// <summary>
    /// Sizing Controller
    /// </summary>
    public sealed class SizingController
    {
        #region Singleton functionality - Constructor

        private static readonly SizingController _instance;

        private SizingController()
        {
        }

        static SizingController()
        {
            _instance = new SizingController();
        }

        public static SizingController Instance
        {
            get { return _instance; }
        }
        #endregion

        #region Events

        /// <summary>
        /// Called when a sizing is added or deleted
        /// </summary>
        public event SizingCollectionChangeEventHandler SizingCollectionChanged;
        /// <summary>
        /// Called when the selected sizing changes
        /// </summary>
        public event SizingCollectionChangeEventHandler SizingSelectionChanged;

        /// <summary>
        /// Called when a sizing is modified
        /// </summary>
        public event SizingChangeEventHandler SizingChanged;

        #endregion

        #region Variables

        private Sizing _currentSizing;

        #endregion

        #region Properties

        /// <summary>
        /// Access to sizing collection
        /// </summary>
        public GenericCollection<Sizing> Sizings
        {
            // Reads the static Project.CurrentProject, so this throws when no project is current.
            get { return Project.CurrentProject.Sizings; }
        }

        /// <summary>
        /// Access to CurrentSizing
        /// </summary>
        public Sizing CurrentSizing
        {
            get { return _currentSizing; }
            // Mirrored into the static Sizing.CurrentSizing. Setting this does not raise
            // SizingSelectionChanged.
            set { _currentSizing = value; Sizing.CurrentSizing = _currentSizing;  }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Initialize the controller data
        /// </summary>
        public void Initialize()
        {
            // The previous view is closed first, so only one form view listens after
            // re-initializing.
            if(_sizingFormView != null)
                _sizingFormView.Close();

            _sizingFormView = new SizingFormView();
        }

        /// <summary>
        /// Adds a sizing
        /// </summary>
        /// <param name="sizing"></param>
        /// <remarks>This action adds the sizing to the current project</remarks>
        public void AddSizing(Sizing sizing)
        {
            // Removing before adding keeps exactly one subscription, even if the sizing was
            // registered before. Removing a handler that was never added does nothing.
            sizing.Changed -= sizing_Changed;
            sizing.Changed += sizing_Changed;
            // Goes into the static current project, which must not be null. Unlike the
            // two-argument overload, ParentProject is not set here.
            Project.CurrentProject.Sizings.Add(sizing);
            OnSizingAdded(sizing);
        }

        /// <summary>
        /// Adds a sizing to a given project
        /// </summary>
        /// <param name="sizing"></param>
        /// <param name="project"></param>
        public void AddSizing(Sizing sizing, Project project)
        {
            sizing.Changed -= sizing_Changed;
            sizing.Changed += sizing_Changed;
            project.Sizings.Add(sizing);
            // DeleteSizing relies on ParentProject to find the collection to remove from.
            sizing.ParentProject = project;
            OnSizingAdded(sizing);
        }

        /// <summary>
        /// Deletes a sizing
        /// </summary>
        /// <param name="sizing"></param>
        /// <remarks>This action removes the sizing from its parent project</remarks>
        public void DeleteSizing(Sizing sizing)
        {
            // Unhooked first, so a deleted sizing raises no further SizingChanged.
            sizing.Changed -= sizing_Changed;
            sizing.ParentProject.Sizings.Remove(sizing);
            OnSizingDeleted(sizing);
        }

        /// <summary>
        /// Registers the change event of a loaded sizing
        /// </summary>
        /// <param name="sizing"></param>
        public void RegisterSizing(Sizing sizing)
        {
            sizing.Changed -= sizing_Changed;
            sizing.Changed += sizing_Changed;
        }

        #endregion

        #region Event handlers - private

        /// <summary>
        /// Fire the SizingAdded event
        /// </summary>
        /// <param name="sizing"></param>
        private void OnSizingAdded(Sizing sizing)
        {
            if (SizingCollectionChanged != null)
                SizingCollectionChanged(this, new SizingEventArgs(sizing, Action.Added));
        }

        /// <summary>
        /// Fire the SizingDeleted event
        /// </summary>
        /// <param name="sizing"></param>
        private void OnSizingDeleted(Sizing sizing)
        {
            if (SizingCollectionChanged != null)
                SizingCollectionChanged(this, new SizingEventArgs(sizing, Action.Deleted));
        }

        /// <summary>
        /// Fire the SizingChanged event
        /// </summary>
        /// <param name="sizing"></param>
        private void OnSizingChanged(Sizing sizing)
        {
            if (SizingChanged != null)
                SizingChanged(this, new SizingEventArgs(sizing, Action.Changed));
        }

        private void OnCurrentSizingSelectionChanged(Sizing sizing)
        {
            if(SizingSelectionChanged != null)
                SizingSelectionChanged(this, new SizingEventArgs(sizing, Action.Selected));
        }

        /// <summary>
        /// Sizing changed event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sizing_Changed(object sender, EventArgs e)
        {
            Sizing sizing = sender as Sizing;
            OnSizingChanged(sizing);
        }
        #endregion

        private Core.Views.SizingFormView _sizingFormView;
    }
}
