/*
 * Lets the forms designer mark individual controls as dockable and set their dock side, titles,
 * icon and button options, keeping one DockingContent per control in a table until the host form
 * loads. Setting ContainerControl creates the docking manager and hooks the form's Load event,
 * either directly or once a parent form turns up. On load, AttachControls moves every stored
 * content into the manager, grouping contents that share a dock side into one window. When
 * AutomaticStatePersistence is on, a layout file named after the container and the current screen
 * working-area size is read on load, written by SaveToIsolatedStorage and removed by
 * ResetAutoPersistent.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Crownwood.Magic.Common;
using Crownwood.Magic.Docking;
using Pelvirel.Valvestar.Core.Profiles;

namespace Pelvirel.Valvestar.UI.Components
{
	[Description("DockingManagerExtender enhances Crownwood.Magic.Docking.DockingManager for design time.")]
	[ProvideProperty("FullTitle", typeof(Control))]
	[ToolboxBitmap(typeof(StatusBar))]
	[ProvideProperty("ADockingEnable", typeof(Control))]
	[ProvideProperty("DockingStyle", typeof(Control))]
	[ProvideProperty("TabbedMode", typeof(Control))]
	[ProvideProperty("CloseButton", typeof(Control))]
	[ProvideProperty("CloseOnHide", typeof(Control))]
	[ProvideProperty("Icon", typeof(Control))]
	[ProvideProperty("Title", typeof(Control))]
	[DefaultProperty("DockingManager")]
	[CLSCompliant(false)]
	public sealed class DockingManagerExtender : Component, IExtenderProvider
	{
		#region Fields

		/// <summary>
		/// Maps each extended Control to its DockingContent; a control has an entry only while
		/// ADockingEnable is true for it.
		/// </summary>
		readonly Hashtable _dockContents = new Hashtable();

		private DockingManager _dockingManager;

		private bool _autoPersistent;
		/// <summary>
		/// Set once AttachControls has run, so that later Load events do not add the same contents
		/// again.
		/// </summary>
		private bool _attachedControls;
		private VisualStyle _visualStyle;
		private ContainerControl _containerControl;
		/// <summary>
		/// While true, SaveToIsolatedStorage returns without writing; it is set during a save and
		/// after ResetAutoPersistent deletes the layout files.
		/// </summary>
		private bool _resetIsolatedStoreage;
		/// <summary>
		/// Set once a parent form's Load event has been hooked from ParentChanged, so later parent
		/// changes are ignored.
		/// </summary>
		private bool _initUserControlEvents;

		#endregion

		public DockingManagerExtender(IContainer container)
		{
			container.Add(this);
			CommonConstructor();
		}

		public DockingManagerExtender()
		{
			CommonConstructor();
		}

		private void CommonConstructor()
		{
			this.InitializeComponent();
		}

		#region Properties

		[Description("Dock style of the control")]
		[Category("Docking Manager")]
		public DockStyle GetDockingStyle(Control control)
		{
			var dc = this.GetDockContent(control);
			if (dc == null)
			{
				return DockStyle.Left;
			}

			return dc.DockStyle;
		}

		/// <summary>
		/// Like the other per-control setters, this does nothing until SetADockingEnable(control,
		/// true) has created the control's content.
		/// </summary>
		public void SetDockingStyle(Control control, DockStyle dockState)
		{
			var dc = this.GetDockContent(control);
			if (dc != null)
			{
				dc.DockStyle = dockState;
			}
		}


		[Description("Enables dock support for this control.")]
		[Category("Docking Manager")]
		public bool GetADockingEnable(Control control)
		{
			return _dockContents[control] != null;
		}

		/// <summary>
		/// Enabling always builds a new content, so style, title and flags set earlier for the same
		/// control go back to their defaults; disabling just drops the entry.
		/// </summary>
		public void SetADockingEnable(Control control, bool enable)
		{
			if (enable)
			{
				// A throwaway manager on a new ContainerControl lets contents be built before
				// ContainerControl is assigned; that setter then creates the real manager.
				if (_dockingManager == null)
					_dockingManager = new DockingManager(new ContainerControl(), VisualStyle.Plain);

				var dc = new DockingContent(_dockingManager);
				// The title comes from the control's Text, or from its Name when Text is empty,
				// and both Title and FullTitle start the same.
				if (control.Text != string.Empty)
				{
					dc.Title = control.Text;
					dc.FullTitle = control.Text;
				}
				else
				{
					dc.Title = control.Name;
					dc.FullTitle = control.Name;
				}

				if (_dockContents.Contains(control))
				{
					_dockContents[control] = dc;
				}
				else
				{
					_dockContents.Add(control, dc);
				}
			}
			else
			{
				if (_dockContents.Contains(control))
				{
					_dockContents.Remove(control);
				}
			}
		}

		[Description("Enables tabbed docking for this control.")]
		[Category("Docking Manager")]
		public bool GetTabbedMode(Control control)
		{
			var dc = this.GetDockContent(control);
			if (dc == null)
			{
				// Controls without docking report tabbed mode as on.
				return true;
			}

			return dc.TabbedMode;
		}

		public void SetTabbedMode(Control control, bool value)
		{
			var dc = this.GetDockContent(control);
			if (dc != null)
			{
				dc.TabbedMode = value;
			}
		}

		[Description("The enable and disable state of the close button for this docking window.")]
		[Category("Docking Manager")]
		public bool GetCloseButton(Control control)
		{
			var dc = this.GetDockContent(control);
			if (dc == null)
			{
				return false;
			}

			return dc.CloseButton;
		}

		public void SetCloseButton(Control control, bool enable)
		{
			var dc = this.GetDockContent(control);
			if (dc != null)
			{
				dc.CloseButton = enable;
			}
		}




		[Description("Text displayed in tabbed/hide mode.")]
		[Category("Docking Manager")]
		public string GetTitle(Control control)
		{
			var dc = this.GetDockContent(control);
			// Without a content the control's Name is shown, the same fallback SetADockingEnable
			// uses when Text is empty.
			return dc != null ? dc.Title : control.Name;
		}

		public void SetTitle(Control control, string title)
		{
			var dc = this.GetDockContent(control);
			if (dc != null)
			{
				dc.Title = title;
			}
		}


		[Description("Text displayed in docking control title.")]
		[Category("Docking Manager")]
		public string GetFullTitle(Control control)
		{
			var dc = this.GetDockContent(control);
			return dc != null ? dc.FullTitle : control.Name;
		}

		public void SetFullTitle(Control control, string title)
		{
			var dc = this.GetDockContent(control);
			if (dc != null)
			{
				dc.FullTitle = title;
			}
		}


		[Description("")]
		[Category("Docking Manager")]
		public bool GetCloseOnHide(Control control)
		{
			var dc = this.GetDockContent(control);
			return dc != null && dc.CloseOnHide;
		}

		public void SetCloseOnHide(Control control, bool enable)
		{
			var dc = this.GetDockContent(control);
			if (dc != null)
			{
				dc.CloseOnHide = enable;
			}
		}


		[Description("Icon displayed in tabbed/hide mode.")]
		[Category("Docking Manager")]
		public Icon GetIcon(Control control)
		{
			var dc = this.GetDockContent(control);
			return dc != null ? dc.Icon : null;
		}

		public void SetIcon(Control control, Icon icon)
		{
			var dc = this.GetDockContent(control);
			if (dc != null)
			{
				dc.Icon = icon;
			}
		}

		#endregion

		#region Public Properties

		[Browsable(true)]
		[Category("Docking Manager")]
		[Description("The wrapped Crownwood.Magic.Docking.DockingManager. Direct access to all properties.")]
		[TypeConverter(typeof(DockingManagerConverter))]
		public DockingManager DockingManager
		{
			get { return _dockingManager; }
		}


		[Description("Style used to draw content.")]
		[Category("Docking Manager")]
		[Browsable(true)]
		public VisualStyle VisualStyle
		{
			get { return _visualStyle; }
			set { _visualStyle = value; }
		}


		// We need to create the DockingManager so do this when the ContainerControl is set
		[Description("The object to which the docking manager instance is attached.")]
		[Browsable(true)]
		[Category("Docking Manager")]
		public ContainerControl ContainerControl
		{
			get { return _containerControl; }
			// Each assignment builds a new DockingManager with the current VisualStyle, so
			// VisualStyle has to be set before ContainerControl for it to take effect.
			set
			{
				_containerControl = value;
				_dockingManager = new DockingManager(_containerControl, _visualStyle);
				var f = _containerControl as Form;

				if (f == null)
				{
					// fix: если элемент без формы, то не будет ни когда события Load и
					// докинг дотсупен только после обращения к форме
					_containerControl.ParentChanged -= containerControl_ParentChanged;
					_containerControl.ParentChanged += containerControl_ParentChanged;
				}
				else
				{
					f.Load -= ContainerOnLoad;
					f.Load += ContainerOnLoad;
				}
			}
		}


		[Description("Docking windows will not be allowed to dock inside of the specified control.")]
		[Browsable(true)]
		[Category("Docking Manager")]
		public Control InnerControl
		{
			get { return _dockingManager != null ? _dockingManager.InnerControl : null; }
			// The setter uses the manager directly, so ContainerControl or ADockingEnable must
			// have created it first; the getter returns null instead.
			set { _dockingManager.InnerControl = value; }
		}

		[Description("Docking windows will not be allowed to dock outside of the specified control.")]
		[Browsable(true)]
		[Category("Docking Manager")]
		public Control OuterControl
		{
			get { return _dockingManager != null ? _dockingManager.OuterControl : null; }
			set { _dockingManager.OuterControl = value; }
		}


		[Description("If enabled the customized docking settings made by the user are persistent.")]
		[Browsable(true)]
		[Category("Docking Manager")]
		public bool AutomaticStatePersistence
		{
			get { return _autoPersistent; }
			set { _autoPersistent = value; }
		}


		[Description(
			"If the appearance is defined as VisualStyle.Plain and this PlainTabBorder property is defined then a full dumped border is drawn around the docking window content.")]
		[Browsable(true)]
		[Category("Docking Manager")]
		public bool PlainTabBorder
		{
			get { return _dockingManager != null && _dockingManager.PlainTabBorder; }
			set { _dockingManager.PlainTabBorder = value; }
		}

		#endregion


		#region Public Methods

		/// <summary>
		/// With currentWorkingArea true only the file for the present screen size is deleted,
		/// otherwise every file whose name starts with the container's base name. Leaving the flag
		/// set afterwards keeps a later save from writing the layout again; if a delete throws, the
		/// flag is cleared and the exception passes on.
		/// </summary>
		public void ResetAutoPersistent(bool currentWorkingArea)
		{
			_resetIsolatedStoreage = true;
			try
			{
				string[] fileNames;
				if (currentWorkingArea)
					fileNames = new string[] {IsolatedStorageFileNameWorkingArea};
				else
					fileNames = Directory.GetFiles(Paths.IsolatedStoragePath, IsolatedStorageFileNameBase + "*");
				foreach (string fileName in fileNames)
				{
					File.Delete(fileName);
				}
			}
			catch
			{
				_resetIsolatedStoreage = false;
				throw;
			}
		}

		/// <summary>
		/// Any exception from reading the layout is discarded and the call returns normally.
		/// </summary>
		public void LoadConfigFromStream(Stream stream)
		{
			try
			{
				_dockingManager.LoadConfigFromStream(stream);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Writes all content and container information to a stream in UTF-8 form.
		/// </summary>
		/// <param name="stream">A stream to write the configuration to.</param>
		public void SaveConfigToStream(Stream stream)
		{
			_dockingManager.SaveConfigToStream(stream, Encoding.UTF8);
		}

		#endregion

		#region private methods

		/// <summary>
		/// Creates an Isolated Storage file name for the control manager.
		/// </summary>
		private string IsolatedStorageFileNameBase
		{
			// The base name is the docking container's Name plus "_dock", so each container keeps
			// its own layout files.
			get { return _dockingManager.Container.Name + "_dock"; }
		}

		private string IsolatedStorageFileNameWorkingArea
		{
			get
			{
				// Size formats as "{Width=W, Height=H}", so a container named MainForm on a 1920
				// by 1040 working area gets "MainForm_dock_{Width=1920, Height=1040}", giving one
				// layout per screen size.
				string fileName = IsolatedStorageFileNameBase + "_"
					+ Screen.PrimaryScreen.WorkingArea.Size;
				fileName = Path.Combine(Paths.IsolatedStoragePath, fileName);
				// The full path is cut to 250 characters to stay under the Windows path length
				// limit.
				if (fileName.Length > 250)
					fileName = fileName.Substring(0, 250);
				return fileName;
			}
		}


		/// <summary>
		/// Gets a corrospoding DockingContent from the Designer's Hashtable.
		/// </summary>
		/// <param name="control"></param>
		/// <returns></returns>
		private DockingContent GetDockContent(Control control)
		{
			DockingContent dc = null;
			if (_dockContents.Contains(control))
			{
				dc = _dockContents[control] as DockingContent;
			}

			return dc;
		}


		/// <summary>
		/// Attaches the hidden controls to the managed docking controls.
		/// </summary>
		private void AttachControls()
		{
			// In the designer the controls stay where they are; docking only happens at run time.
			if (DesignMode)
			{
				return;
			}

			// assume attach is a one time only event.
			if (_attachedControls)
			{
				return;
			}

			// Holds, for each dock state, the window created for the first content with that
			// state.
			var dockedWindows = new Hashtable();

			// взависимости от докинга хэш + DockingContext
			foreach (DictionaryEntry de in _dockContents)
			{
				var dc = de.Value as DockingContent;
				if (dc != null)
				{
					var state = dc.DockState;

					// The control is attached only now, since the content was created in
					// SetADockingEnable without one.
					dc.Control = de.Key as Control;
					_dockingManager.Contents.Add(dc);

					if (dockedWindows.ContainsKey(state))
					{
						// now we know that the content is in tab mode.
						var wc = dockedWindows[state] as WindowContent;
						if (wc != null)
						{
							// The content joins the existing window as a tab only when both it and
							// that window's first content are tabbed; otherwise it goes into the
							// window's zone at position 0.
							if ((dc.TabbedMode) && (((DockingContent) wc.Contents[0]).TabbedMode))
							{
								//position the WindowContent
								_dockingManager.AddContentToWindowContent(dc, wc);
							}
							else
							{
								_dockingManager.AddContentToZone(dc, wc.ParentZone, 0);
							}
						}
					}
					else
					{
						// Hashtable enumeration order is unspecified, so which content opens the
						// window for a state does not follow the order in which controls were
						// enabled. For example, two tabbed Left controls and one Bottom control
						// give one tabbed window on the left and one window at the bottom.
						var wc = _dockingManager.AddContentWithState(dc, state);
						dockedWindows.Add(state, wc);
					}
				}
			}

			_attachedControls = true;
		}


		/// <summary>
		/// Event handler for the ContainerControl Load Event.
		/// </summary>
		private void ContainerOnLoad(object sender, EventArgs e)
		{
			this.OnLoad(e);
		}

		/// <summary>
		/// Restores all User Control positions once the container form has loaded.
		/// </summary>
		public void OnLoad(EventArgs e)
		{
			// Controls are attached before any saved layout is read, so the layout is applied to
			// contents already in the manager.
			this.AttachControls();

			if (_autoPersistent == false)
			{
				return;
			}

			if (!File.Exists(this.IsolatedStorageFileNameWorkingArea))
			{
				return;
			}

			// Only the file for the current working-area size is read; a layout saved at another
			// screen size is not used.
			using (FileStream fs = File.Open(this.IsolatedStorageFileNameWorkingArea, FileMode.Open))
			{
				this.LoadConfigFromStream(fs);
			}
		}


		private void containerControl_ParentChanged(object sender, EventArgs e)
		{
			if (_initUserControlEvents)
				return;

			// If the control is not yet on a form the handler keeps listening, and hooks Load on
			// the first parent change that finds one.
			Form f = _containerControl.FindForm();
			if (f == null)
				return;

			f.Load -= ContainerOnLoad;
			f.Load += ContainerOnLoad;

			_initUserControlEvents = true;
		}

		#endregion


		#region IExtenderProvider Members

		private void InitializeComponent()
		{
		}

		public bool CanExtend(Object extendee)
		{
			//remove any controls that already have a default docking display.
			if (extendee is Form)
			{
				return false;
			}
			if (extendee is GroupBox)
			{
				return false;
			}
			if (extendee is ProgressBar)
			{
				return false;
			}
			if (extendee is Label)
			{
				return false;
			}
			if (extendee is TextBox)
			{
				return false;
			}
			if (extendee is ButtonBase)
			{
				return false;
			}
			if (extendee is StatusBar)
			{
				return false;
			}
			if (extendee is ToolBar)
			{
				return false;
			}
			return true;
		}

		#endregion

		#region Saving

		public void SaveToIsolatedStorage()
		{
			// A save already in progress on another thread makes this call return at once without
			// saving.
			if (!Monitor.TryEnter(this))
			{
				return;
			}

			try
			{
				if (!_autoPersistent)
				{
					return;
				}
				if (_resetIsolatedStoreage)
				{
					return;
				}

				// Monitor is reentrant on the same thread, so this flag is what stops a nested
				// call that DoEvents might trigger from writing while this save runs.
				_resetIsolatedStoreage = true;
				if (!Directory.Exists(Paths.IsolatedStoragePath))
					Directory.CreateDirectory(Paths.IsolatedStoragePath);
				// FileMode.Create overwrites the layout for the current working-area size.
				using (var fs = File.Open(this.IsolatedStorageFileNameWorkingArea, FileMode.Create))
				{
					this.SaveConfigToStream(fs);
				}

				Application.DoEvents();
				Thread.Sleep(11);
				_resetIsolatedStoreage = false;
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		#endregion
	}

	[CLSCompliant(false)]
	public class DockingContent : Content
	{
		private bool _tabbedMode;
		private DockStyle _dockStyle;

		public DockingContent(DockingManager dockingManager)
			: base(dockingManager)
		{
			this.CommonConstructor();
		}

		public DockingContent(DockingManager dockingManager, Control control)
			: base(dockingManager, control)
		{
			this.CommonConstructor();
		}

		private void CommonConstructor()
		{
			// New contents dock on the left, matching the Left default reported for controls
			// without docking.
			_dockStyle = DockStyle.Left;
		}

		internal State DockState
		{
			get
			{
				// Fill maps to the document area and each other side to the dock state of the same
				// name; any other value falls back to DockLeft.
				switch (_dockStyle)
				{
					case DockStyle.Left:
						return State.DockLeft;
					case DockStyle.Right:
						return State.DockRight;
					case DockStyle.Top:
						return State.DockTop;
					case DockStyle.Bottom:
						return State.DockBottom;
					case DockStyle.Fill:
						return State.Document;
					default:
						return State.DockLeft;
				}
			}
		}

		public DockStyle DockStyle
		{
			get { return _dockStyle; }
			set
			{
				// DockStyle.None is ignored, so the stored side is always one that DockState can
				// map.
				if (value == DockStyle.None)
				{
					return;
				}
				_dockStyle = value;
			}
		}

		public bool TabbedMode
		{
			get { return _tabbedMode; }
			set { _tabbedMode = value; }
		}
	}

	public class DockingManagerConverter : ExpandableObjectConverter
	{
		//for some reason the .DockManager property the expand arrow disappears unless
		//I hardcode this check in.
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(DockingManager))
				return true;
			return base.CanConvertTo(context, destinationType);
		}
	}
}
