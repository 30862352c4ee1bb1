namespace CyvoLio.RetailOrder {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/VBLTICKET")]
    public class UNITMASTER
    {

        private string dATAAREAIDField;

        private string tECHNICIANCODEField;

        private string uNITCODEField;

        private string uNITNAMEField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DATAAREAID {
            get {
                return this.dATAAREAIDField;
            }
            set {
                this.dATAAREAIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TECHNICIANCODE {
            get {
                return this.tECHNICIANCODEField;
            }
            set {
                this.tECHNICIANCODEField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UNITCODE {
            get {
                return this.uNITCODEField;
            }
            set {
                this.uNITCODEField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UNITNAME {
            get {
                return this.uNITNAMEField;
            }
            set {
                this.uNITNAMEField = value;
            }
        }
    }
}
