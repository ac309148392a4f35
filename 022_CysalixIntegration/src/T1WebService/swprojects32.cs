namespace Cysalix.Integration.T1WebService {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public class ContractProfileInvoicingOptions {
        
        private string integrateWithInvoicingField;
        
        private string externalSystemsPostingFunctionField;
        
        private string externalSystemsPostingFunctionDescriptionField;
        
        private string externalSystemsPostingFormatField;
        
        private string externalSystemsPostingFormatDescriptionField;
        
        private string externalSystemsPostingDocumentField;
        
        private string externalSystemsPostingDocumentDescriptionField;
        
        private string documentRegisterNameField;
        
        private string documentRegisterNameDescriptionField;
        
        private string documentRegisterLocationField;
        
        private string documentRegisterLocationDescriptionField;
        
        private string narration1OptionField;
        
        private string narration1ValueField;
        
        private string narration2OptionField;
        
        private string narration2ValueField;
        
        private string narration3OptionField;
        
        private string narration3ValueField;
        
        public ContractProfileInvoicingOptions() {
            this.integrateWithInvoicingField = "";
            this.externalSystemsPostingFunctionField = "";
            this.externalSystemsPostingFunctionDescriptionField = "";
            this.externalSystemsPostingFormatField = "";
            this.externalSystemsPostingFormatDescriptionField = "";
            this.externalSystemsPostingDocumentField = "";
            this.externalSystemsPostingDocumentDescriptionField = "";
            this.documentRegisterNameField = "";
            this.documentRegisterNameDescriptionField = "";
            this.documentRegisterLocationField = "";
            this.documentRegisterLocationDescriptionField = "";
            this.narration1OptionField = "";
            this.narration1ValueField = "";
            this.narration2OptionField = "";
            this.narration2ValueField = "";
            this.narration3OptionField = "";
            this.narration3ValueField = "";
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string IntegrateWithInvoicing {
            get {
                return this.integrateWithInvoicingField;
            }
            set {
                this.integrateWithInvoicingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ExternalSystemsPostingFunction {
            get {
                return this.externalSystemsPostingFunctionField;
            }
            set {
                this.externalSystemsPostingFunctionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ExternalSystemsPostingFunctionDescription {
            get {
                return this.externalSystemsPostingFunctionDescriptionField;
            }
            set {
                this.externalSystemsPostingFunctionDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ExternalSystemsPostingFormat {
            get {
                return this.externalSystemsPostingFormatField;
            }
            set {
                this.externalSystemsPostingFormatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ExternalSystemsPostingFormatDescription {
            get {
                return this.externalSystemsPostingFormatDescriptionField;
            }
            set {
                this.externalSystemsPostingFormatDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ExternalSystemsPostingDocument {
            get {
                return this.externalSystemsPostingDocumentField;
            }
            set {
                this.externalSystemsPostingDocumentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ExternalSystemsPostingDocumentDescription {
            get {
                return this.externalSystemsPostingDocumentDescriptionField;
            }
            set {
                this.externalSystemsPostingDocumentDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DocumentRegisterName {
            get {
                return this.documentRegisterNameField;
            }
            set {
                this.documentRegisterNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DocumentRegisterNameDescription {
            get {
                return this.documentRegisterNameDescriptionField;
            }
            set {
                this.documentRegisterNameDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DocumentRegisterLocation {
            get {
                return this.documentRegisterLocationField;
            }
            set {
                this.documentRegisterLocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DocumentRegisterLocationDescription {
            get {
                return this.documentRegisterLocationDescriptionField;
            }
            set {
                this.documentRegisterLocationDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Narration1Option {
            get {
                return this.narration1OptionField;
            }
            set {
                this.narration1OptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Narration1Value {
            get {
                return this.narration1ValueField;
            }
            set {
                this.narration1ValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Narration2Option {
            get {
                return this.narration2OptionField;
            }
            set {
                this.narration2OptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Narration2Value {
            get {
                return this.narration2ValueField;
            }
            set {
                this.narration2ValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Narration3Option {
            get {
                return this.narration3OptionField;
            }
            set {
                this.narration3OptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Narration3Value {
            get {
                return this.narration3ValueField;
            }
            set {
                this.narration3ValueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public class ContractProfileUserFieldData {
        
        private string contractProfileNameField;
        
        private int uniqueNbrField;
        
        private int sequenceNumberField;
        
        private string captionField;
        
        private string subjectToVariationIndField;
        
        private string fieldTypeField;
        
        private int fieldSizeField;
        
        private int nbrDecimalsField;
        
        private string defaultValueField;
        
        private string mandatoryField;
        
        private string validationTypeField;
        
        private string validateAgainstField;
        
        private string descriptionField;
        
        private string userfieldTypeField;
        
        public ContractProfileUserFieldData() {
            this.contractProfileNameField = "";
            this.uniqueNbrField = 0;
            this.sequenceNumberField = 0;
            this.captionField = "";
            this.subjectToVariationIndField = "";
            this.fieldTypeField = "";
            this.fieldSizeField = 0;
            this.nbrDecimalsField = 0;
            this.defaultValueField = "";
            this.mandatoryField = "";
            this.validationTypeField = "";
            this.validateAgainstField = "";
            this.descriptionField = "";
            this.userfieldTypeField = "";
        }
        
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int UniqueNbr {
            get {
                return this.uniqueNbrField;
            }
            set {
                this.uniqueNbrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int SequenceNumber {
            get {
                return this.sequenceNumberField;
            }
            set {
                this.sequenceNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Caption {
            get {
                return this.captionField;
            }
            set {
                this.captionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string SubjectToVariationInd {
            get {
                return this.subjectToVariationIndField;
            }
            set {
                this.subjectToVariationIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string FieldType {
            get {
                return this.fieldTypeField;
            }
            set {
                this.fieldTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int FieldSize {
            get {
                return this.fieldSizeField;
            }
            set {
                this.fieldSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int NbrDecimals {
            get {
                return this.nbrDecimalsField;
            }
            set {
                this.nbrDecimalsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DefaultValue {
            get {
                return this.defaultValueField;
            }
            set {
                this.defaultValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Mandatory {
            get {
                return this.mandatoryField;
            }
            set {
                this.mandatoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ValidationType {
            get {
                return this.validationTypeField;
            }
            set {
                this.validationTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ValidateAgainst {
            get {
                return this.validateAgainstField;
            }
            set {
                this.validateAgainstField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string UserfieldType {
            get {
                return this.userfieldTypeField;
            }
            set {
                this.userfieldTypeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public class ContractProfileDocumentDefnData {
        
        private string contractProfileNameField;
        
        private string profileCodeTypeField;
        
        private string documentCodeField;
        
        private string documentCodeDescrField;
        
        private string transmissionTypeField;
        
        private string defaultCollectionDocumentDefinitionNameField;
        
        private string defaultCollectionDocumentDefinitionNameDescrField;
        
        private string defaultResultsDocumentDefinitionNameField;
        
        private string defaultResultsDocumentDefinitionNameDescrField;
        
        public ContractProfileDocumentDefnData() {
            this.contractProfileNameField = "";
            this.profileCodeTypeField = "";
            this.documentCodeField = "";
            this.documentCodeDescrField = "";
            this.transmissionTypeField = "";
            this.defaultCollectionDocumentDefinitionNameField = "";
            this.defaultCollectionDocumentDefinitionNameDescrField = "";
            this.defaultResultsDocumentDefinitionNameField = "";
            this.defaultResultsDocumentDefinitionNameDescrField = "";
        }
        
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ProfileCodeType {
            get {
                return this.profileCodeTypeField;
            }
            set {
                this.profileCodeTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DocumentCode {
            get {
                return this.documentCodeField;
            }
            set {
                this.documentCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DocumentCodeDescr {
            get {
                return this.documentCodeDescrField;
            }
            set {
                this.documentCodeDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string TransmissionType {
            get {
                return this.transmissionTypeField;
            }
            set {
                this.transmissionTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DefaultCollectionDocumentDefinitionName {
            get {
                return this.defaultCollectionDocumentDefinitionNameField;
            }
            set {
                this.defaultCollectionDocumentDefinitionNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DefaultCollectionDocumentDefinitionNameDescr {
            get {
                return this.defaultCollectionDocumentDefinitionNameDescrField;
            }
            set {
                this.defaultCollectionDocumentDefinitionNameDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DefaultResultsDocumentDefinitionName {
            get {
                return this.defaultResultsDocumentDefinitionNameField;
            }
            set {
                this.defaultResultsDocumentDefinitionNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string DefaultResultsDocumentDefinitionNameDescr {
            get {
                return this.defaultResultsDocumentDefinitionNameDescrField;
            }
            set {
                this.defaultResultsDocumentDefinitionNameDescrField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public class TemplateContractData {
        
        private string contractNumberField;
        
        private string contractNumberDescrField;
        
        public TemplateContractData() {
            this.contractNumberField = "";
            this.contractNumberDescrField = "";
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ContractNumber {
            get {
                return this.contractNumberField;
            }
            set {
                this.contractNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ContractNumberDescr {
            get {
                return this.contractNumberDescrField;
            }
            set {
                this.contractNumberDescrField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://TechnologyOneCorp.com/T1.W1.Public/Services")]
    public class ChartData {
        
        private string chartNameField;
        
        private string chartDescrField;
        
        private string autoGenerateIndField;
        
        private string accountStructureMaskField;
        
        private string transformationMaskField;
        
        private string inputMaskField;
        
        public ChartData() {
            this.chartNameField = "";
            this.chartDescrField = "";
            this.autoGenerateIndField = "";
            this.accountStructureMaskField = "";
            this.transformationMaskField = "";
            this.inputMaskField = "";
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ChartName {
            get {
                return this.chartNameField;
            }
            set {
                this.chartNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string ChartDescr {
            get {
                return this.chartDescrField;
            }
            set {
                this.chartDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AutoGenerateInd {
            get {
                return this.autoGenerateIndField;
            }
            set {
                this.autoGenerateIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AccountStructureMask {
            get {
                return this.accountStructureMaskField;
            }
            set {
                this.accountStructureMaskField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string TransformationMask {
            get {
                return this.transformationMaskField;
            }
            set {
                this.transformationMaskField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string InputMask {
            get {
                return this.inputMaskField;
            }
            set {
                this.inputMaskField = value;
            }
        }
    }
}
