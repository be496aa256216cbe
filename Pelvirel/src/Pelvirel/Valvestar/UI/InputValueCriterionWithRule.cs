/*
 * Validates text typed into a control against a domain Rule, as one Xceed validation criterion.
 * The text is parsed as a number, set in the given unit on a copy of one of the rule's range
 * limits, and that copy is checked by the rule. An empty value or a failed check gives an error
 * message, with "Required field" used when the rule supplies none.
 */
using System;
using Xceed.Validation;
using System.Windows.Forms;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Rules;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.UI
{
    public class InputValueCriterionWithRule : InputValueCriterion
    {
        /// <summary>
        /// Rule whose Range must be a GenericRange of PhysicalEntity, because Evaluate casts it to
        /// that type.
        /// </summary>
        private readonly Rule _rule;
        private readonly string _unit;

        /// <summary>
        /// Configures the base criterion directly: comparison is case-insensitive and the input is
        /// treated as a string.
        /// </summary>
        public InputValueCriterionWithRule(Rule rule, Control inputControl, Boolean requiredField, ValidationLevel validationLevel, string unit)
        {
            this._rule = rule;
            _unit = unit;
            base.CaseSensitive = false;
            base.DataType = ValidationDataType.String;
            base.InputControl = inputControl;
            base.RequiredField = requiredField;
            // Trim white space for this control.
            base.Trim = true;
            base.ValidationLevel = validationLevel;
        }

        /// <summary>
        /// Passes every setting through to the base constructor, which lets Clone rebuild an equal
        /// criterion in one call.
        /// </summary>
        public InputValueCriterionWithRule( Rule rule, string unit, string criterionName, ValidationLevel level, CompareValueOperator compareOperator, Control inputControl, ValidationDataType dataType, Boolean requiredField, Boolean caseSensitive, Boolean trim, CustomValidationMessages customMessages ) : base( criterionName, level, compareOperator, inputControl, dataType, requiredField, caseSensitive, trim, customMessages)
        {
            this._rule = rule;
			_unit = unit;
		}

        override public object Clone( )
        {
			// Clone our messages, and recreate this object base on our values.
			return new InputValueCriterionWithRule( this._rule, this._unit, CriterionName, ValidationLevel, Operator, InputControl, DataType, RequiredField, CaseSensitive, Trim, CustomValidationMessages.Clone( ) as CustomValidationMessages );
        }

        /// <summary>
        /// With no rule the result stays true, and a non-empty value is accepted as is.
        /// </summary>
        override public bool Evaluate(ValidationProvider validationProvider, object componentToValidate, string valueToValidate, out string validationErrorMessage)
        {
            validationErrorMessage = string.Empty;
            Boolean result = true;

            if (_rule != null)
            {
                // Empty input fails at once, and the check near the end then supplies the
                // "Required field" message.
                if (String.IsNullOrEmpty(valueToValidate))
                {
                    result = false;
                }
                else
                {
                    //make a copy of valueToValidate/componentToValidate.  Validate this copy.
                    GenericRange<PhysicalEntity> range = (GenericRange<PhysicalEntity>)_rule.Range;
                    // The low limit serves as a template entity, falling back to the high limit;
                    // if both are null, no check runs and the result stays true.
                    PhysicalEntity newComponent = range.LowLimit == null ? range.HighLimit : range.LowLimit;
                    if (newComponent != null)
                    {
                        // The limit is copied so that setting the parsed value never changes the
                        // rule's own range.
                        PhysicalEntity tempToValidate = (PhysicalEntity)((CanCopy)newComponent).Copy();
                        // Parses with the current profile's number format, so the decimal
                        // separator follows the user's settings.
                        Double value = Utils.GetValue(valueToValidate, Profile.CurrentProfile.Options.NumberFormat);
                        tempToValidate.SetValueWithoutEvent(value, _unit);
                        result = _rule.Validate(tempToValidate);
                        validationErrorMessage = _rule.ErrorMessage;
                    }
                }
            }

            // Covers both the empty-input case and a rule that fails without a message.
            if (result == false && validationErrorMessage == "")
            {
                validationErrorMessage = "Required field";
            }

            return result;
        }
		
    }
}
