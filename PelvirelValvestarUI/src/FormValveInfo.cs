/*
 * Shows the details of one valve as a scrolling stack of panels, each hosting one user control.
 * The caller sets the valve through IValveView.Valve and then calls IBaseView.Update, which runs
 * PopulateForm. PopulateForm creates most controls on first use, rebuilds the inlet and outlet
 * connection controls on every call, and then hands the valve to every hosted control and
 * refreshes it. IBaseView.Show maximizes the window and titles it after the valve. Closing only
 * hides the window, so the same instance and its controls are reused for later valves.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Valves;
using Pelvirel.Valvestar.Core.Views;

namespace Pelvirel.Valvestar.UI
{
	public class FormValveInfo : System.Windows.Forms.Form, IValveView, IBaseView
	{
		private System.Windows.Forms.Panel panel74;
		private System.Windows.Forms.Panel panel12;
		/// <summary>
		/// The valve on display. It is written only by the IValveView.Valve setter and read by
		/// PopulateForm and Show.
		/// </summary>
		private Valve _currentValve;

		private System.Windows.Forms.Panel panelContainer;
		private System.Windows.Forms.Panel panelAccessories;
		private System.Windows.Forms.Panel panelLiftRestrictionCoefficients;
		private System.Windows.Forms.Panel panelDimensions;
		private System.Windows.Forms.Panel panelOutletConnection;
		private System.Windows.Forms.Panel panelInletConnection;
		private System.Windows.Forms.Panel panelGeneral;
		private System.Windows.Forms.Panel panelApprovals;
		private System.Windows.Forms.Panel panelAlphaCoefficients;
		private System.Windows.Forms.Panel panelDischargeCoefficients;
		public System.Windows.Forms.Panel panelPartList;
		public System.Windows.Forms.Panel panelInspections;
		private System.Windows.Forms.Panel panelOrifices;
		private System.Windows.Forms.Panel panelLiftsADA2;
		private System.Windows.Forms.Panel panelLiftsAPI;
		/// <summary>
		/// Stays null unless designer components are added, which is why Dispose checks it before
		/// disposing.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Like panelPartList1, this is shown only when the current valve's IsPosv() returns true.
		/// </summary>
		public System.Windows.Forms.Panel panelPartList2;
		public System.Windows.Forms.Panel panelPartList1;

		public FormValveInfo()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// The Location values show that the Top-docked panels in the AddRange array are stacked
		/// bottom to top: panelGeneral, listed last, sits at y 0, and panelApprovals, listed first,
		/// sits at y 442. A new panel must go into the array at the matching position.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormValveInfo));
			this.panel12 = new System.Windows.Forms.Panel();
			this.panel74 = new System.Windows.Forms.Panel();
			this.panelContainer = new System.Windows.Forms.Panel();
			this.panelApprovals = new System.Windows.Forms.Panel();
			this.panelLiftsAPI = new System.Windows.Forms.Panel();
			this.panelLiftsADA2 = new System.Windows.Forms.Panel();
			this.panelLiftRestrictionCoefficients = new System.Windows.Forms.Panel();
			this.panelDischargeCoefficients = new System.Windows.Forms.Panel();
			this.panelAlphaCoefficients = new System.Windows.Forms.Panel();
			this.panelPartList = new System.Windows.Forms.Panel();
			this.panelInspections = new System.Windows.Forms.Panel();
			this.panelAccessories = new System.Windows.Forms.Panel();
			this.panelOrifices = new System.Windows.Forms.Panel();
			this.panelDimensions = new System.Windows.Forms.Panel();
			this.panelOutletConnection = new System.Windows.Forms.Panel();
			this.panelInletConnection = new System.Windows.Forms.Panel();
			this.panelGeneral = new System.Windows.Forms.Panel();
			this.panelPartList1 = new System.Windows.Forms.Panel();
			this.panelPartList2 = new System.Windows.Forms.Panel();
			this.panelContainer.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel12
			// 
			this.panel12.Location = new System.Drawing.Point(0, 0);
			this.panel12.Name = "panel12";
			this.panel12.Size = new System.Drawing.Size(200, 100);
			this.panel12.TabIndex = 0;
			// 
			// panel74
			// 
			this.panel74.Location = new System.Drawing.Point(0, 0);
			this.panel74.Name = "panel74";
			this.panel74.Size = new System.Drawing.Size(200, 100);
			this.panel74.TabIndex = 0;
			// 
			// panelContainer
			// 
			this.panelContainer.AutoScroll = true;
			this.panelContainer.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.panelApprovals,
            this.panelLiftsAPI,
            this.panelLiftsADA2,
            this.panelLiftRestrictionCoefficients,
            this.panelDischargeCoefficients,
            this.panelAlphaCoefficients,
            this.panelPartList2,
            this.panelPartList1,
            this.panelPartList,
            this.panelInspections,
            this.panelAccessories,
            this.panelOrifices,
            this.panelDimensions,
            this.panelOutletConnection,
            this.panelInletConnection,
            this.panelGeneral});
			this.panelContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelContainer.Location = new System.Drawing.Point(0, 0);
			this.panelContainer.Name = "panelContainer";
			this.panelContainer.Size = new System.Drawing.Size(632, 491);
			this.panelContainer.TabIndex = 1;
			// 
			// panelApprovals
			// 
			this.panelApprovals.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelApprovals.Location = new System.Drawing.Point(0, 442);
			this.panelApprovals.Name = "panelApprovals";
			this.panelApprovals.TabIndex = 6;
			this.panelApprovals.Size = new System.Drawing.Size(632, 30);
			// 
			// panelLiftsAPI
			// 
			this.panelLiftsAPI.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelLiftsAPI.Location = new System.Drawing.Point(0, 412);
			this.panelLiftsAPI.Name = "panelLiftsAPI";
			this.panelLiftsAPI.TabIndex = 13;
			this.panelLiftsAPI.Size = new System.Drawing.Size(632, 30);
			// 
			// panelLiftsADA2
			// 
			this.panelLiftsADA2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelLiftsADA2.Location = new System.Drawing.Point(0, 379);
			this.panelLiftsADA2.Name = "panelLiftsADA2";
			this.panelLiftsADA2.TabIndex = 12;
			this.panelLiftsADA2.Size = new System.Drawing.Size(632, 33);
			// 
			// panelLiftRestrictionCoefficients
			// 
			this.panelLiftRestrictionCoefficients.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelLiftRestrictionCoefficients.Location = new System.Drawing.Point(0, 346);
			this.panelLiftRestrictionCoefficients.Name = "panelLiftRestrictionCoefficients";
			this.panelLiftRestrictionCoefficients.TabIndex = 4;
			this.panelLiftRestrictionCoefficients.Size = new System.Drawing.Size(632, 33);
			// 
			// panelDischargeCoefficients
			// 
			this.panelDischargeCoefficients.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDischargeCoefficients.Location = new System.Drawing.Point(0, 313);
			this.panelDischargeCoefficients.Name = "panelDischargeCoefficients";
			this.panelDischargeCoefficients.TabIndex = 8;
			this.panelDischargeCoefficients.Size = new System.Drawing.Size(632, 33);
			// 
			// panelAlphaCoefficients
			// 
			this.panelAlphaCoefficients.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelAlphaCoefficients.Location = new System.Drawing.Point(0, 282);
			this.panelAlphaCoefficients.Name = "panelAlphaCoefficients";
			this.panelAlphaCoefficients.TabIndex = 9;
			this.panelAlphaCoefficients.Size = new System.Drawing.Size(632, 31);
			// 
			// panelPartList
			// 
			this.panelPartList.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelPartList.Location = new System.Drawing.Point(0, 198);
			this.panelPartList.Name = "panelPartList";
			this.panelPartList.TabIndex = 7;
			this.panelPartList.Size = new System.Drawing.Size(632, 28);
			// 
			// panelInspections
			// 
			this.panelInspections.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelInspections.Location = new System.Drawing.Point(0, 171);
			this.panelInspections.Name = "panelInspections";
			this.panelInspections.TabIndex = 10;
			this.panelInspections.Size = new System.Drawing.Size(632, 27);
			// 
			// panelAccessories
			// 
			this.panelAccessories.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelAccessories.Location = new System.Drawing.Point(0, 144);
			this.panelAccessories.Name = "panelAccessories";
			this.panelAccessories.TabIndex = 5;
			this.panelAccessories.Size = new System.Drawing.Size(632, 27);
			// 
			// panelOrifices
			// 
			this.panelOrifices.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOrifices.Location = new System.Drawing.Point(0, 114);
			this.panelOrifices.Name = "panelOrifices";
			this.panelOrifices.TabIndex = 11;
			this.panelOrifices.Size = new System.Drawing.Size(632, 30);
			// 
			// panelDimensions
			// 
			this.panelDimensions.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDimensions.Location = new System.Drawing.Point(0, 84);
			this.panelDimensions.Name = "panelDimensions";
			this.panelDimensions.TabIndex = 3;
			this.panelDimensions.Size = new System.Drawing.Size(632, 30);
			// 
			// panelOutletConnection
			// 
			this.panelOutletConnection.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOutletConnection.Location = new System.Drawing.Point(0, 59);
			this.panelOutletConnection.Name = "panelOutletConnection";
			this.panelOutletConnection.TabIndex = 2;
			this.panelOutletConnection.Size = new System.Drawing.Size(632, 25);
			// 
			// panelInletConnection
			// 
			this.panelInletConnection.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelInletConnection.Location = new System.Drawing.Point(0, 33);
			this.panelInletConnection.Name = "panelInletConnection";
			this.panelInletConnection.TabIndex = 1;
			this.panelInletConnection.Size = new System.Drawing.Size(632, 26);
			// 
			// panelGeneral
			// 
			this.panelGeneral.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelGeneral.Location = new System.Drawing.Point(0, 0);
			this.panelGeneral.Name = "panelGeneral";
			this.panelGeneral.TabIndex = 0;
			this.panelGeneral.Size = new System.Drawing.Size(632, 33);
			// 
			// panelPartList1
			// 
			this.panelPartList1.BackColor = System.Drawing.SystemColors.Control;
			this.panelPartList1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelPartList1.Location = new System.Drawing.Point(0, 226);
			this.panelPartList1.Name = "panelPartList1";
			this.panelPartList1.TabIndex = 14;
			this.panelPartList1.Size = new System.Drawing.Size(632, 28);
			// 
			// panelPartList2
			// 
			this.panelPartList2.BackColor = System.Drawing.SystemColors.Control;
			this.panelPartList2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelPartList2.Location = new System.Drawing.Point(0, 254);
			this.panelPartList2.Name = "panelPartList2";
			this.panelPartList2.TabIndex = 15;
			this.panelPartList2.Size = new System.Drawing.Size(632, 28);
			// 
			// FormValveInfo
			// 
			this.ClientSize = new System.Drawing.Size(632, 491);
			this.Controls.Add(this.panelContainer);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormValveInfo";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormValveInfo_Closing);
			this.panelContainer.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Expects _currentValve to be set, because it is dereferenced here without a null check.
		/// Each fixed panel gets its height from the control it hosts before that control is docked
		/// to Fill, so the Top-docked stack fits its content.
		/// </summary>
		private void PopulateForm()
		{
			if (panelGeneral.Controls.Count == 0)
			{
				UserControlGeneral controlGeneral = new UserControlGeneral();
				this.panelGeneral.Controls.Add(controlGeneral);
				this.panelGeneral.Height = controlGeneral.Height;
				controlGeneral.Dock = DockStyle.Fill;
			}

			if (panelApprovals.Controls.Count == 0)
			{
				UserControlApprovals controlApprovals = new UserControlApprovals();
				this.panelApprovals.Controls.Add(controlApprovals);
				this.panelApprovals.Height = controlApprovals.Height;
				controlApprovals.Dock = DockStyle.Fill;
			}

			if (panelAccessories.Controls.Count == 0)
			{
				UserControlAccessories controlAccessories = new UserControlAccessories();
				this.panelAccessories.Controls.Add(controlAccessories);
				this.panelAccessories.Height = controlAccessories.Height;
				controlAccessories.Dock = DockStyle.Fill;
			}

			if (panelInspections.Controls.Count == 0)
			{
				UserControlInspections controlInspections = new UserControlInspections();
				this.panelInspections.Controls.Add(controlInspections);
				this.panelInspections.Height = controlInspections.Height;
				controlInspections.Dock = DockStyle.Fill;
			}

			// POSV valves get three part lists: Main, Pilot and Tubing. Other valves get one part
			// list with All, and the Pilot and Tubing panels are hidden rather than cleared.
			if (_currentValve.IsPosv())
			{
				this.panelPartList1.Visible = true;
				this.panelPartList2.Visible = true;
				if (panelPartList.Controls.Count == 0)
				{
					UserControlPartList controlPartList = new UserControlPartList(PoprvInfo.Main);
					this.panelPartList.Controls.Add(controlPartList);
					this.panelPartList.Height = controlPartList.Height;
					controlPartList.Dock = DockStyle.Fill;
				}
				else
				{
					// The existing main part list is kept and only its PoprvID is switched, so
					// moving between valve kinds does not create a new control.
					UserControlPartList controlPartList = (UserControlPartList) panelPartList.Controls[0];
					controlPartList.PoprvID = PoprvInfo.Main;
				}
				if (panelPartList1.Controls.Count == 0)
				{
					UserControlPartList controlPartList = new UserControlPartList(PoprvInfo.Pilot);
					this.panelPartList1.Controls.Add(controlPartList);
					this.panelPartList1.Height = controlPartList.Height;
					controlPartList.Dock = DockStyle.Fill;
				}

				if (panelPartList2.Controls.Count == 0)
				{
					UserControlPartList controlPartList = new UserControlPartList(PoprvInfo.Tubing);
					this.panelPartList2.Controls.Add(controlPartList);
					this.panelPartList2.Height = controlPartList.Height;
					controlPartList.Dock = DockStyle.Fill;
				}
			}
			else
			{
				// The pilot and tubing controls stay in their panels, so a later POSV valve reuses
				// them and only makes the panels visible again.
				this.panelPartList1.Visible = false;
				this.panelPartList2.Visible = false;

				if (panelPartList.Controls.Count == 0)
				{
					UserControlPartList controlPartList = new UserControlPartList(PoprvInfo.All);
					this.panelPartList.Controls.Add(controlPartList);
					this.panelPartList.Height = controlPartList.Height;
					controlPartList.Dock = DockStyle.Fill;
				}
				else
				{
					UserControlPartList controlPartList = (UserControlPartList) panelPartList.Controls[0];
					controlPartList.PoprvID = PoprvInfo.All;
				}

			}



			UserControl userControl;
			// When the valve has no inlet connection, the type stays None, no control is added,
			// and the panel is hidden at the visibility check below.
			ValveConnection connType = ValveConnection.None;
			if (_currentValve.InletConnection != null)
				connType = _currentValve.InletConnection.ConnectionType;
			// Unlike the other panels, the connection control is replaced on every call. Setting
			// Parent to null takes the old control out of the panel's Controls, so the later Count
			// check sees only a newly added control.
			if (this.panelInletConnection.Controls.Count != 0)
			{
				userControl = (UserControl)panelInletConnection.Controls[0];
				userControl.Parent = null;
			}
			if (connType == ValveConnection.Flanged)
			{
				// The bool argument is true for the inlet here and false for the outlet below.
				UserControlFlangedConnection controlFlangedConnection = new UserControlFlangedConnection(true);
				this.panelInletConnection.Controls.Add(controlFlangedConnection);
				this.panelInletConnection.Height = controlFlangedConnection.Height;
				controlFlangedConnection.Dock = DockStyle.Fill;
			}
			else if (connType == ValveConnection.Threaded)
			{
				UserControlThreadedConnection controlThreadConnection = new UserControlThreadedConnection(0, true);
				this.panelInletConnection.Controls.Add(controlThreadConnection);
				this.panelInletConnection.Height = controlThreadConnection.Height;
				controlThreadConnection.Dock = DockStyle.Fill;
			}
			else if ((connType & (ValveConnection.CSWelded | ValveConnection.CSThreaded | ValveConnection.CSFlanged | ValveConnection.CSClamped)) != 0)
			{
				UserControlCleanConnection controlClean = new UserControlCleanConnection(0, true);
				this.panelInletConnection.Controls.Add(controlClean);
				this.panelInletConnection.Height = controlClean.Height;
				controlClean.Dock = DockStyle.Fill;
			}
			// Example: a connection type outside the three cases adds no control, the count is 0,
			// and the panel is hidden.
			this.panelInletConnection.Visible = this.panelInletConnection.Controls.Count > 0;

			connType = ValveConnection.None;
			if (_currentValve.OutletConnection != null)
				connType = _currentValve.OutletConnection.ConnectionType;

			if (this.panelOutletConnection.Controls.Count != 0)
			{
				userControl = (UserControl)panelOutletConnection.Controls[0];
				userControl.Parent = null;
			}
			if (connType == ValveConnection.Flanged)
			{
				UserControlFlangedConnection controlFlangedConnection = new UserControlFlangedConnection(false);
				this.panelOutletConnection.Controls.Add(controlFlangedConnection);
				this.panelOutletConnection.Height = controlFlangedConnection.Height;
				controlFlangedConnection.Dock = DockStyle.Fill;
			}
			else if (connType == ValveConnection.Threaded)
			{
				UserControlThreadedConnection controlThreadConnection = new UserControlThreadedConnection(0, false);
				this.panelOutletConnection.Controls.Add(controlThreadConnection);
				this.panelOutletConnection.Height = controlThreadConnection.Height;
				controlThreadConnection.Dock = DockStyle.Fill;
			}
			else if ((connType & (ValveConnection.CSWelded | ValveConnection.CSThreaded | ValveConnection.CSFlanged | ValveConnection.CSClamped)) != 0)
			{
				UserControlCleanConnection controlClean = new UserControlCleanConnection(0, false);
				this.panelOutletConnection.Controls.Add(controlClean);
				this.panelOutletConnection.Height = controlClean.Height;
				controlClean.Dock = DockStyle.Fill;
			}
			this.panelOutletConnection.Visible = this.panelOutletConnection.Controls.Count > 0;

			if (this.panelDimensions.Controls.Count == 0)
			{
				UserControlValveDimensions controlDimensions = new UserControlValveDimensions();
				this.panelDimensions.Controls.Add(controlDimensions);
				this.panelDimensions.Height = controlDimensions.Height;
				controlDimensions.Dock = DockStyle.Fill;
			}

			if (this.panelOrifices.Controls.Count == 0)
			{
				UserControlOrifices controlOrifices = new UserControlOrifices();
				this.panelOrifices.Controls.Add(controlOrifices);
				this.panelOrifices.Height = controlOrifices.Height;
				controlOrifices.Dock = DockStyle.Fill;
			}

			if (this.panelDischargeCoefficients.Controls.Count == 0)
			{
				UserControlDischargeCoefficients controlDCs = new UserControlDischargeCoefficients();
				this.panelDischargeCoefficients.Controls.Add(controlDCs);
				this.panelDischargeCoefficients.Height = controlDCs.Height;
				controlDCs.Dock = DockStyle.Fill;
			}

			if (this.panelAlphaCoefficients.Controls.Count == 0)
			{
				UserControlAlphaCoefficients controlADCs = new UserControlAlphaCoefficients();
				this.panelAlphaCoefficients.Controls.Add(controlADCs);
				this.panelAlphaCoefficients.Height = controlADCs.Height;
				controlADCs.Dock = DockStyle.Fill;
			}

			if (this.panelLiftRestrictionCoefficients.Controls.Count == 0)
			{
				UserControlLiftCoefficients controlLC = new UserControlLiftCoefficients();
				this.panelLiftRestrictionCoefficients.Controls.Add(controlLC);
				this.panelLiftRestrictionCoefficients.Height = controlLC.Height;
				controlLC.Dock = DockStyle.Fill;
			}

			if (this.panelLiftsADA2.Controls.Count == 0)
			{
				UserControlLiftsADA2 controlADA = new UserControlLiftsADA2();
				this.panelLiftsADA2.Controls.Add(controlADA);
				this.panelLiftsADA2.Height = controlADA.Height;
				controlADA.Dock = DockStyle.Fill;
			}

			// No control is ever put in this panel, and it is hidden on every call.
			this.panelLiftsAPI.Visible = false;			
			
// ---------- REFRESH ALL ----------------------------

			for (int i = 0; i < panelContainer.Controls.Count; i++)
			{			
				if (panelContainer.Controls[i] is Panel)
				{
					Panel panel = (Panel) ( panelContainer.Controls[i] );
					if (panel.Controls.Count > 0)
					{
						userControl = panel.Controls[0] as UserControl;
						if (userControl != null)
						{
							((IValveView) userControl).Valve = this._currentValve;
							((IBaseView) userControl).Update(Target.ValveInfoForm);
						}
					}
				}
			}
		}

		private void FormValveInfo_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Cancelling the close keeps the form and its hosted controls alive for the next
			// valve. The window state is reset to Normal before hiding.
			e.Cancel = true;
			WindowState = FormWindowState.Normal;
			this.Hide();
		}

		#region Implementation of IValveView

		Valve IValveView.Valve
		{
			get { return _currentValve; }
			set
			{
				// A null valve hides a visible form but is still stored, so Update must not be
				// called until a valve is set again.
				if (value == null && this.Visible)
				{
					this.Hide();
				}
				this._currentValve = value;
			}
		}

		#endregion
		#region Implementation of IBaseView

		/// <summary>
		/// The target argument is ignored, and every update rebuilds and refreshes the whole form.
		/// </summary>
		void IBaseView.Update(Target target)
		{
			this.PopulateForm();
		}

		void IBaseView.Show(Target target)
		{
			// Layout of the MDI parent is suspended around the window state changes and resumed at
			// the end, whatever branch runs.
			if (this.MdiParent != null)
				this.MdiParent.SuspendLayout();
			// Without a valve, nothing is shown and the title is left unchanged.
			if (this._currentValve != null)
			{
				if (this.Visible)
				{
					this.WindowState = FormWindowState.Maximized;
					this.BringToFront();
				}
				else
				{
					// A hidden form is shown in the Normal state first and only then maximized.
					this.WindowState = FormWindowState.Normal;
					this.Show();
					this.WindowState = FormWindowState.Maximized;
				}
				// The title is the valve's string form followed by the localized resource string.
				this.Text = _currentValve + " " + Utils.GetResourceString("FormValveInfo");
			}
			if (this.MdiParent != null)
				this.MdiParent.ResumeLayout();
		}
		#endregion
	}
}
