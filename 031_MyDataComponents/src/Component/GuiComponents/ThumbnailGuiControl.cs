/*
 * Builds thumbnailControl view elements as MDThumbnailControl bound through EditValue, so
 * TrackingControlBuilder records them as data controls.
 */
using MyData.Components.Attachments;

namespace MyData.Components.Component.GuiComponents
{
    public class ThumbnailGuiControl : GuiControl<MDThumbnailControl>
    {
        public override string ComponentTag
        {
            get { return "thumbnailControl"; }
        }

        public override string DataBindingProperty
        {
            get { return "EditValue"; }
        }
    }
}
