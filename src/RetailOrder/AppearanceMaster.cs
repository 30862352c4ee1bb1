namespace CyvoLio.RetailOrder {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/VBLTICKET")]
    public class AppearanceMaster
    {

        private string aPPEARANCECODEField;

        private string aPPEARANCENAMEField;

        private long cREATEDTRANSACTIONIDField;

        private bool cREATEDTRANSACTIONIDFieldSpecified;

        private string dataAreaIdField;

        private string eQIPMENTGROUPCODEField;

        private long mODIFIEDTRANSACTIONIDField;

        private bool mODIFIEDTRANSACTIONIDFieldSpecified;

        private int wEIGHTField;

        private bool wEIGHTFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string APPEARANCECODE {
            get {
                return this.aPPEARANCECODEField;
            }
            set {
                this.aPPEARANCECODEField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string APPEARANCENAME {
            get {
                return this.aPPEARANCENAMEField;
            }
            set {
                this.aPPEARANCENAMEField = value;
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

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string EQIPMENTGROUPCODE {
            get {
                return this.eQIPMENTGROUPCODEField;
            }
            set {
                this.eQIPMENTGROUPCODEField = value;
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

        public int WEIGHT {
            get {
                return this.wEIGHTField;
            }
            set {
                this.wEIGHTField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WEIGHTSpecified {
            get {
                return this.wEIGHTFieldSpecified;
            }
            set {
                this.wEIGHTFieldSpecified = value;
            }
        }
    }
}
