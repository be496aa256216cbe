using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using Pelvirel.Valvestar.Core.Dictionary;
using Pelvirel.Valvestar.Core.Profiles;

namespace
Pelvirel.Valvestar.Core.Profiles
{
/// <summary>
/// Datatype for holding the Option codes; Inspections and Certificates, with their
/// texts, ordering and selection status, along with the list of translations.
/// </summary>
[
Serializable
]
public class
OptionCodes :
IXmlSerializable
{
	// this class is really something of a composite of classes, since it also implements
	// the behaviour for other classes used to hold the option code data. They are however
	// declared as public classes outside the OptionCodes scope, since these are part of the
	// public API available to the users of this class - the actual Option Codes object is
	// created by external classes, and in fact is global to the application.

	#region Contents

	List<OptionEntry>
	_inspections;
	List<OptionEntry>
	_certificates;

	// all properties are 'optionlists', indexed either by Option or CustomOption.
	// The separation here is not crucial, but avoids type checking for every request.
	OptionList
	_inspectionList;
	OptionList
	_certificateList;
	CustomOptionList
	_custominspList;
	CustomOptionList
	_customcertList;

	TranslationDict
	_trans;

	int[]
	_langs;

	bool
	_defaultsLoaded;

	/// <summary>Enumeration to signal the type of change we are reporting through the event</summary>
	[
	Flags
	]
	public enum
	ChangeType :
	int {
		/// <summary>
		/// No data have been altered.
		/// </summary>
		None =          0x0000,
		/// <summary>
		/// Codes are added/removed or a selection state has changed.
		/// </summary>
		Options =       0x0001,
		/// <summary>
		/// Custom options are changed.
		/// </summary>
		CustomOptions = 0x0002,
	}

	/// <summary>
	/// Event handler delegate for option codes changed event.
	/// </summary>
	/// <param name="sender">The caller of the event.</param>
	/// <param name="changeType">Description of the change that has occurred.</param>
	public delegate void
	OptionCodesChangedEventHandler(
		object
		sender,
		OptionCodes.ChangeType
		changeType);

	/// <summary>
	/// This event is fired whenever one of the option codes changed, or
	/// the relevant translations have changed.
	/// To detect translation updates, register for an "Updated" event from the
	/// Dictionary as well.
	/// </summary>
	public event OptionCodes.OptionCodesChangedEventHandler
	Changed {
		add { _changed += value; }
		remove { _changed -= value; }
	}

	/// <summary>Backing store for the event</summary>
	OptionCodes.OptionCodesChangedEventHandler
	_changed = delegate(object x, OptionCodes.ChangeType y) { };

	/// <summary>
	/// Method to help fire the event.
	/// </summary>
	/// <param name="changeType">The type of change to report</param>
	private void
	ContentChanged(
		OptionCodes.ChangeType
		changeType)
	{
		// The backing delegate starts as an empty method, so it is only null if every handler,
		// including that one, has been removed.
		if (_changed != null) _changed(this, changeType);
	}

	/// <summary>Property flags - specifies which property has changed</summary>
	internal enum
	Prop :
	uint
	{
		/// <summary>Option text has changed</summary>
		Text        = 0x00001,
		/// <summary>Option Selected has changed</summary>
		Selected    = 0x00002,
		/// <summary>All properties are to be assumed changed</summary>
		All     = 0xffff
	}

	static String
	GetPropertyName(
		OptionCodes.Prop
		prop)
	{
		// Prop.All gives a null property name. In PropertyChangedEventArgs a null name means every
		// property has changed.
		switch (prop)
		{
		case OptionCodes.Prop.Text:       return "Text";
		case OptionCodes.Prop.Selected:   return "Selected";
		case OptionCodes.Prop.All:        return null;
		}

		return null;
	}

	/// <summary>
	/// Contains information about a number of inspections; this list
	/// returns the 'standard inspections'.
	/// If custom inspections exist, these are returned in a seprate
	/// list, see CustomInspections.
	/// </summary>
	public OptionCodes.OptionList
	Inspections {
		get { return _inspectionList; }
	}

	/// <summary>Retrieves the custom inspection option table.</summary>
	public OptionCodes.CustomOptionList
	CustomInspections {
		get { return _custominspList; }
	}

	/// <summary>
	/// Contains information about a number of certificates; this list
	/// returns the 'standard certificates'.
	/// If custom certificates exist, these are returned in a seprate
	/// list, see CustomCertificates.
	/// </summary>
	public OptionCodes.OptionList
	Certificates {
		get { return _certificateList; }
	}

	/// <summary>Retrieves the custom certificates option table.</summary>
	public OptionCodes.CustomOptionList
	CustomCertificates {
		get { return _customcertList; }
	}

	public
	OptionCodes()
	{
		this._inspections = new List<OptionEntry>();
		this._certificates = new List<OptionEntry>();
		this._trans = new TranslationDict();
		// default lang is the app default, unless we are loaded with something else
		this._langs = new int[] { LangDict.DefaultLang };

		this._inspectionList = new OptionList(this, _inspections);
		this._certificateList = new OptionList(this, _certificates);
		this._custominspList = new CustomOptionList(this, _inspections);
		this._customcertList = new CustomOptionList(this, _certificates);
	}

	/// <summary>
	/// A null string and an empty string count as equal, and neither equals any non-empty string.
	/// Otherwise the comparison is ordinal.
	/// </summary>
	private bool
	StringsEqual(
		String
		s1,
		String
		s2)
	{
		// two strings are equal if they both are empty
		if (String.IsNullOrEmpty(s1) && String.IsNullOrEmpty(s2)) return true;
		// otherwise use the string compare
		return String.Equals(s1, s2);
	}

	/// <summary>
	/// Options are matched by reference, not by code. A code listed as both inspection and
	/// certificate has two different Option objects, so each resolves to its own entry.
	/// </summary>
	private OptionEntry
	FindEntry(
		OptionCodes.Option
		opt)
	{
		for (int i = 0; i < _inspections.Count; i ++)
		{
			if (Object.ReferenceEquals(_inspections[i]._opt, opt))
				return _inspections[i];
		}
		for (int i = 0; i < _certificates.Count; i ++)
		{
			if (Object.ReferenceEquals(_certificates[i]._opt, opt))
				return _certificates[i];
		}

		// this really shouldn't happen..
		return null;
	}

	/// <summary>
	/// An empty string is returned when the option belongs to neither list or has no text, so
	/// callers never get null.
	/// </summary>
	private String 
	GetText(
		OptionCodes.Option
		opt)
	{
		String text = null;
		OptionEntry entry = FindEntry(opt);
		if (entry != null)
			text = _trans.GetText(entry._textID);

		return (text == null) ? String.Empty : text;
	}

	private bool
	IsOptionSelected(
		OptionCodes.Option
		insp)
	{
		OptionEntry entry = FindEntry(insp);
		return (entry == null) ? false : entry._selected;
	}

	private void
	SelectOption(
		OptionCodes.Option
		insp,
		bool
		select)
	{
		OptionEntry entry = FindEntry(insp);
		ChangeType changeset = ChangeType.None;
		
		if (entry != null && entry._selected != select)
		{
			entry._selected = select;
			entry._opt.OnPropertyChanged(OptionCodes.Prop.Selected);
			changeset = ChangeType.Options;
		}

		if (changeset != ChangeType.None)
			ContentChanged(changeset);
	}

	#endregion Contents

	#region Custom data

	private void
	InitCustomOptions(
		SortedList<String, OptionCodes.CustomOption>
		custOpts,
		List<OptionCodes.OptionEntry>
		entries)
	{
		// clear the local representation
		custOpts.Clear();

		// go though our list of all options, find the custom ones and initialise
		// the parallell structure.
		for (int i = 0; i < entries.Count; i ++)
		{
			// Only custom entries are copied into the editable list. Texts are copied only for the
			// languages held in the langs array, and a missing translation leaves that language
			// unset.
			if (entries[i]._opt.Custom)
			{
				OptionEntry entry = entries[i];
				// found a custom one! create an interface entry
				OptionCodes.CustomOption copt =
					new OptionCodes.CustomOption(this, entry._opt.Code);
				// load the translations
				for (int t = 0; t < _langs.Length; t++)
				{
					String txt = null;
					if (_trans.TryGetText(entry._textID, _langs[t], out txt))
					copt.SetLocalisedText(_langs[t], txt);
				}
				// and also the selected status
				copt.Selected = entry._selected;
				// commit to structure
				custOpts.Add(copt.Code, copt);

				// next possible one
			}
		}
	}

	private void
	CommitCustomOptions(
		SortedList<String, OptionCodes.CustomOption>
		custOpts,
		List<OptionCodes.OptionEntry>
		entries)
	{
		// this is a but tedious...
		// First we make a list of all existing codes, to see which ones
		// are no longer in the custom option interface.
		List<String> expcust = new List<String>();
		// get the list..
		for (int i = 0; i < entries.Count; i ++)
		{
			if (entries[i]._opt.Custom)
				expcust.Add(entries[i]._opt.Code);
		}

		// and see which ones are no longer
		bool changes = false;
		// Custom entries missing from the edited list are removed, and their translation texts are
		// removed with them. Standard entries are never touched here, because only codes flagged
		// Custom are collected into the list.
		foreach (String cd in expcust)
		{
			if (!custOpts.ContainsKey(cd))
			{
				// failed to find this custom option in the latest user update
				// remove it from our lookup table
				OptionEntry rem = FindCustomOption(cd, entries);
				if (rem != null)
				{
					_trans.Remove(rem._textID);
					entries.Remove(rem);

					// register that we have made changes that need rendering
					changes = true;
				}
			}
		}

		// next, go through the custom options in the user interface list, and process them:
		for (int i = 0; i < custOpts.Count; i ++)
		{
			String code = custOpts.Keys[i];
			OptionCodes.CustomOption opt = custOpts[code];
			// check to see if we have an entry for this already
			OptionEntry local = FindCustomOption(code, entries);
			if (local != null)
			{
				// simple - just update all translations for the option.

				for (int t = 0; t < _langs.Length; t++)
				{
					String txt = opt.GetLocalisedText(_langs[t]);
					_trans.SetText(local._textID, _langs[t], txt);
				}

				// and commit selection
				SelectOption(local._opt, opt.Selected);
				// the result of the SelectOption below is the Options change event reported
				// with 'changes = true', so no need to report it explictly.
			}
			else
			{
				// the user has added a new option. first make sure the code we are
				// copying won't collide with existing ones (from the original setup).
				bool copyok = true;
				// The test is case-sensitive and runs against every entry, standard ones included.
				// A code that matches an existing standard option exactly is therefore dropped
				// without notice, and no entry is created for it.
				for (int e = 0; e < entries.Count; e++)
				{
					if (String.Equals(entries[e]._opt.Code, code))
					{ copyok = false; break; }
				}

				if (copyok)
				{
					// A new custom entry gets a fresh text ID. Its texts are copied in only for
					// the languages held in the langs array, so texts for any other LCID on the
					// custom option are dropped.
					int txtid = _trans.GenerateTextID();
					// create an entry
					OptionCodes.Option no = new OptionCodes.Option(this, code, true);
					OptionCodes.OptionEntry ne = new OptionCodes.OptionEntry(no, txtid, false);
					// add to the option entry list
					entries.Add(ne);
					// copy all texts
					for (int t = 0; t < _langs.Length; t++)
					{
						String txt = opt.GetLocalisedText(_langs[t]);
						_trans.SetText(ne._textID, _langs[t], txt);
					}
					// commit selection
					SelectOption(ne._opt, opt.Selected);

					// register that we have to re-render codes
					changes = true;
				}
			}
		}

		if (changes)
		{
			// Sorting by code keeps the list in the same order that InitContent gives it. The sort
			// runs only when an entry was added or removed, because a text or selection update
			// leaves the order unchanged.
			entries.Sort(new OptionComparer());
		}
	}

	private OptionEntry
	FindOption(
		String
		code,
		List<OptionCodes.OptionEntry>
		entries)
	{
		foreach (OptionCodes.OptionEntry ie in entries)
		{
			// Matching ignores case, so "abc" finds the entry "ABC". The first match in list order
			// wins.
			if (String.Equals(ie._opt.Code, code, StringComparison.InvariantCultureIgnoreCase))
				return ie;
		}

		return null;
	}

	private OptionEntry
	FindCustomOption(
		String
		code,
		List<OptionCodes.OptionEntry>
		entries)
	{
		OptionEntry ie = FindOption(code, entries);
		if (ie == null || !ie._opt.Custom)
			return null;
		return ie;
	}

	private void
	ApplySelectionForOptions(
		String[]
		codes,
		List<OptionCodes.OptionEntry>
		entries)
	{
		// first see if there are any changes compared to the current state
		// since we may just as well break out early if not.
		bool ctx = false;
		// This first pass only checks whether anything would change. It stops at the first
		// difference, so when nothing changes no flags are touched and no events fire.
		for (int i = 0; i < entries.Count; i ++)
		{
			String oe = entries[i]._opt.Code;
			bool prev = entries[i]._selected;

			// see if this code is in the table
			bool next = false;
			// A null codes array counts as no codes selected. After the early check, every entry
			// then ends up deselected.
			for (int c = 0; codes != null && c < codes.Length; c ++)
			{
				// String::Compare can't handle nulls
				if (String.Equals(codes[c], oe))
				{
					next = true; break;
				}
			}

			// changed?
			if (prev != next)
			{ ctx = true; break; }
		}

		// no change?
		if (!ctx) return;

		// clear all flags
		for (int i = 0; i < entries.Count; i ++)
		{
			// Every flag is cleared before the requested ones are set, so the result depends only
			// on the codes given and not on the earlier state. Codes with no matching entry are
			// ignored.
			entries[i]._selected = false;
		}

		// set new flags
		if (codes != null && codes.Length > 0)
		{
			foreach (String cd in codes)
			{
				OptionCodes.OptionEntry entry = null;
				for (int e = 0; e < entries.Count; e ++)
				{
					if (String.Equals(entries[e]._opt.Code, cd))
					{
						entry = entries[e];
						break;
					}
				}

				if (entry != null)
					entry._selected = true;
			}
		}

		{
			// first fire a 'selected changed' event for all options
			for (int i = 0; i < entries.Count; i ++)
			{
				// Once anything has changed, Selected is reported for every option, not only the
				// ones that flipped. The content event is raised after all of these.
				entries[i]._opt.OnPropertyChanged(OptionCodes.Prop.Selected);
			}

			// then fire a general 'content changed' event
			ContentChanged(OptionCodes.ChangeType.Options);
		}
	}
	#endregion Custom data

	#region Load/Store

	/// <summary>
	/// Reinit our data content..
	/// </summary>
	private void
	InitContent()
	{
		// The language list is taken from the dictionary at this point, replacing the default
		// single language set up in the constructor. Both the custom text copies and the
		// translation store depend on this list.
		_langs = VsDictionary.Languages.GetLangIds();
		_trans.InitLangs(_langs);

		// Both lists are kept sorted by code. ReadXml, the database load and the custom commit can
		// each append entries out of order.
		OptionComparer oc = new OptionComparer();
		if (_inspections != null && _inspections.Count > 0)
			 _inspections.Sort(oc);
		if (_certificates != null && _certificates.Count > 0)
			 _certificates.Sort(oc);

		// refresh the editable custom option lists from the entries
		_custominspList.InitContent();
		_customcertList.InitContent();
	}

	/// <summary>
	/// Empty out all our contents
	/// </summary>
	private void
	ClearContent()
	{
		_inspections.Clear();
		_certificates.Clear();
		_trans.Clear();
		_defaultsLoaded = false;
	}

	private void
	LoadOptionCodes(
		DbConnection
		conn)
	{
		using (DbCommand cmd = conn.CreateCommand())
		{
			cmd.CommandText =
@"select 
  oc.id, oc.textid, oc.ordgrpid,
  oc.ismatcert, oc.isinspection
from
  OPTIONCODE oc
order by
  oc.id";
			using (DbDataReader r = cmd.ExecuteReader())
			{
				// list of inspections
				while (r.Read())
				{
					bool iscert = (Boolean)r["ismatcert"];
					bool isinsp = (Boolean)r["isinspection"];
					String id = r["id"] as String;
					// A null text ID or order group is read as 0. The order group is read but not
					// stored in any entry.
					int txt = Convert.IsDBNull(r["textid"]) ? 0 : (int)r["textid"];
					int ord = Convert.IsDBNull(r["ordgrpid"]) ? 0 : (int)r["ordgrpid"];

					// inspections and certificates are not mutually exclusive
					if (iscert)
					{
						// If an entry with this code already came from XML, the database row
						// claims it. It is marked as standard and takes the database text ID, and
						// its selection state is kept.
						OptionEntry e = FindOption(id, _certificates);
						if (e != null)
						{
							e._opt.SetCustom(false);
							e._textID = txt;
						}
						else
						{
							// A code can be both a certificate and an inspection. In that case it
							// gets two separate Option objects, one in each list.
							e = new OptionEntry(
								new OptionCodes.Option(this, id, false), txt, false);
							_certificates.Add(e);
						}
					}

					if (isinsp)
					{
						OptionEntry e = FindOption(id, _inspections);
						if (e != null)
						{
							e._opt.SetCustom(false);
							e._textID = txt;
						}
						else
						{
							e = new OptionEntry(
								new OptionCodes.Option(this, id, false), txt, false);
							_inspections.Add(e);
						}
					}
				}
			}
		}
	}

	private void
	LoadTranslations(
		DbConnection
		conn)
	{
		// make a list of the TR_IDs, and then
		// load them in one operation
		List<int> trids = new List<int>();
		foreach (OptionCodes.OptionEntry i in _inspections)
		{
			// all non-custom options get loaded from DB
			if (!i._opt.Custom && !trids.Contains(i._textID))
				trids.Add(i._textID);
		}
		foreach (OptionCodes.OptionEntry c in _certificates)
		{
			if (!c._opt.Custom && !trids.Contains(c._textID))
				trids.Add(c._textID);
		}
		if (trids.Count > 0)
			_trans.Load(conn, trids);
		// next: custom part is loaded from xml
	}

	/// <summary>
	/// If desired, you can retrieve the default list from the database
	/// before any xml load (if neccessary) by calling this explicitly.
	/// The call of LoadDefaultsFromDatabase is implicit on any ReadXml.
	/// </summary>
	public void
	LoadDefaultsFromDatabase()
	{
		// only do this once..
		if (_defaultsLoaded)
			return;

		using (DbConnection conn
			= Utils.GetApplicationDbProviderFactory().CreateConnection())
		{
			conn.ConnectionString = Utils.ApplicationDatabaseConnectionString;
			conn.Open();

			LoadOptionCodes(conn);
			LoadTranslations(conn);

			conn.Close();
			// The flag is set only after both loads finish. If either one throws, the next call
			// will try again.
			_defaultsLoaded = true;
		}

		InitContent();
	}

	private void
	ReadOptions(
		XmlReader
		reader,
		List<OptionCodes.OptionEntry>
		entries)
	{
		bool cont = true;
		// The depth is captured on the container element. Reading stops at the end element at that
		// same depth, which leaves the reader positioned on the container's closing tag.
		int depth = reader.Depth;

		while (reader.Read())
		{
			switch (reader.NodeType)
			{
			case XmlNodeType.Element:
				// inspection?
				if ("opt" == reader.Name)
				{
					// process the node
					ReadOption(reader, entries);
				}
				break;

			case XmlNodeType.EndElement:
				if (depth == reader.Depth) cont = false;
				break;
			}

			// check for the end of our scope
			if (!cont) return;
		}
	}

	private void
	ReadOption(
		XmlReader
		reader,
		List<OptionCodes.OptionEntry>
		entries)
	{
		String code = null;
		int textid = 0;
		bool selected = false;
		bool custom = false;

		if (reader.HasAttributes)
		{
			while (reader.MoveToNextAttribute())
			{
				switch (reader.Name)
				{
				case "code":    code = reader.Value; break;
				// Convert.ToInt32 throws on a text ID that is not numeric. That exception is not
				// caught here, so it aborts the whole read.
				case "textid":  textid =
					Convert.ToInt32(reader.Value, NumberFormatInfo.InvariantInfo);
					break;
				case "selected":
					// empty value is often a sign of external 'tampering'
					// with the file, just ignore it.
					if (String.IsNullOrEmpty(reader.Value)) break;
					// Comparison ignores case, so "y" and "Y" both select the option. Any other
					// value leaves the option unselected.
					selected = (0 == String.Compare(reader.Value, "Y", true));
					break;

				case "custom":
					// bool-null value.
					String txt = reader.Value;
					if (!String.IsNullOrEmpty(txt))
						custom = (0 == String.Compare(txt, "Y", true));
					break;
				}
			}
		}

		// An opt element with no code attribute is skipped without notice.
		if (code == null) return;

		OptionEntry entry =
			new OptionEntry(new OptionCodes.Option(this, code, custom), textid, selected);
		entries.Add(entry);
	}

	/// <summary>Internal serialization helper method - stores option codes</summary>
	private void
	WriteOptions(
		XmlWriter
		writer,
		List<OptionCodes.OptionEntry>
		entries)
	{
		for (int i = 0; i < entries.Count; i ++)
		{
			OptionCodes.OptionEntry entry = entries[i];
			// selected an non-selected options are stored in a _clean_ file (with all
			// default codes), but only _selected_ codes are stored in a 'save' - the output
			// files we use to retain state info. Custom options are a different matter.
			// They always need to be saved.
			if (entry._selected || entry._opt.Custom)
			{
				writer.WriteStartElement("opt");
				writer.WriteAttributeString("code", entry._opt.Code);
				writer.WriteAttributeString("textid",
					Convert.ToString(entry._textID, NumberFormatInfo.InvariantInfo));

				// selected may be omitted if false (reduces size of profiles)
				if (entry._selected)
					writer.WriteAttributeString("selected", "Y");

				// custom flag is only stored if set - we might skip this attrib
				if (entry._opt.Custom)
					writer.WriteAttributeString("custom", "Y");

				writer.WriteEndElement();
			}
		}
	}

	#endregion Load/Store

	#region IXmlSerializable

	public
	XmlSchema
	GetSchema()
	{
		// can't issue schemas for this
		return null;
	}

	public void
	ReadXml(
		XmlReader
		reader)
	{
		// there might be e.g. texts loaded from the DB; drop them,
		// since we want to prepare for an xml load
		ClearContent();

		// parse scope control
		bool cont = true;
		int depth = reader.Depth;

		while (reader.Read())
		{
			switch (reader.NodeType)
			{
			case XmlNodeType.Element:
				// Empty elements are skipped. An empty inspections element has no end tag, so
				// ReadOptions would otherwise run on past its scope.
				if (!reader.IsEmptyElement)
				{
					// inspection?
					if ("inspections" == reader.Name)
					{
						// defer to subroutine
						ReadOptions(reader, _inspections);
					}
					else if ("certificates" == reader.Name)
					{
						// defer to subroutine
						ReadOptions(reader, _certificates);
					}
					else if ("translations" == reader.Name)
					{
						// initialise a new DB
						_trans.ReadTranslationStrings(reader);
					}
				}
				break;

			case XmlNodeType.EndElement:
				if (depth == reader.Depth)
				{
					// Consuming our own end element leaves the reader past this object's scope, as
					// the XmlSerializer expects.
					reader.ReadEndElement();
					cont = false;
				}
				break;
			}

			// check for the end of our scope
			if (!cont) break;
		}

		// now merge the database defaults and update all structures
		LoadDefaultsFromDatabase();
	}

	/// <summary>
	/// This method is designed to support serializing/deserializing the data to/from
	/// XML using the standard .NET Xml Serializer. To customize serializing/deserializing
	/// further, the IXmlSerializable interface can be implemented.
	/// Note that this data is mostly used in ApplicationState storage, and in external API
	/// accesses.
	/// </summary>
	/// <param name="writer">The target destination to write XML to</param>
	public void
	WriteXml(
		XmlWriter
		writer)
	{
		writer.WriteStartElement("inspections");
		// include all inspections, since we don't want to load defaults from DB
		WriteOptions(writer, _inspections);
		writer.WriteEndElement();

		writer.WriteStartElement("certificates");
		WriteOptions(writer, _certificates);
		writer.WriteEndElement();

		// and then write all translations as well
		List<int> transids = _inspectionList.GetCustomTextIds();
		transids.AddRange(_certificateList.GetCustomTextIds());

		// write 'custom' dictionary for all texts used
		_trans.WriteTranslationStringsByTextId(writer, transids);
	}

	#endregion IXmlSerializable
	
	#region Helper classes

	[
	Serializable
	]
	public class
	Option
	{
		// fields private to this class
		OptionCodes _comps;
		String _code;
		bool _custom;

		internal
		Option(
			OptionCodes
			comps,
			String
			code,
			bool
			custom)
		{
			this._comps = comps;
			this._code = code;
			this._custom = custom;
		}

		/// <summary>The 3-letter technical code for the option, like ABC</summary>
		public String
		Code {
			get { return _code; }
		}

		/// <summary>The localised text describing the code</summary>
		public String
		Text {
			get { return _comps.GetText(this); }
		}

		/// <summary>Whether or not this code should be selected for output</summary>
		public bool
		Selected {
			get { return _comps.IsOptionSelected(this); }
			set { _comps.SelectOption(this, value); }
		}

		/// <summary>Returns whether this option is custom_created or not</summary>
		public bool
		Custom {
			get { return _custom; }
		}

		/// <summary>Internal only - used to rebind options</summary>
		internal void
		SetCustom(
			bool
			custom)
		{
			this._custom = custom;
		}

		/// <summary>
		/// Event to report when one or more properties are updated.
		/// Note that all events are assumed to have changed at binding time.
		/// The reason for reporting code property changes is that these can indeed
		/// change when a user commits a user operation for custom inspections!
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged {
			add    { _prch += value; }
			remove { _prch -= value; }
		}

		/// <summary>Backing for the PropertyChanged Event</summary>
		PropertyChangedEventHandler
		_prch = delegate(object a, PropertyChangedEventArgs b) {};

		/// <summary>Method used to fire the PropertyChanged event</summary>
		/// <param name="prop">Description of property that has changed</param>
		internal void
		OnPropertyChanged(
			OptionCodes.Prop
			prop)
		{
			PropertyChangedEventHandler handler = _prch;

			// no subscribers?
			if (handler == null) return;

			// find the corresponding name
			String p = OptionCodes.GetPropertyName(prop);

			handler(this, new PropertyChangedEventArgs(p));
		}
	}
	
	/// <summary>Option data holder class for custom option codes</summary>
	[
	Serializable
	]
	public class
	CustomOption
	{
		// fields
		String
		_code; // 3 letter code
		bool
		_selected; // selected?
		List<CustomOption.LocText>
		_texts; // localised texts

		// this relation is only maintained to be able to perform language-specific
		// text operations - in all other aspects the text is self-contained.
		OptionCodes _comps;

		internal
		CustomOption(
			OptionCodes
			comps,
			String
			code)
		{
			this._comps = comps;
			this._code = code;
			this._selected = false;
			this._texts = new List<CustomOption.LocText>();
		}

		/// <summary>The 3-letter code for the option</summary>
		public String Code
		{
			get { return _code; }
		}

		/// <summary>The user-defined text that this option relates to</summary>
		public String Text
		{
			// contrary to Option class, we allow getting/setting text as
			// a convenience, so as to not unnecessarily obstruct the UI through the lack
			// of comfort.
			get
			{
				// gets the current version's localized text..
				int curlcid = CultureInfo.CurrentCulture.LCID;
				// Lookup order: the current culture first, then each installed language in langs
				// order, and finally the first stored text when there is no parent. For example, a
				// text stored only under LCID 1031, with a current culture of 1033, is found
				// through the langs loop.
				String txt = GetLocalisedText(curlcid);

				// if empty, this we try to get it by other means.
				if (txt == null && _texts.Count > 0)
				{
					if (_comps == null)
					{
						// special case; if no comps, we don't know what to do.
						txt = _texts[0]._text;
					}
					else
					{
						// we have a relation to our comps, and can search through
						// the languages that are installed. Just return the first match.
						for (int i = 0; i < _comps._langs.Length; i ++)
						{
							if (_comps._langs[i] != curlcid)
							{
								txt = GetLocalisedText(_comps._langs[i]);
								if (txt != null) break;
							}
						}
					}
				}

				// if it's still empty, return empty..
				return txt ?? String.Empty;
			}

			// Setting null or an empty string removes the text for the current culture instead of
			// storing an empty text.
			set { SetLocalisedText(CultureInfo.CurrentCulture.LCID, value); }
		}

		/// <summary>Whether this option code is to be included in output</summary>
		public bool Selected
		{
			get { return _selected; }
			// This only changes the editable copy. The real entry's selection is updated when
			// Commit runs.
			set { _selected = value; }
		}

		/// <summary>Get localized text based on LCID</summary>
		public String
		GetLocalisedText(
			int
			lcid)
		{
			String match = null;
			for (int i = 0; i < _texts.Count; i ++)
			{
				if (lcid == _texts[i]._lcid)
				{
					match = _texts[i]._text;
					break;
				}
			}
			return match;
		}

		/// <summary>Set localized text based on LCID</summary>
		public void
		SetLocalisedText(
			int
			lcid,
			String
			text)
		{
			int idx = -1; 

			// find existing one
			for (int i = 0; i < _texts.Count; i ++)
			{
				if (lcid == _texts[i]._lcid)
				{ idx = i; break; }
			}

			if (idx != -1)
			{
				// found lcid entry; either 
				// remove it if text set to null, or..
				if (String.IsNullOrEmpty(text))
				{ _texts.RemoveAt(idx); }
				else
				{
					// replace its text
					_texts[idx]._text = text;
				}
			}
			else
			{
				// no entry for this LCID; add if text wasn't null.
				if (!String.IsNullOrEmpty(text))
				{
					CustomOption.LocText lt =
						new CustomOption.LocText(lcid, text);
					_texts.Add(lt);
				}
			}
		}

		[
		Serializable
		]
		private class
		LocText
		{
			internal int    _lcid;
			internal String _text;

			internal
			LocText(
				int
				lcid,
				String
				text)
			{
				this._lcid = lcid;
				this._text = text;
			}
		}
	}

	[
	Serializable
	]
	internal class
	OptionEntry
	{
		internal OptionCodes.Option _opt;
		internal int    _textID;
		internal bool   _selected;

		internal
		OptionEntry(
			OptionCodes.Option
			opt,
			int
			textID,
			bool
			selected)
		{
			this._opt = opt;
			this._textID = textID;
			this._selected = selected;
		}
	}

	internal class
	OptionComparer :
	IComparer<OptionCodes.OptionEntry>
	{
		public int
		Compare(
			OptionCodes.OptionEntry
			x,
			OptionCodes.OptionEntry
			y)
		{
			if (x != null && y != null)
				return String.Compare(x._opt.Code, y._opt.Code);

			// test for null references
			if (x == null && y != null) return -1;
			if (x != null && y == null) return 1;
			return 0; // both null => equality
		}
	}

	[
	Serializable
	]
	public class
	OptionList :
	IList
	{
		OptionCodes _comps;
		List<OptionCodes.OptionEntry> _opts;

		internal
		OptionList(
			OptionCodes
			comps,
			List<OptionCodes.OptionEntry>
			entries)
		{
			this._comps = comps;
			this._opts = entries;
		}

		/// <summary>
		/// Get the number of options in the list.
		/// </summary>
		public int
		Count {
			get { return _opts.Count; }
		}

		/// <summary>Get one option in the list</summary>
		public OptionCodes.Option
		this[
		int
		index]
		{
			get { return _opts[index]._opt; }
		}

		/// <summary>Retrieves the selected options as their three-letter codes</summary>
		public String[]
		GetSelectedCodes()
		{
			int cnt = 0;
			// count the number of selected ones
			for (int i = 0; i < _opts.Count; i ++)
			{
				if (_opts[i]._selected) cnt ++;
			}

			// When nothing is selected the result is an empty array, never null. The codes come
			// back in list order, which is sorted by code.
			String[] ret = new String[cnt];

			// return right away if we got nothing.
			if (cnt > 0)
			{
				int fnd = 0;
				for (int i = 0; i < _opts.Count; i ++)
				{
					if (_opts[i]._selected)
					{
						ret[fnd] = _opts[i]._opt.Code;
						fnd ++;
					}
				}
			}

			return ret;
		}

		/// <summary>Apply codes (typically from a profile) to the option states</summary>
		public void
		ApplySelection(
			String[]
			codes)
		{
			_comps.ApplySelectionForOptions(codes, _opts);
		}

		internal List<int>
		GetCustomTextIds()
		{
			List<int> ret = new List<int>();

			foreach (OptionCodes.OptionEntry entry in _opts)
			{
				if (entry._opt.Custom)
					ret.Add(entry._textID);
			}

			return ret;
		}

		#region IEnumerable and ILIst Members - Can quickly be implemented to access
		// options that are really of type OptionCodes::Option in the database
		// set up.
		// We don't really need most of these, since we don't allow external manipulation of
		// this, probably only the FxCop police will argue...

		public System.Collections.IEnumerator
		GetEnumerator()
		{
			// no need to write our own IEnumerator when we've already got this
			return new OptionCodes.OptionEnum(_opts);
		}

		public void
		CopyTo(
			Array
			array,
			int
			index)
		{
			throw new NotImplementedException();
		}

		public bool
		IsSynchronized {
			get { return false; }
		}

		public object
		SyncRoot {
			// The backing entry list is shared with the parent. Locking on it guards nothing
			// unless the parent also locks on it.
			get { return _opts; }
		}

		public int
		Add(
			object
			value)
		{
			throw new NotImplementedException();
		}

		public void
		Clear()
		{
			throw new NotImplementedException();
		}

		public bool
		Contains(
			object
			value)
		{
			OptionCodes.Option io = value as OptionCodes.Option;
			if (io != null)
			{
				for (int i = 0; i < _opts.Count; i ++)
				{
					// reference equality for security
					if (Object.ReferenceEquals(_opts[i]._opt, io)) return true;
				}
			}

			// fell through..
			return false;
		}

		public int
		IndexOf(
			object
			value)
		{
			OptionCodes.Option io = value as OptionCodes.Option;
			if (io != null)
			{
				for (int i = 0; i < _opts.Count; i ++)
				{
					// reference equality for security
					if (Object.ReferenceEquals(_opts[i]._opt, io)) return i;
				}
			}

			// fell through..
			return -1;
		}

		public void
		Insert(
			int
			index,
			object
			value)
		{
			throw new NotImplementedException();
		}

		public bool
		IsFixedSize {
			// External code cannot add or remove items. The list size changes only through the
			// parent's loads and custom commits.
			get { return true; }
		}

		public bool
		IsReadOnly {
			get { return false; }
		}

		public void
		Remove(
			object
			value)
		{
			throw new NotImplementedException();
		}

		public void
		RemoveAt(
			int
			index)
		{
			throw new NotImplementedException();
		}

		object
		IList.this[
		int
		index] {
			get { return _opts[index]._opt; }
			set { throw new NotImplementedException(); }
		}
		#endregion
	}

	/// <summary>
	/// Standard enumerator class implementation.
	/// </summary>
	[
	Serializable
	]
	public class
	OptionEnum :
	IEnumerator
	{
		// contents
		List<OptionCodes.OptionEntry> _insps;

		int _position;

		internal
		OptionEnum(
			List<OptionCodes.OptionEntry>
			insps)
		{
			this._insps = insps;
			this._position = -1;
		}

		/// <summary>Gets the current option</summary>
		public object
		Current {
			get { return _insps[_position]._opt; }
		}


		public bool
		MoveNext()
		{
			_position ++;
			// The enumerator reads the live list directly. Adding or removing entries while
			// enumerating changes what it returns, and no exception is raised.
			return (_position < _insps.Count);
		}

		public void
		Reset()
		{
			_position = -1;
		}
	}

	/// <summary>Option list holder class for data items of OptionCodes::CustomOption</summary>
	[
	Serializable
	]
	public class
	CustomOptionList :
	IList
	{
		// fields private to this class
		OptionCodes
		_comps;
		List<OptionCodes.OptionEntry>
		_entries;
		SortedList<String, OptionCodes.CustomOption>
		_insps;

		internal
		CustomOptionList(
			OptionCodes
			comps,
			List<OptionCodes.OptionEntry>
			entries)
		{
			this._comps = comps;
			this._entries = entries;
			// Keys ignore case, which matches the upper-casing done in Add and the
			// case-insensitive checks in ValidateNewCode.
			this._insps = new SortedList<String, OptionCodes.CustomOption>(
				StringComparer.InvariantCultureIgnoreCase);
		}

		/// <summary>
		/// Called internally from the parent options codes class to init the object..
		/// </summary>
		internal void
		InitContent()
		{
			_comps.InitCustomOptions(_insps, _entries);
		}

		/// <summary>
		/// Get the number of options in the list.
		/// </summary>
		public int
		Count {
			get { return _insps.Count; }
		}

		/// <summary>Get one option in the list</summary>
		public OptionCodes.CustomOption
		this[
		int
		index]
		{
			get { return _insps.Values[index]; }
		}

		/// <summary>
		/// Verifies and adds a custom option code to the set.
		/// </summary>
		public OptionCodes.CustomOption
		Add(
			String
			code,
			String
			text)
		{
			OptionCodes.CustomOption op = null;

			if (ValidateNewCode(code))
			{
				// add it
				op = new OptionCodes.CustomOption(_comps, code.ToUpper());
				op.Text = text;
				// send and event
				_insps.Add(op.Code, op);
				_comps.ContentChanged(OptionCodes.ChangeType.CustomOptions);
			}

			// the caller can always examine whether or not this value is stored
			return op;
		}

		/// <summary>
		/// Removes a custom item from the list
		/// </summary>
		public void
		Remove(
			String
			code)
		{
			// This removes the code without raising a change event, unlike Remove(object) and
			// RemoveAt.
			_insps.Remove(code);
		}

		/// <summary>
		/// Validate if code can be inserted for a new option.
		/// </summary>
		public bool
		ValidateNewCode(
			String
			code)
		{
			// ensure it's a valid code
			if (String.IsNullOrEmpty(code)) return false;
			// valid codes are '[a-z][0-9][0-9]'
			if (code.Length != 3) return false;

			bool valid = false;

			// test...
			code = code.ToUpper();
			// Letters are checked as ASCII only. Char.IsDigit also accepts non-ASCII digits such
			// as Arabic-Indic digits.
			if (('A' <= code[0] && code[0] <= 'Z') ||
				('a' <= code[0] && code[0] <= 'z'))
			{
				if (Char.IsDigit(code[1]) && Char.IsDigit(code[2]))
				{
					bool exists = false;
					// see if this code is in use..
					// custom codes first
					exists = _insps.ContainsKey(code);
					// then all existing options
					if (!exists)
					{
						// Codes are checked for collisions against every entry of the list
						// being edited.
						for (int i = 0; i < _entries.Count; i ++)
						{
							if (0 == String.Compare(
								_entries[i]._opt.Code, code, true))
							{
								exists = true; break;
							}
						}
					}

					// only valid if it doesn't exist
					valid = !exists;
				}
			}

			return valid;
		}

		/// <summary>
		/// Commit all modifications to the public section of the options
		/// </summary>
		public void
		Commit()
		{
			// copy over..
			_comps.CommitCustomOptions(_insps, _entries);
			// we also want some event for this, since it obviously changes the options struct
			_comps.ContentChanged(OptionCodes.ChangeType.Options);
		}

		/// <summary>
		/// Flush all modifications to the public section of the options and reset
		/// internal data from it.
		/// </summary>
		public void
		Rollback()
		{
			// Any uncommitted edits are thrown away, and the list is rebuilt from the current
			// entries.
			_comps.InitCustomOptions(_insps, _entries);

			// send an event
			_comps.ContentChanged(OptionCodes.ChangeType.CustomOptions);
		}

		#region IEnumerable and ILIst Members -
		// Can quickly be implemented to access
		// options that are really of type OptionCodes::CustomOption
		// modify data in our local set. Since there won't really be any calls
		// to these, we just leave them unimplemented, although
		// implementation would be nice..

		public System.Collections.IEnumerator
		GetEnumerator()
		{
			// no need to write our own IEnumerator when we've already got this
			return new OptionCodes.CustomOptionEnum(_insps);
		}

		public void
		CopyTo(
			Array
			array,
			int
			index)
		{
			throw new NotImplementedException();
		}

		public bool
		IsSynchronized {
			get { return false; }
		}

		public object
		SyncRoot {
			get { return _insps; }
		}

		public int
		Add(
			object
			value)
		{
			throw new NotImplementedException();
		}

		public void
		Clear()
		{
			_insps.Clear();
			// notify as modified
			_comps.ContentChanged(OptionCodes.ChangeType.CustomOptions);
		}

		public bool
		Contains(
			object
			value)
		{
			OptionCodes.CustomOption cip = value as OptionCodes.CustomOption;
			return (cip != null) ? _insps.ContainsValue(cip) : false;
		}

		public int
		IndexOf(
			object
			value)
		{
			OptionCodes.CustomOption cip = value as OptionCodes.CustomOption;
			return (cip != null) ? _insps.IndexOfValue(cip) : -1;
		}

		public void
		Insert(
			int
			index,
			object
			value)
		{
			throw new NotImplementedException();
		}

		public bool
		IsFixedSize {
			get { return false; }
		}

		public bool
		IsReadOnly {
			get { return false; }
		}

		public void
		Remove(
			object
			value)
		{
			OptionCodes.CustomOption cip = value as OptionCodes.CustomOption;
			if (cip != null)
			{
				_insps.Remove(cip.Code);
				// notify as modified
				_comps.ContentChanged(OptionCodes.ChangeType.CustomOptions);
			}
		}

		public void
		RemoveAt(
			int
			index)
		{
			// easy implementation:
			String code = _insps.Values[index].Code;
			_insps.Remove(code);
			// notify as modified
			_comps.ContentChanged(OptionCodes.ChangeType.CustomOptions);
		}

		object
		IList.this[
		int
		index] {
			get { return _insps.Values[index]; }
			set { throw new NotImplementedException(); }
		}
		#endregion
	}

	/// <summary>
	/// Standard enumerator class implementation.
	/// </summary>
	[
	Serializable
	]
	public class
	CustomOptionEnum :
	IEnumerator
	{
		// contents
		SortedList<String, OptionCodes.CustomOption>
		_insps;

		int _position;

		internal
		CustomOptionEnum(
			SortedList<String, OptionCodes.CustomOption>
			insps)
		{
			this._insps = insps;
			this._position = -1;
		}

		/// <summary>Gets the current custom option</summary>
		public object
		Current {
			get { return _insps.Values[_position]; }
		}

		public bool
		MoveNext()
		{
			_position ++;
			return (_position < _insps.Count);
		}

		public void
		Reset()
		{
			_position = -1;
		}
	}
	#endregion
}
}
