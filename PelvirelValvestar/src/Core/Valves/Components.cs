/*
 * Keeps the parts, accessories, inspections and material certificates of one valve, loaded from
 * the application database or from XML, and applies the selection rules that link them. The public
 * item and list classes hold no selection state of their own: they call back into the owning
 * Components, which keeps the real state in four entry lists that it shares with the list
 * wrappers. Selecting an accessory shows the part variants tied to its code at the same position
 * and hides the others there, and certificate flags are mirrored between parts and the certificate
 * list. Changes are reported through the Changed event and through each item's PropertyChanged.
 * Create sets the parent valve before loading; both LoadFromDatabase and ReadXml clear the content
 * first and then call InitContent to recompute part selection, derived flags and the custom
 * working copies. Custom accessories and inspections are edited in separate working copies that
 * take effect only on Commit.
 */
namespace Pelvirel.Valvestar.Core.Valves {
	using System;
	using System.Collections.Generic;
	using System.Data.Common;
	using System.ComponentModel;
	using System.Globalization;
	using System.Xml;
	using System.Xml.Schema;
	using System.Xml.Serialization;

	using Pelvirel.Valvestar.Core;
	using Pelvirel.Valvestar.Core.Common;
	using Pelvirel.Valvestar.Core.Dictionary;
	using Pelvirel.Valvestar.Core.Sizings;
	using Pelvirel.Valvestar.Core.Units;

	/// <summary>
	/// IXmlSerializable is implemented by hand. WriteXml writes four container elements and the
	/// translations, and ReadXml rebuilds the entry lists from them before InitContent recomputes
	/// selection.
	/// </summary>
	[Serializable]
	public class Components : IXmlSerializable {

		/// <summary>
		/// Only UpdateHasAnyOfR24R26R27R28R30 reads this constant. It searches it with
		/// string.Contains and never splits it into separate codes.
		/// </summary>
		private const string OptR24R26R27R28R30 = "R24*R26*R27*R28*R30*R26R30";

		/// <summary>
		/// Public view of one part row. Text, order code, certificate selection, list visibility
		/// and the position setter go through the owning Components to the PartEntry that
		/// references this object. Materials, quantity, the short flag and the pressure limits are
		/// held here.
		/// </summary>
		[Serializable]
		public class Part {
			/// <summary>
			/// Back reference to the owner. Most members dereference it without a check, so it must
			/// not be null.
			/// </summary>
			private Components _comps;
			/// <summary>
			/// Mirror of PartEntry._pos in the scaled form. SetPartPos writes both copies through
			/// the ref parameter so that Position and RegNo follow a move.
			/// </summary>
			private int _pos;
			/// <summary>
			/// Mirror of PartEntry._certCode. It is kept in step by SetPartCertificate through its
			/// ref parameter, and null means the part has no certificate.
			/// </summary>
			private string _certCode;
			private string _asme;
			private string _din;
			private int _quantity;
			private bool _shortPL;

			/// <summary>
			/// The identifier read by the PoprvID property and saved by WriteParts. Selection logic
			/// uses PartEntry._poprvID instead.
			/// </summary>
			private PoprvInfo _poprvID;
			private PoprvInfo _poprvIDForViewsInFormsAndReports;

			/// <summary>
			/// Set pressure window in bar(a) used by the static IsVisible. NaN on either side means
			/// no limit there, and PartEntry holds its own copies for UpdatePartsSelection and
			/// WriteParts.
			/// </summary>
			private double _setpressuremin;
			private double _setpressuremax;

			/// <summary>
			/// Internal, so parts are created only inside Components: by PartList.Add, LoadParts
			/// and ReadPart, each of which pairs the new Part with a PartEntry.
			/// </summary>
			internal Part(
					Components comps, 
					int pos,
					string certCode,
					string asme,
					string din,
					int quantity,
					bool shortPL,
					PoprvInfo poprvID,
					double setpressuremin,
					double setpressuremax
					) {
				_comps = comps;
				_pos = pos;
				_certCode = certCode;
				_asme = asme;
				_din = din;
				_quantity = quantity;
				_shortPL = shortPL;
				_poprvID = poprvID;
				// The report copy starts equal to the real id. UpdatePartsSelection later resets
				// it and may swap it to Pilot for display, while PoprvID itself stays unchanged.
				_poprvIDForViewsInFormsAndReports = poprvID;
				_setpressuremin = setpressuremin;
				_setpressuremax = setpressuremax;
			}

			public int RegNo {
				get {
					// Part numbers derive from the stored position: pos 1230 gives 12000 + 123 =
					// 12123. The division truncates, so positions that differ only in the last
					// digit share a number.
					return 12000 + _pos / 10;
				}
			}

			/// <summary>
			/// Positions are stored times 100, so the visible position of a stored 1230 is 12. The
			/// setter writes the scaled value back into _pos through SetPartPos, so the Part and
			/// its PartEntry keep the same number.
			/// </summary>
			public int Position {
				get {
					return _pos / 100;
				}
				set {
					_comps.SetPartPos(this, value, ref _pos);
				}
			}

			/// <summary>
			/// Reading resolves the entry's text id in the translation dictionary. Writing may move
			/// the entry to a private text id (see SetPartText). A Part that is no longer in the
			/// list reads as empty and ignores writes.
			/// </summary>
			public string Text {
				get {
					return _comps.GetText(this);
				}
				set {
					_comps.SetPartText(this, value);
				}
			}

			/// <summary>
			/// The setter turns null into an empty string, but the constructor stores what it is
			/// given, so a part loaded from a null column can still return null here.
			/// </summary>
			public string MaterialUS {
				get {
					return _asme;
				}
				set {
					_asme = string.IsNullOrEmpty(value) ? string.Empty : value;
				}
			}

			public string MaterialEU {
				get {
					return _din;
				}
				set {
					_din = string.IsNullOrEmpty(value) ? string.Empty : value;
				}
			}

			/// <summary>
			/// Computed only for display and excluded from XML serialization. WriteParts saves the
			/// two material fields separately.
			/// </summary>
			[XmlIgnore]
			public string MaterialText {
				get {
					List<string> mats = new List<string>(2);

					if (!string.IsNullOrEmpty(this.MaterialEU))
						mats.Add(this.MaterialEU);
					if (!string.IsNullOrEmpty(this.MaterialUS))
						mats.Add(this.MaterialUS);

					// EU material comes first and US second. With only one present no separator
					// appears, and with neither the result is an empty string.
					return string.Join(" // ", mats.ToArray());
				}
			}

			/// <summary>
			/// Only the setter checks the range. The constructor and ReadPart take the stored
			/// quantity unchecked, and a missing "q" attribute in XML gives 0.
			/// </summary>
			public int Quantity {
				get {
					return _quantity;
				}
				set {
					// A negative quantity is rejected, while zero is allowed.
					if (value < 0) {
						throw new ArgumentOutOfRangeException("Quantity");
					}
					_quantity = value;
				}
			}

			public bool HasCertificate {
				get {
					// A part with no certificate code keeps _certCode null. SetPartCertificate and
					// the loaders turn empty strings and "0" into null, so null alone marks "no
					// certificate".
					return (null != _certCode);
				}
			}

			/// <summary>
			/// The getter returns false without asking Components when this part has no code. The
			/// setter on a code-less part also changes nothing, because SelectCertificate checks
			/// the entry's code.
			/// </summary>
			public bool CertificateSelected {
				get {
					if (null == _certCode) return false;
					return _comps.IsCertificateSelected(this);
				}
				set {
					_comps.SelectCertificate(this, value);
				}
			}

			public bool ShortPL {
				get {
					return _shortPL;
				}
				set {
					_shortPL = value;
				}
			}

			/// <summary>
			/// The setter changes only this Part. UpdatePartsSelection and SelectAccessory group
			/// variants by PartEntry._poprvID, while WriteParts saves this property.
			/// </summary>
			public PoprvInfo PoprvID {
				get {
					return _poprvID;
				}
				set {
					_poprvID = value;
				}
			}

			/// <summary>
			/// Display copy of PoprvID. UpdatePartsSelection overwrites it on every run, so values
			/// set from outside last only until the next recomputation.
			/// </summary>
			public PoprvInfo PoprvIDForViewsInFormsAndReports {
				get {
					return _poprvIDForViewsInFormsAndReports;
				}
				set {
					_poprvIDForViewsInFormsAndReports = value;
				}
			}

			/// <summary>
			/// Never returns null. A part without a certificate yields an empty string.
			/// </summary>
			public string GetCertificateCode() {
				return (null != _certCode) ? _certCode : string.Empty;
			}

			/// <summary>
			/// Goes through Components so the entry and this Part receive the same normalised code,
			/// and the certificate list is synced to the part's flag.
			/// </summary>
			public void SetCertificateCode(string code) {
				_comps.SetPartCertificate(this, code, ref _certCode);
			}

			public string GetOrderCode() {
				return _comps.GetPartOrderCode(this);
			}

			/// <summary>
			/// An invalid code throws ArgumentException. A valid one recomputes the selection of
			/// every part, not only this one, and raises no Changed event.
			/// </summary>
			public void SetOrderCode(string ordID) {
				_comps.SetPartOrderCode(this, ordID);
			}

			/// <summary>
			/// Visibility has two gates. The entry must be selected in the list, and then the
			/// pressure must lie in this part's window. The pressure comes from the parent sizing's
			/// service condition, not from Components.CurrentSetPressureInBarA.
			/// </summary>
			public bool IsVisible() {
				bool visible = _comps.IsPartVisible(this);
				if (!visible)
					return false;

				// When the valve, its sizing or the pressure is unavailable, a part that is
				// already selected counts as visible and is not filtered by pressure.
				if (!_comps.parentValve.IsAlive)
					return true;

				Valve valve = _comps.parentValve.Target;
				if (null == valve)
					return true;

				Sizing s = valve.ParentSizing;
				if (null == s)
					return true;

				// The unit indexer converts to bar(a), the unit in which the pressure window is
				// stored.
				double presInBarA = s.ServiceCondition.SetPressure[PressureUnit.bar_a];

				visible = Part.IsVisible(this, presInBarA);

				return (visible);
			}

			/// <summary>
			/// The check is inclusive on both bounds. A NaN bound means no limit on that side, and
			/// a NaN set pressure disables filtering. For example, with min 2 and max 10 bar(a), 10
			/// is visible and 10.5 is hidden.
			/// </summary>
			public static bool IsVisible(Part part, double setPressureInBarA) {
				// A null part counts as visible, so callers get no exception from this check.
				if (null == part)
					return true;

				if (! Utils.IsDoubleNumeric(setPressureInBarA) )
					return true;

				if( Utils.IsDoubleNumeric(part._setpressuremin) ) {
					if( setPressureInBarA < part._setpressuremin )
						return false;
				} 
				
				if( Utils.IsDoubleNumeric(part._setpressuremax) ) {
					if( part._setpressuremax < setPressureInBarA )
						return false;
				}

				return true;
			}

			/// <summary>
			/// The handler starts with an empty delegate, so the event is never null and the null
			/// check below is only a guard.
			/// </summary>
			public event PropertyChangedEventHandler PropertyChanged = (sender, e) => { };

			/// <summary>
			/// GetPropertyName returns null for Prop.All. By the PropertyChangedEventArgs
			/// convention, a null name tells listeners that every property may have changed.
			/// </summary>
			internal void OnPropertyChanged(Prop prop) {
				if (null != this.PropertyChanged) {
					this.PropertyChanged(this, new PropertyChangedEventArgs(GetPropertyName(prop)));
				}
			}
		}

		/// <summary>
		/// Bookkeeping row behind one Part. It holds the database id, the text id, the scaled
		/// position, the order code, the certificate code and flag, and the computed selection.
		/// Components reads and writes these fields directly.
		/// </summary>
		[Serializable]
		internal class PartEntry {
			internal Part _part;
			/// <summary>
			/// Database part id, written as the "id" attribute and read back by ReadPart.
			/// PartList.Add uses 0.
			/// </summary>
			internal int _partID;
			/// <summary>
			/// Key into the translation dictionary. It is 0 when the database row had no text id,
			/// and SetPartText replaces it on the first edit.
			/// </summary>
			internal int _textID;
			/// <summary>
			/// Scaled position (visible position times 100). It is the sort key of PartComparer and
			/// the key that groups alternative variants competing for the same slot.
			/// </summary>
			internal int _pos;
			/// <summary>
			/// Null for an unconditional part. Otherwise it holds the accessory code that must be
			/// selected for this variant to be shown.
			/// </summary>
			internal string _ordID;
			internal string _certCode;
			internal bool _certSel;
			/// <summary>
			/// Computed state, never serialized. It is set by UpdatePartsSelection,
			/// SelectAccessory, ApplySelectionForAccessories and PartList.Add, and it decides what
			/// PartList exposes.
			/// </summary>
			internal bool _selected;
			/// <summary>
			/// True once the part owns a private text id, so SetPartText does not generate another
			/// one. It is saved as "custext".
			/// </summary>
			internal bool _customText;
			internal PoprvInfo _poprvID;

			internal PartEntry(
					Part part, 
					int partID, 
					int textID, 
					int pos,
					string ordID,
					string certCode,
					bool certSel,

					PoprvInfo poprvID,
					double setpressuremin,
					double setpressuremax
					) {
				_part = part;
				_partID = partID;
				_textID = textID;
				_pos = pos;
				_ordID = ordID;
				_certCode = certCode;
				_certSel = certSel;
				_selected = false;
				_customText = false;

				_poprvID = poprvID;
				_setpressuremin = setpressuremin;
				_setpressuremax = setpressuremax;

			}

			/// <summary>
			/// Debug text only. Null order and certificate codes print as "___".
			/// </summary>
			public override string ToString() {
				return (string.Format("pos:{0}, acc:{1}, cert:{2}, selected:{3}",
						_pos, _ordID??"___", _certCode??"___", _selected));
			}


			/// <summary>
			/// Pressure window copies read by UpdatePartsSelection and saved by WriteParts. NaN
			/// means no bound.
			/// </summary>
			internal double _setpressuremin;
			internal double _setpressuremax;
		}

			/// <summary>
			/// Null entries sort before non-null ones, and two nulls compare equal.
			/// </summary>
			internal class PartComparer : IComparer<PartEntry> {
			#region IComparer<PartEntry> Members

			/// <summary>
			/// Entries are ordered by the stored scaled position only. Entries with the same
			/// position keep no defined relative order, because List.Sort is not stable.
			/// </summary>
			public int Compare(PartEntry x, PartEntry y) {
				if (null != x && null != y) {
					return x._pos.CompareTo(y._pos);
				}
				else if (null == x && null != y) {
					return -1;
				}
				else if (null != x && null == y) {
					return 1;
				}
				else {
					return 0;
				}
			} 	
			#endregion
		}

		/// <summary>
		/// Public view of one accessory entry. Code and Custom are fixed when it is created, while
		/// Text and Selected are answered by the owning Components.
		/// </summary>
		[Serializable]
		public class Accessory {
			private Components _comps;
			private string _code;
			private bool _custom;

			internal Accessory(Components comps, string code, bool custom) {
				_comps = comps;
				_code = code;
				_custom = custom;
			}

			public string Code {
				get {
					return _code;
				}
			}

			public string Text {
				get {
					return _comps.GetText(this);
				}
			}

			/// <summary>
			/// The getter reads the entry's flag, and a missing entry reads as false.
			/// </summary>
			public bool Selected {
				get {
					return _comps.IsAccessorySelected(this);
				}
				set {
					// The collision text is cleared first so that GetLastCollisionText reports
					// only the outcome of this selection.
					_comps._lastCollisionText = "";
					// SelectAccessory throws InvalidOperationException when this accessory itself
					// collides, so the J55/J78 pairing below runs only after a successful change
					// or a no-op.
					_comps.SelectAccessory(this, value);

					// J55, J78: special case
					string collisionCode = "";
					// Selecting J55 pulls J78 in with it. If J78 is missing or would collide, J55
					// is deselected again and the colliding code is kept for GetLastCollisionText.
					// Deselecting J78 below drops J55 in turn.
					if (value && "J55".Equals(this.Code, StringComparison.InvariantCultureIgnoreCase)) {
						// FindAccessory ignores case and returns the first match.
						AccessoryEntry entry = _comps.FindAccessory("J78");
						if (entry != null && !_comps.DetectSelCollision(entry._acc, value, out collisionCode)) {
							// This goes through the Selected setter, so J78's own rules and events
							// run as well.
							entry._acc.Selected = true;
						 } else {
							// Deselecting never runs into the collision check, because
							// DetectSelCollisionInternal returns false when select is false. This
							// rollback therefore cannot throw.
							_comps.SelectAccessory(this, false);
							// collisionCode holds the formatted conflict message from
							// DetectSelCollision, or stays empty when J78 is not in the list.
							_comps._lastCollisionText = collisionCode;
						}
					}
					else if (!value && "J78".Equals(this.Code, StringComparison.InvariantCultureIgnoreCase)) {
						AccessoryEntry entry = _comps.FindAccessory("J55");
						if (entry != null) {
							// This deselects J55 through its own setter. That setter has no
							// pairing branch for deselecting J55, so the cascade stops there.
							entry._acc.Selected = false;
						}
					}
				}
			}
			
			public bool Custom {
				get {
					return _custom;
				}
			}

			public event PropertyChangedEventHandler PropertyChanged = (sender, e) => { };

			internal void OnPropertyChanged(Prop prop) {
				if (null != this.PropertyChanged) {
					this.PropertyChanged(this, new PropertyChangedEventArgs(GetPropertyName(prop)));
				}
			}
		}

		/// <summary>
		/// Editable item of CustomAccessoryList. It holds per-language texts and a local selected
		/// flag, and CommitCustomAccessories copies both into the real accessory entry and the
		/// translation dictionary.
		/// </summary>
		[Serializable]
		public class CustomAccessory {

			/// <summary>
			/// One text for one LCID. SetLocalisedText keeps at most one per LCID.
			/// </summary>
			[Serializable]
			private class LocText {
				internal LocText(int lcid, string text) {
					_lcid = lcid;
					_text = text;
				}
				internal int _lcid;
				internal string _text;
			}

			private string _code;
			private bool _selected;
			/// <summary>
			/// Kept in insertion order. The no-owner fallback in Text uses the first element.
			/// </summary>
			private List<LocText> _texts;
			/// <summary>
			/// May be null as far as the Text getter is concerned. The Selected setter dereferences
			/// it without a check.
			/// </summary>
			private Components _comps;

			internal CustomAccessory(Components comps, string code) {
				_comps = comps;
				_code = code;
				_selected = false;
				_texts = new List<LocText>();
			}

			public string Code {
				get {
					return _code;
				}
			}

			public string Text {
				get {
					// The text is looked up in the current UI culture first. If that is missing,
					// the other loaded languages are tried in the order of _langs. The first
					// stored text is used only when there is no owning Components.
					int currId = CultureInfo.CurrentCulture.LCID;
					string strCurr = GetLocalisedText(currId);

					if (null == strCurr && _texts.Count > 0) {
						if (null != _comps) {
							for (int j = 0; j < _comps._langs.Length; j++) {
								if (_comps._langs[j] != currId) {
									strCurr = GetLocalisedText(_comps._langs[j]);
									if (null != strCurr) break;
								}
							}
						} else {
							strCurr = _texts[0]._text;
						}
					}

					return (null != strCurr) ? strCurr : string.Empty;
				}
				// The text is stored under the current culture's LCID. Null or empty removes that
				// language, after which the getter falls back to another loaded language.
				set {
					SetLocalisedText(CultureInfo.CurrentCulture.LCID, value);
				}
			}
			
			public bool Selected {
				get {
					return _selected;
				}
				set {
					// Only the local flag changes here. The real accessory entry is updated when
					// the list is committed through CommitCustomAccessories.
					_comps._lastCollisionText = "";
					_selected = value;

					// J55, J78: special case
					string collisionCode = "";
					// The J78 partner is switched on the real accessory list at once, even though
					// this item's own flag waits for Commit.
					if (value && "J55".Equals(this.Code, StringComparison.InvariantCultureIgnoreCase)) {
						AccessoryEntry entry = _comps.FindAccessory("J78");
						if (entry != null && !_comps.DetectSelCollision(entry._acc, value, out collisionCode)) {
							entry._acc.Selected = true;
						 } else {
							// Only the local flag is reverted, and no event is raised.
							_selected = false;
							_comps._lastCollisionText = collisionCode;
						}
					}
					else if (!value && "J78".Equals(this.Code, StringComparison.InvariantCultureIgnoreCase)) {
						AccessoryEntry entry = _comps.FindAccessory("J55");
						if (entry != null) {
							entry._acc.Selected = false;
						}
					}
				}
			}
			
			/// <summary>
			/// Returns null, not an empty string, when the language is missing. The Text getter
			/// relies on that null to move on to the next language.
			/// </summary>
			public string GetLocalisedText(int lcid) {
				string text = null;
				for (int i = 0; i < _texts.Count; i++) {
					if (lcid == _texts[i]._lcid) {
						text = _texts[i]._text; break;
					}
				}
				return (text);
			}

			/// <summary>
			/// A null or empty text removes that language's entry instead of storing an empty
			/// string. Each LCID is therefore kept at most once and is never empty.
			/// </summary>
			public void SetLocalisedText(int lcid, string text) {
				int index = -1;
				for (int i = 0; i < _texts.Count; i++) {
					if (lcid == _texts[i]._lcid) {
						index = i; break;
					}
				}
				if (-1 != index) {
					if (null != text && text.Length > 0)
						_texts[index]._text = text;
					else
						_texts.RemoveAt(index);
				} else {
					if (null != text && text.Length > 0) {
						LocText newText = new LocText(lcid, text);
						_texts.Add(newText);
					}
				}
			}

			public event PropertyChangedEventHandler PropertyChanged = (sender, e) => { };

			internal void OnPropertyChanged(Prop prop) {
				if (null != this.PropertyChanged) {
					this.PropertyChanged(this, new PropertyChangedEventArgs(GetPropertyName(prop)));
				}
			}
		}

		/// <summary>
		/// Bookkeeping row behind one Accessory: its text id, its order group and its selected
		/// flag.
		/// </summary>
		[Serializable]
		internal class AccessoryEntry {
			internal Accessory _acc;
			internal int _textID;
			/// <summary>
			/// Order group taken from the ordgrpid column, or 0 when it is null. It cannot change
			/// after construction, and DetectSelCollisionInternal compares it between selected
			/// accessories.
			/// </summary>
			private int _groupID;
			/// <summary>
			/// The real selection flag. SelectAccessory changes it with side effects, while
			/// ApplySelectionForAccessories and ReadAccessory write it directly.
			/// </summary>
			internal bool _selected;

			internal AccessoryEntry(Accessory acc, int textID, int groupID, bool selected) {
				_acc = acc;
				_textID = textID;
				_groupID = groupID;
				_selected = selected;
			}

			internal int GroupID {
				get {
					return _groupID;
				}
			}

			public override string ToString() {
				return (string.Format("code:{0}, selected:{1}, custom:{2}",
					(null != _acc && null != _acc.Code) ? _acc.Code : "___", _selected, (null != _acc && _acc.Custom)));
			}
		}

		/// <summary>
		/// Used after CommitCustomAccessories adds or removes entries. Lists loaded from the
		/// database arrive ordered by oc.id from the query, and ReadXml keeps the order in the
		/// file.
		/// </summary>
		internal class AccessoryComparer : IComparer<AccessoryEntry> {
			#region IComparer<AccessoryEntry> Members

			public int Compare(AccessoryEntry x, AccessoryEntry y) {
				if (null != x && null != y) {
					// This uses a culture-sensitive, case-sensitive comparison of codes, so the
					// sorted order can differ from the case-insensitive lookups used elsewhere.
					return string.Compare(x._acc.Code, y._acc.Code);
				}
				else if (null == x && null != y) {
					return -1;
				}
				else if (null != x && null == y) {
					return 1;
				}
				else {
					return 0;
				}
			}
			#endregion
		}

		/// <summary>
		/// Public view of one inspection entry. Unlike accessories, selecting it has no collision
		/// rules and no effect on parts.
		/// </summary>
		[Serializable]
		public class Inspection {
			private Components _comps;
			private string _code;
			private bool _custom;

			internal Inspection(Components comps, string code, bool custom) {
				_comps = comps;
				_code = code;
				_custom = custom;
			}

			public string Code {
				get {
					return _code;
				}
			}

			public string Text {
				get {
					return _comps.GetText(this);
				}
			}

			public bool Selected {
				get {
					return _comps.IsInspectionSelected(this);
				}
				set {
					// Goes to SelectInspection, which raises Selected and Changed only when the
					// flag actually changes.
					_comps.SelectInspection(this, value);
				}
			}

			public bool Custom {
				get {
					return _custom;
				}
			}

			public event PropertyChangedEventHandler PropertyChanged = (sender, e) => { };

			internal void OnPropertyChanged(Prop prop) {
				if (null != this.PropertyChanged) {
					this.PropertyChanged(this, new PropertyChangedEventArgs(GetPropertyName(prop)));
				}
			}
		}

		/// <summary>
		/// Editable item of CustomInspectionList, built like CustomAccessory. Its Selected setter
		/// only stores the flag and has no J55/J78 pairing.
		/// </summary>
		[Serializable]
		public class CustomInspection {

			[Serializable]
			private class LocText {
				internal LocText(int lcid, string text) {
					_lcid = lcid;
					_text = text;
				}
				internal int _lcid;
				internal string _text;
			}

			private string _code;
			private bool _selected;
			private List<LocText> _texts;
			private Components _comps;

			internal CustomInspection(Components comps, string code) {
				_comps = comps;
				_code = code;
				_selected = false;
				_texts = new List<LocText>();
			}

			public string Code {
				get {
					return _code;
				}
			}

			/// <summary>
			/// Same lookup order as CustomAccessory.Text: the current culture first, then the other
			/// loaded languages in _langs order, then the first stored text only when there is no
			/// owner.
			/// </summary>
			public string Text {
				get {
					int currId = CultureInfo.CurrentCulture.LCID;
					string strCurr = GetLocalisedText(currId);

					if (null == strCurr && _texts.Count > 0) {
						if (null != _comps) {
							for (int j = 0; j < _comps._langs.Length; j++) {
								if (_comps._langs[j] != currId) {
									strCurr = GetLocalisedText(_comps._langs[j]);
									if (null != strCurr) break;
								}
							}
						} else {
							strCurr = _texts[0]._text;
						}
					}

					return (null != strCurr) ? strCurr : string.Empty;
				}
				// As in CustomAccessory, an empty value removes the current culture's text instead
				// of storing it.
				set {
					SetLocalisedText(CultureInfo.CurrentCulture.LCID, value);
				}
			}
			
			public bool Selected {
				get {
					return _selected;
				}
				set {
					_selected = value;
				}
			}
			
			public string GetLocalisedText(int lcid) {
				string text = null;
				for (int i = 0; i < _texts.Count; i++) {
					if (lcid == _texts[i]._lcid) {
						text = _texts[i]._text; break;
					}
				}
				return (text);
			}

			/// <summary>
			/// Each LCID is kept at most once, and a null or empty text deletes that language's
			/// entry.
			/// </summary>
			public void SetLocalisedText(int lcid, string text) {
				int index = -1;
				for (int i = 0; i < _texts.Count; i++) {
					if (lcid == _texts[i]._lcid) {
						index = i; break;
					}
				}
				if (-1 != index) {
					if (null != text && text.Length > 0)
						_texts[index]._text = text;
					else
						_texts.RemoveAt(index);
				} else {
					if (null != text && text.Length > 0) {
						LocText newText = new LocText(lcid, text);
						_texts.Add(newText);
					}
				}
			}

			public event PropertyChangedEventHandler PropertyChanged = (sender, e) => { };

			internal void OnPropertyChanged(Prop prop) {
				if (null != this.PropertyChanged) {
					this.PropertyChanged(this, new PropertyChangedEventArgs(GetPropertyName(prop)));
				}
			}
		}

		/// <summary>
		/// Bookkeeping row behind one Inspection: its text id and its selected flag.
		/// </summary>
		[Serializable]
		internal class InspectionEntry {
			internal Inspection _insp;
			internal int _textID;
			internal bool _selected;

			internal InspectionEntry(Inspection insp, int textID, bool selected) {
				_insp = insp;
				_textID = textID;
				_selected = selected;
			}
		}

		/// <summary>
		/// Sorts with the same culture-sensitive, case-sensitive code comparison as
		/// AccessoryComparer. It is used only after CommitCustomInspections changes the list.
		/// </summary>
		internal class InspectionComparer : IComparer<InspectionEntry> {
			#region IComparer<InspectionEntry> Members

			public int Compare(InspectionEntry x, InspectionEntry y) {
				if (null != x && null != y) {
					return string.Compare(x._insp.Code, y._insp.Code);
				}
				else if (null == x && null != y) {
					return -1;
				}
				else if (null != x && null == y) {
					return 1;
				}
				else {
					return 0;
				}
			}
			#endregion
		}

		/// <summary>
		/// Public view of one certificate entry. Selecting it copies the flag to every part whose
		/// certificate code equals this code exactly, case included.
		/// </summary>
		[Serializable]
		public class Certificate {
			private Components _comps;
			private string _code;

			internal Certificate(Components comps, string code) {
				_comps = comps;
				_code = code;
			}

			public string Code {
				get {
					return _code;
				}
			}

			public string Text {
				get {
					return _comps.GetText(this);
				}
			}

			public bool Selected {
				get {
					return _comps.IsCertificateSelected(this);
				}
				set {
					_comps.SelectCertificate(this, value);
				}
			}

			public event PropertyChangedEventHandler PropertyChanged = (sender, e) => { };

			internal void OnPropertyChanged(Prop prop) {
				if (null != this.PropertyChanged) {
					this.PropertyChanged(this, new PropertyChangedEventArgs(GetPropertyName(prop)));
				}
			}
		}

		/// <summary>
		/// Bookkeeping row behind one Certificate: its text id and its selected flag.
		/// </summary>
		[Serializable]
		internal class CertificateEntry {
			internal Certificate _cert;
			internal int _textID;
			internal bool _selected;

			internal CertificateEntry(Certificate cert, int textID, bool selected) {
				_cert = cert;
				_textID = textID;
				_selected = selected;
			}
		}

		/// <summary>
		/// Non-generic IList view over the same List instance that Components holds as _parts, so
		/// it sees every change without copying. Count, the indexers, the enumerator, Contains and
		/// IndexOf see selected entries only, while Remove finds any entry.
		/// </summary>
		[Serializable]
		public class PartList : System.Collections.IList {
			private Components _comps;
			private List<PartEntry> _parts;
			/// <summary>
			/// Starts true because LoadParts reads rows ordered by pos. Add and SetPartPos clear
			/// it, and Update sorts and sets it again.
			/// </summary>
			private bool _sorted;

			internal PartList(Components comps, List<PartEntry> parts) {
				_comps = comps;
				_parts = parts;
				_sorted = true;
			}

			#region ICollection Members

			/// <summary>
			/// Only selected entries count. Unselected alternatives at the same position are hidden
			/// from the list, its indexer and its enumerator.
			/// </summary>
			public int Count {
				// Counts by scanning the whole list on every call, so the cost grows with the
				// number of entries, including hidden ones.
				get {
					int cnt = 0;

					for (int i = 0; i < _parts.Count; i++) {
						if (_parts[i]._selected) {
							cnt++;
						}
					}

					return (cnt);
				}
			}


			#endregion

			/// <summary>
			/// The index counts selected entries only. For example, if entries 0 and 2 are
			/// selected, index 1 maps to list entry 2. An index past the selected count throws.
			/// </summary>
			private Part GetPart(int index) {
				// Walks the list once, counting only selected entries until the requested index is
				// reached. A negative index never matches and throws as well.
				PartEntry entry = null;
				int ind = 0;

				for (int i = 0; i < _parts.Count; i++) {
					if (_parts[i]._selected) {
						if (index == ind) {
							entry = _parts[i];
							break;
						} else {
							ind++;
						}
					}
				}

				if (null != entry) {
					return (entry._part);
				}

				throw new ArgumentOutOfRangeException();
			}


			#region IList Members

			#region ICollection Members

			/// <summary>
			/// Each access rescans from the start, so looping by index over n parts costs about n
			/// squared steps. The enumerator walks the list once.
			/// </summary>
			public Part this[int index] {
				get {
					return GetPart(index);
				}
			}

			/// <summary>
			/// The first free multiple of 100 from 100 to 99900 is used. If all of them are taken,
			/// freePos stays 0. The new part has no order code, so it is selected straight away. It
			/// is appended at the end, which is why the list is marked unsorted.
			/// </summary>
			public Part Add() {
				int freePos = 0;
				// Only multiples of 100 are probed. A loaded position of 1230 (visible 12)
				// therefore does not block 1200, and the list can end up showing position 12
				// twice.
				for (int i = 1; i < 1000; i++) {
					int testpos = i * 100;
					bool equals = false;
					foreach (PartEntry testEntry in _parts) {
						if (testpos == testEntry._pos) {
							equals = true; break;
						}
					}
					if (!equals) {
						freePos = testpos; break;
					}
				}
				// The new part has quantity 1, empty materials, no certificate and NaN pressure
				// bounds, so the pressure filter in IsVisible never hides it.
				Part part = new Part(_comps, freePos, null, string.Empty, string.Empty, 1, false, PoprvInfo.None, double.NaN, double.NaN);
				// Part id and text id are 0, so the part has no database text until Text is set.
				// Its first edit then generates a private text id.
				PartEntry entry = new PartEntry(part, 0, 0, freePos, null, null, false, PoprvInfo.None, double.NaN, double.NaN);
				entry._selected = true;
				_parts.Add(entry);
				Unsorted();
				return (part);
			}

			internal void Unsorted() {
				_sorted = false;
			}

			/// <summary>
			/// Callers must call Update after Add or after a position change, or enumeration
			/// follows insertion order instead of position order.
			/// </summary>
			public void Update() {
				if (!_sorted) {
					// Sorts the shared list in place, which also changes the order in which
					// WriteParts saves the parts.
					_parts.Sort(new PartComparer());
					_sorted = true;
				}
			}


			#endregion


			#endregion

			#region IEnumerable Members

			/// <summary>
			/// The enumerator reads the live list by index with no version check. Adding, removing
			/// or sorting during enumeration changes what it returns instead of throwing.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator() {
				return (new PartEnum(_parts));
			}


			#endregion

			#region IList Members

			public void CopyTo(Array array, int index) {
				throw new NotImplementedException();
			}

			public bool IsSynchronized {
				get {
					return false;
				}
			}

			/// <summary>
			/// Returns the internal entry list itself, so locking on it also locks out Components
			/// code that locks on the same list.
			/// </summary>
			public object SyncRoot {
				get {
					return _parts;
				}
			}

			public int Add(object value) {
				throw new NotImplementedException();
			}

			public void Clear() {
				throw new NotImplementedException();
			}

			/// <summary>
			/// A matching entry that is unselected ends the search with false, in line with Count,
			/// which ignores hidden entries.
			/// </summary>
			public bool Contains(object value) {
				Part part = value as Part;
				if (null == part) return false;

				for (int i = 0; i < _parts.Count; i++) {
					if (object.ReferenceEquals(_parts[i]._part, part)) {
						if (!_parts[i]._selected)
							break;
						return (true);
					}
				}
				return (false);
			}

			public int IndexOf(object value) {
				Part part = value as Part;
				if (null != part) {
					for (int i = 0; i < _parts.Count; i++) {
						if (object.ReferenceEquals(_parts[i]._part, part)) {
							if (!_parts[i]._selected)
								break;

							int index = i;
							int inv = 0;

							// This subtracts the unselected entries that come before the match,
							// turning a raw index into the index among selected entries only.
							for (int j = 0; j <= index; j++) {
								if (!_parts[j]._selected) {
									inv++;
								}
							}

							// For entries that are selected, unselected and selected, looking up
							// the third gives i = 2 and inv = 1, so index 1, the same slot
							// GetPart(1) returns.
							index -= inv;

							if (0 > index)
								index = -1;

							return (index);
						}
					}
				}
				return (-1);
			}

			public void Insert(int index, object value) {
				throw new NotImplementedException();
			}

			public bool IsFixedSize {
				get {
					return false;
				}
			}

			public bool IsReadOnly {
				get {
					return false;
				}
			}

			/// <summary>
			/// This removes the entry whether or not it is selected. A Part that is not in the list
			/// throws.
			/// </summary>
			public void Remove(object value) {
				Part part = value as Part;
				if (null == part) {
					throw new ArgumentOutOfRangeException();
				}
				PartEntry entry = null;
				foreach (PartEntry ent in _parts) {
					if (object.ReferenceEquals(ent._part, part)) {
						entry = ent;
						break;
					}
				}
				if (null != entry) {
					// The removal neither marks the list unsorted nor raises Changed. The
					// remaining entries keep their order, and the text ids they used stay in the
					// translation dictionary.
					_parts.Remove(entry);
				} else {
					throw new ArgumentOutOfRangeException();
				}
			}

			/// <summary>
			/// The index counts selected entries only, as in GetPart, and an index past that count
			/// throws from GetPart before anything is removed.
			/// </summary>
			public void RemoveAt(int index) {
				this.Remove(this.GetPart(index));
			}


			#endregion

			#region IList Members

			object System.Collections.IList.this[int index] {
				get {
					return GetPart(index);
				}
				set {
					throw new NotImplementedException();
				}
			}

			#endregion
		}

		/// <summary>
		/// Enumerator that skips unselected entries. Reading Current before the first MoveNext, or
		/// after it returns false, indexes the list out of range and throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		[Serializable]
		public class PartEnum : System.Collections.IEnumerator {
			private readonly List<PartEntry> _parts;
			private int _position;

			internal PartEnum(List<PartEntry> parts) {
				_parts = parts;
				_position = -1;
			}

			#region IEnumerator Members

			public object Current {
				get {
					return (_parts[_position]._part);
				}
			}

			/// <summary>
			/// For example, with entries selected, unselected and selected, the first call stops at
			/// 0, the second skips 1 and stops at 2, and the third reaches 3 and returns false.
			/// </summary>
			public bool MoveNext() {
				_position++;

				while (_position < _parts.Count &&
					!_parts[_position]._selected) {
					_position++;
				}

				return (_position < _parts.Count);
			}

			public void Reset() {
				_position = -1;
			}

			#endregion
		}

		/// <summary>
		/// IList view over the shared accessory list. Unlike PartList, it counts and exposes every
		/// entry whether or not it is selected.
		/// </summary>
		[Serializable]
		public class AccessoryList : System.Collections.IList {
			private readonly Components _comps;
			private readonly List<AccessoryEntry> _accs;

			internal AccessoryList(Components comps, List<AccessoryEntry> accs) {
				_comps = comps;
				_accs = accs;
			}

			#region ICollection Members

			public int Count {
				get {
					return (_accs.Count);
				}
			}


			#endregion

			#region IList Members

			#region ICollection Members

			public Accessory this[int index] {
				get {
					return _accs[index]._acc;
				}
			}

			#endregion

			/// <summary>
			/// Two passes size the array exactly. The codes follow list order, and no entries
			/// selected gives an empty array rather than null.
			/// </summary>
			public string[] GetSelectedCodes() {
				int selCnt = 0;
				int i;
				for (i = 0; i < _accs.Count; i++) {
					if (_accs[i]._selected) {
						selCnt++;
					}
				}

				string[] codes = new string[selCnt];
				if (selCnt > 0) {
					int j = 0;
					for (i = 0; i < _accs.Count; i++) {
						if (_accs[i]._selected) {
							codes[j] = _accs[i]._acc.Code;
							j++;
						}
					}
				}

				return (codes);

			}

			/// <summary>
			/// Conflict messages are thrown away, but conflicting codes are still left unselected.
			/// </summary>
			public void ApplySelection(string[] codes) {
				string[] errMessages;
				_comps.ApplySelectionForAccessories(codes, false, out errMessages);
			}

			/// <summary>
			/// errorMessages stays null when no code conflicted. It holds only distinct messages,
			/// in the order the codes were applied.
			/// </summary>
			public void ApplySelection(string[] codes, out string[] errorMessages) {
				_comps.ApplySelectionForAccessories(codes, true, out errorMessages);
			}

			#endregion


			#region IEnumerable Members

			public System.Collections.IEnumerator GetEnumerator() {
				return (new AccessoryEnum(_accs));
			}


			#endregion

			#region IList Members

			public void CopyTo(Array array, int index) {
				throw new NotImplementedException();
			}

			public bool IsSynchronized {
				get {
					return false;
				}
			}

			public object SyncRoot {
				get {
					return _accs;
				}
			}

			public int Add(object value) {
				throw new NotImplementedException();
			}

			public void Clear() {
				throw new NotImplementedException();
			}

			public bool Contains(object value) {
				Accessory acc = value as Accessory;
				if (null != acc) {
					for (int i = 0; i < _accs.Count; i++) {
						if (object.ReferenceEquals(_accs[i]._acc, acc)) {
							return (true);
						}
					}
				}
				return (false);
			}

			public int IndexOf(object value) {
				Accessory acc = value as Accessory;
				if (null != acc) {
					for (int i = 0; i < _accs.Count; i++) {
						if (object.ReferenceEquals(_accs[i]._acc, acc)) {
							return (i);
						}
					}
				}
				return (-1);
			}

			public void Insert(int index, object value) {
				throw new NotImplementedException();
			}

			public bool IsFixedSize {
				get {
					return true;
				}
			}

			public bool IsReadOnly {
				get {
					return false;
				}
			}

			public void Remove(object value) {
				if (null != value && value is Accessory && null != _accs && _accs.Count > 0) {
					Accessory accToRemove = (Accessory)value;

					// Every entry whose code matches without regard to case is removed. No change
					// event is raised.
					_accs.RemoveAll(
						delegate(AccessoryEntry item) {
							return 0 == string.Compare(item._acc.Code, accToRemove.Code, StringComparison.InvariantCultureIgnoreCase);
						});
				} else throw new NotImplementedException();
			}

			public void RemoveAt(int index) {
				throw new NotImplementedException();
			}


			#endregion

			#region IList Members

			object System.Collections.IList.this[int index] {
				get {
					return _accs[index]._acc;
				}
				set {
					throw new NotImplementedException();
				}
			}

			#endregion
		}

		/// <summary>
		/// Walks every accessory entry, selected or not, in list order.
		/// </summary>
		[Serializable]
		public class AccessoryEnum : System.Collections.IEnumerator {
			private List<AccessoryEntry> _accs;
			private int _position;

			internal AccessoryEnum(List<AccessoryEntry> accs) {
				_accs = accs;
				_position = -1;
			}

			#region IEnumerator Members

			public object Current {
				get {
					return (_accs[_position]._acc);
				}
			}

			public bool MoveNext() {
				_position++;
				return (_position < _accs.Count);
			}

			public void Reset() {
				_position = -1;
			}

			#endregion
		}


		/// <summary>
		/// Working copy of the custom accessories, keyed by code. InitContent and Rollback rebuild
		/// it from the real list, Add, Remove and Clear change only the copy, and Commit writes it
		/// back.
		/// </summary>
		[Serializable]
		public class CustomAccessoryList : System.Collections.IList {
			private readonly Components _comps;
			/// <summary>
			/// A SortedList, so the indexer and the enumerator return items ordered by code under
			/// the case-insensitive comparer.
			/// </summary>
			private readonly SortedList<string, CustomAccessory> _accs;

			internal CustomAccessoryList(Components comps) {
				_comps = comps;
				// Keys compare without regard to case, so "a12" and "A12" collide.
				_accs = new SortedList<string, CustomAccessory>(StringComparer.InvariantCultureIgnoreCase);
			}

			/// <summary>
			/// Called from Components.InitContent after every load, which throws away any
			/// uncommitted edits.
			/// </summary>
			internal void InitContent() {
				_comps.InitCustomAccessories(_accs);
			}

			public int Count {
				get {
					return (_accs.Count);
				}
			}

			public CustomAccessory this[int index] {
				get {
					return _accs.Values[index];
				}
			}

			public CustomAccessory Add(string code, string text) {
				CustomAccessory acc = null;
				if (ValidateCustomAccCode(code)) {
					// The code is upper-cased here with the current culture. Remove(string)
					// upper-cases too, but the key comparer already ignores case.
					acc = new CustomAccessory(_comps, code.ToUpper());
					// The text is set before the item is added, so an empty text leaves the item
					// with no language at all and its Text reads empty.
					acc.Text = text;
					_accs.Add(acc.Code, acc);
					// Adding only changes this working copy. The real accessory list changes in
					// Commit, and Rollback rebuilds the copy from it.
					_comps.ContentChanged(ChangeType.CustomAcessories);
				}
				return (acc);
			}

			/// <summary>
			/// Unlike Remove(object) and RemoveAt, this overload raises no ContentChanged.
			/// </summary>
			public void Remove(string code) {
				_accs.Remove(code.ToUpper());
			}

			/// <summary>
			/// A valid code is one letter A to Z followed by two digits, for example "K12". It must
			/// not match an existing custom code or any accessory already loaded.
			/// </summary>
			public bool ValidateCustomAccCode(string code) {
				if (string.IsNullOrEmpty(code))
					return (false);

				if (code.Length != 3)
					return (false);

				// Upper-casing comes before the letter test, so "k12" is accepted and checked as
				// "K12".
				code = code.ToUpper(CultureInfo.CurrentCulture);

				if (code[0] < 'A' || code[0] > 'Z' || !(char.IsDigit(code[1]) && char.IsDigit(code[2])))
					return (false);

				bool found = _accs.ContainsKey(code);
				if (false == found) {
					for (int i = 0; i < _comps._accessories.Count; i++) {
						// Checks every loaded accessory, built-in or custom, with a culture-aware,
						// case-insensitive comparison.
						if (string.Compare(_comps._accessories[i]._acc.Code, code, true, CultureInfo.CurrentCulture) == 0) {
							found = true;
							break;
						}
					}
				}

				return (false == found);
			}

			/// <summary>
			/// Besides the Accessories change raised here, the commit can raise per-item events and
			/// further Changed events through SelectAccessory for every committed entry.
			/// </summary>
			public void Commit() {
				_comps.CommitCustomAccessories(_accs);
				_comps.ContentChanged(ChangeType.Accessories);
			}

			public void Rollback() {
				_comps.InitCustomAccessories(_accs);
				_comps.ContentChanged(ChangeType.CustomAcessories);
			}

			#region IEnumerable Members

			public System.Collections.IEnumerator GetEnumerator() {
				return (new CustomAccessoryEnum(_accs));
			}
			#endregion

			#region IList Members

			public void CopyTo(Array array, int index) {
				throw new NotImplementedException();
			}

			public bool IsSynchronized {
				get {
					return false;
				}
			}

			public object SyncRoot {
				get {
					return _accs;
				}
			}

			public int Add(object value) {
				throw new NotImplementedException();
			}

			/// <summary>
			/// Clears only the working copy. A later Commit then deletes every custom accessory
			/// from the real list together with its texts.
			/// </summary>
			public void Clear() {
				_accs.Clear();
				_comps.ContentChanged(ChangeType.CustomAcessories);
			}

			public bool Contains(object value) {
				CustomAccessory acc = value as CustomAccessory;
				return (null != acc && _accs.ContainsValue(acc));
			}

			public int IndexOf(object value) {
				CustomAccessory acc = value as CustomAccessory;
				if (null != acc) {
					return (_accs.IndexOfValue(acc));
				}
				return (-1);
			}

			public void Insert(int index, object value) {
				throw new NotImplementedException();
			}

			public bool IsFixedSize {
				get {
					return false;
				}
			}

			public bool IsReadOnly {
				get {
					return false;
				}
			}

			public void Remove(object value) {
				CustomAccessory acc = value as CustomAccessory;
				if (null != acc) {
					_accs.Remove(acc.Code);
					_comps.ContentChanged(ChangeType.CustomAcessories);
				}
			}

			/// <summary>
			/// The index follows key order, the same order as the indexer and the enumerator.
			/// </summary>
			public void RemoveAt(int index) {
				string key = _accs.Values[index].Code;
				_accs.Remove(key);
				_comps.ContentChanged(ChangeType.CustomAcessories);
			}

			#endregion

			#region IList Members

			object System.Collections.IList.this[int index] {
				get {
					return _accs.Values[index];
				}
				set {
					throw new NotImplementedException();
				}
			}

			#endregion
		}

		/// <summary>
		/// Walks the working copy in key order through SortedList.Values.
		/// </summary>
		[Serializable]
		public class CustomAccessoryEnum : System.Collections.IEnumerator {
			private SortedList<string, CustomAccessory> _accs;
			private int _position;

			internal CustomAccessoryEnum(SortedList<string, CustomAccessory> accs) {
				_accs = accs;
				_position = -1;
			}

			#region IEnumerator Members

			public object Current {
				get {
					return (_accs.Values[_position]);
				}
			}

			public bool MoveNext() {
				_position++;
				return (_position < _accs.Count);
			}

			public void Reset() {
				_position = -1;
			}

			#endregion
		}

		/// <summary>
		/// IList view over the shared inspection list that exposes every entry regardless of
		/// selection.
		/// </summary>
		[Serializable]
		public class InspectionList : System.Collections.IList {
			private readonly Components _comps;
			private readonly List<InspectionEntry> _insps;

			internal InspectionList(Components comps, List<InspectionEntry> insps) {
				_comps = comps;
				_insps = insps;
			}

			#region ICollection Members

			public int Count {
				get {
					return (_insps.Count);
				}
			}


			#endregion

			#region IList Members

			#region ICollection Members

			public Inspection this[int index] {
				get {
					return _insps[index]._insp;
				}
			}

			#endregion

			public string[] GetSelectedCodes() {
				int selCnt = 0;
				int i;
				for (i = 0; i < _insps.Count; i++) {
					if (_insps[i]._selected) {
						selCnt++;
					}
				}

				string[] codes = new string[selCnt];
				if (selCnt > 0) {
					int j = 0;
					for (i = 0; i < _insps.Count; i++) {
						if (_insps[i]._selected) {
							codes[j] = _insps[i]._insp.Code;
							j++;
						}
					}
				}

				return (codes);

			}

			/// <summary>
			/// Replaces the whole selection with the given codes, matched case-sensitively. Codes
			/// not in the list are ignored.
			/// </summary>
			public void ApplySelection(string[] codes) {
				_comps.ApplySelectionForInspections(codes);
			}

			#endregion

			#region IEnumerable Members

			public System.Collections.IEnumerator GetEnumerator() {
				return (new InspectionEnum(_insps));
			}


			#endregion

			#region IList Members

			public void CopyTo(Array array, int index) {
				throw new NotImplementedException();
			}

			public bool IsSynchronized {
				get {
					return false;
				}
			}

			public object SyncRoot {
				get {
					return _insps;
				}
			}

			public int Add(object value) {
				throw new NotImplementedException();
			}

			public void Clear() {
				throw new NotImplementedException();
			}

			public bool Contains(object value) {
				Inspection insp = value as Inspection;
				if (null != insp) {
					for (int i = 0; i < _insps.Count; i++) {
						if (object.ReferenceEquals(_insps[i]._insp, insp)) {
							return (true);
						}
					}
				}
				return (false);
			}

			public int IndexOf(object value) {
				Inspection insp = value as Inspection;
				if (null != insp) {
					for (int i = 0; i < _insps.Count; i++) {
						if (object.ReferenceEquals(_insps[i]._insp, insp)) {
							return (i);
						}
					}
				}
				return (-1);
			}

			public void Insert(int index, object value) {
				throw new NotImplementedException();
			}

			public bool IsFixedSize {
				get {
					return true;
				}
			}

			public bool IsReadOnly {
				get {
					return false;
				}
			}

			public void Remove(object value) {
				throw new NotImplementedException();
			}

			public void RemoveAt(int index) {
				throw new NotImplementedException();
			}


			#endregion

			#region IList Members

			object System.Collections.IList.this[int index] {
				get {
					return _insps[index]._insp;
				}
				set {
					throw new NotImplementedException();
				}
			}

			#endregion
		}

		[Serializable]
		public class InspectionEnum : System.Collections.IEnumerator {
			private readonly List<InspectionEntry> _insps;
			private int _position;

			internal InspectionEnum(List<InspectionEntry> insps) {
				_insps = insps;
				_position = -1;
			}

			#region IEnumerator Members

			public object Current {
				get {
					return (_insps[_position]._insp);
				}
			}

			public bool MoveNext() {
				_position++;
				return (_position < _insps.Count);
			}

			public void Reset() {
				_position = -1;
			}

			#endregion
		}

		/// <summary>
		/// Working copy of the custom inspections, built and committed in the same way as
		/// CustomAccessoryList.
		/// </summary>
		[Serializable]
		public class CustomInspectionList : System.Collections.IList {
			private readonly Components _comps;
			private readonly SortedList<string, CustomInspection> _insps;

			internal CustomInspectionList(Components comps) {
				_comps = comps;
				_insps = new SortedList<string, CustomInspection>(StringComparer.InvariantCultureIgnoreCase);
			}

			internal void InitContent() {
				_comps.InitCustomInspections(_insps);
			}

			#region ICollection Members

			public int Count {
				get {
					return (_insps.Count);
				}
			}


			#endregion

			#region IList Members

			#region ICollection Members

			public CustomInspection this[int index] {
				get {
					return _insps.Values[index];
				}
			}

			public CustomInspection Add(string code, string text) {
				CustomInspection insp = null;
				// Unlike the accessory check, the first character is tested before any
				// upper-casing. The duplicate test against loaded inspections is ordinal and
				// ignores case.
				if (ValidateNewCode(code)) {
					// The stored code is upper-cased with the current culture, so "a12" is kept as
					// "A12".
					insp = new CustomInspection(_comps, code.ToUpper());
					insp.Text = text;
					_insps.Add(insp.Code, insp);
					_comps.ContentChanged(ChangeType.CustomInspections);
				}
				return (insp);
			}

			/// <summary>
			/// Unlike CustomAccessoryList.Remove, the code is not upper-cased here. The key
			/// comparer ignores case anyway, and no change event is raised.
			/// </summary>
			public void Remove(string code) {
				_insps.Remove(code);
			}

			/// <summary>
			/// For example "a12" passes and is later stored as "A12". "A1" fails the length test,
			/// and "A1B" fails the digit test. A duplicate is rejected whether it is a working-copy
			/// key or a loaded inspection code.
			/// </summary>
			public bool ValidateNewCode(string code) {
				bool res = false;
				if (null != code) {
					if (3 == code.Length) {
						if (code[0] >= 'A' && code[0] <= 'Z' ||
							code[0] >= 'a' && code[0] <= 'z') {
							if (char.IsDigit(code[1]) && char.IsDigit(code[2])) {
								bool found = _insps.ContainsKey(code);
								if (false == found) {
									for (int i = 0; i < _comps._inspections.Count; i++) {
										if (string.Compare(_comps._inspections[i]._insp.Code, code, StringComparison.OrdinalIgnoreCase) == 0) {
											found = true;
											break;
										}
									}
								}
								res = (false == found);
							}
						}
					}
				}
				return (res);
			}

			/// <summary>
			/// Raises Inspections after CommitCustomInspections, which can itself raise Changed for
			/// every inspection whose selection it changes.
			/// </summary>
			public void Commit() {
				_comps.CommitCustomInspections(_insps);
				_comps.ContentChanged(ChangeType.Inspections);
			}

			/// <summary>
			/// Rebuilds the copy from the real list, discarding all uncommitted adds, removals and
			/// text edits.
			/// </summary>
			public void Rollback() {
				_comps.InitCustomInspections(_insps);
				_comps.ContentChanged(ChangeType.CustomInspections);
			}
			#endregion

			#endregion

			#region IEnumerable Members

			public System.Collections.IEnumerator GetEnumerator() {
				return (new CustomInspectionEnum(_insps));
			}
			#endregion

			#region IList Members

			public void CopyTo(Array array, int index) {
				throw new NotImplementedException();
			}

			public bool IsSynchronized {
				get {
					return false;
				}
			}

			public object SyncRoot {
				get {
					return _insps;
				}
			}

			public int Add(object value) {
				throw new NotImplementedException();
			}

			public void Clear() {
				_insps.Clear();
				_comps.ContentChanged(ChangeType.CustomInspections);
			}

			public bool Contains(object value) {
				CustomInspection insp = value as CustomInspection;
				return (null != insp && _insps.ContainsValue(insp));
			}

			public int IndexOf(object value) {
				CustomInspection insp = value as CustomInspection;
				if (null != insp) {
					return (_insps.IndexOfValue(insp));
				}
				return (-1);
			}

			public void Insert(int index, object value) {
				throw new NotImplementedException();
			}

			public bool IsFixedSize {
				get {
					return false;
				}
			}

			public bool IsReadOnly {
				get {
					return false;
				}
			}

			public void Remove(object value) {
				CustomInspection insp = value as CustomInspection;
				if (null != insp) {
					_insps.Remove(insp.Code);
					_comps.ContentChanged(ChangeType.CustomInspections);
				}
			}

			public void RemoveAt(int index) {
				string key = _insps.Values[index].Code;
				_insps.Remove(key);
				_comps.ContentChanged(ChangeType.CustomInspections);
			}

			#endregion

			#region IList Members

			object System.Collections.IList.this[int index] {
				get {
					return _insps.Values[index];
				}
				set {
					throw new NotImplementedException();
				}
			}

			#endregion
		}

		[Serializable]
		public class CustomInspectionEnum : System.Collections.IEnumerator {
			private SortedList<string, CustomInspection> _insps;
			private int _position;

			internal CustomInspectionEnum(SortedList<string, CustomInspection> insps) {
				_insps = insps;
				_position = -1;
			}

			#region IEnumerator Members

			public object Current {
				get {
					return (_insps.Values[_position]);
				}
			}

			public bool MoveNext() {
				_position++;
				return (_position < _insps.Count);
			}

			public void Reset() {
				_position = -1;
			}

			#endregion
		}

		/// <summary>
		/// IList view over the shared certificate list that exposes every entry regardless of
		/// selection.
		/// </summary>
		[Serializable]
		public class CertificateList : System.Collections.IList {
			private readonly Components _comps;
			private readonly List<CertificateEntry> _certs;

			internal CertificateList(Components comps, List<CertificateEntry> certs) {
				_comps = comps;
				_certs = certs;
			}

			#region ICollection Members

			public int Count {
				get {
					return (_certs.Count);
				}
			}


			#endregion

			#region IList Members

			#region ICollection Members

			public Certificate this[int index] {
				get {
					return _certs[index]._cert;
				}
			}

			#endregion

			public string[] GetSelectedCodes() {
				int selCnt = 0;
				int i;
				for (i = 0; i < _certs.Count; i++) {
					if (_certs[i]._selected) {
						selCnt++;
					}
				}

				string[] codes = new string[selCnt];
				if (selCnt > 0) {
					int j = 0;
					for (i = 0; i < _certs.Count; i++) {
						if (_certs[i]._selected) {
							codes[j] = _certs[i]._cert.Code;
							j++;
						}
					}
				}

				return (codes);

			}

			/// <summary>
			/// Replaces the whole certificate selection and then pushes the new flags to every part
			/// with a matching certificate code.
			/// </summary>
			public void ApplySelection(string[] codes) {
				_comps.ApplySelectionForCertificates(codes);
			}

			#endregion

			#region IEnumerable Members

			public System.Collections.IEnumerator GetEnumerator() {
				return (new CertificateEnum(_certs));
			}


			#endregion

			#region IList Members

			public void CopyTo(Array array, int index) {
				throw new NotImplementedException();
			}

			public bool IsSynchronized {
				get {
					return false;
				}
			}

			public object SyncRoot {
				get {
					return _certs;
				}
			}

			public int Add(object value) {
				throw new NotImplementedException();
			}

			public void Clear() {
				throw new NotImplementedException();
			}

			public bool Contains(object value) {
				Certificate cert = value as Certificate;
				if (null != cert) {
					for (int i = 0; i < _certs.Count; i++) {
						if (object.ReferenceEquals(_certs[i]._cert, cert)) {
							return (true);
						}
					}
				}
				return (false);
			}

			public int IndexOf(object value) {
				Certificate cert = value as Certificate;
				if (null != cert) {
					for (int i = 0; i < _certs.Count; i++) {
						if (object.ReferenceEquals(_certs[i]._cert, cert)) {
							return (i);
						}
					}
				}
				return (-1);
			}

			public void Insert(int index, object value) {
				throw new NotImplementedException();
			}

			public bool IsFixedSize {
				get {
					return true;
				}
			}

			public bool IsReadOnly {
				get {
					return false;
				}
			}

			public void Remove(object value) {
				throw new NotImplementedException();
			}

			public void RemoveAt(int index) {
				throw new NotImplementedException();
			}


			#endregion

			#region IList Members

			object System.Collections.IList.this[int index] {
				get {
					return _certs[index]._cert;
				}
				set {
					throw new NotImplementedException();
				}
			}

			#endregion
		}

		[Serializable]
		public class CertificateEnum : System.Collections.IEnumerator {
			private List<CertificateEntry> _certs;
			private int _position;

			internal CertificateEnum(List<CertificateEntry> certs) {
				_certs = certs;
				_position = -1;
			}

			#region IEnumerator Members

			public object Current {
				get {
					return (_certs[_position]._cert);
				}
			}

			public bool MoveNext() {
				_position++;
				return (_position < _certs.Count);
			}

			public void Reset() {
				_position = -1;
			}

			#endregion
		}

		private const StringComparison _icic = StringComparison.InvariantCultureIgnoreCase;
		private const StringComparison _oic = StringComparison.OrdinalIgnoreCase;

		/// <summary>
		/// The four entry lists are shared by reference with the list wrappers. ClearContent
		/// empties them instead of replacing them, so wrappers handed out earlier stay attached.
		/// </summary>
		private readonly List<PartEntry> _parts;
		private readonly List<AccessoryEntry> _accessories;
		private readonly List<InspectionEntry> _inspections;
		private readonly List<CertificateEntry> _certificates;

		/// <summary>
		/// Reset to empty at the start of each Accessory or CustomAccessory Selected setter, and
		/// read by GetLastCollisionText.
		/// </summary>
		private string _lastCollisionText;

		/// <summary>
		/// Stays 0.0 until the setter is used. UpdatePartsSelection compares it with each part's
		/// window, and any comparison with a NaN bound is false.
		/// </summary>
		private double _currentSetPressureInBarA;

		/// <summary>
		/// Translation dictionary keyed by text id and language. Part, accessory, inspection and
		/// certificate entries all point into it.
		/// </summary>
		private TranslationDict _trans;
		/// <summary>
		/// Starts with the default language only. InitContent replaces it with every installed
		/// language, and the custom text fallback and the commit loops iterate it.
		/// </summary>
		private int[] _langs;

		// reatains
		private readonly PartList _partList;
		/// <summary>
		/// The wrappers are created once in the constructor and returned by the public properties,
		/// so callers may keep them across reloads.
		/// </summary>
		private readonly AccessoryList _accessoryList;
		private readonly InspectionList _inspectionList;
		private readonly CertificateList _certificateList;
		private readonly CustomAccessoryList _customaccList;
		private readonly CustomInspectionList _custominspList;

		/// <summary>
		/// Derived flags, recomputed by UpdateSpecialCases and reset by ClearContent.
		/// </summary>
		private bool _hasSteelBellows;
		private bool _hasX08Spring;
		private bool _hasSpecialSpring;
		private bool _hasR71Disc;

		private bool _hasAnyOfR24R26R27R28R30;

		/// <summary>
		/// Null until UpdateParentValve is called. Readers check it before taking Target, and
		/// without it the bonnet filter allows every accessory and CheckTypeIdOptionAllow returns
		/// null.
		/// </summary>
		private Pelvirel.Valvestar.Core.Common.WeakReference<Valve> parentValve;

		/// <summary>
		/// Builds an empty instance. It has content only after ReadXml or through Create, which
		/// also sets the parent valve.
		/// </summary>
		public Components() {
			_parts = new List<PartEntry>();
			_accessories = new List<AccessoryEntry>();
			_inspections = new List<InspectionEntry>();
			_certificates = new List<CertificateEntry>();
			_trans = new TranslationDict();
			_langs = new int[1];
			_langs[0] = LangDict.DefaultLang;

			_partList = new PartList(this, _parts);
			_accessoryList = new AccessoryList(this, _accessories);
			_inspectionList = new InspectionList(this, _inspections);
			_certificateList = new CertificateList(this, _certificates);
			_customaccList = new CustomAccessoryList(this);
			_custominspList = new CustomInspectionList(this);

			_hasSteelBellows = false;
			_hasX08Spring = false;
			_hasSpecialSpring = false;
			_hasR71Disc = false;
			_hasAnyOfR24R26R27R28R30 = false;

			_lastCollisionText = "";
		}

		#region EVENTS

		/// <summary>
		/// The handler starts with an empty delegate, so raising the event never needs subscribers.
		/// </summary>
		private ComponentsChangedEventHandler _changedHandlers = (sender, changeType) => { };

		/// <summary>
		/// A single Changed call can combine several of these flags with a bitwise or, for example
		/// Parts | Accessories after a bulk accessory change.
		/// </summary>
		[Flags]
		public enum ChangeType {
			None = 0,
			Parts = 1,
			Accessories = 2,
			Inspections = 4,
			Certificates = 8,
			SteelBellows = 16,
			CustomAcessories = 32,
			CustomInspections = 64,
		};

		public delegate void ComponentsChangedEventHandler(object sender, ChangeType changeType);

		/// <summary>
		/// Custom accessors add to and remove from the private delegate. Removing the last
		/// subscriber still leaves the initial empty handler in place.
		/// </summary>
		public event ComponentsChangedEventHandler Changed {
			add {
				_changedHandlers += value;
			}
			remove {
				_changedHandlers -= value;
			}
		}
	
		/// <summary>
		/// The handler is copied to a local before the call, so a subscriber that detaches during
		/// the call does not affect this invocation.
		/// </summary>
		private void ContentChanged(ChangeType changeType) {
			ComponentsChangedEventHandler handler = this._changedHandlers;
			if (handler == null)
				return;
			handler(this, changeType);
		}

		#endregion

		#region Properities in IComponents

		#region INTERNAL
		[Serializable]
		internal enum OptionCodeType {
			Inspection,
			MaterialCertificate,
		}

		/// <summary>
		/// Values are used one at a time with GetPropertyName. Selected and CertSelected map to
		/// different property names, and All maps to none.
		/// </summary>
		internal enum Prop : uint {
			Text = 1U,
			Selected = 2U,
			CertSelected = 4U,
			All = 0xffff,
		}

		private static string GetPropertyName(Prop prop) {
			switch (prop) {
				case Prop.Text: return ("Text");
				case Prop.Selected: return ("Selected");
				case Prop.CertSelected: return ("CertificateSelected");
				case Prop.All: return (null);
				default: return (null);
			}
		}
		#endregion

		// Valve Current-Set-Pressure set from configurator
		public double CurrentSetPressureInBarA {
			get {
				return _currentSetPressureInBarA;
			}
			// Removing soft-seal accessories runs first, so UpdatePartsSelection no longer sees
			// them. The setter raises no Changed event itself, although part selection and display
			// identifiers can change, and assigning the same value runs everything again.
			set {
				_currentSetPressureInBarA = value;
				DeleteWeakPOSVSoftSealingParts();
				UpdateR71DiscInfo();
				UpdatePartsSelection();
			}
		}

		public PartList Parts {
			get {
				return _partList;
			}
		}

		public AccessoryList Accessories {
			get {
				return _accessoryList;
			}
		}

		public CustomAccessoryList CustomAccessories {
			get {
				return _customaccList;
			}
		}

		public InspectionList Inspections {
			get {
				return _inspectionList;
			}
		}

		public CustomInspectionList CustomInspections {
			get {
				return _custominspList;
			}
		}

		public CertificateList Certificates {
			get {
				return _certificateList;
			}
		}

		#endregion

		#region Content handling

		#region INTERNAL

		#region PARTS

		/// <summary>
		/// Finds the entry by reference and resolves its text id. A part that is not in the list,
		/// or a text that is missing, gives an empty string.
		/// </summary>
		private string GetText(Part part) {
			for (int i = 0; i < _parts.Count; i++) {
				if (object.ReferenceEquals(_parts[i]._part, part)) {
					string text = _trans.GetText(_parts[i]._textID);
					return (null != text) ? text : string.Empty;
				}
			}
			return (string.Empty);
		}

		/// <summary>
		/// Null and empty count as equal, so clearing a text that was never set changes nothing.
		/// </summary>
		private static bool StringsEqual(string s1, string s2) {
			if (string.IsNullOrEmpty(s1) && string.IsNullOrEmpty(s2)) {
				return (true);
			}
			return (string.Equals(s1, s2));
		}

		/// <summary>
		/// Does nothing for a Part that is not in the list. Passing the current text, or empty when
		/// no text exists, returns before any new text id is made.
		/// </summary>
		private void SetPartText(Part part, string text) {
			PartEntry entry = FindEntry(part);

			if (null != entry) {
				string t = _trans.GetText(entry._textID);

				if (StringsEqual(text, t))
					return;

				// The first edit moves the part to a newly generated text id. The database text
				// shared through the original id is left untouched, and _customText makes this
				// switch happen only once.
				if (false == entry._customText) {
					entry._textID = _trans.GenerateTextID();
					entry._customText = true;
				}

				// Later edits write into the part's private id. An empty value that differs from
				// the current text is passed to the dictionary as given.
				_trans.SetText(entry._textID, text);
			}
		}

		/// <summary>
		/// Reads the entry's code and never returns null: no entry, or no code, gives an empty
		/// string.
		/// </summary>
		private string GetPartOrderCode(Part part) {
			PartEntry entry = FindEntry(part);
			string ordID = null;
			if (null != entry) {
				ordID = entry._ordID;
			}
			return ( ordID ?? string.Empty);
		}

		/// <summary>
		/// Accepted forms are empty, "0", one letter with two digits ("J78"), or two such groups
		/// ("J78K12"). Any letter counts, not only A to Z.
		/// </summary>
		private static bool IsValidOrderCode(string orderCode) {
			if (string.IsNullOrEmpty(orderCode)) {
				return (true);
			}

			if ("0".Equals(orderCode, StringComparison.InvariantCultureIgnoreCase)) {
				return (true);
			}

			if (3 == orderCode.Length) {
				if (char.IsLetter(orderCode[0]) &&
					char.IsDigit(orderCode[1]) &&
					char.IsDigit(orderCode[2])) {
					return (true);
				}
			}

			// For example "J78K12" passes, while "J7" and "78J" fail every branch and return
			// false.
			if (6 == orderCode.Length) {
				if (char.IsLetter(orderCode[0]) &&
					char.IsDigit(orderCode[1]) &&
					char.IsDigit(orderCode[2]) &&
					char.IsLetter(orderCode[3]) &&
					char.IsDigit(orderCode[4]) &&
					char.IsDigit(orderCode[5])) {
					return (true);
				}
			}

			return (false);
		}

		/// <summary>
		/// Does nothing for a Part that is no longer in the list, and validation runs only after
		/// the entry has been found.
		/// </summary>
		private void SetPartOrderCode(Part part, string ordID) {
			PartEntry entry = FindEntry(part);

			if (null != entry) {
				if (false == IsValidOrderCode(ordID)) {
					throw new ArgumentException("Ivalid order code");
				}
				// Empty and single-character codes, which after validation can only be "0", both
				// clear the order code so the part becomes a plain, unconditional part again.
				if (string.IsNullOrEmpty(ordID)) {
					entry._ordID = null;
				} else if (ordID.Length == 1) {
					entry._ordID = null;
				} else {
					// The upper-casing matters because UpdatePartsSelection, SelectAccessory and
					// DetectSelCollisionInternal compare order codes with accessory codes
					// case-sensitively.
					entry._ordID = ordID.ToUpper();
				}

				// Every part's selection is rebuilt from the accessory flags, not only this
				// part's.
				UpdatePartsSelection();
			}
		}

		/// <summary>
		/// A visible position of 12 is stored as 1200 in both the entry and the Part, so Position
		/// reads 12 and RegNo becomes 12000 + 120 = 12120. The caller must then call
		/// PartList.Update to restore position order.
		/// </summary>
		private void SetPartPos(Part part, int humanPos, ref int pos) {
			PartEntry entry = FindEntry(part);

			if (null != entry) {
				if (humanPos < 0) {
					throw new ArgumentOutOfRangeException("position");
				}

				int oldPos = entry._pos;
				entry._pos = humanPos * 100;

				pos = entry._pos;

				if (oldPos != entry._pos && null != _partList) {
					_partList.Unsorted();
				}
			}
		}
			

		private void SetPartCertificate(Part part, string code, ref string certCode) {
			PartEntry entry = FindEntry(part);

			if (null != entry) {
				if (StringsEqual(entry._certCode, code)) {
					return;
				}

				// An empty code is stored as null so HasCertificate turns false. The certificate
				// list is synced to this part's selection only when a new code is set.
				entry._certCode = string.IsNullOrEmpty(code) ? null : code;
				certCode = entry._certCode;

				if (string.IsNullOrEmpty(entry._certCode))
					return;

				ChangeType changeType = ChangeType.None;

				// Certificate entries take the part's current flag, not the other way round. A
				// part whose flag was false therefore deselects a certificate with the new code,
				// and the match is exact and case-sensitive.
				foreach (CertificateEntry ce in _certificates) {
					if (string.Equals(ce._cert.Code, entry._certCode) && ce._selected != entry._certSel) {
						ce._selected = entry._certSel;
						ce._cert.OnPropertyChanged(Prop.Selected);
						changeType |= ChangeType.Certificates;
					}
				}

				if (0 != (int)changeType) {
					ContentChanged(changeType);
				}
			}
		}
		#endregion

		#region ACCESSORIES

		private string GetText(Accessory acc) {
			for (int i = 0; i < _accessories.Count; i++) {
				if (object.ReferenceEquals(_accessories[i]._acc, acc)) {
					string text = _trans.GetText(_accessories[i]._textID);
					return (null != text) ? text : string.Empty;
				}
			}
			return (string.Empty);
		}
		#endregion

		#region INSPECTIONS

		private string GetText(Inspection insp) {
			for (int i = 0; i < _inspections.Count; i++) {
				if (object.ReferenceEquals(_inspections[i]._insp, insp)) {
					string text = _trans.GetText(_inspections[i]._textID);
					return (null != text) ? text : string.Empty;
				}
			}
			return (string.Empty);
		}

		#endregion

		#region CERTIFICATES

		private string GetText(Certificate cert) {
			for (int i = 0; i < _certificates.Count; i++) {
				if (object.ReferenceEquals(_certificates[i]._cert, cert)) {
					string text = _trans.GetText(_certificates[i]._textID);
					return (null != text) ? text : string.Empty;
				}
			}
			return (string.Empty);
		}
		#endregion

		/// <summary>
		/// Identity lookup. When the same Part object appears twice, the first entry wins.
		/// </summary>
		private PartEntry FindEntry(Part part) {
			for (int i = 0; i < _parts.Count; i++) {
				if (object.ReferenceEquals(_parts[i]._part, part)) {
					return (_parts[i]);
				}
			}
			return (null);
		}

		private AccessoryEntry FindEntry(Accessory acc) {
			for (int i = 0; i < _accessories.Count; i++) {
				if (object.ReferenceEquals(_accessories[i]._acc, acc)) {
					return (_accessories[i]);
				}
			}
			return (null);
		}

		private InspectionEntry FindEntry(Inspection insp) {
			for (int i = 0; i < _inspections.Count; i++) {
				if (object.ReferenceEquals(_inspections[i]._insp, insp)) {
					return (_inspections[i]);
				}
			}
			return (null);
		}

		private CertificateEntry FindEntry(Certificate cert) {
			for (int i = 0; i < _certificates.Count; i++) {
				if (object.ReferenceEquals(_certificates[i]._cert, cert)) {
					return (_certificates[i]);
				}
			}
			return (null);
		}

		/// <summary>
		/// Means selected in the list only. Part.IsVisible adds the pressure window check on top of
		/// this.
		/// </summary>
		private bool IsPartVisible(Part part) {
			PartEntry entry = FindEntry(part);
			return (null != entry && entry._selected);
		}

		private bool IsCertificateSelected(Part part) {
			PartEntry entry = FindEntry(part);
			return (null != entry && null != entry._certCode && entry._certSel);
		}

		private void SelectCertificate(Part part, bool select) {
			PartEntry entry = FindEntry(part);

			ChangeType changeType = ChangeType.None;

			// A part without a certificate code cannot be selected. Its flag is then mirrored onto
			// every certificate entry with the same code, using a case-sensitive comparison.
			if (null != entry && null != entry._certCode && entry._certSel != select) {
				entry._certSel = select;
				entry._part.OnPropertyChanged(Prop.CertSelected);
				changeType |= ChangeType.Parts;

				foreach (CertificateEntry ce in _certificates) {
					if (string.Equals(ce._cert.Code, entry._certCode) && ce._selected != entry._certSel) {
						ce._selected = entry._certSel;
						ce._cert.OnPropertyChanged(Prop.Selected);
						changeType |= ChangeType.Certificates;
					}
				}

				// Reached only after the part's flag changed, so Parts is always set here and the
				// event always fires.
				ContentChanged(changeType);
			}
		}

		private bool IsCertificateSelected(Certificate cert) {
			CertificateEntry entry = FindEntry(cert);
			return (null != entry && entry._selected);
		}

		/// <summary>
		/// Nothing happens when the certificate is unknown or already in the requested state. Parts
		/// are compared case-sensitively against this certificate's code.
		/// </summary>
		private void SelectCertificate(Certificate cert, bool select) {
			CertificateEntry entry = FindEntry(cert);

			ChangeType changeType = ChangeType.None;

			if (null != entry && entry._selected != select) {
				entry._selected = select;
				entry._cert.OnPropertyChanged(Prop.Selected);
				changeType |= ChangeType.Certificates;

				// Selecting a certificate pushes the state to every part with that code, so part
				// and list flags stay the same in both directions.
				foreach (PartEntry pe in _parts) {
					if (null != pe._certCode && string.Equals(pe._certCode, entry._cert.Code) && pe._certSel != entry._selected) {
						pe._certSel = entry._selected;
						pe._part.OnPropertyChanged(Prop.CertSelected);
						changeType |= ChangeType.Parts;
					}
				}
			}

			if (0 != (int)changeType) {
				ContentChanged(changeType);
			}
		}

		private bool IsAccessorySelected(AccessoryEntry entry) {
			return IsAccessorySelected(entry._acc);
		}

		private bool IsAccessorySelected(Accessory acc) {
			AccessoryEntry entry = FindEntry(acc);
			return (null != entry && entry._selected);
		}

		/// <summary>
		/// Only selected entries can match. An empty argument list returns false.
		/// </summary>
		public bool IsAccessoryAnySelected(params string[] accCodes) {
			foreach (AccessoryEntry entry in _accessories) {
				string code = entry._acc.Code;
				bool selected = entry._selected;
				// The selected flag is captured before the lambda, so only selected entries can
				// match, with case ignored.
				if (Array.Exists(accCodes, acc => (selected && acc.Equals(code, StringComparison.InvariantCultureIgnoreCase)))) {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// An accessory that is not in the list never collides. On a collision, errMsg is the
		/// localized conflict text formatted with this code and the code it collides with.
		/// </summary>
		public bool DetectSelCollision(Accessory acc, bool select, out string errMsg) {
			errMsg = null;
			string collisionCode;
			AccessoryEntry entry = FindEntry(acc);
			bool collision = DetectSelCollisionInternal(entry, select, out collisionCode);
			if (collision) {
				errMsg = string.Format(Utils.GetResourceString("Accessories.Conflict"), acc.Code, collisionCode);
			}
			return collision;
		}

		/// <summary>
		/// Two checks run in order, and the first conflict found is returned. The group check
		/// covers selected accessories in the same non-zero group, and the part check covers
		/// position clashes with other selected variants. Custom accessories, which are in group 0,
		/// skip only the group check.
		/// </summary>
		private bool DetectSelCollisionInternal(AccessoryEntry testAcc, bool select, out string collisionCode) {
			collisionCode = null;
			if (null == testAcc || !select)
				return false;

			// The upper-cased code is used for the fixed pair exemptions below, while the other
			// accessory's code is compared without regard to case.
			string private_code = testAcc._acc.Code.ToUpperInvariant();

			// Group 0 means ungrouped, and such accessories skip the group check. In a shared
			// group a database allow rule wins. Failing that, group 5 never collides, and the
			// listed code pairs are exempt in both directions.
			if (testAcc.GroupID != 0) {
				foreach (AccessoryEntry ae in _accessories) {
					if (!object.ReferenceEquals(ae, testAcc) && ae._selected) {
						// The result is null when there is no rule, no valve, or a non-boolean
						// result. Only an explicit true skips the group test, while false and null
						// fall through to it.
						if( CheckTypeIdOptionAllow( testAcc, ae ) != true ) { //check TYPEID enumerations for exclusivness
							if (ae.GroupID == testAcc.GroupID && ae.GroupID != 5) { //another special case, G5 will collid with % but is allowed 
								if ("J55".Equals(private_code) && "J78".Equals(ae._acc.Code, StringComparison.InvariantCultureIgnoreCase)) {
								}
								else if ("J78".Equals(private_code) && "J55".Equals(ae._acc.Code, StringComparison.InvariantCultureIgnoreCase)) {
								}
								else if ("R65".Equals(private_code) && "R67".Equals(ae._acc.Code, StringComparison.InvariantCultureIgnoreCase)) {
								}
								else if ("R65".Equals(private_code) && "R71".Equals(ae._acc.Code, StringComparison.InvariantCultureIgnoreCase)) {
								}
								else if ("R65".Equals(private_code) && "I39".Equals(ae._acc.Code, StringComparison.InvariantCultureIgnoreCase)) {
								}
								else if ("R67".Equals(private_code) && "R65".Equals(ae._acc.Code, StringComparison.InvariantCultureIgnoreCase)) {
								}
								else if ("R67".Equals(private_code) && "R71".Equals(ae._acc.Code, StringComparison.InvariantCultureIgnoreCase)) {
								}
								else if ("R67".Equals(private_code) && "I39".Equals(ae._acc.Code, StringComparison.InvariantCultureIgnoreCase)) {
								}
								else if ("R71".Equals(private_code) && "R65".Equals(ae._acc.Code, StringComparison.InvariantCultureIgnoreCase)) {
								}
								else if ("R71".Equals(private_code) && "R67".Equals(ae._acc.Code, StringComparison.InvariantCultureIgnoreCase)) {
								}
								else if ("R71".Equals(private_code) && "I39".Equals(ae._acc.Code, StringComparison.InvariantCultureIgnoreCase)) {
								}
								else if ("I39".Equals(private_code) && "R65".Equals(ae._acc.Code, StringComparison.InvariantCultureIgnoreCase)) {
								}
								else if ("I39".Equals(private_code) && "R67".Equals(ae._acc.Code, StringComparison.InvariantCultureIgnoreCase)) {
								}
								else if ("I39".Equals(private_code) && "R71".Equals(ae._acc.Code, StringComparison.InvariantCultureIgnoreCase)) {
								}
								else if ("J51".Equals(private_code) && "J78".Equals(ae._acc.Code, StringComparison.InvariantCultureIgnoreCase)) {
								}
								else if ("J78".Equals(private_code) && "J51".Equals(ae._acc.Code, StringComparison.InvariantCultureIgnoreCase)) {
								}
								else {
									// The first conflicting accessory in list order is the one
									// reported.
									collisionCode = ae._acc.Code;
									return true;
								}
							}
						}
					}
				}
			}

			// PartEntry _ordID is an accessory code
			for (int i = 0; i < _parts.Count; i++) {
				// An accessory also collides if one of its parts shares a position with a
				// different selected part that has another order code. R71 parts take part on
				// neither side. The comparisons here are case-sensitive.
				if (null != _parts[i]._ordID && string.Equals(_parts[i]._ordID, testAcc._acc.Code) && !string.Equals(_parts[i]._ordID, "R71")) {
					PartEntry entry = _parts[i];
					for (int j = 0; j < _parts.Count; j++) {
						if (!object.ReferenceEquals(_parts[j], entry) && _parts[j]._pos == entry._pos && _parts[j]._selected && 
							_parts[j]._ordID != null &&
							!string.Equals(_parts[j]._ordID, entry._ordID) && !string.Equals(_parts[j]._ordID, "R71")) {
							collisionCode = _parts[j]._ordID;
							return true;
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Null values are sent as DBNull.Value, so the parameter is always present on the command.
		/// </summary>
		private static void AddParameter(DbCommand cmd, string name, object value) {
			DbParameter param = cmd.CreateParameter();
			param.ParameterName = name;
			param.Value = value ?? DBNull.Value;
			cmd.Parameters.Add(param);
		}

		/// <summary>
		/// Asks the database whether these two codes may coexist on this valve type. Only a boolean
		/// ISALLOW counts. No rule, a DBNull column or any other column type gives null.
		/// </summary>
		private bool? CheckTypeIdOptionAllow(AccessoryEntry testAcc, AccessoryEntry acc) {
			if (null == this.parentValve ||false == this.parentValve.IsAlive || null == testAcc || null == acc)
				return (null);

			object res;

			// This opens a new database connection for every pair of accessories tested, so one
			// collision check can query once per selected accessory.
			using (DbConnection conn = Utils.GetApplicationDbProviderFactory().CreateConnection()) {
				conn.ConnectionString = Utils.ApplicationDatabaseConnectionString;
				conn.Open();
				using (DbCommand cmd = conn.CreateCommand()) {
					cmd.Connection = conn;
					cmd.CommandText = @"
SELECT [ISALLOW] FROM [OPTION_TYPE_ALLOW] 
WHERE 
([TYPEID] = @typeId1 AND [OPTION1] = @option1a AND [OPTION2] = @option2a)
OR
([TYPEID] = @typeId2 AND [OPTION1] = @option2b AND [OPTION2] = @option1b)
";
					// Both parameter sets are filled so that a rule matches whichever order the
					// two codes were stored in.
					AddParameter(cmd, "@typeId1", this.parentValve.Target.TypeId);
					AddParameter(cmd, "@option1a", testAcc._acc.Code);
					AddParameter(cmd, "@option2a", acc._acc.Code);
					AddParameter(cmd, "@typeId2", this.parentValve.Target.TypeId);
					AddParameter(cmd, "@option2b", acc._acc.Code);
					AddParameter(cmd, "@option1b", testAcc._acc.Code);
					cmd.CommandType = System.Data.CommandType.Text;
					// ExecuteScalar returns the first column of the first row, null when no row
					// matches, or DBNull.Value for a null column. DBNull.Value is not a bool, so
					// it falls through to null.
					res = cmd.ExecuteScalar();

					cmd.Connection = null;
				}
				conn.Close();
			}
			if (null != res && res is bool) {
				return ((bool)res);
			}
			return (null);
		}

		private void SelectAccessory(AccessoryEntry entry, bool select) {
			SelectAccessory(entry._acc, select);
		}

		/// <summary>
		/// The selection is validated first, then the part variants are switched, then the
		/// accessory flag is set, then the derived flags are refreshed, and one Changed call
		/// reports the combined flags. A request that matches the current state does nothing and
		/// raises no event.
		/// </summary>
		private void SelectAccessory(Accessory acc, bool select) {
			AccessoryEntry entry = FindEntry(acc);

			ChangeType changeType = ChangeType.None;

			if (null != entry && entry._selected != select) {
				string collisionCode;
				// testing collisons for all entries in AccessoryEntry including possible order code (for the parts)
				if (this.DetectSelCollision(acc, select, out collisionCode)) {
					// A collision throws here with the bare code. The Accessory.Selected callers
					// check first through DetectSelCollision so they can report it instead.
					throw new System.InvalidOperationException(collisionCode);
				}

				for (int i = 0; i < _parts.Count; i++) {
					if (null != _parts[i]._ordID && string.Equals(_parts[i]._ordID, entry._acc.Code)) {
						PartEntry partEntry = _parts[i];
						for (int j = 0; j < _parts.Count; j++) {
							// All entries at the position of the matching part switch together.
							// Selecting shows only this accessory's variant, and deselecting falls
							// back to the variants with no order code. Only entries with the same
							// PoprvID are switched, as in UpdatePartsSelection.
							if (_parts[j]._pos == partEntry._pos && _parts[j]._poprvID == partEntry._poprvID) {
								// For example, position 500 holds part A with no order code and
								// part B with order code "J78", both with the same PoprvID.
								// Selecting J78 hides A and shows B, and deselecting it shows A
								// and hides B again.
								if (select) {
									if (null != _parts[j]._ordID && string.Equals(_parts[j]._ordID, entry._acc.Code)) {
										_parts[j]._selected = true;
									} else {
										_parts[j]._selected = false;
									}
								} else {
									if (null == _parts[j]._ordID) {
										_parts[j]._selected = true;
									} else {
										_parts[j]._selected = false;
									}
								}
								// Raised for every entry at the affected position, whether or not
								// its flag actually changed.
								_parts[j]._part.OnPropertyChanged(Prop.All);
								changeType |= ChangeType.Parts;
							}
						}
					}
				}

				entry._selected = select;
				entry._acc.OnPropertyChanged(Prop.Selected);
				changeType |= ChangeType.Accessories;

				// The derived flags are refreshed after the entry flag is set, because they read
				// _selected.
				UpdateSpecialCases();
			}

			if (0 != (int)changeType) {
				ContentChanged(changeType);
			}
		}

		/// <summary>
		/// Of these steps, only UpdateSteelBellowsInfo raises a Changed event. The other flags
		/// change silently.
		/// </summary>
		private void UpdateSpecialCases() {
			UpdateSteelBellowsInfo();
			UpdateSpecialSpringInfo();
			UpdateX08SpringInfo();
			UpdateR71DiscInfo();
			UpdateHasAnyOfR24R26R27R28R30();
		}

		private bool IsInspectionSelected(Inspection insp) {
			InspectionEntry entry = FindEntry(insp);
			return (null != entry && entry._selected);
		}

		private void SelectInspection(InspectionEntry entry, bool select) {
			SelectInspection(entry._insp, select);
		}

		/// <summary>
		/// A missing entry, or a flag already in the requested state, leaves everything unchanged
		/// and raises nothing.
		/// </summary>
		private void SelectInspection(Inspection insp, bool select) {
			InspectionEntry entry = FindEntry(insp);

			ChangeType changeType = ChangeType.None;

			if (null != entry && entry._selected != select) {
				entry._selected = select;
				entry._insp.OnPropertyChanged(Prop.Selected);
				changeType |= ChangeType.Inspections;
			}

			if (0 != (int)changeType) {
				ContentChanged(changeType);
			}
		}

		/// <summary>
		/// Rebuilds the working copy from the real list. Only entries marked Custom are copied,
		/// with their text in each loaded language and their current flag.
		/// </summary>
		private void InitCustomAccessories(SortedList<string, CustomAccessory> custAccs) {
			custAccs.Clear();

			for (int i = 0; i < _accessories.Count; i++) {
				if (_accessories[i]._acc.Custom) {
					AccessoryEntry entry = _accessories[i];
					CustomAccessory custAcc = new CustomAccessory(this, entry._acc.Code);
					for (int j = 0; j < _langs.Length; j++) {
						string text;
						// Only languages that have stored text are copied, so the working copy
						// never holds empty texts.
						if (_trans.TryGetText(entry._textID, _langs[j], out text)) {
							custAcc.SetLocalisedText(_langs[j], text);
						}
					}

					// This goes through CustomAccessory.Selected. Copying a custom J55 or J78
					// therefore runs the pairing logic, can touch the real J78 or J55 entry, and
					// clears the last collision text.
					custAcc.Selected = entry._selected;
					custAccs.Add(custAcc.Code, custAcc);
				}
			}
		}

		/// <summary>
		/// Runs in two phases. Custom entries absent from the copy are deleted first. Then every
		/// copied item either updates its entry's texts and selection or becomes a new entry, and
		/// the list is sorted only if its membership changed.
		/// </summary>
		private void CommitCustomAccessories(SortedList<string, CustomAccessory> custAccs) {
			List<string> accCodes = new List<string>();
			int i;
			for (i = 0; i < _accessories.Count; i++) {
				if (_accessories[i]._acc.Custom) {
					accCodes.Add(_accessories[i]._acc.Code);
				}
			}

			bool haveChanged = false;

			foreach (string accCode in accCodes) {
				// Custom accessories missing from the working copy are deleted together with their
				// texts. Deselecting J78 also clears J55 in the copy, so it is not re-selected in
				// the loop below.
				if (!custAccs.ContainsKey(accCode)) {
					AccessoryEntry entry = FindCustomAccessory(accCode);
					if (null != entry) {
						_trans.Remove(entry._textID);

						if( accCode.Equals("J78", StringComparison.InvariantCultureIgnoreCase) ) {
							entry._acc.Selected = false;
							if (custAccs.ContainsKey("J55")) {
								custAccs["J55"].Selected = false;
							}
						}

						_accessories.Remove(entry);
						haveChanged = true;
					}
				}
			}

			for (i = 0; i < custAccs.Count; i++) {
				string accCode = custAccs.Keys[i];
				CustomAccessory custAcc = custAccs[accCode];
				AccessoryEntry entry = FindCustomAccessory(accCode);
				if (null != entry) {
					for (int j = 0; j < _langs.Length; j++) {
						// GetLocalisedText returns null for a language without text, and that null
						// is passed to SetText for each language.
						string text = custAcc.GetLocalisedText(_langs[j]);
						_trans.SetText(entry._textID, _langs[j], text);
					}

					// SelectAccessory throws InvalidOperationException on a collision. Entries
					// processed before the throw stay committed, and the rest of the loop is
					// skipped.
					SelectAccessory(entry._acc, custAcc.Selected);
				} else {
					bool isNew = true;
					for (int j = 0; j < _accessories.Count; j++) {
						// This uses case-sensitive equality. A built-in accessory with exactly
						// this code blocks the add. A custom code that fails the bonnet check is
						// dropped silently.
						if (string.Equals(_accessories[j]._acc.Code, accCode)) {
							isNew = false;
							break;
						}
					}
					if (isNew && IsSteelBellowAccessoryApplicable(accCode, this.parentValve)) {
						int newTextId = _trans.GenerateTextID();
						Accessory acc = new Accessory(this, accCode, true);
						// Group 0 keeps custom accessories out of the group collision rules.
						AccessoryEntry newEntry = new AccessoryEntry(acc, newTextId, 0, false);
						_accessories.Add(newEntry);
	
						for (int j = 0; j < _langs.Length; j++) {
							string text = custAcc.GetLocalisedText(_langs[j]);
							_trans.SetText(newEntry._textID, _langs[j], text);
						}

						SelectAccessory(newEntry._acc, custAcc.Selected);

						haveChanged = true;
					}
				}
			}

			if (haveChanged) {
				// Sorting is only needed when entries were added or removed, because updates keep
				// their place.
				_accessories.Sort(new AccessoryComparer());
			}
		}

		/// <summary>
		/// Case-insensitive lookup that returns the first match in list order, or null.
		/// </summary>
		private AccessoryEntry FindAccessory(string code) {
			AccessoryEntry ent = null;
			for (int i = 0; i < _accessories.Count; i++) {
				if (string.Equals(_accessories[i]._acc.Code, code, StringComparison.InvariantCultureIgnoreCase)) {
					ent = _accessories[i];
					break;
				}
			}
			return (ent);
		}

		private AccessoryEntry FindSelectedAccessory(string code) {
			AccessoryEntry ent = null;
			for (int i = 0; i < _accessories.Count; i++) {
				AccessoryEntry entry = _accessories[i];
				if (entry._selected && string.Equals(entry._acc.Code, code, StringComparison.InvariantCultureIgnoreCase)) {
					ent = entry;
					break;
				}
			}
			return (ent);
		}

		/// <summary>
		/// Only the first case-insensitive match is checked. If that match is built-in, the result
		/// is null even when a custom entry with the same code follows it.
		/// </summary>
		private AccessoryEntry FindCustomAccessory(string code) {
			AccessoryEntry ent = FindAccessory(code);
			if (null == ent || false == ent._acc.Custom)
				return (null);
			return (ent);
		}

		private AccessoryEntry FindSelectedCustomAccessory(string code) {
			AccessoryEntry ent = FindSelectedAccessory(code);
			if (null == ent || false == ent._acc.Custom)
				return (null);
			return (ent);
		}

		/// <summary>
		/// Same rebuild as InitCustomAccessories. The inspection Selected setter has no side
		/// effects, so copying the flag touches nothing else.
		/// </summary>
		private void InitCustomInspections(SortedList<string, CustomInspection> custInsps) {
			custInsps.Clear();

			for (int i = 0; i < _inspections.Count; i++) {
				if (_inspections[i]._insp.Custom) {
					InspectionEntry entry = _inspections[i];
					CustomInspection custInsp = new CustomInspection(this, entry._insp.Code);
					for (int j = 0; j < _langs.Length; j++) {
						string text = null;
						if (_trans.TryGetText(entry._textID, _langs[j], out text)) {
							custInsp.SetLocalisedText(_langs[j], text);
						}
					}

					custInsp.Selected = entry._selected;
					custInsps.Add(custInsp.Code, custInsp);
				}
			}
		}

		/// <summary>
		/// Same two phases as CommitCustomAccessories, without the J55/J78 handling or the bonnet
		/// filter. Every new inspection enters the list with the text copied from the working copy.
		/// </summary>
		private void CommitCustomInspections(SortedList<string, CustomInspection> custInsps) {
			List<string> inspCodes = new List<string>();
			int i;
			for (i = 0; i < _inspections.Count; i++) {
				if (_inspections[i]._insp.Custom) {
					inspCodes.Add(_inspections[i]._insp.Code);
				}
			}

			bool haveChanged = false;

			foreach (string inspCode in inspCodes) {
				if (!custInsps.ContainsKey(inspCode)) {
					InspectionEntry entry = FindCustomInspection(inspCode);
					if (null != entry) {
						_trans.Remove(entry._textID);
						_inspections.Remove(entry);
						haveChanged = true;
					}
				}
			}

			for (i = 0; i < custInsps.Count; i++) {
				string accCode = custInsps.Keys[i];
				CustomInspection custInsp = custInsps[accCode];
				InspectionEntry entry = FindCustomInspection(accCode);
				if (null != entry) {
					for (int j = 0; j < _langs.Length; j++) {
						string text = custInsp.GetLocalisedText(_langs[j]);
						_trans.SetText(entry._textID, _langs[j], text);
					}

					SelectInspection(entry._insp, custInsp.Selected);
				} else {
					bool isNew = true;
					for (int j = 0; j < _inspections.Count; j++) {
						if (string.Equals(_inspections[j]._insp.Code, accCode)) {
							isNew = false;
							break;
						}
					}
					if (isNew) {
						int newTextId = _trans.GenerateTextID();
						Inspection inspection = new Inspection(this, accCode, true);
						InspectionEntry newEntry = new InspectionEntry(inspection, newTextId, false);
						_inspections.Add(newEntry);

						for (int j = 0; j < _langs.Length; j++) {
							string text = custInsp.GetLocalisedText(_langs[j]);
							_trans.SetText(newEntry._textID, _langs[j], text);
						}

						SelectInspection(newEntry._insp, custInsp.Selected);

						haveChanged = true;
					}
				}
			}

			if (haveChanged) {
				_inspections.Sort(new InspectionComparer());
			}
		}

		/// <summary>
		/// Case-insensitive lookup that returns the first match in list order, or null.
		/// </summary>
		private InspectionEntry FindInspection(string code) {
			InspectionEntry ent = null;
			for (int i = 0; i < _inspections.Count; i++) {
				if (string.Equals(_inspections[i]._insp.Code, code, StringComparison.InvariantCultureIgnoreCase)) {
					ent = _inspections[i];
					break;
				}
			}
			return (ent);
		}

		private InspectionEntry FindCustomInspection(string code) {
			InspectionEntry ent = FindInspection(code);
			if (null == ent || false == ent._insp.Custom)
				return (null);
			return (ent);
		}

		/// <summary>
		/// This marks items selected without raising events or syncing collisions. It is intended
		/// for initial defaults before the UI binds. For certificates, matching parts are flagged
		/// even when no certificate entry exists.
		/// </summary>
		internal void PreselectOptionCode(string code, OptionCodeType ctype) {
			// A null or empty code does nothing, and accessories cannot be preselected through
			// this method.
			if (!string.IsNullOrEmpty(code)) {
				switch (ctype) {
					case OptionCodeType.Inspection: {
							InspectionEntry insp = FindInspection(code);
							if (null != insp) {
								insp._selected = true;
							}
						}
						break;
					case OptionCodeType.MaterialCertificate: {
							CertificateEntry cert = null;
							for (int i = 0; i < _certificates.Count; i++) {
								if (string.Equals(_certificates[i]._cert.Code, code, StringComparison.InvariantCultureIgnoreCase)) {
									cert = _certificates[i];
									break;
								}
							}
							if (null != cert) {
								cert._selected = true;
							}

							foreach (PartEntry pe in _parts) {
								if (null != pe._certCode && string.Equals(pe._certCode, code, StringComparison.InvariantCultureIgnoreCase)) {
									pe._certSel = true;
								}
							}
						} break;
				}
			}
		}

		#endregion

		#region DATABASE

		/// <summary>
		/// Appends one PartEntry per usable row. The query joins the valve's part list, the part
		/// master data and the material list, and the rows arrive ordered by pos, which is why
		/// PartList starts out sorted.
		/// </summary>
		private void LoadParts(DbConnection conn, string valveArtNo) {
			using (DbCommand cmd = conn.CreateCommand()) {
				cmd.CommandText = @"select 
   pl.partid, pl.pos, pl.quantity, pl.ordid, p.textid, p.cert, 
   p.shortpl, ml.asme, ml.din, hpl.POPRVID, hpl.SETPRESSUREMIN, hpl.SETPRESSUREMAX
from
  HASPARTLIST hpl, PARTLIST pl, PARTS p, MATERIALLIST ml
where
  (hpl.material = @material) 
  and 
  ((pl.id = hpl.plid) or (pl.id = hpl.ldid))
  and
  (p.partid = pl.partid)
  and
  (ml.bodymat = pl.matid)
order by
  pl.pos";
				AddParameter(cmd, "@material", valveArtNo);
				using (DbDataReader rdr = cmd.ExecuteReader()) {
					while (rdr.Read()) {
						string certCode = rdr["cert"] as string;
						if (null != certCode) {
							// "0" or an empty column means no certificate, and the same applies to
							// order codes below. Both are stored as null so the null checks
							// elsewhere hold.
							if (certCode == "0" || certCode.Length == 0) {
								certCode = null;
							}
						}

						string ordID = rdr["ordid"] as string;
						if (null != ordID) {
							if (ordID == "0" || ordID.Length == 0) {
								ordID = null;
							}
						}

						// Rows without quantity or position are skipped entirely.
						if (!Convert.IsDBNull(rdr["quantity"]) && !Convert.IsDBNull(rdr["pos"])) {
							object sh = rdr["shortpl"];
							// A null shortpl column counts as false. A non-null value must be a
							// boolean, or the cast throws.
							bool shortpl = !Convert.IsDBNull(sh) && (bool)sh;

							// Null pressure bounds load as NaN, which Part.IsVisible treats as no
							// limit on that side.
							PoprvInfo poprvId = !Convert.IsDBNull(rdr["POPRVID"]) ? (PoprvInfo)rdr["POPRVID"] : PoprvInfo.None;
							double setpressuremin = !Convert.IsDBNull(rdr["SETPRESSUREMIN"]) ? (double)rdr["SETPRESSUREMIN"] : double.NaN;
							double setpressuremax = !Convert.IsDBNull(rdr["SETPRESSUREMAX"]) ? (double)rdr["SETPRESSUREMAX"] : double.NaN;

							// pos is stored as read, in the scaled form that Position divides by
							// 100. rdr["asme"] and rdr["din"] become null for null columns.
							Part part = new Part(this, (int)rdr["pos"], certCode, rdr["asme"] as string, rdr["din"] as string,
								(int)rdr["quantity"], shortpl, poprvId, setpressuremin, setpressuremax);
							// A row without a text id gets 0. LoadTranslations still asks for that
							// id, and such a part reads an empty text unless the dictionary holds
							// one.
							int txtId = !Convert.IsDBNull(rdr["textid"]) ? (int)rdr["textid"] : 0;
							PartEntry entry = new PartEntry(part, (int)rdr["partid"], txtId, (int)rdr["pos"], ordID,
								certCode, false, poprvId, setpressuremin, setpressuremax);
							_parts.Add(entry);
						}
					}
				}
			}
		}

		/// <summary>
		/// Reads the option codes of the valve's option group and sorts each row into certificates,
		/// inspections or accessories by its two flags. A row with neither flag becomes an
		/// accessory.
		/// </summary>
		private void LoadOptionCodes(DbConnection conn, string valveArtNo) {
			const string cmdText = @"select 
  oc.id, oc.textid, oc.ordgrpid,
  oc.ismatcert, oc.isinspection
from
  VALVELIST v, HASOPTIONCODES hoc, OPTIONCODE oc
where
  (v.material = @material)
  and
  (hoc.ocgrpid = v.optiongroup)
  and
  (oc.id = hoc.oc)
order by
  oc.id";
			using (DbCommand cmd = conn.CreateCommand()) {
				cmd.CommandText = cmdText;
				AddParameter(cmd, "@material", valveArtNo);

				using (DbDataReader rdr = cmd.ExecuteReader()) {
					while (rdr.Read()) {
						bool isMatCert = (bool)rdr["ismatcert"];
						bool isInspection = (bool)rdr["isinspection"];
						string code = rdr["id"] as string;
						int txtId = !Convert.IsDBNull(rdr["textid"]) ? (int)rdr["textid"] : 0;
						// A null order group gives 0, which places the accessory outside the group
						// collision rules.
						int ordGrp = !Convert.IsDBNull(rdr["ordgrpid"]) ? (int)rdr["ordgrpid"] : 0;

						if (isMatCert) {
							CertificateEntry cmEntry = new CertificateEntry(new Certificate(this, code), txtId, false);
							_certificates.Add(cmEntry);
						}

						if (isInspection) {
							InspectionEntry inspEntry = new InspectionEntry(new Inspection(this, code, false), txtId, false);
							_inspections.Add(inspEntry);
						}

						// Accessories that do not fit the bonnet type are never loaded. Option
						// codes marked both as certificate and inspection appear in both lists.
						if (!isMatCert && !isInspection && IsSteelBellowAccessoryApplicable(code, this.parentValve)) {
							AccessoryEntry accEntry = new AccessoryEntry(new Accessory(this, code, false), txtId, ordGrp, false);
							_accessories.Add(accEntry);
						}
					}
				}
			}
		}

		/// <summary>
		/// For example, on an open bonnet "j78" is upper-cased to "J78" and rejected, while on a
		/// closed bonnet "J68" is rejected. A code such as "J83" reaches neither switch case and is
		/// allowed.
		/// </summary>
		public static bool IsSteelBellowAccessoryApplicable(string code, Pelvirel.Valvestar.Core.Common.WeakReference<Valve> valve) {
			// Without a valve, bonnet or code, every accessory is allowed. For known bonnets only
			// J68 and J78 are restricted, while J88 and all other codes pass.
			if (null == valve || false == valve.IsAlive || null == valve.Target.Bonnet || string.IsNullOrEmpty(code)) {
				return (true);
			}

			// Open Bonnet - J68 possible, J78 not
			if (valve.Target.Bonnet.IsOpen) {
				switch (code.ToUpperInvariant()) {
					case "J68":
						return (true);
					case "J78":
						return (false);
					case "J88":
						return (true);
				}
			} else {
				switch (code.ToUpperInvariant()) {
					case "J68":
						return (false);
					case "J78":
						return (true);
					case "J88":
						return (true);
				}
			}
			return (true);
		}

		/// <summary>
		/// Collects every distinct text id from the four lists and loads them in one call. Because
		/// it reads the lists, it must run after LoadParts and LoadOptionCodes.
		/// </summary>
		private void LoadTranslations(DbConnection conn) {
			List<int> textIds = new List<int>();
			foreach (PartEntry entry in _parts) {
				if (!textIds.Contains(entry._textID)) {
					textIds.Add(entry._textID);
				}
			}
			foreach (AccessoryEntry entry in _accessories) {
				if (!textIds.Contains(entry._textID)) {
					textIds.Add(entry._textID);
				}
			}
			foreach (InspectionEntry entry in _inspections) {
				if (!textIds.Contains(entry._textID)) {
					textIds.Add(entry._textID);
				}
			}
			foreach (CertificateEntry entry in _certificates) {
				if (!textIds.Contains(entry._textID)) {
					textIds.Add(entry._textID);
				}
			}

			// Translations are loaded once per distinct text id across all four lists, including
			// id 0 when some row had no text id.
			if (textIds.Count > 0) {
				_trans.Load(conn, textIds);
			}
		}

		#endregion

		internal void LoadFromDatabase(string valveArtNo) {
			// Earlier content is cleared first, so a reload replaces the lists instead of
			// appending to them.
			ClearContent();

			using (DbConnection conn = Utils.GetApplicationDbProviderFactory().CreateConnection()) {
				conn.ConnectionString = Utils.ApplicationDatabaseConnectionString;
				conn.Open();

				// The order matters. LoadOptionCodes uses the parent valve for the bonnet filter,
				// and LoadTranslations needs the text ids collected by the two loaders before it.
				LoadParts(conn, valveArtNo);
				LoadOptionCodes(conn, valveArtNo);
				LoadTranslations(conn);

				conn.Close();
			}

			// Run after the load so selections and derived flags are computed from the freshly
			// loaded rows.
			InitContent();
		}

		/// <summary>
		/// Rebuilds part selection from scratch in three passes: base state with pilot
		/// substitution, then parts tied to each selected accessory, then R71 again. Display
		/// identifiers are recomputed on the way.
		/// </summary>
		private void UpdatePartsSelection() {
			for (int i = 0; i < _parts.Count; i++) {
				// Base state: every part without an order code is visible, and every
				// accessory-bound part is hidden.
				_parts[i]._selected = (null == _parts[i]._ordID);
			}

			// update part id sets
			for (int i = 0; i < _parts.Count; i++) {
				// The display id is reset on every run, so a part shown as Pilot earlier reverts
				// once the pressure leaves its window.
				_parts[i]._part.PoprvIDForViewsInFormsAndReports = _parts[i]._part.PoprvID;

				if (_parts[i]._selected) {
					// A selected diaphragm or piston-size-1 part inside its pressure range is
					// shown as Pilot in reports. Selected Pilot parts at the same position are
					// then hidden. With NaN bounds the range test is false and nothing changes.
					if (_parts[i]._poprvID == PoprvInfo.Diaphragm || _parts[i]._poprvID == PoprvInfo.PistonSize1) {
						// For example, a selected diaphragm part at position 700 with a window of
						// 2 to 10 bar(a) and a current pressure of 5 is shown as Pilot, and
						// selected Pilot parts at 700 are hidden. At 12 bar(a) nothing changes.
						if (this.CurrentSetPressureInBarA >= _parts[i]._setpressuremin && this.CurrentSetPressureInBarA <= _parts[i]._setpressuremax) {

							_parts[i]._part.PoprvIDForViewsInFormsAndReports = PoprvInfo.Pilot;

							for (int j = 0; j < _parts.Count; j++) {
								if (i != j && _parts[j]._selected && _parts[j]._poprvID == PoprvInfo.Pilot && _parts[i]._pos == _parts[j]._pos) {
									_parts[j]._selected = false;
								}
							}
						}
					}
				}
			}

			// This pass runs after the pilot substitution. A variant tied to a selected accessory
			// can therefore show a part that the previous pass hid, and it hides the unconditional
			// variants at its position.
			for (int i = 0; i < _accessories.Count; i++) {
				if (_accessories[i]._selected) {
					string accCode = _accessories[i]._acc.Code;

					for (int j = 0; j < _parts.Count; j++) {
						if (null != _parts[j]._ordID && string.Equals(_parts[j]._ordID, accCode)) {
							PartEntry pEntry = _parts[j];
							for (int k = 0; k < _parts.Count; k++) {
								// Parts tied to a selected accessory replace the other parts at
								// the same position with the same PoprvID only. The later loop
								// repeats this for R71 so that R71 wins when it overlaps with
								// another accessory.
								if (_parts[k]._pos == pEntry._pos && _parts[k]._poprvID == pEntry._poprvID) {
									if (null != _parts[k]._ordID && string.Equals(_parts[k]._ordID, accCode)) {
										_parts[k]._selected = true;

										if (this.CurrentSetPressureInBarA >= _parts[k]._setpressuremin && this.CurrentSetPressureInBarA <= _parts[k]._setpressuremax) {

											if (_parts[k]._selected && (_parts[k]._poprvID == PoprvInfo.Diaphragm || _parts[k]._poprvID == PoprvInfo.PistonSize1)) {
												_parts[k]._part.PoprvIDForViewsInFormsAndReports = PoprvInfo.Pilot;
											}
										}


									} else {
										_parts[k]._selected = false;
									}
								}
							}
						}
					}
				}
			}

			// The code test is exact and case-sensitive, so only an accessory coded "R71" is
			// repeated here.
			for (int i = 0; i < _accessories.Count; i++) {
				if (_accessories[i]._selected &&
					string.Equals(_accessories[i]._acc.Code, "R71")
					) {
					string accCode = _accessories[i]._acc.Code;

					for (int j = 0; j < _parts.Count; j++) {
						if (null != _parts[j]._ordID && string.Equals(_parts[j]._ordID, accCode)) {
							PartEntry pEntry = _parts[j];
							for (int k = 0; k < _parts.Count; k++) {
								if (_parts[k]._pos == pEntry._pos && _parts[k]._poprvID == pEntry._poprvID) {
									if (null != _parts[k]._ordID && string.Equals(_parts[k]._ordID, accCode)) {
										_parts[k]._selected = true;

										if (this.CurrentSetPressureInBarA >= _parts[k]._setpressuremin && this.CurrentSetPressureInBarA <= _parts[k]._setpressuremax) {

											if (_parts[k]._selected && (_parts[k]._poprvID == PoprvInfo.Diaphragm || _parts[k]._poprvID == PoprvInfo.PistonSize1)) {
												_parts[k]._part.PoprvIDForViewsInFormsAndReports = PoprvInfo.Pilot;
											}
										}

									} else {
										_parts[k]._selected = false;
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Must run after the entry lists are filled. The languages are set before the working
		/// copies are rebuilt, because InitCustomAccessories and InitCustomInspections copy texts
		/// only for the languages in _langs.
		/// </summary>
		private void InitContent() {
			// Languages are reloaded here, so texts read from XML are kept for every installed
			// language.
			_langs = Pelvirel.Valvestar.Core.Dictionary.VsDictionary.Languages.GetLangIds();
			_trans.InitLangs(_langs);

			UpdatePartsSelection();
			UpdateSpecialCases();

			// init retains
			this.CustomAccessories.InitContent();
			this.CustomInspections.InitContent();
		}

		/// <summary>
		/// Keeps the list instances, the parent valve and the language ids. The custom working
		/// copies are not cleared here, since InitContent rebuilds them afterwards.
		/// </summary>
		private void ClearContent() {
			_parts.Clear();
			_accessories.Clear();
			_inspections.Clear();
			_certificates.Clear();
			_trans.Clear();

			// initial values in retains
			_hasSteelBellows = false;
			_hasX08Spring = false;
			_hasR71Disc = false;
			_hasSpecialSpring = false;
			_hasAnyOfR24R26R27R28R30 = false;
		}

		#endregion

		#region Specoal Features
		/// <summary>
		/// Shortcut for Accessories.GetSelectedCodes, in the same list order.
		/// </summary>
		public string[] GetSelectedAccessories() {
			return (this.Accessories.GetSelectedCodes());
		}

		/// <summary>
		/// Selecting any of these codes sets HasSteelBellows.
		/// </summary>
		private static readonly string[] _SBArray = new string[] {
			"J68", // Open Bonnet 
			"J78", // Closed Bonnet
			"J88", // Closed Bonnet plus Diaphragm
			"J83"  // Closed Bonnet/Cap plus HC4000
		};

		/// <summary>
		/// Raises the SteelBellows change only when the flag flips, so repeated calls with an
		/// unchanged selection stay silent.
		/// </summary>
		private void UpdateSteelBellowsInfo() {
			bool res = false;
			ChangeType changeType = ChangeType.None;

			for (int i = 0; i < this._accessories.Count; i++) {
				if (this._accessories[i]._selected) {
					string accCode = this._accessories[i]._acc.Code;
					if (Array.Exists(_SBArray, s => (s.Equals(accCode, StringComparison.InvariantCultureIgnoreCase)))) {
						res = true;
						break;
					}
				}
			}

			if (this._hasSteelBellows != res) {
				changeType |= ChangeType.SteelBellows;
			}
			this._hasSteelBellows = res;

			if (0 != (int)changeType) {
				ContentChanged(changeType);
			}
		}

		public bool HasSteelBellows {
			get {
				return this._hasSteelBellows;
			}
		}

		private void UpdateSpecialSpringInfo() {
			// This tests only whether S54 exists, not whether it is selected, unlike the X08 check
			// below.
			this._hasSpecialSpring = (null != FindAccessory("S54"));
		}

		public bool HasSpecialSpring {
			get {
				return this._hasSpecialSpring;
			}
		}

		/// <summary>
		/// Only a selected X08 sets the flag, found without regard to case.
		/// </summary>
		private void UpdateX08SpringInfo() {
			this._hasX08Spring = (null != FindSelectedAccessory("X08"));
		}

		public bool HasX08Spring {
			get {
				return this._hasX08Spring;
			}
		}

		/// <summary>
		/// Removal bypasses SelectAccessory. No events are raised, and parts bound to the removed
		/// codes keep their state until UpdatePartsSelection runs, which the
		/// CurrentSetPressureInBarA setter does next.
		/// </summary>
		private void DeleteWeakPOSVSoftSealingParts() {
			if (null == parentValve)
				return;

			Valve valve = parentValve.Target;
			if (null == valve)
				return;

			Sizing s = valve.ParentSizing;
			if (null == s)
				return;

			if (false == valve.IsPosvModulateAction())
				return;

			// This runs only for modulating POSV valves with steam media.
			if (0 == (s.MediumType & _steam)) {
				return;
			}

			List<string> delList = new List<string>(this._accessories.Count);

			foreach (AccessoryEntry ae in this._accessories) {
				// Group 3 soft-seal accessories whose English (UK) text does not mention EPDM are
				// removed permanently from the list. They come back only after a reload.
				if (3 == ae.GroupID) { // Sealing from Epdm
					int text_id = ae._textID;
					string st = _trans.GetText(text_id, (int)Language.English);
					if(st.ToLowerInvariant().Contains("soft seal") && !st.ToLowerInvariant().Contains("epdm") ) {
						delList.Add(ae._acc.Code);
					}
				}
			}

			if (delList.Count < 1)
				return;

			this._accessories.RemoveAll(
				delegate(AccessoryEntry acc) {
					return delList.Contains(acc._acc.Code);
				}
			);
		}

		/// <summary>
		/// Mask of the three steam medium flags. A non-zero bitwise and with the sizing's medium
		/// type means one of them is present.
		/// </summary>
		private static readonly MediumType _steam = MediumType.SaturatedSteam | MediumType.SuperheatedSteam | MediumType.WettedSteam;
				
		private void UpdateR71DiscInfo() {
		}


		public bool HasR71Disc {
			get {
				return this._hasR71Disc;
			}
		}

		/// <summary>
		/// Uses only each entry's flag and code, so it can run whenever accessory flags change.
		/// </summary>
		private void UpdateHasAnyOfR24R26R27R28R30() {
			_hasAnyOfR24R26R27R28R30 = _accessories.Exists(
				delegate(AccessoryEntry acc) {
					// This uses substring matching on the code string, so any code contained in
					// it, for example "R26", counts.
					return (acc._selected && Components.OptR24R26R27R28R30.Contains(acc._acc.Code));
				});
		}

		public bool HasAnyOfR24R26R27R28R30 {
			get {
				return (this._hasAnyOfR24R26R27R28R30);
			}
		}
		#endregion

		#region Operations Internals (select etc etc)
		/// <summary>
		/// Runs in phases: detect a change, reset parts and accessories, apply the requested codes
		/// one by one with collision checks, collect messages, then raise events. An unknown code
		/// is ignored.
		/// </summary>
		private void ApplySelectionForAccessories(string[] codes, bool composeErrMesages, out string[] errMessages) {
			errMessages = null;
			List<string> errList = new List<string>();

			bool changed = false;
			for (int i = 0; i < this._accessories.Count; i++) {
				string code = this._accessories[i]._acc.Code;
				bool prevSelect = this._accessories[i]._selected;
				bool newSelect = false;
				// If the requested set matches the current selection, nothing happens and no event
				// is raised. The comparisons are case-sensitive, and a null codes array throws
				// here.
				for (int c = 0; c < codes.Length; c++) {
					if (string.Equals(codes[c], code)) {
						newSelect = true;
						break;
					}
				}
				if (prevSelect != newSelect) {
					changed = true;
					break;
				}
			}

			if (!changed) {
				return;
			}

			// Everything is reset before applying, so accessories not listed end up deselected and
			// parts return to their base selection.
			for (int i = 0; i < this._parts.Count; i++) {
				_parts[i]._selected = (null == _parts[i]._ordID);
			}

			for (int i = 0; i < this._accessories.Count; i++) {
				this._accessories[i]._selected = false;
			}

			if (null != codes && codes.Length > 0) {
				foreach (string code in codes) {
					AccessoryEntry entry = this.FindAccessory(code);
					if (null != entry) {
						string collCode;
						// Codes are applied in the order given, so an earlier code wins when two
						// collide. The later one is skipped, and its message is collected only
						// when asked for.
						if (!this.DetectSelCollisionInternal(entry, true, out collCode)) {
							// Going through the setter here runs the J55/J78 pairing, but
							// SelectAccessory is a no-op because the flag was already cleared. It
							// only fires when the entry is unselected, so it proceeds.
							entry._acc.Selected = true;

							// Part variants at every position that has a part for this code are
							// switched to that code within the same PoprvID, the same rule that
							// SelectAccessory applies.
							for (int i = 0; i < _parts.Count; i++) {
								if (null != _parts[i]._ordID && string.Equals(_parts[i]._ordID, code)) {
									PartEntry partEntry = _parts[i];
									for (int j = 0; j < _parts.Count; j++) {
										if (_parts[j]._pos == partEntry._pos && _parts[j]._poprvID == partEntry._poprvID) {
											if (null != _parts[j]._ordID && string.Equals(_parts[j]._ordID, code)) {
												_parts[j]._selected = true;
											} else {
												_parts[j]._selected = false;
											}
										}
									}
								}
							}
						} else if (composeErrMesages && !string.IsNullOrEmpty(collCode)) {
							// Messages use the same resource format as DetectSelCollision, and
							// identical messages are added only once.
							string s = string.Format(Utils.GetResourceString("Accessories.Conflict"), entry._acc.Code, collCode);
							if (!errList.Contains(s)) {
								errList.Add(s);
							}
						}

					}
				}
			}

			if (composeErrMesages && null != errList && errList.Count > 0) {
				errMessages = errList.ToArray();
			}


			// Raised for every part and accessory whether or not it changed, followed by a single
			// combined Changed call.
			foreach (PartEntry pe in this._parts) {
				pe._part.OnPropertyChanged(Prop.All);
			}

			foreach (AccessoryEntry ae in this._accessories) {
				ae._acc.OnPropertyChanged(Prop.Selected);
			}

			ContentChanged(ChangeType.Parts | ChangeType.Accessories);
		}

		/// <summary>
		/// Replaces the inspection selection wholesale. Codes match case-sensitively, unknown codes
		/// are ignored, and a request that equals the current selection returns without events.
		/// </summary>
		private void ApplySelectionForInspections(string[] codes) {
			bool changed = false;
			for (int i = 0; i < this._inspections.Count; i++) {
				string code = this._inspections[i]._insp.Code;
				bool prevSelect = this._inspections[i]._selected;
				bool newSelect = false;
				for (int c = 0; c < codes.Length; c++) {
					if (string.Equals(codes[c], code)) {
						newSelect = true;
						break;
					}
				}
				if (prevSelect != newSelect) {
					changed = true;
					break;
				}
			}

			if (!changed) {
				return;
			}

			for (int i = 0; i < this._inspections.Count; i++) {
				this._inspections[i]._selected = false;
			}

			if (null != codes && codes.Length > 0) {
				foreach (string code in codes) {
					InspectionEntry entry = null;
					for (int i = 0; i < _inspections.Count; i++) {
						if (string.Equals(_inspections[i]._insp.Code, code)) {
							entry = _inspections[i];
							break;
						}
					}

					if (null != entry) {
						entry._selected = true;
					}
				}
			}

			foreach (InspectionEntry ie in this._inspections) {
				ie._insp.OnPropertyChanged(Prop.Selected);
			}

			this.ContentChanged(ChangeType.Inspections);
		}

		/// <summary>
		/// Replaces the certificate selection wholesale and then copies each certificate's flag to
		/// the parts with that code. Parts is added to the change flags only when some part flag
		/// actually changed.
		/// </summary>
		private void ApplySelectionForCertificates(string[] codes) {
			bool changed = false;
			for (int i = 0; i < this._certificates.Count; i++) {
				string code = this._certificates[i]._cert.Code;
				bool prevSelect = this._certificates[i]._selected;
				bool newSelect = false;
				for (int c = 0; c < codes.Length; c++) {
					if (string.Equals(codes[c], code)) {
						newSelect = true;
						break;
					}
				}
				if (prevSelect != newSelect) {
					changed = true;
					break;
				}
			}

			if (!changed) {
				return;
			}

			for (int i = 0; i < this._certificates.Count; i++) {
				this._certificates[i]._selected = false;
			}

			if (null != codes && codes.Length > 0) {
				foreach (string code in codes) {
					CertificateEntry entry = null;
					for (int i = 0; i < _certificates.Count; i++) {
						if (string.Equals(_certificates[i]._cert.Code, code)) {
							entry = _certificates[i];
							break;
						}
					}

					if (null != entry) {
						entry._selected = true;
					}
				}
			}

			ChangeType changeType = ChangeType.Certificates;
			for (int i = 0; i < _certificates.Count; i++) {
				CertificateEntry ce = _certificates[i];
				foreach (PartEntry pe in _parts) {
					// Part certificate flags are resynced from every certificate after the bulk
					// change.
					if (null != pe._certCode && string.Equals(pe._certCode, ce._cert.Code) && pe._certSel != ce._selected) {
						pe._certSel = ce._selected;
						pe._part.OnPropertyChanged(Prop.CertSelected);
						changeType |= ChangeType.Parts;
					}
				}
			}

			for (int i = 0; i < this._certificates.Count; i++) {
				this._certificates[i]._cert.OnPropertyChanged(Prop.Selected);
			}

			this.ContentChanged(changeType);
		}
		#endregion

		#region SERIALIZATION
		public static Components Create(Valve valve) {
			// The parent valve must be set before loading, because the bonnet filter and the allow
			// rules read it.
			Components result = new Components();
			result.UpdateParentValve(valve);
			result.LoadFromDatabase(valve.ArticleNumber);
			return (result);
		}

		/// <summary>
		/// Reads child elements until the end element at the starting depth. ReadPart uses only the
		/// attributes of each "part" element.
		/// </summary>
		private void ReadParts(XmlReader reader) {
			bool isBlock = true;
			int depth = reader.Depth;
			while (reader.Read()) {
				switch (reader.NodeType) {
					case XmlNodeType.Element:
						if ("part" == reader.Name) {
							this.ReadPart(reader);
						}
						break;
					case XmlNodeType.EndElement:
						if (depth == reader.Depth) {
							isBlock = false;
						}
						break;
				}
				if (false == isBlock) {
					break;
				}
			}
		}

		/// <summary>
		/// Missing attributes keep their defaults: quantity 0, no order code or certificate, and
		/// NaN pressure bounds. Malformed numbers throw from Convert.
		/// </summary>
		private void ReadPart(XmlReader reader) {
			int isBlock = -1;
			int textId = 0;
			int pos = 0;
			int quantity = 0;
			string ordId = null;
			string mcCode = null;
			bool mcSel = false;
			string asme = null;
			string din = null;
			bool spl = false;
			bool custext = false;

			PoprvInfo poprvId = PoprvInfo.None;
			double setpressuremin = double.NaN;
			double setpressuremax = double.NaN;

			if (reader.HasAttributes) {
				while (reader.MoveToNextAttribute()) {
					switch (reader.Name) {
						case "id":
							// A part element without an id is ignored, since -1 marks that no id
							// attribute was present.
							isBlock = Convert.ToInt32(reader.Value, NumberFormatInfo.InvariantInfo);
							break;
						case "textid":
							textId = Convert.ToInt32(reader.Value, NumberFormatInfo.InvariantInfo);
							break;
						case "pos":
							pos = Convert.ToInt32(reader.Value, NumberFormatInfo.InvariantInfo);
							break;
						case "q":
							quantity = Convert.ToInt32(reader.Value, NumberFormatInfo.InvariantInfo);
							break;
						case "ordid":
							ordId = reader.Value;
							break;
						case "mccode":
							mcCode = reader.Value;
							break;
						case "mcsel":
							if (!string.IsNullOrEmpty(reader.Value)) {
								mcSel = (0 == string.Compare(reader.Value, "Y", StringComparison.OrdinalIgnoreCase));
							}
							break;
						case "asme":
							asme = reader.Value;
							break;
						case "din":
							din =  reader.Value;
							break;
						case "spl":
							if (!string.IsNullOrEmpty(reader.Value)) {
								spl = (0 == string.Compare(reader.Value, "Y", StringComparison.OrdinalIgnoreCase));
							}
							break;
						case "custext":
							if (!string.IsNullOrEmpty(reader.Value)) {
								custext = (0 == string.Compare(reader.Value, "Y", StringComparison.OrdinalIgnoreCase));
							}
							break;
						case "poprvid":
							// Any integer is accepted and cast to PoprvInfo without a range check.
							poprvId = (PoprvInfo)Convert.ToInt32(reader.Value, NumberFormatInfo.InvariantInfo);
							break;
						case "setpressuremin":
							setpressuremin = Convert.ToDouble(reader.Value, NumberFormatInfo.InvariantInfo);
							break;
						case "setpressuremax":
							setpressuremax = Convert.ToDouble(reader.Value, NumberFormatInfo.InvariantInfo);
							break;
					}
				}
			}

			if (-1 != isBlock) {
				if (mcCode != null) {
					if (mcCode == "0" || mcCode.Length == 0) {
						mcCode = null;
					}
				}
				// A selection flag without a certificate code is dropped, keeping _certSel false
				// whenever _certCode is null.
				if (mcCode == null) {
					mcSel = false;
				}

				if (ordId != null) {
					if (ordId == "0" || ordId.Length == 0) {
						ordId = null;
					}
				}

				// The Part and its entry receive the same values. The restored custext flag stops
				// the next text edit from generating yet another text id.
				Part part = new Part(this, pos, mcCode, asme, din, quantity, spl, poprvId, setpressuremin, setpressuremax);
				PartEntry entry = new PartEntry(part, isBlock, textId, pos, ordId, mcCode, mcSel, poprvId, setpressuremin, setpressuremax);
				entry._customText = custext;

				_parts.Add(entry);
			}
		}

		private void ReadAccessories(XmlReader reader) {
			bool isBlock = true;
			int depth = reader.Depth;
			while (reader.Read()) {
				switch (reader.NodeType) {
					case XmlNodeType.Element:
						if ("acc" == reader.Name) {
							this.ReadAccessory(reader);
						}
						break;
					case XmlNodeType.EndElement:
						if (depth == reader.Depth) {
							isBlock = false;
						}
						break;
				}
				if (false == isBlock) {
					break;
				}
			}
		}

		/// <summary>
		/// Reads code, text id, group, selected and custom from the attributes. The stored selected
		/// flag is taken as is, and its effect on parts is applied later by InitContent.
		/// </summary>
		private void ReadAccessory(XmlReader reader) {
			string code = null;
			int textId = 0;
			int grpId = 0;
			bool selected = false;
			bool custom = false;
			if (reader.HasAttributes) {
				while (reader.MoveToNextAttribute()) {
					switch (reader.Name) {
						case "code":
							code = reader.Value;
							break;
						case "textid":
							textId = Convert.ToInt32(reader.Value, NumberFormatInfo.InvariantInfo);
							break;
						case "grpid":
							grpId = Convert.ToInt32(reader.Value, NumberFormatInfo.InvariantInfo);
							break;
						case "selected":
							string str1 = reader.Value;
							if (!string.IsNullOrEmpty(str1)) {
								selected = (0 == string.Compare(str1, "Y", StringComparison.OrdinalIgnoreCase));
							}
							break;
						case "custom":
							string str2 = reader.Value;
							if (!string.IsNullOrEmpty(str2)) {
								custom = (0 == string.Compare(str2, "Y", StringComparison.OrdinalIgnoreCase));
							}
							break;
					}
				}
			}

			// Accessories saved for a bonnet type that no longer matches are dropped while
			// reading.
			if (null == code || false == IsSteelBellowAccessoryApplicable(code, this.parentValve)) {
				return;
			}

			AccessoryEntry entry = new AccessoryEntry(new Accessory(this, code, custom), textId, grpId, selected);
			_accessories.Add(entry);
		}

		private void ReadInspections(XmlReader reader) {
			bool isBlock = true;
			int depth = reader.Depth;
			while (reader.Read()) {
				switch (reader.NodeType) {
					case XmlNodeType.Element:
						if ("insp" == reader.Name) {
							this.ReadInspection(reader);
						}
						break;
					case XmlNodeType.EndElement:
						if (depth == reader.Depth) {
							isBlock = false;
						}
						break;
				}
				if (false == isBlock) {
					break;
				}
			}
		}

		/// <summary>
		/// An element without a code attribute is skipped. The selected and custom flags are taken
		/// as stored.
		/// </summary>
		private void ReadInspection(XmlReader reader) {
			string code = null;
			int textId = 0;
			bool selected = false;
			bool custom = false;
			if (reader.HasAttributes) {
				while (reader.MoveToNextAttribute()) {
					switch (reader.Name) {
						case "code":
							code = reader.Value;
							break;
						case "textid":
							textId = Convert.ToInt32(reader.Value, NumberFormatInfo.InvariantInfo);
							break;
						case "selected":
							if (!string.IsNullOrEmpty(reader.Value)) {
								selected = (0 == string.Compare(reader.Value, "Y", StringComparison.OrdinalIgnoreCase));
							}
							break;
						case "custom":
							string str2 = reader.Value;
							if (!string.IsNullOrEmpty(str2)) {
								custom = (0 == string.Compare(str2, "Y", StringComparison.OrdinalIgnoreCase));
							}
							break;
					}
				}
			}

			if (null != code) {
				InspectionEntry entry = new InspectionEntry(new Inspection(this, code, custom), textId, selected);
				_inspections.Add(entry);
			}
		}

		private void ReadCertificates(XmlReader reader) {
			bool isBlock = true;
			int depth = reader.Depth;
			while (reader.Read()) {
				switch (reader.NodeType) {
					case XmlNodeType.Element:
						if ("cert" == reader.Name) {
							this.ReadCertificate(reader);
						}
						break;
					case XmlNodeType.EndElement:
						if (depth == reader.Depth) {
							isBlock = false;
						}
						break;
				}
				if (false == isBlock) {
					break;
				}
			}
		}

		/// <summary>
		/// An element without a code attribute is skipped, and part certificate flags come from
		/// each part's own mcsel attribute.
		/// </summary>
		private void ReadCertificate(XmlReader reader) {
			string code = null;
			int textId = 0;
			bool selected = false;
			if (reader.HasAttributes) {
				while (reader.MoveToNextAttribute()) {
					switch (reader.Name) {
						case "code":
							code = reader.Value;
							break;
						case "textid":
							textId = Convert.ToInt32(reader.Value, NumberFormatInfo.InvariantInfo);
							break;
						case "selected":
							if (!string.IsNullOrEmpty(reader.Value)) {
								selected = (0 == string.Compare(reader.Value, "Y", StringComparison.OrdinalIgnoreCase));
							}
							break;
					}
				}
			}

			if (null != code) {
				CertificateEntry entry = new CertificateEntry(new Certificate(this, code), textId, selected);
				_certificates.Add(entry);
			}
		}

		/// <summary>
		/// The computed _selected flag is not written, since InitContent recomputes it after
		/// reading. Quantity and PoprvID come from the Part, and the pressure bounds from the
		/// entry.
		/// </summary>
		private void WriteParts(XmlWriter writer) {
			writer.WriteStartElement("parts");
			for (int i = 0; i < _parts.Count; i++) {
				PartEntry entry = _parts[i];
				writer.WriteStartElement("part");
				writer.WriteAttributeString("id", Convert.ToString(entry._partID, NumberFormatInfo.InvariantInfo));
				writer.WriteAttributeString("textid", Convert.ToString(entry._textID, NumberFormatInfo.InvariantInfo));
				writer.WriteAttributeString("pos", Convert.ToString(entry._pos, NumberFormatInfo.InvariantInfo));
				writer.WriteAttributeString("q", Convert.ToString(entry._part.Quantity, NumberFormatInfo.InvariantInfo));

				writer.WriteAttributeString("poprvid", Convert.ToString((int)entry._part.PoprvID, NumberFormatInfo.InvariantInfo));

				// Empty attributes are left out. The reader treats a missing attribute as null,
				// false or NaN, so the values round-trip.
				if (!string.IsNullOrEmpty(entry._ordID)) {
					writer.WriteAttributeString("ordid", entry._ordID);
				}
				if (!string.IsNullOrEmpty(entry._certCode)) {
					writer.WriteAttributeString("mccode", entry._certCode);
					if (entry._certSel) {
						writer.WriteAttributeString("mcsel", "Y");
					}
				}
				if (!string.IsNullOrEmpty(entry._part.MaterialUS)) {
					writer.WriteAttributeString("asme", entry._part.MaterialUS);
				}
				if (!string.IsNullOrEmpty(entry._part.MaterialEU)) {
					writer.WriteAttributeString("din", entry._part.MaterialEU);
				}
				if (entry._part.ShortPL) {
					writer.WriteAttributeString("spl", "Y");
				}
				if (entry._customText) {
					writer.WriteAttributeString("custext", "Y");
				}

				if (!double.IsNaN(entry._setpressuremax)) {
					writer.WriteAttributeString("setpressuremax", Convert.ToString(entry._setpressuremax, NumberFormatInfo.InvariantInfo));
				}

				if (!double.IsNaN(entry._setpressuremin)) {
					writer.WriteAttributeString("setpressuremin", Convert.ToString(entry._setpressuremin, NumberFormatInfo.InvariantInfo));
				}

				writer.WriteEndElement();
			}
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes every entry in list order with its group, so the collision rules survive a round
		/// trip.
		/// </summary>
		private void WriteAccessories(XmlWriter writer) {
			writer.WriteStartElement("accessories");
			for (int i = 0; i < _accessories.Count; i++) {
				AccessoryEntry entry = _accessories[i];
				writer.WriteStartElement("acc");
				writer.WriteAttributeString("code", entry._acc.Code);
				writer.WriteAttributeString("textid", Convert.ToString(entry._textID, NumberFormatInfo.InvariantInfo));
				writer.WriteAttributeString("grpid", Convert.ToString(entry.GroupID, NumberFormatInfo.InvariantInfo));
				if (entry._selected) {
					writer.WriteAttributeString("selected", "Y");
				}
				if (entry._acc.Custom) {
					writer.WriteAttributeString("custom", "Y");
				}
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
		}

		private void WriteInspections(XmlWriter writer) {
			writer.WriteStartElement("inspections");
			for (int i = 0; i < _inspections.Count; i++) {
				InspectionEntry entry = _inspections[i];
				writer.WriteStartElement("insp");
				writer.WriteAttributeString("code", entry._insp.Code);
				writer.WriteAttributeString("textid", Convert.ToString(entry._textID, NumberFormatInfo.InvariantInfo));
				if (entry._selected) {
					writer.WriteAttributeString("selected", "Y");
				}
				if (entry._insp.Custom) {
					writer.WriteAttributeString("custom", "Y");
				}
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
		}

		private void WriteCertificates(XmlWriter writer) {
			writer.WriteStartElement("certificates");
			for (int i = 0; i < _certificates.Count; i++) {
				CertificateEntry entry = _certificates[i];
				writer.WriteStartElement("cert");
				writer.WriteAttributeString("code", entry._cert.Code);
				writer.WriteAttributeString("textid", Convert.ToString(entry._textID, NumberFormatInfo.InvariantInfo));
				if (entry._selected) {
					writer.WriteAttributeString("selected", "Y");
				}
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
		}

		#region IXmlSerializable Members

		public XmlSchema GetSchema() {
			return (null);
		}

		public void ReadXml(XmlReader reader) {
			ClearContent();

			bool isBlock = true;
			int depth = reader.Depth;
			while (reader.Read()) {
				switch (reader.NodeType) {
					case XmlNodeType.Element:
						// Empty container elements are skipped, because the sub-readers would
						// otherwise read past their own end.
						if(!reader.IsEmptyElement) {
							if ("parts" == reader.Name) {
								this.ReadParts(reader);
							}
							else if ("accessories" == reader.Name) {
								this.ReadAccessories(reader);
							}
							else if ("inspections" == reader.Name) {
								this.ReadInspections(reader);
							}
							else if ("certificates" == reader.Name) {
								this.ReadCertificates(reader);
							}
							else if ("translations" == reader.Name) {
								this._trans.ReadTranslationStrings(reader);
							}
						}
						break;
					case XmlNodeType.EndElement:
						if (depth == reader.Depth) {
							// Consuming the wrapper's end element here leaves the reader after
							// this object, as IXmlSerializable.ReadXml requires.
							reader.ReadEndElement();
							isBlock = false;
						}
						break;
				}
				if (false == isBlock) {
					break;
				}
			}

			// Selections are recomputed after reading, so part selection follows the stored
			// accessory flags rather than any saved part state.
			InitContent();
		}

		/// <summary>
		/// Writes only the content. The serializer writes the surrounding element, and ReadXml
		/// accepts the containers in any order.
		/// </summary>
		public void WriteXml(XmlWriter writer) {
			this.WriteParts(writer);
			this.WriteAccessories(writer);
			this.WriteInspections(writer);
			this.WriteCertificates(writer);
			this._trans.WriteTranslationStrings(writer);
		}

		#endregion

		#endregion

		#region Other
		/// <summary>
		/// Searches accessories only, ignoring case ordinally. Inspections and certificates never
		/// count here.
		/// </summary>
		public bool IsOptionCodeSelected(string optionCode) {
			bool res = false;
			for (int i = 0; i < this._accessories.Count; i++) {
				if (this._accessories[i]._selected &&
					string.Compare(this._accessories[i]._acc.Code, optionCode, StringComparison.OrdinalIgnoreCase) == 0
					) {
					res = true; break;
				}
			}
			return (res);
		}
		#endregion

		/// <summary>
		/// Empty when the last Accessory or CustomAccessory Selected call had no J55/J78 conflict.
		/// </summary>
		public string GetLastCollisionText() {
			return (_lastCollisionText);
		}

		/// <summary>
		/// Replaces the reference only. Already loaded accessories are not filtered again for the
		/// new valve's bonnet until the next load.
		/// </summary>
		public void UpdateParentValve(Valve valve) {
			this.parentValve = new Pelvirel.Valvestar.Core.Common.WeakReference<Valve>(valve);
		}

	}
}
