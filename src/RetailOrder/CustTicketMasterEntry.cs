namespace CyvoLio.RetailOrder {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/VBLTICKET")]
    public class CustTicketMasterEntry
    {

        private string outletMismatchField;

        private string sERVICELOCCITYField;

        private string serviceLocAddField;

        private string serviceLocContactField;

        private string serviceLocNameField;

        private string ticketIdField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string OutletMismatch {
            get {
                return this.outletMismatchField;
            }
            set {
                this.outletMismatchField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SERVICELOCCITY {
            get {
                return this.sERVICELOCCITYField;
            }
            set {
                this.sERVICELOCCITYField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ServiceLocAdd {
            get {
                return this.serviceLocAddField;
            }
            set {
                this.serviceLocAddField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ServiceLocContact {
            get {
                return this.serviceLocContactField;
            }
            set {
                this.serviceLocContactField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ServiceLocName {
            get {
                return this.serviceLocNameField;
            }
            set {
                this.serviceLocNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TicketId {
            get {
                return this.ticketIdField;
            }
            set {
                this.ticketIdField = value;
            }
        }
    }
}
