/*
 * Shows a modal dialog where the user picks the language, the output target and two export options
 * for a product datasheet report on one sizing and valve. On load, populateForm fills the language
 * and output combos and the check boxes. On OK, buttonOK_Click turns those choices and the text
 * cells into report parameters, then passes them to ProductDatasheetReportController for
 * initializing and previewing. It reports progress to the main window through the background
 * worker's handlers. The sizing and valve come from the current project selection, or from
 * ShowDialog(valveRow), which builds temporary ones for the valve finder.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.ComponentModel;

using Xceed.Grid;
using Xceed.Grid.Editors;
using Xceed.SmartUI;
using Xceed.UI;

using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Controllers;
using Pelvirel.Valvestar.Core.DAL.Valves;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Sizings.AD2000A2;
using Pelvirel.Valvestar.Core.Valves;

namespace Pelvirel.Valvestar.UI
{
	/// <summary>
	/// Options dialog for the product datasheet report. Its state is three fields: the sizing, the
	/// valve and the valve-finder flag. The constructor sets them, ShowDialog(valveRow) may replace
	/// them, and buttonOK_Click reads them.
	/// </summary>
	public class FormProductDatasheetReportOptions : Form
	{
		#region Fields

		/// <summary>
		/// Profile captured at construction and used only by ShowDialog(valveRow) when it creates
		/// the temporary sizing.
		/// </summary>
		private Profile _profile;
        /// <summary>
        /// Sizing the report is built for. When it is null, OK builds no report.
        /// </summary>
        private Sizing _currentSizing;
        /// <summary>
        /// Valve passed into the report parameters. It may be null when the selected item is not a
        /// Valve.
        /// </summary>
        private Valve _currentValve;
        private IContainer components;
		private Panel panel4;
		private Panel panel3;
		private Panel panel72;
		private Panel panel2;
		private Button buttonCancel;
		private Button buttonOK;
		private GridControl gridControlGeneral;
		private DataRow dataRowTemplate1;
		private GroupByRow groupByRow1;
		private Column column1;
		private Column column2;
		private DataCell celldataRowTemplate1column1;
		private DataCell celldataRowTemplate1column2;
		private ValueRow valueRow1;
		private ValueCell cellvalueRow1column1;
		/// <summary>
		/// Holds the language combo that populateForm creates at load. Its item order must match
		/// Utils.GetLanguages() for buttonOK_Click to find the LCID.
		/// </summary>
		private ValueCell cellLanguage;
		private ValueRow valueRow4;
		private ValueCell cellvalueRow4column1;
		/// <summary>
		/// Output target combo, filled from the ReportOutputTypes enum.
		/// </summary>
		private ValueCell cellOutput;
        /// <summary>
        /// Used only to route progress values to the main window's progress bar through its
        /// ProgressChanged and RunWorkerCompleted handlers.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorkerReport;
        private DataCell dataCell1;
        private DataCell dataCell2;
        private ValueCell valueCell1;
        private ValueCell cellOrderNo;
        private ValueCell valueCell3;
        private ValueCell cellSerialNo;
        private ValueCell valueCell5;
        private ValueCell cellCustomizedNo;
        private ValueCell valueCell7;
        private ValueCell cellCustomerNo;
        private ValueCell valueCell9;
        private ValueCell cellOrderCode;
        private Panel panel6;
        private ValueCell cellvalueRow11column1;
        private ValueCell cellRemark;
        private ValueRow valueRow12;
        private ValueCell cellvalueRow12column1;
        private ValueCell cellCheckMinimizeExport;
        /// <summary>
        /// Becomes the report's ShowAllFocuses value. It is true only when the dialog was opened
        /// through ShowDialog(valveRow).
        /// </summary>
        private bool requestFromValveFinder;
        private ValueRow valueRow2;
        private ValueCell cellvalueRow2column1;
        private ValueCell cellCheckSectionalDrawing;

        #endregion Fields

		#region Constructors

		/// <summary>
		/// InitializeComponent runs first so that the controls exist. The snapshot fields are then
		/// set, so OK works with the state from the time the form was constructed.
		/// </summary>
		public FormProductDatasheetReportOptions()
		{
			InitializeComponent();

		    // Snapshot taken at construction. _currentValve is null when the selected project item
		    // is not a Valve.
		    _profile = Profile.CurrentProfile;
            _currentSizing = Sizing.CurrentSizing;
            _currentValve = ProjectController.Instance.SelectedItem as Valve;
            requestFromValveFinder = false;
		}

		#endregion Constructors

		#region Methods

		// Private Methods

		private void backgroundWorkerReport_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The main window is looked up by form name. Progress is skipped when it is not open
            // or has been disposed.
            FormMain mainForm = Application.OpenForms["FormMain"] as FormMain;
            if (mainForm != null && !mainForm.IsDisposed)
            {
                // The percentage goes straight to the main window's bar. For example, 50 shows a
                // half-filled bar.
                mainForm.updateProgressPanel.Value = e.ProgressPercentage;
            }
            // close Progress Box in case of progress 100 %
            if (e.ProgressPercentage == 100)
            {
                // Reaching 100 percent clears the status panel and resets the bar to 0, the same
                // as when the worker completes. The completion handler ignores its event args, so
                // passing null is fine.
                backgroundWorkerReport_RunWorkerCompleted(sender, null);
            }
        }

	    /// <summary>
	    /// It never reads e, which is why ProgressChanged can call it with null. It resets the main
	    /// window's status text and progress bar.
	    /// </summary>
	    private void backgroundWorkerReport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            FormMain mainForm = Application.OpenForms["FormMain"] as FormMain;
            if (mainForm != null && !mainForm.IsDisposed)
            {
                mainForm.statusPanel.Text = "";
                mainForm.updateProgressPanel.Value = 0;
            }
        }

		/// <summary>
		/// buttonCancel has DialogResult.Cancel, so the modal dialog closes after this handler even
		/// without the explicit Close.
		/// </summary>
		private void buttonCancel_Click(object sender, EventArgs e)
		{
			// CancelAsync is allowed because WorkerSupportsCancellation is set to true in
			// InitializeComponent.
			if (this.backgroundWorkerReport.IsBusy)
            {
                this.backgroundWorkerReport.CancelAsync();
            }

			this.Close();
            // to refresh ItemInfoBox
            ProjectController.Instance.SelectedItem = ProjectController.Instance.SelectedItem;
		}

		/// <summary>
		/// Steps in order: block repeat clicks, read the choices, publish the sizing, initialize
		/// the controller, report 50 percent, preview, report 100 percent, refresh the selection.
		/// The controller must be initialized before PreviewReport runs.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
            // disable the button to prevent multiple clicks
            this.buttonOK.Click -= this.buttonOK_Click;
            // buttonOK has DialogResult.OK, so the modal dialog closes once this handler returns,
            // even when no sizing is set.
            this.buttonOK.Enabled = false;

            // With no sizing, no report is built and no progress is shown.
            if (_currentSizing != null)
            {
                // read report option choices
                ReportOutputTypes selectedOutputType = Utils.GetSelectedEnumItemFromCellCombo<ReportOutputTypes>(cellOutput);
                Array langIds = Utils.GetLanguages();
                // The combo was filled in the same order as Utils.GetLanguages(), so its selected
                // index is also the index into langIds. Any change to the filling order in
                // populateForm must be matched here.
                int selectedLanguageIndex = ((GridComboBox)cellLanguage.CellEditor).SelectedIndex;
                // A negative index means no language was selected and falls back to the first
                // entry. For example, SelectedIndex -1 gives langIds[0], and SelectedIndex 2 gives
                // langIds[2].
                int selectedLCID = Convert.ToInt32(langIds.GetValue(selectedLanguageIndex < 0 ? 0 : selectedLanguageIndex));

                // set current sizing for the report
                Sizing.CurrentSizing = _currentSizing;
                // A blank cell becomes an empty string, so none of the text parameters are null.
                ProductDatasheetReportController.Initialize(new ProductDatasheetReportParameters(selectedLCID, selectedOutputType,
                    _currentSizing.ParentProject,
                    _currentValve, 
                    Utils.IsCellChecked(cellCheckMinimizeExport),
                    Utils.IsCellChecked(cellCheckSectionalDrawing)
                    )
                    {
                        OrderNo = cellOrderNo.Value == null ? "" : cellOrderNo.Value.ToString(),
                        SerialNo = cellSerialNo.Value == null ? "" : cellSerialNo.Value.ToString(),
                        CustomizedNo = cellCustomizedNo.Value == null ? "" : cellCustomizedNo.Value.ToString(),
                        CustomerNo = cellCustomerNo.Value == null ? "" : cellCustomerNo.Value.ToString(),
                        PELVIRELOrderCode = cellOrderCode.Value == null ? "" : cellOrderCode.Value.ToString(),
                        Remark = cellRemark.Value == null ? "" : cellRemark.Value.ToString(),
                        ShowAllFocuses = requestFromValveFinder
                    }
                );

                // Sends 50 percent to backgroundWorkerReport_ProgressChanged, which sets the main
                // window's progress bar to half.
                backgroundWorkerReport.ReportProgress(50);
                // DoEvents gives the progress bar a chance to repaint before PreviewReport holds
                // the UI thread. It runs only when this thread has a message loop.
                if (Application.MessageLoop)
                {
                    // WinForms app
                    Application.DoEvents();
                }
            	// The preview runs on the UI thread, so the dialog does not respond until it
            	// returns.
            	ProductDatasheetReportController.PreviewReport();
                // At 100 percent the progress handler also calls the completion handler, which
                // clears the status text and resets the bar.
                backgroundWorkerReport.ReportProgress(100);

                // to refresh ItemInfoBox
                ProjectController.Instance.SelectedItem = ProjectController.Instance.SelectedItem;
            }
		}

		/// <summary>
		/// The combos must be filled here, before the user can click OK, because buttonOK_Click
		/// casts cellLanguage.CellEditor to GridComboBox.
		/// </summary>
		private void FormReportOptions_Load(object sender, EventArgs e)
		{
            populateForm();
		}

		/// <summary>
		/// Also called directly by populateForm with a null EventArgs, so it must not read e.
		/// </summary>
		private void gridControlData_Resize(object sender, EventArgs e)
		{
            Utils.ResizeGridColumns(sender as GridControl, 1, false);
		}

		// Protected Methods

		protected override void Dispose(bool disposing)
		{
			// Releases the designer container when it exists, then lets Form dispose the child
			// controls.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

	    // Public Methods

	    public void ShowDialog(ValveDataSet.ValveRow valveRow)
	    {
	        // this is a test report, so creation is done in here...
	        _currentSizing = Sizing.Create(typeof(AD2000A2Sizing), MediumType.Gas, _profile, UnitsByStandard.AD2000A2);
            // The valve is created from the new sizing, so the sizing has to be created first.
            _currentValve = Valve.Create(valveRow, _currentSizing);

	        // Only this path sets ShowAllFocuses to true in the report parameters.
	        requestFromValveFinder = true;
            // This blocks until the dialog closes, so the temporary sizing and valve are in use
            // for the whole dialog.
            base.ShowDialog();

            // Clears the temporary sizing and valve so that this form keeps no reference to them
            // after the dialog.
            _currentValve = null;
	        // Gives the valve-finder path no effect on later use of the form. After this, OK on
	        // the same instance builds no report because the sizing is null.
	        _currentSizing = null;
	    }

	    // Private Methods

		private void InitializeComponent()
		{
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel72 = new System.Windows.Forms.Panel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gridControlGeneral = new Xceed.Grid.GridControl();
            this.column1 = new Xceed.Grid.Column();
            this.column2 = new Xceed.Grid.Column();
            this.dataRowTemplate1 = new Xceed.Grid.DataRow();
            this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column2 = new Xceed.Grid.DataCell();
            this.groupByRow1 = new Xceed.Grid.GroupByRow();
            this.valueRow1 = new Xceed.Grid.ValueRow();
            this.cellvalueRow1column1 = new Xceed.Grid.ValueCell();
            this.cellLanguage = new Xceed.Grid.ValueCell();
            this.valueRow4 = new Xceed.Grid.ValueRow();
            this.cellvalueRow4column1 = new Xceed.Grid.ValueCell();
            this.cellOutput = new Xceed.Grid.ValueCell();
            this.valueRow12 = new Xceed.Grid.ValueRow();
            this.cellvalueRow12column1 = new Xceed.Grid.ValueCell();
            this.cellCheckMinimizeExport = new Xceed.Grid.ValueCell();
            this.panel6 = new System.Windows.Forms.Panel();
            this.dataCell1 = new Xceed.Grid.DataCell();
            this.dataCell2 = new Xceed.Grid.DataCell();
            this.valueCell1 = new Xceed.Grid.ValueCell();
            this.cellOrderNo = new Xceed.Grid.ValueCell();
            this.valueCell3 = new Xceed.Grid.ValueCell();
            this.cellSerialNo = new Xceed.Grid.ValueCell();
            this.valueCell5 = new Xceed.Grid.ValueCell();
            this.cellCustomizedNo = new Xceed.Grid.ValueCell();
            this.valueCell7 = new Xceed.Grid.ValueCell();
            this.cellCustomerNo = new Xceed.Grid.ValueCell();
            this.valueCell9 = new Xceed.Grid.ValueCell();
            this.cellOrderCode = new Xceed.Grid.ValueCell();
            this.cellvalueRow11column1 = new Xceed.Grid.ValueCell();
            this.cellRemark = new Xceed.Grid.ValueCell();
            this.backgroundWorkerReport = new System.ComponentModel.BackgroundWorker();
            this.valueRow2 = new Xceed.Grid.ValueRow();
            this.cellvalueRow2column1 = new Xceed.Grid.ValueCell();
            this.cellCheckSectionalDrawing = new Xceed.Grid.ValueCell();
            this.panel72.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow2)).BeginInit();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(11, 170);
            this.panel4.TabIndex = 40;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(701, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(11, 170);
            this.panel3.TabIndex = 39;
            // 
            // panel72
            // 
            this.panel72.Controls.Add(this.buttonCancel);
            this.panel72.Controls.Add(this.buttonOK);
            this.panel72.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel72.Location = new System.Drawing.Point(11, 126);
            this.panel72.Name = "panel72";
            this.panel72.Size = new System.Drawing.Size(690, 44);
            this.panel72.TabIndex = 72;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonCancel.Location = new System.Drawing.Point(611, 11);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(77, 22);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonOK.Location = new System.Drawing.Point(523, 11);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(77, 22);
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.gridControlGeneral);
            this.panel2.Controls.Add(this.panel6);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(11, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(690, 126);
            this.panel2.TabIndex = 73;
            // 
            // gridControlGeneral
            // 
            this.gridControlGeneral.Columns.Add(this.column1);
            this.gridControlGeneral.Columns.Add(this.column2);
            this.gridControlGeneral.DataRowTemplate = this.dataRowTemplate1;
            this.gridControlGeneral.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridControlGeneral.FixedHeaderRows.Add(this.groupByRow1);
            this.gridControlGeneral.HeaderRows.Add(this.valueRow1);
            this.gridControlGeneral.HeaderRows.Add(this.valueRow4);
            this.gridControlGeneral.HeaderRows.Add(this.valueRow12);
            this.gridControlGeneral.HeaderRows.Add(this.valueRow2);
            this.gridControlGeneral.Location = new System.Drawing.Point(0, 11);
            this.gridControlGeneral.Name = "gridControlGeneral";
            this.gridControlGeneral.RowSelectorPane.Visible = false;
            this.gridControlGeneral.ScrollBars = Xceed.Grid.GridScrollBars.ForcedVertical;
            this.gridControlGeneral.SingleClickEdit = true;
            this.gridControlGeneral.Size = new System.Drawing.Size(690, 114);
            this.gridControlGeneral.TabIndex = 0;
            this.gridControlGeneral.Resize += new System.EventHandler(this.gridControlData_Resize);
            // 
            // column1
            // 
            this.column1.VisibleIndex = 0;
            this.column1.Width = 250;
            this.column1.Initialize("column1", typeof(string));
            // 
            // column2
            // 
            this.column2.VisibleIndex = 1;
            this.column2.Width = 313;
            this.column2.Initialize("column2", typeof(string));
            // 
            // dataRowTemplate1
            // 
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column2);
            this.dataRowTemplate1.Height = 22;
            this.dataRowTemplate1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            // 
            // celldataRowTemplate1column1
            // 
            this.celldataRowTemplate1column1.Initialize("column1");
            // 
            // celldataRowTemplate1column2
            // 
            this.celldataRowTemplate1column2.Initialize("column2");
            // 
            // groupByRow1
            // 
            this.groupByRow1.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.groupByRow1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupByRow1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupByRow1.Height = 22;
            this.groupByRow1.NoGroupText = "Settings";
            this.groupByRow1.Tag = "groupByRow1";
            // 
            // valueRow1
            // 
            this.valueRow1.Cells.Add(this.cellvalueRow1column1);
            this.valueRow1.Cells.Add(this.cellLanguage);
            this.valueRow1.Height = 22;
            this.valueRow1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            // 
            // cellvalueRow1column1
            // 
            this.cellvalueRow1column1.CanBeCurrent = false;
            this.cellvalueRow1column1.Tag = "cellvalueRow1column1";
            this.cellvalueRow1column1.Value = "Language";
            this.cellvalueRow1column1.Initialize("column1");
            // 
            // cellLanguage
            // 
            this.cellLanguage.Initialize("column2");
            // 
            // valueRow4
            // 
            this.valueRow4.Cells.Add(this.cellvalueRow4column1);
            this.valueRow4.Cells.Add(this.cellOutput);
            this.valueRow4.Height = 22;
            this.valueRow4.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            // 
            // cellvalueRow4column1
            // 
            this.cellvalueRow4column1.CanBeCurrent = false;
            this.cellvalueRow4column1.Tag = "cellvalueRow4column1";
            this.cellvalueRow4column1.Value = "Output to";
            this.cellvalueRow4column1.Initialize("column1");
            // 
            // cellOutput
            // 
            this.cellOutput.Initialize("column2");
            // 
            // valueRow12
            // 
            this.valueRow12.Cells.Add(this.cellvalueRow12column1);
            this.valueRow12.Cells.Add(this.cellCheckMinimizeExport);
            this.valueRow12.Height = 22;
            // 
            // cellvalueRow12column1
            // 
            this.cellvalueRow12column1.CanBeCurrent = false;
            this.cellvalueRow12column1.Value = "Minimize size of files to be exported";
            this.cellvalueRow12column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellvalueRow12column1.Initialize("column1");
            // 
            // cellCheckMinimizeExport
            // 
            this.cellCheckMinimizeExport.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellCheckMinimizeExport.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellCheckMinimizeExport.Initialize("column2");
            // 
            // panel6
            // 
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(690, 11);
            this.panel6.TabIndex = 40;
            // 
            // valueCell1
            // 
            this.valueCell1.CanBeCurrent = false;
            this.valueCell1.Tag = "valueCell1";
            this.valueCell1.Value = "Order No";
            // 
            // cellOrderNo
            // 
            this.cellOrderNo.Tag = "";
            // 
            // valueCell3
            // 
            this.valueCell3.CanBeCurrent = false;
            this.valueCell3.Tag = "valueCell3";
            this.valueCell3.Value = "Serial No";
            // 
            // cellSerialNo
            // 
            this.cellSerialNo.Tag = "";
            // 
            // valueCell5
            // 
            this.valueCell5.CanBeCurrent = false;
            this.valueCell5.Tag = "valueCell5";
            this.valueCell5.Value = "Customized No";
            // 
            // cellCustomizedNo
            // 
            this.cellCustomizedNo.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellCustomizedNo.Tag = "";
            // 
            // valueCell7
            // 
            this.valueCell7.CanBeCurrent = false;
            this.valueCell7.Tag = "valueCell7";
            this.valueCell7.Value = "Customer No";
            // 
            // cellvalueRow11column1
            // 
            this.cellvalueRow11column1.Tag = "cellvalueRow11column1";
            this.cellvalueRow11column1.Value = "Remark";
            // 
            // backgroundWorkerReport
            // 
            this.backgroundWorkerReport.WorkerReportsProgress = true;
            this.backgroundWorkerReport.WorkerSupportsCancellation = true;
            this.backgroundWorkerReport.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerReport_RunWorkerCompleted);
            this.backgroundWorkerReport.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerReport_ProgressChanged);
            // 
            // valueRow2
            // 
            this.valueRow2.Cells.Add(this.cellvalueRow2column1);
            this.valueRow2.Cells.Add(this.cellCheckSectionalDrawing);
            this.valueRow2.Height = 22;
            // 
            // cellvalueRow2column1
            // 
            this.cellvalueRow2column1.Value = "Use sectional drawing";
            this.cellvalueRow2column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellvalueRow2column1.Initialize("column1");
            // 
            // cellCheckSectionalDrawing
            // 
            this.cellCheckSectionalDrawing.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellCheckSectionalDrawing.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellCheckSectionalDrawing.Initialize("column2");
            // 
            // FormProductDatasheetReportOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(712, 170);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel72);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "FormProductDatasheetReportOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Product datasheet report options";
            this.Load += new System.EventHandler(this.FormReportOptions_Load);
            this.panel72.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow2)).EndInit();
            this.ResumeLayout(false);

		}

        /// <summary>
        /// Fills in comboboxes on grid.
        /// </summary>
        private void populateForm()
        {
            // set form caption
            this.Text = Core.Utils.GetResourceString("FormProductDatasheetReportOptions");

            // set labels
            cellvalueRow1column1.Value = Core.Utils.GetResourceString("FormOnePageReportOptions.cellvalueRow1column1");
            // The labels reuse the one-page report option resource keys.
            cellvalueRow4column1.Value = Core.Utils.GetResourceString("FormOnePageReportOptions.cellvalueRow4column1");
            cellvalueRow12column1.Value = Core.Utils.GetResourceString("FormOnePageReportOptions.MinimizeExport");
            cellvalueRow2column1.Value = Core.Utils.GetResourceString("FormOnePageReportOptions.UseSectionalDrawing");
            groupByRow1.NoGroupText = Core.Utils.GetResourceString("FormOnePageReportOptions.groupByRow1");
            buttonCancel.Text = Core.Utils.GetResourceString("ButtonCancel");
            buttonOK.Text = Core.Utils.GetResourceString("ButtonOk");

            // Each load builds a new combo, which replaces any editor and viewer already on the
            // cell.
            GridComboBox languageCombo = new GridComboBox();

            // The same combo instance serves as both editor and viewer, so the displayed text
            // matches the edited item.
            cellLanguage.CellEditor = languageCombo;
            cellLanguage.CellViewer = languageCombo;

            // load available language items for report (without 'Neutral' language) 
            Array langs = Utils.GetLanguages();
            // Items are added in the order the array returns them. That order gives the index
            // mapping that buttonOK_Click relies on.
            foreach (Object item in langs)
            {
                // The array elements are boxed values, so they are converted to get the numeric
                // LCID.
                int lcid = Convert.ToInt32(item);
                // Only the display name uses the corrected LCID. The original lcid is still what
                // gets matched against the current culture and what buttonOK_Click passes to the
                // report.
                int correctedLcid = lcid;
                // corrected LCID workaround for compatibility mode of Win7-8
                if (lcid == (int)Language.Portuguese) // 'pt-PT' (Portugal) causes problems, so the LCID is changed from '2070' to '1046' ('pt-BR' Brazil)
                // see article: https://msdn.microsoft.com/en-us/library/ms533052%28v=vs.85%29.aspx
                {
                    // Changes only the name shown in the list. The item keeps its position, so OK
                    // still maps it back to the Portuguese LCID.
                    correctedLcid = 1046;
                }
                // The items are display names only. The LCID is recovered later from the item's
                // index.
                int index = languageCombo.Items.Add((new CultureInfo(correctedLcid)).DisplayName);
                // When no language matches the current culture, nothing is preselected, and OK
                // falls back to the first language.
                if (lcid == CultureInfo.CurrentCulture.LCID)
                {
                    // preselect current language of program
                    // must set both, selected index and cell value to get default selection working
                    languageCombo.SelectedIndex = index;
                    // Uses the item string as the cell value, so the cell shows the same text as
                    // the selected combo entry.
                    cellLanguage.Value = languageCombo.Items[index];
                }
            }

            // load available output items for report 
            Utils.SetupGridCellCombo(this.cellOutput, typeof(ReportOutputTypes));

            // select first item in output list, which is mostly 'printer'
            Utils.SelectComboboxItemById(this.cellOutput, 0); // Output to printer = 0

            // Both export options start unchecked.
            Utils.SetupCheckBoxCell(cellCheckMinimizeExport, false);
            // Both check boxes are read in buttonOK_Click through Utils.IsCellChecked.
            Utils.SetupCheckBoxCell(cellCheckSectionalDrawing, false);

            // Sizes the columns once at load, because the Resize event may not fire before the
            // grid is first shown.
            gridControlData_Resize(gridControlGeneral, null);
            // Gives the grid keyboard focus so the first editable cell can be used right away.
            gridControlGeneral.Focus();
        }
		#endregion Methods
	}
}
