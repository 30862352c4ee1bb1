namespace CyvoLio.RetailOrder {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/VBLTICKET")]
    public class ModelMaster
    {

        private string dATAAREAIDField;

        private string eQUIPMENTGROUPCODEField;

        private string eQUIPMENTNAMEField;

        private string eQUIPMENTTYPECODEField;

        private string mODELCODEField;

        private string mODELNAMEField;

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
        public string EQUIPMENTGROUPCODE {
            get {
                return this.eQUIPMENTGROUPCODEField;
            }
            set {
                this.eQUIPMENTGROUPCODEField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string EQUIPMENTNAME {
            get {
                return this.eQUIPMENTNAMEField;
            }
            set {
                this.eQUIPMENTNAMEField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string EQUIPMENTTYPECODE {
            get {
                return this.eQUIPMENTTYPECODEField;
            }
            set {
                this.eQUIPMENTTYPECODEField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MODELCODE {
            get {
                return this.mODELCODEField;
            }
            set {
                this.mODELCODEField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MODELNAME {
            get {
                return this.mODELNAMEField;
            }
            set {
                this.mODELNAMEField = value;
            }
        }
    }
}
