using System.Xml.Serialization;

namespace Cysalix.Integration.T1WebService
{
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://TechnologyOneCorp.com/T1.W1.Public/Services")]
public class Task_TaskLine : Task_TaskLineBase {
    private string[] capitalComponentDescrsField;
    private string[] operatingComponentDescrsField;
    private string[] generalComponentDescrsField;
    private UserFieldDefinitionData[] taskLineUserFieldDefinitionsField;
    private SelectionCodeDefinitionData[] taskLineSelectionCodeDefinitionsField;
    private string resourceTypeField;
    private string numberOfRequisitionsField;
    private string estimatedAmount1Field;
    private string estimatedTotalAmount1Field;
    private string variationAmount1Field;
    private string variationTotalAmount1Field;
    private string varToDateUnits1Field;
    private string varToDateUnitRate1Field;
    private string varToDateAmount1Field;
    private string varToDateOncostAmount1Field;
    private string varToDateTotalAmount1Field;
    private string revEstUnits1Field;
    private string revEstUnitRate1Field;
    private string revEstAmount1Field;
    private string revEstOncostAmount1Field;
    private string revEstTotalAmount1Field;
    private string forecastAmount1Field;
    private string forecastTotalAmount1Field;
    private string forecastVarAmount1Field;
    private string forecastVarPercent1Field;
    private string actualUnits1Field;
    private string actualUnitRate1Field;
    private string actualAmount1Field;
    private string actualOncostAmount1Field;
    private string actualTotalAmount1Field;
    private string actualVarAmount1Field;
    private string actualVarPercent1Field;
    private string revenueForecastAmount1Field;
    private string revenueActualAmount1Field;
    private string lastPostingDateField;
    private string lastPostingTimeField;
    private bool canChangeKeyField;
    private bool canChangeEstimateField;
    private bool canChangeVariationField;
    private bool canChangeForecastField;
    private bool canDeleteField;
    private bool loadedField;

    public Task_TaskLine() {
        this.canChangeKeyField = false;
        this.canChangeEstimateField = false;
        this.canChangeVariationField = false;
        this.canChangeForecastField = false;
        this.canDeleteField = false;
        this.loadedField = false;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("CapitalComponentDescr")]
    public string[] CapitalComponentDescrs {
        get {
            return this.capitalComponentDescrsField;
        }
        set {
            this.capitalComponentDescrsField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("OperatingComponentDescr")]
    public string[] OperatingComponentDescrs {
        get {
            return this.operatingComponentDescrsField;
        }
        set {
            this.operatingComponentDescrsField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("GeneralComponentDescr")]
    public string[] GeneralComponentDescrs {
        get {
            return this.generalComponentDescrsField;
        }
        set {
            this.generalComponentDescrsField = value;
        }
    }
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("UserFieldDefinition")]
    public UserFieldDefinitionData[] TaskLineUserFieldDefinitions {
        get {
            return this.taskLineUserFieldDefinitionsField;
        }
        set {
            this.taskLineUserFieldDefinitionsField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("SelectionCodeDefinition")]
    public SelectionCodeDefinitionData[] TaskLineSelectionCodeDefinitions {
        get {
            return this.taskLineSelectionCodeDefinitionsField;
        }
        set {
            this.taskLineSelectionCodeDefinitionsField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ResourceType {
        get {
            return this.resourceTypeField;
        }
        set {
            this.resourceTypeField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string NumberOfRequisitions {
        get {
            return this.numberOfRequisitionsField;
        }
        set {
            this.numberOfRequisitionsField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string EstimatedAmount1 {
        get {
            return this.estimatedAmount1Field;
        }
        set {
            this.estimatedAmount1Field = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string EstimatedTotalAmount1 {
        get {
            return this.estimatedTotalAmount1Field;
        }
        set {
            this.estimatedTotalAmount1Field = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string VariationAmount1 {
        get {
            return this.variationAmount1Field;
        }
        set {
            this.variationAmount1Field = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string VariationTotalAmount1 {
        get {
            return this.variationTotalAmount1Field;
        }
        set {
            this.variationTotalAmount1Field = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string VarToDateUnits1 {
        get {
            return this.varToDateUnits1Field;
        }
        set {
            this.varToDateUnits1Field = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string VarToDateUnitRate1 {
        get {
            return this.varToDateUnitRate1Field;
        }
        set {
            this.varToDateUnitRate1Field = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string VarToDateAmount1 {
        get {
            return this.varToDateAmount1Field;
        }
        set {
            this.varToDateAmount1Field = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string VarToDateOncostAmount1 {
        get {
            return this.varToDateOncostAmount1Field;
        }
        set {
            this.varToDateOncostAmount1Field = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string VarToDateTotalAmount1 {
        get {
            return this.varToDateTotalAmount1Field;
        }
        set {
            this.varToDateTotalAmount1Field = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string RevEstUnits1 {
        get {
            return this.revEstUnits1Field;
        }
        set {
            this.revEstUnits1Field = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string RevEstUnitRate1 {
        get {
            return this.revEstUnitRate1Field;
        }
        set {
            this.revEstUnitRate1Field = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string RevEstAmount1 {
        get {
            return this.revEstAmount1Field;
        }
        set {
            this.revEstAmount1Field = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string RevEstOncostAmount1 {
        get {
            return this.revEstOncostAmount1Field;
        }
        set {
            this.revEstOncostAmount1Field = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string RevEstTotalAmount1 {
        get {
            return this.revEstTotalAmount1Field;
        }
        set {
            this.revEstTotalAmount1Field = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ForecastAmount1 {
        get {
            return this.forecastAmount1Field;
        }
        set {
            this.forecastAmount1Field = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ForecastTotalAmount1 {
        get {
            return this.forecastTotalAmount1Field;
        }
        set {
            this.forecastTotalAmount1Field = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ForecastVarAmount1 {
        get {
            return this.forecastVarAmount1Field;
        }
        set {
            this.forecastVarAmount1Field = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ForecastVarPercent1 {
        get {
            return this.forecastVarPercent1Field;
        }
        set {
            this.forecastVarPercent1Field = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ActualUnits1 {
        get {
            return this.actualUnits1Field;
        }
        set {
            this.actualUnits1Field = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ActualUnitRate1 {
        get {
            return this.actualUnitRate1Field;
        }
        set {
            this.actualUnitRate1Field = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ActualAmount1 {
        get {
            return this.actualAmount1Field;
        }
        set {
            this.actualAmount1Field = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ActualOncostAmount1 {
        get {
            return this.actualOncostAmount1Field;
        }
        set {
            this.actualOncostAmount1Field = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ActualTotalAmount1 {
        get {
            return this.actualTotalAmount1Field;
        }
        set {
            this.actualTotalAmount1Field = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ActualVarAmount1 {
        get {
            return this.actualVarAmount1Field;
        }
        set {
            this.actualVarAmount1Field = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ActualVarPercent1 {
        get {
            return this.actualVarPercent1Field;
        }
        set {
            this.actualVarPercent1Field = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string RevenueForecastAmount1 {
        get {
            return this.revenueForecastAmount1Field;
        }
        set {
            this.revenueForecastAmount1Field = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string RevenueActualAmount1 {
        get {
            return this.revenueActualAmount1Field;
        }
        set {
            this.revenueActualAmount1Field = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string LastPostingDate {
        get {
            return this.lastPostingDateField;
        }
        set {
            this.lastPostingDateField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string LastPostingTime {
        get {
            return this.lastPostingTimeField;
        }
        set {
            this.lastPostingTimeField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute(false)]
    public bool CanChangeKey {
        get {
            return this.canChangeKeyField;
        }
        set {
            this.canChangeKeyField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute(false)]
    public bool CanChangeEstimate {
        get {
            return this.canChangeEstimateField;
        }
        set {
            this.canChangeEstimateField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute(false)]
    public bool CanChangeVariation {
        get {
            return this.canChangeVariationField;
        }
        set {
            this.canChangeVariationField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute(false)]
    public bool CanChangeForecast {
        get {
            return this.canChangeForecastField;
        }
        set {
            this.canChangeForecastField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute(false)]
    public bool CanDelete {
        get {
            return this.canDeleteField;
        }
        set {
            this.canDeleteField = value;
        }
    }

    /// <remarks/>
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
