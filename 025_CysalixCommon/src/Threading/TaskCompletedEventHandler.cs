namespace Cysalix.Common.Threading
{
    /// <summary>
    /// Raised by a BackgroundTask once its work has finished.
    /// </summary>
    public delegate void TaskCompletedEventHandler(object sender, TaskCompletedEventArgs e);
}
