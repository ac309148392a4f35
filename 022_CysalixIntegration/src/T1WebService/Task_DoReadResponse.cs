using System.Xml.Serialization;

namespace Cysalix.Integration.T1WebService
{
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://TechnologyOneCorp.com/T1.W1.Public/Services")]
public class Task_DoReadResponse : ResponseBase {
    private Task taskField;
    private Task_TaskAsset[] taskAssetsField;
    private Task_TaskFixedPricedSchedule[] taskFixedPriceSchedulesField;
    private Task_TaskLine[] taskLinesField;

    /// <remarks/>
    public Task Task {
        get {
            return this.taskField;
        }
        set {
            this.taskField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("TaskAsset")]
    public Task_TaskAsset[] TaskAssets {
        get {
            return this.taskAssetsField;
        }
        set {
            this.taskAssetsField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("TaskFixedPriceSchedule")]
    public Task_TaskFixedPricedSchedule[] TaskFixedPriceSchedules {
        get {
            return this.taskFixedPriceSchedulesField;
        }
        set {
            this.taskFixedPriceSchedulesField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("TaskLine")]
    public Task_TaskLine[] TaskLines {
        get {
            return this.taskLinesField;
        }
        set {
            this.taskLinesField = value;
        }
    }
}
}
