namespace MyData.MyWork.ViewModel
{
    /// <summary>
    /// A work activity as the contact configuration screen lists it: its ID and name.
    /// </summary>
    public class WorkActivity
    {
        public int ID { get; set; }
        public string WorkActivityName { get; set; }
    }
}
