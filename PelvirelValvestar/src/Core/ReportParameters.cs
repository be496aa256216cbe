/*
 * Groups everything needed to produce one report into a single object, so it can travel as one
 * argument. The constructor fills eight of the fields and the rest keep their defaults.
 */
using System.Collections.Specialized;
using System.ComponentModel;
using DevExpress.XtraReports.UI;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.Sizings;

namespace Pelvirel.Valvestar.Core {

  /// <summary>
  /// This class is only used to move the arguments easier between two threads
  /// </summary>
  public class ReportParameters {
    public int Language;
    public Sizing Sizing;
    public UnitsInfo UnitsInfo;
    public ReportOutputTypes ReportOutputType;
    public StringCollection InvisibleSections;
    public XtraReport Report;
    /// <summary>
    /// The constructor does not set this, so it stays null until assigned directly.
    /// </summary>
    public BackgroundWorker backgroundWorker;
    public bool ResetUnits;
    /// <summary>
    /// These six flags start true. Callers clear only the ones they want turned off.
    /// </summary>
    public bool FirstPrintedReport = true;
    public bool MinimizeExportSize;
    public bool ColoredDrawingVisible = true;
    public bool StandardDrawingVisible = true;
    public bool NameplateASMEVisible = true;
    public bool NameplateDINVisible = true;
    public bool NameplateWorldVisible = true;
    public string Filename;
    /// <summary>
    /// InvisibleSections and Report are stored as the caller's own references. Later changes to
    /// that collection or report also show through this object.
    /// </summary>
    public ReportParameters(int language, Sizing sizing, UnitsInfo unitsInfo, ReportOutputTypes reportOutputType, StringCollection invisibleSections, XtraReport report, bool resetUnits, bool minimizeExportSize) {
      this.Language = language;
      this.Sizing = sizing;
      this.UnitsInfo = unitsInfo;
      this.ReportOutputType = reportOutputType;
      this.InvisibleSections = invisibleSections;
      this.Report = report;
      this.ResetUnits = resetUnits;
      this.MinimizeExportSize = minimizeExportSize;
    }
  }
}
