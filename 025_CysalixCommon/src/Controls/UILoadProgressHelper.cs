namespace Cysalix.Controls.ProgressControl
{
    /// <summary>
    /// The "Loading..." window that screens and presenters show around work done on the UI
    /// thread: Show before the work, Close after it, with the same owner.
    /// </summary>
    public static class UILoadProgressHelper
    {
        public static void Show(object owner, string message)
        {
            MarqueeProgressHelper.Show(owner, message, false);
        }

        public static void Close(object owner)
        {
            MarqueeProgressHelper.CloseProgressForm(owner);
        }
    }
}
