namespace Cysalix.Integration.T1WebService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public partial class ContractPartyUserfieldsData {
        
        private string contractProfileNameField;
        
        private string contractNumberInternalField;
        
        private string partyProfileNameField;
        
        private string partyNumberField;
        
        private string userfield01AlphaField;
        
        private decimal userfield01NumericField;
        
        private System.DateTime userfield01DateField;
        
        private string userfield01DescrField;
        
        private string userfield02AlphaField;
        
        private decimal userfield02NumericField;
        
        private System.DateTime userfield02DateField;
        
        private string userfield02DescrField;
        
        private string userfield03AlphaField;
        
        private decimal userfield03NumericField;
        
        private System.DateTime userfield03DateField;
        
        private string userfield03DescrField;
        
        private string userfield04AlphaField;
        
        private decimal userfield04NumericField;
        
        private System.DateTime userfield04DateField;
        
        private string userfield04DescrField;
        
        private string userfield05AlphaField;
        
        private decimal userfield05NumericField;
        
        private System.DateTime userfield05DateField;
        
        private string userfield05DescrField;
        
        private string userfield06AlphaField;
        
        private decimal userfield06NumericField;
        
        private System.DateTime userfield06DateField;
        
        private string userfield06DescrField;
        
        private string userfield07AlphaField;
        
        private decimal userfield07NumericField;
        
        private System.DateTime userfield07DateField;
        
        private string userfield07DescrField;
        
        private string userfield08AlphaField;
        
        private decimal userfield08NumericField;
        
        private System.DateTime userfield08DateField;
        
        private string userfield08DescrField;
        
        private string userfield09AlphaField;
        
        private decimal userfield09NumericField;
        
        private System.DateTime userfield09DateField;
        
        private string userfield09DescrField;
        
        private string userfield10AlphaField;
        
        private decimal userfield10NumericField;
        
        private System.DateTime userfield10DateField;
        
        private string userfield10DescrField;
        
        private string userfield11AlphaField;
        
        private decimal userfield11NumericField;
        
        private System.DateTime userfield11DateField;
        
        private string userfield11DescrField;
        
        private string userfield12AlphaField;
        
        private decimal userfield12NumericField;
        
        private System.DateTime userfield12DateField;
        
        private string userfield12DescrField;
        
        private string userfield13AlphaField;
        
        private decimal userfield13NumericField;
        
        private System.DateTime userfield13DateField;
        
        private string userfield13DescrField;
        
        private string userfield14AlphaField;
        
        private decimal userfield14NumericField;
        
        private System.DateTime userfield14DateField;
        
        private string userfield14DescrField;
        
        private string userfield15AlphaField;
        
        private decimal userfield15NumericField;
        
        private System.DateTime userfield15DateField;
        
        private string userfield15DescrField;
        
        private string userfield16AlphaField;
        
        private decimal userfield16NumericField;
        
        private System.DateTime userfield16DateField;
        
        private string userfield16DescrField;
        
        private string userfield17AlphaField;
        
        private decimal userfield17NumericField;
        
        private System.DateTime userfield17DateField;
        
        private string userfield17DescrField;
        
        private string userfield18AlphaField;
        
        private decimal userfield18NumericField;
        
        private System.DateTime userfield18DateField;
        
        private string userfield18DescrField;
        
        private string userfield19AlphaField;
        
        private decimal userfield19NumericField;
        
        private System.DateTime userfield19DateField;
        
        private string userfield19DescrField;
        
        private string userfield20AlphaField;
        
        private decimal userfield20NumericField;
        
        private System.DateTime userfield20DateField;
        
        private string userfield20DescrField;
        
        /// <remarks/>
        public ContractPartyUserfieldsData() {
            this.contractProfileNameField = "";
            this.contractNumberInternalField = "";
            this.partyProfileNameField = "";
            this.partyNumberField = "";
            this.userfield01AlphaField = "";
            this.userfield01NumericField = ((decimal)(0));
            this.userfield01DateField = new System.DateTime(599266080000000000L);
            this.userfield01DescrField = "";
            this.userfield02AlphaField = "";
            this.userfield02NumericField = ((decimal)(0));
            this.userfield02DateField = new System.DateTime(599266080000000000L);
            this.userfield02DescrField = "";
            this.userfield03AlphaField = "";
            this.userfield03NumericField = ((decimal)(0));
            this.userfield03DateField = new System.DateTime(599266080000000000L);
            this.userfield03DescrField = "";
            this.userfield04AlphaField = "";
            this.userfield04NumericField = ((decimal)(0));
            this.userfield04DateField = new System.DateTime(599266080000000000L);
            this.userfield04DescrField = "";
            this.userfield05AlphaField = "";
            this.userfield05NumericField = ((decimal)(0));
            this.userfield05DateField = new System.DateTime(599266080000000000L);
            this.userfield05DescrField = "";
            this.userfield06AlphaField = "";
            this.userfield06NumericField = ((decimal)(0));
            this.userfield06DateField = new System.DateTime(599266080000000000L);
            this.userfield06DescrField = "";
            this.userfield07AlphaField = "";
            this.userfield07NumericField = ((decimal)(0));
            this.userfield07DateField = new System.DateTime(599266080000000000L);
            this.userfield07DescrField = "";
            this.userfield08AlphaField = "";
            this.userfield08NumericField = ((decimal)(0));
            this.userfield08DateField = new System.DateTime(599266080000000000L);
            this.userfield08DescrField = "";
            this.userfield09AlphaField = "";
            this.userfield09NumericField = ((decimal)(0));
            this.userfield09DateField = new System.DateTime(599266080000000000L);
            this.userfield09DescrField = "";
            this.userfield10AlphaField = "";
            this.userfield10NumericField = ((decimal)(0));
            this.userfield10DateField = new System.DateTime(599266080000000000L);
            this.userfield10DescrField = "";
            this.userfield11AlphaField = "";
            this.userfield11NumericField = ((decimal)(0));
            this.userfield11DateField = new System.DateTime(599266080000000000L);
            this.userfield11DescrField = "";
            this.userfield12AlphaField = "";
            this.userfield12NumericField = ((decimal)(0));
            this.userfield12DateField = new System.DateTime(599266080000000000L);
            this.userfield12DescrField = "";
            this.userfield13AlphaField = "";
            this.userfield13NumericField = ((decimal)(0));
            this.userfield13DateField = new System.DateTime(599266080000000000L);
            this.userfield13DescrField = "";
            this.userfield14AlphaField = "";
            this.userfield14NumericField = ((decimal)(0));
            this.userfield14DateField = new System.DateTime(599266080000000000L);
            this.userfield14DescrField = "";
            this.userfield15AlphaField = "";
            this.userfield15NumericField = ((decimal)(0));
            this.userfield15DateField = new System.DateTime(599266080000000000L);
            this.userfield15DescrField = "";
            this.userfield16AlphaField = "";
            this.userfield16NumericField = ((decimal)(0));
            this.userfield16DateField = new System.DateTime(599266080000000000L);
            this.userfield16DescrField = "";
            this.userfield17AlphaField = "";
            this.userfield17NumericField = ((decimal)(0));
            this.userfield17DateField = new System.DateTime(599266080000000000L);
            this.userfield17DescrField = "";
            this.userfield18AlphaField = "";
            this.userfield18NumericField = ((decimal)(0));
            this.userfield18DateField = new System.DateTime(599266080000000000L);
            this.userfield18DescrField = "";
            this.userfield19AlphaField = "";
            this.userfield19NumericField = ((decimal)(0));
            this.userfield19DateField = new System.DateTime(599266080000000000L);
            this.userfield19DescrField = "";
            this.userfield20AlphaField = "";
            this.userfield20NumericField = ((decimal)(0));
            this.userfield20DateField = new System.DateTime(599266080000000000L);
            this.userfield20DescrField = "";
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ContractProfileName {
            get {
                return this.contractProfileNameField;
            }
            set {
                this.contractProfileNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ContractNumberInternal {
            get {
                return this.contractNumberInternalField;
            }
            set {
                this.contractNumberInternalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string PartyProfileName {
            get {
                return this.partyProfileNameField;
            }
            set {
                this.partyProfileNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string PartyNumber {
            get {
                return this.partyNumberField;
            }
            set {
                this.partyNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield01Alpha {
            get {
                return this.userfield01AlphaField;
            }
            set {
                this.userfield01AlphaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Userfield01Numeric {
            get {
                return this.userfield01NumericField;
            }
            set {
                this.userfield01NumericField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime Userfield01Date {
            get {
                return this.userfield01DateField;
            }
            set {
                this.userfield01DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield01Descr {
            get {
                return this.userfield01DescrField;
            }
            set {
                this.userfield01DescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield02Alpha {
            get {
                return this.userfield02AlphaField;
            }
            set {
                this.userfield02AlphaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Userfield02Numeric {
            get {
                return this.userfield02NumericField;
            }
            set {
                this.userfield02NumericField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime Userfield02Date {
            get {
                return this.userfield02DateField;
            }
            set {
                this.userfield02DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield02Descr {
            get {
                return this.userfield02DescrField;
            }
            set {
                this.userfield02DescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield03Alpha {
            get {
                return this.userfield03AlphaField;
            }
            set {
                this.userfield03AlphaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Userfield03Numeric {
            get {
                return this.userfield03NumericField;
            }
            set {
                this.userfield03NumericField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime Userfield03Date {
            get {
                return this.userfield03DateField;
            }
            set {
                this.userfield03DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield03Descr {
            get {
                return this.userfield03DescrField;
            }
            set {
                this.userfield03DescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield04Alpha {
            get {
                return this.userfield04AlphaField;
            }
            set {
                this.userfield04AlphaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Userfield04Numeric {
            get {
                return this.userfield04NumericField;
            }
            set {
                this.userfield04NumericField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime Userfield04Date {
            get {
                return this.userfield04DateField;
            }
            set {
                this.userfield04DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield04Descr {
            get {
                return this.userfield04DescrField;
            }
            set {
                this.userfield04DescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield05Alpha {
            get {
                return this.userfield05AlphaField;
            }
            set {
                this.userfield05AlphaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Userfield05Numeric {
            get {
                return this.userfield05NumericField;
            }
            set {
                this.userfield05NumericField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime Userfield05Date {
            get {
                return this.userfield05DateField;
            }
            set {
                this.userfield05DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield05Descr {
            get {
                return this.userfield05DescrField;
            }
            set {
                this.userfield05DescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield06Alpha {
            get {
                return this.userfield06AlphaField;
            }
            set {
                this.userfield06AlphaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Userfield06Numeric {
            get {
                return this.userfield06NumericField;
            }
            set {
                this.userfield06NumericField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime Userfield06Date {
            get {
                return this.userfield06DateField;
            }
            set {
                this.userfield06DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield06Descr {
            get {
                return this.userfield06DescrField;
            }
            set {
                this.userfield06DescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield07Alpha {
            get {
                return this.userfield07AlphaField;
            }
            set {
                this.userfield07AlphaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Userfield07Numeric {
            get {
                return this.userfield07NumericField;
            }
            set {
                this.userfield07NumericField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime Userfield07Date {
            get {
                return this.userfield07DateField;
            }
            set {
                this.userfield07DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield07Descr {
            get {
                return this.userfield07DescrField;
            }
            set {
                this.userfield07DescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield08Alpha {
            get {
                return this.userfield08AlphaField;
            }
            set {
                this.userfield08AlphaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Userfield08Numeric {
            get {
                return this.userfield08NumericField;
            }
            set {
                this.userfield08NumericField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime Userfield08Date {
            get {
                return this.userfield08DateField;
            }
            set {
                this.userfield08DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield08Descr {
            get {
                return this.userfield08DescrField;
            }
            set {
                this.userfield08DescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield09Alpha {
            get {
                return this.userfield09AlphaField;
            }
            set {
                this.userfield09AlphaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Userfield09Numeric {
            get {
                return this.userfield09NumericField;
            }
            set {
                this.userfield09NumericField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime Userfield09Date {
            get {
                return this.userfield09DateField;
            }
            set {
                this.userfield09DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield09Descr {
            get {
                return this.userfield09DescrField;
            }
            set {
                this.userfield09DescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield10Alpha {
            get {
                return this.userfield10AlphaField;
            }
            set {
                this.userfield10AlphaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Userfield10Numeric {
            get {
                return this.userfield10NumericField;
            }
            set {
                this.userfield10NumericField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime Userfield10Date {
            get {
                return this.userfield10DateField;
            }
            set {
                this.userfield10DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield10Descr {
            get {
                return this.userfield10DescrField;
            }
            set {
                this.userfield10DescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield11Alpha {
            get {
                return this.userfield11AlphaField;
            }
            set {
                this.userfield11AlphaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Userfield11Numeric {
            get {
                return this.userfield11NumericField;
            }
            set {
                this.userfield11NumericField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime Userfield11Date {
            get {
                return this.userfield11DateField;
            }
            set {
                this.userfield11DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield11Descr {
            get {
                return this.userfield11DescrField;
            }
            set {
                this.userfield11DescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield12Alpha {
            get {
                return this.userfield12AlphaField;
            }
            set {
                this.userfield12AlphaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Userfield12Numeric {
            get {
                return this.userfield12NumericField;
            }
            set {
                this.userfield12NumericField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime Userfield12Date {
            get {
                return this.userfield12DateField;
            }
            set {
                this.userfield12DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield12Descr {
            get {
                return this.userfield12DescrField;
            }
            set {
                this.userfield12DescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield13Alpha {
            get {
                return this.userfield13AlphaField;
            }
            set {
                this.userfield13AlphaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Userfield13Numeric {
            get {
                return this.userfield13NumericField;
            }
            set {
                this.userfield13NumericField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime Userfield13Date {
            get {
                return this.userfield13DateField;
            }
            set {
                this.userfield13DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield13Descr {
            get {
                return this.userfield13DescrField;
            }
            set {
                this.userfield13DescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield14Alpha {
            get {
                return this.userfield14AlphaField;
            }
            set {
                this.userfield14AlphaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Userfield14Numeric {
            get {
                return this.userfield14NumericField;
            }
            set {
                this.userfield14NumericField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime Userfield14Date {
            get {
                return this.userfield14DateField;
            }
            set {
                this.userfield14DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield14Descr {
            get {
                return this.userfield14DescrField;
            }
            set {
                this.userfield14DescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield15Alpha {
            get {
                return this.userfield15AlphaField;
            }
            set {
                this.userfield15AlphaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Userfield15Numeric {
            get {
                return this.userfield15NumericField;
            }
            set {
                this.userfield15NumericField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime Userfield15Date {
            get {
                return this.userfield15DateField;
            }
            set {
                this.userfield15DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield15Descr {
            get {
                return this.userfield15DescrField;
            }
            set {
                this.userfield15DescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield16Alpha {
            get {
                return this.userfield16AlphaField;
            }
            set {
                this.userfield16AlphaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Userfield16Numeric {
            get {
                return this.userfield16NumericField;
            }
            set {
                this.userfield16NumericField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime Userfield16Date {
            get {
                return this.userfield16DateField;
            }
            set {
                this.userfield16DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield16Descr {
            get {
                return this.userfield16DescrField;
            }
            set {
                this.userfield16DescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield17Alpha {
            get {
                return this.userfield17AlphaField;
            }
            set {
                this.userfield17AlphaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Userfield17Numeric {
            get {
                return this.userfield17NumericField;
            }
            set {
                this.userfield17NumericField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime Userfield17Date {
            get {
                return this.userfield17DateField;
            }
            set {
                this.userfield17DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield17Descr {
            get {
                return this.userfield17DescrField;
            }
            set {
                this.userfield17DescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield18Alpha {
            get {
                return this.userfield18AlphaField;
            }
            set {
                this.userfield18AlphaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Userfield18Numeric {
            get {
                return this.userfield18NumericField;
            }
            set {
                this.userfield18NumericField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime Userfield18Date {
            get {
                return this.userfield18DateField;
            }
            set {
                this.userfield18DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield18Descr {
            get {
                return this.userfield18DescrField;
            }
            set {
                this.userfield18DescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield19Alpha {
            get {
                return this.userfield19AlphaField;
            }
            set {
                this.userfield19AlphaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Userfield19Numeric {
            get {
                return this.userfield19NumericField;
            }
            set {
                this.userfield19NumericField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime Userfield19Date {
            get {
                return this.userfield19DateField;
            }
            set {
                this.userfield19DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield19Descr {
            get {
                return this.userfield19DescrField;
            }
            set {
                this.userfield19DescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield20Alpha {
            get {
                return this.userfield20AlphaField;
            }
            set {
                this.userfield20AlphaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Userfield20Numeric {
            get {
                return this.userfield20NumericField;
            }
            set {
                this.userfield20NumericField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime Userfield20Date {
            get {
                return this.userfield20DateField;
            }
            set {
                this.userfield20DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield20Descr {
            get {
                return this.userfield20DescrField;
            }
            set {
                this.userfield20DescrField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public partial class ContractApprovalData {
        
        private string contractProfileNameField;
        
        private string contractNumberiField;
        
        private bool performCommitField;
        
        /// <remarks/>
        public ContractApprovalData() {
            this.contractProfileNameField = "";
            this.contractNumberiField = "";
            this.performCommitField = true;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ContractProfileName {
            get {
                return this.contractProfileNameField;
            }
            set {
                this.contractProfileNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ContractNumberi {
            get {
                return this.contractNumberiField;
            }
            set {
                this.contractNumberiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool PerformCommit {
            get {
                return this.performCommitField;
            }
            set {
                this.performCommitField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public partial class UOMRateDetails {
        
        private double unitRateField;
        
        private double onCostField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double UnitRate {
            get {
                return this.unitRateField;
            }
            set {
                this.unitRateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double OnCost {
            get {
                return this.onCostField;
            }
            set {
                this.onCostField = value;
            }
        }
    }
}
