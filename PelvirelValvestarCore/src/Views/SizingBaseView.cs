/*
 * Base for views that follow sizing events: the constructor subscribes to the sizing controller,
 * Close unsubscribes, and events of kind Changed go to the derived SizingChanged. Deletions are
 * handled here: once the controller holds no sizings, the project selection is cleared.
 */
using System;
using System.Windows.Forms;
using Pelvirel.Valvestar.Core.Controllers;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.Projects;
using Pelvirel.Valvestar.Core.Sizings;

namespace Pelvirel.Valvestar.Core.Views
{
    public abstract class SizingBaseView
    {
        protected SizingBaseView()
        {
            // AttachEvents is virtual, so a derived override runs from here before the derived
            // constructor body assigns its fields.
            AttachEvents();
        }

        protected virtual void AttachEvents()
        {
            SizingController.Instance.SizingChanged += Instance_SizingChanged;
            SizingController.Instance.SizingCollectionChanged += Instance_SizingCollectionChanged;
        }

        protected virtual void DetachEvents()
        {
            SizingController.Instance.SizingChanged -= Instance_SizingChanged;
            SizingController.Instance.SizingCollectionChanged -= Instance_SizingCollectionChanged;
        }

        /// <summary>
        /// A view stays subscribed to the controller's events until Close is called.
        /// </summary>
        public void Close()
        {
            DetachEvents();
        }

        protected abstract void SizingChanged(Sizing sizing);

        private void Instance_SizingChanged(object sender, SizingEventArgs e)
        {
            if (e.Action == Action.Changed)
            {
                SizingChanged(e.Sizing);
            }
        }

        private void Instance_SizingCollectionChanged(object sender, SizingEventArgs e)
        {
            switch (e.Action)
            {
                case Action.Deleted:
                    if (SizingController.Instance.Sizings.Count == 0)
                    {
                        ProjectController.Instance.SelectedItem = null;
                    }
                    break;
            }
        }
    }
}
