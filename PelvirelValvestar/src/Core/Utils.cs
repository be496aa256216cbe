using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Xml.Serialization;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.Projects;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Units;
using Settings = Pelvirel.Valvestar.Core.Properties.Settings;

namespace Pelvirel.Valvestar.Core
{
	/// <summary>
	/// Helpers shared by every part: numbers, dates, files, processes, application facts.
	/// Database access is in Utils.Data.cs, resources, images, XML and signing in Utils.Resources.cs.
	/// </summary>
	public static partial class Utils
	{
		#region Numbers

		private const double Epsilon = 1e-10;

		public static readonly MediumType SteamMediumType = MediumType.SaturatedSteam | MediumType.SuperheatedSteam | MediumType.WettedSteam;

		public static bool IsZero(this double value)
		{
			return Math.Abs(value) < Epsilon;
		}

		public static bool IsEquals(double a, double b)
		{
			return Math.Abs(a - b) < Epsilon;
		}

		public static bool IsDoubleNumeric(double value)
		{
			return !Double.IsNaN(value) && !Double.IsInfinity(value);
		}

		public static bool IsAllAreNumeric(params double[] values)
		{
			return values.All(IsDoubleNumeric);
		}

		/// <summary>
		/// Parses user input written with the profile's number format; text that is no number gives NaN.
		/// </summary>
		public static double GetValue(string text, NumberFormatInfo nfi)
		{
			double result;
			if (Double.TryParse(text, NumberStyles.Float | NumberStyles.AllowThousands, nfi, out result))
				return result;
			return Double.NaN;
		}

		/// <summary>
		/// Parses a number stored as text in the database, with "," or "." as decimal separator.
		/// </summary>
		public static double GetValueAlt(string text)
		{
			double result;
			if (String.IsNullOrEmpty(text) || !Double.TryParse(text.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out result))
				return Double.NaN;
			return result;
		}

		/// <summary>
		/// Number literal for SQL text and DataTable filters: invariant culture, full precision.
		/// </summary>
		public static string GetStringFromDoubleForAccess(double value)
		{
			return value.ToString("R", CultureInfo.InvariantCulture);
		}

		public static string GetEnumItemName<TEnum>(int value)
		{
			return Enum.GetName(typeof(TEnum), value);
		}

		#endregion

		#region Dates

		public const string GlobalDateTimeFormat = "yyyy-MM-dd HH:mm:ss";
		public const string GlobalShortDateFormat = "yyyy-MM-dd";
		public const string GlobalShortTimeFormat = "HH:mm";
		private const string NameplateDateFormat = "MM/yyyy";

		private static readonly string[] KnownDateFormats =
		{
			GlobalDateTimeFormat, GlobalShortDateFormat, "yyyy-MM-ddTHH:mm:ss", "dd.MM.yyyy HH:mm:ss", "dd.MM.yyyy HH:mm", "dd.MM.yyyy",
			"MM/dd/yyyy HH:mm:ss", "MM/dd/yyyy h:mm:ss tt", "MM/dd/yyyy", "dd/MM/yyyy HH:mm:ss", "dd/MM/yyyy", NameplateDateFormat
		};

		/// <summary>
		/// Text that is no known date is returned unchanged.
		/// </summary>
		private static string ConvertAnyStringToFormat(string any, string format)
		{
			if (String.IsNullOrEmpty(any)) return any;
			DateTime date;
			if (DateTime.TryParse(any, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out date)
				|| DateTime.TryParseExact(any, KnownDateFormats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out date)
				|| DateTime.TryParse(any, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out date))
				return date.ToString(format, CultureInfo.InvariantCulture);
			return any;
		}

		public static string ConvertAnyStringToGlobalDateTimeFormat(string any)
		{
			return ConvertAnyStringToFormat(any, GlobalDateTimeFormat);
		}

		public static string ConvertAnyStringToGlobalShortDateFormat(string any)
		{
			return ConvertAnyStringToFormat(any, GlobalShortDateFormat);
		}

		public static string ConvertAnyStringToNameplateDateFormat(string any)
		{
			return ConvertAnyStringToFormat(any, NameplateDateFormat);
		}

		#endregion

		#region Events, components, processes

		public static void SafeCall(EventHandler handler, object sender, EventArgs e)
		{
			if (handler != null) handler(sender, e);
		}

		public static bool IsComponentInDesignMode(Component component)
		{
			if (LicenseManager.UsageMode == LicenseUsageMode.Designtime) return true;
			return component != null && component.Site != null && component.Site.DesignMode;
		}

		/// <summary>
		/// Opens the file or address with the system's opener; where none opens it (e.g. no desktop
		/// opener installed), the failure goes to the exception report instead of the caller.
		/// </summary>
		public static void StartProcess(string fileOrUrl)
		{
			try
			{
				Process.Start(new ProcessStartInfo(fileOrUrl) { UseShellExecute = true });
			}
			catch (Win32Exception ex)
			{
				SendInternalExceptionReport(GetExceptionReport(ex));
			}
		}

		public static bool IsThemedEnabled()
		{
			return VisualStyleRenderer.IsSupported && Application.RenderWithVisualStyles;
		}

		#endregion

		#region Files and folders

		/// <summary>
		/// The folder itself when it exists, else its nearest existing parent, else the user's documents.
		/// </summary>
		public static string GetSafeFolderPath(string folder)
		{
			try
			{
				while (!String.IsNullOrEmpty(folder) && !Directory.Exists(folder))
					folder = Path.GetDirectoryName(folder);
			}
			catch (ArgumentException)
			{
				folder = null;
			}
			return String.IsNullOrEmpty(folder) ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) : folder;
		}

		/// <summary>
		/// A file name with the characters that no file name may hold replaced by "_".
		/// </summary>
		public static string GetSafeFilePath(string fileName)
		{
			if (fileName == null) return null;
			foreach (char c in Path.GetInvalidFileNameChars().Concat(new[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' }))
				fileName = fileName.Replace(c, '_');
			return fileName;
		}

		public static string GetSafePath(string path)
		{
			if (String.IsNullOrEmpty(path)) return path;
			string folder = Path.GetDirectoryName(path);
			string file = GetSafeFilePath(Path.GetFileName(path));
			return String.IsNullOrEmpty(folder) ? file : Path.Combine(GetSafeFolderPath(folder), file);
		}

		/// <summary>
		/// Root folder of the drawing files; a relative setting is taken beside the program.
		/// </summary>
		public static string DrawingsFolderPath
		{
			get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Settings.Default.DrawingsFolder); }
		}

		/// <summary>
		/// The folder of the user's own files (databases, logs) in the application-data folder; made when missing.
		/// </summary>
		internal static string UserDataFolder
		{
			get
			{
				string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Valvestar");
				if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);
				return folder;
			}
		}

		#endregion

		#region Application facts and addresses

		public static string GetAppTitle()
		{
			return InternalVersionInfo.ProductTitle;
		}

		public static string GetAppVersion()
		{
			return InternalVersionInfo.PublicVersion;
		}

		public static string GetAppDetailedVersion()
		{
			return InternalVersionInfo.BuildNo;
		}

		public static string GetAppProductLine()
		{
			return InternalVersionInfo.Brand + " " + InternalVersionInfo.Product;
		}

		public static string GetAppTrademark()
		{
			return InternalVersionInfo.AssemblyTrademark;
		}

		public static string SmtpServerAddress { get { return Settings.Default.SmtpServerAddress; } }

		public static int SmtpServerPort { get { return Settings.Default.SmtpServerPort; } }

		public static string FeedbackRobotEmail { get { return Settings.Default.FeedbackRobotEmail; } }

		public static string InfoletterRobotEmail { get { return Settings.Default.InfoletterRobotEmail; } }

		public static string UserManualUrl { get { return Settings.Default.UserManualUrl; } }

		public static string EngineerHandbookUrl { get { return Settings.Default.EngineerHandbookUrl; } }

		/// <summary>
		/// Read from the program's configuration (appSettings "SuperUserPassword"); none ships.
		/// Without one, this is a text no typed input can equal (it holds a NUL character), so
		/// Superuser mode cannot be entered.
		/// </summary>
		public static string SuperUserPassword
		{
			get
			{
				string password = System.Configuration.ConfigurationManager.AppSettings["SuperUserPassword"];
				return String.IsNullOrEmpty(password) ? "\0" : password;
			}
		}

		#endregion

		#region Exception reports

		public static string GetExceptionReport(Exception ex)
		{
			StringBuilder report = new StringBuilder();
			report.AppendLine(GetAppTitle() + " " + GetAppDetailedVersion());
			report.AppendLine("Date: " + DateTime.Now.ToString(GlobalDateTimeFormat, CultureInfo.InvariantCulture));
			report.AppendLine("OS: " + Environment.OSVersion + ", CLR " + Environment.Version);
			report.AppendLine("Culture: " + Thread.CurrentThread.CurrentCulture.Name + " / " + Thread.CurrentThread.CurrentUICulture.Name);
			report.AppendLine();
			report.AppendLine(ex == null ? String.Empty : ex.ToString());
			return report.ToString();
		}

		/// <summary>
		/// Appends the report to the log in the user's data folder and posts it to the report
		/// address of the settings (this machine by default). Never throws.
		/// </summary>
		public static void SendInternalExceptionReport(string report)
		{
			try
			{
				Trace.WriteLine(report);
				File.AppendAllText(Path.Combine(UserDataFolder, "exceptions.log"), report + Environment.NewLine);
			}
			catch (Exception)
			{
			}
			string url = Settings.Default.ExceptionReportUrl;
			if (String.IsNullOrEmpty(url)) return;
			ThreadPool.QueueUserWorkItem(delegate
			{
				try
				{
					using (WebClient client = new WebClient())
						client.UploadString(url, report);
				}
				catch (Exception)
				{
				}
			});
		}

		#endregion

		#region Sizing helpers

		public static string CalculationAccordingToAD2000
		{
			get { return GetResourceString("CalculationAccordingToAD2000"); }
		}

		public static string CalculationAccordingToISO
		{
			get { return GetResourceString("CalculationAccordingToISO"); }
		}

		/// <summary>
		/// "(p, t)" of a standard state, in the sizing's units, e.g. "(1.013 [bar a], 0 [°C])".
		/// </summary>
		public static string GetStandardPressureTemperature(VolumeFlowStandard std, Sizing sizing)
		{
			return String.Format("({0}, {1})", std.Pressure.ToString(sizing.UnitsInfo.PressureA.Unit), std.Temperature.ToString(sizing.UnitsInfo.Temperature.Unit));
		}

		public static string GetStandardPressureTemperature(double p, PressureUnit pu, double t, TemperatureUnit tu, Sizing sizing)
		{
			Pressure pressure = new Pressure(p, pu);
			Temperature temperature = new Temperature(t, tu);
			return String.Format("({0}, {1})", pressure.ToString(sizing.UnitsInfo.Pressure.Unit), temperature.ToString(sizing.UnitsInfo.Temperature.Unit));
		}

		/// <summary>
		/// Sections the profile does not name are shown.
		/// </summary>
		public static bool IsReportSectionSelectedInProfile(string bandName)
		{
			var preferences = Profile.CurrentProfile.ReportPreferences;
			return preferences == null || !preferences.ContainsKey(bandName) || preferences[bandName];
		}

		/// <summary>
		/// Brings a project read from an older file up to date: missing info stamps are filled in.
		/// </summary>
		public static void UpdateOldProject(Project project)
		{
			if (project == null || project.ProjectInfo == null) return;
			if (String.IsNullOrEmpty(project.ProjectInfo.Created))
				project.ProjectInfo.Created = DateTime.Now.ToString(GlobalDateTimeFormat);
			if (String.IsNullOrEmpty(project.ProjectInfo.Modified))
				project.ProjectInfo.Modified = project.ProjectInfo.Created;
		}

		#endregion

		#region Streams

		/// <summary>
		/// Replaces the XML written from position 0 of a seekable stream by its GZip form (the
		/// format of project files).
		/// </summary>
		public static void CompressStream(Stream stream)
		{
			byte[] plain = new byte[stream.Length];
			stream.Seek(0, SeekOrigin.Begin);
			ReadAll(stream, plain);
			using (MemoryStream packed = new MemoryStream())
			{
				using (GZipStream zip = new GZipStream(packed, CompressionMode.Compress, true))
					zip.Write(plain, 0, plain.Length);
				stream.Seek(0, SeekOrigin.Begin);
				stream.SetLength(0);
				packed.WriteTo(stream);
			}
		}

		/// <summary>
		/// The unpacked content of a stream written by CompressStream, from its position 0.
		/// </summary>
		public static Stream DecompressStream(Stream stream)
		{
			stream.Seek(0, SeekOrigin.Begin);
			MemoryStream result = new MemoryStream();
			using (GZipStream zip = new GZipStream(stream, CompressionMode.Decompress, true))
				zip.CopyTo(result);
			result.Seek(0, SeekOrigin.Begin);
			return result;
		}

		private static void ReadAll(Stream stream, byte[] buffer)
		{
			int offset = 0, read;
			while (offset < buffer.Length && (read = stream.Read(buffer, offset, buffer.Length - offset)) > 0)
				offset += read;
		}

		#endregion
	}
}
