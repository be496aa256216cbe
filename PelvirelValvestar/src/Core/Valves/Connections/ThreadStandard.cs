/*
 * Describes a thread standard by code and text id, and resolves its display text from a names data
 * set loaded for that text id. Setting Standard stores a raw string, raises StandardChanged and
 * then reports a content change to the parent valve, if any. The getter prefers localized text in
 * the current culture and falls back to the stored string.
 */
using System;
using System.Globalization;
using System.Xml.Serialization;
using Pelvirel.Valvestar.Core.DAL.Names;

namespace Pelvirel.Valvestar.Core.Valves.Connections
{
    #region using directions
    #endregion

    [Serializable]
    public sealed class ThreadStandard
    {
        #region Eventts
        /// <summary>
        /// The empty delegate initializer keeps the event non-null when nothing has subscribed.
        /// </summary>
        public event EventHandler StandardChanged = delegate { };
        #endregion

        #region Fields
        NamesDataSet _threadStandardDataSet;
        String _threadStandard;
        int _code;
        int _textId;
        Valve _parentValve;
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

        /// <summary> Fires when thread standard is changed.
        /// </summary>
        void OnStandardChanged()
        {
            Utils.SafeCall(StandardChanged, this, EventArgs.Empty);
        }

        /// <summary> Code of thread standard.
        /// </summary>
        public int Code
        {
            get { return _code; }
            set { _code = value; }
        }

        /// <summary> ID of thread standard in language file.
        /// </summary>
        public int TextId
        {
            get { return _textId; }
            set { _textId = value; }
        }

        /// <summary> Thread standard.
        /// </summary>
        public String Standard
        {
            get
            {
                // With no stored string, the first row ends the loop; with one, a row whose TEXT
                // equals it must exist. Either way the text returned is looked up by _textId
                // rather than taken from the matched row: a stored "X" with a row whose TEXT is
                // "X" returns the localized text for _textId.
                foreach (NamesDataSet.TEXTCONTENTRow row in ThreadStandards.TEXTCONTENT.Rows)
                {
                    if (
                        !String.IsNullOrEmpty(_threadStandard) &&
                        row.TEXT != _threadStandard
                       )
                        continue;

                    int LCID = CultureInfo.CurrentCulture.LCID;
                    return ThreadStandards.TEXTCONTENT.GetLocalizedText(LCID, _textId);
                }
                // Reached when the data set has no rows or no row matches, so the raw stored
                // value, possibly null, is returned.
                return _threadStandard;
            }
            set
            {
                _threadStandard = value;
                OnStandardChanged();
                OnChanged();
            }
        }

        /// <summary> Fill structure with names of thread standards.
        /// </summary>
        public NamesDataSet ThreadStandards
        {
            get
            {
                // Loaded once from TextId and cached; a later TextId change keeps the old data set
                // until this property is reassigned.
                return _threadStandardDataSet ?? (_threadStandardDataSet = DAL.Names.Name.GetNames(_textId));
            }
            set
            {
                _threadStandardDataSet = value;
            }
        }

        #region Factory methods
        /// <summary> Create instance of thread standard.
        /// </summary>
        public static ThreadStandard Create(int code, int textId)
        {
            // Standard is left unset, so its getter takes its text from the data set rows for
            // TextId.
            ThreadStandard standard = new ThreadStandard();
            standard.Code = code;
            standard.TextId = textId;
            return standard;
        }
        #endregion
    }
}
