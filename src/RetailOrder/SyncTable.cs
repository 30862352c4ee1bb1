namespace CyvoLio.RetailOrder {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/VBLTICKET")]
    public class SyncTable
    {

        private string tableIdField;

        private string tableNameField;

        private string tableStringField;

        private string tableVersionField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TableId {
            get {
                return this.tableIdField;
            }
            set {
                this.tableIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TableName {
            get {
                return this.tableNameField;
            }
            set {
                this.tableNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TableString {
            get {
                return this.tableStringField;
            }
            set {
                this.tableStringField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TableVersion {
            get {
                return this.tableVersionField;
            }
            set {
                this.tableVersionField = value;
            }
        }
    }
}
