namespace Cysalix.Common.Util
{
    /// <summary>
    /// Event arguments carrying one value of type T.
    /// </summary>
    public class EventArgs<T> : System.EventArgs
    {
        private readonly T data;

        public EventArgs(T data)
        {
            this.data = data;
        }

        public T Data
        {
            get { return data; }
        }
    }
}
