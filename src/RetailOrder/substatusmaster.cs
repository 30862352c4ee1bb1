namespace CyvoLio.RetailOrder {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/VBLTICKET")]
    public class substatusmaster
    {

        private string statuscodeField;

        private string substatuscodeField;

        private string substatusnameField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string statuscode {
            get {
                return this.statuscodeField;
            }
            set {
                this.statuscodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string substatuscode {
            get {
                return this.substatuscodeField;
            }
            set {
                this.substatuscodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string substatusname {
            get {
                return this.substatusnameField;
            }
            set {
                this.substatusnameField = value;
            }
        }
    }
}
