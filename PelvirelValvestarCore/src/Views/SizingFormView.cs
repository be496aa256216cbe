/*
 * Shows the sizing editor or the valve editor when a sizing or valve is picked in the project
 * tree, hiding the project forms and the other editor first. Any change event for a sizing
 * refreshes the sizing form, whichever sizing changed.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using Pelvirel.Valvestar.Core.Controllers;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.Projects;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.Valves;

namespace Pelvirel.Valvestar.Core.Views
{
    public sealed class SizingFormView : SizingBaseView
    {
        ISizingView _sizingView;
        IValveView _valveView;

        public SizingFormView()
        {
            _sizingView = (ISizingView)ProjectController.Instance.SizingForm;
            _valveView = (IValveView)ProjectController.Instance.EditValveForm;
        }

        protected override void AttachEvents()
        {
            // Detaching first keeps a repeated attach from subscribing twice; the base constructor
            // calls this before this class's constructor has fetched the forms.
            DetachEvents();

            base.AttachEvents();

            ProjectController.Instance.ProjectTreeItemSelected += SizingFormView_SelectionChanged;
        }

        protected override void DetachEvents()
        {
            base.DetachEvents();

            ProjectController.Instance.ProjectTreeItemSelected -= SizingFormView_SelectionChanged;
        }

        protected override void SizingChanged(Sizing sizing)
        {
            // Refreshes whatever sizing the form already holds, not necessarily the one passed in.
            _sizingView.Update(Target.SizingForm);
        }

        void SizingFormView_SelectionChanged(object sender, EventArgs e)
        {
            // The selected object arrives as sender; any other type, such as a project, is ignored
            // here.
            if (sender is Sizing)
            {
                ProjectController.Instance.ProjectsTree.Focus();

                // One editor is visible at a time.
                ProjectController.Instance.HideProjectForms();
                ProjectController.Instance.EditValveForm.Hide();
                _sizingView.Sizing = sender as Sizing;
                _sizingView.Update(Target.SizingForm);
                _sizingView.Show(Target.SizingForm);

                // Focus is returned to the tree after the editor is shown.
                ProjectController.Instance.ProjectsTree.Focus();
            }
            else if (sender is Valve)
            {
                ProjectController.Instance.ProjectsTree.Focus();

                ProjectController.Instance.HideProjectForms();
                ProjectController.Instance.SizingForm.Hide();
                _valveView.Valve = sender as Valve;
                _valveView.Update(Target.ValveForm);
                _valveView.Show(Target.ValveForm);

                ProjectController.Instance.ProjectsTree.Focus();
            }
        }
    }
}
