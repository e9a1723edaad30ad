namespace FenvoMex.ESService {
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class militarySexualTraumaInfo {
        
        private string determinationFacilityField;
        
        private string statusField;
        
        private System.DateTime statusChangeDateField;

        private bool statusChangeDateFieldSpecified;

        public string determinationFacility {
            get {
                return this.determinationFacilityField;
            }
            set {
                this.determinationFacilityField = value;
            }
        }
        
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public System.DateTime statusChangeDate {
            get {
                return this.statusChangeDateField;
            }
            set {
                this.statusChangeDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusChangeDateSpecified {
            get {
                return this.statusChangeDateFieldSpecified;
            }
            set {
                this.statusChangeDateFieldSpecified = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ineligibilityFactorInfo {
        
        private string facilityReceivedField;
        
        private System.DateTime ineligibleDateField;

        private bool ineligibleDateFieldSpecified;
        
        private string reasonField;
        
        private string varoDecisionField;

        public string facilityReceived {
            get {
                return this.facilityReceivedField;
            }
            set {
                this.facilityReceivedField = value;
            }
        }
        
        public System.DateTime ineligibleDate {
            get {
                return this.ineligibleDateField;
            }
            set {
                this.ineligibleDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ineligibleDateSpecified {
            get {
                return this.ineligibleDateFieldSpecified;
            }
            set {
                this.ineligibleDateFieldSpecified = value;
            }
        }
        
        public string reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
            }
        }
        
        public string varoDecision {
            get {
                return this.varoDecisionField;
            }
            set {
                this.varoDecisionField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class cdProcedureInfo {
        
        private string affectedExtremityField;
        
        private string procedureField;

        public string affectedExtremity {
            get {
                return this.affectedExtremityField;
            }
            set {
                this.affectedExtremityField = value;
            }
        }
        
        public string procedure {
            get {
                return this.procedureField;
            }
            set {
                this.procedureField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class cdConditionInfo {
        
        private string conditionField;
        
        private bool permanentIndicatorField;

        private bool permanentIndicatorFieldSpecified;
        
        private int scoreField;

        private bool scoreFieldSpecified;

        public string condition {
            get {
                return this.conditionField;
            }
            set {
                this.conditionField = value;
            }
        }
        
        public bool permanentIndicator {
            get {
                return this.permanentIndicatorField;
            }
            set {
                this.permanentIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool permanentIndicatorSpecified {
            get {
                return this.permanentIndicatorFieldSpecified;
            }
            set {
                this.permanentIndicatorFieldSpecified = value;
            }
        }
        
        public int score {
            get {
                return this.scoreField;
            }
            set {
                this.scoreField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scoreSpecified {
            get {
                return this.scoreFieldSpecified;
            }
            set {
                this.scoreFieldSpecified = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class catastrophicDisabilityInfo {
        
        private bool catastrophicallyDisabledField;

        private bool catastrophicallyDisabledFieldSpecified;
        
        private cdConditionInfo[] cdConditionsField;
        
        private cdProcedureInfo[] cdProceduresField;
        
        private System.DateTime decisionDateField;

        private bool decisionDateFieldSpecified;
        
        private string determinationFacilityField;
        
        private string determinationMethodField;
        
        private string determinedByField;
        
        private string[] diagnosesField;
        
        private System.DateTime facilityInitiatedCDReviewDateField;

        private bool facilityInitiatedCDReviewDateFieldSpecified;
        
        private System.DateTime reviewDateField;

        private bool reviewDateFieldSpecified;
        
        private System.DateTime veteranRequestedCDReviewDateField;

        private bool veteranRequestedCDReviewDateFieldSpecified;
        
        private System.DateTime veteranWasNotifiedCDDateField;

        private bool veteranWasNotifiedCDDateFieldSpecified;

        public bool catastrophicallyDisabled {
            get {
                return this.catastrophicallyDisabledField;
            }
            set {
                this.catastrophicallyDisabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool catastrophicallyDisabledSpecified {
            get {
                return this.catastrophicallyDisabledFieldSpecified;
            }
            set {
                this.catastrophicallyDisabledFieldSpecified = value;
            }
        }
        
        public cdConditionInfo[] cdConditions {
            get {
                return this.cdConditionsField;
            }
            set {
                this.cdConditionsField = value;
            }
        }
        
        public cdProcedureInfo[] cdProcedures {
            get {
                return this.cdProceduresField;
            }
            set {
                this.cdProceduresField = value;
            }
        }
        
        public System.DateTime decisionDate {
            get {
                return this.decisionDateField;
            }
            set {
                this.decisionDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool decisionDateSpecified {
            get {
                return this.decisionDateFieldSpecified;
            }
            set {
                this.decisionDateFieldSpecified = value;
            }
        }
        
        public string determinationFacility {
            get {
                return this.determinationFacilityField;
            }
            set {
                this.determinationFacilityField = value;
            }
        }
        
        public string determinationMethod {
            get {
                return this.determinationMethodField;
            }
            set {
                this.determinationMethodField = value;
            }
        }
        
        public string determinedBy {
            get {
                return this.determinedByField;
            }
            set {
                this.determinedByField = value;
            }
        }
        
        public string[] diagnoses {
            get {
                return this.diagnosesField;
            }
            set {
                this.diagnosesField = value;
            }
        }
        
        public System.DateTime facilityInitiatedCDReviewDate {
            get {
                return this.facilityInitiatedCDReviewDateField;
            }
            set {
                this.facilityInitiatedCDReviewDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool facilityInitiatedCDReviewDateSpecified {
            get {
                return this.facilityInitiatedCDReviewDateFieldSpecified;
            }
            set {
                this.facilityInitiatedCDReviewDateFieldSpecified = value;
            }
        }
        
        public System.DateTime reviewDate {
            get {
                return this.reviewDateField;
            }
            set {
                this.reviewDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reviewDateSpecified {
            get {
                return this.reviewDateFieldSpecified;
            }
            set {
                this.reviewDateFieldSpecified = value;
            }
        }
        
        public System.DateTime veteranRequestedCDReviewDate {
            get {
                return this.veteranRequestedCDReviewDateField;
            }
            set {
                this.veteranRequestedCDReviewDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool veteranRequestedCDReviewDateSpecified {
            get {
                return this.veteranRequestedCDReviewDateFieldSpecified;
            }
            set {
                this.veteranRequestedCDReviewDateFieldSpecified = value;
            }
        }
        
        public System.DateTime veteranWasNotifiedCDDate {
            get {
                return this.veteranWasNotifiedCDDateField;
            }
            set {
                this.veteranWasNotifiedCDDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool veteranWasNotifiedCDDateSpecified {
            get {
                return this.veteranWasNotifiedCDDateFieldSpecified;
            }
            set {
                this.veteranWasNotifiedCDDateFieldSpecified = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class cancelDeclineInfo {
        
        private bool cancelDeclineIndicatorField;

        private bool cancelDeclineIndicatorFieldSpecified;
        
        private string reasonField;
        
        private string remarksField;

        public bool cancelDeclineIndicator {
            get {
                return this.cancelDeclineIndicatorField;
            }
            set {
                this.cancelDeclineIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cancelDeclineIndicatorSpecified {
            get {
                return this.cancelDeclineIndicatorFieldSpecified;
            }
            set {
                this.cancelDeclineIndicatorFieldSpecified = value;
            }
        }
        
        public string reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
            }
        }
        
        public string remarks {
            get {
                return this.remarksField;
            }
            set {
                this.remarksField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class enrollmentDeterminationInfo {
        
        private System.DateTime applicationDateField;

        private bool applicationDateFieldSpecified;
        
        private string calculationSourceField;
        
        private cancelDeclineInfo cancelDeclineInfoField;
        
        private catastrophicDisabilityInfo catastrophicDisabilityInfoField;
        
        private System.DateTime effectiveDateField;

        private bool effectiveDateFieldSpecified;
        
        private bool eligibleForMedicaidField;

        private bool eligibleForMedicaidFieldSpecified;
        
        private System.DateTime endDateField;

        private bool endDateFieldSpecified;
        
        private System.DateTime enrollmentDateField;

        private bool enrollmentDateFieldSpecified;
        
        private string enrollmentStatusField;
        
        private string facilityReceivedField;
        
        private ineligibilityFactorInfo ineligibilityFactorField;
        
        private militarySexualTraumaInfo militarySexualTraumaInfoField;
        
        private monetaryBenefitAwardInfo monetaryBenefitAwardInfoField;
        
        private noseThroatRadiumInfo noseThroatRadiumInfoField;
        
        private eligibilityInfo[] otherEligibilitiesField;
        
        private eligibilityInfo primaryEligibilityField;
        
        private string priorityGroupField;
        
        private string prioritySubGroupField;
        
        private eligibilityInfo[] secondaryEligibilitiesField;
        
        private serviceConnectionAwardInfo serviceConnectionAwardField;
        
        private specialFactorsInfo specialFactorsField;
        
        private string userEnrolleeSiteField;
        
        private int userEnrolleeValidThroughField;

        private bool userEnrolleeValidThroughFieldSpecified;
        
        private bool veteranField;

        private bool veteranFieldSpecified;

        public System.DateTime applicationDate {
            get {
                return this.applicationDateField;
            }
            set {
                this.applicationDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool applicationDateSpecified {
            get {
                return this.applicationDateFieldSpecified;
            }
            set {
                this.applicationDateFieldSpecified = value;
            }
        }
        
        public string calculationSource {
            get {
                return this.calculationSourceField;
            }
            set {
                this.calculationSourceField = value;
            }
        }
        
        public cancelDeclineInfo cancelDeclineInfo {
            get {
                return this.cancelDeclineInfoField;
            }
            set {
                this.cancelDeclineInfoField = value;
            }
        }
        
        public catastrophicDisabilityInfo catastrophicDisabilityInfo {
            get {
                return this.catastrophicDisabilityInfoField;
            }
            set {
                this.catastrophicDisabilityInfoField = value;
            }
        }
        
        public System.DateTime effectiveDate {
            get {
                return this.effectiveDateField;
            }
            set {
                this.effectiveDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool effectiveDateSpecified {
            get {
                return this.effectiveDateFieldSpecified;
            }
            set {
                this.effectiveDateFieldSpecified = value;
            }
        }
        
        public bool eligibleForMedicaid {
            get {
                return this.eligibleForMedicaidField;
            }
            set {
                this.eligibleForMedicaidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eligibleForMedicaidSpecified {
            get {
                return this.eligibleForMedicaidFieldSpecified;
            }
            set {
                this.eligibleForMedicaidFieldSpecified = value;
            }
        }
        
        public System.DateTime endDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool endDateSpecified {
            get {
                return this.endDateFieldSpecified;
            }
            set {
                this.endDateFieldSpecified = value;
            }
        }
        
        public System.DateTime enrollmentDate {
            get {
                return this.enrollmentDateField;
            }
            set {
                this.enrollmentDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enrollmentDateSpecified {
            get {
                return this.enrollmentDateFieldSpecified;
            }
            set {
                this.enrollmentDateFieldSpecified = value;
            }
        }
        
        public string enrollmentStatus {
            get {
                return this.enrollmentStatusField;
            }
            set {
                this.enrollmentStatusField = value;
            }
        }
        
        public string facilityReceived {
            get {
                return this.facilityReceivedField;
            }
            set {
                this.facilityReceivedField = value;
            }
        }
        
        public ineligibilityFactorInfo ineligibilityFactor {
            get {
                return this.ineligibilityFactorField;
            }
            set {
                this.ineligibilityFactorField = value;
            }
        }
        
        public militarySexualTraumaInfo militarySexualTraumaInfo {
            get {
                return this.militarySexualTraumaInfoField;
            }
            set {
                this.militarySexualTraumaInfoField = value;
            }
        }
        
        public monetaryBenefitAwardInfo monetaryBenefitAwardInfo {
            get {
                return this.monetaryBenefitAwardInfoField;
            }
            set {
                this.monetaryBenefitAwardInfoField = value;
            }
        }
        
        public noseThroatRadiumInfo noseThroatRadiumInfo {
            get {
                return this.noseThroatRadiumInfoField;
            }
            set {
                this.noseThroatRadiumInfoField = value;
            }
        }
        
        public eligibilityInfo[] otherEligibilities {
            get {
                return this.otherEligibilitiesField;
            }
            set {
                this.otherEligibilitiesField = value;
            }
        }
        
        public eligibilityInfo primaryEligibility {
            get {
                return this.primaryEligibilityField;
            }
            set {
                this.primaryEligibilityField = value;
            }
        }
        
        public string priorityGroup {
            get {
                return this.priorityGroupField;
            }
            set {
                this.priorityGroupField = value;
            }
        }
        
        public string prioritySubGroup {
            get {
                return this.prioritySubGroupField;
            }
            set {
                this.prioritySubGroupField = value;
            }
        }
        
        public eligibilityInfo[] secondaryEligibilities {
            get {
                return this.secondaryEligibilitiesField;
            }
            set {
                this.secondaryEligibilitiesField = value;
            }
        }
        
        public serviceConnectionAwardInfo serviceConnectionAward {
            get {
                return this.serviceConnectionAwardField;
            }
            set {
                this.serviceConnectionAwardField = value;
            }
        }
        
        public specialFactorsInfo specialFactors {
            get {
                return this.specialFactorsField;
            }
            set {
                this.specialFactorsField = value;
            }
        }
        
        public string userEnrolleeSite {
            get {
                return this.userEnrolleeSiteField;
            }
            set {
                this.userEnrolleeSiteField = value;
            }
        }
        
        public int userEnrolleeValidThrough {
            get {
                return this.userEnrolleeValidThroughField;
            }
            set {
                this.userEnrolleeValidThroughField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool userEnrolleeValidThroughSpecified {
            get {
                return this.userEnrolleeValidThroughFieldSpecified;
            }
            set {
                this.userEnrolleeValidThroughFieldSpecified = value;
            }
        }
        
        public bool veteran {
            get {
                return this.veteranField;
            }
            set {
                this.veteranField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool veteranSpecified {
            get {
                return this.veteranFieldSpecified;
            }
            set {
                this.veteranFieldSpecified = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class eligibilityVerificationInfo {
        
        private string eligibilityStatusField;
        
        private string eligibilityStatusDateField;
        
        private string verificationMethodField;

        public string eligibilityStatus {
            get {
                return this.eligibilityStatusField;
            }
            set {
                this.eligibilityStatusField = value;
            }
        }
        
        public string eligibilityStatusDate {
            get {
                return this.eligibilityStatusDateField;
            }
            set {
                this.eligibilityStatusDateField = value;
            }
        }
        
        public string verificationMethod {
            get {
                return this.verificationMethodField;
            }
            set {
                this.verificationMethodField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class emailInfo {
        
        private string addressField;
        
        private System.DateTime changeDateField;

        private bool changeDateFieldSpecified;
        
        private string siteOfChangeField;
        
        private string sourceOfChangeField;
        
        private string typeField;

        public string address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        public System.DateTime changeDate {
            get {
                return this.changeDateField;
            }
            set {
                this.changeDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool changeDateSpecified {
            get {
                return this.changeDateFieldSpecified;
            }
            set {
                this.changeDateFieldSpecified = value;
            }
        }
        
        public string siteOfChange {
            get {
                return this.siteOfChangeField;
            }
            set {
                this.siteOfChangeField = value;
            }
        }
        
        public string sourceOfChange {
            get {
                return this.sourceOfChangeField;
            }
            set {
                this.sourceOfChangeField = value;
            }
        }
        
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class contactInfo {
        
        private addressInfo[] addressesField;
        
        private emailInfo[] emailsField;
        
        private phoneInfo[] phonesField;

        public addressInfo[] addresses {
            get {
                return this.addressesField;
            }
            set {
                this.addressesField = value;
            }
        }
        
        public emailInfo[] emails {
            get {
                return this.emailsField;
            }
            set {
                this.emailsField = value;
            }
        }
        
        public phoneInfo[] phones {
            get {
                return this.phonesField;
            }
            set {
                this.phonesField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class demographicInfo {
        
        private System.DateTime appointmentRequestDateField;

        private bool appointmentRequestDateFieldSpecified;
        
        private bool appointmentRequestResponseField;

        private bool appointmentRequestResponseFieldSpecified;
        
        private string claimFolderLocationField;
        
        private string claimFolderNumberField;
        
        private contactInfo contactInfoField;
        
        private string ethnicityField;
        
        private string maritalStatusField;
        
        private string preferredFacilityField;
        
        private string[] racesField;
        
        private string religionField;

        public System.DateTime appointmentRequestDate {
            get {
                return this.appointmentRequestDateField;
            }
            set {
                this.appointmentRequestDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool appointmentRequestDateSpecified {
            get {
                return this.appointmentRequestDateFieldSpecified;
            }
            set {
                this.appointmentRequestDateFieldSpecified = value;
            }
        }
        
        public bool appointmentRequestResponse {
            get {
                return this.appointmentRequestResponseField;
            }
            set {
                this.appointmentRequestResponseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool appointmentRequestResponseSpecified {
            get {
                return this.appointmentRequestResponseFieldSpecified;
            }
            set {
                this.appointmentRequestResponseFieldSpecified = value;
            }
        }
        
        public string claimFolderLocation {
            get {
                return this.claimFolderLocationField;
            }
            set {
                this.claimFolderLocationField = value;
            }
        }
        
        public string claimFolderNumber {
            get {
                return this.claimFolderNumberField;
            }
            set {
                this.claimFolderNumberField = value;
            }
        }
        
        public contactInfo contactInfo {
            get {
                return this.contactInfoField;
            }
            set {
                this.contactInfoField = value;
            }
        }
        
        public string ethnicity {
            get {
                return this.ethnicityField;
            }
            set {
                this.ethnicityField = value;
            }
        }
        
        public string maritalStatus {
            get {
                return this.maritalStatusField;
            }
            set {
                this.maritalStatusField = value;
            }
        }
        
        public string preferredFacility {
            get {
                return this.preferredFacilityField;
            }
            set {
                this.preferredFacilityField = value;
            }
        }
        
        public string[] races {
            get {
                return this.racesField;
            }
            set {
                this.racesField = value;
            }
        }
        
        public string religion {
            get {
                return this.religionField;
            }
            set {
                this.religionField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class deathRecondInfo {
        
        private string dataSourceField;
        
        private string deathDateField;
        
        private System.DateTime deathLastModifiedField;

        private bool deathLastModifiedFieldSpecified;
        
        private System.DateTime deathReportDateField;

        private bool deathReportDateFieldSpecified;
        
        private string facilityReceivedField;

        public string dataSource {
            get {
                return this.dataSourceField;
            }
            set {
                this.dataSourceField = value;
            }
        }
        
        public string deathDate {
            get {
                return this.deathDateField;
            }
            set {
                this.deathDateField = value;
            }
        }
        
        public System.DateTime deathLastModified {
            get {
                return this.deathLastModifiedField;
            }
            set {
                this.deathLastModifiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deathLastModifiedSpecified {
            get {
                return this.deathLastModifiedFieldSpecified;
            }
            set {
                this.deathLastModifiedFieldSpecified = value;
            }
        }
        
        public System.DateTime deathReportDate {
            get {
                return this.deathReportDateField;
            }
            set {
                this.deathReportDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deathReportDateSpecified {
            get {
                return this.deathReportDateFieldSpecified;
            }
            set {
                this.deathReportDateFieldSpecified = value;
            }
        }
        
        public string facilityReceived {
            get {
                return this.facilityReceivedField;
            }
            set {
                this.facilityReceivedField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class baseAddressInfo {
        
        private string cityField;
        
        private string countryField;
        
        private string countyField;
        
        private string line1Field;
        
        private string line2Field;
        
        private string line3Field;
        
        private string postalCodeField;
        
        private string provinceCodeField;
        
        private string stateField;
        
        private string zipCodeField;
        
        private string zipPlus4Field;

        public string city {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        public string country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }
        
        public string county {
            get {
                return this.countyField;
            }
            set {
                this.countyField = value;
            }
        }
        
        public string line1 {
            get {
                return this.line1Field;
            }
            set {
                this.line1Field = value;
            }
        }
        
        public string line2 {
            get {
                return this.line2Field;
            }
            set {
                this.line2Field = value;
            }
        }
        
        public string line3 {
            get {
                return this.line3Field;
            }
            set {
                this.line3Field = value;
            }
        }
        
        public string postalCode {
            get {
                return this.postalCodeField;
            }
            set {
                this.postalCodeField = value;
            }
        }
        
        public string provinceCode {
            get {
                return this.provinceCodeField;
            }
            set {
                this.provinceCodeField = value;
            }
        }
        
        public string state {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        public string zipCode {
            get {
                return this.zipCodeField;
            }
            set {
                this.zipCodeField = value;
            }
        }
        
        public string zipPlus4 {
            get {
                return this.zipPlus4Field;
            }
            set {
                this.zipPlus4Field = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class associationInfo {
        
        private baseAddressInfo addressField;
        
        private string alternatePhoneField;
        
        private string contactTypeField;
        
        private string familyNameField;
        
        private string givenNameField;
        
        private System.DateTime lastUpdateDateField;

        private bool lastUpdateDateFieldSpecified;
        
        private string middleNameField;
        
        private string organizationNameField;
        
        private string prefixField;
        
        private string primaryPhoneField;
        
        private string relationshipField;
        
        private string suffixField;

        public baseAddressInfo address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        public string alternatePhone {
            get {
                return this.alternatePhoneField;
            }
            set {
                this.alternatePhoneField = value;
            }
        }
        
        public string contactType {
            get {
                return this.contactTypeField;
            }
            set {
                this.contactTypeField = value;
            }
        }
        
        public string familyName {
            get {
                return this.familyNameField;
            }
            set {
                this.familyNameField = value;
            }
        }
        
        public string givenName {
            get {
                return this.givenNameField;
            }
            set {
                this.givenNameField = value;
            }
        }
        
        public System.DateTime lastUpdateDate {
            get {
                return this.lastUpdateDateField;
            }
            set {
                this.lastUpdateDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lastUpdateDateSpecified {
            get {
                return this.lastUpdateDateFieldSpecified;
            }
            set {
                this.lastUpdateDateFieldSpecified = value;
            }
        }
        
        public string middleName {
            get {
                return this.middleNameField;
            }
            set {
                this.middleNameField = value;
            }
        }
        
        public string organizationName {
            get {
                return this.organizationNameField;
            }
            set {
                this.organizationNameField = value;
            }
        }
        
        public string prefix {
            get {
                return this.prefixField;
            }
            set {
                this.prefixField = value;
            }
        }
        
        public string primaryPhone {
            get {
                return this.primaryPhoneField;
            }
            set {
                this.primaryPhoneField = value;
            }
        }
        
        public string relationship {
            get {
                return this.relationshipField;
            }
            set {
                this.relationshipField = value;
            }
        }
        
        public string suffix {
            get {
                return this.suffixField;
            }
            set {
                this.suffixField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class associationCollection {
        
        private associationInfo associationField;

        public associationInfo association {
            get {
                return this.associationField;
            }
            set {
                this.associationField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class eeSummary {
        
        private associationCollection associationsField;
        
        private deathRecondInfo deathRecondField;
        
        private demographicInfo demographicsField;
        
        private eligibilityVerificationInfo eligibilityVerificationInfoField;
        
        private employmentInfo employmentInfoField;
        
        private enrollmentDeterminationInfo enrollmentDeterminationInfoField;
        
        private feeBasisInfo[] feeBasisListField;
        
        private financialsInfo financialsInfoField;
        
        private incompetenceRulingInfo incompetenceRulingInfoField;
        
        private insuranceInfo[] insuranceListField;
        
        private militaryServiceInfo militaryServiceInfoField;
        
        private prisonerOfWarInfo prisonerOfWarInfoField;
        
        private purpleHeartInfo purpleHeartField;
        
        private relationInfo[] relationsField;
        
        private sensitivityInfo sensitivityInfoField;
        
        private spinalCordInjuryInfo spinalCordInjuryInfoField;

        public associationCollection associations {
            get {
                return this.associationsField;
            }
            set {
                this.associationsField = value;
            }
        }
        
        public deathRecondInfo deathRecond {
            get {
                return this.deathRecondField;
            }
            set {
                this.deathRecondField = value;
            }
        }
        
        public demographicInfo demographics {
            get {
                return this.demographicsField;
            }
            set {
                this.demographicsField = value;
            }
        }
        
        public eligibilityVerificationInfo eligibilityVerificationInfo {
            get {
                return this.eligibilityVerificationInfoField;
            }
            set {
                this.eligibilityVerificationInfoField = value;
            }
        }
        
        public employmentInfo employmentInfo {
            get {
                return this.employmentInfoField;
            }
            set {
                this.employmentInfoField = value;
            }
        }
        
        public enrollmentDeterminationInfo enrollmentDeterminationInfo {
            get {
                return this.enrollmentDeterminationInfoField;
            }
            set {
                this.enrollmentDeterminationInfoField = value;
            }
        }
        
        public feeBasisInfo[] feeBasisList {
            get {
                return this.feeBasisListField;
            }
            set {
                this.feeBasisListField = value;
            }
        }
        
        public financialsInfo financialsInfo {
            get {
                return this.financialsInfoField;
            }
            set {
                this.financialsInfoField = value;
            }
        }
        
        public incompetenceRulingInfo incompetenceRulingInfo {
            get {
                return this.incompetenceRulingInfoField;
            }
            set {
                this.incompetenceRulingInfoField = value;
            }
        }
        
        public insuranceInfo[] insuranceList {
            get {
                return this.insuranceListField;
            }
            set {
                this.insuranceListField = value;
            }
        }
        
        public militaryServiceInfo militaryServiceInfo {
            get {
                return this.militaryServiceInfoField;
            }
            set {
                this.militaryServiceInfoField = value;
            }
        }
        
        public prisonerOfWarInfo prisonerOfWarInfo {
            get {
                return this.prisonerOfWarInfoField;
            }
            set {
                this.prisonerOfWarInfoField = value;
            }
        }
        
        public purpleHeartInfo purpleHeart {
            get {
                return this.purpleHeartField;
            }
            set {
                this.purpleHeartField = value;
            }
        }
        
        public relationInfo[] relations {
            get {
                return this.relationsField;
            }
            set {
                this.relationsField = value;
            }
        }
        
        public sensitivityInfo sensitivityInfo {
            get {
                return this.sensitivityInfoField;
            }
            set {
                this.sensitivityInfoField = value;
            }
        }
        
        public spinalCordInjuryInfo spinalCordInjuryInfo {
            get {
                return this.spinalCordInjuryInfoField;
            }
            set {
                this.spinalCordInjuryInfoField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getEESummaryResponse {
        
        private eeSummary summaryField;
        
        private string eesVersionField;
        
        private System.DateTime invocationDateField;

        private bool invocationDateFieldSpecified;
        
        private string noDataMessageField;

        public eeSummary summary {
            get {
                return this.summaryField;
            }
            set {
                this.summaryField = value;
            }
        }
        
        public string eesVersion {
            get {
                return this.eesVersionField;
            }
            set {
                this.eesVersionField = value;
            }
        }
        
        public System.DateTime invocationDate {
            get {
                return this.invocationDateField;
            }
            set {
                this.invocationDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool invocationDateSpecified {
            get {
                return this.invocationDateFieldSpecified;
            }
            set {
                this.invocationDateFieldSpecified = value;
            }
        }
        
        public string noDataMessage {
            get {
                return this.noDataMessageField;
            }
            set {
                this.noDataMessageField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1586.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getEESummaryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal getEESummaryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public getEESummaryResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((getEESummaryResponse)(this.results[0]));
            }
        }
    }
}
