using System;
using System.Xml.Serialization;
using Pelvirel.Valvestar.Core.DAL.Designations;

namespace Pelvirel.Valvestar.Core.Collections
{
    /// <summary>
    /// One project data field: the designation it stands for and the text the user entered.
    /// </summary>
    [Serializable]
    public class Field
    {
        private DesignationNumbers _id;
        private string _value = String.Empty;

        public event EventHandler ValueChanged;

        public Field()
        {
        }

        public Field(DesignationNumbers id)
        {
            _id = id;
        }

        public DesignationNumbers Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// The localized name of the field, read from the designations table.
        /// </summary>
        [XmlIgnore]
        public string Designation
        {
            get { return Designations.GetDesignationTextForProject(_id); }
        }

        public string Value
        {
            get { return _value; }
            set
            {
                if (_value == value)
                    return;
                _value = value;
                if (ValueChanged != null)
                    ValueChanged(this, EventArgs.Empty);
            }
        }
    }
}
