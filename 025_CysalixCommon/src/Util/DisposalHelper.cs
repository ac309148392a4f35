using System;
using System.Collections.Generic;
using System.Linq;

namespace Cysalix.Common.Util
{
    /// <summary>
    /// Provides helper service for event subscription managementfor disposal
    /// </summary>
    public class DisposalHelper
    {
        private HashSet<IDisposable> disposableItems = new HashSet<IDisposable>();

        /// <summary>
        /// Optional callback in order to release unmanaged in host object
        /// </summary>
        public Delegate ReleaseUnmanagedResource { get; set; }

        /// <summary>
        /// Tells the helper to help in disposing the client model's disposable item
        /// </summary>
        /// <param name="disposables">items that needs cleanup management</param>
        public void AddDisposalItems(params IDisposable[] disposables)
        {
            if(disposables == null) return;
            // Null entries are skipped; duplicates are stored once.
            foreach (IDisposable disposable in disposables.Where(disposable => disposable != null))
            {
                disposableItems.Add(disposable);
            }
        }        

        public void RemoveDisposalItem(IDisposable disposable)
        {
            if (!disposableItems.Contains(disposable)) return;
            disposableItems.Remove(disposable);
        }
        
        public bool IsDisposed { get { return isDisposed; } }
        
        private bool isDisposed = false;

        public void Dispose()
        {
            dispose(true);
            GC.SuppressFinalize(this);
        }

        public void Finalizer()
        {
            dispose(false);
        }

        /// <summary>
        /// Takes the core responsibility in releasing all disposables.
        /// </summary>
        /// <param name="disposing">Tells whether this is a disposing event or finalizing event</param>
        private void dispose(bool disposing)
        {
            // Repeat calls do nothing, so disposables and the callback run at most once.
            if (IsDisposed) return;

            // Managed items are disposed only from Dispose, not from Finalizer, as they may
            // already be finalized.
            if (disposing)
            {
                foreach (var disposable in disposableItems)
                {
                    if (disposable != null) disposable.Dispose();
                }
            }

            disposableItems.Clear();
            // The set is dropped, so adding or removing items after disposal throws.
            disposableItems = null;
            if (ReleaseUnmanagedResource != null)
            {
                // Invoked with no arguments; the delegate must take none.
                ReleaseUnmanagedResource.DynamicInvoke();
                ReleaseUnmanagedResource = null;
            }
           
            isDisposed = true;
            fireDisposed();
        }

        public event EventHandler Disposed;

        private void fireDisposed()
        {
            // The event is raised with null EventArgs.
            if (Disposed != null) Disposed(this, null);
        }

      
    }
}
