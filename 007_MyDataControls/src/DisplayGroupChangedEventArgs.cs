/*
 * Declares the handler signature that MDTabControl invokes with the newly displayed group.
 */
namespace MyData.Controls
{
    public delegate void DisplayGroupChangedEventHandler(DisplayGroupChangedEventArgs evtDGCEArgs);
}
