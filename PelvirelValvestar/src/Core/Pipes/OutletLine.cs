/*
 * Models the outlet line of a valve as four pipe segments in series, each with inner diameter,
 * length, roughness and a list of fittings and bends. From these segments, plus the parent
 * sizing's first valve, service conditions and medium, it computes the built-up back pressure,
 * resistance coefficients and the largest permitted length of each segment. Edits to a segment go
 * through OnPipeSegChange, which raises Changed events and, for result-relevant changes, calls
 * OnContentChanged and then the dirty-guarded Calculate. The nested Pipe, PipeList and
 * PipeCompsList types are views that index into the shared _pipes array; PipeCompsList keeps its
 * own working copy of components until Commit writes it back. Editing works on a copy made by
 * CloneForEditing, whose _notifySizing is false, and CommitContent later copies its values back in
 * one batch with events detached. XML and binary serialization are both supported, and handlers
 * are attached again after binary deserialization.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using Pelvirel.Valvestar.Core.Dictionary;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Valves;
using Pelvirel.Valvestar.Core.Mediums;
using Pelvirel.Valvestar.Calculations;
using Pelvirel.Valvestar.StateManagement;
using Pelvirel.Valvestar.Core.Profiles;

namespace Pelvirel.Valvestar.Core.Pipes
{
    /// <summary>
    /// Represents the outlet line.
    /// </summary>
    [Serializable]
    [PossibleStateItem(typeof(BackPressureToHighStateItem), false)]
    [PossibleStateItem(typeof(ImpossibleToCalculateBackPressureStateItem), false)]
    [PossibleStateItem(typeof(IncorrectBuiltUpBackPressureStateItem), false)]
    [PossibleStateItem(typeof(BackPressureCausedByCriticalFlowStateItem), false)]
    [PossibleStateItem(typeof(BellowIsNeededStateItem), false)]
    public class OutletLine: StatefulObject, IXmlSerializable, IPipeResistanceFactor
    {
        /// <summary>
        /// Event fired when pipes changed
        /// </summary>
        public event OutletLineEventHandler Changed = delegate { };

        #region Nested structs

        /// <summary>
        /// Keeps the inputs and results of the last calculation that OnUpdateState needs: the
        /// bellows flag and the SB limits taken from the valve, the permitted and real back
        /// pressure, and the constant back pressure, all in bar.
        /// </summary>
        [Serializable]
        private struct OutletInfo
        {
            internal bool _hasSB;
            internal double _sbmin;
            internal double _sbmax;

            internal double _permBackpress;
            internal double _realBackpress;

            internal double _pconst;

            /// <summary>
            /// Called by the constructors and by ResetCalcData. Every value becomes NaN, and any
            /// comparison with NaN is false, so after a reset the realBackpress &gt; permBackpress
            /// test in OnUpdateState cannot fire on stale data.
            /// </summary>
            internal void Reset() 
            {
                _hasSB = false;
                _sbmin = Double.NaN;
                _sbmax = Double.NaN;
                _permBackpress = Double.NaN;
                _realBackpress = Double.NaN;
                _pconst = Double.NaN;
            }                
        }

        #endregion

        #region Nested classes

        /// <summary>
        /// Holds the stored state of one segment. _id is 1-based (InitPipeSegments passes i + 1),
        /// and events use it as the pipe id. _host is used to report changes and to reach the
        /// host's translation dictionary and units standard.
        /// </summary>
        [Serializable]
        internal class PipeSeg
        {
            /// <summary>
            /// 1-based id. Index into _pipes is _id - 1, as ReadPipe computes.
            /// </summary>
            internal int _id;
            internal bool _enabled;
            internal string _dn;
            
            internal Diameter _innerDiam;
            internal Length _length;
            internal ItemWithoutUnit _roughness;

            /// <summary>
            /// After CopyComponentsFrom this list holds only fittings and bends. XML reading and
            /// cloning keep whatever they load.
            /// </summary>
            internal List<PipeComponent> _comps;

            private OutletLine _host;

            /// <summary>
            /// Reads the unit set for the host's _unitsStd from the current profile, so the host
            /// must have _unitsStd assigned before any segment is built. A new segment starts
            /// disabled, with NaN diameter and length, roughness 0.07 and no components, and it is
            /// already subscribed to its value events.
            /// </summary>
            internal PipeSeg(OutletLine host, int id)
            {
                _host = host;

                UnitsInfo unitsInfo = Profile.CurrentProfile.Options.UnitsInfo[_host._unitsStd];

                _id = id;
                _enabled = false;
                _dn = String.Empty;
                _innerDiam = new Diameter(Double.NaN, unitsInfo.Diameter.Unit);
                _length = new Length(Double.NaN, unitsInfo.Length.Unit);
                _roughness = new ItemWithoutUnit(0.07);
                _comps = new List<PipeComponent>();

                this.SubscribeEvents(true);
            }

            /// <summary>
            /// Attach and detach must be paired. Calling it twice with true adds each handler
            /// twice, and every later change would then be reported twice. Clone, ReadXml and
            /// CommitContent detach around bulk assignments so that these do not cascade into
            /// recalculations.
            /// </summary>
            internal void SubscribeEvents(bool subscribe)
            {
                if (subscribe)
                {
                    this._innerDiam.Changed += this.OnInnerDiamChanged;
                    this._length.Changed += this.OnLengthChanged;
                    this._roughness.Changed += this.OnRoughnessChanged;
                }
                else
                {
                    this._innerDiam.Changed -= this.OnInnerDiamChanged;
                    this._length.Changed -= this.OnLengthChanged;
                    this._roughness.Changed -= this.OnRoughnessChanged;
                }
            }

            /// <summary>
            /// Compares element by element with Equals, in order. The same components in a
            /// different order count as unequal. Two empty lists are equal. Neither list may be
            /// null, because Count is read on both.
            /// </summary>
            internal static bool IsComponentsEqual(List<PipeComponent> comps1, List<PipeComponent> comps2)
            {
                if (comps1.Count != comps2.Count)
                {
                    return false;
                }

                for (int i = 0; i < comps1.Count; ++i)
                {
                    if (!comps1[i].Equals(comps2[i]))
                    {
                        return false;
                    }
                }

                return true;
            }

            /// <summary>
            /// Replaces dest with references to this segment's own component objects and
            /// recalculates each one. If the lists already compare equal, nothing is copied or
            /// recalculated. That is why PipeCompsList resets every component's resistance factor
            /// before calling this.
            /// </summary>
            internal void CopyComponentsTo(List<PipeComponent> dest)
            {
                if (IsComponentsEqual(this._comps, dest))
                {
                    return;
                }

                // Clear followed by AddRange leaves dest sharing the very objects stored in the
                // segment, not copies of them.
                dest.Clear();
                dest.AddRange(this._comps);

                foreach (PipeComponent c in dest)
                {
                    c.Recalculate();
                }
            }
            
            /// <summary>
            /// Rebuilds the stored list from an edited list and keeps only fittings and bends. A
            /// component whose translations already match the host dictionary is stored by
            /// reference. Any other component has its translations merged into the host dictionary
            /// and is rebuilt with the returned translation id and the same UniqueId. Equal lists
            /// return early, with no PipeComponents notification and so no recalculation.
            /// </summary>
            internal void CopyComponentsFrom(List<PipeComponent> src)
            {
                if (IsComponentsEqual(this._comps, src))
                {
                    return;
                }

                this._comps.Clear();
                int transId;

                foreach (PipeComponent c in src)
                {
                    // Masks the type flags. A component with neither the Fitting bit nor the Bend
                    // bit set is dropped from the stored list.
                    if ((c.ComponentType & (PipeComponentType.Fitting | PipeComponentType.Bend)) == 0)
                    {
                        // Don't clone bellows
                        continue;
                    }

                    if (c.IsTranslationDictEqual(this._host._transDict))
                    {
                        // Translations are equal, only copy reference of PipeComponent object
                        this._comps.Add(c);
                        c.Recalculate();
                    }
                    else
                    {
                        // Different translation sets must be merged for both objects
                        transId = c.CopyTranslationTo(this._host._transDict);

                        // Only Fitting and Bend get copy constructors here. The new object keeps
                        // c.UniqueId, so its identity survives while it is bound to the host's
                        // translation set.
                        if (c is Fitting)
                        {
                            Fitting newFitting = new Fitting((Fitting)c, c.UniqueId, transId, this._host._transDict);
                            this._comps.Add(newFitting);
                            newFitting.Recalculate();
                        }
                        else if (c is Bend)
                        {
                            Bend newBend = new Bend((Bend)c, c.UniqueId, transId, this._host._transDict);
                            this._comps.Add(newBend);

                            newBend.Recalculate();
                        }
                    }
                }

                // Reported once, after the whole list has been rebuilt, so a commit causes a
                // single recalculation instead of one per component.
                this._host.OnPipeSegChange(this, OutletChange.PipeComponents);
            }

            /// <summary>
            /// Deep-copies the segment for another host. The constructor subscribes, so the copy is
            /// unsubscribed while values are assigned and cannot notify the new host mid-copy.
            /// Components are cloned against host._transDict, which must already exist; the copy
            /// constructor clones the dictionary before it calls this.
            /// </summary>
            public PipeSeg Clone(OutletLine host)
            {
                PipeSeg pipe = new PipeSeg(host, this._id);
                pipe.SubscribeEvents(false);

                pipe._enabled = this._enabled;
                pipe._dn = this._dn;
                // Each value is moved using the source's selected unit as the indexer key on both
                // sides, so the number is carried over in that unit.
                pipe._innerDiam[this._innerDiam.SelectedUnit] = this._innerDiam[this._innerDiam.SelectedUnit];
                pipe._length[this._length.SelectedUnit] = this._length[this._length.SelectedUnit];
                pipe._roughness[this._roughness.SelectedUnit] = this._roughness[this._roughness.SelectedUnit];

                foreach (PipeComponent c in this._comps)
                {
                    PipeComponent newComp = (PipeComponent)c.Clone(host._transDict);
                    newComp.Recalculate();
                    pipe._comps.Add(newComp);
                }

                // Subscribed again only after all fields are set, so the clone reports later edits
                // but reported none of its own construction.
                pipe.SubscribeEvents(true);
                return pipe;
            }

            /// <summary>
            /// Each value handler forwards to the host with a single change flag. For diameter,
            /// length and roughness the host then recalculates.
            /// </summary>
            private void OnInnerDiamChanged(Object sender, EventArgs e)
            {
                this._host.OnPipeSegChange(this, OutletChange.PipeInnerDiam);
            }

            private void OnLengthChanged(Object sender, EventArgs e)
            {
                this._host.OnPipeSegChange(this, OutletChange.PipeLength);
            }

            private void OnRoughnessChanged(Object sender, EventArgs e)
            {
                this._host.OnPipeSegChange(this, OutletChange.PipeRoughness);
            }

            /// <summary>
            /// Writes a pipe element with the id attribute. dn is written only when it is
            /// non-empty, and enabled is written only as "Y", so a missing attribute means
            /// disabled. Then come the inner-diam, length and rough children, and pcomponents only
            /// when the list is non-empty.
            /// </summary>
            internal void WriteXml(XmlWriter writer)
            {
                writer.WriteStartElement("pipe");

                writer.WriteAttributeString("id", 
                    Convert.ToString(this._id, NumberFormatInfo.InvariantInfo));

                if (this._dn.Length > 0)
                {
                    writer.WriteAttributeString("dn", this._dn);
                }

                if (this._enabled)
                {
                    writer.WriteAttributeString("enabled", "Y");
                }

                writer.WriteStartElement("inner-diam");
                this._innerDiam.WriteXml(writer);
                writer.WriteEndElement();

                writer.WriteStartElement("length");
                this._length.WriteXml(writer);
                writer.WriteEndElement();

                writer.WriteStartElement("rough");
                this._roughness.WriteXml(writer);
                writer.WriteEndElement();

                if (this._comps.Count > 0)
                {
                    writer.WriteStartElement("pcomponents");
                    foreach (PipeComponent c in this._comps)
                    {
                        c.WriteXml(writer);
                    }
                    writer.WriteEndElement();
                }

                writer.WriteEndElement();
            }

            /// <summary>
            /// elemDepth is the depth of the pipe element. Enabled, DN, diameter, length and the
            /// component list are cleared first, so anything missing from the XML stays at its
            /// default. Roughness is not cleared and keeps its previous value when no rough element
            /// is present. Events are detached so that loading does not trigger recalculations.
            /// </summary>
            internal void ReadXml(XmlReader reader, int elemDepth)
            {
                this.SubscribeEvents(false);

                this._enabled = false;
                this._dn = String.Empty;
                this._innerDiam[this._innerDiam.SelectedUnit] = Double.NaN;
                this._length[this._length.SelectedUnit] = Double.NaN;
                this._comps.Clear();

                if (reader.HasAttributes)
                {
                    // MoveToFirstAttribute and then do/while visits every attribute once.
                    // Attributes other than dn and enabled, such as id, which ReadPipe has already
                    // used, are ignored here.
                    reader.MoveToFirstAttribute();
                    do
                    {
                        switch (reader.Name)
                        {
                            case "dn": 
                                this._dn = reader.Value;
                                break;

                            case "enabled": 
                                {
                                    string s = reader.Value;
                                    if (s != null && s.Length > 0)
                                    {
                                        // The comparison ignores case, so "y" or "Y" enables the
                                        // segment. Any other non-empty value disables it, and an
                                        // empty value leaves it disabled from the reset above.
                                        this._enabled = (0 == String.Compare(s, "Y", true));
                                    }
                                }
                                break;
                        }
                    }
                    while (reader.MoveToNextAttribute());
                }

                // Reads child nodes until the end element at the pipe element's own depth. Nested
                // end elements at deeper depths do not stop the loop.
                bool loopCond = true;
                int selfDepth = elemDepth;
                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            // The unit-bearing values read their own subtree. Unknown child
                            // elements fall through and the loop simply moves past them.
                            if ("inner-diam" == reader.Name)
                            {
                                this._innerDiam.ReadXml(reader);
                            }
                            else if ("length" == reader.Name)
                            {
                                this._length.ReadXml(reader);
                            }
                            else if ("rough" == reader.Name)
                            {
                                this._roughness.ReadXml(reader);
                            }
                            else if ("pcomponents" == reader.Name)
                            {
                                this.ReadComponents(reader);
                            }

                            break;

                        case XmlNodeType.EndElement:
                            if (selfDepth == reader.Depth)
                            {
                                loopCond = false;
                            }

                            break;
                    }

                    if (!loopCond)
                    {
                        break;
                    }
                }

                this.SubscribeEvents(true);
            }

            /// <summary>
            /// The reader is on the pcomponents element. An empty element has no end tag, so it
            /// returns at once instead of reading past it. Otherwise each pcomp child is handed to
            /// ReadComponent until the matching end element is reached.
            /// </summary>
            private void ReadComponents(XmlReader reader)
            {
                if (reader.IsEmptyElement)
                {
                    return;
                }

                bool loopCond = true;
                int elemDepth = reader.Depth;
                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            if ("pcomp" == reader.Name)
                            {
                                this.ReadComponent(reader, reader.Depth);
                            }

                            break;

                        case XmlNodeType.EndElement:
                            if (elemDepth == reader.Depth)
                            {
                                loopCond = false;
                            }

                            break;
                    }

                    if (!loopCond)
                    {
                        return;
                    }
                }
            }

            /// <summary>
            /// The type attribute picks a placeholder Fitting or Bend built from NaN and default
            /// arguments against the host's translation dictionary. The component then reads its
            /// own content. A missing or unknown type creates nothing, and the outer loop carries
            /// on through that element's children.
            /// </summary>
            private void ReadComponent(System.Xml.XmlReader reader, int elemDepth)
            {
                string type = reader.GetAttribute("type");
                PipeComponent pipeComponent = null;

                switch (type)
                {
                    case "fitting":
                        pipeComponent = new Fitting(Double.NaN, 1, 0, (string)null, 0, 0, this._host._transDict);
                        break;

                    case "bend":
                        pipeComponent = new Bend((string)null, Double.NaN, Double.NaN, Double.NaN, Double.NaN, Double.NaN, Double.NaN, 1, 0, (string)null, 0, 0, this._host._transDict);
                        break;
                }

                if (pipeComponent != null)
                {
                    pipeComponent.ReadXml(reader, elemDepth);
                    this._comps.Add(pipeComponent);
                }
            }
        }

        /// <summary>
        /// An editable component list for one segment index, kept apart from the segment's stored
        /// list. Add, Insert and Remove change only this list. Commit writes it into the segment,
        /// while InitContent and Rollback reload it from the segment. Add and Insert store clones
        /// under new GUID ids.
        /// </summary>
        [Serializable]
        public class PipeCompsList: System.Collections.IList
        {
            /// <summary>
            /// _host and _pipeIndex locate the stored segment through _host._pipes[_pipeIndex]. The
            /// segment itself is not held.
            /// </summary>
            private OutletLine _host;
            private int _pipeIndex;
            private List<PipeComponent> _comps;

            internal PipeCompsList(OutletLine host, int pipeIndex)
            {
                _host = host;
                _pipeIndex = pipeIndex;
                _comps = new List<PipeComponent>();
            }

            /// <summary>
            /// Same three steps as Rollback: unbind every current component, copy references from
            /// the segment, then bind each component to the host (as IPipeResistanceFactor) and
            /// this pipe index.
            /// </summary>
            internal void InitContent()
            {
                // It's necessary to reset pipe resistance factor before calling CopyComponentsTo(). 
                // Whitout it Recalculate() is not called in OutletLine.PipeSeg.CopyComponentsTo() method 
                // because components equality is tested (and they still contain old pipe resistance factor).

                foreach (PipeComponent c in this._comps)
                {
                    c.InitPipeResistanceFactor(null, 0);
                }

                this._host._pipes[_pipeIndex].CopyComponentsTo(this._comps);

                foreach (PipeComponent c in this._comps)
                {
                    // After the copy, each component receives the host and the segment index, so
                    // GetResistanceFactor(_pipeIndex) can later supply that segment's factor.
                    c.InitPipeResistanceFactor(this._host, _pipeIndex);
                }
            }

            #region IList Members

            public int Count
            {
                get
                {
                    return this._comps.Count;
                }
            }

            /// <summary>
            /// Typed read-only indexer. An index outside 0..Count-1 throws from List.
            /// </summary>
            public PipeComponent this[int index]
            {
                get
                {
                    return this._comps[index];
                }
            }

            /// <summary>
            /// Writes this working list into the stored segment through CopyComponentsFrom, which
            /// may store these objects or rebuilt copies of them and then triggers recalculation.
            /// Afterwards the working list's own objects are bound to the host again.
            /// </summary>
            public void Commit()
            {
                // It's necessary to reset pipe resistance factor before calling CopyComponentsFrom(). 
                // Without it Recalculate() is not called in OutletLine.PipeSeg.CopyComponentsFrom() 
                // method because comoponents equality is tested (and they still contain old pipe 
                // resistance factor).

                foreach (PipeComponent c in this._comps)
                {
                    c.InitPipeResistanceFactor(null, 0);
                }

                this._host._pipes[this._pipeIndex].CopyComponentsFrom(this._comps);

                foreach (PipeComponent c in this._comps)
                {
                    c.InitPipeResistanceFactor(this._host, _pipeIndex);
                }
            }

            /// <summary>
            /// Discards uncommitted edits by reloading references from the stored segment, exactly
            /// as InitContent does.
            /// </summary>
            public void Rollback()
            {
                // It's necessary to reset pipe resistance factor before calling CopyComponentsTo(
                // ). Whitout it Recalculate() is not called in OutletLine.PipeSeg.CopyComponentsTo
                // () method because components equality is tested (and they still contain old pipe
                // resistance factor).

                foreach (PipeComponent c in this._comps)
                {
                    c.InitPipeResistanceFactor(null, 0);
                }

                this._host._pipes[this._pipeIndex].CopyComponentsTo(this._comps);

                foreach (PipeComponent c in this._comps)
                {
                    c.InitPipeResistanceFactor(this._host, this._pipeIndex);
                }
            }

            /// <summary>
            /// Returns a PipeCompsEnum over the live inner list, not over a snapshot.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return new PipeCompsEnum(this._comps);
            }

            /// <summary>
            /// Only a PipeComponent[] target is accepted. Any other array type throws
            /// InvalidOperationException, and copying is otherwise List.CopyTo with its own range
            /// checks.
            /// </summary>
            public void CopyTo(Array array, int index)
            {
                PipeComponent[] tab = array as PipeComponent[];

                if (tab != null)
                {
                    this._comps.CopyTo(tab, index);
                }
                else
                {
                    throw new InvalidOperationException();
                }
            }

            public bool IsSynchronized
            {
                get
                {
                    return false;
                }
            }

            /// <summary>
            /// The inner list is returned as the synchronization object. The list itself takes no
            /// locks, as IsSynchronized reports.
            /// </summary>
            public Object SyncRoot
            {
                get
                {
                    return this._comps;
                }
            }

            /// <summary>
            /// A non-component, including null, throws ArgumentException. The caller's object is
            /// not stored. A clone with a fresh GUID string is stored, and its index is returned,
            /// so adding the same component twice yields two separate entries.
            /// </summary>
            public int Add(Object value)
            {
                PipeComponent pc = value as PipeComponent;

                if (pc != null)
                {
                    PipeComponent newPc = (PipeComponent)pc.Clone(System.Guid.NewGuid().ToString());
                    this._comps.Add(newPc);
                    return this._comps.IndexOf(newPc);
                }
                else
                {
                    throw new ArgumentException();
                }
            }

            public void Clear()
            {
                this._comps.Clear();
            }

            /// <summary>
            /// Null or non-component arguments give false. Otherwise it is List.Contains on the
            /// stored entries.
            /// </summary>
            public bool Contains(Object value)
            {
                PipeComponent pc = value as PipeComponent;
                return (pc != null && this._comps.Contains(pc));
            }

            /// <summary>
            /// Returns -1 for non-components instead of throwing, unlike Add and Remove.
            /// </summary>
            public int IndexOf(Object value)
            {
                PipeComponent pc = value as PipeComponent;

                if (pc != null)
                {
                    return this._comps.IndexOf(pc);
                }
                else
                {
                    return -1;
                }
            }

            /// <summary>
            /// Stores a GUID-named clone at index. An index outside 0..Count throws from
            /// List.Insert, and a non-component throws ArgumentException.
            /// </summary>
            public void Insert(int index, Object value)
            {
                PipeComponent pc = value as PipeComponent;

                if (pc != null)
                {
                    PipeComponent newPc = (PipeComponent)pc.Clone(System.Guid.NewGuid().ToString());
                    this._comps.Insert(index, newPc);
                }
                else
                {
                    throw new ArgumentException();
                }
            }

            public bool IsFixedSize
            {
                get
                {
                    return false;
                }
            }

            public bool IsReadOnly
            {
                get
                {
                    return false;
                }
            }

            /// <summary>
            /// A non-component throws. A component that is not in the list is ignored, because
            /// List.Remove just returns false.
            /// </summary>
            public void Remove(Object value)
            {
                PipeComponent pc = value as PipeComponent;

                if (pc != null)
                {
                    this._comps.Remove(pc);
                }
                else
                {
                    throw new ArgumentException();
                }
            }

            /// <summary>
            /// Removes by position. The index must be within 0..Count-1.
            /// </summary>
            public void RemoveAt(int index)
            {
                this._comps.RemoveAt(index);
            }

            /// <summary>
            /// Reading through IList works. Assigning is refused, so an entry is replaced by
            /// RemoveAt followed by Insert, which clones.
            /// </summary>
            Object System.Collections.IList.this[int index]
            {
                get
                {
                    return this._comps[index];
                }
                set
                {
                    throw new System.NotSupportedException();
                }
            }

            #endregion
        }

        /// <summary>
        /// Position starts at -1, so Current before the first MoveNext, or after MoveNext returned
        /// false, throws from the list indexer. Reset returns to before the first element.
        /// </summary>
        [Serializable]
        public class PipeCompsEnum : System.Collections.IEnumerator
        {
            private List<PipeComponent> _comps;
            int _position;

            internal PipeCompsEnum(List<PipeComponent> comps)
            {
                _comps = comps;
                _position = -1;
            }

            #region IEnumerator Members

            public object Current
            {
                get
                {
                    return this._comps[this._position];
                }
            }

            public bool MoveNext()
            {
                this._position++;
                return (this._position < this._comps.Count);
            }

            public void Reset()
            {
                this._position = -1;
            }
            #endregion
        }

        /// <summary>
        /// A facade over _host._pipes[_index] that holds no segment data of its own apart from the
        /// component working list. The Enabled and DN setters go through the host, so the prefix
        /// rule, the DN-to-diameter lookup and notifications apply. The value objects are the live
        /// ones, so changing them raises segment events. The computed values are display objects
        /// refreshed by Calculate.
        /// </summary>
        [Serializable]
        public class Pipe
        {
            private OutletLine _host;
            private int _index;
            private PipeCompsList _compsList;

            internal Pipe(OutletLine host, int index)
            {
                _host = host;
                _index = index;
                // One working list per facade. It stays empty until InitContent runs for an
                // enabled segment.
                _compsList = new PipeCompsList(this._host, this._index);
            }

            public int Id
            {
                get
                {
                    return this._host._pipes[_index]._id;
                }
            }

            public bool Enabled
            {
                get
                {
                    return this._host._pipes[_index]._enabled;
                }
                set
                {
                    // EnablePipe may also enable earlier segments or disable later ones, to keep
                    // enabled segments contiguous from the valve.
                    this._host.EnablePipe(_index, value);
                }
            }

            public string DN
            {
                get
                {
                    return this._host._pipes[_index]._dn;
                }
                set
                {
                    // Ignored for a disabled segment. When the DN changes, the inner diameter is
                    // overwritten from the pipe dictionary.
                    this._host.SetPipeDN(_index, value);
                }
            }

            public Diameter InnerDiameter
            {
                get
                {
                    // The live Diameter object. Writing to it raises PipeInnerDiam, which
                    // recalculates and refreshes the neighbours' DN lists.
                    return this._host._pipes[_index]._innerDiam;
                }
            }

            public Length Length
            {
                get
                {
                    return this._host._pipes[_index]._length;
                }
            }

            public ItemWithoutUnit Roughness
            {
                get
                {
                    return this._host._pipes[_index]._roughness;
                }
            }

            /// <summary>
            /// A rounded display value, recomputed for every segment by UpdateDipslayedValues from
            /// this segment's diameter and roughness.
            /// </summary>
            public ItemWithoutUnit FrictionCoefficient
            {
                get
                {
                    return this._host.GetPipeFrictionCoeff(this._index);
                }
            }

            public ItemWithoutUnit EffResistance
            {
                get
                {
                    return this._host.GetPipeEffResistance(this._index);
                }
            }

            public ItemWithoutUnit EffResistanceFittings
            {
                get
                {
                    return this._host.GetPipeEffResistanceFittings(this._index);
                }
            }

            public ItemWithoutUnit EffResistanceStraight
            {
                get
                {
                    return this._host.GetPipeEffResistanceStraight(this._index);
                }
            }

            /// <summary>
            /// NaN unless the last calculation produced a permitted zeta and this segment was among
            /// the enabled prefix.
            /// </summary>
            public Length MaxLength
            {
                get
                {
                    return this._host.GetPipeMaxLength(this._index);
                }
            }

            public PipeCompsList Components
            {
                get
                {
                    return this._compsList;
                }
            }

            /// <summary>
            /// Null when the dictionary or valve is missing or the segment is disabled.
            /// </summary>
            public string[] GetAvailableDNs()
            {
                return this._host.GetPipeAvailDNs(this._index);
            }

            public PipeComponentMoniker[] GetAvailableComponents()
            {
                return this._host.GetPipeAvailComponents(this._index);
            }
        }

        /// <summary>
        /// A fixed-size, read-only list holding one Pipe facade per segment. The facades are
        /// created once, so the list size follows _pipes.Length at construction. Every mutating
        /// member throws NotSupportedException.
        /// </summary>
        [Serializable]
        public class PipeList: System.Collections.IList
        {
            private OutletLine _host;
            private Pipe[] _pipeTab;

            /// <summary>
            /// Sized from _host._pipes, which must already be filled. Both constructors create the
            /// PipeList last.
            /// </summary>
            internal PipeList(OutletLine host)
            {
                _host = host;
                _pipeTab = new Pipe[this._host._pipes.Length];

                for (int i = 0; i < _pipeTab.Length; ++i)
                {
                    _pipeTab[i] = new Pipe(this._host, i);
                }
            }

            public Pipe this[int index]
            {
                get
                {
                    return this._pipeTab[index];
                }
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return new PipeEnum(this._pipeTab);
            }

            public void CopyTo(Array array, int index)
            {
                // Array.CopyTo on the facade array, so the target must accept Pipe elements.
                this._pipeTab.CopyTo(array, index);
            }

            public int Count
            {
                get
                {
                    return this._pipeTab.Length;
                }
            }

            public bool IsSynchronized
            {
                get
                {
                    return false;
                }
            }

            /// <summary>
            /// Returns the owning OutletLine as the synchronization object.
            /// </summary>
            public Object SyncRoot
            {
                get
                {
                    return this._host;
                }
            }

            public int Add(Object value)
            {
                throw new System.NotSupportedException();
            }

            public void Clear()
            {
                throw new System.NotSupportedException();
            }

            /// <summary>
            /// Contains and IndexOf are also unsupported here, not just the members that modify the
            /// list.
            /// </summary>
            public bool Contains(Object value)
            {
                throw new System.NotSupportedException();
            }

            public int IndexOf(Object value)
            {
                throw new System.NotSupportedException();
            }

            public void Insert(int index, Object value)
            {
                throw new System.NotSupportedException();
            }

            public bool IsFixedSize
            {
                get
                {
                    return true;
                }
            }

            public bool IsReadOnly
            {
                get
                {
                    return true;
                }
            }

            public void Remove(Object value)
            {
                throw new System.NotSupportedException();
            }

            public void RemoveAt(int index)
            {
                throw new System.NotSupportedException();
            }

            Object System.Collections.IList.this[int index]
            {
                get
                {
                    return this._pipeTab[index];
                }
                set
                {
                    throw new System.NotSupportedException();
                }
            }
        }

        /// <summary>
        /// Same scheme as PipeCompsEnum over the fixed facade array: -1 start, and Current is valid
        /// only after a successful MoveNext.
        /// </summary>
        [Serializable]
        public class PipeEnum : System.Collections.IEnumerator
        {
            private Pipe[] _pipes;
            int _position;

            internal PipeEnum(Pipe[] pipes)
            {
                _pipes = pipes;
                _position = -1;
            }

            #region IEnumerator Members

            public Object Current
            {
                get
                {
                    return this._pipes[this._position];
                }
            }

            public bool MoveNext()
            {
                this._position++;
                return (this._position < _pipes.Length);
            }

            public void Reset()
            {
                this._position = -1;
            }
            #endregion
        }
        #endregion

        /// <summary>
        /// Upper bound, compared with the first segment's length in metres, for reporting back
        /// pressure caused by critical flow in OnUpdateState.
        /// </summary>
        private static readonly double _smallPipeLength = 0.1;

        private UnitsByStandard _unitsStd;
        private Standard _calcStd;
        /// <summary>
        /// True for the live line and false for editing copies. When false, sizing is never
        /// notified and Calculate updates this object's state itself.
        /// </summary>
        private bool _notifySizing;

        /// <summary>
        /// Always four segments, ordered from the valve outward. Only the leading run of enabled
        /// segments takes part in calculation.
        /// </summary>
        private PipeSeg[] _pipes;
        /// <summary>
        /// The shared translation set for all components of all segments. Components are cloned
        /// against it, so it has to exist before any segment is cloned.
        /// </summary>
        private TranslationDict _transDict;
        private PipeList _pipeList;

        /// <summary>
        /// Validated per-segment inputs (diameter in mm, length in m, roughness, summed fitting
        /// zeta), rebuilt by UpdateAndValidatePipeData on each calculation.
        /// </summary>
        private PipeData[] _pipeData;
        /// <summary>
        /// Number of consecutive enabled segments counted from the first one, not the total number
        /// of enabled flags.
        /// </summary>
        private int _pipeCount;

        private PressureA _silencerPressureDrop;
        private Length _heightOfLiquidColumn;

        /// <summary>
        /// Raw results in metres, paired by index with display Length objects that keep the user's
        /// selected unit.
        /// </summary>
        private double[] _maxLengths;
        private Length[] _maxLengthsDisplayed;

        /// <summary>
        /// Raw per-segment coefficients filled in place by OutletCalc.GetZeta. _pipeZetaFactors is
        /// what IPipeResistanceFactor hands to components.
        /// </summary>
        private double[] _zetasComplete;
        private double[] _zetasFittings;
        private double[] _pipeZetaFactors;

        /// <summary>
        /// Display objects created once and updated in place, so references handed out through Pipe
        /// stay valid across recalculations.
        /// </summary>
        private ItemWithoutUnit[] _lambdaDisplayed;
        private ItemWithoutUnit[] _zetasCompleteDisplayed;
        private ItemWithoutUnit[] _zetasFittingsDisplayed;
        private ItemWithoutUnit[] _zetasStraightDisplayed;

        private double _zetaTotal;
        private ItemWithoutUnit _zetaTotalDisplayed;

        /// <summary>
        /// Read-only to users and written only through IPEControl in Calculate. It holds the real
        /// back pressure minus the constant back pressure, in bar.
        /// </summary>
        private PressureA _builtupBackpress;
        /// <summary>
        /// Percentage already multiplied by 100 and rounded, copied to _builtupRatioDisplayed.
        /// </summary>
        private double _builtupRatio;
        private Percentage _builtupRatioDisplayed;

        private Sizing _sizing;
        private Valve _valve;

        /// <summary>
        /// Set by every change path and cleared at the start of Calculate, so repeated Calculate
        /// calls without changes do nothing.
        /// </summary>
        private bool _dirty;

        private OutletInfo _info;
        /// <summary>
        /// Filled by the back pressure routines, and read by OnUpdateState for the critical-flow
        /// check.
        /// </summary>
        private OutletCalc.Info _calcInfo;

        #region Constructor

        /// <summary>
        /// Parameterless form for serializers, using ENISO4126 both for the calculation standard
        /// and for units.
        /// </summary>
        public OutletLine() : this(Standard.ENISO4126, UnitsByStandard.ENISO4126)
        {
        }

        /// <summary>
        /// The order matters: _unitsStd must be set before InitPipeSegments, because each PipeSeg
        /// reads its host's units; _pipes must exist before every array sized from it; and PipeList
        /// comes last because it reads _pipes. All results start as NaN, and the line starts dirty
        /// with no sizing attached.
        /// </summary>
        internal OutletLine(Standard calcStd, UnitsByStandard unitsStd)
        {
            //////////////////////////////////////////////////////////////////////
            this._unitsStd = unitsStd;
            this._calcStd = calcStd;
            this._notifySizing = true;
            this._dirty = true;

            UnitsInfo unitsInfo = Profile.CurrentProfile.Options.UnitsInfo[this._unitsStd];

            //////////////////////////////////////////////////////////////////////
            this._pipes = new PipeSeg[4];
            // Segments get ids 1 to 4.
            this.InitPipeSegments(this._pipes);

            this._transDict = new TranslationDict();

            this._pipeData = new PipeData[this._pipes.Length];
            this.ResetPipeData(this._pipeData);
            this._pipeCount = 0;

            this._maxLengths = new double[this._pipes.Length];
            for (int i = 0; i < this._maxLengths.Length; ++i)
            {
                this._maxLengths[i] = Double.NaN;
            }

            this.InitDisplayedValues(unitsInfo);
            //////////////////////////////////////////////////////////////////////
            this._zetaTotal = double.NaN;
            this._zetaTotalDisplayed = new ItemWithoutUnit();

            this._zetasComplete = new double[this._pipes.Length];
            for (int i = 0; i < this._zetasComplete.Length; ++i)
            {
                this._zetasComplete[i] = Double.NaN;
            }

            this._zetasFittings = new double[this._pipes.Length];
            for (int i = 0; i < this._zetasFittings.Length; ++i)
            {
                this._zetasFittings[i] = Double.NaN;
            }

            this._pipeZetaFactors = new double[this._pipes.Length];
            for (int i = 0; i < this._pipeZetaFactors.Length; ++i)
            {
                this._pipeZetaFactors[i] = Double.NaN;
            }

            // Made read-only so only Calculate can change the built-up back pressure.
            this._builtupBackpress = new PressureA(Double.NaN, unitsInfo.PressureA.Unit);
            ((IPEControl)this._builtupBackpress).SetReadOnly(true);

            this._builtupRatio = Double.NaN;
            this._builtupRatioDisplayed = new Percentage(Double.NaN, unitsInfo.Percentage.Unit);

            //////////////////////////////////////////////////////////////////////
            this._silencerPressureDrop = new PressureA(Double.NaN, unitsInfo.PressureA.Unit);
            // Silencer drop and liquid column height changes recalculate through
            // OnOutletPropChanged.
            this._silencerPressureDrop.Changed += this.OnSilencerPressDropChanged;

            this._heightOfLiquidColumn = new Length(Double.NaN, unitsInfo.Length.Unit);
            this._heightOfLiquidColumn.Changed += this.OnHeightOfliquidColChanged;

            //////////////////////////////////////////////////////////////////////
            this._sizing = null;
            this._valve = null;

            this._info = new OutletInfo();
            this._info.Reset();

            this._calcInfo = new OutletCalc.Info();
            this._calcInfo.Reset();

            this._pipeList = new PipeList(this);
        }

        /// <summary>
        /// Builds an editing copy. _notifySizing is false, so edits never notify the sizing. The
        /// translation dictionary is cloned before the segments, because PipeSeg.Clone clones
        /// components into this._transDict. Results are not copied and start as NaN, so the copy
        /// needs InitContent and a recalculation, which CloneForEditing does.
        /// </summary>
        internal OutletLine(OutletLine line)
        {
            this._unitsStd = line._unitsStd;
            this._calcStd = line._calcStd;
            this._notifySizing = false;
            this._dirty = true;

            this._transDict = (TranslationDict)line._transDict.Clone();

            UnitsInfo unitsInfo = Profile.CurrentProfile.Options.UnitsInfo[this._unitsStd];

            this._pipes = new PipeSeg[line._pipes.Length];
            for (int i = 0; i < this._pipes.Length; ++i)
            {
                PipeSeg pipe = line._pipes[i].Clone(this);
                this._pipes[i] = pipe;
            }

            this._pipeData = new PipeData[this._pipes.Length];
            this.ResetPipeData(this._pipeData);
            this._pipeCount = 0;

            this._maxLengths = new double[this._pipes.Length];
            for (int i = 0; i < this._maxLengths.Length; ++i)
            {
                this._maxLengths[i] = Double.NaN;
            }

            this.InitDisplayedValues(unitsInfo);
            //////////////////////////////////////////////////////////////////////
            this._zetaTotal = double.NaN;
            this._zetaTotalDisplayed = new ItemWithoutUnit();

            this._zetasComplete = new double[this._pipes.Length];
            for (int i = 0; i < this._zetasComplete.Length; ++i)
            {
                this._zetasComplete[i] = Double.NaN;
            }

            this._zetasFittings = new double[this._pipes.Length];
            for (int i = 0; i < this._zetasFittings.Length; ++i)
            {
                this._zetasFittings[i] = Double.NaN;
            }

            this._pipeZetaFactors = new double[this._pipes.Length];
            for (int i = 0; i < this._pipeZetaFactors.Length; ++i)
            {
                this._pipeZetaFactors[i] = Double.NaN;
            }

            this._builtupBackpress = new PressureA(Double.NaN, unitsInfo.PressureA.Unit);
            ((IPEControl)this._builtupBackpress).SetReadOnly(true);
            
            this._builtupRatio = Double.NaN;
            this._builtupRatioDisplayed = new Percentage(Double.NaN, unitsInfo.Percentage.Unit);

            //////////////////////////////////////////////////////////////////////
            this._silencerPressureDrop = new PressureA(line._silencerPressureDrop[line._silencerPressureDrop.SelectedUnit], line._silencerPressureDrop.SelectedUnit);
            this._silencerPressureDrop.Changed += this.OnSilencerPressDropChanged;

            this._heightOfLiquidColumn = new Length(line._heightOfLiquidColumn[line._heightOfLiquidColumn.SelectedUnit], line._heightOfLiquidColumn.SelectedUnit);
            this._heightOfLiquidColumn.Changed += this.OnHeightOfliquidColChanged;

            //////////////////////////////////////////////////////////////////////
            this._info = new OutletInfo();
            this._info.Reset();

            this._calcInfo = new OutletCalc.Info();
            this._calcInfo.Reset();

            this._pipeList = new PipeList(this);

            //////////////////////////////////////////////////////////////////////
            this.CopyUnitsFrom(line);

            // Sizing and valve are shared by reference with the source, not cloned.
            this._sizing = line._sizing;
            this._valve = line._valve;
        }

        public static OutletLine Create(Standard calcStd, UnitsByStandard unitsStd)
        {
            return new OutletLine(calcStd, unitsStd);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets parent sizing
        /// </summary>
        public Sizing ParentSizing    
        {
            get 
            {
                return this._sizing; 
            }
            // A different sizing drops the cached valve and marks the line dirty, but it does not
            // calculate. The new sizing takes effect on the next Calculate or Recalculate.
            // Assigning the same instance does nothing.
            set
            { 
                if (!Object.ReferenceEquals(value, this._sizing))
                {
                    this._sizing = value; 
                    this._valve = null; 
                    this._dirty = true; 
                }
            }
        }

        /// <summary>
        /// Gets or sets selected calculation standard
        /// </summary>
        public Standard Standard
        {
            get
            {
                return this._calcStd;
            }
            // Only AD2000A2 and ENISO4126 are kept, and any other value becomes ENISO4126. A
            // request that maps to the current standard raises no event and no recalculation.
            set
            {
                Standard std;

                switch (value)
                {
                    case Standard.AD2000A2:
                    case Standard.ENISO4126:
                        std = value;
                        break;

                    default:
                        std = Standard.ENISO4126;
                        break;
                }

                if (this._calcStd != std)
                {
                    this._calcStd = std;
                    this.OnOutletPropChanged(OutletChange.OutletStandard);
                }
            }
        }

        public PipeList Pipes
        {
            get
            {
                return this._pipeList;
            }
        }

        /// <summary>
        /// The length of the enabled prefix as of the last UpdateEnabledPipeCount, not a live count
        /// of flags.
        /// </summary>
        public int EnabledPipeCount
        {
            get
            {
                return this._pipeCount;
            }
        }

        public PressureA SilencerPressureDrop
        {
            get
            {
                return this._silencerPressureDrop;
            }
        }

        public Length HeightOfLiquidColumn
        {
            get
            {
                return this._heightOfLiquidColumn;
            }
        }

        /// <summary>
        /// The rounded-free display of the total zeta from the last calculation. It is NaN when the
        /// calculation stopped before GetZeta.
        /// </summary>
        public ItemWithoutUnit EffTotalResistance
        {
            get
            {
                return this._zetaTotalDisplayed;
            }
        }

        public PressureA BuiltupBackPressure
        {
            get
            {
                return this._builtupBackpress;
            }
        }

        public Percentage BuiltupRatio
        {
            get
            {
                return this._builtupRatioDisplayed;
            }
        }

        #endregion

        #region Event handling

        private void OnSilencerPressDropChanged(Object sender, EventArgs e)
        {
            this.OnOutletPropChanged(OutletChange.OutletSilencerPressDrop);
        }

        private void OnHeightOfliquidColChanged(Object sender, EventArgs e)
        {
            this.OnOutletPropChanged(OutletChange.OutletHeigthOfLiquidCol);
        }

        /// <summary>
        /// Forces a calculation, because it sets dirty before calling Calculate. The live line then
        /// tells the sizing its content changed; editing copies do not.
        /// </summary>
        private void OnContentChanged()
        {
            this._dirty = true;

            this.Calculate();

            if (this._sizing != null && this._notifySizing)
            {
                this._sizing.NotifyChange(this, SizingChangeKind.Content);
            }
        }

        /// <summary>
        /// Turns change flags into Changed events carrying the segment's 1-based id, testing each
        /// bit on its own so combined flags raise several events. Selection, DN and DN-list changes
        /// only notify. Diameter, length, component and roughness changes, or a selection change
        /// with pipe null (the summary call from EnablePipe), also trigger OnContentChanged.
        /// </summary>
        internal void OnPipeSegChange(PipeSeg pipe, OutletChange change)
        {
            if ((change & OutletChange.PipeSelection) != 0 && pipe != null)
            {
                this.DispatchOutletChange(OutletChange.PipeSelection, pipe._id);
            }

            if ((change & OutletChange.PipeDNList) != 0)
            {
                this.DispatchOutletChange(OutletChange.PipeDNList, pipe._id);
            }

            if ((change & OutletChange.PipeDN) != 0)
            {
                this.DispatchOutletChange(OutletChange.PipeDN, pipe._id);
            }

            if ((change & OutletChange.PipeInnerDiam) != 0)
            {
                this.DispatchOutletChange(OutletChange.PipeInnerDiam, pipe._id);
                // A diameter change alters the bounds GetPipeAvailDNs uses for both neighbours, so
                // their DN lists are flagged too. For id 1 there is no previous segment to flag.
                if (pipe._id > 1)
                {
                    this.DispatchOutletChange(OutletChange.PipeDNList, pipe._id-1);
                }
                // With four segments, id 4 gets no id 5 event, while ids 1 to 3 flag the next
                // segment.
                if (pipe._id < this._pipes.Length)
                {
                    this.DispatchOutletChange(OutletChange.PipeDNList, pipe._id+1);
                }
            }

            if ((change & OutletChange.PipeComponents) != 0)
            {
                this.DispatchOutletChange(OutletChange.PipeComponents, pipe._id);
            }

            // dirty1 covers every change that alters calculation inputs. dirty2 covers only the
            // summary selection call, not the per-segment selection events raised inside
            // EnablePipe.
            bool dirty1 = (change & (OutletChange.PipeInnerDiam | OutletChange.PipeLength | OutletChange.PipeComponents | OutletChange.PipeRoughness)) != 0;
            bool dirty2 = (change & OutletChange.PipeSelection) != 0 && pipe == null;

            if (dirty1 || dirty2)
            {
                this.OnContentChanged();
            }
        }

        /// <summary>
        /// Only a standard change raises an event, with pipe id 0. Silencer drop and liquid column
        /// changes recalculate silently, apart from the events the recalculation itself raises.
        /// </summary>
        private void OnOutletPropChanged(OutletChange change)
        {
            if ((change & OutletChange.OutletStandard) != 0)
            {
                this.DispatchOutletChange(change, 0);
            }

            if ((change & (OutletChange.OutletStandard | OutletChange.OutletSilencerPressDrop | OutletChange.OutletHeigthOfLiquidCol)) != 0)
            {
                this.OnContentChanged();
            }
        }

        private void DispatchOutletChange(OutletChange change, int pipeId)
        {
            if (this.Changed != null)
            {
                this.Changed(this, change, pipeId);
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Fills the array with new disabled segments whose ids are index + 1.
        /// </summary>
        private void InitPipeSegments(PipeSeg[] pipes)
        {
            for (int i = 0; i < pipes.Length; ++i)
            {
                PipeSeg pipe = new PipeSeg(this, i + 1);
                pipes[i] = pipe;
            }
        }

        /// <summary>
        /// Every entry becomes all-NaN, so segments past the enabled prefix carry no stale values
        /// into OutletCalc.
        /// </summary>
        private void ResetPipeData(PipeData[] pipeData)
        {
            for (int i = 0; i < pipeData.Length; ++i)
            {
                pipeData[i] = new PipeData(Double.NaN, Double.NaN, Double.NaN, Double.NaN);
            }
        }

        /// <summary>
        /// Clears the raw results and both info records before a calculation. The display objects
        /// and _builtupBackpress are left alone, because Calculate compares the new built-up value
        /// with the previous one and UpdateDipslayedValues rewrites the displays afterwards.
        /// </summary>
        private void ResetCalcData()
        {
            this._zetaTotal = Double.NaN;

            for (int i = 0; i < this._zetasComplete.Length; ++i)
            {
                this._zetasComplete[i] = Double.NaN;
            }

            for (int i = 0; i < this._zetasFittings.Length; ++i)
            {
                this._zetasFittings[i] = Double.NaN;
            }

            for (int i = 0; i < this._pipeZetaFactors.Length; ++i)
            {
                this._pipeZetaFactors[i] = Double.NaN;
            }

            for (int i = 0; i < this._maxLengths.Length; ++i)
            {
                this._maxLengths[i] = Double.NaN;
            }

            this._builtupRatio = Double.NaN;

            this._info.Reset();
            this._calcInfo.Reset();
        }

        /// <summary>
        /// Display objects for max length start in the profile's length unit. The rest are
        /// unitless, and all start as NaN.
        /// </summary>
        private void InitDisplayedValues(UnitsInfo unitsInfo)
        {
            this._maxLengthsDisplayed = new Length[this._pipes.Length];
            for (int i = 0; i < this._pipes.Length; ++i)
            {
                this._maxLengthsDisplayed[i] = new Length(Double.NaN, unitsInfo.Length.Unit);
            }

            this._lambdaDisplayed = new ItemWithoutUnit[this._pipes.Length];
            this._zetasCompleteDisplayed = new ItemWithoutUnit[this._pipes.Length];
            this._zetasFittingsDisplayed = new ItemWithoutUnit[this._pipes.Length];
            this._zetasStraightDisplayed = new ItemWithoutUnit[this._pipes.Length];

            for (int i = 0; i < this._pipes.Length; ++i)
            {
                this._lambdaDisplayed[i] = new ItemWithoutUnit(Double.NaN);
                this._zetasCompleteDisplayed[i] = new ItemWithoutUnit(Double.NaN);
                this._zetasFittingsDisplayed[i] = new ItemWithoutUnit(Double.NaN);
                this._zetasStraightDisplayed[i] = new ItemWithoutUnit(Double.NaN);
            }
        }

        /// <summary>
        /// Counts enabled segments from the first and stops at the first disabled one. For flags
        /// true, true, false, true the count is 2, so the fourth segment is ignored by the
        /// calculation even though ReadXml can leave it enabled.
        /// </summary>
        private void UpdateEnabledPipeCount()
        {
            int count = 0;
            for (int i = 0; i < this._pipes.Length; ++i)
            {
                if (this._pipes[i]._enabled)
                {
                    count++;
                }
                else
                {
                    break;
                }
            }

            this._pipeCount = count;
        }

        /// <summary>
        /// Always re-reads the first valve of the sizing, so a valve replaced in the sizing is
        /// picked up on the next query. It is null without a sizing or valves.
        /// </summary>
        private void UpdateValve()
        {
            Valve valve = null; 

            if (this._sizing != null && this._sizing.Valves != null && this._sizing.Valves.Count > 0)
            {
                valve = this._sizing.Valves[0];
            }

            this._valve = valve;
        }

        /// <summary>
        /// Returns the larger of D0 and 90 percent of the outlet connection's DIN size in mm.
        /// Example: D0 40 with DIN 65 gives 58.5 because 58.5 &gt; 40, while D0 70 with DIN 65
        /// stays 70. Without a valve, or with D0 NaN, the result is NaN.
        /// </summary>
        private double GetValveOutletInnerDiam()
        {
            double valveInnerDiam = Double.NaN;

            this.UpdateValve();

            if (this._valve != null)
            {
                double valveD0 = this._valve.D0;
                double conDIN = Double.NaN;

                if (this._valve.OutletConnection != null &&
                    this._valve.OutletConnection.DN != null && this._valve.OutletConnection.DN.DIN != null)
                {
                    conDIN = this._valve.OutletConnection.DN.DIN["mm"];
                }

                valveInnerDiam = valveD0;
                if (!Double.IsNaN(conDIN) && (conDIN * 0.9) > valveD0)
                {
                    valveInnerDiam = conDIN * 0.9;
                }
            }

            return valveInnerDiam;
        }

        /// <summary>
        /// Reads set pressure, relieving pressure and constant back pressure in bar_a. It returns
        /// true only if all three are numbers. Without a sizing or service condition the outputs
        /// stay NaN and the result is false.
        /// </summary>
        private bool GetSizingSCInfo(out double pset_bar, out double p0_bar, out double pconst_bar)
        {
            pset_bar = Double.NaN;
            p0_bar = Double.NaN;
            pconst_bar = Double.NaN;

            if (this._sizing != null && this._sizing.ServiceCondition != null)
            {
                pset_bar = (double)this._sizing.ServiceCondition.SetPressure["bar_a"];
                p0_bar = (double)this._sizing.ServiceCondition.ReleifingPressure["bar_a"];
                pconst_bar = (double)this._sizing.ServiceCondition.BackPressureConstant["bar_a"];
            }

            return !Double.IsNaN(pset_bar) && !Double.IsNaN(p0_bar) && !Double.IsNaN(pconst_bar);
        }

        /// <summary>
        /// Returns true whenever a valve exists, even if the SB limits are NaN. hasSB is false when
        /// the valve has no components object. Only a missing valve makes it false.
        /// </summary>
        private bool GetValveSBInfo(out bool hasSB, out double sbmin, out double sbmax)
        {
            bool isOk = false;

            hasSB = false;
            sbmin = Double.NaN;
            sbmax = Double.NaN;

            this.UpdateValve();
            if (this._valve != null)
            {
                hasSB = (this._valve.Components != null) ? this._valve.Components.HasSteelBellows : false;
                sbmin = (double) this._valve.SBMIN["free"];
                sbmax = (double) this._valve.SBMAX["free"];
                isOk = true;
            }

            return isOk;
        }

        /// <summary>
        /// lift_mm stays NaN when there is no valve or the lift source is None.
        /// </summary>
        private bool GetValveLiftInfo(out double lift_mm)
        {
            lift_mm = Double.NaN;

            this.UpdateValve();
            if (this._valve != null)
            {
                if (this._valve.Lift.LiftSource != LiftSource.None)
                {
                    lift_mm = (double)this._valve.Lift.LiftValue["mm"];
                }
            }

            return true;  // True returned allways, because Lift is not mandatory field.
        }

        #endregion

        /// <summary>
        /// Keeps enabled segments contiguous from the valve. Enabling index 2 when none are enabled
        /// turns on segments 0, 1 and 2, each raising selection and DN-list events. Disabling index
        /// 1 turns off segments 1 to 3 and refreshes segment 0's DN list. A request matching the
        /// current flag does nothing. Otherwise it ends with a recount and the summary notification
        /// that recalculates.
        /// </summary>
        internal void EnablePipe(int index, bool enable)
        {
            if (this._pipes[index]._enabled != enable)
            {
                if (enable)
                {
                    for (int i = 0; i <= index; ++i)
                    {
                        if (!this._pipes[i]._enabled)
                        {
                            // The flag is set before the DN is chosen, because SetPipeDN ignores
                            // disabled segments and GetPipeAvailDNs returns null for them.
                            this._pipes[i]._enabled = true;
                            this.OnPipeSegChange(this._pipes[i], OutletChange.PipeSelection);
                            this.OnPipeSegChange(this._pipes[i], OutletChange.PipeDNList);

                            // Only a segment with no diameter yet gets a default: the first DN the
                            // dictionary offers. If no DNs are available, for example with no
                            // valve, the diameter stays NaN.
                            if (this._pipes[i]._innerDiam.IsNaN)
                            {
                                string[] dns = this.GetPipeAvailDNs(i);
                                if (dns != null && dns.Length > 0)
                                {
                                    this.SetPipeDN(i, dns[0]);
                                }
                            }
                        }
                    }
                }
                else
                {
                    for (int i = index; i < this._pipes.Length; ++i)
                    {
                        this._pipes[i]._enabled = false;
                        this.OnPipeSegChange(this._pipes[i], OutletChange.PipeSelection);
                    }

                    // Segment index - 1 has lost its next neighbour, so its DN bounds, and with
                    // them its list, change.
                    if (index > 0)
                    {
                        this.OnPipeSegChange(this._pipes[index-1], OutletChange.PipeDNList);
                    }
                }

                this.UpdateEnabledPipeCount();
                this.OnPipeSegChange(null, OutletChange.PipeSelection);
            }
        }

        /// <summary>
        /// Ignored for a disabled segment. Null and empty both become an empty DN, and an unchanged
        /// DN does nothing. A new DN raises PipeDN and then looks up the straight-line inner
        /// diameter. If found, that value is written into the diameter, which raises PipeInnerDiam
        /// and recalculates. A NaN lookup leaves the old diameter.
        /// </summary>
        internal void SetPipeDN(int index, string dn)
        {
            if (this._pipes[index]._enabled)
            {
                string pipeDN = (dn != null && dn.Length > 0) ? dn : String.Empty;
                if (!String.Equals(this._pipes[index]._dn, pipeDN))
                {
                    this._pipes[index]._dn = pipeDN;
                    this.OnPipeSegChange(this._pipes[index], OutletChange.PipeDN);

                    if (VsDictionary.PipeComponents != null)
                    {
                        double innerDiam = VsDictionary.PipeComponents.GetPossibleInnerDiam(PipeComponentType.StraightLine, pipeDN);
                        if (!Double.IsNaN(innerDiam))
                        {
                            Diameter iDiam = new Diameter(innerDiam, "mm");

                            Diameter d = this._pipes[index]._innerDiam;
                            // The dictionary value is in mm, and it is converted into whatever
                            // unit the diameter currently displays before assignment.
                            d[d.SelectedUnit] = iDiam[d.SelectedUnit];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Bounds the DN choice by neighbouring diameters in mm: the previous segment's, or the
        /// valve outlet diameter for the first one, and the next segment's only if that one is
        /// enabled; otherwise NaN. Returns null when the dictionary or valve is missing or the
        /// segment is disabled.
        /// </summary>
        internal string[] GetPipeAvailDNs(int index)
        {
            string[] availDns = null;

            this.UpdateValve();
            if (VsDictionary.PipeComponents != null && this._pipes[index]._enabled && this._valve != null)
            {
                double prevInnerDiam;
                if (index > 0)
                {
                    prevInnerDiam = this._pipes[index-1]._innerDiam["mm"];
                }
                else
                {
                    prevInnerDiam = this.GetValveOutletInnerDiam();
                }

                double nextInnerDiam;
                if (index < this._pipes.Length - 1)
                {
                    if (this._pipes[index+1]._enabled)
                    {
                        nextInnerDiam = this._pipes[index+1]._innerDiam["mm"];
                    }
                    else
                    {
                        nextInnerDiam = Double.NaN;
                    }
                }
                else
                {
                    nextInnerDiam = Double.NaN;
                }

                availDns = VsDictionary.PipeComponents.GetAvailableDNs(PipeComponentType.StraightLine, prevInnerDiam, nextInnerDiam);
            }

            return availDns;
        }

        /// <summary>
        /// The same neighbour bounds as GetPipeAvailDNs, plus this segment's DN, are used to ask
        /// the dictionary for fittings and bends.
        /// </summary>
        internal PipeComponentMoniker[] GetPipeAvailComponents(int index)
        {
            PipeComponentMoniker[] availComps = null;

            this.UpdateValve();
            if (VsDictionary.PipeComponents != null && this._pipes[index]._enabled && this._valve != null)
            {
                double prevInnerDiam;
                if (index > 0)
                {
                    prevInnerDiam = this._pipes[index-1]._innerDiam["mm"];
                }
                else
                {
                    prevInnerDiam = this.GetValveOutletInnerDiam();
                }

                double nextInnerDiam;
                if (index < this._pipes.Length -1)
                {
                    if (this._pipes[index+1]._enabled)
                    {
                        nextInnerDiam = this._pipes[index+1]._innerDiam["mm"];
                    }
                    else
                    {
                        nextInnerDiam = Double.NaN;
                    }
                }
                else
                {
                    nextInnerDiam = Double.NaN;
                }

                availComps = VsDictionary.PipeComponents.GetAvailableComponents(
                    PipeComponentType.Fitting | PipeComponentType.Bend, this._pipes[index]._dn, 
                    prevInnerDiam, nextInnerDiam);
            }

            return availComps;
        }

        /// <summary>
        /// The getters hand out the long-lived display objects, not copies, so callers see later
        /// recalculations.
        /// </summary>
        internal ItemWithoutUnit GetPipeFrictionCoeff(int index)
        {
            return this._lambdaDisplayed[index];
        }

        internal ItemWithoutUnit GetPipeEffResistance(int index)
        {
            return this._zetasCompleteDisplayed[index];
        }

        internal ItemWithoutUnit GetPipeEffResistanceFittings(int index)
        {
            return this._zetasFittingsDisplayed[index];
        }

        internal ItemWithoutUnit GetPipeEffResistanceStraight(int index)
        {
            return this._zetasStraightDisplayed[index];
        }

        internal Length GetPipeMaxLength(int index)
        {
            return this._maxLengthsDisplayed[index];
        }

        #region Calculations

        /// <summary>
        /// Does nothing unless dirty, and clears the flag first. The previous built-up value is
        /// captured before anything is reset. The new value is written only when it differs by at
        /// least 1e-5 bar, or moves between NaN and a number. Displays are refreshed and
        /// OutletCalcData is always raised. The sizing hears about back pressure only when it was
        /// written.
        /// </summary>
        internal void Calculate()
        {
            if (!this._dirty)
            {
                return;
            }
            this._dirty = false;

            double p2builtup_bar = this._builtupBackpress["bar"];

            this.ResetCalcData();

            double calcBackpress;
            this.CalculateData(out calcBackpress);

            bool setBackpress = true;

            if (!Double.IsNaN(calcBackpress) && !Double.IsNaN(p2builtup_bar))
            {
                // Example: old 0.25 and new 0.250004 differ by 4e-6, which is below 1e-5, so the
                // value is kept and the sizing is not told.
                setBackpress = Math.Abs(calcBackpress - p2builtup_bar) >= 0.00001;
            }
            else if (Double.IsNaN(calcBackpress) && Double.IsNaN(p2builtup_bar))
            {
                setBackpress = false;
            }

            // A new NaN clears the display only if it is not already empty, so no change event
            // fires on an already empty value.
            if (setBackpress)
            {
                if (!Double.IsNaN(calcBackpress))
                {
                    ((IPEControl)this._builtupBackpress).SetValue(calcBackpress, "bar");
                }
                else if (!this._builtupBackpress.IsNaN)
                {
                    ((IPEControl)this._builtupBackpress).SetEmpty();
                }
            }

            this.UpdateDipslayedValues();

            this.DispatchOutletChange(OutletChange.OutletCalcData, 0);

            if (setBackpress && this._sizing != null && this._notifySizing)
            {
                this._sizing.NotifyChange(this, SizingChangeKind.BuiltupBackpress);
            }

            // Editing copies, which never notify the sizing, refresh their own state items here.
            if (!this._notifySizing)
            {
                this.UpdateState();
            }
        }

        /// <summary>
        /// Forces a full calculation even when nothing has been marked as changed.
        /// </summary>
        public void Recalculate()
        {
            this._dirty = true;
            this.Calculate();
        }

        /// <summary>
        /// A chain of early returns. Each return leaves builtupBackpress NaN, together with
        /// whatever later results were not reached. Order: valve and sizing, enabled count, pipe
        /// data validation, total zeta, service conditions, bellows data, lift, permitted back
        /// pressure, medium, silencer adjustment, valve data, then the medium-specific back
        /// pressure and permitted zeta, built-up result and max lengths.
        /// </summary>
        private void CalculateData(out double builtupBackpress)
        {
            builtupBackpress = Double.NaN;

            this.UpdateValve();
            if (this._valve == null || this._sizing == null)
            {
                return;
            }

            // Calculate zetasComplete, zetasFittings, pipeData, validate pipeData,
            this.UpdateEnabledPipeCount();
            if (this._pipeCount == 0)
            {
                return;
            }

            if (!this.UpdateAndValidatePipeData())
            {
                return;
            }

            // Fills the three per-segment arrays in place for the first _pipeCount segments and
            // returns the total, so zetas exist even when a later step returns.
            this._zetaTotal = OutletCalc.GetZeta(this._pipeData, this._pipeCount, 
                this._zetasComplete, this._zetasFittings, this._pipeZetaFactors);

            double pset_bar, p0_bar, pconst_bar;
            if (!this.GetSizingSCInfo(out pset_bar, out p0_bar, out pconst_bar))
            {
                return;
            }
            // Stored before later checks, so OnUpdateState can form permitted minus constant
            // pressure.
            this._info._pconst = pconst_bar;

            bool hasSB;
            double sbmin, sbmax;
            if (!this.GetValveSBInfo(out hasSB, out sbmin, out sbmax))
            {
                return;
            }
            this._info._hasSB = hasSB;
            this._info._sbmin = sbmin;
            this._info._sbmax = sbmax;

            double lift_mm;
            if (!this.GetValveLiftInfo(out lift_mm))
            {
                return;
            }

            // The bellows maximum is used when the valve has steel bellows, otherwise the SB
            // minimum. A NaN result stops the calculation here.
            double permBackpress_bar = OutletCalc.BackpressPermitted(pset_bar, pconst_bar, 
                hasSB ? sbmax : sbmin);
            
            if (Double.IsNaN(permBackpress_bar))
            {
                return; 
            }
            this._info._permBackpress = permBackpress_bar;

            // Use silencer pressure drop!
            MediumType mediumType = this._sizing.MediumType;

            bool isGazeousMedium;
            // Gas, liquid and the three steam kinds continue into the back pressure calculation.
            // Any other medium type returns with only zeta and the permitted back pressure filled.
            switch (mediumType)
            {
                case MediumType.Gas:
                case MediumType.Liquid:
                case MediumType.SaturatedSteam:
                case MediumType.SuperheatedSteam:
                case MediumType.WettedSteam:
                    isGazeousMedium = true;
                    break;
                default:
                    isGazeousMedium = false;
                    break;
            }

            if (!isGazeousMedium)
            {
                return;
            }

            double silenceDrop_bar = Double.NaN;

            // A silencer drop counts only for non-liquid media and only when it is above zero.
            // Zero, negative or empty values are ignored.
            if (mediumType != MediumType.Liquid && !this._silencerPressureDrop.IsNaN)
            {
                double silenceDrop = this._silencerPressureDrop["bar"];
                if (silenceDrop > 0.0)
                {
                    silenceDrop_bar = silenceDrop;
                }
            }

            // Example: permitted 3.0 bar and drop 0.5 bar leaves 2.5 bar for the pipe. A drop of
            // 3.0 or more makes the permitted value NaN, and that NaN is what the Permzeta
            // routines receive.
            if (!Double.IsNaN(silenceDrop_bar))
            {
                if (permBackpress_bar > silenceDrop_bar)
                {
                    permBackpress_bar = permBackpress_bar - silenceDrop_bar;
                }
                else
                {
                    permBackpress_bar = Double.NaN;
                }
            }

            // Without valve data no back pressure or max length is computed, although zetas and
            // the permitted back pressure are already set.
            ValveData valveData = this._valve.GetData();
            if (valveData == null)
            {
                return;
            }

            bool isAPI = this._sizing.IsAPI;
            // The lift in mm, NaN when the valve has no lift source, is what the routines below
            // receive as d0.
            double d0 = lift_mm; // mm 

            // Calc realBackpress_bar && permZetaForNextSegment
            
            double realBackpress_bar = Double.NaN;
            double permZetaForNextPipe = Double.NaN;

            // Every branch uses the first segment's inner diameter. Gas and all steam kinds go
            // through the gas routines with their k. Liquid uses density and the liquid column
            // height in metres. A medium object of an unexpected class leaves both results NaN.
            switch (mediumType)
            {
                case MediumType.Gas:
                    {
                        Gas gas = this._sizing.Medium as Gas;
                        if (gas != null)
                        {
                            double k = gas.k;
                            double Z = gas.Z;

                            realBackpress_bar = OutletCalc.BackpressGas(this._calcStd, 
                                p0_bar, pconst_bar, valveData, this._zetaTotal, 
                                this._pipeData[0]._innerDiam, k, d0, isAPI, this._calcInfo);

                            permZetaForNextPipe = OutletCalc.PermzetaGas(this._calcStd, 
                                p0_bar, pconst_bar, permBackpress_bar, valveData, 
                                this._pipeData[0]._innerDiam, k, d0, isAPI);
                        }
                    }
                    break;

                case MediumType.Liquid:
                    {
                        Liquid liq = this._sizing.Medium as Liquid;
                        if (liq != null)
                        {
                            double density = liq.Density;
                            double h0 = this._heightOfLiquidColumn["m"];

                            realBackpress_bar = OutletCalc.BackpressLiquid(this._calcStd,
                                p0_bar, pconst_bar, valveData, this._zetaTotal, 
                                this._pipeData[0]._innerDiam, density, h0, d0, isAPI, this._calcInfo);

                            permZetaForNextPipe = OutletCalc.PermzetaLiquid(this._calcStd, 
                                p0_bar, pconst_bar, permBackpress_bar, valveData, 
                                this._pipeData[0]._innerDiam, density, h0, d0, isAPI);
                        }
                    }
                    break;

                case MediumType.SaturatedSteam:
                case MediumType.SuperheatedSteam:
                case MediumType.WettedSteam:
                    {
                        Steam steam = this._sizing.Medium as Steam;
                        if (steam != null)
                        {
                            double k = (double)steam.k;

                            realBackpress_bar = OutletCalc.BackpressGas(this._calcStd, 
                                p0_bar, pconst_bar, valveData, this._zetaTotal, 
                                this._pipeData[0]._innerDiam, k, d0, isAPI, this._calcInfo);

                            permZetaForNextPipe = OutletCalc.PermzetaGas(this._calcStd, 
                                p0_bar, pconst_bar, permBackpress_bar, valveData, 
                                this._pipeData[0]._innerDiam, k, d0, isAPI);
                        }
                    }
                    break;

                default:
                    break;
            }

            // The silencer drop is added back to the real back pressure. Example: real 2.4 bar_a
            // with constant 1.0 bar_a gives built-up 1.4 bar. The ratio is rounded to three
            // decimals before scaling, so 0.1234 becomes 0.123 and then 12.3 percent.
            if (!Double.IsNaN(realBackpress_bar))
            {
                if (!Double.IsNaN(silenceDrop_bar))
                {
                    realBackpress_bar += silenceDrop_bar;
                }

                this._info._realBackpress = realBackpress_bar;
                builtupBackpress = realBackpress_bar - pconst_bar;

                this._builtupRatio = 100.0 * Math.Round(OutletCalc.BackpressRatio(pset_bar, 
                    pconst_bar, realBackpress_bar), 3); 
            }

            // Calc maxPipeLength_m
            if (!Double.IsNaN(permZetaForNextPipe))
            {
                // One max length for each enabled segment, all derived from the same permitted
                // zeta. Segments past the prefix keep NaN from ResetCalcData.
                for (int i = 0; i < this._pipeCount; ++i)
                {
                    this._maxLengths[i] = OutletCalc.GetMaxPipeLength(this._pipeData, 
                        this._pipeCount, i, permZetaForNextPipe, Double.NaN);
                }
            }
        }

        /// <summary>
        /// Walks the segments from the valve outward, starting with valve D0 as the previous
        /// diameter. Each enabled segment needs a finite positive diameter and roughness, and a
        /// diameter not smaller than the previous one. Example: D0 50 with segments 65 and 80
        /// passes, while 65 then 50 fails. Only the first segment may lack a length. The first
        /// disabled segment ends the walk, and a disabled first segment fails.
        /// </summary>
        private bool UpdateAndValidatePipeData()
        {
            this.ResetPipeData(this._pipeData);

            bool success = false;

            if (this._valve != null)
            {
                double prevIND = this._valve.D0;

                if (!Double.IsNaN(prevIND))
                {
                    success = true;

                    double curIND;
                    double curL;
                    double curR;

                    for (int i = 0; i < this._pipes.Length; ++i)
                    {
                        if (this._pipes[i]._enabled)
                        {
                            curIND = this._pipes[i]._innerDiam["mm"];
                            curL = this._pipes[i]._length["m"];
                            curR = this._pipes[i]._roughness["free"];

                            double zetaFittings = 0.0;

                            // A NaN or infinite diameter or roughness fails the whole validation,
                            // not just this segment.
                            if (Double.IsNaN(curIND) || Double.IsInfinity(curIND) || 
                                Double.IsNaN(curR) || Double.IsInfinity(curR))
                            {
                                success = false;
                                break;
                            }

                            // Pipe #1 has length equal to NaN
                            if (i > 0)
                            {
                                if (Double.IsNaN(curL) || Double.IsInfinity(curL))
                                {
                                    success = false;
                                    break;
                                }
                            }

                            // Only the first segment reaches this with an infinite length, and it
                            // is treated as having no length (NaN).
                            if (Double.IsInfinity(curL))
                            {
                                curL = Double.NaN;
                            }

                            // A length of zero is accepted and a negative one is not. A zero
                            // diameter or zero roughness is rejected.
                            if ((curIND <= 0.0) || (!Double.IsNaN(curL) && (curL < 0.0)) || 
                                (curR <= 0.0))
                            {
                                success = false;
                                break;
                            }

                            if (curIND < prevIND)
                            {
                                success = false;
                                break;
                            }
                            prevIND = curIND;

                            // Process pipe components
                            if (this._pipes[i]._comps.Count > 0)
                            {
                                foreach (PipeComponent pc in this._pipes[i]._comps)
                                {
                                    if (!Double.IsNaN(pc.ZetaTotal))
                                    {
                                        // Components with a NaN total zeta are skipped instead of
                                        // spoiling the sum. No components gives a fitting zeta of
                                        // 0.
                                        zetaFittings += pc.ZetaTotal;
                                    }
                                }
                            }

                            // Take pipe into account
                            this._pipeData[i] = new PipeData(curIND, curL, curR, zetaFittings);
                        }
                        else
                        {
                            // The walk stops at the first disabled segment. Success is false only
                            // when that is the first segment, so later disabled segments just
                            // shorten the line.
                            if (i == 0)
                            {
                                success = false;
                            }
                            break;
                        }
                    }
                }
            }

            return success;
        }

        /// <summary>
        /// Copies raw results into the long-lived display objects. Max lengths go from metres into
        /// each display's selected unit, and NaN is written only if the display is not already NaN.
        /// Lambda is recomputed for all four segments, even disabled ones. Straight zeta is
        /// complete minus fittings, computed before rounding: 1.23456 - 0.5 = 0.73456, shown as
        /// 0.735.
        /// </summary>
        private void UpdateDipslayedValues()
        {
            for (int i = 0; i < this._maxLengthsDisplayed.Length; ++i)
            {
                Length dl = this._maxLengthsDisplayed[i];
                Length ml = new Length((i < this._maxLengths.Length) ? 
                    this._maxLengths[i] : Double.NaN, "m");

                if (!ml.IsNaN)
                {
                    dl[dl.SelectedUnit] = ml[dl.SelectedUnit];
                }
                else if (!dl.IsNaN)
                {
                    dl[dl.SelectedUnit] = Double.NaN;
                }
            }

            for (int i = 0; i < this._pipes.Length; ++i)
            {
                double lambda = PipeCalc.GetLambda(this._pipes[i]._innerDiam["mm"], this._pipes[i]._roughness["free"]);
                if (!Double.IsNaN(lambda))
                {
                    lambda = Math.Round(lambda, 3);
                }

                double zetaComplete = this._zetasComplete[i];
                if (!Double.IsNaN(zetaComplete))
                {
                    zetaComplete = Math.Round(zetaComplete, 3);
                }

                double zetaFittings = this._zetasFittings[i];
                if (!Double.IsNaN(zetaFittings))
                {
                    zetaFittings = Math.Round(zetaFittings, 3);
                }

                double zetaStraight = Double.NaN;
                if (!Double.IsNaN(this._zetasComplete[i]) && !Double.IsNaN(this._zetasFittings[i]))
                {
                    zetaStraight = this._zetasComplete[i] - this._zetasFittings[i];
                }

                if (!Double.IsNaN(zetaStraight))
                {
                    zetaStraight = Math.Round(zetaStraight, 3);
                }

                ((IPEControl)this._lambdaDisplayed[i]).SetValue(lambda, "free");
                ((IPEControl)this._zetasCompleteDisplayed[i]).SetValue(zetaComplete, "free");
                ((IPEControl)this._zetasFittingsDisplayed[i]).SetValue(zetaFittings, "free");
                ((IPEControl)this._zetasStraightDisplayed[i]).SetValue(zetaStraight, "free");
            }

            ((IPEControl)this._builtupRatioDisplayed).SetValue(this._builtupRatio, "percent");
            ((IPEControl)this._zetaTotalDisplayed).SetValue(this._zetaTotal, "free");
        }

        #endregion

        /// <summary>
        /// Rebuilds the state items from the last calculation. With enabled pipes, a NaN built-up
        /// back pressure adds the cannot-calculate item. Otherwise a real back pressure above the
        /// permitted one adds the incorrect built-up item, a bellows item for valves without
        /// bellows whose TypeId is neither 43 nor 44, and the too-high item. A critical-flow item
        /// is added for a short first segment.
        /// </summary>
        protected override void OnUpdateState()
        {
            this.ClearState();

            if (this._pipeCount > 0)
            {
                if ((this._builtupBackpress != null) && this._builtupBackpress.IsNaN)
                {
                    ImpossibleToCalculateBackPressureStateItem stateItem = new ImpossibleToCalculateBackPressureStateItem(this);
                    this.AddStateItem(stateItem);
                }
            }

            if (this._pipeCount > 0)
            {
                if ((this._builtupBackpress != null) && !this._builtupBackpress.IsNaN)
                {
                    if (this._info._realBackpress > this._info._permBackpress)
                    {
                        // The permitted built-up value is the permitted back pressure minus the
                        // constant one; for example 3.0 - 1.0 gives 2.0 bar, shown in the unit the
                        // user chose for the built-up back pressure.
                        double bpPerm_bar = this._info._permBackpress - this._info._pconst;

                        PressureA pa = new PressureA(bpPerm_bar, "bar");
                        pa.SelectedUnit = this._builtupBackpress.SelectedUnit;

                        string messageTemplate = Utils.GetResourceString("IncorrectBuiltUpBackPressureStateItem");
                        double sb = this._info._hasSB ? this._info._sbmax : this._info._sbmin; 
                        // Shows the same SB factor that BackpressPermitted used, with at most two
                        // decimals.
                        string formulaText = String.Format("{0:0.##}*(p - paf) = {1}", sb, pa.ToString());

                        IncorrectBuiltUpBackPressureStateItem stateItem = new IncorrectBuiltUpBackPressureStateItem(this);
                        stateItem.Message = String.Format(messageTemplate, formulaText);
                        this.AddStateItem(stateItem);

                        if (this._valve != null && 
                            this._valve.TypeId != 43 && this._valve.TypeId != 44 &&
                            !this._info._hasSB)
                        {
                            BellowIsNeededStateItem bnsStateItem = new BellowIsNeededStateItem(this);
                            this.AddStateItem(bnsStateItem);
                        }

                        BackPressureToHighStateItem bpthStateItem = new BackPressureToHighStateItem(this);
                        this.AddStateItem(bpthStateItem);
                    }

                    // Requires a successful gas or steam calculation in critical flow and a
                    // first-segment length from 0 up to _smallPipeLength metres. A NaN length
                    // fails both comparisons, so it never triggers this item.
                    if (this._calcInfo != null && this._calcInfo._result && 
                        !this._calcInfo._isLiquid && this._calcInfo._isCriticalFlow &&
                        this._pipeData[0]._length >= 0.0 && this._pipeData[0]._length <= OutletLine._smallPipeLength)
                    {
                        BackPressureCausedByCriticalFlowStateItem bpbcfStateItem = new BackPressureCausedByCriticalFlowStateItem(this);
                        this.AddStateItem(bpbcfStateItem);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the children of the pipes element up to its own end tag. An empty element returns
        /// at once because it has no end tag.
        /// </summary>
        private void ReadPipes(XmlReader reader)
        {
            if (reader.IsEmptyElement)
            {
                return;
            }

            bool loopCond = true;
            int elemDepth = reader.Depth;
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        if ("pipe" == reader.Name)
                        {
                            this.ReadPipe(reader, reader.Depth);
                        }

                        break;

                    case XmlNodeType.EndElement:
                        if (elemDepth == reader.Depth)
                        {
                            loopCond = false;
                        }
                        break;
                }

                if (!loopCond)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Only the id attribute matters here, and MoveToNextAttribute from the element moves onto
        /// the first attribute. A missing id stays 0, and an id outside 1..4 is skipped without
        /// reading its content, so the outer loop walks its children. A non-numeric id throws from
        /// Convert.ToInt32.
        /// </summary>
        private void ReadPipe(XmlReader reader, int elemDepth)
        {
            int id = 0;

            if (reader.HasAttributes)
            {
                while (reader.MoveToNextAttribute())
                {
                    switch (reader.Name)
                    {
                        case "id": 
                            id = Convert.ToInt32(reader.Value, NumberFormatInfo.InvariantInfo);
                            break;
                    }
                }
            }

            if (id > 0 && id <= this._pipes.Length)
            {
                int index = id - 1;
                // The reader is on an attribute at this point, and PipeSeg.ReadXml starts again
                // from the first attribute.
                this._pipes[index].ReadXml(reader, elemDepth);
            }
        }

        /// <summary>
        /// Only enabled segments are written, so a disabled segment's values are lost on an XML
        /// round trip. The written order is the array order.
        /// </summary>
        private void WritePipes(XmlWriter writer)
        {
            writer.WriteStartElement("pipes");
            for (int i = 0; i < this._pipes.Length; ++i)
            {
                PipeSeg pipe = this._pipes[i];
                if (pipe._enabled)
                {
                    this._pipes[i].WriteXml(writer);
                }
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Creates new editable OutletLine object containing all data from this source 
        /// object.
        /// </summary>
        public OutletLine CloneForEditing()
        {
            // Copy first, then load the component working lists and count pipes, then force a
            // calculation so the copy shows results at once.
            OutletLine line = new OutletLine(this);
            line.InitContent();
            line.Recalculate();
            return line;
        }

        /// <summary>
        /// Commits changes from new edited ouptet line to this.
        /// </summary>
        public void CommitContent(OutletLine line)
        {
            // Ignored for null or for this same instance. The Before and After events bracket the
            // whole update. Values are copied segment by segment with events detached. Lazy values
            // are then flushed with Update, handlers re-attached, and a single OnContentChanged
            // performs the recalculation and notifies the sizing.
            if (line != null && !Object.ReferenceEquals(line, this))
            {
                this.DispatchOutletChange(OutletChange.OutletBeforeCommitContent, 0);

                // Unsubscribe all events before commiting changes to avoid excessive
                // component recalculations and RouteChanged events generations 
                // while changing its values.

                for (int i = 0; i < this._pipes.Length; ++i)
                {
                    this._pipes[i].SubscribeEvents(false);
                }

                // Properties not requiring recalculation
                this._calcStd = line._calcStd;
                // Cloned before the components below, which are cloned against it.
                this._transDict = (TranslationDict)line._transDict.Clone();

                // Properties requiring recalculation

                // Simple values and translations
                for (int i = 0; i < this._pipes.Length; ++i)
                {
                    this._pipes[i]._enabled = line._pipes[i]._enabled;
                    this._pipes[i]._dn = line._pipes[i]._dn;
                    // Copied in the source's selected unit without raising Changed. Roughness is
                    // always transferred in its free unit.
                    this._pipes[i]._innerDiam.SetValueWithoutEvent((line._pipes[i]._innerDiam)[line._pipes[i]._innerDiam.SelectedUnit], line._pipes[i]._innerDiam.SelectedUnit);
                    this._pipes[i]._length.SetValueWithoutEvent((line._pipes[i]._length)[line._pipes[i]._length.SelectedUnit], line._pipes[i]._length.SelectedUnit);
                    this._pipes[i]._roughness.SetValueWithoutEvent((line._pipes[i]._roughness)["free"], "free");
                 
                    // Components are cloned, so the stored segments never share objects with the
                    // editing copy after commit.
                    this._pipes[i]._comps.Clear();
                    foreach (PipeComponent c in line._pipes[i]._comps)
                    {
                        PipeComponent newC = (PipeComponent)c.Clone(this._transDict);
                        newC.Recalculate();
                        this._pipes[i]._comps.Add(newC);
                    }
                }

                this._silencerPressureDrop.SetValueWithoutEvent(line._silencerPressureDrop[line._silencerPressureDrop.SelectedUnit], line._silencerPressureDrop.SelectedUnit);
                this._heightOfLiquidColumn.SetValueWithoutEvent(line._heightOfLiquidColumn[line._heightOfLiquidColumn.SelectedUnit], line._heightOfLiquidColumn.SelectedUnit);

                for (int i = 0; i < this._maxLengthsDisplayed.Length; ++i)
                {
                    this._maxLengthsDisplayed[i].SelectedUnit = line._maxLengthsDisplayed[i].SelectedUnit;
                }
                this._builtupBackpress.SelectedUnit = line._builtupBackpress.SelectedUnit;

                // Init result properties and invokes recalculations
                this.InitContent();

                // Update all lazy update properties - which are not 
                // automatically updated when especial setter function is used
                for (int i = 0; i < this._pipes.Length; ++i)
                {
                    // Update runs while the segments are still detached, and subscription is
                    // restored for each segment right after.
                    this._pipes[i]._innerDiam.Update();
                    this._pipes[i]._length.Update();

                    this._pipes[i]._roughness.Update();
                    this._pipes[i].SubscribeEvents(true);
                }

                this._silencerPressureDrop.Update();
                this._heightOfLiquidColumn.Update();

                // A single recalculation and sizing notification once every value is in place.
                // OutletAfterCommitContent is raised last.
                this.OnContentChanged();
                this.DispatchOutletChange(OutletChange.OutletAfterCommitContent, 0);
            }
        }

        /// <summary>
        /// Copies only the selected display units, never the values, of the silencer drop, liquid
        /// column, max lengths and built-up back pressure. Null is ignored.
        /// </summary>
        private void CopyUnitsFrom(OutletLine line)
        {
            if (line != null)
            {
                this._silencerPressureDrop.SelectedUnit = line._silencerPressureDrop.SelectedUnit;
                this._heightOfLiquidColumn.SelectedUnit = line._heightOfLiquidColumn.SelectedUnit;

                for (int i = 0; i < this._maxLengthsDisplayed.Length; ++i)
                {
                    this._maxLengthsDisplayed[i].SelectedUnit = line._maxLengthsDisplayed[i].SelectedUnit;
                }

                this._builtupBackpress.SelectedUnit = line._builtupBackpress.SelectedUnit;
            }
        }

        #region IPipeResistanceFactor Members

        /// <summary>
        /// Components obtain their segment's zeta factor here. An index outside the array returns
        /// NaN, and so does any segment before GetZeta has filled it.
        /// </summary>
        double IPipeResistanceFactor.GetResistanceFactor(int pipeIndex)
        {
            if (pipeIndex >= 0 && pipeIndex < this._pipeZetaFactors.Length)
            {
                return this._pipeZetaFactors[pipeIndex];
            }
            else
            {
                return Double.NaN;
            }
        }

        #endregion

        /// <summary>
        /// After binary deserialization, attaches the segment value handlers and the silencer and
        /// liquid column handlers again, so later edits notify this line. Null members are skipped.
        /// </summary>
        [OnDeserialized]
        private void AfterBinaryDeserialization(StreamingContext context)
        {
            if (this._pipes != null)
            {
                for (int i = 0; i < this._pipes.Length; ++i)
                {
                    if (this._pipes[i] != null)
                    {
                        this._pipes[i].SubscribeEvents(true);
                    }
                }
            }

            if (this._silencerPressureDrop != null)
            {
                this._silencerPressureDrop.Changed += this.OnSilencerPressDropChanged;
            }

            if (this._heightOfLiquidColumn != null)
            {
                this._heightOfLiquidColumn.Changed += this.OnHeightOfliquidColChanged;
            }
        }

        #region IXmlSerializable Members

        /// <summary>
        /// No schema is provided; reading and writing are fully manual.
        /// </summary>
        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// ClearContent resets the standard, disables every segment, empties the translations and
        /// resets two values. Children are then read until the end tag at this element's depth,
        /// which is consumed. The standard becomes AD2000A2 only when the text contains that name;
        /// otherwise it stays ENISO4126. It ends with InitContent, which marks dirty but does not
        /// calculate.
        /// </summary>
        public void ReadXml(System.Xml.XmlReader reader)
        {
            this.ClearContent();

            bool loopCond = true;
            int selfDepth = reader.Depth;
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        if ("pipes" == reader.Name)
                        {
                            this.ReadPipes(reader);
                        }
                        else if ("translations" == reader.Name)
                        {
                            this._transDict.ReadTranslationStrings(reader);
                        }
                        else if ("standard" == reader.Name)
                        {
                            if (!reader.IsEmptyElement)
                            {
                                string stdStr = reader.ReadString();
                                if (stdStr.IndexOf(Standard.AD2000A2.ToString()) != -1)
                                {
                                    this._calcStd = Standard.AD2000A2;
                                }
                            }
                        }
                        else if ("silencer-pressdrop" == reader.Name)
                        {
                            this._silencerPressureDrop.ReadXml(reader);
                        }
                        else if ("height-liquid-column" == reader.Name)
                        {
                            this._heightOfLiquidColumn.ReadXml(reader);
                        }

                        break;

                    case XmlNodeType.EndElement:
                        if (selfDepth == reader.Depth)
                        {
                            // The end tag is consumed so the caller's reader continues after this
                            // element.
                            reader.ReadEndElement();
                            loopCond = false;
                        }
                        break;
                }

                if (!loopCond)
                {
                    break;
                }
            }

            this.InitContent();
        }

        /// <summary>
        /// Loads the component working list of each enabled segment from storage, recounts the
        /// enabled prefix and marks the line dirty. No calculation runs here.
        /// </summary>
        private void InitContent()
        {
            for (int i = 0; i < this.Pipes.Count; ++i)
            {
                if (this.Pipes[i].Enabled)
                {
                    this.Pipes[i].Components.InitContent();
                }
            }

            this.UpdateEnabledPipeCount();
            this._dirty = true;
        }

        /// <summary>
        /// Segment values other than the enabled flag are not cleared. ReadPipe and PipeSeg.ReadXml
        /// reset what they read, and segments absent from the XML keep old values but stay
        /// disabled.
        /// </summary>
        private void ClearContent()
        {
            this._calcStd = Standard.ENISO4126;

            for (int i = 0; i < this._pipes.Length; ++i)
            {
                this._pipes[i]._enabled = false;
            }

            this._transDict.Clear();

            this._silencerPressureDrop.Reset();
            this._heightOfLiquidColumn.Reset();
        }

        /// <summary>
        /// The write order is standard, silencer drop, liquid column height, pipes, then
        /// translations. ReadXml matches by element name, so the order is not required when
        /// reading.
        /// </summary>
        public void WriteXml(System.Xml.XmlWriter writer)
        {
            writer.WriteStartElement("standard");
            writer.WriteString(this._calcStd.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement("silencer-pressdrop");
            this._silencerPressureDrop.WriteXml(writer);
            writer.WriteEndElement();

            writer.WriteStartElement("height-liquid-column");
            this._heightOfLiquidColumn.WriteXml(writer);
            writer.WriteEndElement();

            this.WritePipes(writer);
            this._transDict.WriteTranslationStrings(writer);
        }

        #endregion

        #region Serialization helpers

        /// <summary>
        /// Flag bits that can be combined. Segment changes use the low byte, outlet-level changes
        /// the second, and the commit brackets the third. OnPipeSegChange tests each bit on its
        /// own, so one call with several bits raises several events.
        /// </summary>
        [Flags]
        public enum OutletChange
        {
            PipeInnerDiam                   = 0x00000001,
            PipeLength                      = 0x00000002,
            PipeComponents                  = 0x00000004,
            PipeSelection                   = 0x00000008,
            PipeDN                          = 0x00000010,
            PipeDNList                      = 0x00000020,
            PipeRoughness                   = 0x00000040,

            OutletCalcData                  = 0x00000100,
            OutletStandard                  = 0x00000200,
            OutletSilencerPressDrop         = 0x00000400,
            OutletHeigthOfLiquidCol         = 0x00000800,

            OutletBeforeCommitContent       = 0x00001000,
            OutletAfterCommitContent        = 0x00002000,

            // Summary masks
            PipeRelated                     = PipeInnerDiam | PipeLength | PipeComponents | PipeSelection |
                                              PipeDN | PipeDNList | PipeRoughness,
        }

        /// <summary>
        /// pipeId is the segment's 1-based id, or 0 for changes that concern the whole outlet line.
        /// </summary>
        public delegate void OutletLineEventHandler(Object sender, OutletChange changeType, int pipeId);

        #endregion
    }
}
