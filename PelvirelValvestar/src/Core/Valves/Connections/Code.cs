/*
 * A coded item holding an integer Id, a string CS_Id and a text id. Its display text is resolved
 * in the current culture through a lazily loaded names data set. The two Create overloads differ
 * in which id they fill: the int form leaves CS_Id empty, and the string form sets Id to -1.
 * Setting Text raises TextChanged and then reports a Content change to the parent valve when one
 * is attached.
 */
using System;
using System.Globalization;
using System.Xml.Serialization;
using Pelvirel.Valvestar.Core.DAL.Names;

namespace Pelvirel.Valvestar.Core.Valves.Connections {

    [Serializable()]
    public class Code {
        private int _Id;

        private string _cs_Id;

        private int _textId;

        private string _text;

        /// <summary>
        /// Cache loaded from _textId on the first read of Codes and kept until Codes is assigned.
        /// </summary>
        private NamesDataSet _codesDataSet;
		
        private Valve _parentValve;
		
		[XmlIgnore()]
		public Valve ParentValve 
        {
			get { return _parentValve; }
            set { _parentValve = value; }
		}

        /// <summary>
        /// Reports only a Content change, unlike Connection, which also flags ValveConn. Nothing
        /// happens while no parent valve is attached.
        /// </summary>
        protected void ItemChanged(object sender, System.EventArgs e)
        {
            if (ParentValve != null)
            {
                ParentValve.OnChanged(Sizings.SizingChangeKind.Content);
            }
        }

        protected void OnChanged()
        {
            ItemChanged(this, System.EventArgs.Empty);
        }

        public event EventHandler TextChanged = delegate { };

        private void OnTextChanged()
        {
            Utils.SafeCall(TextChanged, this, System.EventArgs.Empty);
        }

        public int Id 
        {
            get { return _Id; }
            set { _Id = value; }
        }

        public string CS_Id 
        {
            get { return _cs_Id; }
            set { _cs_Id = value; }
        }

        public int TextId 
        {
            get 
            {
                return _textId;
            }
            set 
            {
                _textId = value;
            }
        }
		
        /// <summary>
        /// With an empty _text, the first names row returns the localized text for _textId.
        /// Otherwise some row's TEXT must equal _text before that text is returned. With no rows or
        /// no match, the raw _text comes back.
        /// </summary>
        public string Text
        {
            get
            {
                foreach (NamesDataSet.TEXTCONTENTRow row in Codes.TEXTCONTENT.Rows)
                {
                    if (string.IsNullOrEmpty( _text ) || row.TEXT == _text)
                    {
                        return Codes.TEXTCONTENT.GetLocalizedText( CultureInfo.CurrentCulture.LCID, _textId );
                    }
                }

                return _text;
            }
            set
            {
                _text = value;
                OnTextChanged();
                OnChanged();
            }
        }

        public NamesDataSet Codes 
        {
            get 
            { 
                if (null == _codesDataSet)
                {
                    _codesDataSet = Name.GetNames(_textId);
                }

                return _codesDataSet;
            }
            set
            {
                _codesDataSet = value;
            }
        }

        public static Code Create(int id, int textId)
        {
            Code c = new Code();
            c.Id = id;
            c.CS_Id = string.Empty;
            c.TextId = textId;

            return c;
        }

        /// <summary>
        /// Reuses the int overload with Id -1, then replaces its empty CS_Id.
        /// </summary>
        public static Code Create(string cs_Id, int textId) 
        {
            Code c = Create(-1, textId);
            c.CS_Id = cs_Id;

            return c;
        }
    }
}
