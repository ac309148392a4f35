/*
 * Each completion event's subscriber list lives in one private delegate field, and the add and
 * remove accessors here change it without a lock. They read the field, build a new list from that
 * snapshot and publish it with Interlocked.CompareExchange. They retry from whatever value the
 * swap returned until no other thread has changed the field in between. Because delegate lists are
 * immutable, a reader holding an older list is never disturbed by a change. The fields are
 * declared in the other part of this partial class, and the asynchronous completion callbacks read
 * them to notify subscribers.
 */
namespace Cysalix.Integration.T1WebService {
    public partial class W1_Services : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Subscribers are told when an asynchronous rate validation call finishes. Add and remove
        /// use a lock-free compare-and-swap loop, so threads can subscribe and unsubscribe at the
        /// same time without a lock and without losing each other's changes.
        /// </summary>
        public event Resource_DoValidateRateCompletedEventHandler Resource_DoValidateRateCompleted {
            // Trace with two threads: the field holds A, thread 1 adds B and thread 2 adds C. Both
            // read A, and thread 1 swaps in A+B first. Thread 2's swap finds A+B instead of A and
            // gets A+B back. It repeats and swaps in A+B+C, so both handlers end up subscribed.
            add {
                // This reads the field once before the loop. Later passes reuse the value
                // CompareExchange returned, so the field is not read again without the atomic
                // check.
                Resource_DoValidateRateCompletedEventHandler Resource_DoValidateRateCompletedEventHandler = resource_DoValidateRateCompletedHandler;
                // The local named after the delegate type holds the latest value seen in the
                // field. The local ending in 0 holds this pass's snapshot, and the one ending in 1
                // holds the candidate list.
                Resource_DoValidateRateCompletedEventHandler Resource_DoValidateRateCompletedEventHandler0;
                // The body runs at least once, and each extra pass happens only because another
                // thread's swap succeeded in between. So some thread always makes progress, even
                // though one caller may loop several times.
                do {
                    // Keep the snapshot so the loop condition can tell whether the swap succeeded.
                    // The loop ends when the value CompareExchange returned equals this snapshot.
                    Resource_DoValidateRateCompletedEventHandler0 = Resource_DoValidateRateCompletedEventHandler;
                    // Delegate.Combine builds a new invocation list rather than changing the old
                    // one, so snapshots already read by other threads or by a raising call stay
                    // valid while this list is built. A null value leaves the list unchanged.
                    Resource_DoValidateRateCompletedEventHandler Resource_DoValidateRateCompletedEventHandler1 = ((Resource_DoValidateRateCompletedEventHandler)(global::System.Delegate.Combine(Resource_DoValidateRateCompletedEventHandler0, value)));
                    // CompareExchange swaps in the combined list only if the field still holds the
                    // snapshot taken on this pass, and it always returns what the field held. If
                    // another thread subscribed or unsubscribed in between, the returned value
                    // differs from the snapshot, so the loop repeats with the fresh value and no
                    // handler is lost.
                    Resource_DoValidateRateCompletedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref resource_DoValidateRateCompletedHandler, Resource_DoValidateRateCompletedEventHandler1, Resource_DoValidateRateCompletedEventHandler0);
                }
                    while ((Resource_DoValidateRateCompletedEventHandler != Resource_DoValidateRateCompletedEventHandler0));
            }
            // Unsubscribing mirrors subscribing: it takes a snapshot, builds the shortened list,
            // and retries until no other thread has changed the field in between.
            remove {
                // The first read is a plain field read. If it returns an outdated list, the swap
                // simply fails and the loop carries on with the current value, so no lock or
                // volatile read is needed.
                Resource_DoValidateRateCompletedEventHandler Resource_DoValidateRateCompletedEventHandler = resource_DoValidateRateCompletedHandler;
                Resource_DoValidateRateCompletedEventHandler Resource_DoValidateRateCompletedEventHandler0;
                // Trace: the field holds A+B+C and this call removes B. Remove yields A+C. If no
                // other thread intervened, the swap stores A+C and returns A+B+C, which equals the
                // snapshot, so the loop ends.
                do {
                    Resource_DoValidateRateCompletedEventHandler0 = Resource_DoValidateRateCompletedEventHandler;
                    // Delegate.Remove drops the last occurrence of the given handler, so a handler
                    // added twice must be removed twice. Removing a handler that is not in the
                    // list, or passing null, returns the list unchanged. Removing the only handler
                    // leaves null.
                    Resource_DoValidateRateCompletedEventHandler Resource_DoValidateRateCompletedEventHandler1 = ((Resource_DoValidateRateCompletedEventHandler)(global::System.Delegate.Remove(Resource_DoValidateRateCompletedEventHandler0, value)));
                    // Remove uses the same compare-and-swap retry as add. A plain assignment here
                    // could overwrite a handler that another thread added between the read and the
                    // write.
                    Resource_DoValidateRateCompletedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref resource_DoValidateRateCompletedHandler, Resource_DoValidateRateCompletedEventHandler1, Resource_DoValidateRateCompletedEventHandler0);
                }
                    while ((Resource_DoValidateRateCompletedEventHandler != Resource_DoValidateRateCompletedEventHandler0));
            }
        }

        /// <summary>
        /// This event uses the same lock-free add and remove pattern, here for the call that checks
        /// units of measure. Each event has its own backing field, so contention on one never
        /// forces retries on another.
        /// </summary>
        public event Resource_DoValidateUOMCompletedEventHandler Resource_DoValidateUOMCompleted {
            // Handlers run in the order they were added, because Delegate.Combine appends value
            // after the existing list: adding h to A+B gives A+B+h.
            add {
                // This reads resource_DoValidateUOMCompletedHandler. Reading a reference is
                // atomic, so this read never sees a half-written list.
                Resource_DoValidateUOMCompletedEventHandler Resource_DoValidateUOMCompletedEventHandler = resource_DoValidateUOMCompletedHandler;
                Resource_DoValidateUOMCompletedEventHandler Resource_DoValidateUOMCompletedEventHandler0;
                do {
                    Resource_DoValidateUOMCompletedEventHandler0 = Resource_DoValidateUOMCompletedEventHandler;
                    // If value is itself a combined delegate such as X+Y, all its entries are
                    // appended in order, giving A+X+Y.
                    Resource_DoValidateUOMCompletedEventHandler Resource_DoValidateUOMCompletedEventHandler1 = ((Resource_DoValidateUOMCompletedEventHandler)(global::System.Delegate.Combine(Resource_DoValidateUOMCompletedEventHandler0, value)));
                    // If another thread changed the field after the snapshot, the swap fails and
                    // the loop rebuilds from the returned value.
                    Resource_DoValidateUOMCompletedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref resource_DoValidateUOMCompletedHandler, Resource_DoValidateUOMCompletedEventHandler1, Resource_DoValidateUOMCompletedEventHandler0);
                }
                    while ((Resource_DoValidateUOMCompletedEventHandler != Resource_DoValidateUOMCompletedEventHandler0));
            }
            // Removal matches a handler by its target object and its method. Any delegate to the
            // same method on the same instance unsubscribes it, but a second, separately written
            // lambda with the same body does not match and removes nothing.
            remove {
                Resource_DoValidateUOMCompletedEventHandler Resource_DoValidateUOMCompletedEventHandler = resource_DoValidateUOMCompletedHandler;
                Resource_DoValidateUOMCompletedEventHandler Resource_DoValidateUOMCompletedEventHandler0;
                do {
                    Resource_DoValidateUOMCompletedEventHandler0 = Resource_DoValidateUOMCompletedEventHandler;
                    // When value holds several handlers, Remove looks for its whole list as one
                    // contiguous run. Removing B+C from A+B+C+D leaves A+D, while removing A+C
                    // leaves A+B+C+D unchanged.
                    Resource_DoValidateUOMCompletedEventHandler Resource_DoValidateUOMCompletedEventHandler1 = ((Resource_DoValidateUOMCompletedEventHandler)(global::System.Delegate.Remove(Resource_DoValidateUOMCompletedEventHandler0, value)));
                    // Removing retries the same way, so a concurrent add is never overwritten.
                    Resource_DoValidateUOMCompletedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref resource_DoValidateUOMCompletedHandler, Resource_DoValidateUOMCompletedEventHandler1, Resource_DoValidateUOMCompletedEventHandler0);
                }
                    while ((Resource_DoValidateUOMCompletedEventHandler != Resource_DoValidateUOMCompletedEventHandler0));
            }
        }

        /// <summary>
        /// Raised when the resource group list call finishes. Add and remove follow the same retry
        /// loop as the events above.
        /// </summary>
        public event ResourceGroup_DoGetListCompletedEventHandler ResourceGroup_DoGetListCompleted {
            // Nothing here checks for duplicates. Adding h to a list that is already A+h produces
            // A+h+h, and h is then called twice for each completed list request.
            add {
                // Snapshot of resourceGroup_DoGetListCompletedHandler. Null is a normal starting
                // value, since Delegate.Combine(null, value) simply returns value.
                ResourceGroup_DoGetListCompletedEventHandler ResourceGroup_DoGetListCompletedEventHandler = resourceGroup_DoGetListCompletedHandler;
                ResourceGroup_DoGetListCompletedEventHandler ResourceGroup_DoGetListCompletedEventHandler0;
                do {
                    ResourceGroup_DoGetListCompletedEventHandler0 = ResourceGroup_DoGetListCompletedEventHandler;
                    ResourceGroup_DoGetListCompletedEventHandler ResourceGroup_DoGetListCompletedEventHandler1 = ((ResourceGroup_DoGetListCompletedEventHandler)(global::System.Delegate.Combine(ResourceGroup_DoGetListCompletedEventHandler0, value)));
                    // The swap succeeds only when the field still equals the snapshot. Otherwise
                    // the loop retries.
                    ResourceGroup_DoGetListCompletedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref resourceGroup_DoGetListCompletedHandler, ResourceGroup_DoGetListCompletedEventHandler1, ResourceGroup_DoGetListCompletedEventHandler0);
                }
                    while ((ResourceGroup_DoGetListCompletedEventHandler != ResourceGroup_DoGetListCompletedEventHandler0));
            }
            // Unsubscribing from an event with no subscribers is harmless. With the field null,
            // Remove returns null, the swap replaces null with null, and the loop ends after one
            // pass.
            remove {
                ResourceGroup_DoGetListCompletedEventHandler ResourceGroup_DoGetListCompletedEventHandler = resourceGroup_DoGetListCompletedHandler;
                ResourceGroup_DoGetListCompletedEventHandler ResourceGroup_DoGetListCompletedEventHandler0;
                do {
                    ResourceGroup_DoGetListCompletedEventHandler0 = ResourceGroup_DoGetListCompletedEventHandler;
                    ResourceGroup_DoGetListCompletedEventHandler ResourceGroup_DoGetListCompletedEventHandler1 = ((ResourceGroup_DoGetListCompletedEventHandler)(global::System.Delegate.Remove(ResourceGroup_DoGetListCompletedEventHandler0, value)));
                    // CompareExchange is a full memory barrier, so publishing the shortened list
                    // is not reordered with the reads and writes around the swap.
                    ResourceGroup_DoGetListCompletedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref resourceGroup_DoGetListCompletedHandler, ResourceGroup_DoGetListCompletedEventHandler1, ResourceGroup_DoGetListCompletedEventHandler0);
                }
                    while ((ResourceGroup_DoGetListCompletedEventHandler != ResourceGroup_DoGetListCompletedEventHandler0));
            }
        }

        /// <summary>
        /// Completion event for reading one resource group. It uses the same lock-free subscription
        /// as the other events.
        /// </summary>
        public event ResourceGroup_DoReadCompletedEventHandler ResourceGroup_DoReadCompleted {
            // Trace of an add racing a remove: the field holds A+B, thread 1 adds C and thread 2
            // removes A. If thread 2 swaps first, the field becomes B, thread 1's swap against A+B
            // fails, and thread 1 rebuilds from B to store B+C. Had thread 1 swapped first, thread
            // 2 would rebuild from A+B+C and store B+C. Either order ends with B+C.
            add {
                ResourceGroup_DoReadCompletedEventHandler ResourceGroup_DoReadCompletedEventHandler = resourceGroup_DoReadCompletedHandler;
                ResourceGroup_DoReadCompletedEventHandler ResourceGroup_DoReadCompletedEventHandler0;
                do {
                    ResourceGroup_DoReadCompletedEventHandler0 = ResourceGroup_DoReadCompletedEventHandler;
                    // The cast back to the event's delegate type holds because both inputs have
                    // that type, so Combine returns a delegate of the same type. Combining two
                    // different delegate types would throw ArgumentException.
                    ResourceGroup_DoReadCompletedEventHandler ResourceGroup_DoReadCompletedEventHandler1 = ((ResourceGroup_DoReadCompletedEventHandler)(global::System.Delegate.Combine(ResourceGroup_DoReadCompletedEventHandler0, value)));
                    // A failed swap means another thread changed the list first, so the loop
                    // retries on the returned value.
                    ResourceGroup_DoReadCompletedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref resourceGroup_DoReadCompletedHandler, ResourceGroup_DoReadCompletedEventHandler1, ResourceGroup_DoReadCompletedEventHandler0);
                }
                    while ((ResourceGroup_DoReadCompletedEventHandler != ResourceGroup_DoReadCompletedEventHandler0));
            }
            // Removal does not wait for a notification in progress. A completion that read the
            // field before this swap still calls the old list, so a handler may run once after its
            // removal has returned.
            remove {
                ResourceGroup_DoReadCompletedEventHandler ResourceGroup_DoReadCompletedEventHandler = resourceGroup_DoReadCompletedHandler;
                ResourceGroup_DoReadCompletedEventHandler ResourceGroup_DoReadCompletedEventHandler0;
                do {
                    ResourceGroup_DoReadCompletedEventHandler0 = ResourceGroup_DoReadCompletedEventHandler;
                    ResourceGroup_DoReadCompletedEventHandler ResourceGroup_DoReadCompletedEventHandler1 = ((ResourceGroup_DoReadCompletedEventHandler)(global::System.Delegate.Remove(ResourceGroup_DoReadCompletedEventHandler0, value)));
                    // Comparing against the snapshot, instead of re-reading the field, is what
                    // makes the check atomic: testing the old value and storing the new one happen
                    // as one step.
                    ResourceGroup_DoReadCompletedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref resourceGroup_DoReadCompletedHandler, ResourceGroup_DoReadCompletedEventHandler1, ResourceGroup_DoReadCompletedEventHandler0);
                }
                    while ((ResourceGroup_DoReadCompletedEventHandler != ResourceGroup_DoReadCompletedEventHandler0));
            }
        }

        /// <summary>
        /// Completion event for resource group validation. It uses the same compare-and-swap add
        /// and remove.
        /// </summary>
        public event ResourceGroup_DoValidateCompletedEventHandler ResourceGroup_DoValidateCompleted {
            // Example: with the field null, adding V yields V on the first pass. The swap returns
            // null, which equals the snapshot, so the loop stops without a second pass.
            add {
                ResourceGroup_DoValidateCompletedEventHandler ResourceGroup_DoValidateCompletedEventHandler = resourceGroup_DoValidateCompletedHandler;
                ResourceGroup_DoValidateCompletedEventHandler ResourceGroup_DoValidateCompletedEventHandler0;
                // The loop keeps no count and has no retry limit. It stops only when a swap
                // succeeds.
                do {
                    ResourceGroup_DoValidateCompletedEventHandler0 = ResourceGroup_DoValidateCompletedEventHandler;
                    ResourceGroup_DoValidateCompletedEventHandler ResourceGroup_DoValidateCompletedEventHandler1 = ((ResourceGroup_DoValidateCompletedEventHandler)(global::System.Delegate.Combine(ResourceGroup_DoValidateCompletedEventHandler0, value)));
                    // The loop retries until the field was not changed by another thread during
                    // this pass.
                    ResourceGroup_DoValidateCompletedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref resourceGroup_DoValidateCompletedHandler, ResourceGroup_DoValidateCompletedEventHandler1, ResourceGroup_DoValidateCompletedEventHandler0);
                }
                    while ((ResourceGroup_DoValidateCompletedEventHandler != ResourceGroup_DoValidateCompletedEventHandler0));
            }
            // Example: the field holds V+W, and this call removes V while another thread adds X
            // between this call's read and its swap. The first swap fails and returns V+W+X, the
            // second pass computes W+X and stores it, and X survives.
            remove {
                ResourceGroup_DoValidateCompletedEventHandler ResourceGroup_DoValidateCompletedEventHandler = resourceGroup_DoValidateCompletedHandler;
                ResourceGroup_DoValidateCompletedEventHandler ResourceGroup_DoValidateCompletedEventHandler0;
                do {
                    ResourceGroup_DoValidateCompletedEventHandler0 = ResourceGroup_DoValidateCompletedEventHandler;
                    ResourceGroup_DoValidateCompletedEventHandler ResourceGroup_DoValidateCompletedEventHandler1 = ((ResourceGroup_DoValidateCompletedEventHandler)(global::System.Delegate.Remove(ResourceGroup_DoValidateCompletedEventHandler0, value)));
                    ResourceGroup_DoValidateCompletedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref resourceGroup_DoValidateCompletedHandler, ResourceGroup_DoValidateCompletedEventHandler1, ResourceGroup_DoValidateCompletedEventHandler0);
                }
                    while ((ResourceGroup_DoValidateCompletedEventHandler != ResourceGroup_DoValidateCompletedEventHandler0));
            }
        }

        /// <summary>
        /// Completion event for project creation. Subscribing and unsubscribing are lock-free and
        /// retry when threads contend.
        /// </summary>
        public event Project_DoCreateCompletedEventHandler Project_DoCreateCompleted {
            // A failed pass costs one new delegate list that is thrown away. Under heavy
            // contention several lists may be built and discarded before one is published, but the
            // field never holds a partial one.
            add {
                Project_DoCreateCompletedEventHandler Project_DoCreateCompletedEventHandler = project_DoCreateCompletedHandler;
                Project_DoCreateCompletedEventHandler Project_DoCreateCompletedEventHandler0;
                do {
                    Project_DoCreateCompletedEventHandler0 = Project_DoCreateCompletedEventHandler;
                    Project_DoCreateCompletedEventHandler Project_DoCreateCompletedEventHandler1 = ((Project_DoCreateCompletedEventHandler)(global::System.Delegate.Combine(Project_DoCreateCompletedEventHandler0, value)));
                    // The swap succeeds only when the field still holds the snapshot. Otherwise
                    // the loop retries.
                    Project_DoCreateCompletedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref project_DoCreateCompletedHandler, Project_DoCreateCompletedEventHandler1, Project_DoCreateCompletedEventHandler0);
                }
                    while ((Project_DoCreateCompletedEventHandler != Project_DoCreateCompletedEventHandler0));
            }
            // Removal returns normally whether or not value was subscribed, so the caller cannot
            // tell from this accessor whether anything was removed.
            remove {
                Project_DoCreateCompletedEventHandler Project_DoCreateCompletedEventHandler = project_DoCreateCompletedHandler;
                Project_DoCreateCompletedEventHandler Project_DoCreateCompletedEventHandler0;
                do {
                    Project_DoCreateCompletedEventHandler0 = Project_DoCreateCompletedEventHandler;
                    Project_DoCreateCompletedEventHandler Project_DoCreateCompletedEventHandler1 = ((Project_DoCreateCompletedEventHandler)(global::System.Delegate.Remove(Project_DoCreateCompletedEventHandler0, value)));
                    Project_DoCreateCompletedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref project_DoCreateCompletedHandler, Project_DoCreateCompletedEventHandler1, Project_DoCreateCompletedEventHandler0);
                }
                    while ((Project_DoCreateCompletedEventHandler != Project_DoCreateCompletedEventHandler0));
            }
        }

        /// <summary>
        /// Completion event for the second project creation call. It has its own backing field,
        /// separate from the first creation event, so handlers on one are never invoked for the
        /// other.
        /// </summary>
        public event Project_DoCreateV2CompletedEventHandler Project_DoCreateV2Completed {
            // When the list is invoked, handlers run one after another in list order, and an
            // exception from one stops the ones after it. Subscribing here does not protect a
            // later handler from an earlier one that throws.
            add {
                // The accessors keep no state between calls. Everything they know comes from
                // project_DoCreateV2CompletedHandler, which is read here and rewritten by the
                // swap.
                Project_DoCreateV2CompletedEventHandler Project_DoCreateV2CompletedEventHandler = project_DoCreateV2CompletedHandler;
                Project_DoCreateV2CompletedEventHandler Project_DoCreateV2CompletedEventHandler0;
                do {
                    Project_DoCreateV2CompletedEventHandler0 = Project_DoCreateV2CompletedEventHandler;
                    Project_DoCreateV2CompletedEventHandler Project_DoCreateV2CompletedEventHandler1 = ((Project_DoCreateV2CompletedEventHandler)(global::System.Delegate.Combine(Project_DoCreateV2CompletedEventHandler0, value)));
                    // The loop retries when another thread changed the list first.
                    Project_DoCreateV2CompletedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref project_DoCreateV2CompletedHandler, Project_DoCreateV2CompletedEventHandler1, Project_DoCreateV2CompletedEventHandler0);
                }
                    while ((Project_DoCreateV2CompletedEventHandler != Project_DoCreateV2CompletedEventHandler0));
            }
            // A subscribed handler keeps its target object reachable for as long as this client is
            // reachable. Removing it here is also what lets that object be collected.
            remove {
                Project_DoCreateV2CompletedEventHandler Project_DoCreateV2CompletedEventHandler = project_DoCreateV2CompletedHandler;
                Project_DoCreateV2CompletedEventHandler Project_DoCreateV2CompletedEventHandler0;
                do {
                    Project_DoCreateV2CompletedEventHandler0 = Project_DoCreateV2CompletedEventHandler;
                    Project_DoCreateV2CompletedEventHandler Project_DoCreateV2CompletedEventHandler1 = ((Project_DoCreateV2CompletedEventHandler)(global::System.Delegate.Remove(Project_DoCreateV2CompletedEventHandler0, value)));
                    Project_DoCreateV2CompletedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref project_DoCreateV2CompletedHandler, Project_DoCreateV2CompletedEventHandler1, Project_DoCreateV2CompletedEventHandler0);
                }
                    while ((Project_DoCreateV2CompletedEventHandler != Project_DoCreateV2CompletedEventHandler0));
            }
        }

        /// <summary>
        /// Completion event for reading a project. It uses the same lock-free add and remove.
        /// </summary>
        public event Project_DoReadCompletedEventHandler Project_DoReadCompleted {
            // Code inside this class that assigned project_DoReadCompletedHandler directly,
            // instead of going through these accessors, would skip the retry and could overwrite a
            // subscription made at the same moment.
            add {
                Project_DoReadCompletedEventHandler Project_DoReadCompletedEventHandler = project_DoReadCompletedHandler;
                Project_DoReadCompletedEventHandler Project_DoReadCompletedEventHandler0;
                do {
                    // The snapshot must be taken before the new list is built and then passed as
                    // the comparand. Building from one read and comparing against a later read
                    // could publish a list that leaves out a handler added in between.
                    Project_DoReadCompletedEventHandler0 = Project_DoReadCompletedEventHandler;
                    Project_DoReadCompletedEventHandler Project_DoReadCompletedEventHandler1 = ((Project_DoReadCompletedEventHandler)(global::System.Delegate.Combine(Project_DoReadCompletedEventHandler0, value)));
                    // The swap succeeds only when no other thread changed the field since the
                    // snapshot.
                    Project_DoReadCompletedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref project_DoReadCompletedHandler, Project_DoReadCompletedEventHandler1, Project_DoReadCompletedEventHandler0);
                }
                    while ((Project_DoReadCompletedEventHandler != Project_DoReadCompletedEventHandler0));
            }
            // Example: the field holds R1+R2+R1 and R1 is removed. Remove drops the later R1 and
            // produces R1+R2, so the handler stays subscribed once and still runs first.
            remove {
                Project_DoReadCompletedEventHandler Project_DoReadCompletedEventHandler = project_DoReadCompletedHandler;
                Project_DoReadCompletedEventHandler Project_DoReadCompletedEventHandler0;
                do {
                    Project_DoReadCompletedEventHandler0 = Project_DoReadCompletedEventHandler;
                    Project_DoReadCompletedEventHandler Project_DoReadCompletedEventHandler1 = ((Project_DoReadCompletedEventHandler)(global::System.Delegate.Remove(Project_DoReadCompletedEventHandler0, value)));
                    Project_DoReadCompletedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref project_DoReadCompletedHandler, Project_DoReadCompletedEventHandler1, Project_DoReadCompletedEventHandler0);
                }
                    while ((Project_DoReadCompletedEventHandler != Project_DoReadCompletedEventHandler0));
            }
        }

        /// <summary>
        /// Completion event for the second project read call. It is subscribed separately from the
        /// first read event.
        /// </summary>
        public event Project_DoReadV2CompletedEventHandler Project_DoReadV2Completed {
            // A subscription change cannot leave the field half updated, because the only write in
            // either accessor is the single atomic swap.
            add {
                Project_DoReadV2CompletedEventHandler Project_DoReadV2CompletedEventHandler = project_DoReadV2CompletedHandler;
                Project_DoReadV2CompletedEventHandler Project_DoReadV2CompletedEventHandler0;
                do {
                    Project_DoReadV2CompletedEventHandler0 = Project_DoReadV2CompletedEventHandler;
                    // With a null snapshot and a handler H, Combine gives back H itself rather
                    // than a copy. After the first subscription, the field refers to the very
                    // delegate the caller passed.
                    Project_DoReadV2CompletedEventHandler Project_DoReadV2CompletedEventHandler1 = ((Project_DoReadV2CompletedEventHandler)(global::System.Delegate.Combine(Project_DoReadV2CompletedEventHandler0, value)));
                    // The loop retries on a lost race, so no concurrent change is dropped.
                    Project_DoReadV2CompletedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref project_DoReadV2CompletedHandler, Project_DoReadV2CompletedEventHandler1, Project_DoReadV2CompletedEventHandler0);
                }
                    while ((Project_DoReadV2CompletedEventHandler != Project_DoReadV2CompletedEventHandler0));
            }
            // Two threads each remove a different handler from P+Q: one computes Q and the other
            // computes P. Whichever swaps first wins. The other's swap fails, it rebuilds from the
            // survivor, and its removal leaves null, so both removals take effect.
            remove {
                Project_DoReadV2CompletedEventHandler Project_DoReadV2CompletedEventHandler = project_DoReadV2CompletedHandler;
                Project_DoReadV2CompletedEventHandler Project_DoReadV2CompletedEventHandler0;
                do {
                    Project_DoReadV2CompletedEventHandler0 = Project_DoReadV2CompletedEventHandler;
                    Project_DoReadV2CompletedEventHandler Project_DoReadV2CompletedEventHandler1 = ((Project_DoReadV2CompletedEventHandler)(global::System.Delegate.Remove(Project_DoReadV2CompletedEventHandler0, value)));
                    Project_DoReadV2CompletedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref project_DoReadV2CompletedHandler, Project_DoReadV2CompletedEventHandler1, Project_DoReadV2CompletedEventHandler0);
                }
                    while ((Project_DoReadV2CompletedEventHandler != Project_DoReadV2CompletedEventHandler0));
            }
        }

        /// <summary>
        /// Completion event for project update. It uses the same compare-and-swap subscription.
        /// </summary>
        public event Project_DoUpdateCompletedEventHandler Project_DoUpdateCompleted {
            // Example of three competing adders on an empty field: all read null and build
            // one-handler lists. One swap succeeds, and the other two fail and retry from that
            // list. One of those succeeds next, and the last needs a third pass. The final list
            // holds all three handlers in the order the swaps landed, not the order the calls
            // began.
            add {
                Project_DoUpdateCompletedEventHandler Project_DoUpdateCompletedEventHandler = project_DoUpdateCompletedHandler;
                Project_DoUpdateCompletedEventHandler Project_DoUpdateCompletedEventHandler0;
                do {
                    Project_DoUpdateCompletedEventHandler0 = Project_DoUpdateCompletedEventHandler;
                    Project_DoUpdateCompletedEventHandler Project_DoUpdateCompletedEventHandler1 = ((Project_DoUpdateCompletedEventHandler)(global::System.Delegate.Combine(Project_DoUpdateCompletedEventHandler0, value)));
                    // The swap succeeds only against an unchanged snapshot. Otherwise the loop
                    // retries.
                    Project_DoUpdateCompletedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref project_DoUpdateCompletedHandler, Project_DoUpdateCompletedEventHandler1, Project_DoUpdateCompletedEventHandler0);
                }
                    while ((Project_DoUpdateCompletedEventHandler != Project_DoUpdateCompletedEventHandler0));
            }
            // If two threads remove the same delegate from U+U at once, each removes one
            // occurrence. The first stores U, and the second fails, recomputes from U and stores
            // null.
            remove {
                Project_DoUpdateCompletedEventHandler Project_DoUpdateCompletedEventHandler = project_DoUpdateCompletedHandler;
                Project_DoUpdateCompletedEventHandler Project_DoUpdateCompletedEventHandler0;
                do {
                    Project_DoUpdateCompletedEventHandler0 = Project_DoUpdateCompletedEventHandler;
                    Project_DoUpdateCompletedEventHandler Project_DoUpdateCompletedEventHandler1 = ((Project_DoUpdateCompletedEventHandler)(global::System.Delegate.Remove(Project_DoUpdateCompletedEventHandler0, value)));
                    Project_DoUpdateCompletedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref project_DoUpdateCompletedHandler, Project_DoUpdateCompletedEventHandler1, Project_DoUpdateCompletedEventHandler0);
                }
                    while ((Project_DoUpdateCompletedEventHandler != Project_DoUpdateCompletedEventHandler0));
            }
        }

        /// <summary>
        /// Completion event for the second project update call. It has its own field and its own
        /// handlers.
        /// </summary>
        public event Project_DoUpdateV2CompletedEventHandler Project_DoUpdateV2Completed {
            // value may come from any thread, and nothing here ties a subscription to the thread
            // that made it. Which thread later runs the handler depends on how the event is
            // raised, not on this accessor.
            add {
                Project_DoUpdateV2CompletedEventHandler Project_DoUpdateV2CompletedEventHandler = project_DoUpdateV2CompletedHandler;
                Project_DoUpdateV2CompletedEventHandler Project_DoUpdateV2CompletedEventHandler0;
                do {
                    Project_DoUpdateV2CompletedEventHandler0 = Project_DoUpdateV2CompletedEventHandler;
                    Project_DoUpdateV2CompletedEventHandler Project_DoUpdateV2CompletedEventHandler1 = ((Project_DoUpdateV2CompletedEventHandler)(global::System.Delegate.Combine(Project_DoUpdateV2CompletedEventHandler0, value)));
                    // The loop retries until the swap sees the snapshot it read.
                    Project_DoUpdateV2CompletedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref project_DoUpdateV2CompletedHandler, Project_DoUpdateV2CompletedEventHandler1, Project_DoUpdateV2CompletedEventHandler0);
                }
                    while ((Project_DoUpdateV2CompletedEventHandler != Project_DoUpdateV2CompletedEventHandler0));
            }
            // Remove, like add, returns nothing, so the caller learns neither whether value was
            // found nor how many handlers remain.
            remove {
                Project_DoUpdateV2CompletedEventHandler Project_DoUpdateV2CompletedEventHandler = project_DoUpdateV2CompletedHandler;
                Project_DoUpdateV2CompletedEventHandler Project_DoUpdateV2CompletedEventHandler0;
                do {
                    Project_DoUpdateV2CompletedEventHandler0 = Project_DoUpdateV2CompletedEventHandler;
                    Project_DoUpdateV2CompletedEventHandler Project_DoUpdateV2CompletedEventHandler1 = ((Project_DoUpdateV2CompletedEventHandler)(global::System.Delegate.Remove(Project_DoUpdateV2CompletedEventHandler0, value)));
                    Project_DoUpdateV2CompletedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref project_DoUpdateV2CompletedHandler, Project_DoUpdateV2CompletedEventHandler1, Project_DoUpdateV2CompletedEventHandler0);
                }
                    while ((Project_DoUpdateV2CompletedEventHandler != Project_DoUpdateV2CompletedEventHandler0));
            }
        }

        /// <summary>
        /// Completion event for project deletion. It uses the same lock-free add and remove.
        /// </summary>
        public event Project_DoDeleteCompletedEventHandler Project_DoDeleteCompleted {
            // A handler for a static method has no target object, so it is matched by method
            // alone. Two instance handlers for the same method on different objects are separate
            // entries, and each needs its own removal.
            add {
                Project_DoDeleteCompletedEventHandler Project_DoDeleteCompletedEventHandler = project_DoDeleteCompletedHandler;
                Project_DoDeleteCompletedEventHandler Project_DoDeleteCompletedEventHandler0;
                do {
                    Project_DoDeleteCompletedEventHandler0 = Project_DoDeleteCompletedEventHandler;
                    Project_DoDeleteCompletedEventHandler Project_DoDeleteCompletedEventHandler1 = ((Project_DoDeleteCompletedEventHandler)(global::System.Delegate.Combine(Project_DoDeleteCompletedEventHandler0, value)));
                    // A concurrent change makes the swap fail, and the loop then retries.
                    Project_DoDeleteCompletedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref project_DoDeleteCompletedHandler, Project_DoDeleteCompletedEventHandler1, Project_DoDeleteCompletedEventHandler0);
                }
                    while ((Project_DoDeleteCompletedEventHandler != Project_DoDeleteCompletedEventHandler0));
            }
            // Passing the whole current list as value removes it entirely: with the field D+E,
            // removing D+E gives null, and the event is back to having no subscribers.
            remove {
                Project_DoDeleteCompletedEventHandler Project_DoDeleteCompletedEventHandler = project_DoDeleteCompletedHandler;
                Project_DoDeleteCompletedEventHandler Project_DoDeleteCompletedEventHandler0;
                do {
                    Project_DoDeleteCompletedEventHandler0 = Project_DoDeleteCompletedEventHandler;
                    Project_DoDeleteCompletedEventHandler Project_DoDeleteCompletedEventHandler1 = ((Project_DoDeleteCompletedEventHandler)(global::System.Delegate.Remove(Project_DoDeleteCompletedEventHandler0, value)));
                    Project_DoDeleteCompletedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref project_DoDeleteCompletedHandler, Project_DoDeleteCompletedEventHandler1, Project_DoDeleteCompletedEventHandler0);
                }
                    while ((Project_DoDeleteCompletedEventHandler != Project_DoDeleteCompletedEventHandler0));
            }
        }

        /// <summary>
        /// Completion event for project validation. It uses the same compare-and-swap pattern.
        /// </summary>
        public event Project_DoValidateCompletedEventHandler Project_DoValidateCompleted {
            // Under steady contention one caller may repeat the loop many times, since every pass
            // it loses to another thread's swap sends it round again. The loop never blocks or
            // sleeps between tries.
            add {
                Project_DoValidateCompletedEventHandler Project_DoValidateCompletedEventHandler = project_DoValidateCompletedHandler;
                Project_DoValidateCompletedEventHandler Project_DoValidateCompletedEventHandler0;
                do {
                    Project_DoValidateCompletedEventHandler0 = Project_DoValidateCompletedEventHandler;
                    Project_DoValidateCompletedEventHandler Project_DoValidateCompletedEventHandler1 = ((Project_DoValidateCompletedEventHandler)(global::System.Delegate.Combine(Project_DoValidateCompletedEventHandler0, value)));
                    // The loop retries until no other thread changed the field during the pass.
                    Project_DoValidateCompletedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref project_DoValidateCompletedHandler, Project_DoValidateCompletedEventHandler1, Project_DoValidateCompletedEventHandler0);
                }
                    while ((Project_DoValidateCompletedEventHandler != Project_DoValidateCompletedEventHandler0));
            }
            // Even when the candidate equals the snapshot, as when value is not subscribed, the
            // swap still runs. It stores the same reference back, and the loop ends at once.
            remove {
                Project_DoValidateCompletedEventHandler Project_DoValidateCompletedEventHandler = project_DoValidateCompletedHandler;
                Project_DoValidateCompletedEventHandler Project_DoValidateCompletedEventHandler0;
                do {
                    Project_DoValidateCompletedEventHandler0 = Project_DoValidateCompletedEventHandler;
                    Project_DoValidateCompletedEventHandler Project_DoValidateCompletedEventHandler1 = ((Project_DoValidateCompletedEventHandler)(global::System.Delegate.Remove(Project_DoValidateCompletedEventHandler0, value)));
                    Project_DoValidateCompletedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref project_DoValidateCompletedHandler, Project_DoValidateCompletedEventHandler1, Project_DoValidateCompletedEventHandler0);
                }
                    while ((Project_DoValidateCompletedEventHandler != Project_DoValidateCompletedEventHandler0));
            }
        }

        /// <summary>
        /// Completion event for the project list call. It uses the same lock-free subscription.
        /// </summary>
        public event Project_DoGetListCompletedEventHandler Project_DoGetListCompleted {
            // Example with a list in use: a completion has read L+M and is partway through calling
            // L when this accessor adds N. That notification still calls only L and M, and N is
            // first called by the next completion that reads the field.
            add {
                Project_DoGetListCompletedEventHandler Project_DoGetListCompletedEventHandler = project_DoGetListCompletedHandler;
                Project_DoGetListCompletedEventHandler Project_DoGetListCompletedEventHandler0;
                do {
                    Project_DoGetListCompletedEventHandler0 = Project_DoGetListCompletedEventHandler;
                    Project_DoGetListCompletedEventHandler Project_DoGetListCompletedEventHandler1 = ((Project_DoGetListCompletedEventHandler)(global::System.Delegate.Combine(Project_DoGetListCompletedEventHandler0, value)));
                    // The swap succeeds only when the field still equals the snapshot.
                    Project_DoGetListCompletedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref project_DoGetListCompletedHandler, Project_DoGetListCompletedEventHandler1, Project_DoGetListCompletedEventHandler0);
                }
                    while ((Project_DoGetListCompletedEventHandler != Project_DoGetListCompletedEventHandler0));
            }
            // Removing a handler from inside that handler's own call is allowed. The list being
            // invoked does not change, so the current notification finishes and only later ones
            // skip the handler.
            remove {
                Project_DoGetListCompletedEventHandler Project_DoGetListCompletedEventHandler = project_DoGetListCompletedHandler;
                Project_DoGetListCompletedEventHandler Project_DoGetListCompletedEventHandler0;
                do {
                    Project_DoGetListCompletedEventHandler0 = Project_DoGetListCompletedEventHandler;
                    Project_DoGetListCompletedEventHandler Project_DoGetListCompletedEventHandler1 = ((Project_DoGetListCompletedEventHandler)(global::System.Delegate.Remove(Project_DoGetListCompletedEventHandler0, value)));
                    Project_DoGetListCompletedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref project_DoGetListCompletedHandler, Project_DoGetListCompletedEventHandler1, Project_DoGetListCompletedEventHandler0);
                }
                    while ((Project_DoGetListCompletedEventHandler != Project_DoGetListCompletedEventHandler0));
            }
        }

        /// <summary>
        /// Completion event for the second project list call. It is separate from the first list
        /// event.
        /// </summary>
        public event Project_DoGetListV2CompletedEventHandler Project_DoGetListV2Completed {
            // Subscribing from inside a handler of this same event is also allowed and cannot
            // deadlock, since there is no lock to re-enter. The new handler joins only later
            // notifications.
            add {
                Project_DoGetListV2CompletedEventHandler Project_DoGetListV2CompletedEventHandler = project_DoGetListV2CompletedHandler;
                Project_DoGetListV2CompletedEventHandler Project_DoGetListV2CompletedEventHandler0;
                do {
                    Project_DoGetListV2CompletedEventHandler0 = Project_DoGetListV2CompletedEventHandler;
                    Project_DoGetListV2CompletedEventHandler Project_DoGetListV2CompletedEventHandler1 = ((Project_DoGetListV2CompletedEventHandler)(global::System.Delegate.Combine(Project_DoGetListV2CompletedEventHandler0, value)));
                    // The loop retries on contention, so no subscriber is lost.
                    Project_DoGetListV2CompletedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref project_DoGetListV2CompletedHandler, Project_DoGetListV2CompletedEventHandler1, Project_DoGetListV2CompletedEventHandler0);
                }
                    while ((Project_DoGetListV2CompletedEventHandler != Project_DoGetListV2CompletedEventHandler0));
            }
            // The -= operator on this event calls this accessor and passes the right-hand delegate
            // as value.
            remove {
                Project_DoGetListV2CompletedEventHandler Project_DoGetListV2CompletedEventHandler = project_DoGetListV2CompletedHandler;
                Project_DoGetListV2CompletedEventHandler Project_DoGetListV2CompletedEventHandler0;
                do {
                    Project_DoGetListV2CompletedEventHandler0 = Project_DoGetListV2CompletedEventHandler;
                    Project_DoGetListV2CompletedEventHandler Project_DoGetListV2CompletedEventHandler1 = ((Project_DoGetListV2CompletedEventHandler)(global::System.Delegate.Remove(Project_DoGetListV2CompletedEventHandler0, value)));
                    Project_DoGetListV2CompletedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref project_DoGetListV2CompletedHandler, Project_DoGetListV2CompletedEventHandler1, Project_DoGetListV2CompletedEventHandler0);
                }
                    while ((Project_DoGetListV2CompletedEventHandler != Project_DoGetListV2CompletedEventHandler0));
            }
        }

        /// <summary>
        /// Completion event for reading an activity. It uses the same lock-free add and remove.
        /// </summary>
        public event Activity_DoReadCompletedEventHandler Activity_DoReadCompleted {
            // Bound on retries: if k changes by other threads land on this field while this call
            // runs, the call fails at most k times. Each failure refreshes the snapshot, so a
            // change can cause only one failure.
            add {
                Activity_DoReadCompletedEventHandler Activity_DoReadCompletedEventHandler = activity_DoReadCompletedHandler;
                Activity_DoReadCompletedEventHandler Activity_DoReadCompletedEventHandler0;
                do {
                    Activity_DoReadCompletedEventHandler0 = Activity_DoReadCompletedEventHandler;
                    Activity_DoReadCompletedEventHandler Activity_DoReadCompletedEventHandler1 = ((Activity_DoReadCompletedEventHandler)(global::System.Delegate.Combine(Activity_DoReadCompletedEventHandler0, value)));
                    // The swap succeeds only against the unchanged snapshot. Otherwise the loop
                    // retries.
                    Activity_DoReadCompletedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref activity_DoReadCompletedHandler, Activity_DoReadCompletedEventHandler1, Activity_DoReadCompletedEventHandler0);
                }
                    while ((Activity_DoReadCompletedEventHandler != Activity_DoReadCompletedEventHandler0));
            }
            // Example: the field holds only A, and this call removes A while another thread adds
            // B. If the add wins, the removal rebuilds from A+B and stores B. If the removal wins,
            // the add rebuilds from null and stores B. Either way B alone remains.
            remove {
                Activity_DoReadCompletedEventHandler Activity_DoReadCompletedEventHandler = activity_DoReadCompletedHandler;
                Activity_DoReadCompletedEventHandler Activity_DoReadCompletedEventHandler0;
                do {
                    Activity_DoReadCompletedEventHandler0 = Activity_DoReadCompletedEventHandler;
                    Activity_DoReadCompletedEventHandler Activity_DoReadCompletedEventHandler1 = ((Activity_DoReadCompletedEventHandler)(global::System.Delegate.Remove(Activity_DoReadCompletedEventHandler0, value)));
                    Activity_DoReadCompletedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref activity_DoReadCompletedHandler, Activity_DoReadCompletedEventHandler1, Activity_DoReadCompletedEventHandler0);
                }
                    while ((Activity_DoReadCompletedEventHandler != Activity_DoReadCompletedEventHandler0));
            }
        }

        /// <summary>
        /// Completion event for the activity list call. It uses the same compare-and-swap
        /// subscription.
        /// </summary>
        public event Activity_DoGetListCompletedEventHandler Activity_DoGetListCompleted {
            // Nothing limits the number of subscribers. Every handler stays in the list until it
            // is explicitly removed, so a long-lived client keeps a handler for every += that is
            // not paired with a -=.
            add {
                Activity_DoGetListCompletedEventHandler Activity_DoGetListCompletedEventHandler = activity_DoGetListCompletedHandler;
                Activity_DoGetListCompletedEventHandler Activity_DoGetListCompletedEventHandler0;
                do {
                    Activity_DoGetListCompletedEventHandler0 = Activity_DoGetListCompletedEventHandler;
                    Activity_DoGetListCompletedEventHandler Activity_DoGetListCompletedEventHandler1 = ((Activity_DoGetListCompletedEventHandler)(global::System.Delegate.Combine(Activity_DoGetListCompletedEventHandler0, value)));
                    // The loop retries when another thread changed the list first.
                    Activity_DoGetListCompletedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref activity_DoGetListCompletedHandler, Activity_DoGetListCompletedEventHandler1, Activity_DoGetListCompletedEventHandler0);
                }
                    while ((Activity_DoGetListCompletedEventHandler != Activity_DoGetListCompletedEventHandler0));
            }
            // Unsubscribing does not cancel a call already under way. It only changes which
            // handlers the list holds when that call's completion reads the field.
            remove {
                Activity_DoGetListCompletedEventHandler Activity_DoGetListCompletedEventHandler = activity_DoGetListCompletedHandler;
                Activity_DoGetListCompletedEventHandler Activity_DoGetListCompletedEventHandler0;
                do {
                    Activity_DoGetListCompletedEventHandler0 = Activity_DoGetListCompletedEventHandler;
                    Activity_DoGetListCompletedEventHandler Activity_DoGetListCompletedEventHandler1 = ((Activity_DoGetListCompletedEventHandler)(global::System.Delegate.Remove(Activity_DoGetListCompletedEventHandler0, value)));
                    Activity_DoGetListCompletedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref activity_DoGetListCompletedHandler, Activity_DoGetListCompletedEventHandler1, Activity_DoGetListCompletedEventHandler0);
                }
                    while ((Activity_DoGetListCompletedEventHandler != Activity_DoGetListCompletedEventHandler0));
            }
        }

        /// <summary>
        /// Completion event for the contract profile list call. It uses the same lock-free pattern.
        /// </summary>
        public event ContractProfile_DoGetListCompletedEventHandler ContractProfile_DoGetListCompleted {
            // The snapshot, the candidate and the returned value are all locals. Two threads
            // running this accessor at once share nothing except
            // contractProfile_DoGetListCompletedHandler itself.
            add {
                ContractProfile_DoGetListCompletedEventHandler ContractProfile_DoGetListCompletedEventHandler = contractProfile_DoGetListCompletedHandler;
                ContractProfile_DoGetListCompletedEventHandler ContractProfile_DoGetListCompletedEventHandler0;
                do {
                    ContractProfile_DoGetListCompletedEventHandler0 = ContractProfile_DoGetListCompletedEventHandler;
                    ContractProfile_DoGetListCompletedEventHandler ContractProfile_DoGetListCompletedEventHandler1 = ((ContractProfile_DoGetListCompletedEventHandler)(global::System.Delegate.Combine(ContractProfile_DoGetListCompletedEventHandler0, value)));
                    // The swap succeeds only when no other thread changed the field since the
                    // snapshot.
                    ContractProfile_DoGetListCompletedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref contractProfile_DoGetListCompletedHandler, ContractProfile_DoGetListCompletedEventHandler1, ContractProfile_DoGetListCompletedEventHandler0);
                }
                    while ((ContractProfile_DoGetListCompletedEventHandler != ContractProfile_DoGetListCompletedEventHandler0));
            }
            // Example: the field holds G+H+G and G+H is removed. Remove finds G+H as a run at the
            // start of the list and leaves G.
            remove {
                ContractProfile_DoGetListCompletedEventHandler ContractProfile_DoGetListCompletedEventHandler = contractProfile_DoGetListCompletedHandler;
                ContractProfile_DoGetListCompletedEventHandler ContractProfile_DoGetListCompletedEventHandler0;
                do {
                    ContractProfile_DoGetListCompletedEventHandler0 = ContractProfile_DoGetListCompletedEventHandler;
                    ContractProfile_DoGetListCompletedEventHandler ContractProfile_DoGetListCompletedEventHandler1 = ((ContractProfile_DoGetListCompletedEventHandler)(global::System.Delegate.Remove(ContractProfile_DoGetListCompletedEventHandler0, value)));
                    ContractProfile_DoGetListCompletedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref contractProfile_DoGetListCompletedHandler, ContractProfile_DoGetListCompletedEventHandler1, ContractProfile_DoGetListCompletedEventHandler0);
                }
                    while ((ContractProfile_DoGetListCompletedEventHandler != ContractProfile_DoGetListCompletedEventHandler0));
            }
        }

        /// <summary>
        /// Completion event for reading a contract profile. It uses the same compare-and-swap add
        /// and remove.
        /// </summary>
        public event ContractProfile_DoReadCompletedEventHandler ContractProfile_DoReadCompleted {
            // The order of handlers added by different threads is fixed by which swap lands first.
            // If one thread adds P while another adds Q, the list may end as P+Q or as Q+P.
            add {
                ContractProfile_DoReadCompletedEventHandler ContractProfile_DoReadCompletedEventHandler = contractProfile_DoReadCompletedHandler;
                ContractProfile_DoReadCompletedEventHandler ContractProfile_DoReadCompletedEventHandler0;
                do {
                    ContractProfile_DoReadCompletedEventHandler0 = ContractProfile_DoReadCompletedEventHandler;
                    ContractProfile_DoReadCompletedEventHandler ContractProfile_DoReadCompletedEventHandler1 = ((ContractProfile_DoReadCompletedEventHandler)(global::System.Delegate.Combine(ContractProfile_DoReadCompletedEventHandler0, value)));
                    // The loop retries until the snapshot matches the field.
                    ContractProfile_DoReadCompletedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref contractProfile_DoReadCompletedHandler, ContractProfile_DoReadCompletedEventHandler1, ContractProfile_DoReadCompletedEventHandler0);
                }
                    while ((ContractProfile_DoReadCompletedEventHandler != ContractProfile_DoReadCompletedEventHandler0));
            }
            // Removing one entry from inside a longer list still works: removing S from R+S+T
            // gives R+T, because S is a run of one entry.
            remove {
                ContractProfile_DoReadCompletedEventHandler ContractProfile_DoReadCompletedEventHandler = contractProfile_DoReadCompletedHandler;
                ContractProfile_DoReadCompletedEventHandler ContractProfile_DoReadCompletedEventHandler0;
                do {
                    ContractProfile_DoReadCompletedEventHandler0 = ContractProfile_DoReadCompletedEventHandler;
                    ContractProfile_DoReadCompletedEventHandler ContractProfile_DoReadCompletedEventHandler1 = ((ContractProfile_DoReadCompletedEventHandler)(global::System.Delegate.Remove(ContractProfile_DoReadCompletedEventHandler0, value)));
                    ContractProfile_DoReadCompletedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref contractProfile_DoReadCompletedHandler, ContractProfile_DoReadCompletedEventHandler1, ContractProfile_DoReadCompletedEventHandler0);
                }
                    while ((ContractProfile_DoReadCompletedEventHandler != ContractProfile_DoReadCompletedEventHandler0));
            }
        }

        /// <summary>
        /// Completion event for reading a contract. It uses the same lock-free subscription.
        /// </summary>
        public event Contract_DoReadCompletedEventHandler Contract_DoReadCompleted {
            // Because the comparand is the snapshot this pass was built from, a candidate built
            // from an older read is never published, and a stale list cannot overwrite a newer
            // one.
            add {
                Contract_DoReadCompletedEventHandler Contract_DoReadCompletedEventHandler = contract_DoReadCompletedHandler;
                Contract_DoReadCompletedEventHandler Contract_DoReadCompletedEventHandler0;
                do {
                    Contract_DoReadCompletedEventHandler0 = Contract_DoReadCompletedEventHandler;
                    Contract_DoReadCompletedEventHandler Contract_DoReadCompletedEventHandler1 = ((Contract_DoReadCompletedEventHandler)(global::System.Delegate.Combine(Contract_DoReadCompletedEventHandler0, value)));
                    // A lost race makes the swap fail, and the loop then retries.
                    Contract_DoReadCompletedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref contract_DoReadCompletedHandler, Contract_DoReadCompletedEventHandler1, Contract_DoReadCompletedEventHandler0);
                }
                    while ((Contract_DoReadCompletedEventHandler != Contract_DoReadCompletedEventHandler0));
            }
            // However many threads change the field meanwhile, this call removes exactly one
            // matching run in total, because only the pass whose swap succeeds has any effect.
            remove {
                Contract_DoReadCompletedEventHandler Contract_DoReadCompletedEventHandler = contract_DoReadCompletedHandler;
                Contract_DoReadCompletedEventHandler Contract_DoReadCompletedEventHandler0;
                do {
                    Contract_DoReadCompletedEventHandler0 = Contract_DoReadCompletedEventHandler;
                    Contract_DoReadCompletedEventHandler Contract_DoReadCompletedEventHandler1 = ((Contract_DoReadCompletedEventHandler)(global::System.Delegate.Remove(Contract_DoReadCompletedEventHandler0, value)));
                    Contract_DoReadCompletedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref contract_DoReadCompletedHandler, Contract_DoReadCompletedEventHandler1, Contract_DoReadCompletedEventHandler0);
                }
                    while ((Contract_DoReadCompletedEventHandler != Contract_DoReadCompletedEventHandler0));
            }
        }

        /// <summary>
        /// Completion event for the contract list call. It uses the same compare-and-swap pattern.
        /// </summary>
        public event Contract_DoGetListCompletedEventHandler Contract_DoGetListCompleted {
            // The list stores the delegate the caller passed, with exactly the target object and
            // method the caller chose. Later notifications invoke that same delegate.
            add {
                Contract_DoGetListCompletedEventHandler Contract_DoGetListCompletedEventHandler = contract_DoGetListCompletedHandler;
                Contract_DoGetListCompletedEventHandler Contract_DoGetListCompletedEventHandler0;
                do {
                    Contract_DoGetListCompletedEventHandler0 = Contract_DoGetListCompletedEventHandler;
                    Contract_DoGetListCompletedEventHandler Contract_DoGetListCompletedEventHandler1 = ((Contract_DoGetListCompletedEventHandler)(global::System.Delegate.Combine(Contract_DoGetListCompletedEventHandler0, value)));
                    // The swap succeeds only against the unchanged snapshot.
                    Contract_DoGetListCompletedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref contract_DoGetListCompletedHandler, Contract_DoGetListCompletedEventHandler1, Contract_DoGetListCompletedEventHandler0);
                }
                    while ((Contract_DoGetListCompletedEventHandler != Contract_DoGetListCompletedEventHandler0));
            }
            // Example: the field holds J+K+L, and this call removes K+L while another thread
            // removes J. Whichever succeeds first, the other rebuilds from what is left, and after
            // both have run the field is null.
            remove {
                Contract_DoGetListCompletedEventHandler Contract_DoGetListCompletedEventHandler = contract_DoGetListCompletedHandler;
                Contract_DoGetListCompletedEventHandler Contract_DoGetListCompletedEventHandler0;
                do {
                    Contract_DoGetListCompletedEventHandler0 = Contract_DoGetListCompletedEventHandler;
                    Contract_DoGetListCompletedEventHandler Contract_DoGetListCompletedEventHandler1 = ((Contract_DoGetListCompletedEventHandler)(global::System.Delegate.Remove(Contract_DoGetListCompletedEventHandler0, value)));
                    Contract_DoGetListCompletedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref contract_DoGetListCompletedHandler, Contract_DoGetListCompletedEventHandler1, Contract_DoGetListCompletedEventHandler0);
                }
                    while ((Contract_DoGetListCompletedEventHandler != Contract_DoGetListCompletedEventHandler0));
            }
        }

        /// <summary>
        /// Completion event for contract creation. It uses the same lock-free add and remove.
        /// </summary>
        public event Contract_DoCreateCompletedEventHandler Contract_DoCreateCompleted {
            // Adding a delegate that is already combined, such as X+Y, appends both entries. They
            // can later be removed together with -= (X+Y) while still adjacent, or one at a time.
            add {
                Contract_DoCreateCompletedEventHandler Contract_DoCreateCompletedEventHandler = contract_DoCreateCompletedHandler;
                Contract_DoCreateCompletedEventHandler Contract_DoCreateCompletedEventHandler0;
                do {
                    Contract_DoCreateCompletedEventHandler0 = Contract_DoCreateCompletedEventHandler;
                    Contract_DoCreateCompletedEventHandler Contract_DoCreateCompletedEventHandler1 = ((Contract_DoCreateCompletedEventHandler)(global::System.Delegate.Combine(Contract_DoCreateCompletedEventHandler0, value)));
                    // The loop retries when another thread changed the list first.
                    Contract_DoCreateCompletedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref contract_DoCreateCompletedHandler, Contract_DoCreateCompletedEventHandler1, Contract_DoCreateCompletedEventHandler0);
                }
                    while ((Contract_DoCreateCompletedEventHandler != Contract_DoCreateCompletedEventHandler0));
            }
            // A different but equal delegate removes an entry: a new delegate made from the same
            // instance method on the same object matches one added earlier, so the caller need not
            // keep the original instance.
            remove {
                Contract_DoCreateCompletedEventHandler Contract_DoCreateCompletedEventHandler = contract_DoCreateCompletedHandler;
                Contract_DoCreateCompletedEventHandler Contract_DoCreateCompletedEventHandler0;
                do {
                    Contract_DoCreateCompletedEventHandler0 = Contract_DoCreateCompletedEventHandler;
                    Contract_DoCreateCompletedEventHandler Contract_DoCreateCompletedEventHandler1 = ((Contract_DoCreateCompletedEventHandler)(global::System.Delegate.Remove(Contract_DoCreateCompletedEventHandler0, value)));
                    Contract_DoCreateCompletedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref contract_DoCreateCompletedHandler, Contract_DoCreateCompletedEventHandler1, Contract_DoCreateCompletedEventHandler0);
                }
                    while ((Contract_DoCreateCompletedEventHandler != Contract_DoCreateCompletedEventHandler0));
            }
        }

        /// <summary>
        /// Completion event for contract update. It uses the same compare-and-swap subscription.
        /// </summary>
        public event Contract_DoUpdateCompletedEventHandler Contract_DoUpdateCompleted {
            // This accessor only appends. It never reorders or drops existing entries, so handlers
            // already present keep their relative order.
            add {
                Contract_DoUpdateCompletedEventHandler Contract_DoUpdateCompletedEventHandler = contract_DoUpdateCompletedHandler;
                Contract_DoUpdateCompletedEventHandler Contract_DoUpdateCompletedEventHandler0;
                do {
                    Contract_DoUpdateCompletedEventHandler0 = Contract_DoUpdateCompletedEventHandler;
                    Contract_DoUpdateCompletedEventHandler Contract_DoUpdateCompletedEventHandler1 = ((Contract_DoUpdateCompletedEventHandler)(global::System.Delegate.Combine(Contract_DoUpdateCompletedEventHandler0, value)));
                    // The swap succeeds only when the field still holds the snapshot.
                    Contract_DoUpdateCompletedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref contract_DoUpdateCompletedHandler, Contract_DoUpdateCompletedEventHandler1, Contract_DoUpdateCompletedEventHandler0);
                }
                    while ((Contract_DoUpdateCompletedEventHandler != Contract_DoUpdateCompletedEventHandler0));
            }
            // Each call removes at most one matching run, whether value holds one handler or
            // several.
            remove {
                Contract_DoUpdateCompletedEventHandler Contract_DoUpdateCompletedEventHandler = contract_DoUpdateCompletedHandler;
                Contract_DoUpdateCompletedEventHandler Contract_DoUpdateCompletedEventHandler0;
                do {
                    Contract_DoUpdateCompletedEventHandler0 = Contract_DoUpdateCompletedEventHandler;
                    Contract_DoUpdateCompletedEventHandler Contract_DoUpdateCompletedEventHandler1 = ((Contract_DoUpdateCompletedEventHandler)(global::System.Delegate.Remove(Contract_DoUpdateCompletedEventHandler0, value)));
                    Contract_DoUpdateCompletedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref contract_DoUpdateCompletedHandler, Contract_DoUpdateCompletedEventHandler1, Contract_DoUpdateCompletedEventHandler0);
                }
                    while ((Contract_DoUpdateCompletedEventHandler != Contract_DoUpdateCompletedEventHandler0));
            }
        }

        /// <summary>
        /// Completion event for contract approval. It uses the same lock-free pattern.
        /// </summary>
        public event Contract_DoApproveCompletedEventHandler Contract_DoApproveCompleted {
            // Stepping through one failed pass: the snapshot holds A and the candidate is A+Z, but
            // another thread has already stored A+B. CompareExchange leaves A+B in place and
            // returns it. A+B does not equal A, so the loop builds A+B+Z and tries again.
            add {
                Contract_DoApproveCompletedEventHandler Contract_DoApproveCompletedEventHandler = contract_DoApproveCompletedHandler;
                Contract_DoApproveCompletedEventHandler Contract_DoApproveCompletedEventHandler0;
                do {
                    Contract_DoApproveCompletedEventHandler0 = Contract_DoApproveCompletedEventHandler;
                    Contract_DoApproveCompletedEventHandler Contract_DoApproveCompletedEventHandler1 = ((Contract_DoApproveCompletedEventHandler)(global::System.Delegate.Combine(Contract_DoApproveCompletedEventHandler0, value)));
                    // The loop retries on contention, so no concurrent change is lost.
                    Contract_DoApproveCompletedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref contract_DoApproveCompletedHandler, Contract_DoApproveCompletedEventHandler1, Contract_DoApproveCompletedEventHandler0);
                }
                    while ((Contract_DoApproveCompletedEventHandler != Contract_DoApproveCompletedEventHandler0));
            }
            // Removal never adds entries, so it cannot cause a handler to be called that was not
            // already subscribed.
            remove {
                Contract_DoApproveCompletedEventHandler Contract_DoApproveCompletedEventHandler = contract_DoApproveCompletedHandler;
                Contract_DoApproveCompletedEventHandler Contract_DoApproveCompletedEventHandler0;
                do {
                    Contract_DoApproveCompletedEventHandler0 = Contract_DoApproveCompletedEventHandler;
                    Contract_DoApproveCompletedEventHandler Contract_DoApproveCompletedEventHandler1 = ((Contract_DoApproveCompletedEventHandler)(global::System.Delegate.Remove(Contract_DoApproveCompletedEventHandler0, value)));
                    Contract_DoApproveCompletedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref contract_DoApproveCompletedHandler, Contract_DoApproveCompletedEventHandler1, Contract_DoApproveCompletedEventHandler0);
                }
                    while ((Contract_DoApproveCompletedEventHandler != Contract_DoApproveCompletedEventHandler0));
            }
        }

        /// <summary>
        /// Completion event for contract rejection. It uses the same compare-and-swap add and
        /// remove.
        /// </summary>
        public event Contract_DoRejectCompletedEventHandler Contract_DoRejectCompleted {
            // Subscribing the same method from two different objects adds two entries. When the
            // list is invoked, each runs with its own instance.
            add {
                Contract_DoRejectCompletedEventHandler Contract_DoRejectCompletedEventHandler = contract_DoRejectCompletedHandler;
                Contract_DoRejectCompletedEventHandler Contract_DoRejectCompletedEventHandler0;
                do {
                    Contract_DoRejectCompletedEventHandler0 = Contract_DoRejectCompletedEventHandler;
                    Contract_DoRejectCompletedEventHandler Contract_DoRejectCompletedEventHandler1 = ((Contract_DoRejectCompletedEventHandler)(global::System.Delegate.Combine(Contract_DoRejectCompletedEventHandler0, value)));
                    // The swap succeeds only against the unchanged snapshot. Otherwise the loop
                    // retries.
                    Contract_DoRejectCompletedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref contract_DoRejectCompletedHandler, Contract_DoRejectCompletedEventHandler1, Contract_DoRejectCompletedEventHandler0);
                }
                    while ((Contract_DoRejectCompletedEventHandler != Contract_DoRejectCompletedEventHandler0));
            }
            // If two threads remove the only handler F at once, both read F and compute null. One
            // stores null; the other's swap fails, it recomputes from null and stores null again,
            // so the second removal has no further effect.
            remove {
                Contract_DoRejectCompletedEventHandler Contract_DoRejectCompletedEventHandler = contract_DoRejectCompletedHandler;
                Contract_DoRejectCompletedEventHandler Contract_DoRejectCompletedEventHandler0;
                do {
                    Contract_DoRejectCompletedEventHandler0 = Contract_DoRejectCompletedEventHandler;
                    Contract_DoRejectCompletedEventHandler Contract_DoRejectCompletedEventHandler1 = ((Contract_DoRejectCompletedEventHandler)(global::System.Delegate.Remove(Contract_DoRejectCompletedEventHandler0, value)));
                    Contract_DoRejectCompletedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref contract_DoRejectCompletedHandler, Contract_DoRejectCompletedEventHandler1, Contract_DoRejectCompletedEventHandler0);
                }
                    while ((Contract_DoRejectCompletedEventHandler != Contract_DoRejectCompletedEventHandler0));
            }
        }

        /// <summary>
        /// Completion event for completing a contract. It uses the same lock-free subscription.
        /// </summary>
        public event Contract_DoCompleteCompletedEventHandler Contract_DoCompleteCompleted {
            // Contract_DoCompleteCompleted and Contract_DoUncompleteCompleted keep independent
            // lists, so a handler meant for both must be added to each.
            add {
                Contract_DoCompleteCompletedEventHandler Contract_DoCompleteCompletedEventHandler = contract_DoCompleteCompletedHandler;
                Contract_DoCompleteCompletedEventHandler Contract_DoCompleteCompletedEventHandler0;
                do {
                    Contract_DoCompleteCompletedEventHandler0 = Contract_DoCompleteCompletedEventHandler;
                    Contract_DoCompleteCompletedEventHandler Contract_DoCompleteCompletedEventHandler1 = ((Contract_DoCompleteCompletedEventHandler)(global::System.Delegate.Combine(Contract_DoCompleteCompletedEventHandler0, value)));
                    // The loop retries until no other thread changed the field during the pass.
                    Contract_DoCompleteCompletedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref contract_DoCompleteCompletedHandler, Contract_DoCompleteCompletedEventHandler1, Contract_DoCompleteCompletedEventHandler0);
                }
                    while ((Contract_DoCompleteCompletedEventHandler != Contract_DoCompleteCompletedEventHandler0));
            }
            // Once the last handler goes, the field is null rather than an empty list, so any code
            // that reads it must allow for null, as the completion callbacks do with their null
            // checks.
            remove {
                Contract_DoCompleteCompletedEventHandler Contract_DoCompleteCompletedEventHandler = contract_DoCompleteCompletedHandler;
                Contract_DoCompleteCompletedEventHandler Contract_DoCompleteCompletedEventHandler0;
                do {
                    Contract_DoCompleteCompletedEventHandler0 = Contract_DoCompleteCompletedEventHandler;
                    Contract_DoCompleteCompletedEventHandler Contract_DoCompleteCompletedEventHandler1 = ((Contract_DoCompleteCompletedEventHandler)(global::System.Delegate.Remove(Contract_DoCompleteCompletedEventHandler0, value)));
                    Contract_DoCompleteCompletedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref contract_DoCompleteCompletedHandler, Contract_DoCompleteCompletedEventHandler1, Contract_DoCompleteCompletedEventHandler0);
                }
                    while ((Contract_DoCompleteCompletedEventHandler != Contract_DoCompleteCompletedEventHandler0));
            }
        }

        /// <summary>
        /// Completion event for the call that reverses contract completion. It has its own field,
        /// separate from the complete event, so handlers on one are never invoked for the other.
        /// </summary>
        public event Contract_DoUncompleteCompletedEventHandler Contract_DoUncompleteCompleted {
            // Worked case: the field holds U1, and this call adds U2 while another thread removes
            // U1. If the removal lands first, this call's swap against U1 fails, it rebuilds from
            // null and stores U2. Otherwise the removal rebuilds from U1+U2 and stores U2.
            add {
                Contract_DoUncompleteCompletedEventHandler Contract_DoUncompleteCompletedEventHandler = contract_DoUncompleteCompletedHandler;
                Contract_DoUncompleteCompletedEventHandler Contract_DoUncompleteCompletedEventHandler0;
                do {
                    Contract_DoUncompleteCompletedEventHandler0 = Contract_DoUncompleteCompletedEventHandler;
                    Contract_DoUncompleteCompletedEventHandler Contract_DoUncompleteCompletedEventHandler1 = ((Contract_DoUncompleteCompletedEventHandler)(global::System.Delegate.Combine(Contract_DoUncompleteCompletedEventHandler0, value)));
                    // The swap succeeds only when the field still equals the snapshot. Otherwise
                    // the loop retries.
                    Contract_DoUncompleteCompletedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref contract_DoUncompleteCompletedHandler, Contract_DoUncompleteCompletedEventHandler1, Contract_DoUncompleteCompletedEventHandler0);
                }
                    while ((Contract_DoUncompleteCompletedEventHandler != Contract_DoUncompleteCompletedEventHandler0));
            }
            // Every event accessor in this class follows the same steps on its own field:
            // snapshot, rebuild, swap and compare. A change to the pattern has to be made in each
            // copy to keep them behaving alike.
            remove {
                Contract_DoUncompleteCompletedEventHandler Contract_DoUncompleteCompletedEventHandler = contract_DoUncompleteCompletedHandler;
                Contract_DoUncompleteCompletedEventHandler Contract_DoUncompleteCompletedEventHandler0;
                do {
                    Contract_DoUncompleteCompletedEventHandler0 = Contract_DoUncompleteCompletedEventHandler;
                    Contract_DoUncompleteCompletedEventHandler Contract_DoUncompleteCompletedEventHandler1 = ((Contract_DoUncompleteCompletedEventHandler)(global::System.Delegate.Remove(Contract_DoUncompleteCompletedEventHandler0, value)));
                    // The loop exits only through this comparison; there is no break or early
                    // return.
                    Contract_DoUncompleteCompletedEventHandler = global::System.Threading.Interlocked.CompareExchange(ref contract_DoUncompleteCompletedHandler, Contract_DoUncompleteCompletedEventHandler1, Contract_DoUncompleteCompletedEventHandler0);
                }
                    while ((Contract_DoUncompleteCompletedEventHandler != Contract_DoUncompleteCompletedEventHandler0));
            }
        }
    }
}
