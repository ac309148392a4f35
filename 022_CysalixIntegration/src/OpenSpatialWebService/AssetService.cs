namespace Cysalix.Integration.OpenSpatialWebService {
    
    
    /// <summary>
    /// Client of the OpenSpatial asset integration web service. The address comes from the
    /// setting Cysalix_Integration_OpenSpatialWebService_AssetService unless the caller sets Url.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BasicHttpBinding_IAssetService", Namespace="http://tempuri.org/")]
    public class AssetService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public AssetService() {
            this.Url = global::Cysalix.Integration.Properties.Settings.Default.Cysalix_Integration_OpenSpatialWebService_AssetService;
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IAssetService/MaterialiseData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MaterialiseData([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string version, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string assetCategory, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string fieldName, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string fieldType, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", IsNullable=true)] byte[] xmlData) {
            object[] results = this.Invoke("MaterialiseData", new object[] {
                        version,
                        assetCategory,
                        fieldName,
                        fieldType,
                        xmlData});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IAssetService/GetSpatialIdentifiers", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public FieldValuePair[] GetSpatialIdentifiers([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string assetCategory, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string assetID) {
            object[] results = this.Invoke("GetSpatialIdentifiers", new object[] {
                        assetCategory,
                        assetID});
            return ((FieldValuePair[])(results[0]));
        }
    }
    
    /// <summary>
    /// One spatial identifier of an asset: a GIS field and its value.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class FieldValuePair {
        
        private string fieldField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Field {
            get {
                return this.fieldField;
            }
            set {
                this.fieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
