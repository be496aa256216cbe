/*
 * When a project is selected, hides the sizing forms, loads the project into the controller's
 * project form, refreshes and shows it, then returns focus to the project tree.
 */
using System.Windows.Forms;
using Pelvirel.Valvestar.Core.Controllers;
using Pelvirel.Valvestar.Core.Projects;

namespace Pelvirel.Valvestar.Core.Views
{
    public sealed class ProjectFormView : ProjectBaseView
    {
        IProjectView _projectView;

        public ProjectFormView()
        {
            // The project form is used through IProjectView, and the cast throws if the form does
            // not implement it.
            _projectView = (IProjectView)ProjectController.Instance.ProjectForm;
        }

        protected override void SelectionChanged(Projects.Project project)
        {
            // One editor is visible at a time.
            ProjectController.Instance.HideSizingForms();
            _projectView.Project = project;
            _projectView.Update(Target.ProjectForm);
            _projectView.Show(Target.ProjectForm);

            ProjectController.Instance.ProjectsTree.Focus();
        }

        protected override void ProjectChanged(Pelvirel.Valvestar.Core.Projects.Project project)
        {
        }
    }
}
