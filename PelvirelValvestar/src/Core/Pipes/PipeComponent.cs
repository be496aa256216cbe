/*
 * Forms the common base of pipe components: a type tag, DN and nominal diameter, a resistance
 * coefficient zeta, quantity, identifiers and a translated name. An optional resistance factor can
 * be assigned later and scales the effective coefficients. Derived types implement the zeta
 * calculation, cloning and equality. They also fill abstract hooks that WriteXml and ReadXml call
 * in a fixed order around the shared attributes and the zeta element. ReadXml resets every shared
 * field before reading, so the resulting state depends only on the XML supplied.
 */
using System;
using System.Globalization;
using System.Xml;
using Pelvirel.Valvestar.Core.Dictionary;
using Pelvirel.Valvestar.Core.DAL.Steams;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Core.Pipes
{
    /// <summary>
    /// Base class for all pipe components.
    /// </summary>
    [Serializable]
    public abstract class PipeComponent : ICloneable, IEquatable<PipeComponent>
    {
        /// <summary>
        /// This value is fixed at construction and selects the "type" attribute written to XML.
        /// </summary>
        private readonly PipeComponentType _type;

        /*
        * DN is a designation of standard for nominal diameters: https://en.wikipedia.org/wiki/Diameter_Nominal
        */
        private string _dn;

        /// <summary>
        /// This is NaN whenever DN is empty or no valid positive diameter was given.
        /// </summary>
        private double _nominalDiam;

        /// <summary>
        /// Resistance coefficient for pipe element
        /// </summary>
        private readonly ItemWithoutUnit _zeta;

        private int _quantity;
        private int _id;
        private string _uniqueId;
        private int _textId;
        private int _iconIndex;

        /// <summary>
        /// Supplies the display text for TextId. Equality and IsTranslationDictEqual compare it by
        /// reference.
        /// </summary>
        protected readonly TranslationDict TransDict;

        /// <summary>
        /// This stays null until InitPipeResistanceFactor is called. Until then the effective
        /// coefficients use a factor of 1.
        /// </summary>
        private IPipeResistanceFactor _pipeFactor;
        private int _pipeIndex;

        #region Abstract methods

        public abstract void Recalculate();

        #region ICloneable implementation

        public abstract object Clone();
        public abstract object Clone(string uid);
        public abstract object Clone(TranslationDict transDict);

        #endregion // ICloneable implementation

        #region IEquatable<IPipeComponent> implementation

        public abstract bool Equals(PipeComponent other);

        #endregion // IEquatable<IPipeComponent> implementation

        #region Writing/Reading

        protected abstract void WriteSpecificAttributes(XmlWriter writer);
        protected abstract void WriteSpecificElements(XmlWriter writer);
        protected abstract void StartDeserialization();
        protected abstract void ReadSpecificAttribute(XmlReader reader);
        protected abstract void ReadSpecificElement(XmlReader reader);
        protected abstract void EndDeserialization();

        #endregion

        #endregion // Abstract methods

        /// <summary>
        /// A null or empty unique id is stored as an empty string. The pipe factor starts unset.
        /// </summary>
        internal PipeComponent(PipeComponentType compType, string dn, double nomDiam, double zeta, int quantity, int id, string uniqueId, int textId, int iconIndex, TranslationDict transDict)
        {
            _type = compType;

            InitDn(dn, nomDiam);

            _zeta = new ItemWithoutUnit(zeta);

            _quantity = quantity;
            _id = id;
            _uniqueId = !String.IsNullOrEmpty(uniqueId) ? uniqueId : String.Empty;
            _textId = textId;
            _iconIndex = iconIndex;
            TransDict = transDict;
            _pipeFactor = null;
            _pipeIndex = 0;
        }


        /// <summary>
        /// The nominal diameter is kept only alongside a non-empty DN and when it is positive,
        /// rounded to one decimal. For example, ("DN50", 52.48) stores 52.5. ("", 52.48) and
        /// ("DN50", 0) store NaN.
        /// </summary>
        internal void InitDn(string dn, double nomDiam)
        {
            _dn = !String.IsNullOrEmpty(dn) ? dn : String.Empty;
            _nominalDiam = _dn.Length > 0 && !double.IsNaN(nomDiam) && nomDiam > 0.0 ? Math.Round(nomDiam, 1) : double.NaN;
        }

        internal bool IsTranslationDictEqual(TranslationDict transDict)
        {
            return object.ReferenceEquals(TransDict, transDict);
        }

        /// <summary>
        /// The result is whatever TransDict.CopyTranslationTo returns for this component's text id.
        /// </summary>
        internal int CopyTranslationTo(TranslationDict dict)
        {
            return TransDict.CopyTranslationTo(dict, _textId);
        }

        /// <summary>
        /// The index identifies which entry of the factor source applies to this component.
        /// </summary>
        internal void InitPipeResistanceFactor(IPipeResistanceFactor pipeFactor, int pipeIndex)
        {
            _pipeFactor = pipeFactor;
            _pipeIndex = pipeIndex;
        }


        #region Public properties

        public PipeComponentType ComponentType { get { return _type; } }

        public string DN { get { return _dn; } }

        public double NominalDiam { get { return _nominalDiam; } }


        /// <summary>
        /// Gets resistance coefficient for pipe element.
        /// </summary>
        public ItemWithoutUnit Zeta { get { return _zeta; } }

        public int Quantity { get { return _quantity; } set { _quantity = value; } }

        /// <summary>
        /// Gets total resistance coefficient for pipe element.
        /// </summary>
        public double ZetaTotal
        {
            // Zeta is multiplied by quantity, e.g. 0.105 × 3 = 0.315. A NaN zeta gives NaN.
            get
            {
                double total;

                if (!_zeta.IsNaN)
                    total = _zeta["free"] * _quantity;
                else
                    total = double.NaN;
                return total;
            }
        }


        /// <summary>
        /// Gets effective resistance coefficient for pipe element.
        /// </summary>
        public double EffZeta
        {
            get
            {
                // A missing factor source, or a NaN factor, counts as 1.0. The product is rounded
                // to four decimals, e.g. 0.105 × 1.2 = 0.126. A NaN zeta stays NaN.
                double pipeFactor = double.NaN;
                if (_pipeFactor != null)
                    pipeFactor = _pipeFactor.GetResistanceFactor(_pipeIndex);
                if (double.IsNaN(pipeFactor))
                    pipeFactor = 1.0;

                double eff = _zeta["free"];
                if (!double.IsNaN(eff))
                    eff = Math.Round(eff * pipeFactor, 4);
                return eff;
            }
        }



        /// <summary>
        /// Gets effective total resistance coefficient for pipe element.
        /// </summary>
        public double EffZetaTotal
        {
            get
            {
                // This applies the same factor rule as EffZeta, but to ZetaTotal.
                double pipeFactor = double.NaN;
                if (_pipeFactor != null)
                    pipeFactor = _pipeFactor.GetResistanceFactor(_pipeIndex);
                if (double.IsNaN(pipeFactor))
                    pipeFactor = 1.0;

                double eff = this.ZetaTotal;
                if (!double.IsNaN(eff))
                    eff = Math.Round(eff * pipeFactor, 4);
                return eff;
            }
        }


        /// <summary>
        /// Gets name of pipe element.
        /// </summary>
        public string Name { get { return TransDict.GetText(_textId); } }

        /// <summary>
        /// Gets identifier (for compatibility with previous library implementation).
        /// </summary>
        public int Id { get { return _id; } }

        /// <summary>
        /// Gets unique identifier (for future support of several library versions).
        /// </summary>
        public string UniqueId { get { return _uniqueId; } }

        public int TextId { get { return _textId; } }

        public int IconIndex { get { return _iconIndex; } }

        #endregion // Public properties


        #region Public methods

        public override string ToString()
        {
            return TransDict.GetText(_textId);
        }

        #endregion // Public methods

        #region Reading/Writing

        /// <summary>
        /// Writes one "pcomp" element. The type attribute is omitted for types other than the three
        /// listed. DN, nominal diameter and unique id are written only when set, while quantity,
        /// id, text id and icon are always written. Numbers use invariant culture so files read
        /// back the same under any locale. Specific attributes must precede the child elements,
        /// which is why that hook runs before "zeta".
        /// </summary>
        internal void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("pcomp");

            switch (_type)
            {
                case PipeComponentType.Fitting: writer.WriteAttributeString("type", "fitting"); break;
                case PipeComponentType.Bend: writer.WriteAttributeString("type", "bend"); break;
                case PipeComponentType.StraightLine: writer.WriteAttributeString("type", "pipe"); break;
                default: break;
            };

            if (_dn.Length > 0)
                writer.WriteAttributeString("dn", _dn);
            if (!double.IsNaN(_nominalDiam))
                writer.WriteAttributeString("nom-diam", Convert.ToString(_nominalDiam, NumberFormatInfo.InvariantInfo));

            writer.WriteAttributeString("q", Convert.ToString(_quantity, NumberFormatInfo.InvariantInfo));
            writer.WriteAttributeString("id", Convert.ToString(_id, NumberFormatInfo.InvariantInfo));
            if (_uniqueId.Length > 0)
                writer.WriteAttributeString("uniqid", _uniqueId);
            writer.WriteAttributeString("textid", Convert.ToString(_textId, NumberFormatInfo.InvariantInfo));
            writer.WriteAttributeString("icon", Convert.ToString(_iconIndex, NumberFormatInfo.InvariantInfo));

            WriteSpecificAttributes(writer);

            writer.WriteStartElement("zeta");
            _zeta.WriteXml(writer);
            writer.WriteEndElement();

            WriteSpecificElements(writer);

            writer.WriteEndElement();
        }

        /// <summary>
        /// Every shared field is reset and zeta unlocked first, so attributes absent from the XML
        /// do not keep values from before. Numeric attributes that are not valid numbers make
        /// Convert throw. Attributes not handled here go to ReadSpecificAttribute.
        /// </summary>
        internal void ReadXml(XmlReader reader, int elemDepth)
        {
            _dn = string.Empty;
            _nominalDiam = double.NaN;
            _quantity = 0;
            _id = 0;
            _uniqueId = string.Empty;
            _textId = 0;
            _iconIndex = 0;
            _zeta["free"] = double.NaN;
            _zeta.PreventChanging = false;

            // StartDeserialization runs before any values are read, so a derived class can suspend
            // its change handlers first.
            StartDeserialization();

            if (reader.HasAttributes)
            {
                reader.MoveToFirstAttribute();

                do
                {
                    switch (reader.Name)
                    {
                        case "dn": _dn = reader.Value; break;
                        case "nom-diam": _nominalDiam = Convert.ToDouble(reader.Value, NumberFormatInfo.InvariantInfo); break;
                        case "q": _quantity = Convert.ToInt32(reader.Value, NumberFormatInfo.InvariantInfo); break;
                        case "id": _id =  Convert.ToInt32(reader.Value, NumberFormatInfo.InvariantInfo); break;
                        case "uniqid": _uniqueId = reader.Value; break;
                        case "textid": _textId = Convert.ToInt32(reader.Value, NumberFormatInfo.InvariantInfo); break;
                        case "icon": _iconIndex = Convert.ToInt32(reader.Value, NumberFormatInfo.InvariantInfo); break;
                        default: ReadSpecificAttribute(reader); break;
                    }
                } while (reader.MoveToNextAttribute());
            }

            bool bContinue = true;
            // elemDepth is the depth of this component's element. Only an end element at that
            // depth stops the loop. End elements of nested children, which are deeper, are passed
            // over.
            int nEndOfElemDepth = elemDepth;

            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        if ("zeta" == reader.Name)
                            _zeta.ReadXml(reader);
                        else
                            ReadSpecificElement(reader);
                        break;
                    case XmlNodeType.EndElement:
                        if (nEndOfElemDepth == reader.Depth)
                            bContinue = false;
                        break;
                }
                if (!bContinue)
                    break;
            }

            // EndDeserialization runs after the whole element has been consumed, so derived
            // classes re-enable their handlers only once all values are loaded.
            EndDeserialization();
        }

        #endregion // Reading/Writing
    }
}
