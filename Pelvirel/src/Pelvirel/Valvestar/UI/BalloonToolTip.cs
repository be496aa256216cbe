/*
 * Lets code and designers attach balloon tooltip text to any Control. On Windows NT it maps each
 * control to its text and drives one shared native tooltip window through SendMessage, adding a
 * control as a tool when its handle is created and removing it when the handle is destroyed or the
 * text is cleared. On other platforms GetToolTip and SetToolTip go to a managed ToolTip instead.
 * The native window is created on the first registered handle, and the current Active and
 * ShowAlways values are sent to it then.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Pelvirel.Valvestar.Core.Utility;

namespace Pelvirel.Valvestar.UI
{
    [ProvideProperty("ToolTip", typeof(Control))]
    public class BalloonToolTip : System.ComponentModel.Component, IExtenderProvider
    {
        private System.ComponentModel.Container components = null;
        private NativeTooltipWindow m_window;
        /// <summary>
        /// Used instead of the native window where the Win32 tooltip class and user32 are not
        /// available (Mono on Linux or macOS).
        /// </summary>
        private ToolTip m_managed;
        /// <summary>
        /// Control to tip text on the native path; a key exists only while its text is non-empty.
        /// </summary>
        private Hashtable m_controls;
        private bool m_active;
        private bool m_showAlways;

        public BalloonToolTip()
        {
            m_controls = new Hashtable();
            m_active = true;
            m_showAlways = false;

            m_window = new NativeTooltipWindow();
            // A non-null m_managed is what routes GetToolTip and SetToolTip away from the native
            // path.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                m_managed = new ToolTip();
                m_managed.IsBalloon = true;
            }

            // Chooses the ANSI or wide add, update and delete message IDs to match the system
            // default character size; being readonly, they can only be set here.
            if (Marshal.SystemDefaultCharSize == 1)
            {
                TTM_ADDTOOL = TTM_ADDTOOLA;
                TTM_UPDATETIPTEXT = TTM_UPDATETIPTEXTA;
                TTM_DELTOOL = TTM_DELTOOLA;
            }
            else
            {
                TTM_ADDTOOL = TTM_ADDTOOLW;
                TTM_UPDATETIPTEXT = TTM_UPDATETIPTEXTW;
                TTM_DELTOOL = TTM_DELTOOLW;
            }

            InitializeComponent();
        }
        public BalloonToolTip(IContainer container)
            : this()
        {
            container.Add(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (m_window.Handle != IntPtr.Zero)
            {
                m_window.DestroyHandle();
            }
            if (m_managed != null)
            {
                m_managed.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #region Properties
        [
            Description("Determines if the tooltip is active.  Tips will not appear if the ToolTip is not active."),
            DefaultValue(true),
            Category("Misc")
        ]
        public bool Active
        {
            get { return m_active; }
            set
            {
                // Without a window the value is only stored; CreateWindowHandle sends it on
                // creation.
                if (m_active != value)
                {
                    m_active = value;

                    if (m_window.IsHandleCreated)
                    {
                        NativeMethods.SendMessage(m_window.Handle, TTM_ACTIVATE, value ? 1 : 0, 0);
                    }
                }
            }
        }

        [
            Description("If true, tips are always displayed, even if the mouse is not over the control"),
            Category("Misc"),
            DefaultValue(false)
        ]
        public bool ShowAlways
        {
            get { return m_showAlways; }
            set
            {
                if (value != m_showAlways)
                {
                    m_showAlways = value;

                    // Without a window, CreateWindowHandle applies ShowAlways later.
                    if (m_window.IsHandleCreated)
                    {
                        SetTrackActive();
                    }
                }
            }
        }
        #endregion
        [
            DefaultValue("")
        ]
        public string GetToolTip(Control control)
        {
            if (m_managed != null)
            {
                return m_managed.GetToolTip(control);
            }
            // Unregistered controls read as an empty string, not null.
            string text = m_controls[control] as string;

            return text == null ? "" : text;
        }

        public void SetToolTip(Control control, string text)
        {
            if (control == null)
            {
                throw new ArgumentNullException("control");
            }
            if (m_managed != null)
            {
                m_managed.SetToolTip(control, text);
                return;
            }

            // A new control with text is stored and hooked; a new control with empty text is
            // ignored; a known control with empty text is removed; a known control with text is
            // updated.
            bool found = m_controls.ContainsKey(control);
            bool failed = String.IsNullOrEmpty(text);

            if (found == false)
            {
                if (failed == false)
                {
                    m_controls[control] = text;

                    // In design mode the text is only stored and no native tool is made. Otherwise
                    // the tool is added when the handle appears, or at once if it already exists.
                    if (DesignMode == false)
                    {
                        control.HandleCreated += new EventHandler(HandleCreated);
                        control.HandleDestroyed += new EventHandler(HandleDestroyed);

                        if (control.IsHandleCreated)
                        {
                            HandleCreated(control, EventArgs.Empty);
                        }
                    }
                }
            }
            else
            {
                if (failed)
                {
                    RemoveControl(control);
                }
                else
                {
                    UpdateControlText(control, text);
                }
            }
        }

        private NativeMethods.TOOLINFO GetToolInfo(Control control, string text)
        {
            return GetToolInfo(control, text, 0);
        }

        /// <summary>
        /// TTF_IDISHWND makes uId the control's handle, so each tool is identified by its control;
        /// reading control.Handle creates the handle if none exists.
        /// </summary>
        private NativeMethods.TOOLINFO GetToolInfo(Control control, string text, int flags)
        {
            NativeMethods.TOOLINFO ti = new NativeMethods.TOOLINFO(flags);
            ti.flags |= TTF_IDISHWND;
            ti.uId = control.Handle;
            ti.text = text;

            return ti;
        }

        #region IExtenderProvider Members
        bool IExtenderProvider.CanExtend(object extendee)
        {
            return extendee is Control;
        }
        #endregion

        #region Native Tooltip Methods
        private const int TTM_TRACKACTIVATE = 0x411;
        private readonly int TTM_ADDTOOL;
        private readonly int TTM_UPDATETIPTEXT;
        private readonly int TTM_DELTOOL;

        private void HandleCreated(object sender, EventArgs e)
        {
            CreateToolTip((Control)sender);
        }
        private void HandleDestroyed(object sender, EventArgs e)
        {
            RemoveControl((Control)sender);
        }

        /// <summary>
        /// Sends track activation, 1 when ShowAlways is set and 0 otherwise, for every registered
        /// control.
        /// </summary>
        private void SetTrackActive()
        {
            foreach (Control control in m_controls.Keys)
            {
                NativeMethods.TOOLINFO ti = GetToolInfo(control, null);
                NativeMethods.SendMessage(m_window.Handle,TTM_TRACKACTIVATE,
                                m_showAlways ? 1 : 0,
                                ref ti);
            }
        }
        #endregion

        #region Tooltip window control methods

        private const int TTM_ACTIVATE = 0x401;
        private const int TTF_CENTERTIP = 0x0002;
        private const int TTF_TRANSPARENT = 0x100;
        private const int TTF_SUBCLASS = 16;

        private const int TTF_IDISHWND = 0x0001;
        private const int TTM_ADDTOOLA = 0x0404;
        private const int TTM_ADDTOOLW = 0x0432;
        private const int TTM_UPDATETIPTEXTA = 0x040C;
        private const int TTM_UPDATETIPTEXTW = 0x0439;
        private const int TTM_DELTOOLA = 0x0404 + 1;
        private const int TTM_DELTOOLW = 0x0432 + 1;

        #endregion

        #region Tooltip control methods

        /// <summary>
        /// Text is read from m_controls, so changes made while the control had no handle are picked
        /// up here. TTF_SUBCLASS lets the tooltip watch the control's mouse messages itself.
        /// </summary>
        private void CreateToolTip(Control control)
        {
            CreateWindowHandle(control);

            string text = GetToolTip(control);
            NativeMethods.TOOLINFO ti = GetToolInfo(control, text, TTF_SUBCLASS | TTF_TRANSPARENT);

            NativeMethods.SendMessage(m_window.Handle, TTM_ADDTOOL, 0, ref ti);
        }

        /// <summary>
        /// The text is always stored; the native update is sent only if the control has a handle,
        /// else CreateToolTip uses the stored text.
        /// </summary>
        private void UpdateControlText(Control control, string text)
        {
            m_controls[control] = text;

            if (control.IsHandleCreated)
            {
                NativeMethods.TOOLINFO ti = GetToolInfo(control, text);

                NativeMethods.SendMessage(m_window.Handle, TTM_UPDATETIPTEXT, 0, ref ti);
            }
        }

        /// <summary>
        /// Unhooking both events means a control dropped on HandleDestroyed gets no tip on a
        /// recreated handle until SetToolTip is called again.
        /// </summary>
        private void RemoveControl(Control control)
        {
            control.HandleCreated -= new EventHandler(HandleCreated);
            control.HandleDestroyed -= new EventHandler(HandleDestroyed);
            m_controls.Remove(control);

            if (m_window.IsHandleCreated)
            {
                NativeMethods.TOOLINFO ti = GetToolInfo(control, null);
                NativeMethods.SendMessage(m_window.Handle, TTM_DELTOOL, 0, ref ti);
           }
        }

        /// <summary>
        /// Runs once: the first control with a handle makes its top-level control the window's
        /// owner.
        /// </summary>
        private void CreateWindowHandle(Control control)
        {
            if (m_window.IsHandleCreated == false)
            {
                m_window.CreateHandle(control.TopLevelControl);

                NativeMethods.SendMessage(m_window.Handle, TTM_ACTIVATE, m_active ? 1 : 0, 0);

                if (m_showAlways)
                {
                    SetTrackActive();
                }
            }
        }

        #endregion
    }
}
