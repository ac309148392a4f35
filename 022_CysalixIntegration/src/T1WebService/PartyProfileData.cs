#pragma warning disable 1591

namespace Cysalix.Integration.T1WebService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public partial class PartyProfileData {
        
        private PartyProfileHeader headerField;
        
        private PartyProfileUserField[] partyUserfieldsField;
        
        private bool loadedField;
        
        public PartyProfileData() {
            this.loadedField = false;
        }
        
        public PartyProfileHeader Header {
            get {
                return this.headerField;
            }
            set {
                this.headerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("PartyProfileUserfield")]
        public PartyProfileUserField[] PartyUserfields {
            get {
                return this.partyUserfieldsField;
            }
            set {
                this.partyUserfieldsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Loaded {
            get {
                return this.loadedField;
            }
            set {
                this.loadedField = value;
            }
        }
    }
}

#pragma warning restore 1591
