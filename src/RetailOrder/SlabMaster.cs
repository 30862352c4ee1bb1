namespace CyvoLio.RetailOrder {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/VBLTICKET")]
    public class SlabMaster
    {

        private string eNDDAYField;

        private string pendingCallsField;

        private string sLABField;

        private string sTARTDAYField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ENDDAY {
            get {
                return this.eNDDAYField;
            }
            set {
                this.eNDDAYField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PendingCalls {
            get {
                return this.pendingCallsField;
            }
            set {
                this.pendingCallsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SLAB {
            get {
                return this.sLABField;
            }
            set {
                this.sLABField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string STARTDAY {
            get {
                return this.sTARTDAYField;
            }
            set {
                this.sTARTDAYField = value;
            }
        }
    }
}
