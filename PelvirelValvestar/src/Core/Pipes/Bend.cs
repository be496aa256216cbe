/*
 * Describes a pipe bend and derives its resistance coefficient zeta from inner diameter, bend
 * radius, angle and roughness. A change to any of these four inputs triggers Recalculate through
 * DataChanged, unless zeta has been locked with PreventChanging, in which case the entered zeta is
 * kept. The class also supplies the copy, equality and XML hooks required by PipeComponent. The
 * XML hooks suspend recalculation while reading and restore it afterwards.
 */
using System;
using System.Xml;
using Pelvirel.Valvestar.Calculations;
using Pelvirel.Valvestar.Core.Dictionary;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Core.Pipes
{
    [Serializable]
    public sealed class Bend : PipeComponent
    {
        #region Data members

        /// <summary>
        /// The four input quantities are created once and only their values change later, so their
        /// event subscriptions stay valid.
        /// </summary>
        private readonly Diameter _innerDiam;
        private readonly Diameter _radius;
        private readonly Angle _angle;
        private readonly ItemWithoutUnit _roughness;

        #endregion // Data members

        #region Constructors

        /// <summary>
        /// The millimetre and degree values supplied here become the initially selected units of
        /// each quantity.
        /// </summary>
        internal Bend(string dn, double nomDiam, double inner_diam_mm, double radius_mm, double angle_degree, double roughness, double zeta, int quantity, int id, string uniqueId, int textId, int iconIndex, TranslationDict transDict)
            : base(PipeComponentType.Bend, dn, nomDiam, zeta, quantity, id, uniqueId, textId, iconIndex, transDict)
        {
            _innerDiam = new Diameter(inner_diam_mm, "mm");
            _radius = new Diameter(radius_mm, "mm");
            _angle = new Angle(angle_degree, "degree");
            _roughness = new ItemWithoutUnit(roughness);

            SubscribeEvents(true);
        }

        /// <summary>
        /// The copy constructor builds independent quantity objects with the same value and unit as
        /// the source. It also copies the zeta lock, so a manually fixed zeta stays fixed in the
        /// copy.
        /// </summary>
        internal Bend(Bend bend, string uniqueId, int textId, TranslationDict transDict)
            : base(PipeComponentType.Bend, bend.DN, bend.NominalDiam, bend.Zeta["free"], bend.Quantity, bend.Id, uniqueId, textId, bend.IconIndex, transDict)

        {
            _innerDiam = new Diameter(bend._innerDiam[bend._innerDiam.SelectedUnit], bend._innerDiam.SelectedUnit);
            _radius = new Diameter(bend._radius[bend._radius.SelectedUnit], bend._radius.SelectedUnit);
            _angle = new Angle(bend._angle[bend._angle.SelectedUnit], bend._angle.SelectedUnit);
            _roughness = new ItemWithoutUnit(bend._roughness["free"]);

            Zeta.PreventChanging = bend.Zeta.PreventChanging;

            SubscribeEvents(true);
        }

        #endregion // Constructors

        #region Public properties

        public Diameter InnerDiameter { get { return _innerDiam; } }

        public Diameter Radius { get { return _radius; } }

        public Angle Angle { get { return _angle; } }

        public ItemWithoutUnit Roughness { get { return _roughness; } }

        #endregion // Public properties

        #region Public methods

        /// <summary>
        /// Zeta stays NaN unless all inputs are present and the inner diameter is positive. The 90°
        /// coefficient depends on the ratio r/d. A ratio below 1 leaves it NaN. For example, d =
        /// 100 mm and r = 300 mm give r/d = 3, so zeta90 = λ·12.8·√(1/3). With λ = 0.02 that is
        /// 0.1478.
        /// </summary>
        public override void Recalculate()
        {
            double zeta = double.NaN;

            if (!_innerDiam.IsNaN && _innerDiam["mm"] > 0 &&
                    !_radius.IsNaN && !_angle.IsNaN && !_roughness.IsNaN)
            {
                double zeta90 = double.NaN;
                double lambda = PipeCalc.GetLambda(_innerDiam["mm"], _roughness["free"]);
                double r_d = _radius["mm"] / _innerDiam["mm"];
                double d_r = _innerDiam["mm"] / _radius["mm"];

                if (r_d >= 8.0)
                    zeta90 = lambda * Math.Sqrt(r_d) * 1.6;
                else if (r_d >= 2.0)
                    zeta90 = lambda * 12.8 * Math.Sqrt(d_r);
                else if (r_d >= 1.0)
                    zeta90 = lambda * 12.8 * Math.Sqrt(d_r) * Math.Pow(2 * d_r, 0.25);

                // Any computed 90° coefficient is raised to at least 0.1.
                if (!double.IsNaN(zeta90) && zeta90 < 0.1)
                    zeta90 = 0.1;

                if (!double.IsNaN(zeta90))
                {
                    // An angle within 0.1° of 90° uses zeta90 unchanged. Other angles scale by
                    // √(angle/90). For example, 45° gives 0.1478·0.7071 = 0.1045, which rounds to
                    // 0.105 at three decimals.
                    if (Math.Abs(_angle["degree"] - 90.0) > 0.1)
                        zeta = zeta90 * Math.Sqrt(_angle["degree"] / 90.0);
                    else
                        zeta = zeta90;

                    zeta = Math.Round(zeta, 3, MidpointRounding.AwayFromZero);
                }
            }

            // This is written even when it is NaN, so invalid inputs clear any earlier zeta.
            Zeta["free"] = zeta;
        }

        #endregion // Public methods

        #region Private methods

        /// <summary>
        /// Subscription is switched off during XML reading so that each element read does not
        /// trigger a recalculation.
        /// </summary>
        private void SubscribeEvents(bool subscribe)
        {
            if (subscribe)
            {
                _innerDiam.Changed += DataChanged;
                _radius.Changed += DataChanged;
                _angle.Changed += DataChanged;
                _roughness.Changed += DataChanged;
            }
            else
            {
                _innerDiam.Changed -= DataChanged;
                _radius.Changed -= DataChanged;
                _angle.Changed -= DataChanged;
                _roughness.Changed -= DataChanged;
            }
        }


        /// <summary>
        /// A locked zeta is left as entered. Otherwise zeta is recomputed and Update is called on
        /// it so listeners see the new value.
        /// </summary>
        private void DataChanged(object sender, EventArgs e)
        {
            if (Zeta.PreventChanging)
                return;
            
            Recalculate();
            Zeta.Update();
        }


        #endregion // Private methods


        #region IPipeComponent implementation

        /// <summary>
        /// The three overloads differ only in which of unique id or translation dictionary they
        /// replace.
        /// </summary>
        public override object Clone()
        {
            return new Bend(this, UniqueId, TextId, TransDict);
        }

        public override object Clone(string uid)
        {
            return new Bend(this, uid, TextId, TransDict);
        }

        public override object Clone(TranslationDict transDict)
        {
            return new Bend(this, UniqueId, TextId, transDict);
        }

        /// <summary>
        /// Inputs are compared within small tolerances in fixed units, so unit selection does not
        /// matter. Zeta values are compared only when both are locked, since an unlocked zeta
        /// follows from the inputs already compared. The translation dictionary must be the same
        /// instance.
        /// </summary>
        public override bool Equals(PipeComponent other)
        {
            Bend b = other as Bend;
            if (b == null)
                return false;

            if (b.Id != Id)
                return false;

            if (!string.Equals(b.UniqueId, this.UniqueId, StringComparison.InvariantCultureIgnoreCase))
                return false;

            if (!string.Equals(b.DN, this.DN, StringComparison.InvariantCultureIgnoreCase))
                return false;

            if (Math.Abs(b._innerDiam["mm"] - this._innerDiam["mm"]) > 0.00001)
                return false;

            if (Math.Abs(b._radius["mm"] - this._radius["mm"]) > 0.00001)
                return false;

            if (Math.Abs(b._angle["degree"] - this._angle["degree"]) > 0.00001)
                return false;

            if (Math.Abs(b._roughness["free"] - this._roughness["free"]) > 0.000001)
                return false;

            if (b.Zeta.PreventChanging != this.Zeta.PreventChanging)
                return false;

            if (this.Zeta.PreventChanging)
            {
                if (Math.Abs(b.Zeta["free"] - this.Zeta["free"]) > 0.00001)
                    return false;
            }

            if (b.Quantity != this.Quantity)
                return false;

            if (b.TextId != this.TextId)
                return false;

            if (b.IconIndex != this.IconIndex)
                return false;

            if (!object.ReferenceEquals(b.TransDict, this.TransDict))
                return false;

            return true;
        }

        #endregion


        #region Reading/Writing

        protected override void WriteSpecificAttributes(XmlWriter writer)
        {
        }

        /// <summary>
        /// These element names must match the cases in ReadSpecificElement.
        /// </summary>
        protected override void WriteSpecificElements(XmlWriter writer)
        {
            writer.WriteStartElement("inner-diam");
            _innerDiam.WriteXml(writer);
            writer.WriteEndElement();

            writer.WriteStartElement("radius");
            _radius.WriteXml(writer);
            writer.WriteEndElement();

            writer.WriteStartElement("angle");
            _angle.WriteXml(writer);
            writer.WriteEndElement();

            writer.WriteStartElement("rough");
            _roughness.WriteXml(writer);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Handlers are detached and inputs reset to NaN, so any element missing from the XML
        /// leaves that input NaN rather than keeping an old value.
        /// </summary>
        protected override void StartDeserialization()
        {
            SubscribeEvents(false);
            _innerDiam[_innerDiam.SelectedUnit] = double.NaN;
            _radius[_radius.SelectedUnit] = double.NaN;
            _angle[_angle.SelectedUnit] = double.NaN;
            _roughness[_roughness.SelectedUnit] = double.NaN;
        }

        protected override void ReadSpecificAttribute(XmlReader reader)
        {
        }

        /// <summary>
        /// Element names that are not listed are ignored.
        /// </summary>
        protected override void ReadSpecificElement(XmlReader reader)
        {
            switch (reader.Name)
            {
                case "inner-diam": _innerDiam.ReadXml(reader); break;
                case "radius": _radius.ReadXml(reader); break;
                case "angle": _angle.ReadXml(reader); break;
                case "rough": _roughness.ReadXml(reader); break;
                default: break;
            }
        }

        /// <summary>
        /// Subscriptions come back without a recalculation, so zeta keeps the value read from its
        /// own element.
        /// </summary>
        protected override void EndDeserialization()
        {
            SubscribeEvents(true);
        }

        #endregion // Reading/Writing 
    }
}
