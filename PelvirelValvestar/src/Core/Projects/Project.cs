/*
 * Holds a project's name, description, header fields and sizings, and keeps a dirty flag. Edits to
 * the name or description, a field value change, and any change, insertion or removal of a sizing
 * set that flag through SetDirty, which raises Changed on every call. Sizings are wired up when
 * they enter the Sizings collection and unwired when they leave it. Loading runs in two steps:
 * deserialize the XML, then rebuild each sizing's comment line breaks, recalculate it and clear
 * the dirty flags. Saving writes the XML back in the matching compressed format.
 * GetStatByValveIdCount adds up valve quantities per article number across all sizings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Collections;
using Pelvirel.Valvestar.Core.DAL;
using Pelvirel.Valvestar.Core.DAL.Designations;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Valves;
using Pelvirel.Valvestar.StateManagement;
using System.IO.Compression;
using System.Text.RegularExpressions;
using Pelvirel.Valvestar.Core.Utility;
using System.Runtime.Serialization;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Core.Projects
{
	[Serializable]
	public class Project : StatefulObject, IChange
	{
		/// <summary>
		/// Set only through SetDirty. Edits and sizing changes set it to true; load and save set it
		/// back to false.
		/// </summary>
		private bool _dirty = false;
		private string _path;
		private string _name;
		private string _description;
		private FieldCollection _fields;
		private Configuration _projectConfiguration;
		EntityInfo _projectInfo;

		/// <summary>
		/// Shared by the whole process through CurrentProject; nothing in this class assigns it.
		/// </summary>
		private static Project _current;
		private GenericCollection<Sizing> _sizings;

		#region Events
		#region Event handlers
		/// <summary>
		/// Each event starts as an empty delegate, so OnNameChanged and OnDescriptionChanged invoke
		/// theirs without a null check. RemoveAllSubscribers resets Changed and Saved to this same
		/// state.
		/// </summary>
		EventHandler _onChanged = delegate { };
		EventHandler _onSaved = delegate { };
		EventHandler _onNameChanged = delegate { };
		EventHandler _onDescriptionChanged = delegate { };
		#endregion

		public event EventHandler Changed
		{
			add { _onChanged += value; }
			remove { _onChanged -= value; }
		}

		///<summary>Is fired when project is saved to a file.</summary>
		public event EventHandler Saved
		{
			add { _onSaved += value; }
			remove { _onSaved -= value; }
		}

		///<summary>New project name is set.</summary>
		public event EventHandler NameChanged
		{
			add { _onNameChanged += value; }
			remove { _onNameChanged -= value; }
		}

		///<summary>New project description is set.</summary>
		public event EventHandler DescriptionChanged
		{
			add { _onDescriptionChanged += value; }
			remove { _onDescriptionChanged -= value; }
		}
		#endregion

		#region Public properties

		public EntityInfo ProjectInfo
		{
			get 
			{
				// Created on first read, so code that reads ProjectInfo gets an object even for a
				// project built with the parameterless constructor.
				if (_projectInfo == null)
				{
					_projectInfo = new EntityInfo();
				}
				return _projectInfo; 
			}
			set { _projectInfo = value; }
		}

		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				// Setting the same name again raises no event and leaves the dirty flag alone.
				// While _name is null, every assignment takes the full path.
				if ((_name != null) && (_name.Equals(value)))
					return;
				_name = value;
				OnNameChanged(EventArgs.Empty);
				SetDirty(true);
			}
		}
		
		#region Project description

		public string Description
		{
			// The description is stored with "\n" breaks and handed out with Environment.NewLine.
			// On Windows, for example, "a\r\nb" is stored as "a\nb" and read back as "a\r\nb".
			get { return _description.Replace("\n", System.Environment.NewLine); }
			set
			{
				if ((_description != null) && (_description.Equals(value)))
					return;
				_description = value.Replace(System.Environment.NewLine, "\n");

				OnDescriptionChanged(EventArgs.Empty);
				SetDirty(true);
			}
		}
		#endregion

		/// <summary>
		/// The path is not written into the XML; Load(string) and Save(string) set it.
		/// </summary>
		[XmlIgnore]
		public string Path
		{
			get { return _path; }
			set { _path = value; }
		}
		public FieldCollection Fields
		{
			get
			{
				if (_fields == null)
				{
					// The Inserted hook makes FieldInserted subscribe to each field added later,
					// so any field value change marks the project dirty.
					_fields = new FieldCollection();
					_fields.Inserted += new CollectionWithEvents.CollectionChange(FieldInserted);
				}
				return _fields;
			}
		}

		public Configuration Configuration { get { return _projectConfiguration; } set { _projectConfiguration = value; } }
		#endregion
		public static Project CurrentProject
		{
			get { return _current; }
			set { _current = value; }
		}
		
		/// <summary>
		/// Adds the twelve standard header fields in a fixed order. Each Add goes through the
		/// Fields getter, so every field gets the ValueChanged hook.
		/// </summary>
		protected void InitializeElements()
		{
			Fields.Add(new Pelvirel.Valvestar.Core.Collections.Field(DesignationNumbers.Commission));
			Fields.Add(new Pelvirel.Valvestar.Core.Collections.Field(DesignationNumbers.Customer));
			Fields.Add(new Pelvirel.Valvestar.Core.Collections.Field(DesignationNumbers.Client));
			Fields.Add(new Pelvirel.Valvestar.Core.Collections.Field(DesignationNumbers.Project_site));
			Fields.Add(new Pelvirel.Valvestar.Core.Collections.Field(DesignationNumbers.Plant));
            Fields.Add(new Pelvirel.Valvestar.Core.Collections.Field(DesignationNumbers.Location));
			Fields.Add(new Pelvirel.Valvestar.Core.Collections.Field(DesignationNumbers.Contractor));
			Fields.Add(new Pelvirel.Valvestar.Core.Collections.Field(DesignationNumbers.Project_reference));
			Fields.Add(new Pelvirel.Valvestar.Core.Collections.Field(DesignationNumbers.Doc));
			Fields.Add(new Pelvirel.Valvestar.Core.Collections.Field(DesignationNumbers.Place_of_installation));
			Fields.Add(new Pelvirel.Valvestar.Core.Collections.Field(DesignationNumbers.Job));
			Fields.Add(new Pelvirel.Valvestar.Core.Collections.Field(DesignationNumbers.Protected_equipment));
		}

		/// <summary>
		/// Leaves everything unset so the XmlSerializer, which needs a parameterless constructor,
		/// can fill the properties.
		/// </summary>
		public Project()
		{
		}
		public Project(bool init)
		{
			if (!init)
				return;
			// Writes the backing fields directly rather than the setters, so a new project starts
			// with no NameChanged or DescriptionChanged events and no call to SetDirty.
			this.ProjectInfo.Id = Guid.NewGuid().ToString();
			ProjectInfo.Created = DateTime.Now.ToString(Utils.GlobalDateTimeFormat);
			this._name = "[Project name]";
			this._description = "[Project description]";
			InitializeElements();
		}

		#region Serialization/Deserialization

		/// <summary>
		/// Throws FileNotFoundException when the file is missing. Otherwise it reads the GZip
		/// format through LoadUsingGZip and remembers the path for Save().
		/// </summary>
		public static Project Load(string path)
		{
			if (!File.Exists(path))
			{
				throw new FileNotFoundException(Utils.GetResourceString("Project.Load"), path);
			}
			Project project;
			using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read, 4096000, false))
			{
				project = LoadUsingGZip(stream);
			}
			if (project != null)
				project._path = path;
			Utils.UpdateOldProject(project);
			return project;
		}

		public static void FixShortPLFields(Sizing sizing)
		{
		}

		/// <summary>
		/// Reads the format that Utils.DecompressStream understands, which pairs with Save(Stream).
		/// Unlike LoadUsingGZip, it sets no GlobalHooks flags and does not re-link valve
		/// components.
		/// </summary>
		public static Project Load(Stream stream)
		{
			using (Stream decompressedStream = Utils.DecompressStream(stream))
			{
				XmlSerializer serializer = Utils.GetXmlSerializer(typeof(Project));
				Project project = (Project)serializer.Deserialize(decompressedStream);

				// The project flag is cleared before the loop; the sizing flags are cleared one by
				// one after each Recalculate.
				project.SetDirty(false);
				foreach (Sizing sizing in project.Sizings)
				{
					SerializableDictionary<int, string> comments = new SerializableDictionary<int, string>();
					foreach (int key in sizing.Comments.Keys)
					{
						// A comment stored as "a\nb" becomes "a\r\nb". The code builds a new
						// dictionary instead of changing entries while enumerating Keys, which
						// would make the enumerator throw.
						comments.Add(key, new Regex("\n")
							.Replace(sizing.Comments[key], "\r\n"));
					}
					sizing.Comments = comments;
					// Runs before Recalculate, so the recalculation sees the service condition
					// state this call sets.
					if (sizing.ServiceCondition != null)
						sizing.ServiceCondition.SetNewEnvPressureWithoutEvent();
					sizing.Recalculate();
					sizing.SetDirty(false);
				}
				Utils.UpdateOldProject(project);
				return project;
			}
		}

		public static Project LoadUsingGZip(Stream compressedStream)
		{
			Project project;
			// Disposing this GZipStream also disposes compressedStream, because leaveOpen is not
			// set.
			using (Stream stream = new GZipStream(compressedStream, CompressionMode.Decompress))
			{
				XmlSerializer serializer = Utils.GetXmlSerializer(typeof(Project));
				// The first delegate sets GlobalHooks.IsDeserializing and clears
				// DeserializedSizingConfiguration before Deserialize runs. The second resets both
				// when the using block disposes, including when Deserialize throws.
				using (DisposableAction disposableAction = new DisposableAction(
					delegate
					{
						GlobalHooks.IsDeserializing = true;
						GlobalHooks.DeserializedSizingConfiguration = null;
					},
					delegate
					{
						GlobalHooks.IsDeserializing = false;
						GlobalHooks.DeserializedSizingConfiguration = null;
					}))
					project = (Project)serializer.Deserialize(stream);
			}

			project.SetDirty(false);
			foreach (Sizing sizing in project.Sizings)
			{
				SerializableDictionary<int, string> comments = new SerializableDictionary<int, string>();
				foreach (int key in sizing.Comments.Keys)
				{
					comments.Add(key, new Regex("\n")
						.Replace(sizing.Comments[key], "\r\n"));
				}
				sizing.Comments = comments;
				if (sizing.ServiceCondition != null)
					sizing.ServiceCondition.SetNewEnvPressureWithoutEvent();
				sizing.Recalculate();
				sizing.SetDirty(false);
				foreach (Valve v in sizing.Valves)
				{

					// Points each valve's components back at the valve instance that
					// deserialization just created.
					v.Components.UpdateParentValve(v);


				}
			}
		

			Utils.UpdateOldProject(project);
			return project;
		}

		/// <summary>
		/// Saves the current object to file. You need update ProjectInfo properties manually.
		/// </summary>
		/// <returns></returns>
		public void Save(string path)
		{
			_path = path;
			// Serializes to a temporary file first, so an existing file at path is deleted only
			// after SaveUsingGZip has finished without throwing. Note that _path is already
			// updated above before writing starts.
			string tempFileName = System.IO.Path.GetTempFileName();
			using (FileStream stream = new FileStream(tempFileName, FileMode.Create, FileAccess.ReadWrite, FileShare.None, 4096000, false))
			{
				this.SaveUsingGZip(stream);
				stream.Flush();
			}
			if (File.Exists(path))
				File.Delete(path);
			File.Move(tempFileName, path);
			File.Delete(tempFileName);
		}

		/// <summary>
		/// Saves the current object to the stream. You need update ProjectInfo properties manually.
		/// </summary>
		/// <param name="stream"></param>
		public void Save(Stream stream)
		{
			if (stream == null)
				throw new ArgumentNullException("stream");
			// Stamps the modification time, then serializes from position 0 of a seekable stream
			// and hands that same stream to Utils.CompressStream. Sizings are marked clean first
			// and the project last.
			this._projectInfo.Modified = DateTime.Now.ToString(Utils.GlobalDateTimeFormat);
			stream.Seek(0, SeekOrigin.Begin);
			XmlSerializer serializer = Utils.GetXmlSerializer(typeof(Project));
			serializer.Serialize(stream, this);
			stream.Flush();
			Utils.CompressStream(stream);
			stream.Flush();
			foreach (Sizing sizing in this.Sizings)
			{
				sizing.SetDirty(false);
			}
			this.SetDirty(false);
		}

		public void SaveUsingGZip(Stream stream)
		{
			if (stream == null)
				throw new ArgumentNullException("stream");
			this._projectInfo.Modified = DateTime.Now.ToString(Utils.GlobalDateTimeFormat);
			stream.Seek(0, SeekOrigin.Begin);
			XmlSerializer serializer = Utils.GetXmlSerializer(typeof(Project));
			// leaveOpen is true, so the caller's stream survives. Disposing the GZipStream at the
			// end of the using block writes out the final compressed data before stream.Flush
			// runs.
			using (Stream gzipedStream = new GZipStream(stream, CompressionMode.Compress, true))
			{
				serializer.Serialize(gzipedStream, this);
				gzipedStream.Flush();
			}
			stream.Flush();
			foreach (Sizing sizing in this.Sizings)
			{
				sizing.SetDirty(false);
			}
			// Clearing the project flag last leaves it clean and raises Changed once more after
			// all the sizing updates.
			this.SetDirty(false);
		}

		/// <summary>
		/// Saves the current object to its current path. You need update ProjectInfo properties manually.
		/// </summary>
		public void Save()
		{
			// Uses the path set by the last Load(string) or Save(string).
			Save(_path);
		}

		#endregion

		public override string ToString()
		{
			return Name;
		}

		protected virtual void OnChanged()
		{
			EventHandler changedEvent = this._onChanged;
			if (changedEvent != null)
				changedEvent(this, EventArgs.Empty);
		}

		protected virtual void OnSaved()
		{
			EventHandler savedEvent = this._onSaved;
			if (savedEvent != null)
				savedEvent(this, EventArgs.Empty);
		}
		/// <summary>
		/// Raises Changed on every call, even when the flag already had this value.
		/// </summary>
		public void SetDirty(bool dirty)
		{
			this._dirty = dirty;
			OnChanged();
		}
		public bool IsDirty()
		{
			return this._dirty;
		}

		#region Collections
		/// <summary>
		/// XmlElement makes each sizing a repeated element directly under the project, with no
		/// wrapper element. The collection is created lazily and hooked so that insertions and
		/// removals reach SizingInserted and SizingRemoved.
		/// </summary>
		[XmlElement(typeof(Sizing))]
		public GenericCollection<Sizing> Sizings
		{
			get
			{
				if (this._sizings == null)
				{
					this._sizings = new GenericCollection<Sizing>();
					this._sizings.Inserted += new CollectionWithEvents.CollectionChange(SizingInserted);
					this._sizings.Removed += new CollectionWithEvents.CollectionChange(SizingRemoved);
				}
				return _sizings;
			}
		}
		#endregion
		#region Event handler methods
		private void SizingInserted(int index, object value)
		{
			// Throws ApplicationException for any item that is not a Sizing. Otherwise it sets the
			// back reference, subscribes to Changed, registers the sizing as aggregated state and
			// marks the project dirty.
			Sizing sizing = value as Sizing;
			if (sizing == null)
				throw new ApplicationException();
			sizing.ParentProject = this;
			sizing.Changed += new EventHandler(SizingChanged);
			AddAggregatedStatefulObject(sizing);
			this.SetDirty(true);
		}

		private void SizingChanged(object sender, EventArgs e)
		{
			this.SetDirty(true);
		}

		private void SizingRemoved(int index, object value)
		{
			// Undoes the insertion wiring: it unsubscribes from Changed and drops the sizing from
			// aggregated state.
			Sizing sizing = value as Sizing;
			if (sizing == null)
				throw new ApplicationException();
			sizing.Changed -= SizingChanged;
			RemoveAggregatedStatefulObject(sizing);
			this.SetDirty(true);
		}

		///<summary>Raises NameChanged event.</summary>
		protected virtual void OnNameChanged(EventArgs e)
		{
			_onNameChanged(this, e);
		}

		///<summary>Raises DescriptionChanged event.</summary>
		protected virtual void OnDescriptionChanged(EventArgs e)
		{
			_onDescriptionChanged(this, e);
		}

		/// <summary>
		/// The cast throws InvalidCastException if anything other than a Field is inserted.
		/// </summary>
		private void FieldInserted(int index, object value)
		{
			((Field)value).ValueChanged += new EventHandler(Project_ValueChanged);
		}

		private void Project_ValueChanged(object sender, EventArgs e)
		{
			this.SetDirty(true);
		}

		#endregion
		#region StatefulObject implementation

		protected override void OnUpdateState()
		{
			ClearState();
		}

		#endregion
		#region Event subscribers manual release methods
		#region IChange Members

		/// <summary>
		/// Only Changed and Saved are reset; NameChanged and DescriptionChanged keep their
		/// subscribers.
		/// </summary>
		private void RemoveAllSubscribers()
		{
			_onChanged = delegate { };
			_onSaved = delegate { };
		}

		#endregion
		#endregion
		#region Serialization events

		/// <summary>
		/// OnSerializing takes effect only for formatter-based serialization, not for the
		/// XmlSerializer used by Save. Subscribers are dropped first so their targets are not
		/// serialized along with the project.
		/// </summary>
		[OnSerializing]
		internal void OnSerializingMethod(StreamingContext context)
		{
			RemoveAllSubscribers();
		}

		#endregion

		#region Valve Stat Methods

		//This method returns the list of valves data
		//required to form Valve Stat Report. This method 
		//scans all sizings and collects pairs such as:
		//Valve ArticleNumber - Total valve quantity in the entire project.
		public SortedDictionary<string, int> GetStatByValveIdCount(out Valve[] valves)
		{
			return GetStatByValveIdCount(this, out valves);
		}

		/// <summary>
		/// Example: sizing one holds article A with quantity 2, and sizing two holds A with
		/// quantity 3 and B with quantity 1. The result is {A: 5, B: 1}, and valves holds the first
		/// A valve seen and the B valve. valves is null when the project is null or contains no
		/// valves.
		/// </summary>
		public static SortedDictionary<string, int> GetStatByValveIdCount(Project project, out Valve[] valves)
		{
			SortedDictionary<string, int> stat = new SortedDictionary<string, int>();
			SortedList<string, Valve> sizingStat = new SortedList<string, Valve>();
			int i;
			
			if (project != null
				&& project.Sizings != null
				&& project.Sizings.Count > 0)
			{
				foreach (Sizing sizing in project.Sizings)
				{
					foreach (Valve valve in sizing.Valves)
					{
						if (stat.ContainsKey(valve.ArticleNumber))
						{
							stat[valve.ArticleNumber] += valve.QuantityOfValves;
						}
						else
						{
							stat.Add(valve.ArticleNumber, valve.QuantityOfValves);
							sizingStat.Add(valve.ArticleNumber, valve);
						}
					}
				}
			}

			if (stat.Count > 0)
			{
				valves = new Valve[stat.Count];
				i = 0;
				// sizingStat is sorted by the same string keys as stat, so valves[i] lines up with
				// the i-th entry of the returned dictionary.
				foreach (Valve valve in sizingStat.Values)
				{
					valves.SetValue(valve, i);
					++i;
				}
			}
			else
				valves = null;
			sizingStat.Clear();
			return stat;
		}

		#endregion
	}

	#region ProjectEventArgs

	[Serializable]
	public class ProjectEventArgs : EventArgs
	{
		private Project _project;
		private Action _action;

		public ProjectEventArgs(Project project, Action action)
		{
			_project = project;
			_action = action;
		}

		public Project Project
		{
			get { return _project; }
		}

		public Action Action
		{
			get { return _action; }
		}
	}

	#endregion
}
