/*
 * Checks that a group of numeric editors sums to either zero or a configured total, so both
 * all-empty and complete input pass. Validate ignores the control it is attached to and reads each
 * listed editor's EditValue instead, converting non-null values to double. The error text lists
 * each editor's description and is rebuilt when ExpectedTotal changes.
 */
namespace Cysalix.Controls.Validation.ValidationProvider.CustomValidators {
    using System;
    using System.Text;
    using System.Windows.Forms;
    using Cysalix.Common.Util;
    using DevExpress.Data.Filtering;
    using DevExpress.XtraEditors;
    using Toolkit;

    public class SumValidator : DevExpress.XtraEditors.DXErrorProvider.ValidationRule, ICustomRule {
        private double expectedTotal;
        private readonly ControlDescriptor[] inputControls;
        /// <summary>
        /// Empty array handed out by GetParameters on every call.
        /// </summary>
        private readonly object[] parameters = new object[0];

        public SumValidator(double expectedTotal, params ControlDescriptor[] inputControls)
            : this(string.Empty, expectedTotal, inputControls) { }

        public SumValidator(string name, double expectedTotal, params ControlDescriptor[] inputControls)
            : base(name) {
            ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
            this.inputControls = inputControls;
            // Goes through the setter so the error text is built; when the total passed in is 0,
            // the setter returns early because the field already holds 0, and ErrorText is not
            // built here.
            ExpectedTotal = expectedTotal;
        }

        public double ExpectedTotal {
            get { return expectedTotal; }
            set {
                // Equal values return early, so ErrorText is rebuilt only on an actual change.
                if (expectedTotal.Equals(value)) {
                    return;
                }
                this.expectedTotal = value;
                OnExpectedTotalChanged();
            }
        }

        protected void OnExpectedTotalChanged() {
            ErrorText = string.Format(getErrorMessage(), ExpectedTotal);
        }

        private string getErrorMessage() {
            StringBuilder builder = new StringBuilder();
            foreach (var inputControl in inputControls) {
                builder.AppendLine("\t\t" + inputControl.Description);
            }
            // Example: total 100 with editors described "A" and "B" gives a header ending "equal
            // to 0 OR 100:" followed by one tab-indented line per editor.
            return string.Format("{0}{1}{2}",
                string.Format("Sum of the following fields must be equal to 0 OR {0}:",
                ExpectedTotal), Environment.NewLine, builder);
        }

        /// <summary>
        /// Example: values 40, 60 and an empty editor give 100 and pass for ExpectedTotal 100; 40
        /// and 50 give 90 and fail. The comparison is exact double equality.
        /// </summary>
        public override bool Validate(Control control, object value) {
            double sum = 0;
            object inputControlValue;
            foreach (ControlDescriptor inputControl in inputControls) {
                // The cast requires each descriptor's Control to be a BaseEdit; any other control
                // type throws InvalidCastException.
                inputControlValue = ((BaseEdit)(object)inputControl.Control).EditValue;
                if (inputControlValue != null) {
                    sum += DataConverter.ConvertData<object, double>(inputControlValue);
                }
            }
            return sum == 0 || sum == ExpectedTotal;
        }

        #region Implementation of ICustomRule

        public object[] GetParameters {
            get { return parameters; }
        }

        #endregion
    }
}
