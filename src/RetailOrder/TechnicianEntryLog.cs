namespace CyvoLio.RetailOrder {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/VBLTICKET")]
    public class TechnicianEntryLog
    {
        private int alkininityField;

        private bool alkininityFieldSpecified;

        private string apperanceField;

        private int approvedField;

        private bool approvedFieldSpecified;

        private string approvedDatetimeField;

        private string caseSolvedField;

        private int chlorineField;

        private bool chlorineFieldSpecified;

        private string createdDateField;

        private string dataAreaIdField;

        private int degreesField;

        private bool degreesFieldSpecified;

        private string new_CompressorField;

        private string oTPField;

        private string old_CompressorField;

        private string primaryReasonCodeField;

        private int purity_In_SpecField;

        private bool purity_In_SpecFieldSpecified;

        private int purity_TestedField;

        private bool purity_TestedFieldSpecified;

        private string rEMARKSField;

        private int ratioInspectField;

        private bool ratioInspectFieldSpecified;

        private int ratioTestedField;

        private bool ratioTestedFieldSpecified;

        private float ratio_Gas_VolumeField;

        private bool ratio_Gas_VolumeFieldSpecified;

        private int ratio_PressureField;

        private bool ratio_PressureFieldSpecified;

        private int ratio_TempratureField;

        private bool ratio_TempratureFieldSpecified;

        private int savedField;

        private bool savedFieldSpecified;

        private string savedDateField;

        private string secondaryReasonCodeField;

        private int sensoryField;

        private bool sensoryFieldSpecified;

        private string statusField;

        private int syrup_Age_InspectField;

        private bool syrup_Age_InspectFieldSpecified;

        private int syrup_Age_TestedField;

        private bool syrup_Age_TestedFieldSpecified;

        private int syrup_Press_InspectField;

        private bool syrup_Press_InspectFieldSpecified;

        private int syrup_Press_TestedField;

        private bool syrup_Press_TestedFieldSpecified;

        private string technicianCodeField;

        private string ticketIdField;

        private string userIdField;

        private decimal wEIGHTField;

        private bool wEIGHTFieldSpecified;

        private int waterField;

        private bool waterFieldSpecified;

        private string workstatuscodeField;

        private string barcodeField;

        private string metalField;

        private string substatuscodeField;

        public int Alkininity {
            get {
                return this.alkininityField;
            }
            set {
                this.alkininityField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AlkininitySpecified {
            get {
                return this.alkininityFieldSpecified;
            }
            set {
                this.alkininityFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Apperance {
            get {
                return this.apperanceField;
            }
            set {
                this.apperanceField = value;
            }
        }

        public int Approved {
            get {
                return this.approvedField;
            }
            set {
                this.approvedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ApprovedSpecified {
            get {
                return this.approvedFieldSpecified;
            }
            set {
                this.approvedFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ApprovedDatetime {
            get {
                return this.approvedDatetimeField;
            }
            set {
                this.approvedDatetimeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CaseSolved {
            get {
                return this.caseSolvedField;
            }
            set {
                this.caseSolvedField = value;
            }
        }

        public int Chlorine {
            get {
                return this.chlorineField;
            }
            set {
                this.chlorineField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChlorineSpecified {
            get {
                return this.chlorineFieldSpecified;
            }
            set {
                this.chlorineFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CreatedDate {
            get {
                return this.createdDateField;
            }
            set {
                this.createdDateField = value;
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

        public int Degrees {
            get {
                return this.degreesField;
            }
            set {
                this.degreesField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DegreesSpecified {
            get {
                return this.degreesFieldSpecified;
            }
            set {
                this.degreesFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string New_Compressor {
            get {
                return this.new_CompressorField;
            }
            set {
                this.new_CompressorField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string OTP {
            get {
                return this.oTPField;
            }
            set {
                this.oTPField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Old_Compressor {
            get {
                return this.old_CompressorField;
            }
            set {
                this.old_CompressorField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PrimaryReasonCode {
            get {
                return this.primaryReasonCodeField;
            }
            set {
                this.primaryReasonCodeField = value;
            }
        }

        public int Purity_In_Spec {
            get {
                return this.purity_In_SpecField;
            }
            set {
                this.purity_In_SpecField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Purity_In_SpecSpecified {
            get {
                return this.purity_In_SpecFieldSpecified;
            }
            set {
                this.purity_In_SpecFieldSpecified = value;
            }
        }

        public int Purity_Tested {
            get {
                return this.purity_TestedField;
            }
            set {
                this.purity_TestedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Purity_TestedSpecified {
            get {
                return this.purity_TestedFieldSpecified;
            }
            set {
                this.purity_TestedFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string REMARKS {
            get {
                return this.rEMARKSField;
            }
            set {
                this.rEMARKSField = value;
            }
        }

        public int RatioInspect {
            get {
                return this.ratioInspectField;
            }
            set {
                this.ratioInspectField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RatioInspectSpecified {
            get {
                return this.ratioInspectFieldSpecified;
            }
            set {
                this.ratioInspectFieldSpecified = value;
            }
        }

        public int RatioTested {
            get {
                return this.ratioTestedField;
            }
            set {
                this.ratioTestedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RatioTestedSpecified {
            get {
                return this.ratioTestedFieldSpecified;
            }
            set {
                this.ratioTestedFieldSpecified = value;
            }
        }

        public float Ratio_Gas_Volume {
            get {
                return this.ratio_Gas_VolumeField;
            }
            set {
                this.ratio_Gas_VolumeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Ratio_Gas_VolumeSpecified {
            get {
                return this.ratio_Gas_VolumeFieldSpecified;
            }
            set {
                this.ratio_Gas_VolumeFieldSpecified = value;
            }
        }

        public int Ratio_Pressure {
            get {
                return this.ratio_PressureField;
            }
            set {
                this.ratio_PressureField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Ratio_PressureSpecified {
            get {
                return this.ratio_PressureFieldSpecified;
            }
            set {
                this.ratio_PressureFieldSpecified = value;
            }
        }

        public int Ratio_Temprature {
            get {
                return this.ratio_TempratureField;
            }
            set {
                this.ratio_TempratureField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Ratio_TempratureSpecified {
            get {
                return this.ratio_TempratureFieldSpecified;
            }
            set {
                this.ratio_TempratureFieldSpecified = value;
            }
        }

        public int Saved {
            get {
                return this.savedField;
            }
            set {
                this.savedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SavedSpecified {
            get {
                return this.savedFieldSpecified;
            }
            set {
                this.savedFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SavedDate {
            get {
                return this.savedDateField;
            }
            set {
                this.savedDateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SecondaryReasonCode {
            get {
                return this.secondaryReasonCodeField;
            }
            set {
                this.secondaryReasonCodeField = value;
            }
        }

        public int Sensory {
            get {
                return this.sensoryField;
            }
            set {
                this.sensoryField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SensorySpecified {
            get {
                return this.sensoryFieldSpecified;
            }
            set {
                this.sensoryFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }

        public int Syrup_Age_Inspect {
            get {
                return this.syrup_Age_InspectField;
            }
            set {
                this.syrup_Age_InspectField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Syrup_Age_InspectSpecified {
            get {
                return this.syrup_Age_InspectFieldSpecified;
            }
            set {
                this.syrup_Age_InspectFieldSpecified = value;
            }
        }

        public int Syrup_Age_Tested {
            get {
                return this.syrup_Age_TestedField;
            }
            set {
                this.syrup_Age_TestedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Syrup_Age_TestedSpecified {
            get {
                return this.syrup_Age_TestedFieldSpecified;
            }
            set {
                this.syrup_Age_TestedFieldSpecified = value;
            }
        }

        public int Syrup_Press_Inspect {
            get {
                return this.syrup_Press_InspectField;
            }
            set {
                this.syrup_Press_InspectField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Syrup_Press_InspectSpecified {
            get {
                return this.syrup_Press_InspectFieldSpecified;
            }
            set {
                this.syrup_Press_InspectFieldSpecified = value;
            }
        }

        public int Syrup_Press_Tested {
            get {
                return this.syrup_Press_TestedField;
            }
            set {
                this.syrup_Press_TestedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Syrup_Press_TestedSpecified {
            get {
                return this.syrup_Press_TestedFieldSpecified;
            }
            set {
                this.syrup_Press_TestedFieldSpecified = value;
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

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }

        public decimal WEIGHT {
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

        public int Water {
            get {
                return this.waterField;
            }
            set {
                this.waterField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WaterSpecified {
            get {
                return this.waterFieldSpecified;
            }
            set {
                this.waterFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Workstatuscode {
            get {
                return this.workstatuscodeField;
            }
            set {
                this.workstatuscodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string barcode {
            get {
                return this.barcodeField;
            }
            set {
                this.barcodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string metal {
            get {
                return this.metalField;
            }
            set {
                this.metalField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string substatuscode {
            get {
                return this.substatuscodeField;
            }
            set {
                this.substatuscodeField = value;
            }
        }
    }
}
