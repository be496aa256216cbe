/*
 * Abstract base for the older pipe components, holding identifiers, a lazily loaded name
 * dictionary, quantity, roughness and the local resistance coefficient. Reading Zeta asks the
 * subclass's CalculateZetaFree to refresh the stored free value unless the item is locked, and
 * Total multiplies that value by Quantity. Name is resolved through the Names dataset, which is
 * loaded by text id on first use.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Pelvirel.Valvestar.Core.Collections;
using Pelvirel.Valvestar.Core.DAL.Names;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Core.Pipes
{
    /// <summary>
    /// XmlInclude lets an XML serializer handle the three listed subclasses through references
    /// typed as this base class.
    /// </summary>
    [Serializable, XmlInclude(typeof(ComponentWithZeta)), XmlInclude(typeof(StraightLineOld)), XmlInclude(typeof(BendOld))]
    public abstract class PipeComponentOld : CanCopy
    {
        #region private variables and constructor

        private int _id;
        private int _textId;
        private string _name;
        private NamesDataSet _namesDataSet;
        private string _uniqueId;
        private int _iconIndex;
        private ItemWithoutUnit _zeta;
        private int _quantity;
        private ItemWithoutUnit _roughness;

        #endregion

        #region public properties

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        // Unique id is must not be empty guid string - pipe components of different types may have the same id
        public string UniqueId
        {
            get { return _uniqueId; }
            set { _uniqueId = value; }
        }

        public int TextId
        {
            get { return _textId; }
            set { _textId = value; }
        }

        public int IconIndex
        {
            get { return _iconIndex; }
            set { _iconIndex = value; }
        }

        // returns the component's name in the current culture or the name in the default culture (shoud not be localized!!!)
        public string Name
        {
            get
            {
                foreach (NamesDataSet.TEXTCONTENTRow row in this.Names.TEXTCONTENT.Rows)
                {
                    // An empty stored name, or one equal to any stored translation, is treated as
                    // the standard name and replaced by the current culture's text; any other
                    // value is a user-given name and is returned unchanged, as is the stored name
                    // when the dataset has no rows.
                    if ((_name == null) || (_name.Length == 0) || (row.TEXT == _name))
                    {
                        return Names.TEXTCONTENT.GetLocalizedText(System.Globalization.CultureInfo.CurrentCulture.LCID, _textId);
                    }
                }
                return _name;
            }

            set { _name = value; }
        }

        // gets the dictionary of texts for all cultures
        public NamesDataSet Names
        {
            get
            {
                if (_namesDataSet == null)
                {
                    // Cached after the first load, so a later TextId change does not reload the
                    // texts unless Names is set again.
                    _namesDataSet = DAL.Names.Name.GetNames(_textId);
                }
                return _namesDataSet;
            }

            set { _namesDataSet = value; }
        }

        #endregion

        #region abstract methods

        public abstract double CalculateZetaFree(double currentValue);

        #endregion

        #region virtual and overriden methods

        // returns component's name
        [SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
        public override string ToString()
        {
            return this.Name;
        }

        /// <summary>
        /// Every read re-runs CalculateZetaFree with the stored free value, so the result follows
        /// current inputs; with PreventChanging set, the stored value is returned untouched.
        /// </summary>
        public virtual ItemWithoutUnit Zeta { get { if (_zeta == null) { _zeta = new ItemWithoutUnit(); } if (_zeta.PreventChanging) { return _zeta; } _zeta[ItemWithoutUnitUnit.free] = CalculateZetaFree(_zeta[ItemWithoutUnitUnit.free]); return _zeta; } set { _zeta = value; } }

        public int Quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }

        // returns component's resistance multiplied by its quantity
        public double Total
        {
            get { return Zeta*Quantity; }
        }

        public ItemWithoutUnit Roughness { get { return _roughness; } set { _roughness = value; } }

        // calculate friction coefficient Lambda
        public static double GetLambda(Diameter d, double k)
        {
            // Computes 1 / (2·ln(3.71·d/k) / 2.30285092994)² with d in millimetres; for example, d
            // = 100 mm and k = 0.07 give a ratio of 5300, a bracket of about 7.448 and lambda ≈
            // 0.0180, while a non-positive d or k gives NaN.
            double lambda = 2 * Math.Log(3.71 * d["mm"] / k) / 2.30285092994;
            lambda = 1 / lambda / lambda;
            return lambda;
        }

        #endregion

        protected PipeComponentOld()
        {
        }
    }   
}
