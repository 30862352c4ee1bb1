namespace CyvoLio.RetailOrder {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/VBLTICKET")]
    public class AccessoryMaster
    {

        private string aCCESSORYCODEField;

        private string aCCESSORYNAMEField;

        private long cREATEDTRANSACTIONIDField;

        private bool cREATEDTRANSACTIONIDFieldSpecified;

        private string dataAreaIdField;

        private long mODIFIEDTRANSACTIONIDField;

        private bool mODIFIEDTRANSACTIONIDFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ACCESSORYCODE {
            get {
                return this.aCCESSORYCODEField;
            }
            set {
                this.aCCESSORYCODEField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ACCESSORYNAME {
            get {
                return this.aCCESSORYNAMEField;
            }
            set {
                this.aCCESSORYNAMEField = value;
            }
        }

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
    }
}
