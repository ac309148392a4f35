namespace Cysalix.Integration.T1WebService {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public class ContractProfileScheduleOptionsData {
        private Item catalogueGeneratingField;
        
        private Item cataloguePriceBookField;
        
        private Item contractRatesField;
        
        private Item itemTypeField;
        
        private Item purchaseFixedPriceField;
        
        private Item purchaseServiceField;
        
        private Item salesFixedPriceField;
        
        private Item salesServiceField;
        
        private Item timesheetEmployeeField;
        
        private string defaultScheduleTypeField;
        
        public ContractProfileScheduleOptionsData() {
            this.defaultScheduleTypeField = "";
        }
        
        /// <remarks/>
        public Item CatalogueGenerating {
            get {
                return this.catalogueGeneratingField;
            }
            set {
                this.catalogueGeneratingField = value;
            }
        }
        
        /// <remarks/>
        public Item CataloguePriceBook {
            get {
                return this.cataloguePriceBookField;
            }
            set {
                this.cataloguePriceBookField = value;
            }
        }
        
        /// <remarks/>
        public Item ContractRates {
            get {
                return this.contractRatesField;
            }
            set {
                this.contractRatesField = value;
            }
        }

        /// <remarks/>
        public Item ItemType {
            get {
                return this.itemTypeField;
            }
            set {
                this.itemTypeField = value;
            }
        }
        
        /// <remarks/>
        public Item PurchaseFixedPrice {
            get {
                return this.purchaseFixedPriceField;
            }
            set {
                this.purchaseFixedPriceField = value;
            }
        }
        
        /// <remarks/>
        public Item PurchaseService {
            get {
                return this.purchaseServiceField;
            }
            set {
                this.purchaseServiceField = value;
            }
        }
        
        /// <remarks/>
        public Item SalesFixedPrice {
            get {
                return this.salesFixedPriceField;
            }
            set {
                this.salesFixedPriceField = value;
            }
        }
        
        /// <remarks/>
        public Item SalesService {
            get {
                return this.salesServiceField;
            }
            set {
                this.salesServiceField = value;
            }
        }
        
        /// <remarks/>
        public Item TimesheetEmployee {
            get {
                return this.timesheetEmployeeField;
            }
            set {
                this.timesheetEmployeeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DefaultScheduleType {
            get {
                return this.defaultScheduleTypeField;
            }
            set {
                this.defaultScheduleTypeField = value;
            }
        }
    }
}
