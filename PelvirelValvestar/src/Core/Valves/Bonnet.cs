/*
 * Represents a valve bonnet known by an id and a text id. Its display name is looked up lazily
 * from a names data set in the current culture. Factory methods build instances from a data row or
 * by copying another bonnet. Setting the name raises NameChanged and then, when a parent valve is
 * set, tells that valve its content changed.
 */
using System;
using System.Globalization;
using System.Xml.Serialization;
using Pelvirel.Valvestar.Core.DAL.Names;
using Pelvirel.Valvestar.Core.DAL.Valves;

namespace Pelvirel.Valvestar.Core.Valves
{
    [Serializable]
    public sealed class Bonnet
    {
        #region Events
        /// <summary>
        /// Initialized with an empty delegate so the event is never null, even with no subscribers.
        /// </summary>
        public event EventHandler NameChanged = delegate { };
        #endregion

        #region Fields
        private Valve _parentValve;
        private Int32 _id;
        private Int32 _textId;
        private String _name;
        private NamesDataSet _namesDataSet;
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
        /// <summary>
        /// Forwards any change to the parent valve as a content change. When ParentValve is null
        /// nothing is forwarded, so a detached bonnet raises only its own events.
        /// </summary>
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

        /// <summary> Fires when valve bonnet name is changed.
        /// </summary>
        void OnNameChanged()
        {
            Utils.SafeCall(NameChanged, this, EventArgs.Empty);
        }

        #region Factory methods
        /// <summary> Create valve bonnet.
        /// </summary>
        public static Bonnet Create(ValveDataSet.BonnetsRow row)
        {
            Bonnet bonnet = new Bonnet();
            bonnet.Id = row.BONNETID;
            bonnet.TextId = row.TEXTID;
            return bonnet;
        }

        /// <summary> Create valve bonnet.
        /// </summary>
        public static Bonnet Create(Bonnet rootBonnet)
        {
            // Copies only Id and TextId, so the copy has no parent valve and loads its own names
            // data set on first use.
            Bonnet bonnet = new Bonnet();
            bonnet.Id = rootBonnet.Id;
            bonnet.TextId = rootBonnet.TextId;
            return bonnet;
        }
        #endregion

        #region Public properties
        /// <summary> Valve bonnet id.
        /// </summary>
        public Int32 Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary> Also, bonnet id in language file.
        /// </summary>
        public Int32 TextId
        {
            get { return _textId; }
            set { _textId = value; }
        }

        /// <summary> Valve bonnet name.
        /// </summary>
        public String Name
        {
            get
            {
                try
                {
                    // The LCID is read on every call, so switching culture changes the returned
                    // text without resetting anything.
                    int LCID = CultureInfo.CurrentCulture.LCID;
                    return Names.TEXTCONTENT.GetLocalizedText(LCID, _textId);
                }
                catch
                {
                    // Any failure in the lookup, including one while loading Names, yields an
                    // empty string, so ToString does not throw from here.
                    return String.Empty;
                }
            }

            set
            {
                _name = value;
                // NameChanged subscribers are notified before the parent valve sees the content
                // change.
                OnNameChanged();
                OnChanged();
            }
        }

        /// <summary> Rect with valve bonnet text in all languages.
        /// </summary>
        public NamesDataSet Names
        {
            get
            {
                // Loaded once from the current TextId; changing TextId afterwards does not reload
                // it unless Names is reassigned.
                if (_namesDataSet == null)
                {
                    _namesDataSet = DAL.Names.Name.GetNames(_textId);
                }
                return _namesDataSet;
            }
            set
            {
                _namesDataSet = value;
            }
        }

        /// <summary> Valve name.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
        #endregion

        /// <summary> Gets true, if bonnet is "OpenProfile" bonnet.
        /// </summary>
        [XmlIgnore]
        public bool IsOpen
        {
            get
            {
                // True only for Id 1; every other id, including 0, gives false.
                if (Id == 1)
                    return true;
                else
                    return false;
            }
        }
    }
}
