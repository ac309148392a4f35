/*
 * Carries a finished task's result together with the arguments it was started with, so a
 * TaskCompleted handler can match each result to its input.
 */
using System;

namespace Cysalix.Common.Threading
{
    public class TaskCompletedEventArgs : EventArgs
    {
        private readonly object result;
        private readonly object[] taskArguments;

        public TaskCompletedEventArgs(object result, params object[] taskArguments)
        {
            this.result = result;
            this.taskArguments = taskArguments;
        }

        public object Result
        {
            get { return this.result; }
        }

        public object[] TaskArguments
        {
            get { return this.taskArguments; }
        }
    }
}
