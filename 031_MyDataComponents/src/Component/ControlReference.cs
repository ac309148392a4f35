/*
 * Pairs a reference name, fixed at construction, with a form control and its label control. Both
 * controls can be set later and stay null until assigned.
 */
using System.Windows.Forms;

namespace MyData.Components.Component
{
    using Control = System.Windows.Forms.Control;

    public class ControlReference
    {
        public string RefName { get; private set; }

        public Control Control { get; set; }

        public Control LabelControl { get; set; }

        public ControlReference(string refName)
        {
            RefName = refName;
        }
    }
}
