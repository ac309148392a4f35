/*
 * Runs a unit of work once in the background and reports its outcome through the TaskCompleted
 * event. RunAsync starts the work only when the task has not completed and is not already running.
 * Subclasses supply IsRunning and runAsync and call fireWorkComplete, which marks the task
 * completed and passes the result and the start arguments to handlers. BackgroundWorkerTask does
 * this by wrapping a BackgroundWorker.
 */
using System;
using System.ComponentModel;
using System.Threading;
using log4net;

namespace Cysalix.Common.Threading
{
    public abstract class BackgroundTask
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(BackgroundTask));

        protected readonly object[] arguments;
        protected readonly string description;
        private TaskCompletedEventHandler taskCompletedHandler;

        protected BackgroundTask(string description, params object[] arguments)
        {
            this.description = description;
            this.arguments = arguments;

            this.Completed = false;
        }

        public string Description
        {
            get { return description; }
        }

        public bool Completed { get; private set; }

        public void RunAsync()
        {
            if (this.Completed)
            {
                logger.WarnFormat("Task with description '{0}' has already completed but is asked to run again.", this.Description);
                return;
            }

            if (!IsRunning)
            {
                this.runAsync();
            }
        }

        public abstract bool IsRunning { get; }

        protected abstract void runAsync();

        public event TaskCompletedEventHandler TaskCompleted
        {
            add
            {
                TaskCompletedEventHandler inv;
                // This compare-and-swap loop retries until no other thread has changed the handler
                // between reading it and storing the combined delegate, so concurrent subscribers
                // are not lost without a lock.
                while ((inv = taskCompletedHandler) != Interlocked.CompareExchange(ref taskCompletedHandler, (TaskCompletedEventHandler) Delegate.Combine(inv, value), inv))
                    ;
            }
            remove
            {
                TaskCompletedEventHandler inv;
                while ((inv = taskCompletedHandler) != Interlocked.CompareExchange(ref taskCompletedHandler, (TaskCompletedEventHandler) Delegate.Remove(inv, value), inv))
                    ;
            }
        }

        protected void fireWorkComplete(object result)
        {
            // Completed is set before the event is raised, so a handler that calls RunAsync only
            // logs a warning.
            Completed = true;

            if (taskCompletedHandler != null)
            {
                taskCompletedHandler(this, new TaskCompletedEventArgs(result, arguments));
            }
        }
    }

    public class BackgroundWorkerTask : BackgroundTask
    {
        private readonly BackgroundWorker worker;

        public BackgroundWorkerTask(string description, BackgroundWorker worker, params object[] arguments)
            : base(description, arguments)
        {
            this.worker = worker;
            worker.RunWorkerCompleted += worker_RunWorkerCompleted;
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Result is read only on success, because RunWorkerCompletedEventArgs.Result throws
            // when Error is set; failures and cancellation reach handlers as a null result.
            this.fireWorkComplete(e.Error == null && !e.Cancelled ? e.Result : null);
        }

        public override bool IsRunning
        {
            get { return this.worker.IsBusy; }
        }

        protected override void runAsync()
        {
            // The whole arguments array travels as the single DoWork argument.
            this.worker.RunWorkerAsync(this.arguments);
        }
    }
}
