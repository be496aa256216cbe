/*
 * Lists in one modal ListView the catalogue flanges for a valve's body material, with standard,
 * PN/class, DN, pipe DN and a permissible or not-permissible verdict. ShowDialog fills the list
 * under a wait cursor, then shows the form. The check pressure depends on the side: outlet uses
 * the sizing's back pressure, any other side uses its set pressure. The temperature is always the
 * service condition's. The flange data set is loaded for the current UI culture.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.DAL.Connections;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.Valves;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
	/// <summary>
	/// Flange guide for one side of a valve: the flanges of the catalogue for the valve's body
	/// material, each marked permissible or not for the service condition of the sizing (the set
	/// pressure and temperature on the inlet side, the back pressure on the outlet side).
	/// </summary>
	public class FormFlangeGuideDialog : Form
	{
		public FormFlangeGuideDialog()
		{
			InitializeComponent();
			this.Text = Core.Utils.GetResourceString("FormFlangeGuide");
			this.buttonClose.Text = Core.Utils.GetResourceString("ButtonOk");
			this.buttonClose.Image = WizardResources.ApplyImage;
		}

		public DialogResult ShowDialog(Valve valve, ConnectionInletOutletType side)
		{
			// The wait cursor covers the data loading, which happens before the form appears.
			Cursor.Current = Cursors.WaitCursor;
			FillList(valve, side);
			Cursor.Current = Cursors.Default;
			return ShowDialog();
		}

		private void FillList(Valve valve, ConnectionInletOutletType side)
		{
			// Only Outlet picks the back pressure; Inlet and any other value fall back to the set
			// pressure.
			Pressure pressure = ConnectionInletOutletType.Outlet == side
				? valve.ParentSizing.ServiceCondition.BackPressure
				: valve.ParentSizing.ServiceCondition.SetPressure;
			Temperature temperature = valve.ParentSizing.ServiceCondition.Temperature;
			int bodymat = valve.Body.Id;

			// The CODE table maps standard codes to display text in the UI language; the FLANGES
			// table holds one row per flange and body material.
			FlangeGuideDataSet dataSet = FlangeGuide.GetFlangeGuideDataSet(CultureInfo.CurrentUICulture.LCID);
			DataTable codes = dataSet.Tables["CODE"];
			DataTable flanges = dataSet.Tables["FLANGES"];

			listFlanges.BeginUpdate();
			listFlanges.Items.Clear();
			// Filter and sort expressions of DataTable.Select, e.g. body material 5 gives "BODYMAT
			// = 5", with rows ordered by standard, then PN, then DN.
			foreach (DataRow row in flanges.Select("BODYMAT = " + bodymat, "CODE, PN, DN"))
			{
				string pn = row["PN"].ToString();
				DataRow[] code = codes.Select("CODE = " + row["CODE"]);
				// Shows the code's text when the CODE table has it, otherwise the raw code value.
				ListViewItem item = new ListViewItem(code.Length > 0 ? code[0]["TEXT"].ToString() : row["CODE"].ToString());
				item.SubItems.Add(pn);
				item.SubItems.Add(row["DN"].ToString());
				item.SubItems.Add(row["DNOUT"].ToString());
				// The verdict depends on pressure, temperature, PN and body material only, so
				// every DN of the same standard and PN gets the same verdict.
				item.SubItems.Add(FlangeGuide.IsFlangeValid(pressure, temperature, pn, bodymat)
					? Core.Utils.GetResourceString("FormFlangeGuide.Permissible")
					: Core.Utils.GetResourceString("FormFlangeGuide.NotPermissible"));
				listFlanges.Items.Add(item);
			}
			listFlanges.EndUpdate();
		}

		#region Designer required
		private ListView listFlanges;
		private ColumnHeader columnStandard;
		private ColumnHeader columnPN;
		private ColumnHeader columnDN;
		private ColumnHeader columnDNOut;
		private ColumnHeader columnPermissible;
		private Panel panelButtons;
		private Button buttonClose;

		private void InitializeComponent()
		{
			this.listFlanges = new System.Windows.Forms.ListView();
			this.columnStandard = new System.Windows.Forms.ColumnHeader();
			this.columnPN = new System.Windows.Forms.ColumnHeader();
			this.columnDN = new System.Windows.Forms.ColumnHeader();
			this.columnDNOut = new System.Windows.Forms.ColumnHeader();
			this.columnPermissible = new System.Windows.Forms.ColumnHeader();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.buttonClose = new System.Windows.Forms.Button();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// listFlanges
			// 
			this.listFlanges.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnStandard,
				this.columnPN,
				this.columnDN,
				this.columnDNOut,
				this.columnPermissible});
			this.listFlanges.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listFlanges.FullRowSelect = true;
			this.listFlanges.Name = "listFlanges";
			this.listFlanges.View = System.Windows.Forms.View.Details;
			this.columnStandard.Text = "Standard";
			this.columnStandard.Width = 200;
			this.columnPN.Text = "PN / Class";
			this.columnPN.Width = 80;
			this.columnDN.Text = "DN";
			this.columnDN.Width = 70;
			this.columnDNOut.Text = "DN pipe";
			this.columnDNOut.Width = 70;
			this.columnPermissible.Text = "";
			this.columnPermissible.Width = 110;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.buttonClose);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(560, 40);
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonClose.Location = new System.Drawing.Point(460, 8);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(90, 24);
			this.buttonClose.TabIndex = 0;
			// 
			// FormFlangeGuideDialog
			// 
			this.AcceptButton = this.buttonClose;
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(560, 400);
			this.Controls.Add(this.listFlanges);
			this.Controls.Add(this.panelButtons);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormFlangeGuideDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
