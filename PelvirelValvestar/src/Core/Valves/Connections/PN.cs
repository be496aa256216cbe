/*
 * Holds a PN value as text for a valve connection. Setting Value raises ValueChanged and then
 * notifies the parent valve, if one is set, of a content change.
 */
using System;
using System.Xml.Serialization;

namespace Pelvirel.Valvestar.Core.Valves.Connections
{
    #region using declaration
    #endregion

    [Serializable]
    public sealed class PN
    {
        #region Events
        public event EventHandler ValueChanged = delegate { };
        #endregion

        #region Fields
        private string _pn;
        private Valve _parentValve;
        #endregion

        #region Properties
        [XmlIgnore]
        public Valve ParentValve
        {
            get { return _parentValve; }
            set { _parentValve = value; }
        }
        #endregion

        #region Private methods
        void ItemChanged(object sender, EventArgs e)
        {
            if (ParentValve != null)
                ParentValve.OnChanged(Sizings.SizingChangeKind.Content);
        }

        void OnChanged()
        {
            ItemChanged(this, EventArgs.Empty);
        }
        #endregion

        /// <summary> Fires, when value is changed.
        /// </summary>
        private void OnValueChanged()
        {
            Utils.SafeCall(ValueChanged, this, EventArgs.Empty);
        }

        /// <summary> Value.
        /// </summary>
        public string Value
        {
            get { return _pn; }

            set
            {
                _pn = value;
                // Own subscribers are told first, then the parent valve, if set, gets a content
                // change.
                OnValueChanged();
                OnChanged();
            }
        }

        public static PN Create(string pn)
        {
            PN p = new PN();
            // Writes the field directly, so creation raises no events and needs no parent valve.
            p._pn = pn;
            return p;
        }

        public override string ToString()
        {
            // Returns Value unchanged, so the result is null when the PN was created from null.
            return Value;
        }
    }
}
