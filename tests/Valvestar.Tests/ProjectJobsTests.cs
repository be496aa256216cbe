/*
 * Runs the main window's menu jobs on projects, sizings, the clipboard, panes, sorting and history
 * by calling its private handlers by name through reflection on one shared FormMain, which the
 * static constructor builds once. Projects go into the ProjectController singleton's list and
 * sizings through SizingController, so all tests share that controller state and the tree the
 * window shows; each test finds its own projects by name, id or a count taken beforehand. Project
 * files get unique temp paths and are deleted at the end of the test. A load completes only when
 * the message loop is pumped and the idle handler is called, so load tests poll with a 60-second
 * limit. ExitJobTests builds a FormMain of its own in each test, the second on an STA thread of
 * its own.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Common;
using Pelvirel.Valvestar.Core.Controllers;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.Projects;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Sizings.API520;
using Pelvirel.Valvestar.Core.Sizings.History;
using Pelvirel.Valvestar.Core.Views;
using Pelvirel.Valvestar.UI;
using Xunit;
using CoreUtils = Pelvirel.Valvestar.Core.Utils;

namespace Valvestar.Tests
{
    // PelvirelValvestarUI: the File, Edit, View and Sizing menu jobs on projects, run through the main
    // window's own handlers (as its menu commands call them) on one main window.
    public class ProjectJobsTests
    {
        /// <summary>
        /// Static, so xUnit's new class instance per test reuses this one window instead of
        /// building another.
        /// </summary>
        private static readonly FormMain Main;

        static ProjectJobsTests()
        {
            // Called before FormMain is constructed, the same order the exit tests keep.
            typeof(FormMain).GetMethod("UpdatePresetProfiles", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            Main = new FormMain();
            Main.Show();
            // Lets the messages queued by Show run before any handler is called.
            Application.DoEvents();
            // ProjectWithSizing and the sort test read Profile.CurrentProfile, so if startup set
            // none, the controller's first profile becomes current.
            if (Profile.CurrentProfile == null)
                ProjectController.Instance.CurrentProfile = (Profile)ProjectController.Instance.Profiles[0];
        }

        private static object Call(string handler, params object[] args)
        {
            // Takes the first method with this name and as many parameters as arguments given,
            // public or not, static or instance; for example, Call("UnloadProject", project) finds
            // the one-parameter UnloadProject.
            MethodInfo method = typeof(FormMain).GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance)
                .First(m => m.Name == handler && m.GetParameters().Length == args.Length);
            // Static handlers are invoked with no target and instance handlers on Main; the boxed
            // return value comes back, null for a void handler.
            return method.Invoke(method.IsStatic ? null : Main, args);
        }

        /// <summary>
        /// With no tags the project stays empty, as the closed-project and two-phase tests use it.
        /// </summary>
        private static Project ProjectWithSizing(string name, params string[] tags)
        {
            // The project is in the controller's list before any sizing is added through
            // SizingController.
            var project = new Project(true) { Name = name };
            ProjectController.Instance.Projects.Add(project);
            foreach (string tag in tags)
            {
                Sizing sizing = Sizing.Create(typeof(API520Sizing), MediumType.Gas, Profile.CurrentProfile, UnitsByStandard.API520);
                sizing.TagNo = tag;
                SizingController.Instance.AddSizing(sizing, project);
            }
            return project;
        }

        private static string TempFile()
        {
            // A GUID in "N" format gives 32 hex digits without dashes, so each call names a fresh
            // file.
            return Path.Combine(Path.GetTempPath(), "valvestar-project-" + Guid.NewGuid().ToString("N") + ".xvsp");
        }

        // As on the program's window thread: a worker started here completes here, in the message
        // loop that is pumped (on the pool, a completion races the next LoadProject and the idle pass).
        private sealed class ThisThreadContext : System.Threading.SynchronizationContext
        {
            /// <summary>
            /// A hidden control whose handle binds BeginInvoke to the thread that constructs this
            /// context.
            /// </summary>
            private readonly Control invoker = new Control();
            /// <summary>
            /// The handle is created now, on the constructing thread; BeginInvoke needs it.
            /// </summary>
            public ThisThreadContext() { invoker.CreateControl(); }
            /// <summary>
            /// Queues the callback to that thread's message loop, so it runs only when DoEvents
            /// pumps; Send is not overridden.
            /// </summary>
            public override void Post(System.Threading.SendOrPostCallback d, object state) { invoker.BeginInvoke(d, state); }
        }

        [Fact]
        public void CreateProjectAddsAnUnsavedProjectWithTheDefaultName()
        {
            // The new project is appended, so it is found at the old count as index.
            int before = ProjectController.Instance.Projects.Count;
            Call("CreateNewProject");

            Assert.Equal(before + 1, ProjectController.Instance.Projects.Count);
            Project project = ProjectController.Instance.Projects[before];
            Assert.Equal(CoreUtils.GetResourceString("NewProject.DefaultName"), project.Name);
            // Never saved, so it has no path and counts as changed.
            Assert.Null(project.Path);
            Assert.True(project.IsDirty());
        }

        [Fact]
        public void LoadProjectAddsTheSavedFileToTheTree()
        {
            Project saved = ProjectWithSizing("Plant load", "PSV-1");
            string path = TempFile();
            saved.Save(path);
            // Closed first, so the project found afterwards is the one read back from the file.
            ProjectController.Instance.CloseProject(saved);

            // Static and returns before the project is in the list; the loop polls until it
            // appears.
            FormMain.LoadProject(path);
            DateTime end = DateTime.Now.AddSeconds(60);
            Project loaded = null;
            while (loaded == null && DateTime.Now < end)
            {
                Application.DoEvents();
                // DoStartup hooks this to Application.Idle: it hands the loaded project to the tree.
                Call("Application_Idle", null, EventArgs.Empty);
                // Matched by ProjectInfo.Id, which the file keeps, rather than by name.
                loaded = ProjectController.Instance.Projects.Cast<Project>().FirstOrDefault(p => p.ProjectInfo.Id == saved.ProjectInfo.Id);
            }
            Assert.NotNull(loaded);
            Assert.Equal("Plant load", loaded.Name);
            // Assert.Single returns the only sizing, whose tag is then compared.
            Assert.Equal("PSV-1", Assert.Single(loaded.Sizings.Cast<Sizing>()).TagNo);
            File.Delete(path);
        }

        [Fact]
        public void SaveWithHistoryStampsChangedSizingsAndTheFileLoadsToTheSameProject()
        {
            Project project = ProjectWithSizing("Plant save", "PSV-1", "PSV-2");
            using (var history = new SaveWithHistory(project.Sizings))
            {
                // Searches all child controls for the comment box by its name.
                history.Controls.Find("textBoxComment", true)[0].Text = "first issue";
                // The dialog's OK handler is invoked directly, without the dialog ever being
                // shown.
                typeof(SaveWithHistory).GetMethod("btnOk_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(history, new object[] { null, EventArgs.Empty });
            }
            string path = TempFile();
            // Saved after the history dialog has stamped the sizings, so the file holds the
            // comment.
            project.Save(path);

            // Read directly with Project.Load, not through the main window.
            Project loaded = Project.Load(path);
            Assert.Equal(project.ProjectInfo.Id, loaded.ProjectInfo.Id);
            Assert.Equal("Plant save", loaded.Name);
            // The two sizings come back in the order they were added.
            Assert.Equal(new[] { "PSV-1", "PSV-2" }, loaded.Sizings.Cast<Sizing>().Select(s => s.TagNo));
            // A new sizing starts with its initial version; the save comment comes next.
            HistoryItem item = loaded.Sizings[0].History.Cast<HistoryItem>().Last();
            Assert.Equal(2, item.Version);
            Assert.Equal("first issue", item.Comment);
            File.Delete(path);
        }

        [Fact]
        public void UnloadRemovesASavedProjectWithoutAsking()
        {
            Project project = ProjectWithSizing("Plant unload", "PSV-1");
            // Save clears the changed state, checked next, so UnloadProject has nothing to ask and
            // no dialog stops the test.
            project.Save(TempFile());
            Assert.False(project.IsDirty());

            // The handler returns whether the project was unloaded.
            Assert.True((bool)Call("UnloadProject", project));
            Assert.DoesNotContain(project, ProjectController.Instance.Projects.Cast<Project>());
            // Save set the project's path to the temp file.
            File.Delete(project.Path);
        }

        [Fact]
        public void CopiedSizingIsOnTheClipboardAsXmlAndDeleteRemovesIt()
        {
            Project project = ProjectWithSizing("Plant copy", "PSV-7");
            Sizing sizing = project.Sizings[0];
            // CopyItem acts on the controller's selected item.
            ProjectController.Instance.SelectedItem = sizing;

            Call("CopyItem");
            IDataObject data = Clipboard.GetDataObject();
            // The clipboard format is named by Sizing's full type name.
            Assert.True(data.GetDataPresent(typeof(Sizing).FullName));
            // The format holds XML bytes, read back with the program's own serializer to compare
            // the tag.
            using (var ms = new MemoryStream((byte[])data.GetData(typeof(Sizing).FullName)))
                Assert.Equal("PSV-7", ((Sizing)CoreUtils.GetXmlSerializer(typeof(Sizing)).Deserialize(ms)).TagNo);

            Call("DeleteItem", (object)sizing);
            Assert.Empty(project.Sizings);
        }

        [Fact]
        public void MessagesPaneIsHiddenAndShownAgain()
        {
            // The docking manager is reached through the window's private extender field.
            var manager = ((Pelvirel.Valvestar.UI.Components.DockingManagerExtender)typeof(FormMain)
                .GetField("dockingManagerExtender1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Main)).DockingManager;
            // The messages pane is the content whose control is tagged "messages", ignoring case.
            Crownwood.Magic.Docking.Content messages = manager.Contents.Cast<Crownwood.Magic.Docking.Content>()
                .First(c => c.Control != null && "messages".Equals(c.Control.Tag as string, StringComparison.OrdinalIgnoreCase));
            // The start state is recorded because pane visibility carries over between tests on
            // the shared window.
            bool shown = messages.Visible;

            // ShowMessages toggles, so two calls return the pane to where it started.
            Call("ShowMessages");
            Assert.Equal(!shown, messages.Visible);
            Call("ShowMessages");
            Assert.Equal(shown, messages.Visible);
            // HideAllWindows hides it regardless of its state, and UnhideAllWindows shows it
            // again.
            Call("HideAllWindows");
            Assert.False(messages.Visible);
            Call("UnhideAllWindows");
            Assert.True(messages.Visible);
        }

        [Fact]
        public void SortByTagTogglesTheReverseOrder()
        {
            // The profile's configuration is shared, so a known start is set: StandardAsc becomes
            // TagAsc, a second click on the same key gives TagDesc, and another key starts
            // ascending with FirstValveAsc.
            Profile.CurrentProfile.Configuration.SortMode = SortMode.StandardAsc;
            Call("miSortByTag_Activate", null, EventArgs.Empty);
            Assert.Equal(SortMode.TagAsc, Profile.CurrentProfile.Configuration.SortMode);
            Call("miSortByTag_Activate", null, EventArgs.Empty);
            Assert.Equal(SortMode.TagDesc, Profile.CurrentProfile.Configuration.SortMode);
            Call("miSortByFirstValve_Activate", null, EventArgs.Empty);
            Assert.Equal(SortMode.FirstValveAsc, Profile.CurrentProfile.Configuration.SortMode);
        }

        [Fact]
        public void SelectingASizingOpensItsEditor()
        {
            Project project = ProjectWithSizing("Plant select", "PSV-3");
            Sizing sizing = project.Sizings[0];

            // Selecting a project loads it into the project form; selecting the sizing then loads
            // the sizing form.
            ProjectController.Instance.SelectedItem = project;
            Assert.Same(project, ((IProjectView)ProjectController.Instance.ProjectForm).Project);
            ProjectController.Instance.SelectedItem = sizing;
            // Lets the sizing form finish showing before Visible is checked.
            Application.DoEvents();
            Assert.Same(sizing, ((ISizingView)ProjectController.Instance.SizingForm).Sizing);
            Assert.True(((Form)ProjectController.Instance.SizingForm).Visible);
        }

        [Fact]
        public void ChangesHistoryListsTheSizingsHistory()
        {
            Project project = ProjectWithSizing("Plant history", "PSV-4");
            Sizing sizing = project.Sizings[0];
            // The sizing starts with one history item, so these two make three rows.
            foreach (string comment in new[] { "issued", "set pressure raised" })
            {
                HistoryItem item = HistoryItem.Create();
                item.Comment = comment;
                sizing.History.Add(item);
            }
            // FormSizingHistory takes no sizing in its constructor; the current sizing is set
            // beforehand.
            Sizing.CurrentSizing = sizing;

            using (var form = new FormSizingHistory())
            {
                form.Show();
                Application.DoEvents();
                // The history grid is found by name among all child controls.
                var grid = (Xceed.Grid.GridControl)form.Controls.Find("gridControlHistory", true)[0];
                Assert.Equal(sizing.History.Count, grid.DataRows.Count);
                Assert.Equal(3, grid.DataRows.Count);
            }
        }

        [Fact]
        public void LoadProjectWithTwoFilesPickedLoadsBothInOrder()
        {
            var paths = new[] { TempFile(), TempFile() };
            var names = new[] { "Plant load one", "Plant load two" };
            for (int i = 0; i < 2; i++)
            {
                Project saved = ProjectWithSizing(names[i], "PSV-1");
                saved.Save(paths[i]);
                ProjectController.Instance.CloseProject(saved);
            }
            int before = ProjectController.Instance.Projects.Count;
            // The current context is kept and the window-thread one installed, so load workers
            // complete on this thread.
            System.Threading.SynchronizationContext previous = System.Threading.SynchronizationContext.Current;
            System.Threading.SynchronizationContext.SetSynchronizationContext(new ThisThreadContext());

            // As File > Load project does for the files picked in its dialog, one after the other.
            foreach (string path in paths)
                FormMain.LoadProject(path);
            DateTime end = DateTime.Now.AddSeconds(60);
            // Pumps and runs the idle pass until both projects are in the list or 60 seconds pass.
            while (ProjectController.Instance.Projects.Count < before + 2 && DateTime.Now < end)
            {
                Application.DoEvents();
                Call("Application_Idle", null, EventArgs.Empty);
            }
            // The previous context is put back once the loop ends.
            System.Threading.SynchronizationContext.SetSynchronizationContext(previous);
            // Skip drops the projects already open, so the two names must come in the order the
            // files were loaded.
            Assert.Equal(names, ProjectController.Instance.Projects.Cast<Project>().Skip(before).Select(p => p.Name));
            foreach (string path in paths)
                File.Delete(path);
        }

        [Fact]
        public void ASizingOfAClosedProjectCanStillBeChangedAndDeleted()
        {
            Project project = ProjectWithSizing("Plant closed", "PSV-1");
            Sizing sizing = project.Sizings[0];
            // The project is closed and another, empty one opened; the closed project's sizing is
            // then renamed and deleted.
            ProjectController.Instance.CloseProject(project);
            ProjectWithSizing("Plant still open");

            sizing.TagNo = "PSV-2";
            SizingController.Instance.DeleteSizing(sizing);
            Assert.Empty(project.Sizings);
        }

        [Fact]
        public void UnloadOfAnUnsavedProjectAnsweredYesSavesItAndTakesItFromTheTree()
        {
            Project project = ProjectWithSizing("Plant unload yes", "PSV-1");
            // Saved, then renamed, so UnloadProject has a change to ask about.
            project.Save(TempFile());
            project.Name = "Plant unload yes, renamed";
            bool unloaded;
            // A Windows Forms timer ticks on this thread's message loop, which keeps running
            // inside modal dialogs, so it answers them while UnloadProject blocks.
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                // The question is answered Yes, the save's history dialog OK.
                timer.Tick += delegate
                {
                    // ToList copies the open forms first; SaveWithHistory gets OK and every other
                    // modal form Yes.
                    foreach (Form form in Application.OpenForms.OfType<Form>().Where(f => f.Modal && f.Visible).ToList())
                        form.DialogResult = form is SaveWithHistory ? DialogResult.OK : DialogResult.Yes;
                };
                timer.Start();
                unloaded = (bool)Call("UnloadProject", project);
            }
            Assert.True(unloaded);
            Assert.DoesNotContain(project, ProjectController.Instance.Projects.Cast<Project>());
            // Reading the file back shows the renamed name, so the Yes saved it.
            Assert.Equal("Plant unload yes, renamed", Project.Load(project.Path).Name);
            File.Delete(project.Path);
        }

        [Fact]
        public void SelectingATwoPhaseSizingWithoutAnOmegaCaseOpensItsEditor()
        {
            Project project = ProjectWithSizing("Plant two-phase");
            // An API 520 two-phase sizing with section D.2.1.1 chosen and no case chosen yet.
            Sizing sizing = Sizing.Create(typeof(API520Sizing), MediumType.TwoPhaseFlow, Profile.CurrentProfile, UnitsByStandard.API520);
            ((ServiceConditionTwoPhaseFlowAPI520)sizing.ServiceCondition).Section = Section.SectionD211;
            // The section is set before the sizing is added through the controller.
            SizingController.Instance.AddSizing(sizing, project);

            ProjectController.Instance.SelectedItem = sizing;
            Application.DoEvents();
            Assert.Same(sizing, ((ISizingView)ProjectController.Instance.SizingForm).Sizing);
            Assert.True(((Form)ProjectController.Instance.SizingForm).Visible);
        }
    }

    // PelvirelValvestarUI: closing the main window waits for the saves still queued, then stores the
    // profile and language. A window of its own, as closing it closes the controllers' views.
    public class ExitJobTests
    {
        [Fact]
        public void ExitWaitsForAQueuedSaveThenStoresTheSettings()
        {
            // Same call as the shared window's setup, before this test's FormMain is built.
            typeof(FormMain).GetMethod("UpdatePresetProfiles", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            using (var main = new FormMain())
            {
                main.Show();
                Application.DoEvents();
                if (Profile.CurrentProfile == null)
                    ProjectController.Instance.CurrentProfile = (Profile)ProjectController.Instance.Profiles[0];
                // Every project, including those left by other tests, is closed so the window's
                // close finds only this one.
                while (ProjectController.Instance.Projects.Count > 0)
                    ProjectController.Instance.CloseProject(ProjectController.Instance.Projects[0]);
                var project = new Project(true) { Name = "Plant exit" };
                ProjectController.Instance.Projects.Add(project);
                // Saved once so the project has a path, then the file is deleted, so its return
                // proves the queued save ran.
                string path = Path.Combine(Path.GetTempPath(), "valvestar-project-" + Guid.NewGuid().ToString("N") + ".xvsp");
                project.Save(path);
                File.Delete(path);

                // Save (the project is clean, so no history dialog): queued for the save worker.
                typeof(FormMain).GetMethod("SaveAsProject", BindingFlags.NonPublic | BindingFlags.Instance, null,
                    new[] { typeof(Project), typeof(bool) }, null).Invoke(main, new object[] { project, false });
                // Cancel starts false; the closing handler sets it to stop the close.
                var closing = new CancelEventArgs();
                // The closing handler is invoked directly with a null sender.
                typeof(FormMain).GetMethod("FormMain_Closing", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { null, closing });

                Assert.False(closing.Cancel);
                Assert.True(File.Exists(path), "the queued save did not run before the close");
                // The settings class is looked up by name in the UI assembly and read through its
                // static Default property.
                var settings = (System.Configuration.ApplicationSettingsBase)typeof(FormMain).Assembly
                    .GetType("Pelvirel.Valvestar.UI.Properties.Settings").GetProperty("Default").GetValue(null);
                Assert.Equal(Profile.CurrentProfile.ProfileInfo.Id, settings["CurrentProfileID"]);
                File.Delete(path);
            }
        }

        [Fact]
        public void ExitWithAnUnsavedProjectAnsweredNoAsksOnce()
        {
            typeof(FormMain).GetMethod("UpdatePresetProfiles", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            int asked = 0;
            // Created outside the thread so it can be closed after the thread ends.
            var project = new Project(true) { Name = "Plant exit no" };
            // Application.Exit ends the message loop of the thread that calls it: a thread of its own.
            var thread = new System.Threading.Thread(() =>
            {
            // The timer belongs to the new thread and ticks in the message loop the exit dialogs
            // run there.
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            using (var main = new FormMain())
            {
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.OfType<Form>().Where(f => f.Modal && f.Visible).ToList())
                    {
                        // Counts every visible modal form on every tick; a dialog still open on
                        // the next tick would count again.
                        asked++;
                        form.DialogResult = DialogResult.No;
                    }
                };
                timer.Start();
                // As DoStartup opens the main window.
                main.Closing += (CancelEventHandler)Delegate.CreateDelegate(typeof(CancelEventHandler), main, "FormMain_Closing");
                main.Show();
                Application.DoEvents();
                // Added after the window is shown, and never saved.
                ProjectController.Instance.Projects.Add(project);

                // File > Exit.
                typeof(FormMain).GetMethod("CloseApplication", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, null);
            }
            });
            // Windows Forms needs a single-threaded apartment for this window thread.
            thread.SetApartmentState(System.Threading.ApartmentState.STA);
            thread.Start();
            // Waits until the thread leaves its using block, after CloseApplication returns.
            thread.Join();
            // Closed on the test thread, so the shared list does not keep it for other tests.
            ProjectController.Instance.CloseProject(project);
            Assert.Equal(1, asked);
        }
    }
}
