namespace Cysalix.Integration.T1WebService {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public class ContractVariationUserFieldsData {
        
        private string contractProfileNameField;
        
        private string contractNumberiField;
        
        private string variationNumberField;
        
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
        
        private string userfield21AlphaField;
        
        private decimal userfield21NumericField;
        
        private System.DateTime userfield21DateField;
        
        private string userfield21DescrField;
        
        private string userfield22AlphaField;
        
        private decimal userfield22NumericField;
        
        private System.DateTime userfield22DateField;
        
        private string userfield22DescrField;
        
        private string userfield23AlphaField;
        
        private decimal userfield23NumericField;
        
        private System.DateTime userfield23DateField;
        
        private string userfield23DescrField;
        
        private string userfield24AlphaField;
        
        private decimal userfield24NumericField;
        
        private System.DateTime userfield24DateField;
        
        private string userfield24DescrField;
        
        private string userfield25AlphaField;
        
        private decimal userfield25NumericField;
        
        private System.DateTime userfield25DateField;
        
        private string userfield25DescrField;
        
        private string userfield26AlphaField;
        
        private decimal userfield26NumericField;
        
        private System.DateTime userfield26DateField;
        
        private string userfield26DescrField;
        
        private string userfield27AlphaField;
        
        private decimal userfield27NumericField;
        
        private System.DateTime userfield27DateField;
        
        private string userfield27DescrField;
        
        private string userfield28AlphaField;
        
        private decimal userfield28NumericField;
        
        private System.DateTime userfield28DateField;
        
        private string userfield28DescrField;
        
        private string userfield29AlphaField;
        
        private decimal userfield29NumericField;
        
        private System.DateTime userfield29DateField;
        
        private string userfield29DescrField;
        
        private string userfield30AlphaField;
        
        private decimal userfield30NumericField;
        
        private System.DateTime userfield30DateField;
        
        private string userfield30DescrField;
        
        private string userfield31AlphaField;
        
        private decimal userfield31NumericField;
        
        private System.DateTime userfield31DateField;
        
        private string userfield31DescrField;
        
        private string userfield32AlphaField;
        
        private decimal userfield32NumericField;
        
        private System.DateTime userfield32DateField;
        
        private string userfield32DescrField;
        
        private string userfield33AlphaField;
        
        private decimal userfield33NumericField;
        
        private System.DateTime userfield33DateField;
        
        private string userfield33DescrField;
        
        private string userfield34AlphaField;
        
        private decimal userfield34NumericField;
        
        private System.DateTime userfield34DateField;
        
        private string userfield34DescrField;
        
        private string userfield35AlphaField;
        
        private decimal userfield35NumericField;
        
        private System.DateTime userfield35DateField;
        
        private string userfield35DescrField;
        
        private string userfield36AlphaField;
        
        private decimal userfield36NumericField;
        
        private System.DateTime userfield36DateField;
        
        private string userfield36DescrField;
        
        private string userfield37AlphaField;
        
        private decimal userfield37NumericField;
        
        private System.DateTime userfield37DateField;
        
        private string userfield37DescrField;
        
        private string userfield38AlphaField;
        
        private decimal userfield38NumericField;
        
        private System.DateTime userfield38DateField;
        
        private string userfield38DescrField;
        
        private string userfield39AlphaField;
        
        private decimal userfield39NumericField;
        
        private System.DateTime userfield39DateField;
        
        private string userfield39DescrField;
        
        private string userfield40AlphaField;
        
        private decimal userfield40NumericField;
        
        private System.DateTime userfield40DateField;
        
        private string userfield40DescrField;
        
        public ContractVariationUserFieldsData() {
            this.contractProfileNameField = "";
            this.contractNumberiField = "";
            this.variationNumberField = "";
            this.userfield01AlphaField = "";
            this.userfield01NumericField = 0M;
            this.userfield01DateField = System.DateTime.Parse("1900-01-01T00:00:00");
            this.userfield01DescrField = "";
            this.userfield02AlphaField = "";
            this.userfield02NumericField = 0M;
            this.userfield02DateField = System.DateTime.Parse("1900-01-01T00:00:00");
            this.userfield02DescrField = "";
            this.userfield03AlphaField = "";
            this.userfield03NumericField = 0M;
            this.userfield03DateField = System.DateTime.Parse("1900-01-01T00:00:00");
            this.userfield03DescrField = "";
            this.userfield04AlphaField = "";
            this.userfield04NumericField = 0M;
            this.userfield04DateField = System.DateTime.Parse("1900-01-01T00:00:00");
            this.userfield04DescrField = "";
            this.userfield05AlphaField = "";
            this.userfield05NumericField = 0M;
            this.userfield05DateField = System.DateTime.Parse("1900-01-01T00:00:00");
            this.userfield05DescrField = "";
            this.userfield06AlphaField = "";
            this.userfield06NumericField = 0M;
            this.userfield06DateField = System.DateTime.Parse("1900-01-01T00:00:00");
            this.userfield06DescrField = "";
            this.userfield07AlphaField = "";
            this.userfield07NumericField = 0M;
            this.userfield07DateField = System.DateTime.Parse("1900-01-01T00:00:00");
            this.userfield07DescrField = "";
            this.userfield08AlphaField = "";
            this.userfield08NumericField = 0M;
            this.userfield08DateField = System.DateTime.Parse("1900-01-01T00:00:00");
            this.userfield08DescrField = "";
            this.userfield09AlphaField = "";
            this.userfield09NumericField = 0M;
            this.userfield09DateField = System.DateTime.Parse("1900-01-01T00:00:00");
            this.userfield09DescrField = "";
            this.userfield10AlphaField = "";
            this.userfield10NumericField = 0M;
            this.userfield10DateField = System.DateTime.Parse("1900-01-01T00:00:00");
            this.userfield10DescrField = "";
            this.userfield11AlphaField = "";
            this.userfield11NumericField = 0M;
            this.userfield11DateField = System.DateTime.Parse("1900-01-01T00:00:00");
            this.userfield11DescrField = "";
            this.userfield12AlphaField = "";
            this.userfield12NumericField = 0M;
            this.userfield12DateField = System.DateTime.Parse("1900-01-01T00:00:00");
            this.userfield12DescrField = "";
            this.userfield13AlphaField = "";
            this.userfield13NumericField = 0M;
            this.userfield13DateField = System.DateTime.Parse("1900-01-01T00:00:00");
            this.userfield13DescrField = "";
            this.userfield14AlphaField = "";
            this.userfield14NumericField = 0M;
            this.userfield14DateField = System.DateTime.Parse("1900-01-01T00:00:00");
            this.userfield14DescrField = "";
            this.userfield15AlphaField = "";
            this.userfield15NumericField = 0M;
            this.userfield15DateField = System.DateTime.Parse("1900-01-01T00:00:00");
            this.userfield15DescrField = "";
            this.userfield16AlphaField = "";
            this.userfield16NumericField = 0M;
            this.userfield16DateField = System.DateTime.Parse("1900-01-01T00:00:00");
            this.userfield16DescrField = "";
            this.userfield17AlphaField = "";
            this.userfield17NumericField = 0M;
            this.userfield17DateField = System.DateTime.Parse("1900-01-01T00:00:00");
            this.userfield17DescrField = "";
            this.userfield18AlphaField = "";
            this.userfield18NumericField = 0M;
            this.userfield18DateField = System.DateTime.Parse("1900-01-01T00:00:00");
            this.userfield18DescrField = "";
            this.userfield19AlphaField = "";
            this.userfield19NumericField = 0M;
            this.userfield19DateField = System.DateTime.Parse("1900-01-01T00:00:00");
            this.userfield19DescrField = "";
            this.userfield20AlphaField = "";
            this.userfield20NumericField = 0M;
            this.userfield20DateField = System.DateTime.Parse("1900-01-01T00:00:00");
            this.userfield20DescrField = "";
            this.userfield21AlphaField = "";
            this.userfield21NumericField = 0M;
            this.userfield21DateField = System.DateTime.Parse("1900-01-01T00:00:00");
            this.userfield21DescrField = "";
            this.userfield22AlphaField = "";
            this.userfield22NumericField = 0M;
            this.userfield22DateField = System.DateTime.Parse("1900-01-01T00:00:00");
            this.userfield22DescrField = "";
            this.userfield23AlphaField = "";
            this.userfield23NumericField = 0M;
            this.userfield23DateField = System.DateTime.Parse("1900-01-01T00:00:00");
            this.userfield23DescrField = "";
            this.userfield24AlphaField = "";
            this.userfield24NumericField = 0M;
            this.userfield24DateField = System.DateTime.Parse("1900-01-01T00:00:00");
            this.userfield24DescrField = "";
            this.userfield25AlphaField = "";
            this.userfield25NumericField = 0M;
            this.userfield25DateField = System.DateTime.Parse("1900-01-01T00:00:00");
            this.userfield25DescrField = "";
            this.userfield26AlphaField = "";
            this.userfield26NumericField = 0M;
            this.userfield26DateField = System.DateTime.Parse("1900-01-01T00:00:00");
            this.userfield26DescrField = "";
            this.userfield27AlphaField = "";
            this.userfield27NumericField = 0M;
            this.userfield27DateField = System.DateTime.Parse("1900-01-01T00:00:00");
            this.userfield27DescrField = "";
            this.userfield28AlphaField = "";
            this.userfield28NumericField = 0M;
            this.userfield28DateField = System.DateTime.Parse("1900-01-01T00:00:00");
            this.userfield28DescrField = "";
            this.userfield29AlphaField = "";
            this.userfield29NumericField = 0M;
            this.userfield29DateField = System.DateTime.Parse("1900-01-01T00:00:00");
            this.userfield29DescrField = "";
            this.userfield30AlphaField = "";
            this.userfield30NumericField = 0M;
            this.userfield30DateField = System.DateTime.Parse("1900-01-01T00:00:00");
            this.userfield30DescrField = "";
            this.userfield31AlphaField = "";
            this.userfield31NumericField = 0M;
            this.userfield31DateField = System.DateTime.Parse("1900-01-01T00:00:00");
            this.userfield31DescrField = "";
            this.userfield32AlphaField = "";
            this.userfield32NumericField = 0M;
            this.userfield32DateField = System.DateTime.Parse("1900-01-01T00:00:00");
            this.userfield32DescrField = "";
            this.userfield33AlphaField = "";
            this.userfield33NumericField = 0M;
            this.userfield33DateField = System.DateTime.Parse("1900-01-01T00:00:00");
            this.userfield33DescrField = "";
            this.userfield34AlphaField = "";
            this.userfield34NumericField = 0M;
            this.userfield34DateField = System.DateTime.Parse("1900-01-01T00:00:00");
            this.userfield34DescrField = "";
            this.userfield35AlphaField = "";
            this.userfield35NumericField = 0M;
            this.userfield35DateField = System.DateTime.Parse("1900-01-01T00:00:00");
            this.userfield35DescrField = "";
            this.userfield36AlphaField = "";
            this.userfield36NumericField = 0M;
            this.userfield36DateField = System.DateTime.Parse("1900-01-01T00:00:00");
            this.userfield36DescrField = "";
            this.userfield37AlphaField = "";
            this.userfield37NumericField = 0M;
            this.userfield37DateField = System.DateTime.Parse("1900-01-01T00:00:00");
            this.userfield37DescrField = "";
            this.userfield38AlphaField = "";
            this.userfield38NumericField = 0M;
            this.userfield38DateField = System.DateTime.Parse("1900-01-01T00:00:00");
            this.userfield38DescrField = "";
            this.userfield39AlphaField = "";
            this.userfield39NumericField = 0M;
            this.userfield39DateField = System.DateTime.Parse("1900-01-01T00:00:00");
            this.userfield39DescrField = "";
            this.userfield40AlphaField = "";
            this.userfield40NumericField = 0M;
            this.userfield40DateField = System.DateTime.Parse("1900-01-01T00:00:00");
            this.userfield40DescrField = "";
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
        [System.ComponentModel.DefaultValueAttribute("")]
        public string VariationNumber {
            get {
                return this.variationNumberField;
            }
            set {
                this.variationNumberField = value;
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield21Alpha {
            get {
                return this.userfield21AlphaField;
            }
            set {
                this.userfield21AlphaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Userfield21Numeric {
            get {
                return this.userfield21NumericField;
            }
            set {
                this.userfield21NumericField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime Userfield21Date {
            get {
                return this.userfield21DateField;
            }
            set {
                this.userfield21DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield21Descr {
            get {
                return this.userfield21DescrField;
            }
            set {
                this.userfield21DescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield22Alpha {
            get {
                return this.userfield22AlphaField;
            }
            set {
                this.userfield22AlphaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Userfield22Numeric {
            get {
                return this.userfield22NumericField;
            }
            set {
                this.userfield22NumericField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime Userfield22Date {
            get {
                return this.userfield22DateField;
            }
            set {
                this.userfield22DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield22Descr {
            get {
                return this.userfield22DescrField;
            }
            set {
                this.userfield22DescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield23Alpha {
            get {
                return this.userfield23AlphaField;
            }
            set {
                this.userfield23AlphaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Userfield23Numeric {
            get {
                return this.userfield23NumericField;
            }
            set {
                this.userfield23NumericField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime Userfield23Date {
            get {
                return this.userfield23DateField;
            }
            set {
                this.userfield23DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield23Descr {
            get {
                return this.userfield23DescrField;
            }
            set {
                this.userfield23DescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield24Alpha {
            get {
                return this.userfield24AlphaField;
            }
            set {
                this.userfield24AlphaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Userfield24Numeric {
            get {
                return this.userfield24NumericField;
            }
            set {
                this.userfield24NumericField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime Userfield24Date {
            get {
                return this.userfield24DateField;
            }
            set {
                this.userfield24DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield24Descr {
            get {
                return this.userfield24DescrField;
            }
            set {
                this.userfield24DescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield25Alpha {
            get {
                return this.userfield25AlphaField;
            }
            set {
                this.userfield25AlphaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Userfield25Numeric {
            get {
                return this.userfield25NumericField;
            }
            set {
                this.userfield25NumericField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime Userfield25Date {
            get {
                return this.userfield25DateField;
            }
            set {
                this.userfield25DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield25Descr {
            get {
                return this.userfield25DescrField;
            }
            set {
                this.userfield25DescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield26Alpha {
            get {
                return this.userfield26AlphaField;
            }
            set {
                this.userfield26AlphaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Userfield26Numeric {
            get {
                return this.userfield26NumericField;
            }
            set {
                this.userfield26NumericField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime Userfield26Date {
            get {
                return this.userfield26DateField;
            }
            set {
                this.userfield26DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield26Descr {
            get {
                return this.userfield26DescrField;
            }
            set {
                this.userfield26DescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield27Alpha {
            get {
                return this.userfield27AlphaField;
            }
            set {
                this.userfield27AlphaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Userfield27Numeric {
            get {
                return this.userfield27NumericField;
            }
            set {
                this.userfield27NumericField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime Userfield27Date {
            get {
                return this.userfield27DateField;
            }
            set {
                this.userfield27DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield27Descr {
            get {
                return this.userfield27DescrField;
            }
            set {
                this.userfield27DescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield28Alpha {
            get {
                return this.userfield28AlphaField;
            }
            set {
                this.userfield28AlphaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Userfield28Numeric {
            get {
                return this.userfield28NumericField;
            }
            set {
                this.userfield28NumericField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime Userfield28Date {
            get {
                return this.userfield28DateField;
            }
            set {
                this.userfield28DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield28Descr {
            get {
                return this.userfield28DescrField;
            }
            set {
                this.userfield28DescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield29Alpha {
            get {
                return this.userfield29AlphaField;
            }
            set {
                this.userfield29AlphaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Userfield29Numeric {
            get {
                return this.userfield29NumericField;
            }
            set {
                this.userfield29NumericField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime Userfield29Date {
            get {
                return this.userfield29DateField;
            }
            set {
                this.userfield29DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield29Descr {
            get {
                return this.userfield29DescrField;
            }
            set {
                this.userfield29DescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield30Alpha {
            get {
                return this.userfield30AlphaField;
            }
            set {
                this.userfield30AlphaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Userfield30Numeric {
            get {
                return this.userfield30NumericField;
            }
            set {
                this.userfield30NumericField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime Userfield30Date {
            get {
                return this.userfield30DateField;
            }
            set {
                this.userfield30DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield30Descr {
            get {
                return this.userfield30DescrField;
            }
            set {
                this.userfield30DescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield31Alpha {
            get {
                return this.userfield31AlphaField;
            }
            set {
                this.userfield31AlphaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Userfield31Numeric {
            get {
                return this.userfield31NumericField;
            }
            set {
                this.userfield31NumericField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime Userfield31Date {
            get {
                return this.userfield31DateField;
            }
            set {
                this.userfield31DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield31Descr {
            get {
                return this.userfield31DescrField;
            }
            set {
                this.userfield31DescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield32Alpha {
            get {
                return this.userfield32AlphaField;
            }
            set {
                this.userfield32AlphaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Userfield32Numeric {
            get {
                return this.userfield32NumericField;
            }
            set {
                this.userfield32NumericField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime Userfield32Date {
            get {
                return this.userfield32DateField;
            }
            set {
                this.userfield32DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield32Descr {
            get {
                return this.userfield32DescrField;
            }
            set {
                this.userfield32DescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield33Alpha {
            get {
                return this.userfield33AlphaField;
            }
            set {
                this.userfield33AlphaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Userfield33Numeric {
            get {
                return this.userfield33NumericField;
            }
            set {
                this.userfield33NumericField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime Userfield33Date {
            get {
                return this.userfield33DateField;
            }
            set {
                this.userfield33DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield33Descr {
            get {
                return this.userfield33DescrField;
            }
            set {
                this.userfield33DescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield34Alpha {
            get {
                return this.userfield34AlphaField;
            }
            set {
                this.userfield34AlphaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Userfield34Numeric {
            get {
                return this.userfield34NumericField;
            }
            set {
                this.userfield34NumericField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime Userfield34Date {
            get {
                return this.userfield34DateField;
            }
            set {
                this.userfield34DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield34Descr {
            get {
                return this.userfield34DescrField;
            }
            set {
                this.userfield34DescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield35Alpha {
            get {
                return this.userfield35AlphaField;
            }
            set {
                this.userfield35AlphaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Userfield35Numeric {
            get {
                return this.userfield35NumericField;
            }
            set {
                this.userfield35NumericField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime Userfield35Date {
            get {
                return this.userfield35DateField;
            }
            set {
                this.userfield35DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield35Descr {
            get {
                return this.userfield35DescrField;
            }
            set {
                this.userfield35DescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield36Alpha {
            get {
                return this.userfield36AlphaField;
            }
            set {
                this.userfield36AlphaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Userfield36Numeric {
            get {
                return this.userfield36NumericField;
            }
            set {
                this.userfield36NumericField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime Userfield36Date {
            get {
                return this.userfield36DateField;
            }
            set {
                this.userfield36DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield36Descr {
            get {
                return this.userfield36DescrField;
            }
            set {
                this.userfield36DescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield37Alpha {
            get {
                return this.userfield37AlphaField;
            }
            set {
                this.userfield37AlphaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Userfield37Numeric {
            get {
                return this.userfield37NumericField;
            }
            set {
                this.userfield37NumericField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime Userfield37Date {
            get {
                return this.userfield37DateField;
            }
            set {
                this.userfield37DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield37Descr {
            get {
                return this.userfield37DescrField;
            }
            set {
                this.userfield37DescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield38Alpha {
            get {
                return this.userfield38AlphaField;
            }
            set {
                this.userfield38AlphaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Userfield38Numeric {
            get {
                return this.userfield38NumericField;
            }
            set {
                this.userfield38NumericField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime Userfield38Date {
            get {
                return this.userfield38DateField;
            }
            set {
                this.userfield38DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield38Descr {
            get {
                return this.userfield38DescrField;
            }
            set {
                this.userfield38DescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield39Alpha {
            get {
                return this.userfield39AlphaField;
            }
            set {
                this.userfield39AlphaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Userfield39Numeric {
            get {
                return this.userfield39NumericField;
            }
            set {
                this.userfield39NumericField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime Userfield39Date {
            get {
                return this.userfield39DateField;
            }
            set {
                this.userfield39DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield39Descr {
            get {
                return this.userfield39DescrField;
            }
            set {
                this.userfield39DescrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield40Alpha {
            get {
                return this.userfield40AlphaField;
            }
            set {
                this.userfield40AlphaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Userfield40Numeric {
            get {
                return this.userfield40NumericField;
            }
            set {
                this.userfield40NumericField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1900-01-01T00:00:00")]
        public System.DateTime Userfield40Date {
            get {
                return this.userfield40DateField;
            }
            set {
                this.userfield40DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Userfield40Descr {
            get {
                return this.userfield40DescrField;
            }
            set {
                this.userfield40DescrField = value;
            }
        }
    }
}
