namespace Cysalix.Integration.T1WebService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public partial class AssetSummary : AssetSummaryV2 {
        
        private string mgrCodeField;
        
        private string custodCodeField;
        
        private string classCodeField;
        
        private string categoryCodeField;
        
        private string grpCodeField;
        
        private string locationClassField;
        
        private string locationCategoryField;
        
        private string locationGroupField;
        
        private string locnCodeField;
        
        private string areaCodeField;
        
        private string orgCodeField;
        
        private string divCodeField;
        
        private string deptCodeField;
        
        private string sectCodeField;
        
        private string grpSelnCode1Field;
        
        private string grpSelnCode2Field;
        
        private string grpSelnCode3Field;
        
        private string grpSelnCode4Field;
        
        private string grpSelnCode5Field;
        
        private string grpSelnCode6Field;
        
        private string grpSelnCode7Field;
        
        private string grpSelnCode8Field;
        
        private string grpSelnCode9Field;
        
        private string grpSelnCode10Field;
        
        private string grpSelnCode11Field;
        
        private string grpSelnCode12Field;
        
        private string grpSelnCode13Field;
        
        private string grpSelnCode14Field;
        
        private string grpSelnCode15Field;
        
        private string grpSelnCode16Field;
        
        private string grpSelnCode17Field;
        
        private string grpSelnCode18Field;
        
        private string grpSelnCode19Field;
        
        private string grpSelnCode20Field;
        
        private string grpUFAlpha1Field;
        
        private string grpUFAlpha2Field;
        
        private string grpUFAlpha3Field;
        
        private string grpUFAlpha4Field;
        
        private string grpUFAlpha5Field;
        
        private string grpUFAlpha6Field;
        
        private string grpUFAlpha7Field;
        
        private string grpUFAlpha8Field;
        
        private string grpUFAlpha9Field;
        
        private string grpUFAlpha10Field;
        
        private string grpUFAlpha11Field;
        
        private string grpUFAlpha12Field;
        
        private string grpUFAlpha13Field;
        
        private string grpUFAlpha14Field;
        
        private string grpUFAlpha15Field;
        
        private string grpUFAlpha16Field;
        
        private string grpUFAlpha17Field;
        
        private string grpUFAlpha18Field;
        
        private string grpUFAlpha19Field;
        
        private string grpUFAlpha20Field;
        
        private string grpUFNumeric1Field;
        
        private string grpUFNumeric2Field;
        
        private string grpUFNumeric3Field;
        
        private string grpUFNumeric4Field;
        
        private string grpUFNumeric5Field;
        
        private string grpUFNumeric6Field;
        
        private string grpUFNumeric7Field;
        
        private string grpUFNumeric8Field;
        
        private string grpUFNumeric9Field;
        
        private string grpUFNumeric10Field;
        
        private string grpUFNumeric11Field;
        
        private string grpUFNumeric12Field;
        
        private string grpUFNumeric13Field;
        
        private string grpUFNumeric14Field;
        
        private string grpUFNumeric15Field;
        
        private string grpUFNumeric16Field;
        
        private string grpUFNumeric17Field;
        
        private string grpUFNumeric18Field;
        
        private string grpUFNumeric19Field;
        
        private string grpUFNumeric20Field;
        
        private string grpUFDate1Field;
        
        private string grpUFDate2Field;
        
        private string grpUFDate3Field;
        
        private string grpUFDate4Field;
        
        private string grpUFDate5Field;
        
        private string grpUFDate6Field;
        
        private string grpUFDate7Field;
        
        private string grpUFDate8Field;
        
        private string grpUFDate9Field;
        
        private string grpUFDate10Field;
        
        private string grpUFDate11Field;
        
        private string grpUFDate12Field;
        
        private string grpUFDate13Field;
        
        private string grpUFDate14Field;
        
        private string grpUFDate15Field;
        
        private string grpUFDate16Field;
        
        private string grpUFDate17Field;
        
        private string grpUFDate18Field;
        
        private string grpUFDate19Field;
        
        private string grpUFDate20Field;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MgrCode {
            get {
                return this.mgrCodeField;
            }
            set {
                this.mgrCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CustodCode {
            get {
                return this.custodCodeField;
            }
            set {
                this.custodCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ClassCode {
            get {
                return this.classCodeField;
            }
            set {
                this.classCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CategoryCode {
            get {
                return this.categoryCodeField;
            }
            set {
                this.categoryCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpCode {
            get {
                return this.grpCodeField;
            }
            set {
                this.grpCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LocationClass {
            get {
                return this.locationClassField;
            }
            set {
                this.locationClassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LocationCategory {
            get {
                return this.locationCategoryField;
            }
            set {
                this.locationCategoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LocationGroup {
            get {
                return this.locationGroupField;
            }
            set {
                this.locationGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LocnCode {
            get {
                return this.locnCodeField;
            }
            set {
                this.locnCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AreaCode {
            get {
                return this.areaCodeField;
            }
            set {
                this.areaCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OrgCode {
            get {
                return this.orgCodeField;
            }
            set {
                this.orgCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DivCode {
            get {
                return this.divCodeField;
            }
            set {
                this.divCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DeptCode {
            get {
                return this.deptCodeField;
            }
            set {
                this.deptCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SectCode {
            get {
                return this.sectCodeField;
            }
            set {
                this.sectCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpSelnCode1 {
            get {
                return this.grpSelnCode1Field;
            }
            set {
                this.grpSelnCode1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpSelnCode2 {
            get {
                return this.grpSelnCode2Field;
            }
            set {
                this.grpSelnCode2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpSelnCode3 {
            get {
                return this.grpSelnCode3Field;
            }
            set {
                this.grpSelnCode3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpSelnCode4 {
            get {
                return this.grpSelnCode4Field;
            }
            set {
                this.grpSelnCode4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpSelnCode5 {
            get {
                return this.grpSelnCode5Field;
            }
            set {
                this.grpSelnCode5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpSelnCode6 {
            get {
                return this.grpSelnCode6Field;
            }
            set {
                this.grpSelnCode6Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpSelnCode7 {
            get {
                return this.grpSelnCode7Field;
            }
            set {
                this.grpSelnCode7Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpSelnCode8 {
            get {
                return this.grpSelnCode8Field;
            }
            set {
                this.grpSelnCode8Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpSelnCode9 {
            get {
                return this.grpSelnCode9Field;
            }
            set {
                this.grpSelnCode9Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpSelnCode10 {
            get {
                return this.grpSelnCode10Field;
            }
            set {
                this.grpSelnCode10Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpSelnCode11 {
            get {
                return this.grpSelnCode11Field;
            }
            set {
                this.grpSelnCode11Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpSelnCode12 {
            get {
                return this.grpSelnCode12Field;
            }
            set {
                this.grpSelnCode12Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpSelnCode13 {
            get {
                return this.grpSelnCode13Field;
            }
            set {
                this.grpSelnCode13Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpSelnCode14 {
            get {
                return this.grpSelnCode14Field;
            }
            set {
                this.grpSelnCode14Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpSelnCode15 {
            get {
                return this.grpSelnCode15Field;
            }
            set {
                this.grpSelnCode15Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpSelnCode16 {
            get {
                return this.grpSelnCode16Field;
            }
            set {
                this.grpSelnCode16Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpSelnCode17 {
            get {
                return this.grpSelnCode17Field;
            }
            set {
                this.grpSelnCode17Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpSelnCode18 {
            get {
                return this.grpSelnCode18Field;
            }
            set {
                this.grpSelnCode18Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpSelnCode19 {
            get {
                return this.grpSelnCode19Field;
            }
            set {
                this.grpSelnCode19Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpSelnCode20 {
            get {
                return this.grpSelnCode20Field;
            }
            set {
                this.grpSelnCode20Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFAlpha1 {
            get {
                return this.grpUFAlpha1Field;
            }
            set {
                this.grpUFAlpha1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFAlpha2 {
            get {
                return this.grpUFAlpha2Field;
            }
            set {
                this.grpUFAlpha2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFAlpha3 {
            get {
                return this.grpUFAlpha3Field;
            }
            set {
                this.grpUFAlpha3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFAlpha4 {
            get {
                return this.grpUFAlpha4Field;
            }
            set {
                this.grpUFAlpha4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFAlpha5 {
            get {
                return this.grpUFAlpha5Field;
            }
            set {
                this.grpUFAlpha5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFAlpha6 {
            get {
                return this.grpUFAlpha6Field;
            }
            set {
                this.grpUFAlpha6Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFAlpha7 {
            get {
                return this.grpUFAlpha7Field;
            }
            set {
                this.grpUFAlpha7Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFAlpha8 {
            get {
                return this.grpUFAlpha8Field;
            }
            set {
                this.grpUFAlpha8Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFAlpha9 {
            get {
                return this.grpUFAlpha9Field;
            }
            set {
                this.grpUFAlpha9Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFAlpha10 {
            get {
                return this.grpUFAlpha10Field;
            }
            set {
                this.grpUFAlpha10Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFAlpha11 {
            get {
                return this.grpUFAlpha11Field;
            }
            set {
                this.grpUFAlpha11Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFAlpha12 {
            get {
                return this.grpUFAlpha12Field;
            }
            set {
                this.grpUFAlpha12Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFAlpha13 {
            get {
                return this.grpUFAlpha13Field;
            }
            set {
                this.grpUFAlpha13Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFAlpha14 {
            get {
                return this.grpUFAlpha14Field;
            }
            set {
                this.grpUFAlpha14Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFAlpha15 {
            get {
                return this.grpUFAlpha15Field;
            }
            set {
                this.grpUFAlpha15Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFAlpha16 {
            get {
                return this.grpUFAlpha16Field;
            }
            set {
                this.grpUFAlpha16Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFAlpha17 {
            get {
                return this.grpUFAlpha17Field;
            }
            set {
                this.grpUFAlpha17Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFAlpha18 {
            get {
                return this.grpUFAlpha18Field;
            }
            set {
                this.grpUFAlpha18Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFAlpha19 {
            get {
                return this.grpUFAlpha19Field;
            }
            set {
                this.grpUFAlpha19Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFAlpha20 {
            get {
                return this.grpUFAlpha20Field;
            }
            set {
                this.grpUFAlpha20Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFNumeric1 {
            get {
                return this.grpUFNumeric1Field;
            }
            set {
                this.grpUFNumeric1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFNumeric2 {
            get {
                return this.grpUFNumeric2Field;
            }
            set {
                this.grpUFNumeric2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFNumeric3 {
            get {
                return this.grpUFNumeric3Field;
            }
            set {
                this.grpUFNumeric3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFNumeric4 {
            get {
                return this.grpUFNumeric4Field;
            }
            set {
                this.grpUFNumeric4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFNumeric5 {
            get {
                return this.grpUFNumeric5Field;
            }
            set {
                this.grpUFNumeric5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFNumeric6 {
            get {
                return this.grpUFNumeric6Field;
            }
            set {
                this.grpUFNumeric6Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFNumeric7 {
            get {
                return this.grpUFNumeric7Field;
            }
            set {
                this.grpUFNumeric7Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFNumeric8 {
            get {
                return this.grpUFNumeric8Field;
            }
            set {
                this.grpUFNumeric8Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFNumeric9 {
            get {
                return this.grpUFNumeric9Field;
            }
            set {
                this.grpUFNumeric9Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFNumeric10 {
            get {
                return this.grpUFNumeric10Field;
            }
            set {
                this.grpUFNumeric10Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFNumeric11 {
            get {
                return this.grpUFNumeric11Field;
            }
            set {
                this.grpUFNumeric11Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFNumeric12 {
            get {
                return this.grpUFNumeric12Field;
            }
            set {
                this.grpUFNumeric12Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFNumeric13 {
            get {
                return this.grpUFNumeric13Field;
            }
            set {
                this.grpUFNumeric13Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFNumeric14 {
            get {
                return this.grpUFNumeric14Field;
            }
            set {
                this.grpUFNumeric14Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFNumeric15 {
            get {
                return this.grpUFNumeric15Field;
            }
            set {
                this.grpUFNumeric15Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFNumeric16 {
            get {
                return this.grpUFNumeric16Field;
            }
            set {
                this.grpUFNumeric16Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFNumeric17 {
            get {
                return this.grpUFNumeric17Field;
            }
            set {
                this.grpUFNumeric17Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFNumeric18 {
            get {
                return this.grpUFNumeric18Field;
            }
            set {
                this.grpUFNumeric18Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFNumeric19 {
            get {
                return this.grpUFNumeric19Field;
            }
            set {
                this.grpUFNumeric19Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFNumeric20 {
            get {
                return this.grpUFNumeric20Field;
            }
            set {
                this.grpUFNumeric20Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFDate1 {
            get {
                return this.grpUFDate1Field;
            }
            set {
                this.grpUFDate1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFDate2 {
            get {
                return this.grpUFDate2Field;
            }
            set {
                this.grpUFDate2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFDate3 {
            get {
                return this.grpUFDate3Field;
            }
            set {
                this.grpUFDate3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFDate4 {
            get {
                return this.grpUFDate4Field;
            }
            set {
                this.grpUFDate4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFDate5 {
            get {
                return this.grpUFDate5Field;
            }
            set {
                this.grpUFDate5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFDate6 {
            get {
                return this.grpUFDate6Field;
            }
            set {
                this.grpUFDate6Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFDate7 {
            get {
                return this.grpUFDate7Field;
            }
            set {
                this.grpUFDate7Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFDate8 {
            get {
                return this.grpUFDate8Field;
            }
            set {
                this.grpUFDate8Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFDate9 {
            get {
                return this.grpUFDate9Field;
            }
            set {
                this.grpUFDate9Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFDate10 {
            get {
                return this.grpUFDate10Field;
            }
            set {
                this.grpUFDate10Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFDate11 {
            get {
                return this.grpUFDate11Field;
            }
            set {
                this.grpUFDate11Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFDate12 {
            get {
                return this.grpUFDate12Field;
            }
            set {
                this.grpUFDate12Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFDate13 {
            get {
                return this.grpUFDate13Field;
            }
            set {
                this.grpUFDate13Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFDate14 {
            get {
                return this.grpUFDate14Field;
            }
            set {
                this.grpUFDate14Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFDate15 {
            get {
                return this.grpUFDate15Field;
            }
            set {
                this.grpUFDate15Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFDate16 {
            get {
                return this.grpUFDate16Field;
            }
            set {
                this.grpUFDate16Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFDate17 {
            get {
                return this.grpUFDate17Field;
            }
            set {
                this.grpUFDate17Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFDate18 {
            get {
                return this.grpUFDate18Field;
            }
            set {
                this.grpUFDate18Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFDate19 {
            get {
                return this.grpUFDate19Field;
            }
            set {
                this.grpUFDate19Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GrpUFDate20 {
            get {
                return this.grpUFDate20Field;
            }
            set {
                this.grpUFDate20Field = value;
            }
        }
    }
}
