/*
 * Cuts down repeated layout passes in a flow layout panel. While the containing form is visible,
 * the panel lays out only when a resize or visibility change has forced it, or when the affected
 * control is neither the panel itself nor the control laid out last. Layout requests made while
 * the panel has no form, or its form is hidden, are dropped.
 */
using System;
using System.Windows.Forms;

namespace MyData.Controls
{
    /// <summary>
    /// http://social.msdn.microsoft.com/Forums/en/winformsdesigner/thread/1eba5f13-ad99-493f-9e96-af7600edcf4a
    /// </summary>
    public class MyFlowLayoutPanel : System.Windows.Forms.FlowLayoutPanel
    {
        private bool isOptimize = true;
        private bool forceDoLayout = false;
        private Control lastLayoutControl;

        protected override void OnLayout(LayoutEventArgs levent)
        {
            Form form = this.FindForm();
            if (form != null && form.Visible)
            {
                if (isOptimize)
                {
                    // Example: two layout requests in a row for the same child run the base layout
                    // once, because the second matches lastLayoutControl, unless a resize set
                    // forceDoLayout in between.
                    if (this.forceDoLayout || (!object.ReferenceEquals(this, levent.AffectedControl) && !object.ReferenceEquals(this.lastLayoutControl, levent.AffectedControl)))
                    {
                        base.OnLayout(levent);
                        this.forceDoLayout = false;
                        this.lastLayoutControl = levent.AffectedControl;
                    }
                }
                else
                {
                    base.OnLayout(levent);
                }
            }
        }

        protected override void OnResize(EventArgs eventargs)
        {
            // When the panel is hidden, base.OnResize is skipped, so no forced layout is queued.
            if (this.Visible)
            {
                this.forceDoLayout = true;
                base.OnResize(eventargs);
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            if (this.Visible)
            {
                this.forceDoLayout = true;
                base.OnVisibleChanged(e);
            }
        }
    }
}
