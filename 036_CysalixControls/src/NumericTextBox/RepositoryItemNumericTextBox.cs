/*
 * Registers the NumericTextBox editor with the DevExpress editor registry and keeps its display
 * format in step with its settings. Every setter, the constructor and Assign rebuild the format
 * string and install a new NumericTextBoxFormatter. NumberType is derived from DecimalPlaces
 * alone. ReadOnly raises its own event, but only when the value actually changes.
 */
using System;
using System.ComponentModel;
using DevExpress.Accessibility;
using DevExpress.Utils;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace Cysalix.Controls.NumericTextBox
{
    /// <summary>
    /// The settings of a <see cref="NumericTextBox"/>: the number of decimal places (none stores
    /// an int, any other a double), whether thousands are separated and whether zero is shown.
    /// The value is shown through NumericTextBoxFormatter, whose format is these settings, e.g.
    /// "z:t:2".
    /// </summary>
    [UserRepositoryItem("Register")]
    public class RepositoryItemNumericTextBox : RepositoryItemTextEdit
    {
        internal const string EDITOR_NAME = "NumericTextBox";

        private int decimalPlaces = 2;
        private bool showThousandSeparator;
        private bool showZero;

        static RepositoryItemNumericTextBox()
        {
            // Runs once, the first time the type is touched, so the editor name is registered
            // before any item of this type is used.
            Register();
        }

        public RepositoryItemNumericTextBox()
        {
            // Builds the format for the defaults: no zero flag, no thousands flag and 2 places,
            // which gives the format string "2".
            updateFormat();
        }

        public static void Register()
        {
            // Ties the editor name to the editor, repository item, view info, painter and
            // accessibility classes, so the registry can create the whole set by name.
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(EDITOR_NAME, typeof(NumericTextBox),
                typeof(RepositoryItemNumericTextBox), typeof(TextEditViewInfo), new TextEditPainter(), true,
                null, typeof(TextEditAccessible)));
        }

        public override string EditorTypeName
        {
            get { return EDITOR_NAME; }
        }

        [DefaultValue(2)]
        public int DecimalPlaces
        {
            get { return decimalPlaces; }
            set { decimalPlaces = value; updateFormat(); }
        }

        [DefaultValue(false)]
        public bool ShowThousandSeparator
        {
            get { return showThousandSeparator; }
            set { showThousandSeparator = value; updateFormat(); }
        }

        [DefaultValue(false)]
        public bool ShowZero
        {
            get { return showZero; }
            set { showZero = value; updateFormat(); }
        }

        public event EventHandler ReadOnlyChanged;

        public override bool ReadOnly
        {
            get { return base.ReadOnly; }
            set
            {
                // Assigning the current value returns early, so ReadOnlyChanged fires only on a
                // real change.
                if (base.ReadOnly == value) return;
                base.ReadOnly = value;
                if (ReadOnlyChanged != null) ReadOnlyChanged(this, EventArgs.Empty);
            }
        }

        [Browsable(false)]
        public NumberType NumberType
        {
            // Only exactly zero places gives Int; 2, or any negative count, gives Double.
            get { return decimalPlaces == 0 ? NumberType.Int : NumberType.Double; }
        }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            var source = item as RepositoryItemNumericTextBox;
            if (source == null) return;
            // Copies the fields directly instead of through the setters, so the format is rebuilt
            // once at the end instead of three times.
            decimalPlaces = source.decimalPlaces;
            showThousandSeparator = source.showThousandSeparator;
            showZero = source.showZero;
            updateFormat();
        }

        private void updateFormat()
        {
            // The parts go in a fixed order: the zero flag, then the thousands flag, each followed
            // by the separator, and the place count last. With both flags off only the count
            // remains, e.g. "0".
            var format = string.Empty;
            if (showZero) format += NumericTextBoxFormatter.SHOW_ZERO_FORMAT + NumericTextBoxFormatter.FORMAT_SEPARATOR;
            if (showThousandSeparator) format += NumericTextBoxFormatter.SHOW_THOUSAND_SEPARATOR_FORMAT + NumericTextBoxFormatter.FORMAT_SEPARATOR;
            format += decimalPlaces;
            // Custom type, so the format string and value reach NumericTextBoxFormatter rather
            // than the standard numeric formatting.
            DisplayFormat.FormatType = FormatType.Custom;
            DisplayFormat.FormatString = format;
            DisplayFormat.Format = new NumericTextBoxFormatter();
        }
    }
}
