using System;

namespace Cysalix.Data.Database
{
    /// <summary>
    /// The stored form of an operation's timestamp and the time just before it.
    /// </summary>
    public class BeforeAfterTimes
    {
        public BeforeAfterTimes(DateTime operationTimestamp, DateTime before)
        {
            OperationTimestamp = operationTimestamp;
            Before = before;
        }

        public DateTime OperationTimestamp { get; private set; }

        public DateTime Before { get; private set; }
    }
}
