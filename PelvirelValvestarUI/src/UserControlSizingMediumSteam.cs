/*
 * A Windows Forms panel that shows a sizing's steam medium in a grid: its name, formula,
 * isentropic exponent k and specific volume v with their units, and a designation and comment cell
 * on each of those rows. The Sizing property only stores the sizing, and nothing is drawn until
 * IBaseView.Update calls PopulateForm on the UI thread. PopulateForm binds the name and formula
 * cells, hands k and v to the unit controller, locks or unlocks them from the table source, and
 * registers the designation cells with the comments controller. Show does nothing, so Update is
 * the only path that fills the grid.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Mediums;
using Pelvirel.Valvestar.Core.Views;
using Pelvirel.Valvestar.Core.DAL.Designations;
using Pelvirel.Valvestar.Rules;
using Pelvirel.Valvestar.UI.Components;
using Xceed.Grid;

namespace Pelvirel.Valvestar.UI
{
	/// <summary>
	/// This panel shows the steam medium of the current sizing, and is refreshed through the
	/// ISizingView update calls.
	/// </summary>
	public class UserControlSizingMediumSteam : UserControl, ISizingView
	{
		/// <summary>
		/// Stays null until the Sizing setter runs, and Update checks it before populating.
		/// </summary>
		private Sizing _currentSizing = null;

		public UserControlSizingMediumSteam()
		{
			// After construction the grid holds only the designer defaults, such as the "Medium"
			// header and empty value cells, until the first Update with a sizing set.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The grid and the controllers are not in components, so only that container is
			// disposed here.
			if(disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region ISizingView Members

		/// <summary>
		/// Setting a new sizing does not refresh the grid; an Update call must follow for the cells
		/// to show the new medium.
		/// </summary>
		public Sizing Sizing
		{
			set
			{
				this._currentSizing = value;
			}
			get
			{
				return this._currentSizing;
			}
		}

		void IBaseView.Show(Target target)
		{
		}

		/// <summary>
		/// The target argument is only passed back through Invoke and is not read by PopulateForm.
		/// </summary>
		void IBaseView.Update(Target target)
		{
			if (!this.InvokeRequired)
			{
				// Until a Sizing has been set there is nothing to show, so an update before that
				// leaves the grid untouched.
				if (this._currentSizing != null) this.PopulateForm();
			}
			else
			{
				// Update can be called from a non-UI thread, so it re-enters itself on the
				// control's thread through Invoke, which blocks the caller until PopulateForm has
				// finished there.
				this.Invoke(new Core.TargetMethodInvoker(((IBaseView)this).Update), new object[] {target});
			}
		}

		#endregion

		#region Métodos privados

		/// <summary>
		/// Column widths are worked out again whenever the grid changes size.
		/// </summary>
		private void gridControlLiquid_Resize(object sender, EventArgs e)
		{
			// This handler is wired to gridControlSteam's Resize event in InitializeComponent; the
			// grid is docked to fill the control, so resizing the panel also triggers it.
			Utils.ResizeGridColumns(this.gridControlSteam, 0, false);
		}

		/// <summary>
		/// Runs again on every Update, so the same cells are bound and registered each time. It
		/// needs a non-null sizing, which Update checks.
		/// </summary>
		private void PopulateForm()
		{
			// The header text is read again from the resources on each update, so it follows the
			// current language and the medium's current name.
			this.groupByRow1.NoGroupText = Core.Utils.GetResourceString("UserControlSizingMediumSteam.groupByRow1") + " - [" + this._currentSizing.Medium.Name + "]";
			// This cast throws if the current medium is not Steam, so this panel must only be
			// given sizings whose medium is steam.
			Steam medium = (Steam) this._currentSizing.Medium;

			#region Coluna de propriedades

			StringBindingController.Bind(this.cellMediumName, medium, "Name");

			#endregion

			#region Coluna de valores

			// Fórmula química
			StringBindingController.Bind(this.cellValueFormula, medium, "Formula");

			#endregion

			#region Coluna de parâmetros da tabela de rendimento volumétrico

			// The unit controller ties each value cell to its unit cell and to the rule used to
			// check that value.
			this.unitController1.Register(this.cellValueK, this.cellUnitK, medium.k, new IsentropicExponentRule());
			// k and v are registered before their read-only state is set below, so the lock is
			// applied to cells that are already bound to the medium.
			this.unitController1.Register(this.cellValueV, this.cellUnitV, medium.v, new SpecificVolumeGeneralRule());

			// Só pode editar se a fonte de dados for o professor
			if (this._currentSizing.Configuration.KTableSource != KTable.Manual) 
			{
				// Both branches set both cells. An Update after the source changes to or from
				// Manual therefore brings k and v back in line, and any source other than Manual
				// locks them.
				this.cellValueK.ReadOnly = true;
				this.cellValueV.ReadOnly = true;
			}
			else
			{
				this.cellValueK.ReadOnly = false;
				this.cellValueV.ReadOnly = false;
			}

			#endregion

			#region Designações/Observações

			// Each call fills one row's designation cells from its designation number. The first
			// cell passed is that row's column3 cell, which is the same cell registered for
			// comments below.
			Utils.GetSymbolDesignationText(DesignationNumbers.MediumDesignationSteam, this.cellvalueRow1column3, this.cellvalueRow1Fieldname, this.cellvalueRow1column2);
			Utils.GetSymbolDesignationText(DesignationNumbers.MediumDesignationSteamFormula, this.cellvalueRow24column3, this.valueCell37, this.cellvalueRow24column2);
			Utils.GetSymbolDesignationText(DesignationNumbers.MediumDesignationSteamK, this.cellvalueRow25column3, this.valueCell44, this.cellLetterMolecularMass);
			Utils.GetSymbolDesignationText(DesignationNumbers.MediumDesignationSteamV, this.cellvalueRow2column3, this.cellvalueRow2Fieldname, this.cellvalueRow2column2);

			// Registrar os comentários com os DNs correspondentes
			this.commentsController1.Register(DesignationNumbers.MediumDesignationSteam, this.cellvalueRow1column3);
			// The k row's comment cell is cellvalueRow25column3, which pairs with the
			// MediumDesignationSteamK text filled above.
			this.commentsController1.Register(DesignationNumbers.MediumDesignationSteamFormula, this.cellvalueRow24column3);
			this.commentsController1.Register(DesignationNumbers.MediumDesignationSteamK, this.cellvalueRow25column3);
			this.commentsController1.Register(DesignationNumbers.MediumDesignationSteamV, this.cellvalueRow2column3);

			// Atualizar os comentários com a instância de dimensionamento corrente
			this.commentsController1.UpdateSizing(this._currentSizing, ReportSectionsEnumeration.SizingMedium);

			#endregion
		}

		/// <summary>
		/// Builds five columns whose VisibleIndex gives the on-screen order column3, column20
		/// (name), column2 (symbol), column21 (value) and column1 (unit). It also builds four
		/// header value rows: designation, formula, k and v. The BeginInit/EndInit pairs bracket
		/// all property setup, so the grid applies it as one batch.
		/// </summary>
		private void InitializeComponent()
		{
			this.gridControlSteam = new Xceed.Grid.GridControl();
			this.column20 = new Xceed.Grid.Column();
			this.column21 = new Xceed.Grid.Column();
			this.column1 = new Xceed.Grid.Column();
			this.column2 = new Xceed.Grid.Column();
			this.column3 = new Xceed.Grid.Column();
			this.dataRow5 = new Xceed.Grid.DataRow();
			this.dataCell10 = new Xceed.Grid.DataCell();
			this.dataCell11 = new Xceed.Grid.DataCell();
			this.celldataRow5column1 = new Xceed.Grid.DataCell();
			this.celldataRow5column2 = new Xceed.Grid.DataCell();
			this.celldataRow5column3 = new Xceed.Grid.DataCell();
			this.visualGridElementStyle1 = new Xceed.Grid.VisualGridElementStyle();
			this.groupByRow1 = new Xceed.Grid.GroupByRow();
			this.valueRow1 = new Xceed.Grid.ValueRow();
			this.cellvalueRow1Fieldname = new Xceed.Grid.ValueCell();
			this.cellMediumName = new Xceed.Grid.ValueCell();
			this.cellvalueRow1column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow1column2 = new Xceed.Grid.ValueCell();
			this.cellvalueRow1column3 = new Xceed.Grid.ValueCell();
			this.valueRow24 = new Xceed.Grid.ValueRow();
			this.valueCell37 = new Xceed.Grid.ValueCell();
			this.cellValueFormula = new Xceed.Grid.ValueCell();
			this.cellvalueRow24column1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow24column2 = new Xceed.Grid.ValueCell();
			this.cellvalueRow24column3 = new Xceed.Grid.ValueCell();
			this.valueRow25 = new Xceed.Grid.ValueRow();
			this.valueCell44 = new Xceed.Grid.ValueCell();
			this.cellValueK = new Xceed.Grid.ValueCell();
			this.cellUnitK = new Xceed.Grid.ValueCell();
			this.cellLetterMolecularMass = new Xceed.Grid.ValueCell();
			this.cellvalueRow25column3 = new Xceed.Grid.ValueCell();
			this.valueRow2 = new Xceed.Grid.ValueRow();
			this.cellvalueRow2Fieldname = new Xceed.Grid.ValueCell();
			this.cellValueV = new Xceed.Grid.ValueCell();
			this.cellUnitV = new Xceed.Grid.ValueCell();
			this.cellvalueRow2column2 = new Xceed.Grid.ValueCell();
			this.cellvalueRow2column3 = new Xceed.Grid.ValueCell();
			((System.ComponentModel.ISupportInitialize)(this.gridControlSteam)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRow5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow25)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow2)).BeginInit();
			this.SuspendLayout();
			// 
			// gridControlSteam
			// 
			this.gridControlSteam.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridControlSteam.Columns.Add(this.column20);
			this.gridControlSteam.Columns.Add(this.column21);
			this.gridControlSteam.Columns.Add(this.column1);
			this.gridControlSteam.Columns.Add(this.column2);
			this.gridControlSteam.Columns.Add(this.column3);
			this.gridControlSteam.DataRowTemplate = this.dataRow5;
			this.gridControlSteam.DataRowTemplateStyles.Add(this.visualGridElementStyle1);
			this.gridControlSteam.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControlSteam.FixedHeaderRows.Add(this.groupByRow1);
			this.gridControlSteam.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.gridControlSteam.HeaderRows.Add(this.valueRow1);
			this.gridControlSteam.HeaderRows.Add(this.valueRow24);
			this.gridControlSteam.HeaderRows.Add(this.valueRow25);
			this.gridControlSteam.HeaderRows.Add(this.valueRow2);
			this.gridControlSteam.Location = new System.Drawing.Point(0, 0);
			this.gridControlSteam.Name = "gridControlSteam";
			this.gridControlSteam.RowSelectorPane.Visible = false;
			this.gridControlSteam.ScrollBars = Xceed.Grid.GridScrollBars.Both;
			this.gridControlSteam.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridControlSteam.ShowTreeLines = false;
			this.gridControlSteam.SingleClickEdit = true;
			this.gridControlSteam.Size = new System.Drawing.Size(626, 110);
			this.gridControlSteam.TabIndex = 80;
			this.gridControlSteam.Title = "";
			this.gridControlSteam.UIStyle = Xceed.UI.UIStyle.Standard2003;
			this.gridControlSteam.Resize += new System.EventHandler(this.gridControlLiquid_Resize);
			// 
			// column20
			// 
			this.column20.BackColor = System.Drawing.SystemColors.Window;
			this.column20.ForeColor = System.Drawing.SystemColors.WindowText;
			this.column20.ReadOnly = true;
			this.column20.SortDirection = Xceed.Grid.SortDirection.Ascending;
			this.column20.Title = "Gas name";
			this.column20.VisibleIndex = 1;
			this.column20.Width = 284;
			this.column20.Initialize("Field name", typeof(string));
			// 
			// column21
			// 
			this.column21.BackColor = System.Drawing.SystemColors.Window;
			this.column21.ForeColor = System.Drawing.SystemColors.WindowText;
			this.column21.SortDirection = Xceed.Grid.SortDirection.Ascending;
			this.column21.Title = "Formula";
			this.column21.VisibleIndex = 3;
			this.column21.Width = 90;
			this.column21.Initialize("Field value", typeof(string));
			// 
			// column1
			// 
			this.column1.BackColor = System.Drawing.SystemColors.Window;
			this.column1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.column1.VisibleIndex = 4;
			this.column1.Width = 90;
			this.column1.Initialize("column1", typeof(string));
			// 
			// column2
			// 
			this.column2.VisibleIndex = 2;
			this.column2.Width = 50;
			this.column2.Initialize("column2", typeof(string));
			// 
			// column3
			// 
			this.column3.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.column3.VisibleIndex = 0;
			this.column3.Width = 40;
			this.column3.Initialize("column3", typeof(string));
			// 
			// dataRow5
			// 
			this.dataRow5.AccessibleName = "Data row 1 in data row template";
			this.dataRow5.BackColor = System.Drawing.SystemColors.Window;
			this.dataRow5.Cells.Add(this.dataCell10);
			this.dataRow5.Cells.Add(this.dataCell11);
			this.dataRow5.Cells.Add(this.celldataRow5column1);
			this.dataRow5.Cells.Add(this.celldataRow5column2);
			this.dataRow5.Cells.Add(this.celldataRow5column3);
			this.dataRow5.ForeColor = System.Drawing.SystemColors.WindowText;
			this.dataRow5.Height = 16;
			// 
			// dataCell10
			// 
			this.dataCell10.ReadOnly = true;
			this.dataCell10.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.dataCell10.Initialize("Field name");
			// 
			// dataCell11
			// 
			this.dataCell11.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.dataCell11.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.dataCell11.Initialize("Field value");
			// 
			// celldataRow5column1
			// 
			this.celldataRow5column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.celldataRow5column1.Initialize("column1");
			// 
			// celldataRow5column2
			// 
			this.celldataRow5column2.Initialize("column2");
			// 
			// celldataRow5column3
			// 
			this.celldataRow5column3.Initialize("column3");
			// 
			// groupByRow1
			// 
			this.groupByRow1.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.groupByRow1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.groupByRow1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.groupByRow1.Height = 22;
			this.groupByRow1.NoGroupText = "Medium";
			this.groupByRow1.Tag = "groupByRow1";
			this.groupByRow1.Trimming = System.Drawing.StringTrimming.None;
			this.groupByRow1.WordWrap = false;
			// 
			// valueRow1
			// 
			this.valueRow1.AccessibleName = "Value row 2 in header";
			this.valueRow1.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow1.Cells.Add(this.cellvalueRow1Fieldname);
			this.valueRow1.Cells.Add(this.cellMediumName);
			this.valueRow1.Cells.Add(this.cellvalueRow1column1);
			this.valueRow1.Cells.Add(this.cellvalueRow1column2);
			this.valueRow1.Cells.Add(this.cellvalueRow1column3);
			this.valueRow1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow1.Height = 22;
			// 
			// cellvalueRow1Fieldname
			// 
			this.cellvalueRow1Fieldname.CanBeCurrent = false;
			this.cellvalueRow1Fieldname.ReadOnly = true;
			this.cellvalueRow1Fieldname.Value = "Designation";
			this.cellvalueRow1Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow1Fieldname.Initialize("Field name");
			// 
			// cellMediumName
			// 
			this.cellMediumName.CanBeCurrent = false;
			this.cellMediumName.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellMediumName.ReadOnly = false;
			this.cellMediumName.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellMediumName.Initialize("Field value");
			// 
			// cellvalueRow1column1
			// 
			this.cellvalueRow1column1.CanBeCurrent = false;
			this.cellvalueRow1column1.ReadOnly = false;
			this.cellvalueRow1column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow1column1.Initialize("column1");
			// 
			// cellvalueRow1column2
			// 
			this.cellvalueRow1column2.CanBeCurrent = false;
			this.cellvalueRow1column2.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellvalueRow1column2.Initialize("column2");
			// 
			// cellvalueRow1column3
			// 
			this.cellvalueRow1column3.CanBeCurrent = false;
			this.cellvalueRow1column3.Initialize("column3");
			// 
			// valueRow24
			// 
			this.valueRow24.AccessibleName = "Value row 3 in header";
			this.valueRow24.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow24.Cells.Add(this.valueCell37);
			this.valueRow24.Cells.Add(this.cellValueFormula);
			this.valueRow24.Cells.Add(this.cellvalueRow24column1);
			this.valueRow24.Cells.Add(this.cellvalueRow24column2);
			this.valueRow24.Cells.Add(this.cellvalueRow24column3);
			this.valueRow24.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow24.Height = 22;
			// 
			// valueCell37
			// 
			this.valueCell37.CanBeCurrent = false;
			this.valueCell37.ReadOnly = true;
			this.valueCell37.Value = "Formula";
			this.valueCell37.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.valueCell37.Initialize("Field name");
			// 
			// cellValueFormula
			// 
			this.cellValueFormula.CanBeCurrent = false;
			this.cellValueFormula.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellValueFormula.Initialize("Field value");
			// 
			// cellvalueRow24column1
			// 
			this.cellvalueRow24column1.CanBeCurrent = false;
			this.cellvalueRow24column1.ReadOnly = true;
			this.cellvalueRow24column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow24column1.Initialize("column1");
			// 
			// cellvalueRow24column2
			// 
			this.cellvalueRow24column2.CanBeCurrent = false;
			this.cellvalueRow24column2.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellvalueRow24column2.Initialize("column2");
			// 
			// cellvalueRow24column3
			// 
			this.cellvalueRow24column3.CanBeCurrent = false;
			this.cellvalueRow24column3.Initialize("column3");
			// 
			// valueRow25
			// 
			this.valueRow25.AccessibleName = "Value row 4 in header";
			this.valueRow25.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow25.Cells.Add(this.valueCell44);
			this.valueRow25.Cells.Add(this.cellValueK);
			this.valueRow25.Cells.Add(this.cellUnitK);
			this.valueRow25.Cells.Add(this.cellLetterMolecularMass);
			this.valueRow25.Cells.Add(this.cellvalueRow25column3);
			this.valueRow25.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow25.Height = 22;
			// 
			// valueCell44
			// 
			this.valueCell44.CanBeCurrent = false;
			this.valueCell44.ReadOnly = true;
			this.valueCell44.Value = "Isentropic exponent";
			this.valueCell44.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.valueCell44.Initialize("Field name");
			// 
			// cellValueK
			// 
			this.cellValueK.CanBeCurrent = true;
			this.cellValueK.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueK.ReadOnly = false;
			this.cellValueK.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellValueK.Initialize("Field value");
			// 
			// cellUnitK
			// 
			this.cellUnitK.CanBeCurrent = false;
			this.cellUnitK.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellUnitK.Initialize("column1");
			// 
			// cellLetterMolecularMass
			// 
			this.cellLetterMolecularMass.CanBeCurrent = false;
			this.cellLetterMolecularMass.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellLetterMolecularMass.Value = "k";
			this.cellLetterMolecularMass.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellLetterMolecularMass.Initialize("column2");
			// 
			// cellvalueRow25column3
			// 
			this.cellvalueRow25column3.CanBeCurrent = false;
			this.cellvalueRow25column3.Initialize("column3");
			// 
			// valueRow2
			// 
			this.valueRow2.Cells.Add(this.cellvalueRow2Fieldname);
			this.valueRow2.Cells.Add(this.cellValueV);
			this.valueRow2.Cells.Add(this.cellUnitV);
			this.valueRow2.Cells.Add(this.cellvalueRow2column2);
			this.valueRow2.Cells.Add(this.cellvalueRow2column3);
			this.valueRow2.Height = 22;
			this.valueRow2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			// 
			// cellvalueRow2Fieldname
			// 
			this.cellvalueRow2Fieldname.CanBeCurrent = false;
			this.cellvalueRow2Fieldname.Value = "Specific volume";
			this.cellvalueRow2Fieldname.Initialize("Field name");
			// 
			// cellValueV
			// 
			this.cellValueV.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueV.Initialize("Field value");
			// 
			// cellUnitV
			// 
			this.cellUnitV.Initialize("column1");
			// 
			// cellvalueRow2column2
			// 
			this.cellvalueRow2column2.CanBeCurrent = false;
			this.cellvalueRow2column2.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellvalueRow2column2.Value = "v";
			this.cellvalueRow2column2.Initialize("column2");
			// 
			// cellvalueRow2column3
			// 
			this.cellvalueRow2column3.CanBeCurrent = false;
			this.cellvalueRow2column3.Initialize("column3");
			// 
			// UserControlSizingMediumSteam
			// 
			this.Controls.Add(this.gridControlSteam);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Name = "UserControlSizingMediumSteam";
			this.Size = new System.Drawing.Size(626, 110);
			((System.ComponentModel.ISupportInitialize)(this.gridControlSteam)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRow5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow25)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow2)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Created in the field initializer, so it already exists when PopulateForm registers cells
		/// on it.
		/// </summary>
		private Pelvirel.Valvestar.UI.Components.XceedGridUnitController unitController1 = new Pelvirel.Valvestar.UI.Components.XceedGridUnitController();

		private Pelvirel.Valvestar.UI.Components.CommentsController commentsController1 = new CommentsController();

		#region Campos - Designer

		private Xceed.Grid.Column column20;
		private Xceed.Grid.Column column21;
		private Xceed.Grid.Column column1;
		private Xceed.Grid.Column column2;
		private Xceed.Grid.DataRow dataRow5;
		private Xceed.Grid.DataCell dataCell10;
		private Xceed.Grid.DataCell dataCell11;
		private Xceed.Grid.DataCell celldataRow5column1;
		private Xceed.Grid.DataCell celldataRow5column2;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle1;
		private Xceed.Grid.ValueRow valueRow1;
		private Xceed.Grid.ValueCell cellvalueRow1Fieldname;
		private Xceed.Grid.ValueCell cellMediumName;
		private Xceed.Grid.ValueCell cellvalueRow1column1;
		private Xceed.Grid.ValueCell cellvalueRow1column2;
		private Xceed.Grid.ValueRow valueRow24;
		private Xceed.Grid.ValueCell valueCell37;
		private Xceed.Grid.ValueCell cellValueFormula;
		private Xceed.Grid.ValueCell cellvalueRow24column1;
		private Xceed.Grid.ValueCell cellvalueRow24column2;
		private Xceed.Grid.ValueRow valueRow25;
		private Xceed.Grid.ValueCell valueCell44;
		private Xceed.Grid.ValueCell cellValueK;
		private Xceed.Grid.ValueCell cellUnitK;
		private Xceed.Grid.ValueCell cellLetterMolecularMass;
		private Xceed.Grid.GridControl gridControlSteam;
		private Xceed.Grid.Column column3;
		private Xceed.Grid.DataCell celldataRow5column3;
		private Xceed.Grid.ValueCell cellvalueRow1column3;
		private Xceed.Grid.ValueCell cellvalueRow24column3;
		private Xceed.Grid.ValueCell cellvalueRow25column3;
		private Xceed.Grid.ValueRow valueRow2;
		private Xceed.Grid.ValueCell cellvalueRow2Fieldname;
		private Xceed.Grid.ValueCell cellValueV;
		private Xceed.Grid.ValueCell cellUnitV;
		private Xceed.Grid.ValueCell cellvalueRow2column2;
		private Xceed.Grid.ValueCell cellvalueRow2column3;
		private Xceed.Grid.GroupByRow groupByRow1;
		private System.ComponentModel.Container components;

		#endregion

	}
}
