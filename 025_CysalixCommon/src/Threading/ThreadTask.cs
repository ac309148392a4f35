/*
 * Runs a delegate on a dedicated thread and reports completion through an AsyncOperation created
 * on the constructing thread. The completion callback is therefore posted to the synchronization
 * context that was current when the task was built. The base class supplies the stored arguments
 * and the fireWorkComplete callback, and runAsync starts the thread with those arguments.
 * Completion is posted whether or not the delegate throws.
 */
using System;
using System.ComponentModel;
using System.Threading;

namespace Cysalix.Common.Threading
{
    public class ThreadTask : BackgroundTask
    {
        private readonly Thread thread;
        private readonly AsyncOperation asyncOp;

        public delegate void ThreadTaskFunc(params object[] args);
        public delegate object ThreadTaskFuncWithResult(params object[] args);

        public ThreadTask(string description, ThreadTaskFuncWithResult threadStart, params object[] arguments)
            : base(description, arguments)
        {
            // Created in the constructor, on the caller's thread, because CreateOperation captures
            // that thread's SynchronizationContext. Without one, completion runs on a thread-pool
            // thread.
            asyncOp = AsyncOperationManager.CreateOperation(null);
            ParameterizedThreadStart start = args =>
                                                 {
                                                     // Runs on the worker thread. As with BackgroundWorkerTask,
                                                     // work that throws completes with no result.
                                                     object result = null;
                                                     try
                                                     {
                                                         result = threadStart((object[])args);
                                                     }
                                                     catch (Exception)
                                                     {
                                                     }
                                                     // PostOperationCompleted also ends the operation, so
                                                     // each task reports completion once.
                                                     asyncOp.PostOperationCompleted(fireWorkComplete, result);
                                                 };
            thread = new Thread(start);
        }

        public ThreadTask(string description, ThreadTaskFunc threadStart, params object[] arguments)
            : base(description, arguments)
        {
            asyncOp = AsyncOperationManager.CreateOperation(null);
            ParameterizedThreadStart start = args =>
                                                 {
                                                     try
                                                     {
                                                         threadStart((object[])args);
                                                     }
                                                     catch (Exception)
                                                     {
                                                     }
                                                     // A void delegate completes with a null result
                                                     // whether it returns or throws.
                                                     asyncOp.PostOperationCompleted(fireWorkComplete, null);
                                                 };
            thread = new Thread(start);
        }

        public override bool IsRunning
        {
            // False before runAsync and after the worker exits. Completion is posted from the
            // worker itself, so the thread may still be alive when the callback runs.
            get { return thread.IsAlive; }
        }

        protected override void runAsync()
        {
            // A Thread can be started only once, so a second runAsync call on the same task throws
            // ThreadStateException.
            thread.Start(arguments);
        }

        public Thread Thread
        {
            get { return thread; }
        }
    }
}
