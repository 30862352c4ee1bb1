namespace CyvoLio.RetailOrder {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/VBLTICKET")]
    public class TechnicianMaster
    {

        private long cREATEDTRANSACTIONIDField;

        private bool cREATEDTRANSACTIONIDFieldSpecified;

        private string dataAreaIdField;

        private string fIRSTNAMEField;

        private string lASTNAMEField;

        private string mEECODEField;

        private long mODIFIEDTRANSACTIONIDField;

        private bool mODIFIEDTRANSACTIONIDFieldSpecified;

        private string mUCODEField;

        private string tECHADDRESSField;

        private string tECHNICIANCODEField;

        private string tECHPHONEField;

        private string uNITCODEField;

        public long CREATEDTRANSACTIONID {
            get {
                return this.cREATEDTRANSACTIONIDField;
            }
            set {
                this.cREATEDTRANSACTIONIDField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CREATEDTRANSACTIONIDSpecified {
            get {
                return this.cREATEDTRANSACTIONIDFieldSpecified;
            }
            set {
                this.cREATEDTRANSACTIONIDFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DataAreaId {
            get {
                return this.dataAreaIdField;
            }
            set {
                this.dataAreaIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FIRSTNAME {
            get {
                return this.fIRSTNAMEField;
            }
            set {
                this.fIRSTNAMEField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string LASTNAME {
            get {
                return this.lASTNAMEField;
            }
            set {
                this.lASTNAMEField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MEECODE {
            get {
                return this.mEECODEField;
            }
            set {
                this.mEECODEField = value;
            }
        }

        public long MODIFIEDTRANSACTIONID {
            get {
                return this.mODIFIEDTRANSACTIONIDField;
            }
            set {
                this.mODIFIEDTRANSACTIONIDField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MODIFIEDTRANSACTIONIDSpecified {
            get {
                return this.mODIFIEDTRANSACTIONIDFieldSpecified;
            }
            set {
                this.mODIFIEDTRANSACTIONIDFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MUCODE {
            get {
                return this.mUCODEField;
            }
            set {
                this.mUCODEField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TECHADDRESS {
            get {
                return this.tECHADDRESSField;
            }
            set {
                this.tECHADDRESSField = value;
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
        public string TECHPHONE {
            get {
                return this.tECHPHONEField;
            }
            set {
                this.tECHPHONEField = value;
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
    }
}
