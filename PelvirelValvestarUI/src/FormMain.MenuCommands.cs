/*
 * Handlers behind the main window's menu commands. Most of them open a modal dialog, dispose it
 * and then call CollectGarbage. Commands that change a sizing's valve or inlet line work on a copy
 * of Sizing.CurrentSizing in a wizard that opens at a chosen page. Only on OK is the original
 * deleted, the wizard's sizing added back to the captured project, and the menu refreshed. Outlet
 * line edits instead go through a clone that is committed on OK. Mail commands send on a
 * background worker while the UI thread waits, and the update helpers launch an external upgrader
 * and read a small text file to decide whether an automatic check is due.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net.Mail;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Common;
using Pelvirel.Valvestar.Core.Controllers;
using Pelvirel.Valvestar.Core.DAL.Valves;
using Pelvirel.Valvestar.Core.Pipes;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.Projects;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.Valves;
using Pelvirel.Valvestar.UI.Forms.DialogForms;
using Pelvirel.Valvestar.UI.Pipeline;
using Pelvirel.Valvestar.UI.Wiz000Lib;

namespace Pelvirel.Valvestar.UI
{
	public partial class FormMain: Form
	{
		private static void EditGases()
		{
			// The wait cursor is set before the dialog is constructed, so any loading in its
			// constructor shows as busy.
			Cursor.Current = Cursors.WaitCursor;
			using(FormEditGases dlg = new FormEditGases())
				dlg.ShowDialog();
			CollectGarbage();
		}
		private static void EditLiquids()
		{
			Cursor.Current = Cursors.WaitCursor;
			using(FormEditLiquids dlg = new FormEditLiquids())
				dlg.ShowDialog();
			CollectGarbage();
		}
		private static void PropertiesOfWater()
		{
			using(FormThermoProperties dlg = new FormThermoProperties())
				dlg.ShowDialog();
			CollectGarbage();
		}
		/// <summary>
		/// Runs the sizing wizard from its start, then refreshes the menu state to match whatever
		/// the wizard produced.
		/// </summary>
		public static void AddNewSizing() {
			StartWizard();
			MenuController.Instance.Update();
		}
		private static void AddNewValve()
		{
			// The original is kept only so it can be removed on OK; the wizard edits the copy, so
			// Cancel leaves the project unchanged.
			Sizing oldSizing = Sizing.CurrentSizing;
			Sizing currentSizing = (Sizing) Sizing.CurrentSizing.Copy();
			// The project is captured before the wizard so the candidate can be added back to it
			// after the original has been deleted.
			Project prj = Sizing.CurrentSizing.ParentProject;
			Wiz000PagesList pageList = new Wiz000PagesList();
			Wiz000WizardData createValveWd = (Wiz000WizardData) pageList.GetDefaultWizardData(currentSizing);
			// The wizard opens directly at the valve selection page instead of its first page.
			DialogResult result = pageList.ShowWizard(createValveWd, Utils.GetTypeId(typeof (Wiz000ValveSelectionPage)));
			if (result == DialogResult.OK) {
                // The sizing is replaced rather than edited in place: the original is removed
                // first, then the wizard's sizing is added; if the wizard returns no sizing, only
                // the removal happens.
                SizingController.Instance.DeleteSizing(oldSizing);
				Sizing candidate = createValveWd.Sizing;
				if (candidate != null)	{
                    ProjectController.Instance.CurrentProject = prj;
                    SizingController.Instance.AddSizing(candidate);
				}
				// If the user chose it inside the wizard, a fresh sizing wizard starts immediately
				// after the replacement.
				if (createValveWd.IsRestartWizardSelected)
					StartWizard();
				MenuController.Instance.Update();
			}
			CollectGarbage();
		}
		private static void AddInletPipeAD2000A2()
		{
			Sizing oldSizing = Sizing.CurrentSizing;
			Sizing currentSizing = (Sizing) Sizing.CurrentSizing.Copy();
			Project prj = Sizing.CurrentSizing.ParentProject;
			// A new AD2000A2 inlet line in the sizing's units replaces any existing line on the
			// copy before the wizard opens at the inlet components page.
			currentSizing.InletLine = InletLine.Create(Standard.AD2000A2, currentSizing.SelectedUnits);
			Wiz000PagesList pageList = new Wiz000PagesList();
			Wiz000WizardData createPipeWd = (Wiz000WizardData) pageList.GetDefaultWizardData(currentSizing);
			DialogResult result = pageList.ShowWizard(createPipeWd, Utils.GetTypeId(typeof (Wiz000SetInletComponentsPage)));
			if (result == DialogResult.OK)
			{
                SizingController.Instance.DeleteSizing(oldSizing);
				Sizing candidate = createPipeWd.Sizing;
				if (candidate != null)
				{
                    ProjectController.Instance.CurrentProject = prj;
                    SizingController.Instance.AddSizing(candidate);
				}
				if (createPipeWd.IsRestartWizardSelected)
					StartWizard();
				// Besides the menu, the sizing form is told to redraw because its inlet data
				// changed.
				MenuController.Instance.Update();
				((Core.Views.IBaseView)ProjectController.Instance.SizingForm).Update(Target.SizingForm);
			}
		}
		private static void EditInletPipe()
		{
			Sizing oldSizing = Sizing.CurrentSizing;
			Sizing currentSizing = (Sizing) Sizing.CurrentSizing.Copy();
			Project prj = Sizing.CurrentSizing.ParentProject;
			Wiz000PagesList pageList = new Wiz000PagesList();
			Wiz000WizardData pipeListWd = (Wiz000WizardData) pageList.GetDefaultWizardData(currentSizing);
			// This follows the same flow as adding an inlet line but keeps the copy's existing
			// line, and it does not explicitly refresh the sizing form.
			DialogResult result = pageList.ShowWizard(pipeListWd, Utils.GetTypeId(typeof (Wiz000SetInletComponentsPage)));
			if (result == DialogResult.OK)
			{
                SizingController.Instance.DeleteSizing(oldSizing);
				Sizing candidate = pipeListWd.Sizing;
				if (candidate != null)
				{
                    ProjectController.Instance.CurrentProject = prj;
                    SizingController.Instance.AddSizing(candidate);
				}
				if (pipeListWd.IsRestartWizardSelected)
					StartWizard();
				MenuController.Instance.Update();
			}
		}
		private static void DeleteInletPipe() {
			Sizing oldSizing = Sizing.CurrentSizing;
			// The line is removed directly on the current sizing, with no copy and no
			// confirmation; the menu and the sizing form are then refreshed.
			oldSizing.InletLine = null;
			MenuController.Instance.Update();
			((Core.Views.IBaseView)ProjectController.Instance.SizingForm).Update(Target.SizingForm);
			CollectGarbage();
		}
		private static void AddInletPipeIso() {
			Sizing oldSizing = Sizing.CurrentSizing;
			Sizing currentSizing = (Sizing) Sizing.CurrentSizing.Copy();
			Project prj = Sizing.CurrentSizing.ParentProject;
			// Same flow as the AD2000A2 variant, with an ENISO4126 inlet line.
			currentSizing.InletLine = InletLine.Create(Standard.ENISO4126, currentSizing.SelectedUnits);
			Wiz000PagesList pageList = new Wiz000PagesList();
			Wiz000WizardData createPipeWd = (Wiz000WizardData) pageList.GetDefaultWizardData(currentSizing);
			DialogResult result = pageList.ShowWizard(createPipeWd, Utils.GetTypeId(typeof (Wiz000SetInletComponentsPage)));
			if (result == DialogResult.OK)
			{
                SizingController.Instance.DeleteSizing(oldSizing);
				Sizing candidate = createPipeWd.Sizing;
				if (candidate != null)
				{
                    ProjectController.Instance.CurrentProject = prj;
                    SizingController.Instance.AddSizing(candidate);
				}
				if (createPipeWd.IsRestartWizardSelected)
					StartWizard();
				MenuController.Instance.Update();
				((Core.Views.IBaseView)ProjectController.Instance.SizingForm).Update(Target.SizingForm);
			}
		}
		private static void AddOutletPipeAD2000A2()
		{
			// The new outlet line is assigned before the dialog opens, so it stays on the sizing
			// even if the dialog is cancelled.
			Sizing.CurrentSizing.OutletLine = OutletLine.Create(Standard.AD2000A2, Sizing.CurrentSizing.SelectedUnits);
			EditOutletPipe();
		}
		private static void AddOutletPipeIso()
		{
			Sizing.CurrentSizing.OutletLine = OutletLine.Create(Standard.ENISO4126, Sizing.CurrentSizing.SelectedUnits);
			EditOutletPipe();
		}
		private static void EditOutletPipe(Sizing sizing)
		{
			// The dialog works on a clone, and CommitContent copies it back only on OK, so Cancel
			// discards every edit.
			OutletLine temp = sizing.OutletLine.CloneForEditing();
			using(FormOutletPipeline fp = new FormOutletPipeline(temp))
				if(DialogResult.OK == fp.ShowDialog())
					sizing.OutletLine.CommitContent(temp);
		}
		private static void EditOutletPipe()
		{
			EditOutletPipe(Sizing.CurrentSizing);
		}
		private static void DeleteOutletPipe() {
			Sizing oldSizing = Sizing.CurrentSizing;
			oldSizing.OutletLine = null;
			MenuController.Instance.Update();
			((Core.Views.IBaseView)ProjectController.Instance.SizingForm).Update(Target.SizingForm);
		}
		private static void ChangesHistory() {
			using(FormSizingHistory f = new FormSizingHistory())
				f.ShowDialog();
		}
		/// <summary>
		/// Points the valve info view at the selected item, which becomes null if the item is not a
		/// Valve, then refreshes and shows the view.
		/// </summary>
		private static void ValveInfo()
		{
			((Core.Views.IValveView)ProjectController.Instance.ValveInfoForm).Valve = ProjectController.Instance.SelectedItem as Valve;
			((Core.Views.IBaseView)ProjectController.Instance.ValveInfoForm).Update(Target.ValveInfoForm);
			((Core.Views.IBaseView)ProjectController.Instance.ValveInfoForm).Show(Target.ValveInfoForm);
		}
		private static void Inspection()
		{
			using(FormInspection inspection = new FormInspection())
				inspection.ShowDialog();
		}
		private static void SelectionChart() {
		}
		private static void CreateBlankValve()
		{
			using(FormValveInfo dlg = new FormValveInfo())
				dlg.ShowDialog();
		}
		private static void CreateValve()
		{
			using(FormValveInfo dlg = new FormValveInfo())
				dlg.ShowDialog();
		}
		private static void NamePlate()
		{
			// The name plate dialog opens fixed to the TUV plate type.
			using(FormNamePlates dlg = new FormNamePlates(FormNamePlates.NamePlateTypes.TUV))
				dlg.ShowDialog();
		}
		private static void FindValve() {
			using(FormValveFinder find = new FormValveFinder())
				find.ShowDialog();
		}
		private static void ValveConstruction() {
			// Runs only when the selection is a Valve; any other selection returns without
			// changes.
			object obj = ProjectController.Instance.SelectedItem;
			Valve editingValve = obj as Valve;
			if (editingValve == null) {
				return;
			}
			Sizing oldSizing = Sizing.CurrentSizing;
			Sizing currentSizing = (Sizing) Sizing.CurrentSizing.Copy();
			// The copied sizing holds new valve objects, so each copy's components are re-linked
			// to their own valve before the wizard edits them.
			foreach (Valve valve in currentSizing.Valves) {
				valve.Components.UpdateParentValve(valve);
			}
			Project prj = Sizing.CurrentSizing.ParentProject;
			Wiz000PagesList pageList = new Wiz000PagesList();
			Wiz000WizardData createValveWd = (Wiz000WizardData) pageList.GetDefaultWizardData(currentSizing);
			// The wizard receives the selected valve object itself to open the construction page
			// on.
			createValveWd.SelectedValve = (Valve) obj;
			DialogResult result = pageList.ShowWizard(createValveWd, Utils.GetTypeId(typeof (Wiz000ValveConstructionPage)));
			if (result == DialogResult.OK) {
                SizingController.Instance.DeleteSizing(oldSizing);
				Sizing candidate = createValveWd.Sizing;
				if (candidate != null) {
                    ProjectController.Instance.CurrentProject = prj;
                    SizingController.Instance.AddSizing(candidate);
				}
				if (createValveWd.IsRestartWizardSelected)
					StartWizard();
			}
		}
		private static void ValveUpdateFromDb()
		{
			object obj = ProjectController.Instance.SelectedItem;
			if (obj == null)
			{
				return;
			}
			Valve valveToUpdate = obj as Valve;
			if (valveToUpdate == null)
			{
				return;
			}
			Sizing oldSizing = valveToUpdate.ParentSizing;
			if (oldSizing == null)
			{
				return;
			}
			// The valve catalogue is read for the current culture's locale id, e.g. 1033 for
			// en-US.
			int localeId = CultureInfo.CurrentCulture.LCID;
			ValveDataSet vds = Valves.GetValves(localeId);
			ValveDataSet.ValveDataTable vdt = vds.Valve;
			// The valve is looked up by its article number, which serves as the table's MATERIAL
			// key.
			ValveDataSet.ValveRow vr = vdt.FindByMATERIAL(valveToUpdate.ArticleNumber);
			// A temporary valve is built from the catalogue row only to read its stored
			// dimensions.
			Valve oldValve = Valve.Create(vr, oldSizing);
			Dimensions valveDimensions = oldValve.Dimensions;
			// The dimensions are rebuilt in millimetres from the catalogue, while weight and
			// inlet/outlet connections are kept from the valve being updated; nothing else on the
			// valve changes.
			valveToUpdate.Dimensions = Dimensions.Create(valveDimensions.D0[LengthUnit.mm],
			                                             valveDimensions.A[LengthUnit.mm],
			                                             valveDimensions.B[LengthUnit.mm],
			                                             valveDimensions.D[LengthUnit.mm],
			                                             valveDimensions.E[LengthUnit.mm],
			                                             valveDimensions.H[LengthUnit.mm],
			                                             valveToUpdate.Weight[MassUnit.kg],
			                                             valveDimensions.ConnectionDisplay,
			                                             valveToUpdate.InletConnection,
			                                             valveToUpdate.OutletConnection);
		}
		private static void GenerateReport()
		{
			using(FormReportOptions dlg = new FormReportOptions())
				dlg.ShowDialog();
			CollectGarbage();
		}
		private static void ReportSAPPL()
		{
			// One options dialog serves two commands: this mode selects the SAPPL template, and
			// ExcelTemplate selects the common template.
			using(FormXlsReportOptions dlg = new FormXlsReportOptions(FormXlsReportOptions.Mode.SAPPLTemplate))
				dlg.ShowDialog();
			CollectGarbage();
		}
		private static void SparePartsReport()
		{
			using(FormReportSparePartsOptions dlg = new FormReportSparePartsOptions())
				dlg.ShowDialog();
			CollectGarbage();
		}
		private static void OnePageReport()
		{
			using(FormOnePageReportOptions dlg = new FormOnePageReportOptions())
				dlg.ShowDialog();
		}
		private static void ProductDatasheetReport() {
			using(FormProductDatasheetReportOptions dlg = new FormProductDatasheetReportOptions())
				dlg.ShowDialog();
		}
		private static void ConfigureReports() {
		}
		private static void ExcelTemplate()
		{
			using(FormXlsReportOptions dlg = new FormXlsReportOptions(FormXlsReportOptions.Mode.CommonTemplate))
				dlg.ShowDialog();
			CollectGarbage();
		}
		private static void FlangeGuide() {
			using(FormFlangeGuide flangeGuide = new FormFlangeGuide())
			{
				flangeGuide.ShowDialog();
			}
		}
		private static void Translation() {
			using(FormNames dlg = new FormNames())
			{
				dlg.ShowDialog();
			}
			CollectGarbage();
		}
		private static void Designation() {
			using(FormDesignations dlg = new FormDesignations())
			{
				dlg.ShowDialog();
			}
			CollectGarbage();
		}
		private static void StringsTranslation() {
			using(Forms.DialogForms.ResourcesTranslation dlg = new Forms.DialogForms.ResourcesTranslation())
				dlg.ShowDialog();
			CollectGarbage();
		}
		private static void Welcome()
		{
			using(FormStartup dlg = new FormStartup())
				dlg.ShowDialog();
		}
		private static void SendFeedback() {
			using(FormSendFeedback emailForm = new FormSendFeedback()) {
				if(emailForm.ShowDialog() == DialogResult.OK) {
					Cursor temp = Cursor.Current;
					Cursor.Current = Cursors.WaitCursor;
					// Subject and body are read on the UI thread before the background send, so
					// the worker never touches form controls.
					string subject = emailForm.textBoxSubject.Text;
					string body = emailForm.textBoxMessage.Text;
					// The worker sends the mail; failures are passed only to the internal report
					// channel and never shown to the user.
					SimpleBackWorkerPool worker = new SimpleBackWorkerPool(
						delegate() {
							try {
								SmtpClient client = new SmtpClient();
								client.Host = Utils.SmtpServerAddress;
								client.Port = Utils.SmtpServerPort;
								client.DeliveryMethod = SmtpDeliveryMethod.Network;
								using(MailMessage message = new MailMessage()) {
									message.To.Add(new MailAddress(Utils.FeedbackRobotEmail));
									message.Subject = subject;
									message.Priority = MailPriority.Normal;
									// The sender's display name is the quoted trademark and
									// version, with the ® sign replaced by a space.
									message.From = new MailAddress("no-reply@mailer.example", ("\"" + Utils.GetAppTrademark() + " " + Utils.GetAppVersion() + "\"").Replace('®', ' '), Encoding.Default);
									message.SubjectEncoding = Encoding.Default;
									message.DeliveryNotificationOptions = DeliveryNotificationOptions.Never;
									message.BodyEncoding = Encoding.UTF8;
									message.Body = body;
									message.IsBodyHtml = false;
									client.Send(message);
									// After a successful send, the message text is also passed to
									// the internal report channel.
									Utils.SendInternalExceptionReport(message.ToString());
								}
							} catch(Exception ex) {
								Utils.SendInternalExceptionReport(Utils.GetExceptionReport(ex)); // e.g. no mail server at the address of the settings
								Thread.Sleep(7);
							}
						});
					// The UI thread polls every 7 ms until the worker finishes, so the window
					// stays blocked under the wait cursor for the whole send.
					while(worker.IsBusy) {
						Thread.Sleep(7);
					}
					Cursor.Current = temp;
				}
			}
			CollectGarbage();
		}
		private static void SendInfoLetterRequest() {
			// The dialog is pre-filled from the current profile's company, and its possibly edited
			// CompanyInfo is read back after OK.
			using(FormInfoLetter infoLetter = new FormInfoLetter(Profile.CurrentProfile.Company)) {
				if(DialogResult.OK == infoLetter.ShowDialog()) {
					Cursor temp = Cursor.Current;
					Cursor.Current = Cursors.WaitCursor;
					CompanyInfo companyInfo = infoLetter.CompanyInfo;
					SimpleBackWorkerPool worker = new SimpleBackWorkerPool(
						delegate() {
							try {
								var client = new SmtpClient();
								client.Host = Utils.SmtpServerAddress;
								client.Port = Utils.SmtpServerPort;
								client.DeliveryMethod = SmtpDeliveryMethod.Network;
								using(MailMessage message = new MailMessage()) {
									message.To.Add(new MailAddress(Utils.InfoletterRobotEmail));
									message.Subject = "info-letter request";
									message.Priority = MailPriority.Normal;
									message.From = new MailAddress("no-reply@mailer.example", ("\"" + Utils.GetAppTrademark() + " " + Utils.GetAppVersion() + "\"").Replace('®', ' '), Encoding.Default);
									message.SubjectEncoding = Encoding.Default;
									message.DeliveryNotificationOptions = DeliveryNotificationOptions.Never;
									message.BodyEncoding = Encoding.UTF8;
									message.IsBodyHtml = false;
									// The mail body is the CompanyInfo serialized as XML text.
									var xmlSerializer = Utils.GetXmlSerializer(typeof (CompanyInfo));
									using(Stream temp3 = new MemoryStream()) {
										xmlSerializer.Serialize(temp3, companyInfo);
										using(var streamReader = new StreamReader(temp3)) {
											// Serializing leaves the stream at its end, so it must
											// be rewound to 0 or ReadToEnd would return an empty
											// body.
											streamReader.BaseStream.Position = 0;
											message.Body = streamReader.ReadToEnd();
										}
									}
									client.Send(message);
								}
							} catch(Exception ex) {
								Utils.SendInternalExceptionReport(Utils.GetExceptionReport(ex)); // e.g. no mail server at the address of the settings
								Thread.Sleep(11);
							}
						});
					// Same blocking wait as in SendFeedback, here with 11 ms sleeps.
					while(worker.IsBusy) {
						Thread.Sleep(11);
					}
					Cursor.Current = temp;
				}
			}
			CollectGarbage();
		}
		private void CheckForUpdates()
		{
			// The menu entry point always reports the check as manual.
			CheckForUpdates(UpdateKinds.Manual);
		}
		private void CheckForUpdates(UpdateKinds updateKind)
		{
			try
			{
				// The upgrader receives three space-separated arguments: app version, update kind
				// name and culture LCID, e.g. "<version> Manual 1033".
				processUpdate.StartInfo.Arguments = Utils.GetAppVersion() + @" " + updateKind + @" " + CultureInfo.CurrentCulture.LCID;
				// Upgrade.exe is expected next to the application executable; any exception from
				// starting it is caught and ignored without notice.
				processUpdate.StartInfo.FileName = Application.StartupPath + @"\Upgrade.exe";
				processUpdate.Start();
				CollectGarbage();
			}
			catch (Exception)
			{
			}
		}
		/// <summary>
		/// The first line of the updates file holds the date of the last check, parsed with Ic; a
		/// non-empty second line forces an update. A missing file, an empty first line, an
		/// unparsable date or DateTime.MinValue deletes the file and returns true.
		/// </summary>
		private static bool IsItTimeToAutomaticUpdate()
		{
			bool needUpdate = false;
			bool delFile = false;
			string updFile = Paths.UpdatesFileName;
			if (File.Exists(updFile))
			{
				using (StreamReader sr = File.OpenText(updFile))
				{
					string s = sr.ReadLine();
					if (!string.IsNullOrEmpty(s))
					{
						DateTime oldDate;
						DateTime newDate = DateTime.Now;
						if (DateTime.TryParse(s, Ic, DateTimeStyles.None, out oldDate))
						{
							if (oldDate != DateTime.MinValue)
							{
								// Only whole days count: 6 days and 23 hours gives ts.Days of 6,
								// which is not yet due under Weekly.
								TimeSpan ts = newDate.Subtract(oldDate);
								switch (Profile.CurrentProfile.Configuration.AutomaticUpdates)
								{
									// Never leaves needUpdate false, and so does any setting the
									// switch does not list; in both cases only the second line can
									// still force an update.
									case AutomaticUpdatesTypes.Never:
										break;
									case AutomaticUpdatesTypes.Daily:
										if (ts.Days >= 1)
											needUpdate = true;
										break;
									case AutomaticUpdatesTypes.Weekly:
										if (ts.Days >= 7)
											needUpdate = true;
										break;
									case AutomaticUpdatesTypes.OncePerMonth:
										// Monthly means 31 elapsed days, not a calendar month.
										if (ts.Days >= 31)
											needUpdate = true;
										break;
								}
							}
							else delFile = true;
						}
						else
							delFile = true;
					}
					else
						delFile = true;
					// The second line is checked even when the first line was bad; if it is
					// non-empty, needUpdate becomes true.
					if (sr.Peek() >= 0)
					{
						string s2 = sr.ReadLine();
						if (s2 != "")
							needUpdate = true;
					}
				}
			}
			else
				delFile = true;
			if (!delFile)
				return needUpdate;
			// The delete runs after the reader is disposed, so the file is no longer held open;
			// File.Delete does not throw when the file is absent.
			File.Delete(updFile);
			return true;
		}
		private static void About()
		{
			using(FormAboutBox dlg = new FormAboutBox())
				dlg.ShowDialog();
		}
		private void treeViewProjects_Click(object sender, EventArgs e)
		{
			// Forces a full garbage collection on every click in the project tree.
			GC.Collect();
		}
		private static void SerialSetup() {
			using(Forms.DialogForms.FormValveSerialSetup serialSetup = new Forms.DialogForms.FormValveSerialSetup(Project.CurrentProject))
				serialSetup.ShowDialog();
		}
		private static void UserManualMenuCommand()
		{
			// The URL is opened on a background thread at below-normal priority, so the UI does
			// not wait for the process start and the thread cannot keep the application alive on
			// exit.
			Thread thread = new Thread(() => Utils.StartProcess(Utils.UserManualUrl));
			thread.Name = "VALVESTAR® open Help-Manual page";
			thread.IsBackground = true;
			thread.Priority = ThreadPriority.BelowNormal;
			thread.Start();
		}
		private static void EngineeringHandbook()
		{
			// Same background launch as the user manual, for the handbook URL.
			Thread thread = new Thread(() => Utils.StartProcess(Utils.EngineerHandbookUrl));
			thread.Name = "VALVESTAR® open EHB page";
			thread.IsBackground = true;
			thread.Priority = ThreadPriority.BelowNormal;
			thread.Start();
		}
		private static void HandleSortModeChange()
		{
			// After the sort mode changes, the menu texts are localized again and the project
			// controller re-sorts.
			MenuController.Instance.Localize();
			ProjectController.Instance.Sort();
		}
		private void miSortByTag_Activate(object sender, EventArgs e)
		{
			// Toggles tag sorting: TagAsc becomes TagDesc, while TagDesc or any other mode (e.g.
			// StandardDesc) becomes TagAsc, so switching to this criterion starts ascending.
			switch (Profile.CurrentProfile.Configuration.SortMode) {
				case SortMode.TagAsc:
					Profile.CurrentProfile.Configuration.SortMode = SortMode.TagDesc; break;
				case SortMode.TagDesc:
				default:
					Profile.CurrentProfile.Configuration.SortMode = SortMode.TagAsc;
					break;
			}
			HandleSortModeChange();
		}
		private void miSortByStandard_Activate(object sender, EventArgs e)
		{
			// Same toggle for the standard: StandardAsc becomes StandardDesc, and any other mode
			// becomes StandardAsc.
			switch (Profile.CurrentProfile.Configuration.SortMode) {
				case SortMode.StandardAsc:
					Profile.CurrentProfile.Configuration.SortMode = SortMode.StandardDesc; break;
				case SortMode.StandardDesc:
				default:
					Profile.CurrentProfile.Configuration.SortMode = SortMode.StandardAsc;
					break;
			}
			HandleSortModeChange();
		}
	}
}
