using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace Pelvirel.Valvestar.Core
{
    /// <summary>
    /// Layout of the product data sheet: the captions (set from resources by the constructor) in
    /// tables beside the values, which are bound by name to the ProductDatasheetReportProxy that
    /// the controller puts into "bindingSource". Positions and sizes in hundredths of an inch.
    /// </summary>
    public partial class ReportProductDatasheet
    {
        private IContainer components = null;

        public BindingSource bindingSource;

        private PageHeaderBand PageHeader;
        private ReportHeaderBand ReportHeader;
        private DetailBand Detail;
        private XRLabel xrLabel1, xrLabel2, xrLabel3, xrLabel4, xrLabel5, xrLabel6, xrLabel7, xrLabel8, xrLabel9, xrLabel33;
        private XRPictureBox xrPictureBox7;
        private XRTable xrTablePartList;
        private XRTableCell xrTableCell1, xrTableCell8, xrTableCell13, xrTableCell20, xrTableCell25, xrTableCell32, xrTableCell37, xrTableCell38,
            xrTableCell40, xrTableCell41, xrTableCell61, xrTableCell63, xrTableCell66, xrTableCell68, xrTableCell77, xrTableCell78, xrTableCell79,
            xrTableCell80, xrTableCell81, xrTableCell83, xrTableCell88, xrTableCell90, xrTableCell92, xrTableCell98, xrTableCell104, xrTableCell110,
            xrTableCell122, xrTableCell128, xrTableCell130, xrTableCell132, xrTableCell134, xrTableCell137, xrTableCell140, xrTableCell141,
            xrTableCell142, xrTableCell143, xrTableCell144, xrTableCell146, xrTableCell148, xrTableCell150, xrTableCell155, xrTableCell165,
            xrTableCell166, xrTableCell168, xrTableCell170, xrTableCell173, xrTableCell174, xrTableCell175, xrTableCell176, xrTableCell179,
            xrTableCell191, xrTableCell195, xrTableCell196, xrTableCell197, xrTableCell198, xrTableCell204, xrTableCell205, xrTableCell207,
            xrTableCell209, xrTableCell210, xrTableCell211, xrTableCell212, xrTableCell213, xrTableCell219, xrTableCell220, xrTableCell221,
            xrTableCell223, xrTableCell224, xrTableCell227, xrTableCell229, xrTableCell231, xrTableCell233, xrTableCell235, xrTableCell237,
            xrTableCell239, xrTableCell240, xrTableCell242, xrTableCell244, xrTableCell245, xrTableCell246, xrTableCell248, xrTableCell251,
            xrTableCell258, xrTableCell262, xrTableCell269, xrTableCell270, xrTableCell271, xrTableCell272, xrTableCell278;

        private int _y;

        private void InitializeComponent()
        {
            this.components = new Container();
            this.bindingSource = new BindingSource(this.components);
            this.DataSource = this.bindingSource;

            this.PageHeader = new PageHeaderBand { Name = "PageHeader", Height = 40 };
            this.xrLabel33 = new XRLabel { Name = "xrLabel33", Location = new Point(0, 0), Size = new Size(650, 30), Font = new Font("Arial", 14f, FontStyle.Bold) };
            this.PageHeader.Controls.Add(this.xrLabel33);
            this.PageHeader.AfterPrint += new System.EventHandler(this.PageHeader_AfterPrint);

            this.ReportHeader = new ReportHeaderBand { Name = "ReportHeader" };
            _y = 0;
            this.ReportHeader.Controls.Add(Table(
                Row(Bound("CompanyName"), Bound("ReportDate")),
                Row(Bound("TagNo")), // no project name: the valve finder makes the datasheet of a catalogue valve, which has no project
                Row(Bound("ValveProductGroup"), Bound("ValveType")),
                Row(Bound("Valve_ArticleNumber"), Bound("SizingStandard"))));
            this.ReportHeader.Height = _y;

            this.Detail = new DetailBand { Name = "Detail" };
            _y = 0;

            // Pressure limits: maximum, minimum, minimum with and without lifting device.
            this.Detail.Controls.Add(Table(
                Row(this.xrTableCell219 = Cell(), this.xrTableCell240 = Cell(), this.xrTableCell242 = Cell()),
                Row(this.xrTableCell244 = Cell(), this.xrTableCell245 = Cell(), this.xrTableCell246 = Cell(), this.xrTableCell210 = Cell(), this.xrTableCell211 = Cell()),
                Row(this.xrTableCell251 = Cell(), Bound("Valve_PMAXTUEV"), Bound("Valve_PMAXTUEVPsig"), Bound("Valve_PMAXASME"), Bound("Valve_PMAXASMEPsig")),
                Row(this.xrTableCell204 = Cell(), this.xrTableCell205 = Cell(), this.xrTableCell207 = Cell()),
                Row(this.xrTableCell209 = Cell(), this.xrTableCell212 = Cell(), this.xrTableCell213 = Cell()),
                Row(Cell(), Bound("Valve_PMINTUEV"), Bound("Valve_PMINTUEVPsig"), Bound("Valve_PMINASME"), Bound("Valve_PMINASMEPsig")),
                Row(this.xrTableCell165 = Cell(), this.xrTableCell166 = Cell(), this.xrTableCell191 = Cell()),
                Row(Cell(), this.xrTableCell195 = Cell(), this.xrTableCell196 = Cell(), this.xrTableCell197 = Cell(), this.xrTableCell198 = Cell()),
                Row(Cell(), Bound("Valve_PMINTUEVSB"), Bound("Valve_PMINTUEVSBPsig"), Bound("Valve_PMINTUEVLOWSB"), Bound("Valve_PMINTUEVLOWSBPsig"))));

            // Temperature limits.
            this.Detail.Controls.Add(Label(this.xrLabel8 = new XRLabel()));
            this.Detail.Controls.Add(Table(
                Row(Cell(), this.xrTableCell25 = Cell(), this.xrTableCell137 = Cell()),
                Row(Cell(), this.xrTableCell140 = Cell(), this.xrTableCell142 = Cell(), this.xrTableCell143 = Cell(), this.xrTableCell148 = Cell()),
                Row(Cell(), Bound("Valve_TMAXTUEV"), Bound("Valve_TMAXTUEVFahrenheit"), Bound("Valve_TMAXASME"), Bound("Valve_TMAXASMEFahrenheit"))));
            this.Detail.Controls.Add(Label(this.xrLabel7 = new XRLabel()));
            this.Detail.Controls.Add(Table(
                Row(Cell(), this.xrTableCell168 = Cell(), this.xrTableCell170 = Cell()),
                Row(Cell(), this.xrTableCell173 = Cell(), this.xrTableCell174 = Cell(), this.xrTableCell175 = Cell(), this.xrTableCell176 = Cell()),
                Row(Cell(), Bound("Valve_TMINTUEV"), Bound("Valve_TMINTUEVFahrenheit"), Bound("Valve_TMINASME"), Bound("Valve_TMINASMEFahrenheit"))));

            // Dimensions in mm and inch.
            this.Detail.Controls.Add(Label(this.xrLabel6 = new XRLabel()));
            this.Detail.Controls.Add(Table(
                Row(this.xrTableCell13 = Cell(), Bound("Valve_D0"), Bound("Valve_D0Inch")),
                Row(this.xrTableCell37 = Cell(), Bound("Valve_A"), Bound("Valve_AInch")),
                Row(this.xrTableCell83 = Cell(), Bound("Valve_B"), Bound("Valve_BInch")),
                Row(this.xrTableCell179 = Cell(), Bound("Valve_C"), Bound("Valve_CInch")),
                Row(this.xrTableCell88 = Cell(), Bound("Valve_H"), Bound("Valve_HInch")),
                Row(this.xrTableCell90 = Cell(), Bound("Valve_D"), Bound("Valve_DInch")),
                Row(this.xrTableCell92 = Cell(), Bound("Valve_E"), Bound("Valve_EInch")),
                Row(this.xrTableCell98 = Cell(), Bound("Valve_S1"), Bound("Valve_S1Inch")),
                Row(this.xrTableCell104 = Cell(), Bound("Valve_S2"), Bound("Valve_S2Inch")),
                Row(this.xrTableCell110 = Cell(), Bound("Valve_Weight"), Bound("Valve_WeightLb")),
                Row(this.xrTableCell122 = Cell(), this.xrTableCell128 = Cell(), this.xrTableCell130 = Cell()),
                Row(this.xrTableCell132 = Cell(), this.xrTableCell134 = Cell(), this.xrTableCell144 = Cell(), this.xrTableCell146 = Cell())));

            // Discharge coefficients.
            this.Detail.Controls.Add(Label(this.xrLabel9 = new XRLabel()));
            this.Detail.Controls.Add(Table(
                Row(this.xrTableCell269 = Cell(), this.xrTableCell270 = Cell(), this.xrTableCell271 = Cell(), this.xrTableCell272 = Cell()),
                Row(this.xrTableCell77 = Cell(), Bound("Valve_ALPHA_DG"), Bound("Valve_ALPHA_F")),
                Row(this.xrTableCell78 = Cell(), Bound("Valve_K_DG"), Bound("Valve_K_F")),
                Row(this.xrTableCell79 = Cell(), Bound("Valve_K_DR_DG"), Bound("Valve_K_DR_F")),
                Row(this.xrTableCell80 = Cell(), this.xrTableCell81 = Cell())));

            // Connections.
            this.Detail.Controls.Add(Label(this.xrLabel5 = new XRLabel()));
            this.Detail.Controls.Add(Table(
                Row(this.xrTableCell150 = Cell(), this.xrTableCell155 = Cell(), this.xrTableCell220 = Cell(), this.xrTableCell221 = Cell()),
                Row(this.xrTableCell223 = Cell(), Bound("InletConnectionText"), Bound("InletConnectionSize"), Bound("InletConnectionRating"), Bound("InletConnectionFacing")),
                Row(this.xrTableCell224 = Cell(), Bound("OutletConnectionText"), Bound("OutletConnectionSize"), Bound("OutletConnectionRating"), Bound("OutletConnectionFacing")),
                Row(this.xrTableCell227 = Cell(), Bound("InletConnectionCode"), Bound("OutletConnectionCode")),
                Row(this.xrTableCell229 = Cell(), this.xrTableCell231 = Cell(), this.xrTableCell233 = Cell(), this.xrTableCell235 = Cell())));

            // Order and accessories.
            this.Detail.Controls.Add(Label(this.xrLabel4 = new XRLabel()));
            this.Detail.Controls.Add(Table(
                Row(this.xrTableCell41 = Cell(), Bound("Valve_Orifice")),
                Row(this.xrTableCell66 = Cell(), Bound("Valve_Manufacturer")),
                Row(this.xrTableCell68 = Cell(), Bound("Valve_AvaliableAccessories")),
                Row(this.xrTableCell61 = Cell(), Bound("OrderNo")),
                Row(this.xrTableCell63 = Cell(), Bound("SerialNo")),
                Row(this.xrTableCell237 = Cell(), Bound("CustomerNo")),
                Row(this.xrTableCell239 = Cell(), Bound("PELVIRELOrderCode")),
                Row(this.xrTableCell258 = Cell(), Bound("Remark")),
                Row(this.xrTableCell262 = Cell(), Bound("Message1")),
                Row(this.xrTableCell32 = Cell(), Bound("Message2")),
                Row(this.xrTableCell38 = Cell(), Bound("Message3")),
                Row(this.xrTableCell40 = Cell(), Bound("CompanyPhone"), Bound("CompanyFax"), Bound("CompanyEmail"))));

            // Part list: row 0 holds the captions, rows 1 to 10 are filled by xrTablePartList_BeforePrint.
            this.Detail.Controls.Add(Label(this.xrLabel3 = new XRLabel()));
            this.xrTablePartList = Table(Row(this.xrTableCell248 = Cell(), this.xrTableCell1 = Cell(), this.xrTableCell8 = Cell(), this.xrTableCell20 = Cell()));
            this.xrTablePartList.Name = "xrTablePartList";
            for (int i = 1; i <= 10; i++)
                this.xrTablePartList.Rows.Add(Row(Cell(), Cell(), Cell(), Cell()));
            this.xrTablePartList.Size = new Size(650, 11 * 18);
            _y += 10 * 18;
            this.xrTablePartList.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTablePartList_BeforePrint);
            this.Detail.Controls.Add(this.xrTablePartList);
            this.Detail.Controls.Add(Table(Row(this.xrTableCell141 = Cell(), this.xrTableCell278 = Cell())));

            // Drawing, with the captions beside it.
            this.Detail.Controls.Add(Label(this.xrLabel2 = new XRLabel()));
            this.Detail.Controls.Add(Label(this.xrLabel1 = new XRLabel()));
            this.xrPictureBox7 = new XRPictureBox { Name = "xrPictureBox7", Location = new Point(0, _y), Size = new Size(400, 400) };
            this.xrPictureBox7.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrPictureBox7_BeforePrint);
            this.Detail.Controls.Add(this.xrPictureBox7);
            _y += 400;
            this.Detail.Height = _y;

            this.Bands.AddRange(new Band[] { this.PageHeader, this.ReportHeader, this.Detail });
        }

        private static XRTableCell Cell()
        {
            return new XRTableCell();
        }

        private static XRTableCell Bound(string member)
        {
            XRTableCell cell = new XRTableCell();
            cell.DataBindings.Add(new XRBinding("Text", null, member));
            return cell;
        }

        private static XRTableRow Row(params XRTableCell[] cells)
        {
            XRTableRow row = new XRTableRow { Size = new Size(650, 18) };
            row.Cells.AddRange(cells);
            return row;
        }

        /// <summary>A table at the next free place of the band, one row under the other.</summary>
        private XRTable Table(params XRTableRow[] rows)
        {
            XRTable table = new XRTable { Location = new Point(0, _y), Size = new Size(650, rows.Length * 18) };
            table.Rows.AddRange(rows);
            _y += rows.Length * 18 + 10;
            return table;
        }

        private XRLabel Label(XRLabel label)
        {
            label.Location = new Point(0, _y);
            label.Size = new Size(650, 20);
            label.Font = new Font("Arial", 10f, FontStyle.Bold);
            _y += 22;
            return label;
        }
    }
}
