namespace MyData.ServiceTool.VerifyPhoto
{
    /// <summary>
    /// Interface to report progress to the subject
    /// </summary>
    public interface IProgressView
    {
        /// <summary>
        /// The signatures match BackgroundWorker.ReportProgress, so a worker can forward calls
        /// unchanged.
        /// </summary>
        void ReportProgress(int percentProgress);
        void ReportProgress(int percentProgress, object userState);
    }
}
