using System.Threading;

namespace Pelvirel.Valvestar.Core
{
    /// <summary>
    /// The report controllers keep one report at a time in static state. A web report waits here
    /// until no controller is making one.
    /// </summary>
    public static class ReportCreationSemaphore
    {
        public static void WaitForReportsFinish()
        {
            while (ReportController.IsWebReportInProcess ||
                   OnePageReportController.IsWebReportInProcess ||
                   ProductDatasheetReportController.IsWebReportInProcess ||
                   ReportProjectController.IsWebReportInProcess ||
                   SparePartsReportController.IsWebReportInProcess)
            {
                Thread.Sleep(100);
            }
        }
    }
}
