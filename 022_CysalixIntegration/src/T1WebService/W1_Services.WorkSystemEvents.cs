/*
 * Lets callers subscribe to and unsubscribe from twenty-one completion events on the W1_Services
 * SOAP client, each backed by its own delegate field that holds the current invocation list. Each
 * add accessor builds a new list with Delegate.Combine, and each remove accessor builds one with
 * Delegate.Remove. Either one then publishes the list with Interlocked.CompareExchange, retrying
 * until no other thread changed the field between the read and the write. The events share no
 * state with one another, so work on one never touches another's field, and add and remove may be
 * called in any order from any number of threads.
 */
namespace Cysalix.Integration.T1WebService {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class W1_Services : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Subscribers to AttributeItem_DeleteCompleted live in
        /// attributeItem_DeleteCompletedHandler, where null means nobody is subscribed. Delegates
        /// are immutable, so each accessor below replaces the whole delegate rather than editing
        /// it.
        /// </summary>
        public event AttributeItem_DeleteCompletedEventHandler AttributeItem_DeleteCompleted {
            add {
                // handler and newHandler are declared before the do block because variables
                // declared inside it would be out of scope in the while condition, which needs
                // both for the compare-and-swap.
                AttributeItem_DeleteCompletedEventHandler handler;
                AttributeItem_DeleteCompletedEventHandler newHandler;
                do {
                    // Reading the field once into a local fixes the list this attempt works from.
                    // If another thread swaps the field after this read, the compare below sees a
                    // different reference and the loop starts again from a fresh read.
                    handler = this.attributeItem_DeleteCompletedHandler;
                    // Combine appends value's invocation list after the current one, so handlers
                    // run in subscription order. With the field null and value A the result is A
                    // itself; with the field A and value B it is a new list A,B. The cast is
                    // needed because Combine returns the base Delegate type.
                    newHandler = ((AttributeItem_DeleteCompletedEventHandler)(System.Delegate.Combine(handler, value)));
                }
                while ((object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.attributeItem_DeleteCompletedHandler, newHandler, handler), handler) == false));
            }
            // Removal follows the same read, build and compare-and-swap cycle as add. A concurrent
            // add and remove on this event therefore both take effect instead of one overwriting
            // the other.
            remove {
                AttributeItem_DeleteCompletedEventHandler handler;
                AttributeItem_DeleteCompletedEventHandler newHandler;
                do {
                    handler = this.attributeItem_DeleteCompletedHandler;
                    // Remove takes out the last occurrence of value. With the list A,B,A and value
                    // A the result is A,B. If value is absent, the same list comes back and the
                    // swap writes the identical reference. Removing the only handler yields null,
                    // returning the event to its unsubscribed state.
                    newHandler = ((AttributeItem_DeleteCompletedEventHandler)(System.Delegate.Remove(handler, value)));
                }
                while ((object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.attributeItem_DeleteCompletedHandler, newHandler, handler), handler) == false));
            }
        }
        
        /// <summary>
        /// WorkSystem_DoReadCompleted keeps its own subscriber list in
        /// workSystem_DoReadCompletedHandler, so subscribing here never contends with the other
        /// events' fields.
        /// </summary>
        public event WorkSystem_DoReadCompletedEventHandler WorkSystem_DoReadCompleted {
            // Adding the same handler twice stores it twice, so it is invoked twice per raise
            // until it has been removed twice.
            add {
                WorkSystem_DoReadCompletedEventHandler handler;
                WorkSystem_DoReadCompletedEventHandler newHandler;
                do {
                    handler = this.workSystem_DoReadCompletedHandler;
                    // Worked trace: thread one reads A and builds A,B while thread two stores A,C.
                    // Thread one's CompareExchange returns A,C, which is not A, so it loops,
                    // rereads A,C and builds A,C,B, losing neither handler.
                    newHandler = ((WorkSystem_DoReadCompletedEventHandler)(System.Delegate.Combine(handler, value)));
                }
                while ((object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.workSystem_DoReadCompletedHandler, newHandler, handler), handler) == false));
            }
            // Unsubscribing uses the same field as the add accessor above; both must name
            // workSystem_DoReadCompletedHandler in the read and in the CompareExchange, or the
            // snapshot and the swap would address different lists.
            remove {
                WorkSystem_DoReadCompletedEventHandler handler;
                WorkSystem_DoReadCompletedEventHandler newHandler;
                do {
                    handler = this.workSystem_DoReadCompletedHandler;
                    // When the field is already null, Remove(null, value) returns null, and
                    // CompareExchange writes null over null and succeeds on the first pass, so
                    // unsubscribing from an empty event does not throw.
                    newHandler = ((WorkSystem_DoReadCompletedEventHandler)(System.Delegate.Remove(handler, value)));
                }
                while ((object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.workSystem_DoReadCompletedHandler, newHandler, handler), handler) == false));
            }
        }
        
        /// <summary>
        /// WorkSystemUtility_DoGetLedgerNameForWorkSystemCompleted stores its subscriptions in
        /// workSystemUtility_DoGetLedgerNameForWorkSystemCompletedHandler, using the same retry
        /// loop as every other event here.
        /// </summary>
        public event WorkSystemUtility_DoGetLedgerNameForWorkSystemCompletedEventHandler WorkSystemUtility_DoGetLedgerNameForWorkSystemCompleted {
            add {
                WorkSystemUtility_DoGetLedgerNameForWorkSystemCompletedEventHandler handler;
                WorkSystemUtility_DoGetLedgerNameForWorkSystemCompletedEventHandler newHandler;
                do {
                    handler = this.workSystemUtility_DoGetLedgerNameForWorkSystemCompletedHandler;
                    // A null value leaves the list as it was: Combine(A, null) returns A, the swap
                    // stores the same reference, and the loop exits on its first pass.
                    newHandler = ((WorkSystemUtility_DoGetLedgerNameForWorkSystemCompletedEventHandler)(System.Delegate.Combine(handler, value)));
                }
                while ((object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.workSystemUtility_DoGetLedgerNameForWorkSystemCompletedHandler, newHandler, handler), handler) == false));
            }
            remove {
                WorkSystemUtility_DoGetLedgerNameForWorkSystemCompletedEventHandler handler;
                WorkSystemUtility_DoGetLedgerNameForWorkSystemCompletedEventHandler newHandler;
                do {
                    handler = this.workSystemUtility_DoGetLedgerNameForWorkSystemCompletedHandler;
                    // Remove matches entries by delegate equality, meaning the same method and
                    // target. A separately created delegate for a method already subscribed
                    // therefore still removes that subscription.
                    newHandler = ((WorkSystemUtility_DoGetLedgerNameForWorkSystemCompletedEventHandler)(System.Delegate.Remove(handler, value)));
                }
                while ((object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.workSystemUtility_DoGetLedgerNameForWorkSystemCompletedHandler, newHandler, handler), handler) == false));
            }
        }
        
        /// <summary>
        /// The subscriber list for
        /// WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerCodeCompleted is held in
        /// workSystemUtility_DoValidateWorkSystemInterfaceLedgerCodeCompletedHandler.
        /// </summary>
        public event WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerCodeCompletedEventHandler WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerCodeCompleted {
            add {
                WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerCodeCompletedEventHandler handler;
                WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerCodeCompletedEventHandler newHandler;
                do {
                    handler = this.workSystemUtility_DoValidateWorkSystemInterfaceLedgerCodeCompletedHandler;
                    // CompareExchange returns whatever it found in the field. The loop ends when
                    // that equals the snapshot in handler, which is exactly the case in which
                    // newHandler was written.
                    newHandler = ((WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerCodeCompletedEventHandler)(System.Delegate.Combine(handler, value)));
                }
                while ((object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.workSystemUtility_DoValidateWorkSystemInterfaceLedgerCodeCompletedHandler, newHandler, handler), handler) == false));
            }
            // Removing a handler keeps the relative order of the rest: A,B,C with B removed
            // becomes A,C.
            remove {
                WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerCodeCompletedEventHandler handler;
                WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerCodeCompletedEventHandler newHandler;
                do {
                    handler = this.workSystemUtility_DoValidateWorkSystemInterfaceLedgerCodeCompletedHandler;
                    // When value is itself a multicast list such as B,C, Remove looks for it as a
                    // contiguous run. A field of A,B,C,D becomes A,D, while A,B,D,C is left
                    // unchanged because B and C are not adjacent.
                    newHandler = ((WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerCodeCompletedEventHandler)(System.Delegate.Remove(handler, value)));
                }
                while ((object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.workSystemUtility_DoValidateWorkSystemInterfaceLedgerCodeCompletedHandler, newHandler, handler), handler) == false));
            }
        }
        
        /// <summary>
        /// WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerNameCompleted is backed by
        /// workSystemUtility_DoValidateWorkSystemInterfaceLedgerNameCompletedHandler.
        /// </summary>
        public event WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerNameCompletedEventHandler WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerNameCompleted {
            add {
                WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerNameCompletedEventHandler handler;
                WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerNameCompletedEventHandler newHandler;
                do {
                    handler = this.workSystemUtility_DoValidateWorkSystemInterfaceLedgerNameCompletedHandler;
                    // ReferenceEquals checks identity, so the loop exits only when the field held
                    // this very snapshot object. A field holding an equal list built by another
                    // thread still forces a retry.
                    newHandler = ((WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerNameCompletedEventHandler)(System.Delegate.Combine(handler, value)));
                }
                while ((object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.workSystemUtility_DoValidateWorkSystemInterfaceLedgerNameCompletedHandler, newHandler, handler), handler) == false));
            }
            // Re-adding a removed handler puts it at the end: from A,B, removing A and adding it
            // again gives B,A, which changes the order in which the handlers run.
            remove {
                WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerNameCompletedEventHandler handler;
                WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerNameCompletedEventHandler newHandler;
                do {
                    handler = this.workSystemUtility_DoValidateWorkSystemInterfaceLedgerNameCompletedHandler;
                    // A null value makes Remove return the list unchanged, so the swap stores the
                    // same reference and the call has no effect.
                    newHandler = ((WorkSystemUtility_DoValidateWorkSystemInterfaceLedgerNameCompletedEventHandler)(System.Delegate.Remove(handler, value)));
                }
                while ((object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.workSystemUtility_DoValidateWorkSystemInterfaceLedgerNameCompletedHandler, newHandler, handler), handler) == false));
            }
        }
        
        /// <summary>
        /// Subscriptions to WorkSystemUtility_DoGetWorkSystemsForProcessingGroupCompleted are kept
        /// in workSystemUtility_DoGetWorkSystemsForProcessingGroupCompletedHandler.
        /// </summary>
        public event WorkSystemUtility_DoGetWorkSystemsForProcessingGroupCompletedEventHandler WorkSystemUtility_DoGetWorkSystemsForProcessingGroupCompleted {
            add {
                // The generic CompareExchange used below needs the field and both locals to share
                // this exact delegate type, which is why each event declares its locals with its
                // own handler type.
                WorkSystemUtility_DoGetWorkSystemsForProcessingGroupCompletedEventHandler handler;
                WorkSystemUtility_DoGetWorkSystemsForProcessingGroupCompletedEventHandler newHandler;
                do {
                    handler = this.workSystemUtility_DoGetWorkSystemsForProcessingGroupCompletedHandler;
                    // Each attempt allocates a new delegate, even one that later loses the race;
                    // the discarded list is simply dropped, and the next pass rebuilds from the
                    // fresh snapshot.
                    newHandler = ((WorkSystemUtility_DoGetWorkSystemsForProcessingGroupCompletedEventHandler)(System.Delegate.Combine(handler, value)));
                }
                while ((object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.workSystemUtility_DoGetWorkSystemsForProcessingGroupCompletedHandler, newHandler, handler), handler) == false));
            }
            remove {
                WorkSystemUtility_DoGetWorkSystemsForProcessingGroupCompletedEventHandler handler;
                WorkSystemUtility_DoGetWorkSystemsForProcessingGroupCompletedEventHandler newHandler;
                do {
                    handler = this.workSystemUtility_DoGetWorkSystemsForProcessingGroupCompletedHandler;
                    // Because the stored list is replaced and never modified, code that already
                    // holds an earlier reference to it keeps seeing the handlers present at that
                    // moment, including one being removed here.
                    newHandler = ((WorkSystemUtility_DoGetWorkSystemsForProcessingGroupCompletedEventHandler)(System.Delegate.Remove(handler, value)));
                }
                while ((object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.workSystemUtility_DoGetWorkSystemsForProcessingGroupCompletedHandler, newHandler, handler), handler) == false));
            }
        }
        
        /// <summary>
        /// WorkSystemUtility_DoGetWorkSystemForLedgerCodeCompleted keeps its subscribers in
        /// workSystemUtility_DoGetWorkSystemForLedgerCodeCompletedHandler.
        /// </summary>
        public event WorkSystemUtility_DoGetWorkSystemForLedgerCodeCompletedEventHandler WorkSystemUtility_DoGetWorkSystemForLedgerCodeCompleted {
            add {
                WorkSystemUtility_DoGetWorkSystemForLedgerCodeCompletedEventHandler handler;
                WorkSystemUtility_DoGetWorkSystemForLedgerCodeCompletedEventHandler newHandler;
                do {
                    handler = this.workSystemUtility_DoGetWorkSystemForLedgerCodeCompletedHandler;
                    // The loop has no retry limit. Under steady contention it keeps rereading and
                    // recombining until its CompareExchange finds the field unchanged, at a cost
                    // per pass of one read, one Combine and one exchange.
                    newHandler = ((WorkSystemUtility_DoGetWorkSystemForLedgerCodeCompletedEventHandler)(System.Delegate.Combine(handler, value)));
                }
                while ((object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.workSystemUtility_DoGetWorkSystemForLedgerCodeCompletedHandler, newHandler, handler), handler) == false));
            }
            remove {
                WorkSystemUtility_DoGetWorkSystemForLedgerCodeCompletedEventHandler handler;
                WorkSystemUtility_DoGetWorkSystemForLedgerCodeCompletedEventHandler newHandler;
                do {
                    handler = this.workSystemUtility_DoGetWorkSystemForLedgerCodeCompletedHandler;
                    // If two threads remove the same single handler A from A,B at once, one swap
                    // writes B first. The other thread retries, finds no A in B, and stores B
                    // again, so the handler is removed once, not twice.
                    newHandler = ((WorkSystemUtility_DoGetWorkSystemForLedgerCodeCompletedEventHandler)(System.Delegate.Remove(handler, value)));
                }
                while ((object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.workSystemUtility_DoGetWorkSystemForLedgerCodeCompletedHandler, newHandler, handler), handler) == false));
            }
        }
        
        /// <summary>
        /// Subscribers to WorkSystemUtility_DoGetWorkSystemForLedgerNameCompleted are stored in
        /// workSystemUtility_DoGetWorkSystemForLedgerNameCompletedHandler.
        /// </summary>
        public event WorkSystemUtility_DoGetWorkSystemForLedgerNameCompletedEventHandler WorkSystemUtility_DoGetWorkSystemForLedgerNameCompleted {
            add {
                WorkSystemUtility_DoGetWorkSystemForLedgerNameCompletedEventHandler handler;
                WorkSystemUtility_DoGetWorkSystemForLedgerNameCompletedEventHandler newHandler;
                do {
                    handler = this.workSystemUtility_DoGetWorkSystemForLedgerNameCompletedHandler;
                    // Adding null to an empty event leaves the field null: Combine(null, null)
                    // returns null, and the exchange succeeds at once.
                    newHandler = ((WorkSystemUtility_DoGetWorkSystemForLedgerNameCompletedEventHandler)(System.Delegate.Combine(handler, value)));
                }
                while ((object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.workSystemUtility_DoGetWorkSystemForLedgerNameCompletedHandler, newHandler, handler), handler) == false));
            }
            remove {
                WorkSystemUtility_DoGetWorkSystemForLedgerNameCompletedEventHandler handler;
                WorkSystemUtility_DoGetWorkSystemForLedgerNameCompletedEventHandler newHandler;
                do {
                    handler = this.workSystemUtility_DoGetWorkSystemForLedgerNameCompletedHandler;
                    // Removing a handler that was never added returns the current list unchanged,
                    // so the event keeps all its existing subscribers.
                    newHandler = ((WorkSystemUtility_DoGetWorkSystemForLedgerNameCompletedEventHandler)(System.Delegate.Remove(handler, value)));
                }
                while ((object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.workSystemUtility_DoGetWorkSystemForLedgerNameCompletedHandler, newHandler, handler), handler) == false));
            }
        }
        
        /// <summary>
        /// WorkSystemUtility_DoGetSystemProfileForWorkSystemCompleted uses
        /// workSystemUtility_DoGetSystemProfileForWorkSystemCompletedHandler as its subscriber
        /// list.
        /// </summary>
        public event WorkSystemUtility_DoGetSystemProfileForWorkSystemCompletedEventHandler WorkSystemUtility_DoGetSystemProfileForWorkSystemCompleted {
            add {
                WorkSystemUtility_DoGetSystemProfileForWorkSystemCompletedEventHandler handler;
                WorkSystemUtility_DoGetSystemProfileForWorkSystemCompletedEventHandler newHandler;
                do {
                    handler = this.workSystemUtility_DoGetSystemProfileForWorkSystemCompletedHandler;
                    // Worked case with three subscribers: the field goes from null to A, then A,B,
                    // then A,B,C, and each step stores a new delegate object.
                    newHandler = ((WorkSystemUtility_DoGetSystemProfileForWorkSystemCompletedEventHandler)(System.Delegate.Combine(handler, value)));
                }
                while ((object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.workSystemUtility_DoGetSystemProfileForWorkSystemCompletedHandler, newHandler, handler), handler) == false));
            }
            remove {
                WorkSystemUtility_DoGetSystemProfileForWorkSystemCompletedEventHandler handler;
                WorkSystemUtility_DoGetSystemProfileForWorkSystemCompletedEventHandler newHandler;
                do {
                    handler = this.workSystemUtility_DoGetSystemProfileForWorkSystemCompletedHandler;
                    // From A,B,C, removing C gives A,B, then removing A gives B, and removing B
                    // gives null again.
                    newHandler = ((WorkSystemUtility_DoGetSystemProfileForWorkSystemCompletedEventHandler)(System.Delegate.Remove(handler, value)));
                }
                while ((object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.workSystemUtility_DoGetSystemProfileForWorkSystemCompletedHandler, newHandler, handler), handler) == false));
            }
        }
        
        /// <summary>
        /// WorkSystemUtility_DoGetResourceCodeUOMRateCompleted keeps its handlers in
        /// workSystemUtility_DoGetResourceCodeUOMRateCompletedHandler.
        /// </summary>
        public event WorkSystemUtility_DoGetResourceCodeUOMRateCompletedEventHandler WorkSystemUtility_DoGetResourceCodeUOMRateCompleted {
            add {
                WorkSystemUtility_DoGetResourceCodeUOMRateCompletedEventHandler handler;
                WorkSystemUtility_DoGetResourceCodeUOMRateCompletedEventHandler newHandler;
                do {
                    handler = this.workSystemUtility_DoGetResourceCodeUOMRateCompletedHandler;
                    // The snapshot is read with a plain field read. A stale value only costs one
                    // extra loop pass, because CompareExchange rejects any snapshot that no longer
                    // matches the field.
                    newHandler = ((WorkSystemUtility_DoGetResourceCodeUOMRateCompletedEventHandler)(System.Delegate.Combine(handler, value)));
                }
                while ((object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.workSystemUtility_DoGetResourceCodeUOMRateCompletedHandler, newHandler, handler), handler) == false));
            }
            remove {
                WorkSystemUtility_DoGetResourceCodeUOMRateCompletedEventHandler handler;
                WorkSystemUtility_DoGetResourceCodeUOMRateCompletedEventHandler newHandler;
                do {
                    handler = this.workSystemUtility_DoGetResourceCodeUOMRateCompletedHandler;
                    // The cast of Remove's result is valid even when the result is null, which is
                    // how the last unsubscribe clears the field.
                    newHandler = ((WorkSystemUtility_DoGetResourceCodeUOMRateCompletedEventHandler)(System.Delegate.Remove(handler, value)));
                }
                while ((object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.workSystemUtility_DoGetResourceCodeUOMRateCompletedHandler, newHandler, handler), handler) == false));
            }
        }
        
        /// <summary>
        /// WorkSystemUtility_DoGetInternalTaskNumberCompleted stores its subscribers in
        /// workSystemUtility_DoGetInternalTaskNumberCompletedHandler.
        /// </summary>
        public event WorkSystemUtility_DoGetInternalTaskNumberCompletedEventHandler WorkSystemUtility_DoGetInternalTaskNumberCompleted {
            add {
                WorkSystemUtility_DoGetInternalTaskNumberCompletedEventHandler handler;
                WorkSystemUtility_DoGetInternalTaskNumberCompletedEventHandler newHandler;
                do {
                    handler = this.workSystemUtility_DoGetInternalTaskNumberCompletedHandler;
                    // Subscribing the same delegate from two threads at once produces two entries,
                    // one from each winning pass, just as two sequential adds would.
                    newHandler = ((WorkSystemUtility_DoGetInternalTaskNumberCompletedEventHandler)(System.Delegate.Combine(handler, value)));
                }
                while ((object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.workSystemUtility_DoGetInternalTaskNumberCompletedHandler, newHandler, handler), handler) == false));
            }
            remove {
                WorkSystemUtility_DoGetInternalTaskNumberCompletedEventHandler handler;
                WorkSystemUtility_DoGetInternalTaskNumberCompletedEventHandler newHandler;
                do {
                    handler = this.workSystemUtility_DoGetInternalTaskNumberCompletedHandler;
                    // An add and a remove racing on this field both land: if the remove wins
                    // first, the add retries on the shortened list and appends to it.
                    newHandler = ((WorkSystemUtility_DoGetInternalTaskNumberCompletedEventHandler)(System.Delegate.Remove(handler, value)));
                }
                while ((object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.workSystemUtility_DoGetInternalTaskNumberCompletedHandler, newHandler, handler), handler) == false));
            }
        }
        
        /// <summary>
        /// WorkSystemUtility_DoFormatTaskNumberCompleted is backed by
        /// workSystemUtility_DoFormatTaskNumberCompletedHandler.
        /// </summary>
        public event WorkSystemUtility_DoFormatTaskNumberCompletedEventHandler WorkSystemUtility_DoFormatTaskNumberCompleted {
            add {
                WorkSystemUtility_DoFormatTaskNumberCompletedEventHandler handler;
                WorkSystemUtility_DoFormatTaskNumberCompletedEventHandler newHandler;
                do {
                    handler = this.workSystemUtility_DoFormatTaskNumberCompletedHandler;
                    // Combining with a multicast value appends all of its entries in order: A
                    // combined with B,C gives A,B,C.
                    newHandler = ((WorkSystemUtility_DoFormatTaskNumberCompletedEventHandler)(System.Delegate.Combine(handler, value)));
                }
                while ((object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.workSystemUtility_DoFormatTaskNumberCompletedHandler, newHandler, handler), handler) == false));
            }
            remove {
                WorkSystemUtility_DoFormatTaskNumberCompletedEventHandler handler;
                WorkSystemUtility_DoFormatTaskNumberCompletedEventHandler newHandler;
                do {
                    handler = this.workSystemUtility_DoFormatTaskNumberCompletedHandler;
                    // Remove compares whole invocation entries, so a handler subscribed as part of
                    // a group can also be removed on its own: A,B,C with value B gives A,C.
                    newHandler = ((WorkSystemUtility_DoFormatTaskNumberCompletedEventHandler)(System.Delegate.Remove(handler, value)));
                }
                while ((object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.workSystemUtility_DoFormatTaskNumberCompletedHandler, newHandler, handler), handler) == false));
            }
        }
        
        /// <summary>
        /// WorkSystemUtility_DoValidateResourceComponentMaskCompleted keeps its subscriber list in
        /// workSystemUtility_DoValidateResourceComponentMaskCompletedHandler.
        /// </summary>
        public event WorkSystemUtility_DoValidateResourceComponentMaskCompletedEventHandler WorkSystemUtility_DoValidateResourceComponentMaskCompleted {
            add {
                WorkSystemUtility_DoValidateResourceComponentMaskCompletedEventHandler handler;
                WorkSystemUtility_DoValidateResourceComponentMaskCompletedEventHandler newHandler;
                do {
                    handler = this.workSystemUtility_DoValidateResourceComponentMaskCompletedHandler;
                    // The loop's write happens inside CompareExchange, so there is no moment at
                    // which the field holds a half-built list.
                    newHandler = ((WorkSystemUtility_DoValidateResourceComponentMaskCompletedEventHandler)(System.Delegate.Combine(handler, value)));
                }
                while ((object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.workSystemUtility_DoValidateResourceComponentMaskCompletedHandler, newHandler, handler), handler) == false));
            }
            remove {
                WorkSystemUtility_DoValidateResourceComponentMaskCompletedEventHandler handler;
                WorkSystemUtility_DoValidateResourceComponentMaskCompletedEventHandler newHandler;
                do {
                    handler = this.workSystemUtility_DoValidateResourceComponentMaskCompletedHandler;
                    // Unsubscribing twice after subscribing once is allowed: the second call finds
                    // nothing to remove and leaves the list as it is.
                    newHandler = ((WorkSystemUtility_DoValidateResourceComponentMaskCompletedEventHandler)(System.Delegate.Remove(handler, value)));
                }
                while ((object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.workSystemUtility_DoValidateResourceComponentMaskCompletedHandler, newHandler, handler), handler) == false));
            }
        }
        
        /// <summary>
        /// WorkSystemUtility_DoGetWorkSystemTaskTermCompleted stores its handlers in
        /// workSystemUtility_DoGetWorkSystemTaskTermCompletedHandler.
        /// </summary>
        public event WorkSystemUtility_DoGetWorkSystemTaskTermCompletedEventHandler WorkSystemUtility_DoGetWorkSystemTaskTermCompleted {
            add {
                WorkSystemUtility_DoGetWorkSystemTaskTermCompletedEventHandler handler;
                WorkSystemUtility_DoGetWorkSystemTaskTermCompletedEventHandler newHandler;
                do {
                    handler = this.workSystemUtility_DoGetWorkSystemTaskTermCompletedHandler;
                    // Only the reference in the field is compared, not its contents, so an add
                    // succeeds as soon as no other swap on this field lands between the read and
                    // the exchange.
                    newHandler = ((WorkSystemUtility_DoGetWorkSystemTaskTermCompletedEventHandler)(System.Delegate.Combine(handler, value)));
                }
                while ((object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.workSystemUtility_DoGetWorkSystemTaskTermCompletedHandler, newHandler, handler), handler) == false));
            }
            remove {
                WorkSystemUtility_DoGetWorkSystemTaskTermCompletedEventHandler handler;
                WorkSystemUtility_DoGetWorkSystemTaskTermCompletedEventHandler newHandler;
                do {
                    handler = this.workSystemUtility_DoGetWorkSystemTaskTermCompletedHandler;
                    // If the field changed since the read, Remove ran on an outdated list; the
                    // failed compare discards that result and the removal is redone against the
                    // current list.
                    newHandler = ((WorkSystemUtility_DoGetWorkSystemTaskTermCompletedEventHandler)(System.Delegate.Remove(handler, value)));
                }
                while ((object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.workSystemUtility_DoGetWorkSystemTaskTermCompletedHandler, newHandler, handler), handler) == false));
            }
        }
        
        /// <summary>
        /// WorkSystemUtility_DoValidateTaskForDataEntryCompleted keeps its subscribers in
        /// workSystemUtility_DoValidateTaskForDataEntryCompletedHandler.
        /// </summary>
        public event WorkSystemUtility_DoValidateTaskForDataEntryCompletedEventHandler WorkSystemUtility_DoValidateTaskForDataEntryCompleted {
            add {
                WorkSystemUtility_DoValidateTaskForDataEntryCompletedEventHandler handler;
                WorkSystemUtility_DoValidateTaskForDataEntryCompletedEventHandler newHandler;
                do {
                    handler = this.workSystemUtility_DoValidateTaskForDataEntryCompletedHandler;
                    // For this and every event here, an add never blocks a thread; it only retries
                    // when it loses a race on this one field.
                    newHandler = ((WorkSystemUtility_DoValidateTaskForDataEntryCompletedEventHandler)(System.Delegate.Combine(handler, value)));
                }
                while ((object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.workSystemUtility_DoValidateTaskForDataEntryCompletedHandler, newHandler, handler), handler) == false));
            }
            remove {
                WorkSystemUtility_DoValidateTaskForDataEntryCompletedEventHandler handler;
                WorkSystemUtility_DoValidateTaskForDataEntryCompletedEventHandler newHandler;
                do {
                    handler = this.workSystemUtility_DoValidateTaskForDataEntryCompletedHandler;
                    // After the last handler is removed the field is null again, and a later add
                    // starts a new list from the value alone.
                    newHandler = ((WorkSystemUtility_DoValidateTaskForDataEntryCompletedEventHandler)(System.Delegate.Remove(handler, value)));
                }
                while ((object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.workSystemUtility_DoValidateTaskForDataEntryCompletedHandler, newHandler, handler), handler) == false));
            }
        }
        
        /// <summary>
        /// WorkRequest_DoCreateCompleted holds its subscriber list in
        /// workRequest_DoCreateCompletedHandler.
        /// </summary>
        public event WorkRequest_DoCreateCompletedEventHandler WorkRequest_DoCreateCompleted {
            add {
                WorkRequest_DoCreateCompletedEventHandler handler;
                WorkRequest_DoCreateCompletedEventHandler newHandler;
                do {
                    handler = this.workRequest_DoCreateCompletedHandler;
                    // With the field A,B and value C, the new list is A,B,C, and A and B keep
                    // their positions.
                    newHandler = ((WorkRequest_DoCreateCompletedEventHandler)(System.Delegate.Combine(handler, value)));
                }
                while ((object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.workRequest_DoCreateCompletedHandler, newHandler, handler), handler) == false));
            }
            remove {
                WorkRequest_DoCreateCompletedEventHandler handler;
                WorkRequest_DoCreateCompletedEventHandler newHandler;
                do {
                    handler = this.workRequest_DoCreateCompletedHandler;
                    // Removing A from A,B,A,C removes the later A, giving A,B,C.
                    newHandler = ((WorkRequest_DoCreateCompletedEventHandler)(System.Delegate.Remove(handler, value)));
                }
                while ((object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.workRequest_DoCreateCompletedHandler, newHandler, handler), handler) == false));
            }
        }
        
        /// <summary>
        /// WorkRequest_DoReadCompleted keeps its handlers in workRequest_DoReadCompletedHandler,
        /// separate from WorkSystem_DoReadCompleted and Resource_DoReadCompleted despite the
        /// similar names.
        /// </summary>
        public event WorkRequest_DoReadCompletedEventHandler WorkRequest_DoReadCompleted {
            add {
                WorkRequest_DoReadCompletedEventHandler handler;
                WorkRequest_DoReadCompletedEventHandler newHandler;
                do {
                    handler = this.workRequest_DoReadCompletedHandler;
                    // Each pass rereads the field, so a retry always combines with the newest list
                    // rather than the first snapshot.
                    newHandler = ((WorkRequest_DoReadCompletedEventHandler)(System.Delegate.Combine(handler, value)));
                }
                while ((object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.workRequest_DoReadCompletedHandler, newHandler, handler), handler) == false));
            }
            remove {
                WorkRequest_DoReadCompletedEventHandler handler;
                WorkRequest_DoReadCompletedEventHandler newHandler;
                do {
                    handler = this.workRequest_DoReadCompletedHandler;
                    // A null field gives a null result here, and the exchange of null for null
                    // ends the loop on its first pass.
                    newHandler = ((WorkRequest_DoReadCompletedEventHandler)(System.Delegate.Remove(handler, value)));
                }
                while ((object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.workRequest_DoReadCompletedHandler, newHandler, handler), handler) == false));
            }
        }
        
        /// <summary>
        /// WorkRequest_DoUpdateCompleted stores its subscribers in
        /// workRequest_DoUpdateCompletedHandler.
        /// </summary>
        public event WorkRequest_DoUpdateCompletedEventHandler WorkRequest_DoUpdateCompleted {
            add {
                WorkRequest_DoUpdateCompletedEventHandler handler;
                WorkRequest_DoUpdateCompletedEventHandler newHandler;
                do {
                    handler = this.workRequest_DoUpdateCompletedHandler;
                    // The same delegate added to this event and to WorkRequest_DoCreateCompleted
                    // is stored in two independent lists, and removing it from one leaves it in
                    // the other.
                    newHandler = ((WorkRequest_DoUpdateCompletedEventHandler)(System.Delegate.Combine(handler, value)));
                }
                while ((object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.workRequest_DoUpdateCompletedHandler, newHandler, handler), handler) == false));
            }
            remove {
                WorkRequest_DoUpdateCompletedEventHandler handler;
                WorkRequest_DoUpdateCompletedEventHandler newHandler;
                do {
                    handler = this.workRequest_DoUpdateCompletedHandler;
                    // Removal keeps every other subscriber intact: from A,B,C, removing A leaves
                    // B,C in that order.
                    newHandler = ((WorkRequest_DoUpdateCompletedEventHandler)(System.Delegate.Remove(handler, value)));
                }
                while ((object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.workRequest_DoUpdateCompletedHandler, newHandler, handler), handler) == false));
            }
        }
        
        /// <summary>
        /// Resource_DoGetListCompleted holds its subscribers in resource_DoGetListCompletedHandler.
        /// </summary>
        public event Resource_DoGetListCompletedEventHandler Resource_DoGetListCompleted {
            add {
                Resource_DoGetListCompletedEventHandler handler;
                Resource_DoGetListCompletedEventHandler newHandler;
                do {
                    handler = this.resource_DoGetListCompletedHandler;
                    // A successful add replaces the field's reference with newHandler, the list
                    // built on this pass from the snapshot in handler.
                    newHandler = ((Resource_DoGetListCompletedEventHandler)(System.Delegate.Combine(handler, value)));
                }
                while ((object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.resource_DoGetListCompletedHandler, newHandler, handler), handler) == false));
            }
            remove {
                Resource_DoGetListCompletedEventHandler handler;
                Resource_DoGetListCompletedEventHandler newHandler;
                do {
                    handler = this.resource_DoGetListCompletedHandler;
                    // If value was added twice, one call removes only the later copy: A,B,A
                    // becomes A,B, and the earlier A keeps running until it is removed too.
                    newHandler = ((Resource_DoGetListCompletedEventHandler)(System.Delegate.Remove(handler, value)));
                }
                while ((object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.resource_DoGetListCompletedHandler, newHandler, handler), handler) == false));
            }
        }
        
        /// <summary>
        /// Resource_DoReadCompleted keeps its subscriber list in resource_DoReadCompletedHandler.
        /// </summary>
        public event Resource_DoReadCompletedEventHandler Resource_DoReadCompleted {
            add {
                Resource_DoReadCompletedEventHandler handler;
                Resource_DoReadCompletedEventHandler newHandler;
                do {
                    handler = this.resource_DoReadCompletedHandler;
                    // Combining onto a single handler gives a two-entry list: A with B becomes
                    // A,B, and A itself is left unchanged for any code still holding it.
                    newHandler = ((Resource_DoReadCompletedEventHandler)(System.Delegate.Combine(handler, value)));
                }
                while ((object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.resource_DoReadCompletedHandler, newHandler, handler), handler) == false));
            }
            remove {
                Resource_DoReadCompletedEventHandler handler;
                Resource_DoReadCompletedEventHandler newHandler;
                do {
                    handler = this.resource_DoReadCompletedHandler;
                    // Removing the sole subscriber A returns null, so the field goes back to the
                    // same empty state as before any add.
                    newHandler = ((Resource_DoReadCompletedEventHandler)(System.Delegate.Remove(handler, value)));
                }
                while ((object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.resource_DoReadCompletedHandler, newHandler, handler), handler) == false));
            }
        }
        
        /// <summary>
        /// Resource_DoGetRatesCompleted stores its subscribers in
        /// resource_DoGetRatesCompletedHandler, under the same add and remove rules as every other
        /// event in this class.
        /// </summary>
        public event Resource_DoGetRatesCompletedEventHandler Resource_DoGetRatesCompleted {
            add {
                Resource_DoGetRatesCompletedEventHandler handler;
                Resource_DoGetRatesCompletedEventHandler newHandler;
                do {
                    handler = this.resource_DoGetRatesCompletedHandler;
                    // Two adds on this field race like those on any other event: the loser rereads
                    // and appends its handler after the winner's.
                    newHandler = ((Resource_DoGetRatesCompletedEventHandler)(System.Delegate.Combine(handler, value)));
                }
                while ((object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.resource_DoGetRatesCompletedHandler, newHandler, handler), handler) == false));
            }
            remove {
                Resource_DoGetRatesCompletedEventHandler handler;
                Resource_DoGetRatesCompletedEventHandler newHandler;
                do {
                    handler = this.resource_DoGetRatesCompletedHandler;
                    // When value is null, or the field and value are both null, Remove returns the
                    // field's current list or null, and the swap leaves the event as it was.
                    newHandler = ((Resource_DoGetRatesCompletedEventHandler)(System.Delegate.Remove(handler, value)));
                }
                while ((object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.resource_DoGetRatesCompletedHandler, newHandler, handler), handler) == false));
            }
        }
    }
}
