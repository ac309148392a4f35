namespace Cysalix.Integration.T1WebService {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    public partial class W1_Services : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event Asset_DoFullAssetDisposalCompletedEventHandler Asset_DoFullAssetDisposalCompleted {
            // Custom add/remove accessors store subscribers in the backing field v instead of a
            // compiler-generated field; Delegate.Combine returns a new multicast delegate, so the
            // field is replaced rather than mutated, and adding to a null field yields just the
            // new handler.
            add {
                // Combine then Remove is a read-modify-write without a lock; two threads
                // subscribing at once can lose one handler, so callers must subscribe from one
                // thread or synchronise themselves.
                this.v = ((Asset_DoFullAssetDisposalCompletedEventHandler)(System.Delegate.Combine(this.v, value)));
            }
            remove {
                // Delegate.Remove drops only the last matching occurrence of value; a handler
                // added twice stays subscribed once. Removing the last handler sets the field back
                // to null, and removing a handler never added leaves it unchanged.
                this.v = ((Asset_DoFullAssetDisposalCompletedEventHandler)(System.Delegate.Remove(this.v, value)));
            }
        }
        
        /// <remarks/>
        public event AssetAttachments_AddCompletedEventHandler AssetAttachments_AddCompleted {
            add {
                // Same pattern as Asset_DoFullAssetDisposalCompleted, backed by field w; each
                // event owns exactly one backing field, and two events sharing a field would fire
                // each other's handlers through a cast.
                this.w = ((AssetAttachments_AddCompletedEventHandler)(System.Delegate.Combine(this.w, value)));
            }
            remove {
                this.w = ((AssetAttachments_AddCompletedEventHandler)(System.Delegate.Remove(this.w, value)));
            }
        }
        
        /// <remarks/>
        public event AssetAttachments_DoReadCompletedEventHandler AssetAttachments_DoReadCompleted {
            add {
                // Backed by field z; field names follow no sequence, so check the field when
                // copying an accessor pair, since a mismatch between add and remove compiles as
                // long as the delegate types agree.
                this.z = ((AssetAttachments_DoReadCompletedEventHandler)(System.Delegate.Combine(this.z, value)));
            }
            remove {
                this.z = ((AssetAttachments_DoReadCompletedEventHandler)(System.Delegate.Remove(this.z, value)));
            }
        }
        
        /// <remarks/>
        public event AssetAttachments_DoUpdateCompletedEventHandler AssetAttachments_DoUpdateCompleted {
            add {
                // Backed by field aa; the explicit cast is required because Combine returns
                // System.Delegate, and it cannot fail here since both operands share this delegate
                // type.
                this.aa = ((AssetAttachments_DoUpdateCompletedEventHandler)(System.Delegate.Combine(this.aa, value)));
            }
            remove {
                this.aa = ((AssetAttachments_DoUpdateCompletedEventHandler)(System.Delegate.Remove(this.aa, value)));
            }
        }
        
        /// <remarks/>
        public event AssetNotes_DoCreateCompletedEventHandler AssetNotes_DoCreateCompleted {
            add {
                // Backed by field ab for the note creation completion event.
                this.ab = ((AssetNotes_DoCreateCompletedEventHandler)(System.Delegate.Combine(this.ab, value)));
            }
            remove {
                this.ab = ((AssetNotes_DoCreateCompletedEventHandler)(System.Delegate.Remove(this.ab, value)));
            }
        }
        
        /// <remarks/>
        public event AssetNotes_DoReadCompletedEventHandler AssetNotes_DoReadCompleted {
            add {
                // Backed by field ac; a read completion and an update completion on the same
                // entity use separate fields so subscribers to one are not invoked for the other.
                this.ac = ((AssetNotes_DoReadCompletedEventHandler)(System.Delegate.Combine(this.ac, value)));
            }
            remove {
                this.ac = ((AssetNotes_DoReadCompletedEventHandler)(System.Delegate.Remove(this.ac, value)));
            }
        }
        
        /// <remarks/>
        public event AssetNotes_DoUpdateCompletedEventHandler AssetNotes_DoUpdateCompleted {
            add {
                this.ad = ((AssetNotes_DoUpdateCompletedEventHandler)(System.Delegate.Combine(this.ad, value)));
            }
            remove {
                this.ad = ((AssetNotes_DoUpdateCompletedEventHandler)(System.Delegate.Remove(this.ad, value)));
            }
        }
        
        /// <remarks/>
        public event AssetBook_DoCommissionCompletedEventHandler AssetBook_DoCommissionCompleted {
            add {
                // Backed by field ae for the commissioning completion event.
                this.ae = ((AssetBook_DoCommissionCompletedEventHandler)(System.Delegate.Combine(this.ae, value)));
            }
            remove {
                this.ae = ((AssetBook_DoCommissionCompletedEventHandler)(System.Delegate.Remove(this.ae, value)));
            }
        }
        
        /// <remarks/>
        public event AssetRelationships_AddNetworkNodesCompletedEventHandler AssetRelationships_AddNetworkNodesCompleted {
            add {
                // Backed by field af; the network and hierarchical relationship events below each
                // keep their own field even where operations mirror each other.
                this.af = ((AssetRelationships_AddNetworkNodesCompletedEventHandler)(System.Delegate.Combine(this.af, value)));
            }
            remove {
                this.af = ((AssetRelationships_AddNetworkNodesCompletedEventHandler)(System.Delegate.Remove(this.af, value)));
            }
        }
        
        /// <remarks/>
        public event AssetRelationships_AddHierarchicalNodesCompletedEventHandler AssetRelationships_AddHierarchicalNodesCompleted {
            add {
                this.ag = ((AssetRelationships_AddHierarchicalNodesCompletedEventHandler)(System.Delegate.Combine(this.ag, value)));
            }
            remove {
                this.ag = ((AssetRelationships_AddHierarchicalNodesCompletedEventHandler)(System.Delegate.Remove(this.ag, value)));
            }
        }
        
        /// <remarks/>
        public event AssetRelationships_RemoveNetworkNodesCompletedEventHandler AssetRelationships_RemoveNetworkNodesCompleted {
            add {
                this.ah = ((AssetRelationships_RemoveNetworkNodesCompletedEventHandler)(System.Delegate.Combine(this.ah, value)));
            }
            remove {
                this.ah = ((AssetRelationships_RemoveNetworkNodesCompletedEventHandler)(System.Delegate.Remove(this.ah, value)));
            }
        }
        
        /// <remarks/>
        public event AssetRelationships_RemoveHierarchicalNodesCompletedEventHandler AssetRelationships_RemoveHierarchicalNodesCompleted {
            add {
                this.ai = ((AssetRelationships_RemoveHierarchicalNodesCompletedEventHandler)(System.Delegate.Combine(this.ai, value)));
            }
            remove {
                this.ai = ((AssetRelationships_RemoveHierarchicalNodesCompletedEventHandler)(System.Delegate.Remove(this.ai, value)));
            }
        }
        
        /// <remarks/>
        public event AssetRelationships_AddNetworkLinksCompletedEventHandler AssetRelationships_AddNetworkLinksCompleted {
            add {
                this.aj = ((AssetRelationships_AddNetworkLinksCompletedEventHandler)(System.Delegate.Combine(this.aj, value)));
            }
            remove {
                this.aj = ((AssetRelationships_AddNetworkLinksCompletedEventHandler)(System.Delegate.Remove(this.aj, value)));
            }
        }
        
        /// <remarks/>
        public event AssetRelationships_RemoveNetworkLinksCompletedEventHandler AssetRelationships_RemoveNetworkLinksCompleted {
            add {
                this.ak = ((AssetRelationships_RemoveNetworkLinksCompletedEventHandler)(System.Delegate.Combine(this.ak, value)));
            }
            remove {
                this.ak = ((AssetRelationships_RemoveNetworkLinksCompletedEventHandler)(System.Delegate.Remove(this.ak, value)));
            }
        }
        
        /// <remarks/>
        public event AssetRelationships_SwapNetworkAssetsCompletedEventHandler AssetRelationships_SwapNetworkAssetsCompleted {
            add {
                // Backed by field al; swap events for network and hierarchical assets are distinct
                // and must not be merged onto one field.
                this.al = ((AssetRelationships_SwapNetworkAssetsCompletedEventHandler)(System.Delegate.Combine(this.al, value)));
            }
            remove {
                this.al = ((AssetRelationships_SwapNetworkAssetsCompletedEventHandler)(System.Delegate.Remove(this.al, value)));
            }
        }
        
        /// <remarks/>
        public event AssetRelationships_SwapHierarchicalAssetsCompletedEventHandler AssetRelationships_SwapHierarchicalAssetsCompleted {
            add {
                this.am = ((AssetRelationships_SwapHierarchicalAssetsCompletedEventHandler)(System.Delegate.Combine(this.am, value)));
            }
            remove {
                this.am = ((AssetRelationships_SwapHierarchicalAssetsCompletedEventHandler)(System.Delegate.Remove(this.am, value)));
            }
        }
        
        /// <remarks/>
        public event AssetRelationships_FindParentHierAssetCompletedEventHandler AssetRelationships_FindParentHierAssetCompleted {
            add {
                // Backed by field an for the parent hierarchical asset lookup completion event.
                this.an = ((AssetRelationships_FindParentHierAssetCompletedEventHandler)(System.Delegate.Combine(this.an, value)));
            }
            remove {
                this.an = ((AssetRelationships_FindParentHierAssetCompletedEventHandler)(System.Delegate.Remove(this.an, value)));
            }
        }
        
        /// <remarks/>
        public event AssetDataCollection_DoReadCompletedEventHandler AssetDataCollection_DoReadCompleted {
            add {
                // Backed by field ao; the data collection read, update, finalise and unfinalise
                // events use fields ao, ap, aq and ar in that order.
                this.ao = ((AssetDataCollection_DoReadCompletedEventHandler)(System.Delegate.Combine(this.ao, value)));
            }
            remove {
                this.ao = ((AssetDataCollection_DoReadCompletedEventHandler)(System.Delegate.Remove(this.ao, value)));
            }
        }
        
        /// <remarks/>
        public event AssetDataCollection_DoUpdateCompletedEventHandler AssetDataCollection_DoUpdateCompleted {
            add {
                this.ap = ((AssetDataCollection_DoUpdateCompletedEventHandler)(System.Delegate.Combine(this.ap, value)));
            }
            remove {
                this.ap = ((AssetDataCollection_DoUpdateCompletedEventHandler)(System.Delegate.Remove(this.ap, value)));
            }
        }
        
        /// <remarks/>
        public event AssetDataCollection_DoFinaliseCompletedEventHandler AssetDataCollection_DoFinaliseCompleted {
            add {
                // Backed by field aq; finalise and unfinalise completions are separate
                // subscriptions, so a handler for one does not observe the other.
                this.aq = ((AssetDataCollection_DoFinaliseCompletedEventHandler)(System.Delegate.Combine(this.aq, value)));
            }
            remove {
                this.aq = ((AssetDataCollection_DoFinaliseCompletedEventHandler)(System.Delegate.Remove(this.aq, value)));
            }
        }
        
        /// <remarks/>
        public event AssetDataCollection_DoUnFinaliseCompletedEventHandler AssetDataCollection_DoUnFinaliseCompleted {
            add {
                this.ar = ((AssetDataCollection_DoUnFinaliseCompletedEventHandler)(System.Delegate.Combine(this.ar, value)));
            }
            remove {
                this.ar = ((AssetDataCollection_DoUnFinaliseCompletedEventHandler)(System.Delegate.Remove(this.ar, value)));
            }
        }

        /// <remarks/>
        public event AttributeItem_ReadCompletedEventHandler AttributeItem_ReadCompleted {
            add {
                // Backed by field at; the attribute item read, update and create events use fields
                // at, au and av.
                this.at = ((AttributeItem_ReadCompletedEventHandler)(System.Delegate.Combine(this.at, value)));
            }
            remove {
                this.at = ((AttributeItem_ReadCompletedEventHandler)(System.Delegate.Remove(this.at, value)));
            }
        }

        /// <remarks/>
        public event AttributeItem_UpdateCompletedEventHandler AttributeItem_UpdateCompleted {
            add {
                this.au = ((AttributeItem_UpdateCompletedEventHandler)(System.Delegate.Combine(this.au, value)));
            }
            remove {
                this.au = ((AttributeItem_UpdateCompletedEventHandler)(System.Delegate.Remove(this.au, value)));
            }
        }

        /// <remarks/>
        public event AttributeItem_CreateCompletedEventHandler AttributeItem_CreateCompleted {
            add {
                // Backed by field av, the last of the attribute item events; any new event added
                // here needs its own new field paired with both accessors.
                this.av = ((AttributeItem_CreateCompletedEventHandler)(System.Delegate.Combine(this.av, value)));
            }
            remove {
                this.av = ((AttributeItem_CreateCompletedEventHandler)(System.Delegate.Remove(this.av, value)));
            }
        }
    }
}
