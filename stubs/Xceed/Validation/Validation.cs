// Stand-in for Xceed.Validation (Xceed's validation provider for Windows Forms), not the
// original library. Covers ValidationProvider (criteria attached to grid cells, data row
// template cells and controls; errors shown as a cell error mark or an ErrorProvider icon) and
// the criteria the project uses: RegularExpression, DataType, ConstantValue, Range, InputValue.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xceed.Grid;

namespace Xceed.Validation
{
    public enum CompareValueOperator { GreaterThan, GreaterThanOrEqual, }
    public enum ValidationDataType { Double, Integer, String, Text, Undefined, }
    [Flags] public enum ValidationLevel { None = 0, Automatic = 1, Error = 2, Errors = 4, High = 8, Inform = 16, Manual = 32, OnCellValidation = 64, OnValidating = 128, Warnings = 256, }

    /// <summary>The stand-in checks no licence; the key is only kept.</summary>
    public static class Licenser
    {
        public static string LicenseKey { get; set; }
    }

    public class CustomValidationMessages
    {
        public CustomValidationMessages() { }
        public string RegularExpression { get; set; }
        public object Clone() { return MemberwiseClone(); }
    }

    /// <summary>
    /// A rule on the text of a cell or control. Evaluate trims (Trim), fails an empty value only
    /// when RequiredField is set, and otherwise leaves the test to EvaluateValue.
    /// </summary>
    public abstract class ValidationCriterion
    {
        protected ValidationCriterion()
        {
            CriterionName = "";
            DataType = ValidationDataType.String;
            Trim = true;
            CustomValidationMessages = new CustomValidationMessages();
        }

        protected ValidationCriterion(string name, ValidationLevel level, ValidationDataType dataType, bool requiredField,
            bool caseSensitive, bool trim, CustomValidationMessages messages)
        {
            CriterionName = name;
            ValidationLevel = level;
            DataType = dataType;
            RequiredField = requiredField;
            CaseSensitive = caseSensitive;
            Trim = trim;
            CustomValidationMessages = messages ?? new CustomValidationMessages();
        }

        public bool CaseSensitive { get; set; }
        public string CriterionName { get; set; }
        public ValidationDataType DataType { get; set; }
        public bool RequiredField { get; set; }
        public bool Trim { get; set; }
        public ValidationLevel ValidationLevel { get; set; }
        public CustomValidationMessages CustomValidationMessages { get; set; }

        public virtual object Clone()
        {
            ValidationCriterion copy = (ValidationCriterion)MemberwiseClone();
            copy.CustomValidationMessages = (CustomValidationMessages)CustomValidationMessages.Clone();
            return copy;
        }

        public virtual bool Evaluate(ValidationProvider validationProvider, object componentToValidate, string valueToValidate, out string validationErrorMessage)
        {
            validationErrorMessage = "";
            string value = valueToValidate ?? "";
            if (Trim)
                value = value.Trim();
            if (value.Length == 0)
            {
                if (!RequiredField)
                    return true;
                validationErrorMessage = "A value is required.";
                return false;
            }
            return EvaluateValue(validationProvider, value, out validationErrorMessage);
        }

        internal virtual bool EvaluateValue(ValidationProvider provider, string value, out string message)
        {
            message = "";
            return true;
        }

        /// <summary>The text as a number of the criterion's data type; false when it is not one.</summary>
        internal bool TryParseNumber(string value, out double number)
        {
            if (DataType == ValidationDataType.Integer)
            {
                int integer;
                bool ok = int.TryParse(value, NumberStyles.Integer, CultureInfo.CurrentCulture, out integer);
                number = integer;
                return ok;
            }
            return double.TryParse(value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out number);
        }

        internal string TypeName
        {
            get { return DataType == ValidationDataType.Integer ? "whole number" : "number"; }
        }

        internal static bool Compare(double value, CompareValueOperator op, double other)
        {
            return op == CompareValueOperator.GreaterThan ? value > other : value >= other;
        }

        internal static string OperatorText(CompareValueOperator op)
        {
            return op == CompareValueOperator.GreaterThan ? "greater than" : "greater than or equal to";
        }
    }

    public class RegularExpressionCriterion : ValidationCriterion
    {
        public RegularExpressionCriterion() { RegularExpression = ""; }

        public string RegularExpression { get; set; }

        /// <summary>The whole value must match the expression.</summary>
        internal override bool EvaluateValue(ValidationProvider provider, string value, out string message)
        {
            message = "";
            RegexOptions options = CaseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase;
            Match match = Regex.Match(value, "^(?:" + (RegularExpression ?? "") + ")$", options);
            if (match.Success)
                return true;
            message = CustomValidationMessages != null && !string.IsNullOrEmpty(CustomValidationMessages.RegularExpression)
                ? CustomValidationMessages.RegularExpression
                : provider != null && !string.IsNullOrEmpty(provider.DefaultValidationMessages.RegularExpression)
                    ? provider.DefaultValidationMessages.RegularExpression
                    : "The value does not have the expected format.";
            return false;
        }
    }

    public class DataTypeCriterion : ValidationCriterion
    {
        public DataTypeCriterion(string criterionName, ValidationLevel level, ValidationDataType dataType, bool requiredField,
            bool caseSensitive, bool trim, CustomValidationMessages messages)
            : base(criterionName, level, dataType, requiredField, caseSensitive, trim, messages) { }

        internal override bool EvaluateValue(ValidationProvider provider, string value, out string message)
        {
            message = "";
            if (DataType != ValidationDataType.Double && DataType != ValidationDataType.Integer)
                return true;
            double number;
            if (TryParseNumber(value, out number))
                return true;
            message = "The value must be a " + TypeName + ".";
            return false;
        }
    }

    public class ConstantValueCriterion : ValidationCriterion
    {
        public ConstantValueCriterion(string criterionName, ValidationLevel level, CompareValueOperator op, int constant,
            ValidationDataType dataType, bool requiredField, bool caseSensitive, bool trim, CustomValidationMessages messages)
            : base(criterionName, level, dataType, requiredField, caseSensitive, trim, messages)
        {
            Operator = op;
            Constant = constant;
        }

        public int Constant { get; set; }
        public CompareValueOperator Operator { get; set; }

        internal override bool EvaluateValue(ValidationProvider provider, string value, out string message)
        {
            message = "";
            double number;
            if (!TryParseNumber(value, out number))
            {
                message = "The value must be a " + TypeName + ".";
                return false;
            }
            if (Compare(number, Operator, Constant))
                return true;
            message = string.Format(CultureInfo.CurrentCulture, "The value must be {0} {1}.", OperatorText(Operator), Constant);
            return false;
        }
    }

    public class RangeCriterion : ValidationCriterion
    {
        public RangeCriterion(string criterionName, ValidationLevel level, int min, int max, ValidationDataType dataType,
            bool requiredField, bool caseSensitive, bool trim, CustomValidationMessages messages)
            : base(criterionName, level, dataType, requiredField, caseSensitive, trim, messages)
        {
            Min = min;
            Max = max;
        }

        public int Max { get; set; }
        public int Min { get; set; }

        internal override bool EvaluateValue(ValidationProvider provider, string value, out string message)
        {
            message = "";
            double number;
            if (!TryParseNumber(value, out number))
            {
                message = "The value must be a " + TypeName + ".";
                return false;
            }
            if (number >= Min && number <= Max)
                return true;
            message = string.Format(CultureInfo.CurrentCulture, "The value must be between {0} and {1}.", Min, Max);
            return false;
        }
    }

    /// <summary>Compares the value with the current text of another control.</summary>
    public class InputValueCriterion : ValidationCriterion
    {
        public InputValueCriterion() { }

        public InputValueCriterion(string criterionName, ValidationLevel level, CompareValueOperator op, Control inputControl,
            ValidationDataType dataType, bool requiredField, bool caseSensitive, bool trim, CustomValidationMessages messages)
            : base(criterionName, level, dataType, requiredField, caseSensitive, trim, messages)
        {
            Operator = op;
            InputControl = inputControl;
        }

        public Control InputControl { get; set; }
        public CompareValueOperator Operator { get; set; }

        internal override bool EvaluateValue(ValidationProvider provider, string value, out string message)
        {
            message = "";
            if (InputControl == null)
                return true;
            string other = Trim ? InputControl.Text.Trim() : InputControl.Text;
            if (DataType == ValidationDataType.Double || DataType == ValidationDataType.Integer)
            {
                double a, b;
                if (!TryParseNumber(value, out a))
                {
                    message = "The value must be a " + TypeName + ".";
                    return false;
                }
                if (!TryParseNumber(other, out b) || Compare(a, Operator, b))
                    return true;
            }
            else
            {
                int c = string.Compare(value, other, !CaseSensitive, CultureInfo.CurrentCulture);
                if (Operator == CompareValueOperator.GreaterThan ? c > 0 : c >= 0)
                    return true;
            }
            message = string.Format(CultureInfo.CurrentCulture, "The value must be {0} {1}.", OperatorText(Operator), other);
            return false;
        }
    }

    /// <summary>
    /// Holds one criterion per cell or control. Cells are checked when their edit is committed,
    /// controls when they validate (unless the level is Manual only), and on demand by Validate.
    /// A criterion set on a data row template cell applies to that cell in every data row.
    /// Failing cells get an error mark with the message as tool tip; controls an ErrorProvider icon.
    /// </summary>
    public class ValidationProvider : Component, ISupportInitialize
    {
        static readonly List<WeakReference> providers = new List<WeakReference>();
        readonly Dictionary<object, ValidationCriterion> criteria = new Dictionary<object, ValidationCriterion>();
        readonly CustomValidationMessages defaultValidationMessages = new CustomValidationMessages();
        ErrorProvider errorProvider;
        Icon icon;

        static ValidationProvider()
        {
            GridControl.CellCommitted += OnCellCommitted;
        }

        public ValidationProvider()
        {
            lock (providers)
                providers.Add(new WeakReference(this));
        }

        public ValidationProvider(IContainer container) : this()
        {
            if (container != null)
                container.Add(this);
        }

        public CustomValidationMessages DefaultValidationMessages { get { return defaultValidationMessages; } }

        public Icon Icon
        {
            get { return icon; }
            set
            {
                icon = value;
                if (errorProvider != null && value != null)
                    errorProvider.Icon = value;
            }
        }

        public void BeginInit() { }
        public void EndInit() { }

        public void SetValidationExpression(object component, ValidationCriterion criterion)
        {
            if (component == null)
                return;
            if (criterion == null)
            {
                criteria.Remove(component);
                return;
            }
            criteria[component] = criterion;
            Control control = component as Control;
            if (control != null)
            {
                control.Validating -= Control_Validating;
                control.Validating += Control_Validating;
            }
        }

        ValidationCriterion CriterionFor(Cell cell)
        {
            ValidationCriterion criterion;
            if (criteria.TryGetValue(cell, out criterion))
                return criterion;
            if (cell.template != null && criteria.TryGetValue(cell.template, out criterion))
                return criterion;
            return null;
        }

        static bool IsAutomatic(ValidationCriterion criterion)
        {
            return criterion.ValidationLevel != ValidationLevel.Manual;
        }

        /// <summary>The text a cell is checked on: what its editor holds while editing, else the value as shown.</summary>
        static string TextOf(Cell cell)
        {
            Control editor = cell.CellEditorControl;
            if (editor != null)
                return editor.Text;
            object value = cell.Value;
            if (value == null || value is DBNull)
                return "";
            return cell.GetEditText();
        }

        string Check(ValidationCriterion criterion, object component, string text)
        {
            string message;
            bool valid = criterion.Evaluate(this, component, text, out message);
            if (valid)
                return "";
            return string.IsNullOrEmpty(message) ? "The value is not valid." : message;
        }

        static void OnCellCommitted(Cell cell)
        {
            List<ValidationProvider> live = new List<ValidationProvider>();
            lock (providers)
            {
                providers.RemoveAll(delegate (WeakReference w) { return !w.IsAlive; });
                foreach (WeakReference w in providers)
                {
                    ValidationProvider provider = w.Target as ValidationProvider;
                    if (provider != null)
                        live.Add(provider);
                }
            }
            foreach (ValidationProvider provider in live)
            {
                ValidationCriterion criterion = provider.CriterionFor(cell);
                if (criterion != null && IsAutomatic(criterion))
                    cell.SetValidationError(provider.Check(criterion, cell, TextOf(cell)));
            }
        }

        void Control_Validating(object sender, CancelEventArgs e)
        {
            ValidationCriterion criterion;
            if (criteria.TryGetValue(sender, out criterion) && IsAutomatic(criterion))
                ShowControlError((Control)sender, Check(criterion, sender, ((Control)sender).Text));
        }

        void ShowControlError(Control control, string message)
        {
            if (errorProvider == null)
            {
                errorProvider = new ErrorProvider();
                errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
                if (icon != null)
                    errorProvider.Icon = icon;
            }
            errorProvider.SetError(control, message);
        }

        /// <summary>Checks one cell now; marks or clears its error when showErrors is set.</summary>
        public bool Validate(ValueCell cell, bool showErrors, bool focusOnError)
        {
            return ValidateCell(cell, showErrors, focusOnError);
        }

        bool ValidateCell(Cell cell, bool showErrors, bool focusOnError)
        {
            ValidationCriterion criterion = CriterionFor(cell);
            if (criterion == null)
                return true;
            string message = Check(criterion, cell, TextOf(cell));
            if (showErrors)
                cell.SetValidationError(message);
            if (message.Length > 0 && focusOnError && cell.GridControl != null && !cell.IsBeingEdited)
                cell.GridControl.CurrentCell = cell;
            return message.Length == 0;
        }

        /// <summary>Checks every cell of the grid that has a criterion (directly or through the template).</summary>
        public bool Validate(GridControl grid, bool showErrors, bool focusOnError)
        {
            bool valid = true;
            foreach (Row row in AllRows(grid))
            {
                CellRow cellRow = row as CellRow;
                if (cellRow == null)
                    continue;
                foreach (Cell cell in cellRow.Cells)
                    if (!ValidateCell(cell, showErrors, focusOnError && valid))
                        valid = false;
            }
            foreach (KeyValuePair<object, ValidationCriterion> pair in criteria)
            {
                Control control = pair.Key as Control;
                if (control != null && IsInside(control, grid))
                {
                    string message = Check(pair.Value, control, control.Text);
                    if (showErrors)
                        ShowControlError(control, message);
                    valid &= message.Length == 0;
                }
            }
            return valid;
        }

        static bool IsInside(Control control, Control container)
        {
            for (Control c = control; c != null; c = c.Parent)
                if (c == container)
                    return true;
            return false;
        }

        static IEnumerable<Row> AllRows(GridControl grid)
        {
            foreach (Row row in grid.FixedHeaderRows) yield return row;
            foreach (Row row in grid.HeaderRows) yield return row;
            foreach (DataRow row in grid.DataRows) yield return row;
            foreach (Row row in grid.FooterRows) yield return row;
            foreach (Row row in grid.FixedFooterRows) yield return row;
        }

        /// <summary>The cell's error: the one it is marked with, else its criterion's message for its text; "" when valid.</summary>
        public string GetValidationError(DataCell cell)
        {
            if (cell.validationError.Length > 0)
                return cell.validationError;
            ValidationCriterion criterion = CriterionFor(cell);
            return criterion == null ? "" : Check(criterion, cell, TextOf(cell));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (object component in criteria.Keys)
                {
                    Control control = component as Control;
                    if (control != null)
                        control.Validating -= Control_Validating;
                }
                criteria.Clear();
                if (errorProvider != null)
                    errorProvider.Dispose();
                lock (providers)
                    providers.RemoveAll(delegate (WeakReference w) { return w.Target == this || !w.IsAlive; });
            }
            base.Dispose(disposing);
        }
    }
}
