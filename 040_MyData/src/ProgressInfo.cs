using Cysalix.Controls.ProgressControl;

namespace MyData
{
    /// <summary>
    /// What a background worker reports to its progress form: the task under way (Status), how
    /// far it is (Progress of Total) and how the form shows it.
    /// </summary>
    public class ProgressInfo
    {
        public string Status { get; set; }

        public int Progress { get; set; }

        public int Total { get; set; }

        public ProgressForm.ProgressStyle Style { get; set; }
    }
}
