namespace CyvoLio.RetailOrder {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/VBLTICKET")]
    public class TicketMasterEntry
    {

        private string assetsIdField;

        private string bARCODEField;

        private string cUSTADDField;

        private string cUSTCITYField;

        private string cUSTCONTACTNOField;

        private string cUSTNAMEField;

        private string changeInBarcodeField;

        private string changeInMetaltagField;

        private string dATAAREAIDField;

        private string eQUIPMENTSGROUPField;

        private string eQUIPMENTSGROUPNAMEField;

        private string mODELDESCRIPTIONField;

        private string mODELNOField;

        private string metalTagIdField;

        private string remarksField;

        private string sTATUSField;

        private string sUPPLIERSERIALNOField;

        private string serviceLocAddField;

        private string ticketCreatedDateTimeField;

        private string ticketIdField;

        private string uNITCODEField;

        private string userCodeField;

        private string wORKORDERTYPEField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AssetsId {
            get {
                return this.assetsIdField;
            }
            set {
                this.assetsIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string BARCODE {
            get {
                return this.bARCODEField;
            }
            set {
                this.bARCODEField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CUSTADD {
            get {
                return this.cUSTADDField;
            }
            set {
                this.cUSTADDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CUSTCITY {
            get {
                return this.cUSTCITYField;
            }
            set {
                this.cUSTCITYField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CUSTCONTACTNO {
            get {
                return this.cUSTCONTACTNOField;
            }
            set {
                this.cUSTCONTACTNOField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CUSTNAME {
            get {
                return this.cUSTNAMEField;
            }
            set {
                this.cUSTNAMEField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ChangeInBarcode {
            get {
                return this.changeInBarcodeField;
            }
            set {
                this.changeInBarcodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ChangeInMetaltag {
            get {
                return this.changeInMetaltagField;
            }
            set {
                this.changeInMetaltagField = value;
            }
        }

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
        public string EQUIPMENTSGROUP {
            get {
                return this.eQUIPMENTSGROUPField;
            }
            set {
                this.eQUIPMENTSGROUPField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string EQUIPMENTSGROUPNAME {
            get {
                return this.eQUIPMENTSGROUPNAMEField;
            }
            set {
                this.eQUIPMENTSGROUPNAMEField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MODELDESCRIPTION {
            get {
                return this.mODELDESCRIPTIONField;
            }
            set {
                this.mODELDESCRIPTIONField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MODELNO {
            get {
                return this.mODELNOField;
            }
            set {
                this.mODELNOField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MetalTagId {
            get {
                return this.metalTagIdField;
            }
            set {
                this.metalTagIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Remarks {
            get {
                return this.remarksField;
            }
            set {
                this.remarksField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string STATUS {
            get {
                return this.sTATUSField;
            }
            set {
                this.sTATUSField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SUPPLIERSERIALNO {
            get {
                return this.sUPPLIERSERIALNOField;
            }
            set {
                this.sUPPLIERSERIALNOField = value;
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
        public string TicketCreatedDateTime {
            get {
                return this.ticketCreatedDateTimeField;
            }
            set {
                this.ticketCreatedDateTimeField = value;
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
        public string UserCode {
            get {
                return this.userCodeField;
            }
            set {
                this.userCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string WORKORDERTYPE {
            get {
                return this.wORKORDERTYPEField;
            }
            set {
                this.wORKORDERTYPEField = value;
            }
        }
    }
}
