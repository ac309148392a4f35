using System;
using System.Windows.Forms;

namespace Cysalix.Controls.Toolkit
{
    /// <summary>
    /// A control with the text that names it to the user (its label), for messages that list
    /// controls. Two descriptors are equal when they describe the same control.
    /// </summary>
    public class ControlDescriptor : IEquatable<ControlDescriptor>
    {
        public ControlDescriptor(Control control, string description)
        {
            Control = control;
            Description = description;
        }

        public Control Control { get; private set; }

        public string Description { get; private set; }

        public bool Equals(ControlDescriptor other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            return Equals(other.Control, Control);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as ControlDescriptor);
        }

        public override int GetHashCode()
        {
            return Control != null ? Control.GetHashCode() : 0;
        }

        public override string ToString()
        {
            return Description;
        }
    }
}
