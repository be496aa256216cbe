/*
 * Keeps the project controller's tree control in step with project and sizing events and lets the
 * user drag sizings and valves between nodes. The tree has project nodes at the top, sizing nodes
 * under them and valve nodes under each sizing; each node holds its model object in Tag and an
 * icon index from that object's most critical state item. The four change handlers add, remove or
 * refresh nodes, and Sort rebuilds a project's sizing children in the profile's sort order and
 * restores the selection. A drag carries the selected object as XML bytes keyed by its type name;
 * the drop side adds a fresh copy, and the source removes the original only on a move.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Pelvirel.Valvestar.Core.Controllers;
using Pelvirel.Valvestar.Core.Projects;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Valves;
using Pelvirel.Valvestar.StateManagement;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.TreeView;

namespace Pelvirel.Valvestar.Core.Views
{
    public sealed class ProjectsTreeView : BaseTreeView
    {
        /// <summary>
        /// Put in front of a project's text while the project is dirty, e.g. "[*] " followed by the
        /// project's ToString.
        /// </summary>
        private const string modificationPrefix = "[*] ";

        public ProjectsTreeView() : base(ProjectController.Instance.ProjectsTree)
        {
        }

        /// <summary>
        /// Set when a sizing's node text no longer matches its ToString, since a renamed sizing may
        /// belong elsewhere in the sort order; this class sets it but never clears it.
        /// </summary>
        public bool SortNeeded;

        #region Private Methods

        protected override void AttachTreeEvents()
        {
            // Detaching first keeps a second attach from subscribing every handler twice; removing
            // a handler that was never added does nothing.
            DetachTreeEvents();

            base.AttachTreeEvents();

            ProjectController.Instance.ProjectCollectionChanged += ProjectCollectionChanged;
            ProjectController.Instance.ProjectChanged += ProjectChanged;

            SizingController.Instance.SizingCollectionChanged += SizingCollectionChanged;
            SizingController.Instance.SizingChanged += SizingChanged;

            TreeView.DragDrop += TreeView_DragDrop;
            TreeView.DragOver += TreeView_DragOver;

            TreeView.MouseMove += TreeView_MouseMove;
            TreeView.MouseDown += TreeView_MouseDown;
        }

        protected override void DetachTreeEvents()
        {
            base.DetachTreeEvents();

            ProjectController.Instance.ProjectCollectionChanged -= ProjectCollectionChanged;
            ProjectController.Instance.ProjectChanged -= ProjectChanged;

            SizingController.Instance.SizingCollectionChanged -= SizingCollectionChanged;
            SizingController.Instance.SizingChanged -= SizingChanged;

            TreeView.DragDrop -= TreeView_DragDrop;
            TreeView.DragOver -= TreeView_DragOver;

            TreeView.MouseMove -= TreeView_MouseMove;
            TreeView.MouseDown -= TreeView_MouseDown;

        }

        protected override void ItemSelected(object item)
        {
            // Informs the project controller, then refreshes the message view; every item passed
            // here must be a StatefulObject or the cast throws.
            ProjectController.Instance.OnProjectTreeItemSelected(item);

            MessageController.Instance.Update((StatefulObject)item);
        }

        #endregion

        #region Private Events

        private void ProjectCollectionChanged(object sender, ProjectEventArgs e)
        {
            Project project = e.Project;
            Action action = e.Action;

            switch (action)
            {
                // A new project gets a fully built node, is appended at the end of the top level
                // and selected; ItemSelected is called directly so the controller and message view
                // follow the new selection.
                case Action.Added:
                    Node projectNode = CreateProjectTree(project);

                    TreeView.Items.Add(projectNode);

                    TreeView.SelectedItem = projectNode;
                    ItemSelected(project);
                    break;
                // The node is removed only if found, but all forms are closed either way, so no
                // editor stays open on a deleted project.
                case Action.Deleted:
                    Node node = FindTreeNode(project);

                    if (node != null)
                    {
                        TreeView.Items.Remove(node);

                        TreeView.Invalidate();
                    }

                    ProjectController.Instance.CloseAllForms();
                    break;
            }
        }

        private void SizingCollectionChanged(object sender, SizingEventArgs e)
        {
            Sizing sizing = e.Sizing;
            Action action = e.Action;

            switch (action)
            {
                // Rebuilding the parent's children with the new sizing as selectedItem puts it in
                // sorted position and selects it; a sizing whose project has no node is ignored.
                case Action.Added:
                    Node thisNode = FindTreeNode(sizing.ParentProject);

                    if (thisNode != null)
                    {
                        Sort(thisNode, sizing);
                    }
                    break;
                case Action.Deleted:
                    // With the parent project no longer in the tree there is no node to remove.
                    Node treeNode = FindTreeNode(sizing.ParentProject);
                    Node node = treeNode != null ? FindChildTreeNode(treeNode, sizing) : null;

                    if (node != null)
                    {
                        treeNode.Items.Remove(node);
                    }

                    ProjectController.Instance.CloseSizingForms();

                    break;
            }
        }

        private void ProjectChanged(object sender, ProjectEventArgs e)
        {
            Project project = e.Project;
            Action action = e.Action;

            switch (action)
            {
                case Action.Changed:
                    // Invoke runs the update on the thread that owns the tree control and waits
                    // for it to finish.
                    TreeView.Invoke(new MethodInvoker(delegate
                    {
                        Node node = FindTreeNode(project);

                        if (node != null)
                        {
                            // State is recomputed before MostCriticalStateItem is read, so the
                            // icon matches the project's current contents; with no state item the
                            // index is 0.
                            project.UpdateState();

                            node.ImageIndex = project.MostCriticalStateItem != null ? (int)project.MostCriticalStateItem.Criticality : 0;

                            // The text is rebuilt in full on each change, so a project that is no
                            // longer dirty loses its prefix.
                            if (project.IsDirty())
                            {
                                node.Text = modificationPrefix + project;
                            }
                            else
                            {
                                node.Text = project.ToString();
                            }
                        }

                        MenuController.Instance.Update();

                    }));
                    break;
            }
        }

        private void SizingChanged(object sender, SizingEventArgs e)
        {
            Sizing sizing = e.Sizing;
            Action action = e.Action;

            switch (action)
            {
                case Action.Changed:
                    Node projectNode = FindTreeNode(sizing.ParentProject);
                    Node sizingNode = projectNode != null ? FindChildTreeNode(projectNode, sizing) : null;

                    // A sizing whose node or project node is missing from the tree is left alone.
                    if (sizingNode != null && sizingNode.Text != sizing.ToString())
                    {
                        SortNeeded = true;
                    }

                    if (sizingNode != null)
                    {
                        sizing.UpdateState();

                        // Sizing icons start at index 3 and valve icons at 6, each shifted by the
                        // criticality value; a sizing whose most critical item has criticality 2
                        // gets 5, one with no item gets 3.
                        sizingNode.ImageIndex = 3 + (sizing.MostCriticalStateItem != null ? (int)sizing.MostCriticalStateItem.Criticality : 0);

                        sizingNode.Text = sizing.ToString();

                        // When the valve count differs from the child count all valve nodes are
                        // dropped and the loop re-adds every valve as a new node; e.g. two nodes
                        // and three valves leave three fresh nodes.
                        if (sizingNode.Items.Count != sizing.Valves.Count)
                        {
                            sizingNode.Items.Clear();
                        }

                        if (sizing.Valves.Count == 0)
                        {
                            ProjectController.Instance.CloseValveForms();
                        }

                        // Valves matched by reference to an existing child are refreshed in place;
                        // an unmatched one gets a new node that is selected at once, so after a
                        // rebuild the last valve in the list ends up selected.
                        foreach (Valve valve in sizing.Valves)
                        {
                            valve.UpdateState();

                            Node valveNode = FindChildTreeNode(sizingNode, valve);

                            if (valveNode != null)
                            {
                                valveNode.ImageIndex = 6 + (valve.MostCriticalStateItem != null ? (int)valve.MostCriticalStateItem.Criticality : 0);
                                valveNode.Text = valve.ToString();
                            }
                            else
                            {
                                Node node = new Node();

                                node.Text = valve.ToString();
                                node.Tag = valve;

                                node.ImageIndex = 6 + (valve.MostCriticalStateItem != null ? (int)valve.MostCriticalStateItem.Criticality : 0);

                                sizingNode.Items.Add(node);

                                TreeView.SelectedItem = node;

                                ItemSelected(valve);
                            }
                        }
                    }
                    break;
            }
        }

        #endregion

        #region Private Helper Methods

        /// <summary>
        /// Builds a project node and, through Sort, its sizing and valve children; the node is not
        /// yet in the tree when Sort runs.
        /// </summary>
        private Node CreateProjectTree(Project project)
        {
            Node projectNode = new Node();

            // The prefix is written only for a dirty project; the project's text is appended
            // either way.
            if (project.IsDirty())
            {
                projectNode.Text = modificationPrefix;
            }

            projectNode.Text = projectNode.Text + project;
            projectNode.Tag = project;

            project.UpdateState();

            projectNode.ImageIndex = project.MostCriticalStateItem != null ? (int)project.MostCriticalStateItem.Criticality : 0;

            Sort(projectNode, null);

            return projectNode;
        }

        /// <summary>
        /// Creates one sizing node with a child per valve in list order; state is updated on the
        /// sizing and each valve before its icon is chosen.
        /// </summary>
        private Node CreateSizingTree(Sizing sizing)
        {
            Node sizingNode = new Node();

            sizingNode.Text = sizing.ToString();
            sizingNode.Tag = sizing;

            sizing.UpdateState();

            sizingNode.ImageIndex = 3 + (sizing.MostCriticalStateItem != null ? (int)sizing.MostCriticalStateItem.Criticality : 0);

            foreach (Valve valve in sizing.Valves)
            {
                Node node = new Node();

                node.Text = valve.ToString();
                node.Tag = valve;

                valve.UpdateState();

                node.ImageIndex = 6 + (valve.MostCriticalStateItem != null ? (int)valve.MostCriticalStateItem.Criticality : 0);

                sizingNode.Items.Add(node);
            }

            return sizingNode;
        }

        /// <summary>
        /// Looks only at direct children and compares tags by reference, so an equal but distinct
        /// object is not found; returns null when nothing matches.
        /// </summary>
        private Node FindChildTreeNode(Node node, object child)
        {
            foreach (Node childNode in node.Items)
            {
                if (childNode.Tag == child)
                {
                    return childNode;
                }
            }

            return null;
        }

        /// <summary>
        /// Settings for reading dragged XML: a DTD makes the reader throw, and with no resolver no
        /// external resources are fetched.
        /// </summary>
        private static XmlReaderSettings CreateSafeReaderSettings()
        {
            XmlReaderSettings settings = new XmlReaderSettings();

            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;

            return settings;
        }

        #endregion

        #region Drag'n drop

        private void TreeView_DragDrop(object sender, DragEventArgs e)
        {
            // The drop point comes in screen coordinates and is converted to tree client
            // coordinates before the hit test.
            SmartItem smartItem = TreeView.GetItemAtPoint(this.TreeView.PointToClient(new Point(e.X, e.Y)));
            
            // A sizing may only land on a project node and, below, a valve only on a sizing node;
            // any other drop does nothing here.
            if (e.Data.GetDataPresent(typeof(Sizing).FullName) && smartItem != null && smartItem.Tag is Project)
            {
                byte[] sourceObject = (byte[])e.Data.GetData(typeof(Sizing).FullName);

                XmlSerializer serializer = Utils.GetXmlSerializer(typeof(Sizing));

                using (MemoryStream memoryStream = new MemoryStream(sourceObject))
                using (XmlReader xmlReader = XmlReader.Create(memoryStream, CreateSafeReaderSettings()))
                {
                    Sizing sizing = (Sizing)serializer.Deserialize(xmlReader);

                    // A move onto a project already holding a sizing with the same Id is refused
                    // with effect None, e.g. dragging a sizing back onto its own project; a Ctrl
                    // copy passes and gets a new Id below.
                    foreach (Sizing existingSizing in ((Project)smartItem.Tag).Sizings)
                    {
                        if (existingSizing.SizingInfo.Id == sizing.SizingInfo.Id && e.Effect != DragDropEffects.Copy)
                        {
                            e.Effect = DragDropEffects.None;
                            return;
                        }
                    }

                    // Each valve is relinked to the deserialized sizing and its coefficients to
                    // the valve before the copy is made.
                    foreach (Valve valve in sizing.Valves)
                    {
                        valve.ParentSizing = sizing;
                        valve.Coefficients.ParentValve = valve;
                    }

                    // A fresh Id and creation time set the dropped sizing apart from its source;
                    // the controller then receives a Copy, not the deserialized object.
                    sizing.SizingInfo.Id = Guid.NewGuid().ToString();
                    sizing.SizingInfo.Created = DateTime.Now.ToString(Utils.GlobalDateTimeFormat);

                    SizingController.Instance.AddSizing((Sizing)((Sizing)sizing).Copy(), (Project)smartItem.Tag);
                }
            }
            else if (e.Data.GetDataPresent(typeof(Valve).FullName) && smartItem != null && smartItem.Tag is Sizing)
            {
                byte[] sourceObject = (byte[])e.Data.GetData(typeof(Valve).FullName);

                XmlSerializer serializer = Utils.GetXmlSerializer(typeof(Valve));

                using (MemoryStream memoryStream = new MemoryStream(sourceObject))
                using (XmlReader xmlReader = XmlReader.Create(memoryStream, CreateSafeReaderSettings()))
                {
                    Valve valve = (Valve)serializer.Deserialize(xmlReader);

                    // The valve likewise gets a new Id and creation time, and a Copy of it is
                    // added straight to the target sizing's valve list.
                    valve.ValveInfo.Id = Guid.NewGuid().ToString();
                    valve.ValveInfo.Created = DateTime.Now.ToString(Utils.GlobalDateTimeFormat);

                    ((Sizing)smartItem.Tag).Valves.Add((Valve)((Valve)valve).Copy());
                }
            }
        }

        private void TreeView_DragOver(object sender, DragEventArgs e)
        {
            // Hovering over a collapsed node expands it, so deeper nodes become reachable during
            // the drag.
            Node smartItemNode = (Node)this.TreeView.GetItemAtPoint(TreeView.PointToClient(new Point(e.X, e.Y)));
            
            if (smartItemNode != null && !smartItemNode.Expanded)
            {
                smartItemNode.Expanded = true;
            }

            if (e.Data.GetDataPresent(typeof(Sizing).FullName) && smartItemNode != null && smartItemNode.Tag is Project)
            {
                // Bit 8 of KeyState is the Ctrl key: with Ctrl held and copy allowed the drop is a
                // copy, otherwise a move if allowed; if neither applies the effect is left as it
                // was.
                if ((e.AllowedEffect & DragDropEffects.Copy) != 0 && (e.KeyState & 8) != 0)
                {
                    e.Effect = DragDropEffects.Copy;
                }
                else if ((e.AllowedEffect & DragDropEffects.Move) != 0)
                {
                    e.Effect = DragDropEffects.Move;
                }
            }
            else if (e.Data.GetDataPresent(typeof(Valve).FullName) && smartItemNode != null && smartItemNode.Tag is Sizing &&
                ((Sizing)smartItemNode.Tag).MostCriticalStateItem == null &&
                (((Sizing)smartItemNode.Tag).CalculationResult.CapacityExceed["percent"] < 0.0 || (((Sizing)smartItemNode.Tag).CalculationResult.CapacityExceed.IsNaN && ((Sizing)smartItemNode.Tag).Valves.Count == 0)))
            {
                // A valve is accepted only by a sizing with no state item whose capacity exceed
                // percent is negative, or NaN while it has no valves; one already holding a valve
                // also needs MVIPossible, e.g. one valve, -5 percent and MVIPossible false give
                // None.
                if (((Sizing)smartItemNode.Tag).Valves.Count == 1 && !((Sizing)smartItemNode.Tag).MVIPossible)
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }

                if ((e.AllowedEffect & DragDropEffects.Copy) != 0 && (e.KeyState & 8) != 0)
                {
                    e.Effect = DragDropEffects.Copy;
                }
                else if ((e.AllowedEffect & DragDropEffects.Move) != 0)
                {
                    e.Effect = DragDropEffects.Move;
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void TreeView_MouseMove(object sender, MouseEventArgs e)
        {
            // A drag starts only with the left button held over an item while something is
            // selected, and it is the selected node's Tag that gets dragged, not the item under
            // the pointer.
            if (TreeView.SelectedItem != null && e.Button == MouseButtons.Left && TreeView.GetItemAtPoint(new Point(e.X, e.Y)) != null)
            {
                DataObject dataObject = new DataObject();

                object item = TreeView.SelectedItem.Tag;

                Type type = item.GetType();

                // A type deriving from anything but Object or StatefulObject is serialized under
                // its base type, one level up, so a class derived from Sizing would be offered
                // under the Sizing format the drop handler checks.
                if (!type.BaseType.Equals(typeof(Object)) && !type.BaseType.Equals(typeof(StatefulObject)))
                {
                    type = type.BaseType;
                }
                
                XmlSerializer serializer = Utils.GetXmlSerializer(type);

                using (MemoryStream memoryStream = new MemoryStream())
                {
                    serializer.Serialize(memoryStream, item);

                    dataObject.SetData(type.FullName, memoryStream.ToArray());
                }

                // DoDragDrop blocks until the drop ends; only a Move result removes the original,
                // a valve from its parent sizing's list and a sizing through the sizing
                // controller.
                DragDropEffects dragDropEffect = TreeView.DoDragDrop(dataObject, DragDropEffects.Copy | DragDropEffects.Move);

                if (dragDropEffect == DragDropEffects.Move)
                {
                    if (item is Valve)
                    {
                        Valve valve = (Valve)item;

                        valve.ParentSizing.Valves.Remove(valve);
                    }
                    else if (item is Sizing)
                    {
                        SizingController.Instance.DeleteSizing((Sizing)item);
                    }
                }
            }
        }

        private void TreeView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                MenuController.Instance.ShowProjectContextMenu(TreeView, e.X, e.Y);
            }
        }

        #endregion

        /// <summary>
        /// Rebuilds the sizing children of every top-level project node in the current sort order,
        /// then reselects the previously selected object.
        /// </summary>
        public void ReSortProjects()
        {
            List<SmartItem> projectItems = new List<SmartItem>();

            foreach (SmartItem item in TreeView.Items)
            {
                if (item.Tag is Project)
                {
                    projectItems.Add(item);
                }
            }

            object toSelectItem = null;

            if (TreeView.SelectedItem != null)
            {
                toSelectItem = TreeView.SelectedItem.Tag;
            }

            // Selection is cleared first so each Sort, which clears and refills children, has
            // nothing to restore; the saved object is reselected once after all projects are done.
            TreeView.SelectedItem = null;

            projectItems.ForEach(delegate(SmartItem si)
            {
                Sort(si as Node, null);
            });

            if (toSelectItem != null)
            {
                Node node = FindTreeNode(toSelectItem);

                if (node != null)
                {
                    TreeView.SelectedItem = node;
                }
            }

            projectItems.Clear();
        }

        private void Sort(Node projectTreeNode, object selectedItem)
        {
            Project project = (Project)projectTreeNode.Tag;

            List<Sizing> sizings = new List<Sizing>(project.Sizings);

            // The comparison comes from the current profile's sort mode; sorting a copy leaves the
            // project's own Sizings order untouched.
            sizings.Sort(Sizing.GetComparision(Profile.CurrentProfile.Configuration.SortMode));

            // The selection is recorded before the children are cleared, since clearing removes
            // any selected sizing or valve node.
            object toSelectItem = null;

            if (TreeView.SelectedItem != null)
            {
                toSelectItem = TreeView.SelectedItem.Tag;
            }

            projectTreeNode.Items.Clear();

            foreach (Sizing sizing in sizings)
            {
                Node sizingTreeNode = CreateSizingTree(sizing);

                projectTreeNode.Items.Add(sizingTreeNode);
            }

            // An explicit selectedItem wins and is made visible if needed, selected and announced
            // through ItemSelected; otherwise the earlier selection is reselected without
            // notifying anyone.
            if (selectedItem != null)
            {
                Node selectedNode = FindTreeNode(selectedItem);

                if (selectedNode != null)
                {

                    if (!selectedNode.CanBeSelected)
                    {
                        selectedNode.EnsureVisible();
                    }

                    TreeView.SelectedItem = selectedNode;

                    ItemSelected(selectedItem);
                }
            }
            else if (toSelectItem != null)
            {
                Node node = FindTreeNode(toSelectItem);

                if (node != null)
                {
                    TreeView.SelectedItem = node;
                }
            }
        }
    }
}
