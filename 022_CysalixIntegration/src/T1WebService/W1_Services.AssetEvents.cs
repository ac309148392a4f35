/*
 * Declares the completion events of the W1_Services SOAP client proxy for asset, attachment, note,
 * book, relationship, data collection and attribute item operations, one event per operation. Each
 * event has explicit add and remove accessors. Each accessor reads one instance field of the
 * event's own delegate type, builds a new delegate with System.Delegate.Combine or
 * System.Delegate.Remove, and writes it back. Subscriber lists therefore belong to each
 * W1_Services instance and keep handlers in subscription order. Nothing in this file invokes the
 * stored delegates; it only records and drops subscribers.
 */
namespace Cysalix.Integration.T1WebService {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    public partial class W1_Services : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event Asset_DoFullAssetDisposalCompletedEventHandler Asset_DoFullAssetDisposalCompleted {
            // Custom add/remove accessors store subscribers in the backing field asset_DoFullAssetDisposalCompletedHandler instead of a
            // compiler-generated field; Delegate.Combine returns a new multicast delegate, so the
            // field is replaced rather than mutated, and adding to a null field yields just the
            // new handler.
            add {
                // Combine appends value after the handlers already stored, so invocation follows
                // subscription order, and a null value leaves the field as it was. Example: with
                // h1 already stored, adding h2 gives the list h1, h2.
                this.asset_DoFullAssetDisposalCompletedHandler = ((Asset_DoFullAssetDisposalCompletedEventHandler)(System.Delegate.Combine(this.asset_DoFullAssetDisposalCompletedHandler, value)));
            }
            // Removal matches by delegate equality, meaning the same method on the same target. A
            // lambda written again at the unsubscribe site is a separate method and matches
            // nothing, so keep the original delegate instance in order to unsubscribe.
            remove {
                // Remove drops only the last occurrence of value's invocation list. Example: the
                // field h1, h2, h1 minus h1 gives h1, h2. Removing a handler that was never added
                // returns the field unchanged, and removing the only handler leaves null.
                this.asset_DoFullAssetDisposalCompletedHandler = ((Asset_DoFullAssetDisposalCompletedEventHandler)(System.Delegate.Remove(this.asset_DoFullAssetDisposalCompletedHandler, value)));
            }
        }
        
        /// <remarks/>
        public event AssetAttachments_AddCompletedEventHandler AssetAttachments_AddCompleted {
            // A handler added twice is stored twice and runs twice per notification, because this
            // accessor does no duplicate check before combining.
            add {
                // Same pattern as Asset_DoFullAssetDisposalCompleted, backed by field assetAttachments_AddCompletedHandler; each
                // event owns exactly one backing field, and two events sharing a field would fire
                // each other's handlers through a cast.
                this.assetAttachments_AddCompletedHandler = ((AssetAttachments_AddCompletedEventHandler)(System.Delegate.Combine(this.assetAttachments_AddCompletedHandler, value)));
            }
            // Remove tolerates null on either side. A null field stays null and a null value
            // leaves the field unchanged, so unsubscribing before any subscribe does not throw.
            remove {
                // The cast also accepts the null that Remove returns once the last subscriber is
                // gone, which puts the field back into the empty state it starts in.
                this.assetAttachments_AddCompletedHandler = ((AssetAttachments_AddCompletedEventHandler)(System.Delegate.Remove(this.assetAttachments_AddCompletedHandler, value)));
            }
        }
        
        /// <remarks/>
        public event AssetAttachments_DoReadCompletedEventHandler AssetAttachments_DoReadCompleted {
            add {
                // Backed by field assetAttachments_DoReadCompletedHandler; check the field when
                // copying an accessor pair, since a mismatch between add and remove compiles as
                // long as the delegate types agree.
                this.assetAttachments_DoReadCompletedHandler = ((AssetAttachments_DoReadCompletedEventHandler)(System.Delegate.Combine(this.assetAttachments_DoReadCompletedHandler, value)));
            }
            // A multicast value is removed only when its handlers appear as one contiguous run in
            // the field. Example: h1, h2, h3 minus the combined h2, h3 gives h1, but minus the
            // combined h1, h3 it leaves the field as it was.
            remove {
                this.assetAttachments_DoReadCompletedHandler = ((AssetAttachments_DoReadCompletedEventHandler)(System.Delegate.Remove(this.assetAttachments_DoReadCompletedHandler, value)));
            }
        }
        
        /// <remarks/>
        public event AssetAttachments_DoUpdateCompletedEventHandler AssetAttachments_DoUpdateCompleted {
            add {
                // Backed by field assetAttachments_DoUpdateCompletedHandler; the explicit cast is required because Combine returns
                // System.Delegate, and it cannot fail here since both operands share this delegate
                // type.
                this.assetAttachments_DoUpdateCompletedHandler = ((AssetAttachments_DoUpdateCompletedEventHandler)(System.Delegate.Combine(this.assetAttachments_DoUpdateCompletedHandler, value)));
            }
            // Combine and Remove return new delegates, so a copy of this field taken before a
            // change keeps the old subscriber list. Code reading the field sees either the whole
            // old list or the whole new one, never a partly edited list.
            remove {
                this.assetAttachments_DoUpdateCompletedHandler = ((AssetAttachments_DoUpdateCompletedEventHandler)(System.Delegate.Remove(this.assetAttachments_DoUpdateCompletedHandler, value)));
            }
        }
        
        /// <remarks/>
        public event AssetNotes_DoCreateCompletedEventHandler AssetNotes_DoCreateCompleted {
            add {
                // Backed by field assetNotes_DoCreateCompletedHandler for the note creation completion event.
                this.assetNotes_DoCreateCompletedHandler = ((AssetNotes_DoCreateCompletedEventHandler)(System.Delegate.Combine(this.assetNotes_DoCreateCompletedHandler, value)));
            }
            // Unsubscribing here touches only assetNotes_DoCreateCompletedHandler. A handler
            // attached to the note read or update events stays attached to those.
            remove {
                this.assetNotes_DoCreateCompletedHandler = ((AssetNotes_DoCreateCompletedEventHandler)(System.Delegate.Remove(this.assetNotes_DoCreateCompletedHandler, value)));
            }
        }
        
        /// <remarks/>
        public event AssetNotes_DoReadCompletedEventHandler AssetNotes_DoReadCompleted {
            // Because these events have explicit accessors, code inside the class cannot raise
            // them through their names. It has to read the backing field, for instance
            // assetNotes_DoReadCompletedHandler, and check it for null first.
            add {
                // Backed by field assetNotes_DoReadCompletedHandler; a read completion and an update completion on the same
                // entity use separate fields so subscribers to one are not invoked for the other.
                this.assetNotes_DoReadCompletedHandler = ((AssetNotes_DoReadCompletedEventHandler)(System.Delegate.Combine(this.assetNotes_DoReadCompletedHandler, value)));
            }
            remove {
                this.assetNotes_DoReadCompletedHandler = ((AssetNotes_DoReadCompletedEventHandler)(System.Delegate.Remove(this.assetNotes_DoReadCompletedHandler, value)));
            }
        }
        
        /// <remarks/>
        public event AssetNotes_DoUpdateCompletedEventHandler AssetNotes_DoUpdateCompleted {
            // Subscribers to AssetNotes_DoUpdateCompleted live in
            // assetNotes_DoUpdateCompletedHandler. The same method can be attached to both the
            // read and update events and removed from one without affecting the other.
            add {
                this.assetNotes_DoUpdateCompletedHandler = ((AssetNotes_DoUpdateCompletedEventHandler)(System.Delegate.Combine(this.assetNotes_DoUpdateCompletedHandler, value)));
            }
            remove {
                this.assetNotes_DoUpdateCompletedHandler = ((AssetNotes_DoUpdateCompletedEventHandler)(System.Delegate.Remove(this.assetNotes_DoUpdateCompletedHandler, value)));
            }
        }
        
        /// <remarks/>
        public event AssetBook_DoCommissionCompletedEventHandler AssetBook_DoCommissionCompleted {
            add {
                // Backed by field assetBook_DoCommissionCompletedHandler for the commissioning completion event.
                this.assetBook_DoCommissionCompletedHandler = ((AssetBook_DoCommissionCompletedEventHandler)(System.Delegate.Combine(this.assetBook_DoCommissionCompletedHandler, value)));
            }
            // Each W1_Services instance has its own assetBook_DoCommissionCompletedHandler, so
            // removing a handler from one proxy object leaves the subscriptions on other instances
            // untouched.
            remove {
                this.assetBook_DoCommissionCompletedHandler = ((AssetBook_DoCommissionCompletedEventHandler)(System.Delegate.Remove(this.assetBook_DoCommissionCompletedHandler, value)));
            }
        }
        
        /// <remarks/>
        public event AssetRelationships_AddNetworkNodesCompletedEventHandler AssetRelationships_AddNetworkNodesCompleted {
            add {
                // Backed by field assetRelationships_AddNetworkNodesCompletedHandler; the network and hierarchical relationship events below each
                // keep their own field even where operations mirror each other.
                this.assetRelationships_AddNetworkNodesCompletedHandler = ((AssetRelationships_AddNetworkNodesCompletedEventHandler)(System.Delegate.Combine(this.assetRelationships_AddNetworkNodesCompletedHandler, value)));
            }
            remove {
                this.assetRelationships_AddNetworkNodesCompletedHandler = ((AssetRelationships_AddNetworkNodesCompletedEventHandler)(System.Delegate.Remove(this.assetRelationships_AddNetworkNodesCompletedHandler, value)));
            }
        }
        
        /// <remarks/>
        public event AssetRelationships_AddHierarchicalNodesCompletedEventHandler AssetRelationships_AddHierarchicalNodesCompleted {
            // Each event has its own delegate type. A delegate instance created for the
            // network-node event cannot be passed here, though the same method group converts to
            // either type when its signature fits.
            add {
                this.assetRelationships_AddHierarchicalNodesCompletedHandler = ((AssetRelationships_AddHierarchicalNodesCompletedEventHandler)(System.Delegate.Combine(this.assetRelationships_AddHierarchicalNodesCompletedHandler, value)));
            }
            remove {
                this.assetRelationships_AddHierarchicalNodesCompletedHandler = ((AssetRelationships_AddHierarchicalNodesCompletedEventHandler)(System.Delegate.Remove(this.assetRelationships_AddHierarchicalNodesCompletedHandler, value)));
            }
        }
        
        /// <remarks/>
        public event AssetRelationships_RemoveNetworkNodesCompletedEventHandler AssetRelationships_RemoveNetworkNodesCompleted {
            // The remove path keeps the order of the remaining handlers. For example, h1, h2, h3
            // minus h2 gives h1, h3, and later subscribers still follow them.
            add {
                this.assetRelationships_RemoveNetworkNodesCompletedHandler = ((AssetRelationships_RemoveNetworkNodesCompletedEventHandler)(System.Delegate.Combine(this.assetRelationships_RemoveNetworkNodesCompletedHandler, value)));
            }
            remove {
                this.assetRelationships_RemoveNetworkNodesCompletedHandler = ((AssetRelationships_RemoveNetworkNodesCompletedEventHandler)(System.Delegate.Remove(this.assetRelationships_RemoveNetworkNodesCompletedHandler, value)));
            }
        }
        
        /// <remarks/>
        public event AssetRelationships_RemoveHierarchicalNodesCompletedEventHandler AssetRelationships_RemoveHierarchicalNodesCompleted {
            // Adding to assetRelationships_RemoveHierarchicalNodesCompletedHandler and then
            // removing the same delegate restores the field to exactly its previous contents.
            add {
                this.assetRelationships_RemoveHierarchicalNodesCompletedHandler = ((AssetRelationships_RemoveHierarchicalNodesCompletedEventHandler)(System.Delegate.Combine(this.assetRelationships_RemoveHierarchicalNodesCompletedHandler, value)));
            }
            remove {
                this.assetRelationships_RemoveHierarchicalNodesCompletedHandler = ((AssetRelationships_RemoveHierarchicalNodesCompletedEventHandler)(System.Delegate.Remove(this.assetRelationships_RemoveHierarchicalNodesCompletedHandler, value)));
            }
        }
        
        /// <remarks/>
        public event AssetRelationships_AddNetworkLinksCompletedEventHandler AssetRelationships_AddNetworkLinksCompleted {
            // A subscribe and unsubscribe pair placed around one call therefore leaves no leftover
            // handler in assetRelationships_AddNetworkLinksCompletedHandler.
            add {
                this.assetRelationships_AddNetworkLinksCompletedHandler = ((AssetRelationships_AddNetworkLinksCompletedEventHandler)(System.Delegate.Combine(this.assetRelationships_AddNetworkLinksCompletedHandler, value)));
            }
            remove {
                this.assetRelationships_AddNetworkLinksCompletedHandler = ((AssetRelationships_AddNetworkLinksCompletedEventHandler)(System.Delegate.Remove(this.assetRelationships_AddNetworkLinksCompletedHandler, value)));
            }
        }
        
        /// <remarks/>
        public event AssetRelationships_RemoveNetworkLinksCompletedEventHandler AssetRelationships_RemoveNetworkLinksCompleted {
            // Equality compares target and method, not reference. A second delegate instance built
            // from the same instance method on the same object still unsubscribes the first.
            add {
                this.assetRelationships_RemoveNetworkLinksCompletedHandler = ((AssetRelationships_RemoveNetworkLinksCompletedEventHandler)(System.Delegate.Combine(this.assetRelationships_RemoveNetworkLinksCompletedHandler, value)));
            }
            remove {
                this.assetRelationships_RemoveNetworkLinksCompletedHandler = ((AssetRelationships_RemoveNetworkLinksCompletedEventHandler)(System.Delegate.Remove(this.assetRelationships_RemoveNetworkLinksCompletedHandler, value)));
            }
        }
        
        /// <remarks/>
        public event AssetRelationships_SwapNetworkAssetsCompletedEventHandler AssetRelationships_SwapNetworkAssetsCompleted {
            add {
                // Backed by field assetRelationships_SwapNetworkAssetsCompletedHandler; swap events for network and hierarchical assets are distinct
                // and must not be merged onto one field.
                this.assetRelationships_SwapNetworkAssetsCompletedHandler = ((AssetRelationships_SwapNetworkAssetsCompletedEventHandler)(System.Delegate.Combine(this.assetRelationships_SwapNetworkAssetsCompletedHandler, value)));
            }
            remove {
                this.assetRelationships_SwapNetworkAssetsCompletedHandler = ((AssetRelationships_SwapNetworkAssetsCompletedEventHandler)(System.Delegate.Remove(this.assetRelationships_SwapNetworkAssetsCompletedHandler, value)));
            }
        }
        
        /// <remarks/>
        public event AssetRelationships_SwapHierarchicalAssetsCompletedEventHandler AssetRelationships_SwapHierarchicalAssetsCompleted {
            // Combining a multicast value appends its whole list. For example, the field h1 plus
            // the combined h2, h3 gives h1, h2, h3.
            add {
                this.assetRelationships_SwapHierarchicalAssetsCompletedHandler = ((AssetRelationships_SwapHierarchicalAssetsCompletedEventHandler)(System.Delegate.Combine(this.assetRelationships_SwapHierarchicalAssetsCompletedHandler, value)));
            }
            // When no handler is attached,
            // assetRelationships_SwapHierarchicalAssetsCompletedHandler is null, and removing from
            // it returns null again without error.
            remove {
                this.assetRelationships_SwapHierarchicalAssetsCompletedHandler = ((AssetRelationships_SwapHierarchicalAssetsCompletedEventHandler)(System.Delegate.Remove(this.assetRelationships_SwapHierarchicalAssetsCompletedHandler, value)));
            }
        }
        
        /// <remarks/>
        public event AssetRelationships_FindParentHierAssetCompletedEventHandler AssetRelationships_FindParentHierAssetCompleted {
            add {
                // Backed by field assetRelationships_FindParentHierAssetCompletedHandler for the parent hierarchical asset lookup completion event.
                this.assetRelationships_FindParentHierAssetCompletedHandler = ((AssetRelationships_FindParentHierAssetCompletedEventHandler)(System.Delegate.Combine(this.assetRelationships_FindParentHierAssetCompletedHandler, value)));
            }
            // A static method handler has a null target, so Remove matches it on the method alone.
            remove {
                this.assetRelationships_FindParentHierAssetCompletedHandler = ((AssetRelationships_FindParentHierAssetCompletedEventHandler)(System.Delegate.Remove(this.assetRelationships_FindParentHierAssetCompletedHandler, value)));
            }
        }
        
        /// <remarks/>
        public event AssetDataCollection_DoReadCompletedEventHandler AssetDataCollection_DoReadCompleted {
            add {
                // Backed by field assetDataCollection_DoReadCompletedHandler; the data collection read, update, finalise and unfinalise
                // events use fields assetDataCollection_DoReadCompletedHandler, assetDataCollection_DoUpdateCompletedHandler,
                // assetDataCollection_DoFinaliseCompletedHandler and assetDataCollection_DoUnFinaliseCompletedHandler in that order.
                this.assetDataCollection_DoReadCompletedHandler = ((AssetDataCollection_DoReadCompletedEventHandler)(System.Delegate.Combine(this.assetDataCollection_DoReadCompletedHandler, value)));
            }
            // Each data collection event keeps its own delegate type, so a remove on the read
            // event cannot take a handler out of the update, finalise or unfinalise lists.
            remove {
                this.assetDataCollection_DoReadCompletedHandler = ((AssetDataCollection_DoReadCompletedEventHandler)(System.Delegate.Remove(this.assetDataCollection_DoReadCompletedHandler, value)));
            }
        }
        
        /// <remarks/>
        public event AssetDataCollection_DoUpdateCompletedEventHandler AssetDataCollection_DoUpdateCompleted {
            add {
                this.assetDataCollection_DoUpdateCompletedHandler = ((AssetDataCollection_DoUpdateCompletedEventHandler)(System.Delegate.Combine(this.assetDataCollection_DoUpdateCompletedHandler, value)));
            }
            // This field references each subscribed handler's target object. That object stays
            // reachable for as long as the W1_Services instance does, unless the handler is
            // removed here.
            remove {
                this.assetDataCollection_DoUpdateCompletedHandler = ((AssetDataCollection_DoUpdateCompletedEventHandler)(System.Delegate.Remove(this.assetDataCollection_DoUpdateCompletedHandler, value)));
            }
        }
        
        /// <remarks/>
        public event AssetDataCollection_DoFinaliseCompletedEventHandler AssetDataCollection_DoFinaliseCompleted {
            add {
                // Backed by field assetDataCollection_DoFinaliseCompletedHandler; finalise and unfinalise completions are separate
                // subscriptions, so a handler for one does not observe the other.
                this.assetDataCollection_DoFinaliseCompletedHandler = ((AssetDataCollection_DoFinaliseCompletedEventHandler)(System.Delegate.Combine(this.assetDataCollection_DoFinaliseCompletedHandler, value)));
            }
            // Removing from assetDataCollection_DoFinaliseCompletedHandler has no effect on
            // assetDataCollection_DoUnFinaliseCompletedHandler, even when the same method is
            // subscribed to both.
            remove {
                this.assetDataCollection_DoFinaliseCompletedHandler = ((AssetDataCollection_DoFinaliseCompletedEventHandler)(System.Delegate.Remove(this.assetDataCollection_DoFinaliseCompletedHandler, value)));
            }
        }
        
        /// <remarks/>
        public event AssetDataCollection_DoUnFinaliseCompletedEventHandler AssetDataCollection_DoUnFinaliseCompleted {
            // A handler meant for both finalise and unfinalise completions must be added to each
            // event and later removed from each event separately.
            add {
                this.assetDataCollection_DoUnFinaliseCompletedHandler = ((AssetDataCollection_DoUnFinaliseCompletedEventHandler)(System.Delegate.Combine(this.assetDataCollection_DoUnFinaliseCompletedHandler, value)));
            }
            remove {
                this.assetDataCollection_DoUnFinaliseCompletedHandler = ((AssetDataCollection_DoUnFinaliseCompletedEventHandler)(System.Delegate.Remove(this.assetDataCollection_DoUnFinaliseCompletedHandler, value)));
            }
        }

        /// <remarks/>
        public event AttributeItem_ReadCompletedEventHandler AttributeItem_ReadCompleted {
            add {
                // Backed by field attributeItem_ReadCompletedHandler; the attribute item read, update and create events use fields
                // attributeItem_ReadCompletedHandler, attributeItem_UpdateCompletedHandler and attributeItem_CreateCompletedHandler.
                this.attributeItem_ReadCompletedHandler = ((AttributeItem_ReadCompletedEventHandler)(System.Delegate.Combine(this.attributeItem_ReadCompletedHandler, value)));
            }
            // When attributeItem_ReadCompletedHandler holds only h1, removing h1 sets it back to
            // null, the same state as an instance that never subscribed.
            remove {
                this.attributeItem_ReadCompletedHandler = ((AttributeItem_ReadCompletedEventHandler)(System.Delegate.Remove(this.attributeItem_ReadCompletedHandler, value)));
            }
        }

        /// <remarks/>
        public event AttributeItem_UpdateCompletedEventHandler AttributeItem_UpdateCompleted {
            // Repeated subscription accumulates in attributeItem_UpdateCompletedHandler. A handler
            // attached once per call runs once per attachment until an equal number of removals.
            add {
                this.attributeItem_UpdateCompletedHandler = ((AttributeItem_UpdateCompletedEventHandler)(System.Delegate.Combine(this.attributeItem_UpdateCompletedHandler, value)));
            }
            // The remove accessor writes back the same field the add accessor combines into, so
            // subscribe and unsubscribe act on one list.
            remove {
                this.attributeItem_UpdateCompletedHandler = ((AttributeItem_UpdateCompletedEventHandler)(System.Delegate.Remove(this.attributeItem_UpdateCompletedHandler, value)));
            }
        }

        /// <remarks/>
        public event AttributeItem_CreateCompletedEventHandler AttributeItem_CreateCompleted {
            add {
                // Backed by field attributeItem_CreateCompletedHandler, the last of the attribute item events; any new event added
                // here needs its own new field paired with both accessors.
                this.attributeItem_CreateCompletedHandler = ((AttributeItem_CreateCompletedEventHandler)(System.Delegate.Combine(this.attributeItem_CreateCompletedHandler, value)));
            }
            // Like every remove accessor in this class, this one does not throw for an unknown
            // handler. Remove simply returns the list unchanged.
            remove {
                this.attributeItem_CreateCompletedHandler = ((AttributeItem_CreateCompletedEventHandler)(System.Delegate.Remove(this.attributeItem_CreateCompletedHandler, value)));
            }
        }
    }
}
