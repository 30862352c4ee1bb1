namespace CyvoLio.RetailOrder {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/VBLTICKET")]
    public class VersionInfo
    {

        private string isConfirmField;

        private string urlAddressField;

        private string versionNameField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IsConfirm {
            get {
                return this.isConfirmField;
            }
            set {
                this.isConfirmField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UrlAddress {
            get {
                return this.urlAddressField;
            }
            set {
                this.urlAddressField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string VersionName {
            get {
                return this.versionNameField;
            }
            set {
                this.versionNameField = value;
            }
        }
    }
}
