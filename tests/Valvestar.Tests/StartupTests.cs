/*
 * Checks two start-up paths of the program, each run the way the program starts it. The menu test
 * runs on its own STA thread. On that thread it calls the private preset-profile step through
 * reflection, then shows the main window and pumps its messages. It then checks that profiles were
 * loaded and walks the menu tree, counting items whose Tag is a MenuCommand. The update test
 * deletes the updates file and runs Upgrade.exe to exit. It then calls the private time check
 * through reflection.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Pelvirel.Valvestar.Core.Controllers;
using Pelvirel.Valvestar.UI;
using TD.SandBar;
using Xunit;

namespace Valvestar.Tests
{
    // PelvirelValvestarUI: the start-up chain of Main (preset profiles, main window) builds the menus with their commands.
    public class StartupTests
    {
        /// <summary>
        /// Windows Forms windows need an STA thread, and the thread is joined so the test waits for
        /// the whole body. An exception from the body is caught on that thread and rethrown,
        /// wrapped, on the test thread, so it fails the test instead of ending the process.
        /// </summary>
        private static void RunOnUiThread(ThreadStart body)
        {
            Exception failure = null;
            var thread = new Thread(() =>
            {
                try { body(); }
                catch (Exception e) { failure = e; }
            });
            // The apartment state can only be set before the thread starts.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (failure != null)
                throw new Exception("start-up failed", failure);
        }

        /// <summary>
        /// Counts commands recursively: an item adds 1 if its Tag is a MenuCommand, plus every
        /// command beneath it. For example, a command item with two command children yields 3.
        /// </summary>
        private static int CountCommands(MenuItemBase menu)
        {
            int count = 0;
            foreach (MenuItemBase item in menu.Items)
                count += (item.Tag is MenuCommand ? 1 : 0) + CountCommands(item);
            return count;
        }

        [Fact]
        public void MainWindowMenusCarryTheirCommands()
        {
            RunOnUiThread(() =>
            {
                // As DoStartup does before it builds the window (Application.Run is left out).
                typeof(FormMain).GetMethod("UpdatePresetProfiles", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);

                using (var form = new FormMain())
                {
                    form.Show();
                    // Processes pending window messages so the handlers run by showing the form
                    // have done their work before the asserts.
                    Application.DoEvents();

                    Assert.True(ProjectController.Instance.Profiles.Count > 0, "no profile loaded");

                    MenuBar menu = MenuController.Instance.MainMenu;
                    // Exactly nine top-level menus are expected, and each one must hold at least
                    // one command somewhere in its subtree.
                    Assert.Equal(9, menu.Items.Count);
                    int commands = 0;
                    foreach (MenuBarItem top in menu.Items)
                    {
                        int inMenu = CountCommands(top);
                        Assert.True(inMenu > 0, top.Text + " has no command");
                        commands += inMenu;
                    }
                    Assert.True(commands >= 40, "only " + commands + " menu commands");
                    form.Close();
                }
            });
        }

        [Fact]
        public void UpdaterRecordsTheCheckSoTheNextStartDoesNotRunItAgain()
        {
            // Started as CheckForUpdates starts it: beside the program, "<version> <kind> <lcid>".
            System.IO.File.Delete(Pelvirel.Valvestar.Core.Profiles.Paths.UpdatesFileName);
            // WaitForExit makes sure the updater has finished writing its record before the check
            // reads it.
            using (var process = new System.Diagnostics.Process())
            {
                process.StartInfo.FileName = System.IO.Path.GetDirectoryName(typeof(FormMain).Assembly.Location) + @"\Upgrade.exe";
                process.StartInfo.Arguments = Pelvirel.Valvestar.Core.Utils.GetAppVersion() + " " + Pelvirel.Valvestar.Core.UpdateKinds.Automatic + " 1033";
                process.Start();
                process.WaitForExit();
            }

            MethodInfo isItTime = typeof(FormMain).GetMethod("IsItTimeToAutomaticUpdate", BindingFlags.NonPublic | BindingFlags.Static);
            // False means the check just recorded stops the next start from running the updater
            // again.
            Assert.False((bool)isItTime.Invoke(null, null));
        }
    }
}
