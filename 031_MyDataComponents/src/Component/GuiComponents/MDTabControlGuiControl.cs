/*
 * Builds the "tabControl" container, an MDTabControl whose children must be tab pages. AddChild
 * accepts an MDTabPage or an XtraTabPage and rejects any other control type.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraTab;
using MyData.Controls;

namespace MyData.Components.Component.GuiComponents
{
    using Control = System.Windows.Forms.Control;

    public class MDTabControlGuiControl : GuiContainerControl<MDTabControl>
    {
        public override string ComponentTag
        {
            get { return "tabControl"; }
        }

        protected override void AddChild(MDTabControl parent, Control child)
        {
            // MDTabPage is tested first and passed with its own cast. Any other control, such as a
            // TextEdit, throws ArgumentOutOfRangeException with its type name in the message.
            if (child is MDTabPage)
                parent.AddNewTabPage((MDTabPage)child);
            else if (child is XtraTabPage)
                parent.AddNewTabPage((XtraTabPage)child);
            else
                throw new ArgumentOutOfRangeException(
                    string.Format("Control of type '{0}' can not be added to a MDTabControl.",
                                  child.GetType().Name));
        }
    }
}
