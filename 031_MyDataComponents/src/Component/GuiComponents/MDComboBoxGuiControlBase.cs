/*
 * Configures MDComboBox editors that are built from view definitions. The constructor registers
 * four view attributes, each with a name, a setter applied to the editor, a default and a parser.
 * The setters write into the editor's Properties or, for length, resize the editor.
 * DecorateDefaults switches off refreshing and fills the description and the default collection
 * from metadata. Decorate, after the base work, points the editor at the collection the bound
 * field names, and data binding goes through EditValue.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MyData.Components.Component.ViewParser;
using MyData.Components.MDComboBoxNS;
using MyData.Metadata;
using Cysalix.Data;

namespace MyData.Components.Component.GuiComponents
{
    using Control = System.Windows.Forms.Control;

    /// <summary>
    /// Gui controller of combobox.
    /// </summary>
    /// <typeparam name="T">Should be either <c>MDComboBox</c></typeparam>
    public abstract class MDComboBoxGuiControlBase<T> : GuiControl<T> where T : MDComboBox, new()
    {
        public MDComboBoxGuiControlBase()
        {
            // Defaults are editable, no width change (length 0), an empty description and
            // writable.
            Attributes.Add(new ControlAttribute<T, bool>("isEditable", SetIsEditable, true, DefaultValueParser<bool>.ParseValue));
            Attributes.Add(new ControlAttribute<T, int>("length", SetLength, 0, DefaultValueParser<int>.ParseValue));
            Attributes.Add(new ControlAttribute<T, string>("shortDescription", SetDescription, "", DefaultValueParser<string>.ParseValue));
            Attributes.Add(new ControlAttribute<T, bool>("readOnly", SetReadOnly, false, DefaultValueParser<bool>.ParseValue));
        }

        private static void SetReadOnly(MDComboBox control, bool readOnly)
        {
            control.Properties.ReadOnly = readOnly;
        }

        public override string DataBindingProperty
        {
            get
            {
                return "EditValue";
            }
        }


        private static void SetIsEditable(MDComboBox control, bool isEditable)
        {
            control.Properties.IsEditable = isEditable;
        }

        /// <summary>
        /// Sizes the editor to hold length characters: for length 10 it measures "XXXXXXXXXX" in
        /// the editor's font and sets the width to the measured width plus 40 pixels.
        /// </summary>
        private void SetLength(MDComboBox control, int length)
        {
            // Zero, the attribute's default, keeps the current width.
            if (length == 0)
                return;
            // Reading Handle creates the window handle if the editor has none yet, so the
            // measurement can run before the control is shown.
            using (Graphics g = Graphics.FromHwnd(control.Handle))
            {
                SizeF size = g.MeasureString(new string('X', length), control.Font);
                control.Width = (int)size.Width + 40;
            }
        }

        private static void SetDescription(MDComboBox control, string description)
        {
            control.Properties.ShortDescription = description;
        }

        public override void Decorate(IGuiComponent component, Control control1, BindingSource bindingSource)
        {
            base.Decorate(component, control1, bindingSource);
            // Controls of another type get only the base decoration.
            var combobox = control1 as T;
            if (combobox != null)
            {
                // RefName names the bound field; when the data metadata has no such field, the
                // collection identifier already on the editor stays.
                IFieldItem field = component.Metadata.DataMetadata.GetFieldItem(component.RefName);
                if (field != null)
                    combobox.Properties.CollectionIdentifier = field.ComboBoxCollectionIdentifier;
                
            }
        }

        /// <summary>
        /// The short description is taken from the field named by RefName only when the data
        /// metadata knows that field.
        /// </summary>
        protected override void DecorateDefaults(IGuiComponent component, T control)
        {
            control.Properties.AllowRefresh = false;
            IFieldItem field = component.Metadata.DataMetadata.GetFieldItem(component.RefName);
            if (field != null)
                control.Properties.ShortDescription = field.Description;
            // The metadata identifier serves as the category, and SetDefaultCollectionIdentifier
            // does nothing when the editor has no Name.
            control.SetDefaultCollectionIdentifier(component.Metadata.Identifier);
        }
    }
}
