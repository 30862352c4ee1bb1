namespace CyvoLio.RetailOrder {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/VBLTICKET")]
    public class TicketStatusLog
    {

        private string dataAreaIdField;

        private decimal longField;

        private bool longFieldSpecified;

        private string technicianCodeField;

        private string ticketIdField;

        private int ticketStatusField;

        private bool ticketStatusFieldSpecified;

        private string ticketStatusDatetimeField;

        private string userIdField;

        private decimal latField;

        private bool latFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DataAreaId {
            get {
                return this.dataAreaIdField;
            }
            set {
                this.dataAreaIdField = value;
            }
        }

        public decimal Long {
            get {
                return this.longField;
            }
            set {
                this.longField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LongSpecified {
            get {
                return this.longFieldSpecified;
            }
            set {
                this.longFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TechnicianCode {
            get {
                return this.technicianCodeField;
            }
            set {
                this.technicianCodeField = value;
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

        public int TicketStatus {
            get {
                return this.ticketStatusField;
            }
            set {
                this.ticketStatusField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TicketStatusSpecified {
            get {
                return this.ticketStatusFieldSpecified;
            }
            set {
                this.ticketStatusFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TicketStatusDatetime {
            get {
                return this.ticketStatusDatetimeField;
            }
            set {
                this.ticketStatusDatetimeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }

        public decimal lat {
            get {
                return this.latField;
            }
            set {
                this.latField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool latSpecified {
            get {
                return this.latFieldSpecified;
            }
            set {
                this.latFieldSpecified = value;
            }
        }
    }
}
