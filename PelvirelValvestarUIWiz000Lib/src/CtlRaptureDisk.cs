/*
 * A wizard control that shows one grid row where the user ticks whether a rapture disk is
 * installed and, when it is, edits its Kc correction factor. PopulateData binds the control to a
 * Wiz000WizardData and reads Kc from the sizing's service condition, which may be either the ASME
 * VIII or the API 520 variant. It then wires the check cell to raptureCheck_Changed. Ticking or
 * clearing that cell installs or uninstalls the disk on the service condition and locks or unlocks
 * the value cell. UnBindData detaches the handler that PopulateData attached, so the two are
 * called as a pair.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Xceed.Grid;
using Xceed.UI;
using Pelvirel.Valvestar.UI.Components;
using Pelvirel.Valvestar.Rules;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Sizings.ASMEVIII;
using Pelvirel.Valvestar.Core.Sizings.API520;
using Pelvirel.Valvestar.Core.DAL.Designations;
using Pelvirel.Valvestar.UI.Wizard;
using Pelvirel.Valvestar.UI.Wiz000Lib;

namespace Pelvirel.Valvestar.UI.Wiz000Lib {
	
	/// <summary>
	/// CtlRaptureDisk.
	/// </summary>
	public class CtlRaptureDisk : CtlWithProcessWizardData {
		
		/// <summary>
		/// Set only by PopulateData; until then RaptureInstalled reads false and ignores writes.
		/// </summary>
		private Wiz000WizardData _wizardData;

		private System.ComponentModel.IContainer components = null;
		private Label labelInstallations;
		private GridControl gridInstallations;
		private DataRow rowDataTemplate;
		private ColumnManagerRow rowColumnManager;
		private ValueRow rowLine01;
		private Column columnPrompt;
		private DataCell cellrowDataTemplatecolumn1;
		private ColumnManagerCell cellrowColumnManagercolumn1;
		private ValueCell cellrowLine01_Prompt;
		private Column columnCheck;
		private Column columnValue;
		private DataCell cellrowDataTemplatecolumn2;
		private DataCell cellrowDataTemplatecolumn3;
		private ColumnManagerCell cellrowColumnManagercolumn2;
		private ColumnManagerCell cellrowColumnManagercolumn3;
		private ValueCell cellrowLine01_Check;
		private ValueCell cellrowLine01_Value;

		public CtlRaptureDisk() {
			Utils.RegisterXceedComponents();
			InitializeComponent();
		}

		private void gridInstallations_Resize(object sender, EventArgs e) {
			// Keeps the column widths in step with the grid's size by passing the prompt column's
			// visible index to Utils.ResizeGridColumns.
			Utils.ResizeGridColumns(gridInstallations, this.columnPrompt.VisibleIndex);
		}

		private void gridInstallations_ClientSizeChanged(object sender, EventArgs e) {
			// Client-size changes follow the same path as Resize.
			gridInstallations_Resize(this, EventArgs.Empty);
		}

		/// <summary>
		/// Only the ASME VIII and API 520 service conditions carry this flag; any other kind reads
		/// as false and silently drops writes.
		/// </summary>
		private bool RaptureInstalled {
			get {
				bool result = false;
				if (_wizardData != null) {
					if (_wizardData.Sizing.ServiceCondition is ServiceConditionASMEVIII) {
						result = ((ServiceConditionASMEVIII)_wizardData.Sizing.ServiceCondition).RaptureDiskInstalled;
					}
					else if (_wizardData.Sizing.ServiceCondition is ServiceConditionAPI520) {
						result = ((ServiceConditionAPI520)_wizardData.Sizing.ServiceCondition).RaptureDiskInstalled;
					}
				}
				return result;
			}
			// The state is changed through the Install and Uninstall methods, not by assigning the
			// flag directly.
			set {
				if (_wizardData != null) {
					if (_wizardData.Sizing.ServiceCondition is ServiceConditionASMEVIII) {
						ServiceConditionASMEVIII serviceCondition = (ServiceConditionASMEVIII)_wizardData.Sizing.ServiceCondition;
						if (value) {
							serviceCondition.InstallRaptureDisk();
						}
						else {
							serviceCondition.UninstallRaptureDisk();
						}
					}
					else if (_wizardData.Sizing.ServiceCondition is ServiceConditionAPI520) {
						ServiceConditionAPI520 serviceCondition = (ServiceConditionAPI520)_wizardData.Sizing.ServiceCondition;
						if (value) {
							serviceCondition.InstallRaptureDisk();
						}
						else {
							serviceCondition.UninstallRaptureDisk();
						}
					}
				}
			}
		}
		
		public override void PopulateData(IWizardData wizardData) {
			if (wizardData != null && wizardData is Wiz000WizardData) {
				
				cellrowLine01_Prompt.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.ServiceConditionPage.labelRaptureDisk");
				_wizardData = (Wiz000WizardData)wizardData;
				// Stays null when the service condition is neither known kind, and that null is
				// then handed to the unit controller.
				ItemWithoutUnit kc = null;
				if (_wizardData.Sizing.ServiceCondition is ServiceConditionASMEVIII) {
					kc = ((ServiceConditionASMEVIII)_wizardData.Sizing.ServiceCondition).Kc;
				}
				else if (_wizardData.Sizing.ServiceCondition is ServiceConditionAPI520) {
					kc = ((ServiceConditionAPI520)_wizardData.Sizing.ServiceCondition).Kc;
				}
				
				// Applied after the resource string has been set, so the designation text works on
				// the localized prompt cell.
				Utils.GetSymbolDesignationText(DesignationNumbers.KC, null, cellrowLine01_Prompt, null, _wizardData.Sizing);
				
				Utils.SetupCheckBoxCell(cellrowLine01_Check, this.RaptureInstalled, new EventHandler(raptureCheck_Changed));
				new XceedGridUnitController().Register(cellrowLine01_Value, null, kc, new KcRule());
				// One manual call makes the value cell's read-only state match the initial
				// checkbox. It also writes that state back through RaptureInstalled, so Install or
				// Uninstall runs even before the user clicks.
				raptureCheck_Changed(this, EventArgs.Empty);
				
				Utils.SetActualGridHeight(this.gridInstallations);
			}
		}
		
		public override void UnBindData() {
			// A new delegate to the same method on the same instance compares equal, so this
			// releases the handler attached in PopulateData.
			Utils.ReleaseCellEditViewCheckBox(cellrowLine01_Check, new EventHandler(raptureCheck_Changed));
		}
		
		private void raptureCheck_Changed(object sender, EventArgs e) {
			// For example, ticking the box gives true, which calls InstallRaptureDisk, and the
			// getter then reports the stored result.
			RaptureInstalled = Utils.IsCellChecked(cellrowLine01_Check);
			if (RaptureInstalled) {
				cellrowLine01_Value.ReadOnly = false;
				cellrowLine01_Value.CanBeCurrent = true;
			}
			else {
				// While unticked, the Kc cell can neither be edited nor receive focus.
				cellrowLine01_Value.ReadOnly = true;
				cellrowLine01_Value.CanBeCurrent = false;
			}
		}
		
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The data-template and column-header rows have height 0, so only the footer row rowLine01
		/// is visible.
		/// </summary>
		private void InitializeComponent() {
			this.labelInstallations = new System.Windows.Forms.Label();
			this.gridInstallations = new Xceed.Grid.GridControl();
			this.columnPrompt = new Xceed.Grid.Column();
			this.columnCheck = new Xceed.Grid.Column();
			this.columnValue = new Xceed.Grid.Column();
			this.rowDataTemplate = new Xceed.Grid.DataRow();
			this.cellrowDataTemplatecolumn1 = new Xceed.Grid.DataCell();
			this.cellrowDataTemplatecolumn2 = new Xceed.Grid.DataCell();
			this.cellrowDataTemplatecolumn3 = new Xceed.Grid.DataCell();
			this.rowColumnManager = new Xceed.Grid.ColumnManagerRow();
			this.cellrowColumnManagercolumn1 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowColumnManagercolumn2 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowColumnManagercolumn3 = new Xceed.Grid.ColumnManagerCell();
			this.rowLine01 = new Xceed.Grid.ValueRow();
			this.cellrowLine01_Prompt = new Xceed.Grid.ValueCell();
			this.cellrowLine01_Check = new Xceed.Grid.ValueCell();
			this.cellrowLine01_Value = new Xceed.Grid.ValueCell();
			((System.ComponentModel.ISupportInitialize)(this.gridInstallations)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowDataTemplate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowColumnManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowLine01)).BeginInit();
			this.SuspendLayout();
			// 
			// labelInstallations
			// 
			this.labelInstallations.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelInstallations.Location = new System.Drawing.Point(0, 0);
			this.labelInstallations.Margin = new System.Windows.Forms.Padding(0);
			this.labelInstallations.Name = "labelInstallations";
			this.labelInstallations.Padding = new System.Windows.Forms.Padding(11, 0, 0, 2);
			this.labelInstallations.Size = new System.Drawing.Size(711, 24);
			this.labelInstallations.TabIndex = 0;
			this.labelInstallations.Text = "Installations";
			this.labelInstallations.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// gridInstallations
			// 
			this.gridInstallations.BackColor = System.Drawing.SystemColors.Control;
			this.gridInstallations.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.gridInstallations.Columns.Add(this.columnPrompt);
			this.gridInstallations.Columns.Add(this.columnCheck);
			this.gridInstallations.Columns.Add(this.columnValue);
			this.gridInstallations.DataRowTemplate = this.rowDataTemplate;
			this.gridInstallations.Dock = System.Windows.Forms.DockStyle.Top;
			this.gridInstallations.FixedHeaderRows.Add(this.rowColumnManager);
			this.gridInstallations.FooterRows.Add(this.rowLine01);
			this.gridInstallations.Location = new System.Drawing.Point(0, 24);
			this.gridInstallations.Margin = new System.Windows.Forms.Padding(0);
			this.gridInstallations.Name = "gridInstallations";
			this.gridInstallations.RowSelectorPane.Width = 0;
			this.gridInstallations.SingleClickEdit = true;
			this.gridInstallations.Size = new System.Drawing.Size(711, 24);
			this.gridInstallations.TabIndex = 1;
			this.gridInstallations.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.gridInstallations.Resize += new System.EventHandler(this.gridInstallations_Resize);
			this.gridInstallations.ClientSizeChanged += new System.EventHandler(this.gridInstallations_ClientSizeChanged);
			// 
			// columnPrompt
			// 
			this.columnPrompt.VisibleIndex = 0;
			this.columnPrompt.Width = 200;
			this.columnPrompt.Initialize("column1", typeof(string));
			// 
			// columnCheck
			// 
			this.columnCheck.VisibleIndex = 1;
			this.columnCheck.Width = 55;
			this.columnCheck.Initialize("column2", typeof(bool));
			// 
			// columnValue
			// 
			this.columnValue.VisibleIndex = 2;
			this.columnValue.Width = 155;
			this.columnValue.Initialize("column3", typeof(string));
			// 
			// rowDataTemplate
			// 
			this.rowDataTemplate.Cells.Add(this.cellrowDataTemplatecolumn1);
			this.rowDataTemplate.Cells.Add(this.cellrowDataTemplatecolumn2);
			this.rowDataTemplate.Cells.Add(this.cellrowDataTemplatecolumn3);
			this.rowDataTemplate.Height = 0;
			this.cellrowDataTemplatecolumn1.Initialize("column1");
			this.cellrowDataTemplatecolumn2.Initialize("column2");
			this.cellrowDataTemplatecolumn3.Initialize("column3");
			// 
			// rowColumnManager
			// 
			this.rowColumnManager.Cells.Add(this.cellrowColumnManagercolumn1);
			this.rowColumnManager.Cells.Add(this.cellrowColumnManagercolumn2);
			this.rowColumnManager.Cells.Add(this.cellrowColumnManagercolumn3);
			this.rowColumnManager.Height = 0;
			this.cellrowColumnManagercolumn1.Initialize("column1");
			this.cellrowColumnManagercolumn2.Initialize("column2");
			this.cellrowColumnManagercolumn3.Initialize("column3");
			// 
			// rowLine01
			// 
			this.rowLine01.BackColor = System.Drawing.SystemColors.Window;
			this.rowLine01.Cells.Add(this.cellrowLine01_Prompt);
			this.rowLine01.Cells.Add(this.cellrowLine01_Check);
			this.rowLine01.Cells.Add(this.cellrowLine01_Value);
			this.rowLine01.Height = 21;
			this.cellrowLine01_Prompt.CanBeCurrent = false;
			this.cellrowLine01_Prompt.Value = "Rapture disk correction factor";
			this.cellrowLine01_Prompt.Initialize("column1");
			this.cellrowLine01_Check.Initialize("column2");
			this.cellrowLine01_Value.Initialize("column3");
			// 
			// CtlRaptureDisk
			// 
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.gridInstallations);
			this.Controls.Add(this.labelInstallations);
			this.MinimumSize = new System.Drawing.Size(400, 20);
			this.Name = "CtlRaptureDisk";
			this.Size = new System.Drawing.Size(711, 48);
			((System.ComponentModel.ISupportInitialize)(this.gridInstallations)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowDataTemplate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowColumnManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowLine01)).EndInit();
			this.ResumeLayout(false);
		}
	} // public class CtlRaptureDisk : CtlWithProcessWizardData
} // Pelvirel.Valvestar.UI.Wiz000Lib
