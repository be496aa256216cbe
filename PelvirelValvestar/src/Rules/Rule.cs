/*
 * Base for validation rules: each holds a Range and the message left by its last Validate call.
 */
using System;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Rules
{
    public abstract class Rule
    {
        private Range _range;

        public virtual Range Range { get { return _range; } internal set { _range = value; } }
       
        /// <summary>
        /// Each shown subclass sets this on every Validate result; it stays null until Validate is
        /// first called.
        /// </summary>
        protected string errMessage;

        protected Rule(Range range)
        {
            _range = range;
        }

        public virtual string ErrorMessage 
        {
            get
            {
                return errMessage;
            }
        }

        public abstract bool Validate(PhysicalEntity validatedValue);
    }
}
