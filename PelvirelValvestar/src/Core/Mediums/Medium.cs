/*
 * Abstract base for the media types listed in XmlInclude, which lets XmlSerializer handle those
 * derived classes. Each instance gets a fresh GUID Id and subscribes its own MediumChanged to
 * Changed. Through that subscription OnChanged leads to UpdateState, which updates the aggregated
 * objects and then calls OnUpdateState; here OnUpdateState clears this object's shallow state.
 * Setting Name or Formula raises the matching event first and then Changed. The stopFiringEvents
 * flag is set during deserialization and suppresses Changed until it finishes.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Pelvirel.Valvestar.Calculations;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.StateManagement;

namespace Pelvirel.Valvestar.Core.Mediums
{
    [Serializable]
    [XmlInclude(typeof(Gas))]
    [XmlInclude(typeof(Steam))]
    [XmlInclude(typeof(HotWater))]
    [XmlInclude(typeof(WettedSteam))]
    [XmlInclude(typeof(Liquid))]
    public abstract class Medium : StatefulObject
    {
        /// <summary>
        ///  Occurs when the formula of this object has changed.
        /// </summary>
        public event EventHandler FormulaChanged = delegate { };
        /// <summary>
        /// Occurs when the name of this object has changed.
        /// </summary>
        public event EventHandler NameChanged = delegate { };
        /// <summary>
        /// Occurs when this object has changed.
        /// </summary>
        public event EventHandler Changed = delegate { };

        /// <summary>
        /// While this is true, OnChanged returns early, so no Changed event and no state update
        /// happen; NameChanged and FormulaChanged are not affected.
        /// </summary>
        protected bool stopFiringEvents;


        protected Medium()
        {
            // The Id setter lets a stored or copied Id overwrite this generated one.
            _Id = Guid.NewGuid().ToString();

            Changed += MediumChanged;
        }


        #region Protected Methods

        protected virtual void OnFormulaChanged(System.EventArgs e)
        {
            FormulaChanged?.Invoke(this, e);
        }

        protected virtual void OnNameChanged(System.EventArgs e)
        {
            NameChanged?.Invoke(this, e);
        }
        /// <summary>
        /// Raises the <see cref="Changed"/> event.
        /// </summary>
        public virtual void OnChanged()
        {
            // The guard covers only Changed, so property setters still raise their specific events
            // during deserialization.
            if (stopFiringEvents)
                return;

            Changed?.Invoke(this, System.EventArgs.Empty);
        }

        #endregion


        private Sizing _parentSizing;

        private string _Id, _name, _formula;

        [XmlIgnore]
        public Sizing ParentSizing
        {
            get { return _parentSizing; }
            set { _parentSizing = value; }
        }

        public string Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public virtual string Name
        {
            get { return _name; }
            set
            {
                // A subclass that overrides only the getter, as HotWater does, still uses this
                // setter, but reads then return the override's value instead of _name.
                _name = value;
                OnNameChanged(System.EventArgs.Empty);
                OnChanged();
            }
        }

        /// <summary>
        /// Gets or sets the formula.
        /// </summary>
        /// <value>The formula.</value>
        public virtual string Formula
        {
            get { return _formula; }
            set
            {
                _formula = value;
                OnFormulaChanged(System.EventArgs.Empty);
                OnChanged();
            }
        }


        public virtual void CreateMediumForOneSizing()
        {

        }

        #region XmlSerialization
        /// <summary>
        /// Removes every own state item and raises a Remove shallow-state event for each one, which
        /// also removes them from this object's full state.
        /// </summary>
        protected override void OnUpdateState()
        {
            ClearState();
        }

        protected virtual void MediumChanged(object sender, EventArgs e)
        {
            UpdateState();
        }

        /// <summary>
        /// Forwards a change in a contained item to OnChanged, so the stopFiringEvents suppression
        /// applies to it as well.
        /// </summary>
        protected virtual void ItemChanged(object sender, EventArgs e)
        {
            OnChanged();
        }

        /// <summary>
        /// Wird beim deserialisieren aufgerufen
        /// </summary>
        /// <param name="context">The context.</param>
        [OnDeserializing]
        void OnDeserializingMethod(StreamingContext context)
        {
            // Paired with the OnDeserialized hook below; between the two, Changed is suppressed
            // while the object is rebuilt.
            stopFiringEvents = true;
        }

        /// <summary>
        /// Wird beim deserialisiert aufgerufen
        /// </summary>
        /// <param name="context">The context.</param>
        [OnDeserialized]
        void OnDeserializedMethod(StreamingContext context)
        {
            stopFiringEvents = false;
        }

        /// <summary>
        /// Clears the stored value directly, without raising NameChanged or Changed.
        /// </summary>
        public void ResetName()
        {
            this._name = null;
        }

        public void ResetFormula()
        {
            this._formula = null;
        }
        #endregion
    }
}
