namespace CyvoLio.RetailOrder {
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/VBLTICKET")]
    public class SecondaryReasonMaster {
        
        private long cREATEDTRANSACTIONIDField;
        
        private bool cREATEDTRANSACTIONIDFieldSpecified;
        
        private string dataAreaIdField;
        
        private long mODIFIEDTRANSACTIONIDField;
        
        private bool mODIFIEDTRANSACTIONIDFieldSpecified;
        
        private string rEASONCATEGORYField;
        
        private string rEASONMASTERCODEField;
        
        private string rEASONMASTERNAMEField;
        
        private string rEASONSUBCATEGORYField;
        
        /// <remarks/>
        public long CREATEDTRANSACTIONID {
            get {
                return this.cREATEDTRANSACTIONIDField;
            }
            set {
                this.cREATEDTRANSACTIONIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CREATEDTRANSACTIONIDSpecified {
            get {
                return this.cREATEDTRANSACTIONIDFieldSpecified;
            }
            set {
                this.cREATEDTRANSACTIONIDFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DataAreaId {
            get {
                return this.dataAreaIdField;
            }
            set {
                this.dataAreaIdField = value;
            }
        }
        
        /// <remarks/>
        public long MODIFIEDTRANSACTIONID {
            get {
                return this.mODIFIEDTRANSACTIONIDField;
            }
            set {
                this.mODIFIEDTRANSACTIONIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MODIFIEDTRANSACTIONIDSpecified {
            get {
                return this.mODIFIEDTRANSACTIONIDFieldSpecified;
            }
            set {
                this.mODIFIEDTRANSACTIONIDFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string REASONCATEGORY {
            get {
                return this.rEASONCATEGORYField;
            }
            set {
                this.rEASONCATEGORYField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string REASONMASTERCODE {
            get {
                return this.rEASONMASTERCODEField;
            }
            set {
                this.rEASONMASTERCODEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string REASONMASTERNAME {
            get {
                return this.rEASONMASTERNAMEField;
            }
            set {
                this.rEASONMASTERNAMEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string REASONSUBCATEGORY {
            get {
                return this.rEASONSUBCATEGORYField;
            }
            set {
                this.rEASONSUBCATEGORYField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/VBLTICKET")]
    public class PrimaryReasonMaster {
        
        private long cREATEDTRANSACTIONIDField;
        
        private bool cREATEDTRANSACTIONIDFieldSpecified;
        
        private string dataAreaIdField;
        
        private long mODIFIEDTRANSACTIONIDField;
        
        private bool mODIFIEDTRANSACTIONIDFieldSpecified;
        
        private string pRIMARYREASONCODEField;
        
        private string pRIMARYREASONNAMEField;
        
        private string rEASONCATEGORYField;
        
        private string rEASONMASTERField;
        
        private string rEASONSUBCATEGORYField;
        
        /// <remarks/>
        public long CREATEDTRANSACTIONID {
            get {
                return this.cREATEDTRANSACTIONIDField;
            }
            set {
                this.cREATEDTRANSACTIONIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CREATEDTRANSACTIONIDSpecified {
            get {
                return this.cREATEDTRANSACTIONIDFieldSpecified;
            }
            set {
                this.cREATEDTRANSACTIONIDFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DataAreaId {
            get {
                return this.dataAreaIdField;
            }
            set {
                this.dataAreaIdField = value;
            }
        }
        
        /// <remarks/>
        public long MODIFIEDTRANSACTIONID {
            get {
                return this.mODIFIEDTRANSACTIONIDField;
            }
            set {
                this.mODIFIEDTRANSACTIONIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MODIFIEDTRANSACTIONIDSpecified {
            get {
                return this.mODIFIEDTRANSACTIONIDFieldSpecified;
            }
            set {
                this.mODIFIEDTRANSACTIONIDFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PRIMARYREASONCODE {
            get {
                return this.pRIMARYREASONCODEField;
            }
            set {
                this.pRIMARYREASONCODEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PRIMARYREASONNAME {
            get {
                return this.pRIMARYREASONNAMEField;
            }
            set {
                this.pRIMARYREASONNAMEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string REASONCATEGORY {
            get {
                return this.rEASONCATEGORYField;
            }
            set {
                this.rEASONCATEGORYField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string REASONMASTER {
            get {
                return this.rEASONMASTERField;
            }
            set {
                this.rEASONMASTERField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string REASONSUBCATEGORY {
            get {
                return this.rEASONSUBCATEGORYField;
            }
            set {
                this.rEASONSUBCATEGORYField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/VBLTICKET")]
    public class CustMaster {
        
        private string aDDRESSField;
        
        private string aREAField;
        
        private string cITYField;
        
        private long cREATEDTRANSACTIONIDField;
        
        private bool cREATEDTRANSACTIONIDFieldSpecified;
        
        private string cUSTOMERCODEField;
        
        private string cUSTOMERNAMEField;
        
        private string customerTypeField;
        
        private string customerTypeNameField;
        
        private string dataAreaIdField;
        
        private long mODIFIEDTRANSACTIONIDField;
        
        private bool mODIFIEDTRANSACTIONIDFieldSpecified;
        
        private string pHONENOField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ADDRESS {
            get {
                return this.aDDRESSField;
            }
            set {
                this.aDDRESSField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AREA {
            get {
                return this.aREAField;
            }
            set {
                this.aREAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CITY {
            get {
                return this.cITYField;
            }
            set {
                this.cITYField = value;
            }
        }
        
        /// <remarks/>
        public long CREATEDTRANSACTIONID {
            get {
                return this.cREATEDTRANSACTIONIDField;
            }
            set {
                this.cREATEDTRANSACTIONIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CREATEDTRANSACTIONIDSpecified {
            get {
                return this.cREATEDTRANSACTIONIDFieldSpecified;
            }
            set {
                this.cREATEDTRANSACTIONIDFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CUSTOMERCODE {
            get {
                return this.cUSTOMERCODEField;
            }
            set {
                this.cUSTOMERCODEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CUSTOMERNAME {
            get {
                return this.cUSTOMERNAMEField;
            }
            set {
                this.cUSTOMERNAMEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CustomerType {
            get {
                return this.customerTypeField;
            }
            set {
                this.customerTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CustomerTypeName {
            get {
                return this.customerTypeNameField;
            }
            set {
                this.customerTypeNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DataAreaId {
            get {
                return this.dataAreaIdField;
            }
            set {
                this.dataAreaIdField = value;
            }
        }
        
        /// <remarks/>
        public long MODIFIEDTRANSACTIONID {
            get {
                return this.mODIFIEDTRANSACTIONIDField;
            }
            set {
                this.mODIFIEDTRANSACTIONIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MODIFIEDTRANSACTIONIDSpecified {
            get {
                return this.mODIFIEDTRANSACTIONIDFieldSpecified;
            }
            set {
                this.mODIFIEDTRANSACTIONIDFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PHONENO {
            get {
                return this.pHONENOField;
            }
            set {
                this.pHONENOField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/VBLTICKET")]
    public class Statusmaster {
        
        private string descriptionField;
        
        private int statusIdField;
        
        private bool statusIdFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public int StatusId {
            get {
                return this.statusIdField;
            }
            set {
                this.statusIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StatusIdSpecified {
            get {
                return this.statusIdFieldSpecified;
            }
            set {
                this.statusIdFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/VBLTICKET")]
    public class AssetsMaster {
        
        private string aSSETIDField;
        
        private string aSSETSTATUSField;
        
        private string aSSETSTATUSNAMEField;
        
        private string bARCODEField;
        
        private long cREATEDTRANSACTIONIDField;
        
        private bool cREATEDTRANSACTIONIDFieldSpecified;
        
        private string dataAreaIdField;
        
        private string eQUIPMENTGROUPField;
        
        private string eQUIPMENTGROUPNAMEField;
        
        private string eQUIPMENTTYPEField;
        
        private string eQUIPMENTTYPENAMEField;
        
        private string gRAPHICSField;
        
        private string gRAPHICSNAMEField;
        
        private string mETALTAGNOField;
        
        private string mODELDESCRIPTIONField;
        
        private string mODELNOField;
        
        private long mODIFIEDTRANSACTIONIDField;
        
        private bool mODIFIEDTRANSACTIONIDFieldSpecified;
        
        private string pURCHASEDATEField;
        
        private string sUPPLIERSERIALNOField;
        
        private string wARRANTYEXPIREDATEField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ASSETID {
            get {
                return this.aSSETIDField;
            }
            set {
                this.aSSETIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ASSETSTATUS {
            get {
                return this.aSSETSTATUSField;
            }
            set {
                this.aSSETSTATUSField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ASSETSTATUSNAME {
            get {
                return this.aSSETSTATUSNAMEField;
            }
            set {
                this.aSSETSTATUSNAMEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string BARCODE {
            get {
                return this.bARCODEField;
            }
            set {
                this.bARCODEField = value;
            }
        }
        
        /// <remarks/>
        public long CREATEDTRANSACTIONID {
            get {
                return this.cREATEDTRANSACTIONIDField;
            }
            set {
                this.cREATEDTRANSACTIONIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CREATEDTRANSACTIONIDSpecified {
            get {
                return this.cREATEDTRANSACTIONIDFieldSpecified;
            }
            set {
                this.cREATEDTRANSACTIONIDFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DataAreaId {
            get {
                return this.dataAreaIdField;
            }
            set {
                this.dataAreaIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string EQUIPMENTGROUP {
            get {
                return this.eQUIPMENTGROUPField;
            }
            set {
                this.eQUIPMENTGROUPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string EQUIPMENTGROUPNAME {
            get {
                return this.eQUIPMENTGROUPNAMEField;
            }
            set {
                this.eQUIPMENTGROUPNAMEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string EQUIPMENTTYPE {
            get {
                return this.eQUIPMENTTYPEField;
            }
            set {
                this.eQUIPMENTTYPEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string EQUIPMENTTYPENAME {
            get {
                return this.eQUIPMENTTYPENAMEField;
            }
            set {
                this.eQUIPMENTTYPENAMEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string GRAPHICS {
            get {
                return this.gRAPHICSField;
            }
            set {
                this.gRAPHICSField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string GRAPHICSNAME {
            get {
                return this.gRAPHICSNAMEField;
            }
            set {
                this.gRAPHICSNAMEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string METALTAGNO {
            get {
                return this.mETALTAGNOField;
            }
            set {
                this.mETALTAGNOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MODELDESCRIPTION {
            get {
                return this.mODELDESCRIPTIONField;
            }
            set {
                this.mODELDESCRIPTIONField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MODELNO {
            get {
                return this.mODELNOField;
            }
            set {
                this.mODELNOField = value;
            }
        }
        
        /// <remarks/>
        public long MODIFIEDTRANSACTIONID {
            get {
                return this.mODIFIEDTRANSACTIONIDField;
            }
            set {
                this.mODIFIEDTRANSACTIONIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MODIFIEDTRANSACTIONIDSpecified {
            get {
                return this.mODIFIEDTRANSACTIONIDFieldSpecified;
            }
            set {
                this.mODIFIEDTRANSACTIONIDFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PURCHASEDATE {
            get {
                return this.pURCHASEDATEField;
            }
            set {
                this.pURCHASEDATEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SUPPLIERSERIALNO {
            get {
                return this.sUPPLIERSERIALNOField;
            }
            set {
                this.sUPPLIERSERIALNOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string WARRANTYEXPIREDATE {
            get {
                return this.wARRANTYEXPIREDATEField;
            }
            set {
                this.wARRANTYEXPIREDATEField = value;
            }
        }
    }
 
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/VBLTICKET")]
    public class TicketMaster {
        
        private string assetsIdField;

        private string bARCODEField;

        private string cHANGEINBARCODEField;

        private string cHANGEINMATELTAGField;

        private long cREATEDTRANSACTIONIDField;

        private bool cREATEDTRANSACTIONIDFieldSpecified;

        private string cUSTADDField;

        private string cUSTCITYField;

        private string cUSTCONTACTNOField;

        private string cUSTNAMEField;

        private string custCodeField;

        private string dataAreaIdField;

        private string descriptionField;

        private string eQUIPMENTGROUPField;

        private string eQUIPMENTGROUPNAMEField;

        private string mODELDESCRIPTIONField;

        private string mODELNOField;

        private long mODIFIEDTRANSACTIONIDField;

        private bool mODIFIEDTRANSACTIONIDFieldSpecified;

        private string metalTagIdField;

        private string outletMismatchField;

        private string outletNameField;

        private string remarksField;

        private string serviceLocAddField;

        private string serviceLocCityField;

        private string serviceLocContactField;

        private string serviceLocNameField;

        private int statusField;

        private bool statusFieldSpecified;

        private string ticketCreatedDateTimeField;

        private string ticketIdField;

        private string updatedContactNoField;

        private string workOrderTypeIdField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AssetsId {
            get {
                return this.assetsIdField;
            }
            set {
                this.assetsIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string BARCODE {
            get {
                return this.bARCODEField;
            }
            set {
                this.bARCODEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CHANGEINBARCODE {
            get {
                return this.cHANGEINBARCODEField;
            }
            set {
                this.cHANGEINBARCODEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CHANGEINMATELTAG {
            get {
                return this.cHANGEINMATELTAGField;
            }
            set {
                this.cHANGEINMATELTAGField = value;
            }
        }
        
        /// <remarks/>
        public long CREATEDTRANSACTIONID {
            get {
                return this.cREATEDTRANSACTIONIDField;
            }
            set {
                this.cREATEDTRANSACTIONIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CREATEDTRANSACTIONIDSpecified {
            get {
                return this.cREATEDTRANSACTIONIDFieldSpecified;
            }
            set {
                this.cREATEDTRANSACTIONIDFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CUSTADD {
            get {
                return this.cUSTADDField;
            }
            set {
                this.cUSTADDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CUSTCITY {
            get {
                return this.cUSTCITYField;
            }
            set {
                this.cUSTCITYField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CUSTCONTACTNO {
            get {
                return this.cUSTCONTACTNOField;
            }
            set {
                this.cUSTCONTACTNOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CUSTNAME {
            get {
                return this.cUSTNAMEField;
            }
            set {
                this.cUSTNAMEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CustCode {
            get {
                return this.custCodeField;
            }
            set {
                this.custCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DataAreaId {
            get {
                return this.dataAreaIdField;
            }
            set {
                this.dataAreaIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string EQUIPMENTGROUP {
            get {
                return this.eQUIPMENTGROUPField;
            }
            set {
                this.eQUIPMENTGROUPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string EQUIPMENTGROUPNAME {
            get {
                return this.eQUIPMENTGROUPNAMEField;
            }
            set {
                this.eQUIPMENTGROUPNAMEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MODELDESCRIPTION {
            get {
                return this.mODELDESCRIPTIONField;
            }
            set {
                this.mODELDESCRIPTIONField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MODELNO {
            get {
                return this.mODELNOField;
            }
            set {
                this.mODELNOField = value;
            }
        }
        
        /// <remarks/>
        public long MODIFIEDTRANSACTIONID {
            get {
                return this.mODIFIEDTRANSACTIONIDField;
            }
            set {
                this.mODIFIEDTRANSACTIONIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MODIFIEDTRANSACTIONIDSpecified {
            get {
                return this.mODIFIEDTRANSACTIONIDFieldSpecified;
            }
            set {
                this.mODIFIEDTRANSACTIONIDFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MetalTagId {
            get {
                return this.metalTagIdField;
            }
            set {
                this.metalTagIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string OutletMismatch {
            get {
                return this.outletMismatchField;
            }
            set {
                this.outletMismatchField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string OutletName {
            get {
                return this.outletNameField;
            }
            set {
                this.outletNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Remarks {
            get {
                return this.remarksField;
            }
            set {
                this.remarksField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ServiceLocAdd {
            get {
                return this.serviceLocAddField;
            }
            set {
                this.serviceLocAddField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ServiceLocCity {
            get {
                return this.serviceLocCityField;
            }
            set {
                this.serviceLocCityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ServiceLocContact {
            get {
                return this.serviceLocContactField;
            }
            set {
                this.serviceLocContactField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ServiceLocName {
            get {
                return this.serviceLocNameField;
            }
            set {
                this.serviceLocNameField = value;
            }
        }
        
        /// <remarks/>
        public int Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StatusSpecified {
            get {
                return this.statusFieldSpecified;
            }
            set {
                this.statusFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TicketCreatedDateTime {
            get {
                return this.ticketCreatedDateTimeField;
            }
            set {
                this.ticketCreatedDateTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TicketId {
            get {
                return this.ticketIdField;
            }
            set {
                this.ticketIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UpdatedContactNo {
            get {
                return this.updatedContactNoField;
            }
            set {
                this.updatedContactNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string WorkOrderTypeId {
            get {
                return this.workOrderTypeIdField;
            }
            set {
                this.workOrderTypeIdField = value;
            }
        }
    }
}
