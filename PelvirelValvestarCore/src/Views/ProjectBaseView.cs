using System;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.TreeView;
using Pelvirel.Valvestar.Core.Controllers;
using Pelvirel.Valvestar.Core.Projects;

namespace Pelvirel.Valvestar.Core.Views
{
    /// <summary>
    /// Abstract class useful for views who respond to the project's selection and do not have to bother
    /// with the sizings tree
    /// </summary>
    public abstract class ProjectBaseView
    {
        protected ProjectBaseView()
        {
            // This is a virtual call from the constructor, so an override runs before the subclass
            // constructor body.
            AttachEvents();
        }

        /// <summary>
        /// Overriden by the subclass - must respond to the project's selection having changed
        /// </summary>
        /// <param name="project"></param>
        protected abstract void SelectionChanged(Project project);
        /// <summary>
        /// Overriden by the subclass - must respond to the project being changed
        /// </summary>
        /// <param name="project"></param>
        protected abstract void ProjectChanged(Project project);

        /// <summary>
        /// Attach to the ProjectController events
        /// </summary>
        protected virtual void AttachEvents()
        {
            // Detaching first means a repeated attach never doubles the handlers.
            DetachEvents();
            // Hooked to ProjectTreeItemSelected, not SelectionChanged, so plain selection changes
            // in the tree never reach SelectionChanged here.
            ProjectController.Instance.ProjectTreeItemSelected += Instance_SelectionChanged;
            ProjectController.Instance.ProjectChanged += Instance_ProjectChanged;
            ProjectController.Instance.ProjectCollectionChanged += ProjectCollectionChanged;
        }

        /// <summary>
        /// Detach all events - use this to avoid attaching events twice
        /// </summary>
        protected virtual void DetachEvents()
        {
            ProjectController.Instance.ProjectTreeItemSelected -= Instance_SelectionChanged;
            ProjectController.Instance.ProjectChanged -= Instance_ProjectChanged;
            ProjectController.Instance.ProjectCollectionChanged -= ProjectCollectionChanged;
        }
        public void Close()
        {
			DetachEvents();
        }
        /// <summary>
        /// Response to project child changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Instance_ProjectChanged(Object sender, Projects.ProjectEventArgs e)
        {
            // Only modifications are passed on; other actions are ignored.
            if (e.Action == Action.Changed)
                ProjectChanged(e.Project);
        }

        /// <summary>
        /// Response to Selection changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Instance_SelectionChanged(Object sender, EventArgs e)
        {
            // The sender is the tree item, so sizings and valves are ignored.
            Project project = sender as Project;

            if (project != null)
                SelectionChanged(project);
        }

		private void ProjectCollectionChanged(object sender, ProjectEventArgs e)
		{
			if(e.Action != Action.Deleted)
				return;

			// When the last project is removed, every form is hidden and the selection is cleared.
			// Removals that leave projects open change nothing here.
			if(ProjectController.Instance.Projects.Count == 0)
			{
				ProjectController.Instance.CloseAllForms();
				ProjectController.Instance.SelectedItem = null;
			}
		}
    }
}
