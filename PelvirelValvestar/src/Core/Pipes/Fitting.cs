using System;
using Pelvirel.Valvestar.Core.Dictionary;
using Pelvirel.Valvestar.Core.Units;
using System.Xml;

namespace Pelvirel.Valvestar.Core.Pipes
{
    /// <summary>
    /// Represents a fitting which is a part of a pipeline
    /// </summary>
    [Serializable]
    public sealed class Fitting : PipeComponent
    {

        /// <summary>
        /// A fitting has no diameter, so null and NaN are passed to the base and only zeta and
        /// quantity matter.
        /// </summary>
        internal Fitting(double zeta, int quantity, int id, string uniqueId, int textId, int iconIndex, TranslationDict transDict) :
            base(PipeComponentType.Fitting, null, double.NaN, zeta, quantity, id, uniqueId, textId, iconIndex, transDict)
        { }

        /// <summary>
        /// Creates a copy of a fitting
        /// </summary>
        /// <param name="fitting">The fitting to copy</param>
        /// <param name="uniqueId">The id to assign to the newly created object</param>
        internal Fitting(Fitting fitting, string uniqueId, int textId, TranslationDict transDict) :
            base(PipeComponentType.Fitting, null, double.NaN, fitting.Zeta["free"], fitting.Quantity, fitting.Id, uniqueId, textId, fitting.IconIndex, transDict)
        {
            // The base constructor builds a new Zeta, so the lock flag is copied separately;
            // without it a copy could become editable.
            Zeta.PreventChanging = fitting.Zeta.PreventChanging;
		}

        #region overriden methods

        /// <summary>
        /// Does nothing. The variable is defined explicitely when creating component.
        /// </summary>
        public override void Recalculate()
        {
            return; // nothing to do
        }

        /// <summary>
        /// Keeps the same UniqueId; use Clone(uid) when the copy must be told apart from the
        /// source.
        /// </summary>
        public override object Clone()
        {
            return new Fitting(this, UniqueId, TextId, TransDict);
        }

        public override object Clone(string uid)
        {
            return new Fitting(this, uid, TextId, TransDict);
        }

        public override object Clone(TranslationDict transDict)
        {
            return new Fitting(this, UniqueId, TextId, transDict);
        }

        public override bool Equals(PipeComponent other)
        {
            Fitting ft = other as Fitting;
            if (ft == null)
            {
                return false;
            }
            if (ft.Id != Id)
            {
                return false;
            }
            // UniqueId is compared ignoring case, so GUID strings differing only in letter case
            // match.
            if (!String.Equals(ft.UniqueId, this.UniqueId, StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }
            // Zeta values within 0.00001 are treated as equal to allow for floating-point
            // differences.
            if (Math.Abs(ft.Zeta["free"] - this.Zeta["free"]) > 0.00001)
            {
                return false;
            }
            if (ft.Quantity != this.Quantity)
            {
                return false;
            }
            if (ft.TextId != this.TextId)
            {
                return false;
            }
            if (ft.IconIndex != this.IconIndex)
            {
                return false;
            }
            return ft.IsTranslationDictEqual(this.TransDict);
        }

        // write any additional attribures before writing the element
        protected override void WriteSpecificAttributes(XmlWriter writer)
        {
        }

        // if there are any child elements (must start with '<... />') write them here 
        protected override void WriteSpecificElements(XmlWriter writer)
        {
        }


        // start the deserialization
        protected override void StartDeserialization()
        {
        }

        // read any attribute specific for the given type of component
        protected override void ReadSpecificAttribute(XmlReader reader)
        {
        }

        // read any element specific for the given type of component
        protected override void ReadSpecificElement(XmlReader reader)
        {
        }

        // end the deserialization
        protected override void EndDeserialization()
        {
        }

        #endregion
    }
}
