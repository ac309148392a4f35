// Stand-in for DevExpress.XtraEditors.DXErrorProvider: DXErrorProvider (errors shown beside
// controls through WinForms ErrorProviders, one per error type, read from the bound object when it
// implements IDXDataErrorInfo or IDataErrorInfo), ErrorInfo, ErrorType, and DXValidationProvider
// with its rules (ConditionValidationRule, CompareAgainstControlValidationRule, custom
// ValidationRule descendants), which check editors' values on Validate() or as focus leaves them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None, Default, Information, Warning, Critical, User1, User2, User3, User4, User5, User6, User7, User8, User9 }

    public class ErrorInfo
    {
        public ErrorInfo()
        {
            ErrorText = string.Empty;
            ErrorType = ErrorType.None;
        }

        public ErrorInfo(string errorText, ErrorType errorType)
        {
            ErrorText = errorText ?? string.Empty;
            ErrorType = errorType;
        }

        public string ErrorText { get; set; }
        public ErrorType ErrorType { get; set; }
    }

    /// <summary>An object that reports its own errors, per property and as a whole.</summary>
    public interface IDXDataErrorInfo
    {
        void GetPropertyError(string propertyName, ErrorInfo info);
        void GetError(ErrorInfo info);
    }

    [ProvideProperty("Error", typeof(Control))]
    public class DXErrorProvider : Component, ISupportInitialize, IExtenderProvider
    {
        private readonly Dictionary<Control, ErrorInfo> errors = new Dictionary<Control, ErrorInfo>();
        private readonly Dictionary<ErrorType, System.Windows.Forms.ErrorProvider> providers = new Dictionary<ErrorType, System.Windows.Forms.ErrorProvider>();
        private readonly Dictionary<Control, ErrorIconAlignment> alignments = new Dictionary<Control, ErrorIconAlignment>();
        private readonly List<Binding> hookedBindings = new List<Binding>();
        private readonly List<BindingManagerBase> hookedManagers = new List<BindingManagerBase>();
        private readonly List<INotifyPropertyChanged> hookedObjects = new List<INotifyPropertyChanged>();
        private ContainerControl containerControl;
        private object dataSource;
        private string dataMember = string.Empty;
        private bool initializing;

        public DXErrorProvider() { }

        public DXErrorProvider(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        public DXErrorProvider(ContainerControl parentControl) : this()
        {
            ContainerControl = parentControl;
        }

        /// <summary>The icon that marks an error of a type.</summary>
        public static Image GetErrorIconInternal(ErrorType errorType)
        {
            return GetErrorIcon(errorType).ToBitmap();
        }

        /// <summary>
        /// User1 to User9 all get the system error icon in this stub, while DevExpress takes the
        /// icons of those user error types from its GetErrorIcon event.
        /// </summary>
        internal static Icon GetErrorIcon(ErrorType errorType)
        {
            switch (errorType)
            {
                case ErrorType.Information: return SystemIcons.Information;
                case ErrorType.Warning: return SystemIcons.Warning;
                default: return SystemIcons.Error;
            }
        }

        public ContainerControl ContainerControl
        {
            get { return containerControl; }
            set { containerControl = value; UpdateBinding(); }
        }

        [AttributeProvider(typeof(IListSource))]
        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; UpdateBinding(); }
        }

        public string DataMember
        {
            get { return dataMember; }
            set { dataMember = value ?? string.Empty; UpdateBinding(); }
        }

        public bool CanExtend(object extendee)
        {
            return extendee is Control && !(extendee is Form);
        }

        // ---- errors ----

        public string GetError(Control control)
        {
            ErrorInfo info;
            return control != null && errors.TryGetValue(control, out info) ? info.ErrorText : string.Empty;
        }

        public void SetError(Control control, string errorText)
        {
            SetError(control, errorText, ErrorType.Default);
        }

        /// <summary>Shows an error beside a control; an empty text or ErrorType.None clears it.</summary>
        public void SetError(Control control, string errorText, ErrorType errorType)
        {
            if (control == null) return;
            if (string.IsNullOrEmpty(errorText) || errorType == ErrorType.None)
            {
                if (errors.ContainsKey(control)) RemoveErrorInfo(control);
            }
            else SetErrorInfo(control, errorText, errorType);
        }

        /// <summary>Where the error icon shows beside the control.</summary>
        public void SetIconAlignment(Control control, ErrorIconAlignment value)
        {
            alignments[control] = value;
            foreach (var provider in providers.Values) provider.SetIconAlignment(control, value);
        }

        protected virtual void SetErrorInfo(Control control, string errorText, ErrorType errorType)
        {
            errors[control] = new ErrorInfo(errorText, errorType);
            foreach (var pair in providers)
                if (pair.Key != errorType) pair.Value.SetError(control, string.Empty);
            var provider = ProviderFor(errorType);
            ErrorIconAlignment alignment;
            if (alignments.TryGetValue(control, out alignment)) provider.SetIconAlignment(control, alignment);
            provider.SetError(control, errorText);
        }

        protected virtual void RemoveErrorInfo(Control control)
        {
            errors.Remove(control);
            foreach (var provider in providers.Values) provider.SetError(control, string.Empty);
        }

        private System.Windows.Forms.ErrorProvider ProviderFor(ErrorType errorType)
        {
            var key = errorType == ErrorType.Default ? ErrorType.Critical : errorType;
            System.Windows.Forms.ErrorProvider provider;
            if (!providers.TryGetValue(key, out provider))
            {
                provider = new System.Windows.Forms.ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink, Icon = GetErrorIcon(key) };
                providers[key] = provider;
            }
            return provider;
        }

        public bool HasErrors
        {
            get { return errors.Count > 0; }
        }

        public IList<Control> GetControlsWithError()
        {
            return errors.Keys.ToList();
        }

        public IList<Control> GetControlsWithError(ErrorType errorType)
        {
            return errors.Where(pair => pair.Value.ErrorType == errorType).Select(pair => pair.Key).ToList();
        }

        public void ClearErrors()
        {
            foreach (var control in errors.Keys.ToList()) RemoveErrorInfo(control);
        }

        // ---- errors read from the bound object ----

        /// <summary>Reads the errors of the bound object again and shows them beside the controls bound to it.</summary>
        public virtual void UpdateBinding()
        {
            if (initializing) return;
            Unhook();
            if (containerControl == null || dataSource == null) return;
            foreach (var control in AllControls(containerControl))
            {
                foreach (Binding binding in control.DataBindings)
                {
                    if (!BindsTo(binding)) continue;
                    binding.BindingComplete += Binding_BindingComplete;
                    hookedBindings.Add(binding);
                    var manager = binding.BindingManagerBase;
                    if (manager != null && !hookedManagers.Contains(manager))
                    {
                        manager.CurrentItemChanged += Manager_CurrentItemChanged;
                        hookedManagers.Add(manager);
                    }
                    RefreshError(binding);
                }
            }
        }

        /// <summary>Shows the current errors again.</summary>
        public void RefreshControls()
        {
            foreach (var binding in hookedBindings.ToList()) RefreshError(binding);
        }

        private bool BindsTo(Binding binding)
        {
            if (ReferenceEquals(binding.DataSource, dataSource)) return true;
            var source = binding.DataSource as BindingSource;
            return source != null && (ReferenceEquals(source.DataSource, dataSource) || ReferenceEquals(source, dataSource));
        }

        private void RefreshError(Binding binding)
        {
            var control = binding.Control;
            if (control == null) return;
            object current = null;
            try
            {
                var manager = binding.BindingManagerBase;
                if (manager != null && manager.Count > 0) current = manager.Current;
            }
            catch (IndexOutOfRangeException) { }
            var notifying = current as INotifyPropertyChanged;
            if (notifying != null && !hookedObjects.Contains(notifying))
            {
                notifying.PropertyChanged += Object_PropertyChanged;
                hookedObjects.Add(notifying);
            }
            var field = binding.BindingMemberInfo.BindingField;
            var info = new ErrorInfo();
            var dxInfo = current as IDXDataErrorInfo;
            if (dxInfo != null) dxInfo.GetPropertyError(field, info);
            else
            {
                var plain = current as IDataErrorInfo;
                if (plain != null)
                {
                    info.ErrorText = plain[field] ?? string.Empty;
                    info.ErrorType = info.ErrorText.Length > 0 ? ErrorType.Default : ErrorType.None;
                }
            }
            SetError(control, info.ErrorText, info.ErrorType);
        }

        private void Binding_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            RefreshControls();
        }

        private void Manager_CurrentItemChanged(object sender, EventArgs e)
        {
            RefreshControls();
        }

        private void Object_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RefreshControls();
        }

        private void Unhook()
        {
            foreach (var binding in hookedBindings) binding.BindingComplete -= Binding_BindingComplete;
            foreach (var manager in hookedManagers) manager.CurrentItemChanged -= Manager_CurrentItemChanged;
            foreach (var notifying in hookedObjects) notifying.PropertyChanged -= Object_PropertyChanged;
            hookedObjects.Clear();
            hookedBindings.Clear();
            hookedManagers.Clear();
        }

        internal static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (var nested in AllControls(child)) yield return nested;
            }
        }

        public void BeginInit() { initializing = true; }

        public void EndInit()
        {
            initializing = false;
            UpdateBinding();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Unhook();
                foreach (var provider in providers.Values) provider.Dispose();
                providers.Clear();
            }
            base.Dispose(disposing);
        }
    }

    // ---- validation ----

    public enum ValidationMode { Default, Auto, Manual }

    public enum ConditionOperator { None, Equals, NotEquals, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, BeginsWith, EndsWith, Contains, NotContains, Like, NotLike, IsBlank, IsNotBlank, AnyOf, NotAnyOf }

    public enum CompareControlOperator { None, Equals, NotEquals, Less, Greater, GreaterOrEqual, LessOrEqual }

    public static class ValidationHelper
    {
        /// <summary>The condition a compare-against-control operator stands for.</summary>
        public static ConditionOperator ParseCompareOperator(CompareControlOperator compareOperator)
        {
            return (ConditionOperator)Enum.Parse(typeof(ConditionOperator), compareOperator.ToString());
        }
    }

    /// <summary>A check of an editor's value, with the error shown when it fails.</summary>
    public abstract class ValidationRuleBase
    {
        protected ValidationRuleBase()
        {
            ErrorText = string.Empty;
            ErrorType = ErrorType.Critical;
        }

        public string ErrorText { get; set; }
        public ErrorType ErrorType { get; set; }
        public bool CaseSensitive { get; set; }

        public abstract bool Validate(Control control, object value);

        /// <summary>The value a rule checks: an editor's EditValue, else the control's text.</summary>
        public static object GetValue(Control control)
        {
            var edit = control as BaseEdit;
            return edit != null ? edit.EditValue : control == null ? null : control.Text;
        }

        internal static bool IsBlank(object value)
        {
            return value == null || value is DBNull || (value is string && ((string)value).Trim().Length == 0);
        }

        /// <summary>Compares two values as numbers, dates or text; null when they cannot be compared.</summary>
        internal static int? Compare(object a, object b, bool caseSensitive)
        {
            if (IsBlank(a) || IsBlank(b)) return null;
            decimal x, y;
            if (TryNumber(a, out x) && TryNumber(b, out y)) return x.CompareTo(y);
            DateTime dx, dy;
            if (TryDate(a, out dx) && TryDate(b, out dy)) return dx.CompareTo(dy);
            return string.Compare(Convert.ToString(a), Convert.ToString(b), caseSensitive ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase);
        }

        private static bool TryNumber(object value, out decimal number)
        {
            if (value is string) return decimal.TryParse((string)value, NumberStyles.Any, CultureInfo.CurrentCulture, out number);
            if (value is IConvertible && !(value is DateTime) && !(value is bool))
            {
                try { number = Convert.ToDecimal(value); return true; }
                catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException) { }
            }
            number = 0;
            return false;
        }

        private static bool TryDate(object value, out DateTime date)
        {
            if (value is DateTime) { date = (DateTime)value; return true; }
            return DateTime.TryParse(Convert.ToString(value), out date);
        }
    }

    /// <summary>The base of a custom rule: override Validate.</summary>
    public abstract class ValidationRule : ValidationRuleBase
    {
        protected ValidationRule() : this(string.Empty) { }

        protected ValidationRule(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
    }

    /// <summary>Checks a value against an operator and one, two or a list of values.</summary>
    public class ConditionValidationRule : ValidationRuleBase
    {
        public ConditionValidationRule()
        {
            Values = new ArrayList();
        }

        public ConditionValidationRule(ConditionOperator conditionOperator, object value1) : this()
        {
            ConditionOperator = conditionOperator;
            Value1 = value1;
        }

        public ConditionValidationRule(ConditionOperator conditionOperator, object value1, object value2) : this(conditionOperator, value1)
        {
            Value2 = value2;
        }

        public ConditionOperator ConditionOperator { get; set; }
        public object Value1 { get; set; }
        public object Value2 { get; set; }
        public ArrayList Values { get; private set; }

        public override bool Validate(Control control, object value)
        {
            var comparison = CaseSensitive ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase;
            var text = Convert.ToString(value) ?? string.Empty;
            var first = Convert.ToString(Value1) ?? string.Empty;
            switch (ConditionOperator)
            {
                case ConditionOperator.None: return true;
                case ConditionOperator.IsBlank: return IsBlank(value);
                case ConditionOperator.IsNotBlank: return !IsBlank(value);
                case ConditionOperator.Equals: return Compare(value, Value1, CaseSensitive) == 0 || (IsBlank(value) && IsBlank(Value1));
                case ConditionOperator.NotEquals: return !(Compare(value, Value1, CaseSensitive) == 0 || (IsBlank(value) && IsBlank(Value1)));
                case ConditionOperator.Less: return Compare(value, Value1, CaseSensitive) < 0;
                case ConditionOperator.Greater: return Compare(value, Value1, CaseSensitive) > 0;
                case ConditionOperator.LessOrEqual: return Compare(value, Value1, CaseSensitive) <= 0;
                case ConditionOperator.GreaterOrEqual: return Compare(value, Value1, CaseSensitive) >= 0;
                case ConditionOperator.Between: return Compare(value, Value1, CaseSensitive) >= 0 && Compare(value, Value2, CaseSensitive) <= 0;
                case ConditionOperator.NotBetween: return !(Compare(value, Value1, CaseSensitive) >= 0 && Compare(value, Value2, CaseSensitive) <= 0);
                case ConditionOperator.BeginsWith: return text.StartsWith(first, comparison);
                case ConditionOperator.EndsWith: return text.EndsWith(first, comparison);
                case ConditionOperator.Contains: return text.IndexOf(first, comparison) >= 0;
                case ConditionOperator.NotContains: return text.IndexOf(first, comparison) < 0;
                case ConditionOperator.Like: return Like(text, first);
                case ConditionOperator.NotLike: return !Like(text, first);
                case ConditionOperator.AnyOf: return Values.Cast<object>().Any(v => Compare(value, v, CaseSensitive) == 0);
                case ConditionOperator.NotAnyOf: return !Values.Cast<object>().Any(v => Compare(value, v, CaseSensitive) == 0);
                default: return true;
            }
        }

        private bool Like(string text, string pattern)
        {
            var regex = "^" + Regex.Escape(pattern).Replace("%", ".*").Replace("_", ".") + "$";
            return Regex.IsMatch(text, regex, CaseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase);
        }
    }

    /// <summary>Compares a value with the value of another control.</summary>
    public class CompareAgainstControlValidationRule : ValidationRuleBase
    {
        public Control Control { get; set; }
        public CompareControlOperator CompareControlOperator { get; set; }

        public override bool Validate(Control control, object value)
        {
            var other = GetValue(Control);
            var result = Compare(value, other, CaseSensitive);
            switch (CompareControlOperator)
            {
                case CompareControlOperator.Equals: return result == 0 || (IsBlank(value) && IsBlank(other));
                case CompareControlOperator.NotEquals: return !(result == 0 || (IsBlank(value) && IsBlank(other)));
                case CompareControlOperator.Less: return result < 0;
                case CompareControlOperator.Greater: return result > 0;
                case CompareControlOperator.LessOrEqual: return result <= 0;
                case CompareControlOperator.GreaterOrEqual: return result >= 0;
                default: return true;
            }
        }
    }

    public class ValidationFailedEventArgs : EventArgs
    {
        public ValidationFailedEventArgs(Control invalidControl, string errorText, ErrorType errorType)
        {
            InvalidControl = invalidControl;
            ErrorText = errorText;
            ErrorType = errorType;
        }

        public Control InvalidControl { get; private set; }
        public string ErrorText { get; set; }
        public ErrorType ErrorType { get; set; }
    }

    public delegate void ValidationFailedEventHandler(object sender, ValidationFailedEventArgs e);

    public class ValidationSucceededEventArgs : EventArgs
    {
        public ValidationSucceededEventArgs(Control validControl)
        {
            ValidControl = validControl;
        }

        public Control ValidControl { get; private set; }
    }

    public delegate void ValidationSucceededEventHandler(object sender, ValidationSucceededEventArgs e);

    [ProvideProperty("ValidationRule", typeof(Control))]
    public class DXValidationProvider : Component, ISupportInitialize, IExtenderProvider
    {
        private readonly Dictionary<Control, ValidationRuleBase> rules = new Dictionary<Control, ValidationRuleBase>();
        private readonly Dictionary<Control, ErrorInfo> invalid = new Dictionary<Control, ErrorInfo>();
        private readonly DXErrorProvider display = new DXErrorProvider();
        private ValidationMode validationMode;

        public DXValidationProvider() { }

        public DXValidationProvider(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        public DXValidationProvider(ContainerControl parentControl) : this()
        {
            Owner = parentControl;
        }

        public ContainerControl Owner { get; set; }

        public ValidationMode ValidationMode
        {
            get { return validationMode; }
            set { validationMode = value; }
        }

        public bool ValidateHiddenControls { get; set; }

        public event ValidationFailedEventHandler ValidationFailed;
        public event ValidationSucceededEventHandler ValidationSucceeded;

        public bool CanExtend(object extendee)
        {
            return extendee is Control;
        }

        public virtual ValidationRuleBase GetValidationRule(Control control)
        {
            ValidationRuleBase rule;
            return control != null && rules.TryGetValue(control, out rule) ? rule : null;
        }

        public virtual void SetValidationRule(Control control, ValidationRuleBase rule)
        {
            if (control == null) return;
            if (rule == null)
            {
                if (rules.Remove(control)) control.Validating -= Control_Validating;
                RemoveControlError(control);
                return;
            }
            if (!rules.ContainsKey(control)) control.Validating += Control_Validating;
            rules[control] = rule;
        }

        private void Control_Validating(object sender, CancelEventArgs e)
        {
            if (ValidationMode == ValidationMode.Auto) Validate((Control)sender);
        }

        /// <summary>Checks every control that has a rule; true when all pass.</summary>
        public bool Validate()
        {
            bool valid = true;
            foreach (var control in rules.Keys.ToList())
                if (!Validate(control)) valid = false;
            return valid;
        }

        /// <summary>Checks one control against its rule, showing or clearing its error.</summary>
        public bool Validate(Control control)
        {
            var rule = GetValidationRule(control);
            if (rule == null) return true;
            if (!ValidateHiddenControls && !control.Visible && control.IsHandleCreated) return true;
            if (rule.Validate(control, ValidationRuleBase.GetValue(control)))
            {
                RemoveControlError(control);
                var succeeded = ValidationSucceeded;
                if (succeeded != null) succeeded(this, new ValidationSucceededEventArgs(control));
                return true;
            }
            var args = new ValidationFailedEventArgs(control, rule.ErrorText, rule.ErrorType);
            var failed = ValidationFailed;
            if (failed != null) failed(this, args);
            SetControlError(control, args.ErrorText, args.ErrorType);
            return false;
        }

        protected virtual void SetControlError(Control control, string errorText, ErrorType errorType)
        {
            invalid[control] = new ErrorInfo(errorText, errorType);
            display.SetError(control, string.IsNullOrEmpty(errorText) ? " " : errorText, errorType == ErrorType.None ? ErrorType.Critical : errorType);
        }

        public virtual void RemoveControlError(Control control)
        {
            if (control == null) return;
            invalid.Remove(control);
            display.SetError(control, null);
        }

        public void RemoveControlError(string controlName)
        {
            foreach (var control in invalid.Keys.Where(c => c.Name == controlName).ToList()) RemoveControlError(control);
        }

        public void BeginInit() { }

        public void EndInit() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (var control in rules.Keys) control.Validating -= Control_Validating;
                rules.Clear();
                display.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
