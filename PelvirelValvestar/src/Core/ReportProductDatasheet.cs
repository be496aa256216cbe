/*
 * Builds a localized valve product datasheet on a DevExpress XtraReport. The constructor first
 * runs the designer's InitializeComponent and then overwrites the captions of many labels and
 * table cells with strings from Utils.GetResourceString. At print time, BeforePrint handlers read
 * valve data from ProductDatasheetReportController.ProxyReport: one fills the part-list table row
 * by row, and another picks the sectional or the plain valve drawing. ProxyReport and its data
 * therefore have to be set before the report is printed or previewed, because the handlers read it
 * through the type name and not from report parameters. While the report is generated, the page
 * header's AfterPrint handler lets the UI thread process pending window messages.
 */
#region Using directives

using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

using static Pelvirel.Valvestar.Core.Valves.Components;
#endregion

namespace Pelvirel.Valvestar.Core
{
    public partial class ReportProductDatasheet : DevExpress.XtraReports.UI.XtraReport
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of ReportProductDatasheet.
        /// </summary>
        public ReportProductDatasheet()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            #region Resource Manager

            // These assignments must come after InitializeComponent, because that call creates the
            // controls. Any caption typed in the designer is replaced here by the resource text.
            // Most keys follow the pattern "ProductDatasheet." plus the control name, but several
            // cells below borrow another control's key.
            xrLabel33.Text = Utils.GetResourceString("ProductDatasheet.xrLabel33");


            // Header and unit cells of the pressure tables. Each pair of unit columns shows the
            // pressure in bar (gauge) and in psi (gauge) side by side.
            xrTableCell219.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell219");
            xrTableCell240.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell240");
            xrTableCell242.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell242");
            xrTableCell244.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell244");
            xrTableCell245.Text = Utils.GetResourceString("PressureUnit.bar_g");
            xrTableCell246.Text = Utils.GetResourceString("PressureUnit.psi_g");
            xrTableCell251.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell251");
            xrTableCell204.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell204");
            // Cells 205 and 207 reuse the keys of cells 240 and 242, and so do cells 166 and 191
            // below. These columns therefore carry the same headings in every pressure table, and
            // editing one of those resource entries changes all of them.
            xrTableCell205.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell240");
            xrTableCell207.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell242");
            xrTableCell209.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell209");
            xrTableCell210.Text = Utils.GetResourceString("PressureUnit.bar_g");
            xrTableCell211.Text = Utils.GetResourceString("PressureUnit.psi_g");
            xrTableCell212.Text = Utils.GetResourceString("PressureUnit.bar_g");
            xrTableCell213.Text = Utils.GetResourceString("PressureUnit.psi_g");
            xrTableCell165.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell165");
            xrTableCell166.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell240");
            xrTableCell191.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell242");
            xrTableCell195.Text = Utils.GetResourceString("PressureUnit.bar_g");
            xrTableCell196.Text = Utils.GetResourceString("PressureUnit.psi_g");
            xrTableCell197.Text = Utils.GetResourceString("PressureUnit.bar_g");
            xrTableCell198.Text = Utils.GetResourceString("PressureUnit.psi_g");

            // Captions for the temperature section. Cells 25 and 137 again borrow the shared
            // column heading keys of cells 240 and 242.
            xrLabel8.Text = Utils.GetResourceString("ProductDatasheet.xrLabel8");
            xrLabel7.Text = Utils.GetResourceString("ProductDatasheet.xrLabel7");
            xrTableCell25.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell240");
            xrTableCell137.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell242"); 

            // The unit cells alternate between Celsius and Fahrenheit, so every temperature value
            // has a °C column next to a °F column. The same pattern repeats for cells 173 to 176.
            xrTableCell140.Text = Utils.GetResourceString("TemperatureUnit.C");
            xrTableCell142.Text = Utils.GetResourceString("TemperatureUnit.F");
            xrTableCell143.Text = Utils.GetResourceString("TemperatureUnit.C");
            xrTableCell148.Text = Utils.GetResourceString("TemperatureUnit.F");
            xrTableCell168.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell240");
            xrTableCell170.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell242");
            xrTableCell173.Text = Utils.GetResourceString("TemperatureUnit.C");
            xrTableCell174.Text = Utils.GetResourceString("TemperatureUnit.F");
            xrTableCell175.Text = Utils.GetResourceString("TemperatureUnit.C");
            xrTableCell176.Text = Utils.GetResourceString("TemperatureUnit.F"); 

            // Row captions of the general specification table. Each cell reads the resource entry
            // named after itself.
            xrTableCell13.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell13");
            xrTableCell37.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell37");
            xrTableCell83.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell83");
            xrTableCell179.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell179");
            xrTableCell88.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell88");
            xrTableCell90.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell90");
            xrTableCell92.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell92");
            xrTableCell98.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell98");
            xrTableCell104.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell104");
            xrTableCell110.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell110");
            xrTableCell122.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell122");
            xrTableCell128.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell128");
            xrTableCell130.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell130");
            xrTableCell132.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell132");
            xrTableCell134.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell134");
            xrTableCell144.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell144");
            xrTableCell146.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell146");

            // These two captions are built from two resource strings joined by a single space.
            // Both share the xrLabel6 text as a prefix, followed by the xrTableCell167 text for
            // xrLabel6 and the xrTableCell19 text for xrLabel9.
            xrLabel6.Text = Utils.GetResourceString("ProductDatasheet.xrLabel6") + " " + Utils.GetResourceString("ProductDatasheet.xrTableCell167");
            xrLabel9.Text = Utils.GetResourceString("ProductDatasheet.xrLabel6") + " " + Utils.GetResourceString("ProductDatasheet.xrTableCell19");
            xrLabel5.Text = Utils.GetResourceString("ProductDatasheet.xrLabel5");
            xrLabel4.Text = Utils.GetResourceString("ProductDatasheet.xrLabel4");
            xrLabel3.Text = Utils.GetResourceString("ProductDatasheet.xrLabel3");

            xrTableCell269.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell269");
            xrTableCell270.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell270");
            xrTableCell271.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell271");
            xrTableCell272.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell272");
            xrTableCell77.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell77");
            xrTableCell78.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell78");
            xrTableCell79.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell79");
            xrTableCell80.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell80");
            xrTableCell81.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell81"); 

            xrTableCell150.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell150");
            xrTableCell155.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell155");
            xrTableCell220.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell220");
            xrTableCell221.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell221");
            xrTableCell223.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell223");
            xrTableCell224.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell224");
            xrTableCell227.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell227");
            xrTableCell229.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell229");
            xrTableCell231.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell231");
            xrTableCell233.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell233");
            xrTableCell235.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell235"); 

            // xrTableCell41 takes its text from the xrTableCell65 key, not from a key matching its
            // own name. Renaming or removing that entry changes this cell.
            xrTableCell41.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell65");
            xrTableCell66.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell66");
            xrTableCell68.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell68");

            xrTableCell61.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell61");
            xrTableCell63.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell63");

            xrTableCell237.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell237");
            xrTableCell239.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell239");

            xrTableCell258.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell258");
            xrTableCell262.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell262");

            xrTableCell32.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell32");
            xrTableCell38.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell38");
            xrTableCell40.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell40");

            xrTableCell248.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell248");
            xrTableCell1.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell1");
            xrTableCell8.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell8");
            xrTableCell20.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell20");
            xrTableCell141.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell141");

            xrLabel2.Text = Utils.GetResourceString("ProductDatasheet.xrLabel2");
            xrLabel1.Text = Utils.GetResourceString("ProductDatasheet.xrLabel1");

            // Last caption assignment. Any control not listed in this region keeps the text set in
            // InitializeComponent.
            xrTableCell278.Text = Utils.GetResourceString("ProductDatasheet.xrTableCell278");
           
            #endregion
        }
        #endregion 
 
        #region Events

        /// <summary>
        /// Copies the valve part list into the fixed rows of xrTablePartList just before the table
        /// prints. Row 0 is never written, so its designer content stays in place. Each part fills
        /// the next row: position, text, quantity, and the EU and US materials.
        /// </summary>
        private void xrTablePartList_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // When the part list is null, the table prints exactly as designed, with no part data.
            if (ProductDatasheetReportController.ProxyReport.Valve_PartList != null)
            {
                // Starts at 1 so that the first part goes into the second row.
                int i = 1;
                foreach (Part part in ProductDatasheetReportController.ProxyReport.Valve_PartList)
                {
                    // The table has a fixed number of rows, and writing stops as soon as they are
                    // used up. For example, with 6 rows, parts 1 to 5 fill rows 1 to 5 and any
                    // further parts are not printed. If there are fewer parts than rows, the
                    // remaining rows keep their designer text.
                    if (i >= xrTablePartList.Rows.Count) return;
                    xrTablePartList.Rows[i].Cells[0].Text = part.Position.ToString();
                    xrTablePartList.Rows[i].Cells[1].Text = part.Text;
                    xrTablePartList.Rows[i].Cells[2].Text = part.Quantity.ToString();
                    // Both material designations share one cell, written as "EU / US".
                    xrTablePartList.Rows[i].Cells[3].Text = part.MaterialEU + " / " + part.MaterialUS; 
                    i++;
                }

            }
        }


        /// <summary>
        /// Chooses the valve picture just before the picture box prints. The IsDrawingSectional
        /// parameter of the proxy report selects between the sectional drawing and the plain
        /// drawing.
        /// </summary>
        private void xrPictureBox7_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
        
            // Only the image reference is assigned here. If the selected drawing is null, the
            // picture box gets no image from this handler.
            if (ProductDatasheetReportController.ProxyReport.Parameters.IsDrawingSectional)
            {
                xrPictureBox7.Image = ProductDatasheetReportController.ProxyReport.ValveSectDrawing;
            }
            else
            {
                xrPictureBox7.Image = ProductDatasheetReportController.ProxyReport.ValveDrawing;
            }
        }


        /// <summary>
        /// Runs after each page header prints, which makes it a regular point during a long report
        /// build to keep the UI responsive.
        /// </summary>
        private void PageHeader_AfterPrint(object sender, EventArgs e)
        {
            // Application.MessageLoop is true only when the current thread runs a Windows Forms
            // message loop. On a thread without one, the call below is skipped.
            if (Application.MessageLoop)
            {
                // DoEvents handles pending window messages, such as repaints and clicks, before
                // report generation continues. Those messages may run other event handlers in the
                // middle of printing.
                Application.DoEvents();
            }
        }
        #endregion
 
        #region Dispose Method

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit Dispose (disposing is
            // true), not during finalization. The null check covers the case where the designer
            // created no container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always called last, so the XtraReport base class frees its own bands and controls
            // after the designer components.
            base.Dispose(disposing);
        }
        #endregion


    }
}
