/*
 * Drives the desktop program's settings commands end to end from xUnit tests. Each test runs its
 * body on a fresh STA thread through RunOnUiThread and builds either the main window or a single
 * form. A DialogAnswerer timer closes every modal dialog the code opens and records the texts of
 * message boxes. Private members are reached by reflection through Field, Call and the Private
 * flags. The tests share process-wide state: both settings objects, the ProjectController
 * singleton, the profiles folder and the user database. So several tests restore what they change
 * in finally blocks or run UpdatePresetProfiles again.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Controllers;
using Pelvirel.Valvestar.Core.DAL.Mediums;
using Pelvirel.Valvestar.Core.DAL.Translation;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.UI;
using TD.SandBar;
using Xunit;

namespace Valvestar.Tests
{
    // PelvirelValvestarUI, Tools and Help: language, profiles and the Superuser gate, translation
    // of names, mail to the settings' addresses. Windows, so under Xvfb; the program's
    // modal dialogs are answered by a timer on the window thread.
    public class SettingsJobsTests
    {
        /// <summary>
        /// Combining Instance and Static lets one flag set find both kinds of private member, such
        /// as the static UpdatePresetProfiles and instance fields like miLanguage.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        // Answers each modal dialog the program opens (Mono's message box or one of its forms) with
        // what the answer function returns for it, and keeps the message boxes' texts.
        private sealed class DialogAnswerer : IDisposable
        {
            /// <summary>
            /// A Windows Forms timer ticks through the message loop of the thread that created it.
            /// It therefore keeps firing inside a modal dialog's loop and may touch that thread's
            /// forms directly, polling every 100 ms.
            /// </summary>
            private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer { Interval = 100 };
            public readonly List<string> Messages = new List<string>();

            /// <summary>
            /// When the answer function returns DialogResult.None, the dialog stays open and the
            /// function is asked again on the next tick. CreateProfileWithProjectsFolder relies on
            /// this to keep its editor open.
            /// </summary>
            public DialogAnswerer(Func<Form, DialogResult> answer)
            {
                _timer.Tick += delegate
                {
                    // ToList copies OpenForms first, because setting DialogResult can close a form
                    // and change the collection while it is being enumerated.
                    foreach (Form form in Application.OpenForms.OfType<Form>().ToList())
                    {
                        // The main window and other modeless or hidden forms are skipped, so only
                        // a dialog that is actually blocking gets answered.
                        if (!form.Modal || !form.Visible)
                            continue;
                        // Only the runtime's message box form has a private msgbox_text field, so
                        // a non-null FieldInfo marks a message box. Its text is added on every
                        // tick it is still open.
                        FieldInfo text = form.GetType().GetField("msgbox_text", Private);
                        if (text != null)
                            Messages.Add((string)text.GetValue(form));
                        // Any value other than None ends the modal loop of ShowDialog, and control
                        // returns to the code that opened the dialog.
                        form.DialogResult = answer(form);
                    }
                };
                _timer.Start();
            }

            /// <summary>
            /// Disposing the timer stops the ticks, so no answer fires after the test body has left
            /// the using block.
            /// </summary>
            public void Dispose()
            {
                _timer.Dispose();
            }
        }

        /// <summary>
        /// The body runs on a new thread and is joined, so the test blocks until the body ends,
        /// including any modal dialogs. An exception is caught there and rethrown on the test
        /// thread wrapped as "job failed", so the test fails rather than the thread dying
        /// unobserved.
        /// </summary>
        private static void RunOnUiThread(ThreadStart body)
        {
            Exception failure = null;
            var thread = new Thread(() =>
            {
                try { body(); }
                catch (Exception e) { failure = e; }
            });
            // Windows Forms needs a single-threaded apartment, and the apartment state must be set
            // before Start.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (failure != null)
                throw new Exception("job failed", failure);
        }

        // As DoStartup builds the main window (preset profiles first; Application.Run left out).
        private static FormMain StartMainWindow()
        {
            // UpdatePresetProfiles is static, so Invoke takes null as its target. It runs before
            // the constructor so the window starts with the preset profiles.
            typeof(FormMain).GetMethod("UpdatePresetProfiles", Private).Invoke(null, null);
            var form = new FormMain();
            form.Show();
            // DoEvents drains the pending messages from Show, so loading and layout finish before
            // a test reads menus or fields.
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// An unknown name makes GetField return null, and the GetValue call then throws
        /// NullReferenceException, failing the test.
        /// </summary>
        private static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, Private).GetValue(owner);
        }

        private static void Call(object owner, string method, params object[] args)
        {
            // Passing a Type calls a static method on it with a null target, as in
            // Call(typeof(FormMain), "SendFeedback"). Any other object calls an instance method on
            // its runtime type. An exception thrown by the method arrives wrapped in
            // TargetInvocationException.
            Type type = owner as Type ?? owner.GetType();
            type.GetMethod(method, Private).Invoke(owner is Type ? null : owner, args);
        }

        /// <summary>
        /// Looks up the UI assembly's generated settings class by name. Its static Default property
        /// returns the shared instance, whose indexer reads and writes values by setting name.
        /// </summary>
        private static ApplicationSettingsBase ProgramSettings
        {
            get
            {
                Type settings = typeof(FormMain).Assembly.GetType("Pelvirel.Valvestar.UI.Properties.Settings");
                return (ApplicationSettingsBase)settings.GetProperty("Default").GetValue(null);
            }
        }

        [Fact]
        public void LanguageSwitchChangesTheMenuTextsAndIsStored()
        {
            RunOnUiThread(() =>
            {
                // The stored LCID is kept so the finally block can write it back and Save it,
                // leaving later runs in their original language.
                int lcid = (int)ProgramSettings["CurrentLCID"];
                using (var answers = new DialogAnswerer(form => DialogResult.OK))
                using (FormMain main = StartMainWindow())
                {
                    try
                    {
                        // Switching to English first makes the "Tools" check independent of
                        // whatever language an earlier run left. Items[7] is the Tools menu and
                        // Items[0] the File menu.
                        MenuBar menu = MenuController.Instance.MainMenu;
                        ProjectController.Instance.SetCurrentLanguage((int)Language.English);
                        MenuController.Instance.Localize();
                        Assert.Equal("Tools", menu.Items[7].Text);

                        // Each language item's Tag holds an ItemInfo whose Value is compared with
                        // Language.German. If no item matches, german stays null and the Activate
                        // call below fails.
                        MenuButtonItem german = null;
                        foreach (MenuButtonItem item in ((MenuButtonItem)Field(main, "miLanguage")).Items)
                            if (Language.German.Equals(((ItemInfo)item.Tag).Value))
                                german = item;
                        // The handler is static, so it is called through typeof(FormMain) with the
                        // menu item as sender. The restart notice it shows is answered OK and
                        // recorded during this call.
                        Call(typeof(FormMain), "LanguageItem_Activate", german, EventArgs.Empty);
                        Application.DoEvents();

                        // German texts ship with the program; the notice comes in the new language.
                        Assert.Equal("Extras", menu.Items[7].Text);
                        Assert.Equal("Datei", menu.Items[0].Text);
                        Assert.True(german.Checked);
                        Assert.Contains(answers.Messages, text => text.Contains("Neustart"));
                        // Reload discards the in-memory values and reads the persisted ones, so
                        // the check proves the handler saved CurrentLCID rather than only setting
                        // it.
                        ProgramSettings.Reload();
                        Assert.Equal((int)Language.German, (int)ProgramSettings["CurrentLCID"]);
                    }
                    finally
                    {
                        // Restores both the controller's language and the stored LCID, then saves
                        // them whether or not an assertion failed.
                        ProjectController.Instance.SetCurrentLanguage((int)Language.English);
                        ProgramSettings["CurrentLCID"] = lcid;
                        ProgramSettings.Save();
                        main.Close();
                    }
                }
            });
        }

        [Fact]
        public void ProfileEditedInItsEditorIsSavedSignedAndLoadedBack_ATamperedOneIsRefused()
        {
            RunOnUiThread(() =>
            {
                // Reset fills in defaults. The projects path is then set to a new uniquely named
                // temp folder that exists, and Assert.Empty expects no message from the editor's
                // Save.
                Profile profile = new Profile();
                profile.Reset();
                profile.Options.Paths.ProjectsPath = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "valvestar-projects-" + Guid.NewGuid().ToString("N"))).FullName;
                using (var answers = new DialogAnswerer(form => DialogResult.OK))
                using (var editor = new FormEditProfile())
                {
                    editor.Profile = profile;
                    editor.Show();
                    Application.DoEvents();
                    ((Xceed.Grid.Cell)Field(editor, "cellUserShortName")).Value = "Tester";
                    ((Button)Field(editor, "btnSave")).PerformClick();
                    Assert.Empty(answers.Messages);
                }
                // As the Tools > Profile > Create and Edit commands do after OK.
                profile.Save();

                // The profile is stored as its Id plus ".xml" under Paths.ProfilesPath, and the
                // raw text must contain a Signature element.
                string file = Path.Combine(Paths.ProfilesPath, profile.ProfileInfo.Id + ".xml");
                string xml = File.ReadAllText(file);
                Assert.Contains("<Signature", xml);
                // LoadProfiles rebuilds the controller's list from disk, so finding the alias
                // "Tester" there proves the saved file reads back.
                ProjectController.Instance.LoadProfiles();
                Profile loaded = ProjectController.Instance.Profiles.FirstOrDefault(p => p.ProfileInfo.Id == profile.ProfileInfo.Id);
                Assert.Equal("Tester", loaded.User.Alias);

                // Changed outside the program: the signature no longer matches, so the profile is
                // refused and parked.
                File.WriteAllText(file, xml.Replace("<Alias>Tester</Alias>", "<Alias>Intruder</Alias>"));
                // Profile.Load returns null for the edited file. LoadProfiles then leaves the
                // profile out and the file is renamed with ".inactive" appended, as the following
                // asserts require.
                Assert.Null(Profile.Load(file));
                ProjectController.Instance.LoadProfiles();
                Assert.Null(ProjectController.Instance.Profiles.FirstOrDefault(p => p.ProfileInfo.Id == profile.ProfileInfo.Id));
                Assert.True(File.Exists(file + ".inactive"));
            });
        }

        [Fact]
        public void DeleteRefusesTheActiveProfileAndTheLastOne()
        {
            RunOnUiThread(() =>
            {
                using (var answers = new DialogAnswerer(form => DialogResult.OK))
                using (FormMain main = StartMainWindow())
                {
                    ProjectController pc = ProjectController.Instance;
                    MenuButtonItem profiles = (MenuButtonItem)Field(main, "miProfiles");
                    // Each profile's submenu under miProfiles carries the profile in its Tag, and
                    // its third item is the delete command. If no submenu matches, the lookup
                    // returns null.
                    Func<Profile, MenuButtonItem> deleteItem = profile =>
                    {
                        foreach (MenuButtonItem item in profiles.Items)
                            if (item.Tag == profile)
                                return (MenuButtonItem)item.Items[2];
                        return null;
                    };
                    Profile active = pc.CurrentProfile;
                    // With more than one profile, the first refusal can only be because the
                    // profile is active, not because it is the last.
                    Assert.True(pc.Profiles.Count > 1);

                    Call(main, "DeleteProfile_Activate", deleteItem(active), EventArgs.Empty);
                    Assert.Contains(active, pc.Profiles);
                    Assert.True(File.Exists(Path.Combine(Paths.ProfilesPath, active.ProfileInfo.Id + ".xml")));
                    // Exactly one message so far, which is the refusal. The later deletions of
                    // other profiles must add none, since the count is 2 only after the final
                    // refusal.
                    Assert.Single(answers.Messages);

                    // The others go, one by one, until the active one is the last.
                    while (pc.Profiles.Count > 1)
                    {
                        // Each pass deletes a profile other than the active one, so the count
                        // drops by one per pass and the loop ends with only the active profile
                        // left.
                        Profile other = pc.Profiles.First(p => p != active);
                        Call(main, "DeleteProfile_Activate", deleteItem(other), EventArgs.Empty);
                        Assert.DoesNotContain(other, pc.Profiles);
                        Assert.False(File.Exists(Path.Combine(Paths.ProfilesPath, other.ProfileInfo.Id + ".xml")));
                    }
                    // The active profile is now also the last one. The second message must differ
                    // from the first, which shows a separate refusal for this case.
                    Call(main, "DeleteProfile_Activate", deleteItem(active), EventArgs.Empty);
                    Assert.Single(pc.Profiles);
                    Assert.Equal(2, answers.Messages.Count);
                    Assert.NotEqual(answers.Messages[0], answers.Messages[1]);
                    main.Close();
                }
                // The presets come back at the next start.
                typeof(FormMain).GetMethod("UpdatePresetProfiles", Private).Invoke(null, null);
            });
        }

        [Fact]
        public void SuperuserModeIsRefusedWithoutAConfiguredPassword()
        {
            // Checked on the test thread before any window opens: the test covers only a
            // configuration where SuperUserPassword is empty or absent.
            Assert.True(String.IsNullOrEmpty(ConfigurationManager.AppSettings["SuperUserPassword"]));
            RunOnUiThread(() =>
            {
                var prompts = 0;
                using (var answers = new DialogAnswerer(form =>
                {
                    // Input boxes are counted and submitted with empty text. Every other dialog,
                    // such as the message box that follows, is answered OK.
                    FormInputBox input = form as FormInputBox;
                    if (input == null)
                        return DialogResult.OK;
                    prompts++;
                    input.InputText = String.Empty;
                    return DialogResult.OK;
                }))
                using (FormMain main = StartMainWindow())
                {
                    Options options = Profile.CurrentProfile.Options;
                    Mode before = options.Mode;

                    // Setting Mode directly on the current profile's options must bring up the
                    // gate. The asserts require at least one prompt and one message, and a mode
                    // unchanged from before.
                    options.Mode = Mode.Superuser;
                    Application.DoEvents();

                    Assert.Equal(before, options.Mode);
                    Assert.True(prompts > 0);
                    Assert.NotEmpty(answers.Messages);
                    main.Close();
                }
            });
        }

        [Fact]
        public void FormNamesWritesATranslatedTextToTheUserDatabase()
        {
            // A gas of the user's own, named in German (and so, as its neutral name, in English).
            GasesDataSet gases = Medium.GetGases((int)Language.German);
            // A new row in the German gases set gets its TEXTID from GetNextTEXTNR so it does not
            // collide with existing texts. It is written to the user database before FormNames
            // loads, so the form can list it.
            GasesDataSet.GasesRow gas = gases.Gases.NewGasesRow();
            gas.TEXTID = Medium.GetNextTEXTNR();
            gas.TEXT = "Prüfgas";
            gas.NeutralName = "Test gas";
            gas.LANGID = (int)Language.German;
            gas.FORMULA = "X";
            gas.M = 20;
            gas.K = 1.3;
            gas.Z = 1;
            gases.Gases.AddGasesRow(gas);
            Medium.UpdateGasesInUserDb(gases);

            RunOnUiThread(() =>
            {
                CultureInfo culture = Thread.CurrentThread.CurrentCulture;
                // The thread culture is German here, and the row check below finds the gas's
                // German text in TEXT_INTO. The previous culture is put back in finally.
                Thread.CurrentThread.CurrentCulture = new CultureInfo((int)Language.German);
                try
                {
                    // Yes answers any confirmation that applying the edits raises.
                    using (var answers = new DialogAnswerer(form => DialogResult.Yes))
                    using (var names = new FormNames())
                    {
                        names.Show();
                        Application.DoEvents();
                        // English into German, the user's texts (not Superuser).
                        DataSetTranslation texts = (DataSetTranslation)Field(names, "dataSetNames1");
                        DataSetTranslation.TEXTCONTENT_FOR_EDITRow row = null;
                        // The edit table is scanned for the gas's TEXTID. TEXT holds the English
                        // neutral name and TEXT_INTO the German one, and the last match wins.
                        foreach (DataSetTranslation.TEXTCONTENT_FOR_EDITRow r in texts.TEXTCONTENT_FOR_EDIT)
                            if (r.TEXTID == gas.TEXTID)
                                row = r;
                        Assert.Equal("Test gas", row.TEXT);
                        Assert.Equal("Prüfgas", row.TEXT_INTO);

                        row.TEXT_INTO = "Versuchsgas";
                        // The apply handler writes the edited TEXT_INTO back. The result is
                        // checked after the UI thread ends by reading the gases from the database
                        // again.
                        Call(names, "buttonApply_Click", names, EventArgs.Empty);
                    }
                }
                finally
                {
                    Thread.CurrentThread.CurrentCulture = culture;
                }
            });

            // DataTable.Select with the filter "TEXTID = n" returns the gas's rows, and one of
            // them must now read "Versuchsgas".
            Assert.Contains(Medium.GetGases((int)Language.German).Gases.Select("TEXTID = " + gas.TEXTID), r => "Versuchsgas".Equals(r["TEXT"]));
        }

        [Fact]
        public void FeedbackWithoutAMailServerAtTheSettingsAddressIsReportedNotThrown()
        {
            // Only text appended after the recorded length is searched, so entries from earlier
            // runs in the same log cannot satisfy the check.
            string log = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Valvestar", "exceptions.log");
            long before = File.Exists(log) ? new FileInfo(log).Length : 0;
            // The server address must be localhost. With the core settings' port left as
            // configured, no listener is expected there, so the send fails.
            Assert.Equal("localhost", Pelvirel.Valvestar.Core.Utils.SmtpServerAddress);
            RunOnUiThread(() =>
            {
                using (new DialogAnswerer(form =>
                {
                    // The cast assumes the feedback form is the only modal dialog that opens. The
                    // answer fills subject and message, then OK sends the feedback.
                    FormSendFeedback feedback = (FormSendFeedback)form;
                    feedback.textBoxSubject.Text = "Test";
                    feedback.textBoxMessage.Text = "No server listens here.";
                    return DialogResult.OK;
                }))
                    Call(typeof(FormMain), "SendFeedback");
            });
            // The SMTP failure must show up in the log instead of escaping SendFeedback. An
            // exception that escaped would be rethrown by RunOnUiThread.
            Assert.Contains("SmtpException", File.ReadAllText(log).Substring((int)before));
        }

        // Answers one SMTP session on 127.0.0.1 minimally and keeps what came after DATA.
        private static string ReceiveOneMail(TcpListener listener)
        {
            // AcceptTcpClient blocks until the program connects. The 20 s receive timeout makes a
            // stalled ReadLine throw instead of hanging the test.
            using (TcpClient client = listener.AcceptTcpClient())
            {
                client.ReceiveTimeout = 20000;
                NetworkStream stream = client.GetStream();
                var reader = new StreamReader(stream);
                // SMTP lines end in CRLF. AutoFlush sends every reply at once, so the client is
                // never left waiting on a buffered greeting or answer.
                var writer = new StreamWriter(stream) { NewLine = "\r\n", AutoFlush = true };
                var data = new System.Text.StringBuilder();
                writer.WriteLine("220 localhost");
                for (string line = reader.ReadLine(); line != null; line = reader.ReadLine())
                {
                    // Commands are matched case-insensitively by prefix. Any command other than
                    // DATA and QUIT, such as EHLO, MAIL FROM or RCPT TO, is answered 250.
                    string command = line.ToUpperInvariant();
                    if (command.StartsWith("DATA"))
                    {
                        writer.WriteLine("354 end with .");
                        // Collects the header and body lines up to the lone "." that ends DATA,
                        // exactly as sent.
                        for (line = reader.ReadLine(); line != null && line != "."; line = reader.ReadLine())
                            data.AppendLine(line);
                        writer.WriteLine("250 queued");
                    }
                    else if (command.StartsWith("QUIT"))
                    {
                        writer.WriteLine("221 bye");
                        break;
                    }
                    else
                        writer.WriteLine("250 localhost");
                }
                // Returns only what came after DATA. It is empty if the client quits or
                // disconnects without sending a message.
                return data.ToString();
            }
        }

        [Fact]
        public void FeedbackIsMailedToTheRobotThroughTheServerOfTheSettings()
        {
            // Port 0 lets the operating system pick a free port, which is read back from
            // LocalEndpoint for the settings.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // The core assembly's settings carry the SMTP port. It is changed in memory only and
            // set back to 25 in finally.
            ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(Pelvirel.Valvestar.Core.Utils).Assembly
                .GetType("Pelvirel.Valvestar.Core.Properties.Settings").GetProperty("Default").GetValue(null);
            settings["SmtpServerPort"] = ((IPEndPoint)listener.LocalEndpoint).Port;
            try
            {
                // The server runs on a pool thread because RunOnUiThread blocks the test thread
                // until SendFeedback returns.
                var received = System.Threading.Tasks.Task.Run(() => ReceiveOneMail(listener));
                RunOnUiThread(() =>
                {
                    using (new DialogAnswerer(form =>
                    {
                        FormSendFeedback feedback = (FormSendFeedback)form;
                        feedback.textBoxSubject.Text = "Test";
                        feedback.textBoxMessage.Text = "A note to the makers.";
                        return DialogResult.OK;
                    }))
                        Call(typeof(FormMain), "SendFeedback");
                });
                // Wait returns false if the session has not finished within 30 s. Result is read
                // only after the wait succeeds.
                Assert.True(received.Wait(30000));
                Assert.Contains("To: feedback@localhost", received.Result);
                Assert.Contains("Subject: Test", received.Result);
                // The body goes as UTF-8, base64-encoded.
                Assert.Contains(Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("A note to the makers.")), received.Result);
            }
            finally
            {
                settings["SmtpServerPort"] = 25;
                listener.Stop();
            }
        }

        // Tools > Profile > Create as the user runs it: types an alias and the projects folder and
        // presses Save; when the folder is refused (its message answered), picks an existing one and
        // presses Save again. Returns the messages shown, the refusal's text and the profile added.
        private static Profile CreateProfileWithProjectsFolder(string folder, string alias, out List<string> messages, out string refusal)
        {
            // The lambda cannot assign out parameters, so its results go to locals that are copied
            // out after the thread has joined.
            Profile created = null;
            List<string> shown = null;
            string folderMessage = null;
            RunOnUiThread(() =>
            {
                // The refusal text is read on the UI thread so it uses the same culture and
                // resources as the editor's message.
                folderMessage = Pelvirel.Valvestar.Core.Utils.GetResourceString("InvalidProjectFolder");
                string existing = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "valvestar-projects-" + Guid.NewGuid().ToString("N"))).FullName;
                // Counts Save presses. The first press uses the given folder and the second the
                // existing temp folder.
                int saves = 0;
                using (var answers = new DialogAnswerer(form =>
                {
                    var editor = form as FormEditProfile;
                    if (editor == null)
                        return DialogResult.OK;
                    // Trace: on tick one only the editor is open, so saves becomes 1, the alias
                    // and folder are typed and Save is posted. The refusal box then makes two
                    // modal forms, so the editor gets None while the box gets OK and is recorded.
                    // On the next lone tick saves becomes 2 and the existing folder is typed. From
                    // then on the editor always gets None.
                    if (Application.OpenForms.OfType<Form>().Count(f => f.Modal && f.Visible) > 1 || saves > 1)
                        return DialogResult.None;
                    // The alias is typed only before the first Save, so the second press shows
                    // whether the editor kept it.
                    if (saves++ == 0)
                        ((Xceed.Grid.Cell)Field(editor, "cellUserShortName")).Value = alias;
                    ((Xceed.Grid.Cell)Field(editor, "cellProjectsPath")).Value = saves == 1 ? folder : existing;
                    // Pressed after the answerer's tick, so the answerer answers the editor's message.
                    editor.BeginInvoke(new MethodInvoker(((Button)Field(editor, "btnSave")).PerformClick));
                    return DialogResult.None;
                }))
                using (FormMain main = StartMainWindow())
                {
                    // The editor opens modally and returns after it closes. The new profile is
                    // then found as the last one with this alias.
                    Call(main, "NewProfile_Activate", null, EventArgs.Empty);
                    // Keeps the answerer's list itself, which stays readable after the answerer is
                    // disposed.
                    shown = answers.Messages;
                    created = ProjectController.Instance.Profiles.Cast<Profile>().LastOrDefault(p => p.User.Alias == alias);
                    main.Close();
                }
            });
            messages = shown;
            refusal = folderMessage;
            return created;
        }

        [Fact]
        public void ProfileCreatedWithTheProjectsFolderLeftEmptyGetsTheFolderMessage()
        {
            List<string> messages;
            string refusal;
            Profile created = CreateProfileWithProjectsFolder(null, "Tester empty folder", out messages, out refusal);
            // Exactly one message, the folder refusal; the second Save with an existing folder
            // raised nothing.
            Assert.Equal(new[] { refusal }, messages);
            Assert.NotNull(created);
        }

        [Fact]
        public void ProfileCreatedWithAMissingProjectsFolderStaysInTheEditorAndKeepsTheTypedValues()
        {
            List<string> messages;
            string refusal;
            string missing = Path.Combine(Path.GetTempPath(), "valvestar-missing-" + Guid.NewGuid().ToString("N"));
            Profile created = CreateProfileWithProjectsFolder(missing, "Tester missing folder", out messages, out refusal);
            Assert.Equal(new[] { refusal }, messages);
            Assert.NotNull(created);
            // Whatever projects folder the profile ends up with must exist on disk.
            Assert.True(Directory.Exists(created.Options.Paths.ProjectsPath));
        }

        [Fact]
        public void FormNamesOpensForACultureOutsideItsLanguagesWithEnglishAsTheTarget()
        {
            RunOnUiThread(() =>
            {
                // en-US is not among the program's languages (English is en-GB).
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                using (var names = new FormNames())
                {
                    names.Show();
                    Application.DoEvents();
                    // Reads the combo box editor of the target-language cell. With en-US as the
                    // culture, its selection must be the display name of the English LCID.
                    var into = (Xceed.Grid.Editors.GridComboBox)((Xceed.Grid.Cell)Field(names, "cellLanguageInto")).CellEditor;
                    Assert.Equal(new CultureInfo((int)Language.English).DisplayName, into.SelectedItem);
                }
            });
        }

        [Fact]
        public void FormDesignationsOpensForACultureOutsideItsLanguages()
        {
            RunOnUiThread(() =>
            {
                // The culture change only affects this thread, which ends with the test, so it is
                // not restored.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                using (var designations = new FormDesignations())
                {
                    designations.Show();
                    Application.DoEvents();
                    var into = (Xceed.Grid.Editors.GridComboBox)((Xceed.Grid.Cell)Field(designations, "cellLanguageInto")).CellEditor;
                    // The target-language combo falls back to its first entry, and the
                    // designations table must still load rows.
                    Assert.Equal(0, into.SelectedIndex);
                    Assert.NotEmpty(((Pelvirel.Valvestar.Core.DAL.Designations.DataSetDesignations)Field(designations, "dataSetDesignations1")).Designations);
                }
            });
        }
    }
}
