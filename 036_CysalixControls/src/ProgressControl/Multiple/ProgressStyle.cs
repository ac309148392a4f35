/*
 * Progress display style: a bar, a marquee, or none.
 */
namespace Cysalix.Controls.ProgressControl.Multiple
{
    public enum ProgressStyle
    {
        ProgressBar,
        Marquee,
        None
    }
}
