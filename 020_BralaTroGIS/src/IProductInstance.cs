/*
 * A configured plug-in instance that exposes a display name, a thumbnail, and viewable and
 * integration flags, with change notification.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace MyData.GIS
{
    public interface IProductInstance: INotifyPropertyChanged
    {
        string DisplayName { get; set; }
        Image Thumbnail { get; }
        bool IsIntegration { get; set; }
        bool IsViewable { get; set; }
    }
}
