/*
 * Hosts a valve editor window built from stacked panels, each holding at most one user control
 * that edits part of the current valve. A caller sets Valve, then uses IBaseView.Show to display
 * or maximize the form and IBaseView.Update to rebuild its contents. Update moves the call onto
 * the UI thread before PopulateForm runs. PopulateForm creates the general, dimensions, lift and
 * sizing controls once and reuses them, but replaces the inlet and outlet connection controls on
 * every call to match the valve's connection types, then passes the valve to each hosted control
 * and refreshes it. Closing the window only hides it, so the same instance is shown again later.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Controllers;
using Pelvirel.Valvestar.Core.Properties;
using Pelvirel.Valvestar.Core.Valves;

namespace Pelvirel.Valvestar.UI
{
	/// <summary>
	/// Form for editing a valve.
	/// </summary>
	public class FormEditValve : System.Windows.Forms.Form, Pelvirel.Valvestar.Core.Views.IValveView, Pelvirel.Valvestar.Core.Views.IBaseView
	{
		/// <summary>
		/// The valve being edited. PopulateForm requires it to be non-null because it reads its
		/// connections and sizing standard without checking.
		/// </summary>
		private Valve _currentValve;

		/// <summary>
		/// Holds the section panels, which are docked Top. InitializeComponent adds them in reverse
		/// order so that panelGeneral ends up topmost, followed by inlet, outlet, dimensions, lift
		/// and sizing, as their locations 0, 50, 96, 142, 188 and 234 show.
		/// </summary>
		private System.Windows.Forms.Panel panelContainer;
		private System.Windows.Forms.Panel panelGeneral;
		private System.Windows.Forms.Panel panelLiftRestriction;
		private System.Windows.Forms.Panel panelDimensions;
		private System.Windows.Forms.Panel panelOutletConnection;
		private System.Windows.Forms.Panel panelInletConnection;
		private System.Windows.Forms.Panel panelSizing;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormEditValve()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}

		#region Windows Form Controls
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// InitializeComponent never assigns components, so this check normally finds null
				// and only the base disposal does any work.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Pelvirel.Valvestar.UI.FormEditValve));
			this.panelContainer = new System.Windows.Forms.Panel();
			this.panelSizing = new System.Windows.Forms.Panel();
			this.panelLiftRestriction = new System.Windows.Forms.Panel();
			this.panelDimensions = new System.Windows.Forms.Panel();
			this.panelOutletConnection = new System.Windows.Forms.Panel();
			this.panelInletConnection = new System.Windows.Forms.Panel();
			this.panelGeneral = new System.Windows.Forms.Panel();
			this.panelContainer.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelContainer
			// 
			this.panelContainer.AutoScroll = true;
			this.panelContainer.Controls.Add(this.panelSizing);
			this.panelContainer.Controls.Add(this.panelLiftRestriction);
			this.panelContainer.Controls.Add(this.panelDimensions);
			this.panelContainer.Controls.Add(this.panelOutletConnection);
			this.panelContainer.Controls.Add(this.panelInletConnection);
			this.panelContainer.Controls.Add(this.panelGeneral);
			this.panelContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelContainer.Location = new System.Drawing.Point(0, 0);
			this.panelContainer.Name = "panelContainer";
			this.panelContainer.Size = new System.Drawing.Size(624, 347);
			this.panelContainer.TabIndex = 0;
			// 
			// panelSizing
			// 
			this.panelSizing.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSizing.Location = new System.Drawing.Point(0, 234);
			this.panelSizing.Name = "panelSizing";
			this.panelSizing.Size = new System.Drawing.Size(624, 46);
			this.panelSizing.TabIndex = 5;
			// 
			// panelLiftRestriction
			// 
			this.panelLiftRestriction.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelLiftRestriction.Location = new System.Drawing.Point(0, 188);
			this.panelLiftRestriction.Name = "panelLiftRestriction";
			this.panelLiftRestriction.Size = new System.Drawing.Size(624, 46);
			this.panelLiftRestriction.TabIndex = 4;
			// 
			// panelDimensions
			// 
			this.panelDimensions.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDimensions.Location = new System.Drawing.Point(0, 142);
			this.panelDimensions.Name = "panelDimensions";
			this.panelDimensions.Size = new System.Drawing.Size(624, 46);
			this.panelDimensions.TabIndex = 3;
			// 
			// panelOutletConnection
			// 
			this.panelOutletConnection.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOutletConnection.Location = new System.Drawing.Point(0, 96);
			this.panelOutletConnection.Name = "panelOutletConnection";
			this.panelOutletConnection.Size = new System.Drawing.Size(624, 46);
			this.panelOutletConnection.TabIndex = 2;
			// 
			// panelInletConnection
			// 
			this.panelInletConnection.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelInletConnection.Location = new System.Drawing.Point(0, 50);
			this.panelInletConnection.Name = "panelInletConnection";
			this.panelInletConnection.Size = new System.Drawing.Size(624, 46);
			this.panelInletConnection.TabIndex = 1;
			// 
			// panelGeneral
			// 
			this.panelGeneral.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelGeneral.Location = new System.Drawing.Point(0, 0);
			this.panelGeneral.MinimumSize = new System.Drawing.Size(0, 50);
			this.panelGeneral.Name = "panelGeneral";
			this.panelGeneral.Size = new System.Drawing.Size(624, 50);
			this.panelGeneral.TabIndex = 0;
			// 
			// FormEditValve
			// 
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size(624, 347);
			this.Controls.Add(this.panelContainer);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormEditValve";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormEditValve_Closing);
			this.panelContainer.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Cancels the close and hides the form instead, so the instance and its hosted controls
		/// survive for the next Show. Resetting to Normal matches the state that Show expects when
		/// it reopens a hidden form.
		/// </summary>
		private void FormEditValve_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = true;
			this.WindowState = FormWindowState.Normal;
			this.Hide();
		}



		#region IValveView Members

		public Valve Valve
		{
			set
			{
				// Clearing the valve also hides a visible form, but the field is still set to null
				// below.
				if (value == null)
				{
					if (this.Visible == true)
					{
						this.Hide();
					}
				}
				_currentValve = value;
			}

			get
			{
				return _currentValve;
			}
		}

        #endregion

        #region IBaseView Members

        /// <summary>
        /// The target argument is not used. The MDI parent's layout is suspended while the window
        /// state changes and resumed at the end.
        /// </summary>
        void Pelvirel.Valvestar.Core.Views.IBaseView.Show(Core.Target target)
        {
            if (MdiParent != null)
            {
                MdiParent.SuspendLayout();
            }

            // With no valve set, nothing is shown and the title is left unchanged.
            if (_currentValve != null)
            {
                if (Visible == true)
                {
                    // An already visible form is only maximized and raised.
                    WindowState = FormWindowState.Maximized;
                    BringToFront();
                }
                else
                {
                    // A hidden form is shown in Normal state first and is maximized only after it
                    // becomes visible.
                    WindowState = FormWindowState.Normal;
                    base.Show();
                    WindowState = FormWindowState.Maximized;
                }

                Text = _currentValve.ToString();
            }

            if (MdiParent != null)
            {
                MdiParent.ResumeLayout();
            }
        }

        /// <summary>
        /// The target argument is ignored here. When this is called from another thread, Invoke
        /// re-enters this same method synchronously on the UI thread with the same target. There
        /// InvokeRequired is false, so PopulateForm always runs on the UI thread.
        /// </summary>
        void Pelvirel.Valvestar.Core.Views.IBaseView.Update(Core.Target target)
        {
            if (this.InvokeRequired == false)
            {
                PopulateForm();
            }
            else
            {
                this.Invoke(new Core.TargetMethodInvoker(((Core.Views.IBaseView)this).Update), new object[] { target });
            }
        }

        #endregion

        #region Form Code

        private void PopulateForm()
        {
            // Layout is suspended across all panel changes and resumed once at the end.
            this.SuspendLayout();

            #region Add General Panel

            // The general control is created on the first call only and reused after that.
            if (panelGeneral.Controls.Count == 0)
            {
                UserControlValveGeneral userControlValveGeneral = new UserControlValveGeneral();
                panelGeneral.Controls.Add(userControlValveGeneral);
                panelGeneral.Height = userControlValveGeneral.Height;
                userControlValveGeneral.Dock = DockStyle.Fill;
            }

            #endregion

            #region Add Inlet Connection Panel

            UserControl userControl;

            // Stays None when the valve has no inlet connection, so none of the branches below
            // match and the panel ends up empty.
            ValveConnection valveConnection = ValveConnection.None;
            if (_currentValve.InletConnection != null)
            {
                valveConnection = _currentValve.InletConnection.ConnectionType;
            }

            // Any previous inlet control is detached and disposed on every call, so a change of
            // connection type always gets a fresh control.
            if (panelInletConnection.Controls.Count > 0)
            {
                userControl = (UserControl)panelInletConnection.Controls[0];
                userControl.Parent = null;
                userControl.Dispose();
            }

            if (valveConnection == ValveConnection.Flanged)
            {
                // The true argument marks this control as the inlet side; the outlet section
                // passes false.
                UserControlFlangedConnection userControlFlangedConnection = new UserControlFlangedConnection(true);
                panelInletConnection.Controls.Add(userControlFlangedConnection);
                panelInletConnection.Height = userControlFlangedConnection.Height;
                userControlFlangedConnection.Dock = DockStyle.Fill;
            }
            else if (valveConnection == ValveConnection.Threaded)
            {
                UserControlThreadedConnection userControlThreadedConnection = new UserControlThreadedConnection(0, true);
                panelInletConnection.Controls.Add(userControlThreadedConnection);
                panelInletConnection.Height = userControlThreadedConnection.Height;
                userControlThreadedConnection.Dock = DockStyle.Fill;
            }
            else if ((valveConnection & (ValveConnection.CSWelded |
                ValveConnection.CSClamped |
                ValveConnection.CSThreaded |
                ValveConnection.CSFlanged)) != 0)
            {
                // Reached when the type has any of the four clean-service flags set, for example
                // CSClamped alone. Flanged and Threaded are matched only by exact equality, so a
                // value that combines them with a clean-service flag lands here.
                UserControlCleanConnection userControlCleanConnection = new UserControlCleanConnection(0, true);
                panelInletConnection.Controls.Add(userControlCleanConnection);
                panelInletConnection.Height = userControlCleanConnection.Height;
                userControlCleanConnection.Dock = DockStyle.Fill;
            }

            // The panel is visible only if a branch above added a control. None, or a type that
            // matches no branch, leaves it hidden.
            panelInletConnection.Visible = (panelInletConnection.Controls.Count > 0);

            #endregion

            #region Add Outlet Connection Panel

            // Reset because the variable still holds the inlet type.
            valveConnection = ValveConnection.None;
            if (_currentValve.OutletConnection != null)
            {
                valveConnection = _currentValve.OutletConnection.ConnectionType;
            }

            // The outlet section repeats the inlet logic, with false passed for the outlet side.
            if (panelOutletConnection.Controls.Count > 0)
            {
                userControl = (UserControl)panelOutletConnection.Controls[0];
                userControl.Parent = null;
                userControl.Dispose();
            }

            if (valveConnection == ValveConnection.Flanged)
            {
                UserControlFlangedConnection userControlFlangedConnection = new UserControlFlangedConnection(false);
                panelOutletConnection.Controls.Add(userControlFlangedConnection);
                panelOutletConnection.Height = userControlFlangedConnection.Height;
                userControlFlangedConnection.Dock = DockStyle.Fill;
            }
            else if (valveConnection == ValveConnection.Threaded)
            {
                UserControlThreadedConnection userControlThreadedConnection = new UserControlThreadedConnection(0, false);
                panelOutletConnection.Controls.Add(userControlThreadedConnection);
                panelOutletConnection.Height = userControlThreadedConnection.Height;
                userControlThreadedConnection.Dock = DockStyle.Fill;
            }
            else if ((valveConnection & (ValveConnection.CSWelded |
                ValveConnection.CSClamped |
                ValveConnection.CSThreaded |
                ValveConnection.CSFlanged)) != 0)
            {
                UserControlCleanConnection userControlCleanConnection = new UserControlCleanConnection(0, false);
                panelOutletConnection.Controls.Add(userControlCleanConnection);
                panelOutletConnection.Height = userControlCleanConnection.Height;
                userControlCleanConnection.Dock = DockStyle.Fill;
            }

            panelOutletConnection.Visible = (panelOutletConnection.Controls.Count > 0);

            #endregion

            #region Add Dimensions Panel

            if (panelDimensions.Controls.Count == 0)
            {
                UserControlValveDimensions userControlValveDimensions = new UserControlValveDimensions();
                panelDimensions.Controls.Add(userControlValveDimensions);
                panelDimensions.Height = userControlValveDimensions.Height;
                userControlValveDimensions.Dock = DockStyle.Fill;
            }

            #endregion

            #region Add Lift Panel

            // The lift section applies only to the ASMEVIII and API520 standards. For other
            // standards the panel is hidden, but any control already created is kept and still
            // receives the valve in the loop below.
            if (_currentValve.ParentSizing.Standard == Standard.ASMEVIII ||
                _currentValve.ParentSizing.Standard == Standard.API520)
            {
                panelLiftRestriction.Visible = true;
                if (panelLiftRestriction.Controls.Count == 0)
                {
                    UserControlValveLiftRestriction userControlValveLiftRestriction = new UserControlValveLiftRestriction();
                    panelLiftRestriction.Controls.Add(userControlValveLiftRestriction);
                    panelLiftRestriction.Height = userControlValveLiftRestriction.Height;
                    userControlValveLiftRestriction.Dock = DockStyle.Fill;
                }
            }
            else
            {
                panelLiftRestriction.Visible = false;
            }
            #endregion

            #region Add Sizing Panel

            // The sizing control is created once and reused on later calls.
            if (panelSizing.Controls.Count == 0)
            {
                UserControlValveSizing userControlValveSizing = new UserControlValveSizing();
                panelSizing.Controls.Add(userControlValveSizing);
                panelSizing.Height = userControlValveSizing.Height;
                userControlValveSizing.Dock = DockStyle.Fill;
            }
            #endregion

            // Walks every section panel, including hidden ones, and hands its first control the
            // current valve before asking it to update with Target.ValveForm. The casts require
            // every hosted UserControl to implement both IValveView and IBaseView; one that does
            // not throws InvalidCastException.
            for (int i = 0; i < panelContainer.Controls.Count; i++)
            {
                if (panelContainer.Controls[i] is Panel)
                {
                    Panel panel = (Panel)panelContainer.Controls[i];
                    if (panel.Controls.Count > 0)
                    {
                        userControl = panel.Controls[0] as UserControl;
                        if (userControl != null)
                        {
                            ((Core.Views.IValveView)userControl).Valve = _currentValve;
                            ((Core.Views.IBaseView)userControl).Update(Core.Target.ValveForm);
                        }
                    }
                }
            }

            this.ResumeLayout();
        }
        #endregion
    }
}
