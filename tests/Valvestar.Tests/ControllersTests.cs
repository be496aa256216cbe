using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Controllers;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.Projects;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Sizings.API520;
using Pelvirel.Valvestar.Core.Valves;
using Pelvirel.Valvestar.Core.Views;
using Xceed.SmartUI.Controls.TreeView;
using Xunit;
using CoreAction = Pelvirel.Valvestar.Core.Action;

// Windows made on two test threads at once crash Mono's font lookup (fontconfig is not
// thread-safe), so the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestFramework("Valvestar.Tests.WorkerCompletionTestFramework", "Valvestar.Tests")]

namespace Valvestar.Tests
{
    // Mono posts every WinForms context callback (a BackgroundWorker's completion) to the thread
    // that made the first control: the program's window thread, but in the tests any thread, often
    // one already gone. The tests install no WinForms context, so the workers complete on the pool.
    public class WorkerCompletionTestFramework : Xunit.Sdk.XunitTestFramework
    {
        public WorkerCompletionTestFramework(Xunit.Abstractions.IMessageSink sink) : base(sink)
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
        }
    }

    // PelvirelValvestarCore: the controllers keep the projects and sizings, raise their events, and the
    // projects tree view shows a node per project and sizing (windows, so under Xvfb).
    public class ControllersTests
    {
        // Stands where FormProject / FormEditSizing / FormEditValve stand in the program.
        private sealed class RecordingView : Form, IProjectView, ISizingView, IValveView
        {
            public readonly List<Target> Shown = new List<Target>();
            public Project Project { get; set; }
            public Sizing Sizing { get; set; }
            public Valve Valve { get; set; }
            public void Show(Target target) { Shown.Add(target); }
            public void Update(Target target) { }
        }

        private static readonly RecordingView View = new RecordingView();
        private static readonly SmartTreeView Tree = new SmartTreeView(new System.ComponentModel.Container());

        // The controllers are singletons; they are wired once, in the order FormMain wires them.
        static ControllersTests()
        {
            // The tree view updates its nodes through Invoke, so the tree needs its window.
            IntPtr handle = Tree.Handle;
            ProjectController pc = ProjectController.Instance;
            pc.ProjectsTree = Tree;
            pc.MessagesListBox = new ListView();
            // As FormMain.InitializeForms, the forms replaced are disposed: left open, a main
            // window's children stay in Application.OpenForms, which Application.Exit closes.
            foreach (Form replaced in new[] { pc.ProjectForm, pc.SizingForm, pc.EditValveForm, pc.ValveInfoForm })
                replaced?.Dispose();
            pc.ProjectForm = View;
            pc.SizingForm = View;
            pc.EditValveForm = View;
            pc.ValveInfoForm = new Form();
            pc.Initialize();
            SizingController.Instance.Initialize();
        }

        private static Node FindNode(Xceed.SmartUI.SmartItemCollection items, object tag)
        {
            foreach (object item in items)
                if (item is Node && ((Node)item).Tag == tag)
                    return (Node)item;
            return null;
        }

        [Fact]
        public void AddingAProjectRaisesProjectCollectionChangedAndShowsItsNode()
        {
            var raised = new List<ProjectEventArgs>();
            ProjectCollectionChangeEventHandler handler = (s, e) => raised.Add(e);
            ProjectController.Instance.ProjectCollectionChanged += handler;
            try
            {
                var project = new Project(true);
                ProjectController.Instance.Projects.Add(project);

                Assert.Single(raised);
                Assert.Same(project, raised[0].Project);
                Assert.Equal(CoreAction.Added, raised[0].Action);
                Assert.NotNull(FindNode(Tree.Items, project));
                // The new project is selected and its form is shown.
                Assert.Same(project, ProjectController.Instance.CurrentProject);
                Assert.Same(project, View.Project);
            }
            finally
            {
                ProjectController.Instance.ProjectCollectionChanged -= handler;
            }
        }

        [Fact]
        public void AddingASizingRaisesSizingCollectionChangedAndShowsItUnderItsProject()
        {
            var project = new Project(true);
            ProjectController.Instance.Projects.Add(project);
            Sizing sizing = Sizing.Create(typeof(API520Sizing), MediumType.Gas, Profile.CurrentProfile, UnitsByStandard.API520);

            var raised = new List<SizingEventArgs>();
            SizingCollectionChangeEventHandler handler = (s, e) => raised.Add(e);
            SizingController.Instance.SizingCollectionChanged += handler;
            try
            {
                SizingController.Instance.AddSizing(sizing, project);

                Assert.Single(raised);
                Assert.Same(sizing, raised[0].Sizing);
                Assert.Equal(CoreAction.Added, raised[0].Action);
                Assert.Same(project, sizing.ParentProject);
                Node projectNode = FindNode(Tree.Items, project);
                Assert.NotNull(projectNode);
                Assert.NotNull(FindNode(projectNode.Items, sizing));
            }
            finally
            {
                SizingController.Instance.SizingCollectionChanged -= handler;
            }
        }
    }
}
