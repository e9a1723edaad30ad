namespace FenvoMex.ESService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jaxws.webservices.esr.URL       /schemas")]
    public partial class incomeInfo {
        
        private decimal amountField;
        
        private bool amountFieldSpecified;
        
        private string typeField;
        
        /// <remarks/>
        public decimal amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool amountSpecified {
            get {
                return this.amountFieldSpecified;
            }
            set {
                this.amountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jaxws.webservices.esr.URL       /schemas")]
    public partial class dependentInfo {
        
        private string dobField;
        
        private System.DateTime endDateField;
        
        private bool endDateFieldSpecified;
        
        private string familyNameField;
        
        private string genderField;
        
        private string givenNameField;
        
        private string middleNameField;
        
        private string relationshipField;
        
        private ssnInfo[] ssnsField;
        
        private string startDateField;
        
        /// <remarks/>
        public string dob {
            get {
                return this.dobField;
            }
            set {
                this.dobField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime endDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool endDateSpecified {
            get {
                return this.endDateFieldSpecified;
            }
            set {
                this.endDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string familyName {
            get {
                return this.familyNameField;
            }
            set {
                this.familyNameField = value;
            }
        }
        
        /// <remarks/>
        public string gender {
            get {
                return this.genderField;
            }
            set {
                this.genderField = value;
            }
        }
        
        /// <remarks/>
        public string givenName {
            get {
                return this.givenNameField;
            }
            set {
                this.givenNameField = value;
            }
        }
        
        /// <remarks/>
        public string middleName {
            get {
                return this.middleNameField;
            }
            set {
                this.middleNameField = value;
            }
        }
        
        /// <remarks/>
        public string relationship {
            get {
                return this.relationshipField;
            }
            set {
                this.relationshipField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ssn")]
        public ssnInfo[] ssns {
            get {
                return this.ssnsField;
            }
            set {
                this.ssnsField = value;
            }
        }
        
        /// <remarks/>
        public string startDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jaxws.webservices.esr.URL       /schemas")]
    public partial class dependentFinancialsInfo {
        
        private assetInfo[] assetsField;
        
        private debitInfo debitsField;
        
        private expenseInfo[] expensesField;
        
        private int incomeYearField;
        
        private bool incomeYearFieldSpecified;
        
        private incomeInfo[] incomesField;
        
        private bool livedWithPatientField;
        
        private bool livedWithPatientFieldSpecified;
        
        private bool validDependentField;
        
        private bool validDependentFieldSpecified;
        
        private decimal amountContributedToSupportField;
        
        private bool amountContributedToSupportFieldSpecified;
        
        private bool attendedSchoolField;
        
        private bool attendedSchoolFieldSpecified;
        
        private bool contributedToSupportField;
        
        private bool contributedToSupportFieldSpecified;
        
        private dependentInfo dependentInfoField;
        
        private bool hasIncomeField;
        
        private bool hasIncomeFieldSpecified;
        
        private bool incapableOfSelfSupportField;
        
        private bool incapableOfSelfSupportFieldSpecified;
        
        private bool incomeAvailableToPatientField;
        
        private bool incomeAvailableToPatientFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("asset")]
        public assetInfo[] assets {
            get {
                return this.assetsField;
            }
            set {
                this.assetsField = value;
            }
        }
        
        /// <remarks/>
        public debitInfo debits {
            get {
                return this.debitsField;
            }
            set {
                this.debitsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("expense")]
        public expenseInfo[] expenses {
            get {
                return this.expensesField;
            }
            set {
                this.expensesField = value;
            }
        }
        
        /// <remarks/>
        public int incomeYear {
            get {
                return this.incomeYearField;
            }
            set {
                this.incomeYearField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool incomeYearSpecified {
            get {
                return this.incomeYearFieldSpecified;
            }
            set {
                this.incomeYearFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("income")]
        public incomeInfo[] incomes {
            get {
                return this.incomesField;
            }
            set {
                this.incomesField = value;
            }
        }
        
        /// <remarks/>
        public bool livedWithPatient {
            get {
                return this.livedWithPatientField;
            }
            set {
                this.livedWithPatientField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool livedWithPatientSpecified {
            get {
                return this.livedWithPatientFieldSpecified;
            }
            set {
                this.livedWithPatientFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool validDependent {
            get {
                return this.validDependentField;
            }
            set {
                this.validDependentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool validDependentSpecified {
            get {
                return this.validDependentFieldSpecified;
            }
            set {
                this.validDependentFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal amountContributedToSupport {
            get {
                return this.amountContributedToSupportField;
            }
            set {
                this.amountContributedToSupportField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool amountContributedToSupportSpecified {
            get {
                return this.amountContributedToSupportFieldSpecified;
            }
            set {
                this.amountContributedToSupportFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool attendedSchool {
            get {
                return this.attendedSchoolField;
            }
            set {
                this.attendedSchoolField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attendedSchoolSpecified {
            get {
                return this.attendedSchoolFieldSpecified;
            }
            set {
                this.attendedSchoolFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool contributedToSupport {
            get {
                return this.contributedToSupportField;
            }
            set {
                this.contributedToSupportField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool contributedToSupportSpecified {
            get {
                return this.contributedToSupportFieldSpecified;
            }
            set {
                this.contributedToSupportFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public dependentInfo dependentInfo {
            get {
                return this.dependentInfoField;
            }
            set {
                this.dependentInfoField = value;
            }
        }
        
        /// <remarks/>
        public bool hasIncome {
            get {
                return this.hasIncomeField;
            }
            set {
                this.hasIncomeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hasIncomeSpecified {
            get {
                return this.hasIncomeFieldSpecified;
            }
            set {
                this.hasIncomeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool incapableOfSelfSupport {
            get {
                return this.incapableOfSelfSupportField;
            }
            set {
                this.incapableOfSelfSupportField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool incapableOfSelfSupportSpecified {
            get {
                return this.incapableOfSelfSupportFieldSpecified;
            }
            set {
                this.incapableOfSelfSupportFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool incomeAvailableToPatient {
            get {
                return this.incomeAvailableToPatientField;
            }
            set {
                this.incomeAvailableToPatientField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool incomeAvailableToPatientSpecified {
            get {
                return this.incomeAvailableToPatientFieldSpecified;
            }
            set {
                this.incomeAvailableToPatientFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jaxws.webservices.esr.URL       /schemas")]
    public partial class financialStatementInfo {
        
        private assetInfo[] assetsField;
        
        private debitInfo debitsField;
        
        private expenseInfo[] expensesField;
        
        private int incomeYearField;
        
        private bool incomeYearFieldSpecified;
        
        private incomeInfo[] incomesField;
        
        private decimal contributionToSpouseField;
        
        private bool contributionToSpouseFieldSpecified;
        
        private dependentFinancialsInfo[] dependentFinancialsListField;
        
        private bool marriedLastCalendarYearField;
        
        private bool marriedLastCalendarYearFieldSpecified;
        
        private int numberOfDependentChildrenField;
        
        private bool numberOfDependentChildrenFieldSpecified;
        
        private spouseFinancialsInfo[] spouseFinancialsListField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("asset")]
        public assetInfo[] assets {
            get {
                return this.assetsField;
            }
            set {
                this.assetsField = value;
            }
        }
        
        /// <remarks/>
        public debitInfo debits {
            get {
                return this.debitsField;
            }
            set {
                this.debitsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("expense")]
        public expenseInfo[] expenses {
            get {
                return this.expensesField;
            }
            set {
                this.expensesField = value;
            }
        }
        
        /// <remarks/>
        public int incomeYear {
            get {
                return this.incomeYearField;
            }
            set {
                this.incomeYearField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool incomeYearSpecified {
            get {
                return this.incomeYearFieldSpecified;
            }
            set {
                this.incomeYearFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("income")]
        public incomeInfo[] incomes {
            get {
                return this.incomesField;
            }
            set {
                this.incomesField = value;
            }
        }
        
        /// <remarks/>
        public decimal contributionToSpouse {
            get {
                return this.contributionToSpouseField;
            }
            set {
                this.contributionToSpouseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool contributionToSpouseSpecified {
            get {
                return this.contributionToSpouseFieldSpecified;
            }
            set {
                this.contributionToSpouseFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("dependentFinancials")]
        public dependentFinancialsInfo[] dependentFinancialsList {
            get {
                return this.dependentFinancialsListField;
            }
            set {
                this.dependentFinancialsListField = value;
            }
        }
        
        /// <remarks/>
        public bool marriedLastCalendarYear {
            get {
                return this.marriedLastCalendarYearField;
            }
            set {
                this.marriedLastCalendarYearField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool marriedLastCalendarYearSpecified {
            get {
                return this.marriedLastCalendarYearFieldSpecified;
            }
            set {
                this.marriedLastCalendarYearFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int numberOfDependentChildren {
            get {
                return this.numberOfDependentChildrenField;
            }
            set {
                this.numberOfDependentChildrenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfDependentChildrenSpecified {
            get {
                return this.numberOfDependentChildrenFieldSpecified;
            }
            set {
                this.numberOfDependentChildrenFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("spouseFinancials")]
        public spouseFinancialsInfo[] spouseFinancialsList {
            get {
                return this.spouseFinancialsListField;
            }
            set {
                this.spouseFinancialsListField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jaxws.webservices.esr.URL       /schemas")]
    public partial class beneficiaryTravelInfo {
        
        private decimal amountCertifiedField;
        
        private bool amountCertifiedFieldSpecified;
        
        private System.DateTime dateCertifiedField;
        
        private bool dateCertifiedFieldSpecified;
        
        private bool eligibleField;
        
        private bool eligibleFieldSpecified;
        
        /// <remarks/>
        public decimal amountCertified {
            get {
                return this.amountCertifiedField;
            }
            set {
                this.amountCertifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool amountCertifiedSpecified {
            get {
                return this.amountCertifiedFieldSpecified;
            }
            set {
                this.amountCertifiedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime dateCertified {
            get {
                return this.dateCertifiedField;
            }
            set {
                this.dateCertifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dateCertifiedSpecified {
            get {
                return this.dateCertifiedFieldSpecified;
            }
            set {
                this.dateCertifiedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool eligible {
            get {
                return this.eligibleField;
            }
            set {
                this.eligibleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eligibleSpecified {
            get {
                return this.eligibleFieldSpecified;
            }
            set {
                this.eligibleFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jaxws.webservices.esr.URL       /schemas")]
    public partial class financialsInfo {
        
        private beneficiaryTravelInfo[] beneficiaryTravelsField;
        
        private financialStatementInfo financialStatementField;
        
        private incomeTestInfo incomeTestField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("beneficiaryTravel")]
        public beneficiaryTravelInfo[] beneficiaryTravels {
            get {
                return this.beneficiaryTravelsField;
            }
            set {
                this.beneficiaryTravelsField = value;
            }
        }
        
        /// <remarks/>
        public financialStatementInfo financialStatement {
            get {
                return this.financialStatementField;
            }
            set {
                this.financialStatementField = value;
            }
        }
        
        /// <remarks/>
        public incomeTestInfo incomeTest {
            get {
                return this.incomeTestField;
            }
            set {
                this.incomeTestField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jaxws.webservices.esr.URL       /schemas")]
    public partial class feeBasisInfo {
        
        private System.DateTime authorizationFromDateField;
        
        private bool authorizationFromDateFieldSpecified;
        
        private System.DateTime authorizationToDateField;
        
        private bool authorizationToDateFieldSpecified;
        
        private string programField;
        
        private System.DateTime reportDateField;
        
        private bool reportDateFieldSpecified;
        
        private string reportSiteField;
        
        private string treatmentTypeField;
        
        /// <remarks/>
        public System.DateTime authorizationFromDate {
            get {
                return this.authorizationFromDateField;
            }
            set {
                this.authorizationFromDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authorizationFromDateSpecified {
            get {
                return this.authorizationFromDateFieldSpecified;
            }
            set {
                this.authorizationFromDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime authorizationToDate {
            get {
                return this.authorizationToDateField;
            }
            set {
                this.authorizationToDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authorizationToDateSpecified {
            get {
                return this.authorizationToDateFieldSpecified;
            }
            set {
                this.authorizationToDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string program {
            get {
                return this.programField;
            }
            set {
                this.programField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime reportDate {
            get {
                return this.reportDateField;
            }
            set {
                this.reportDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reportDateSpecified {
            get {
                return this.reportDateFieldSpecified;
            }
            set {
                this.reportDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string reportSite {
            get {
                return this.reportSiteField;
            }
            set {
                this.reportSiteField = value;
            }
        }
        
        /// <remarks/>
        public string treatmentType {
            get {
                return this.treatmentTypeField;
            }
            set {
                this.treatmentTypeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jaxws.webservices.esr.URL       /schemas")]
    public partial class specialFactorsInfo {
        
        private bool agentOrangeIndField;
        
        private bool agentOrangeIndFieldSpecified;
        
        private string agentOrangeLocationField;
        
        private bool envContaminantsIndField;
        
        private bool envContaminantsIndFieldSpecified;
        
        private bool radiationExposureIndField;
        
        private bool radiationExposureIndFieldSpecified;
        
        private string radiationExposureMethodField;
        
        /// <remarks/>
        public bool agentOrangeInd {
            get {
                return this.agentOrangeIndField;
            }
            set {
                this.agentOrangeIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool agentOrangeIndSpecified {
            get {
                return this.agentOrangeIndFieldSpecified;
            }
            set {
                this.agentOrangeIndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string agentOrangeLocation {
            get {
                return this.agentOrangeLocationField;
            }
            set {
                this.agentOrangeLocationField = value;
            }
        }
        
        /// <remarks/>
        public bool envContaminantsInd {
            get {
                return this.envContaminantsIndField;
            }
            set {
                this.envContaminantsIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool envContaminantsIndSpecified {
            get {
                return this.envContaminantsIndFieldSpecified;
            }
            set {
                this.envContaminantsIndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool radiationExposureInd {
            get {
                return this.radiationExposureIndField;
            }
            set {
                this.radiationExposureIndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool radiationExposureIndSpecified {
            get {
                return this.radiationExposureIndFieldSpecified;
            }
            set {
                this.radiationExposureIndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string radiationExposureMethod {
            get {
                return this.radiationExposureMethodField;
            }
            set {
                this.radiationExposureMethodField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jaxws.webservices.esr.URL       /schemas")]
    public partial class ratedDisabilityInfo {
        
        private string diagnosticExtremityField;
        
        private string disabilityField;
        
        private string originalEffectiveRatingDateField;
        
        private int percentageField;
        
        private bool percentageFieldSpecified;
        
        private string ratingDateField;
        
        private bool serviceConnectedField;
        
        private bool serviceConnectedFieldSpecified;
        
        /// <remarks/>
        public string diagnosticExtremity {
            get {
                return this.diagnosticExtremityField;
            }
            set {
                this.diagnosticExtremityField = value;
            }
        }
        
        /// <remarks/>
        public string disability {
            get {
                return this.disabilityField;
            }
            set {
                this.disabilityField = value;
            }
        }
        
        /// <remarks/>
        public string originalEffectiveRatingDate {
            get {
                return this.originalEffectiveRatingDateField;
            }
            set {
                this.originalEffectiveRatingDateField = value;
            }
        }
        
        /// <remarks/>
        public int percentage {
            get {
                return this.percentageField;
            }
            set {
                this.percentageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool percentageSpecified {
            get {
                return this.percentageFieldSpecified;
            }
            set {
                this.percentageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string ratingDate {
            get {
                return this.ratingDateField;
            }
            set {
                this.ratingDateField = value;
            }
        }
        
        /// <remarks/>
        public bool serviceConnected {
            get {
                return this.serviceConnectedField;
            }
            set {
                this.serviceConnectedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool serviceConnectedSpecified {
            get {
                return this.serviceConnectedFieldSpecified;
            }
            set {
                this.serviceConnectedFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jaxws.webservices.esr.URL       /schemas")]
    public partial class serviceConnectionAwardInfo {
        
        private string awardDateField;
        
        private string combinedServiceConnectedPercentageEffectiveDateField;
        
        private bool permanentAndTotalField;
        
        private bool permanentAndTotalFieldSpecified;
        
        private System.DateTime permanentAndTotalEffectiveDateField;
        
        private bool permanentAndTotalEffectiveDateFieldSpecified;
        
        private ratedDisabilityInfo[] ratedDisabilitiesField;
        
        private bool serviceConnectedIndicatorField;
        
        private bool serviceConnectedIndicatorFieldSpecified;
        
        private int serviceConnectedPercentageField;
        
        private bool serviceConnectedPercentageFieldSpecified;

        private bool unemployableField;
        
        private bool unemployableFieldSpecified;

        /// <remarks/>
        public string awardDate {
            get {
                return this.awardDateField;
            }
            set {
                this.awardDateField = value;
            }
        }
        
        /// <remarks/>
        public string combinedServiceConnectedPercentageEffectiveDate {
            get {
                return this.combinedServiceConnectedPercentageEffectiveDateField;
            }
            set {
                this.combinedServiceConnectedPercentageEffectiveDateField = value;
            }
        }
        
        /// <remarks/>
        public bool permanentAndTotal {
            get {
                return this.permanentAndTotalField;
            }
            set {
                this.permanentAndTotalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool permanentAndTotalSpecified {
            get {
                return this.permanentAndTotalFieldSpecified;
            }
            set {
                this.permanentAndTotalFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime permanentAndTotalEffectiveDate {
            get {
                return this.permanentAndTotalEffectiveDateField;
            }
            set {
                this.permanentAndTotalEffectiveDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool permanentAndTotalEffectiveDateSpecified {
            get {
                return this.permanentAndTotalEffectiveDateFieldSpecified;
            }
            set {
                this.permanentAndTotalEffectiveDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ratedDisability")]
        public ratedDisabilityInfo[] ratedDisabilities {
            get {
                return this.ratedDisabilitiesField;
            }
            set {
                this.ratedDisabilitiesField = value;
            }
        }
        
        /// <remarks/>
        public bool serviceConnectedIndicator {
            get {
                return this.serviceConnectedIndicatorField;
            }
            set {
                this.serviceConnectedIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool serviceConnectedIndicatorSpecified {
            get {
                return this.serviceConnectedIndicatorFieldSpecified;
            }
            set {
                this.serviceConnectedIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int serviceConnectedPercentage {
            get {
                return this.serviceConnectedPercentageField;
            }
            set {
                this.serviceConnectedPercentageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool serviceConnectedPercentageSpecified {
            get {
                return this.serviceConnectedPercentageFieldSpecified;
            }
            set {
                this.serviceConnectedPercentageFieldSpecified = value;
            }
        }

        public bool unemployable {
            get {
                return this.unemployableField;
            }
            set {
                this.unemployableField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool unemployableSpecified {
            get {
                return this.unemployableFieldSpecified;
            }
            set {
                this.unemployableFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jaxws.webservices.esr.URL       /schemas")]
    public partial class eligibilityInfo {
        
        private string indicatorField;
        
        private string typeField;
        
        /// <remarks/>
        public string indicator {
            get {
                return this.indicatorField;
            }
            set {
                this.indicatorField = value;
            }
        }
        
        /// <remarks/>
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jaxws.webservices.esr.URL       /schemas")]
    public partial class noseThroatRadiumInfo {
        
        private string determinationFacilityField;
        
        private bool diagnosedWithCancerField;
        
        private bool diagnosedWithCancerFieldSpecified;
        
        private System.DateTime diagnosisVerifiedDateField;
        
        private bool diagnosisVerifiedDateFieldSpecified;
        
        private bool fromAviatorServiceBefore1955Field;
        
        private bool fromAviatorServiceBefore1955FieldSpecified;
        
        private bool fromSubmarinerServiceBefore1965Field;
        
        private bool fromSubmarinerServiceBefore1965FieldSpecified;
        
        private string receivingTreatmentField;
        
        private System.DateTime verificationDateField;
        
        private bool verificationDateFieldSpecified;
        
        private string verificationFacilityField;
        
        private string verificationMethodField;
        
        /// <remarks/>
        public string determinationFacility {
            get {
                return this.determinationFacilityField;
            }
            set {
                this.determinationFacilityField = value;
            }
        }
        
        /// <remarks/>
        public bool diagnosedWithCancer {
            get {
                return this.diagnosedWithCancerField;
            }
            set {
                this.diagnosedWithCancerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diagnosedWithCancerSpecified {
            get {
                return this.diagnosedWithCancerFieldSpecified;
            }
            set {
                this.diagnosedWithCancerFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime diagnosisVerifiedDate {
            get {
                return this.diagnosisVerifiedDateField;
            }
            set {
                this.diagnosisVerifiedDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diagnosisVerifiedDateSpecified {
            get {
                return this.diagnosisVerifiedDateFieldSpecified;
            }
            set {
                this.diagnosisVerifiedDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool fromAviatorServiceBefore1955 {
            get {
                return this.fromAviatorServiceBefore1955Field;
            }
            set {
                this.fromAviatorServiceBefore1955Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fromAviatorServiceBefore1955Specified {
            get {
                return this.fromAviatorServiceBefore1955FieldSpecified;
            }
            set {
                this.fromAviatorServiceBefore1955FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool fromSubmarinerServiceBefore1965 {
            get {
                return this.fromSubmarinerServiceBefore1965Field;
            }
            set {
                this.fromSubmarinerServiceBefore1965Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fromSubmarinerServiceBefore1965Specified {
            get {
                return this.fromSubmarinerServiceBefore1965FieldSpecified;
            }
            set {
                this.fromSubmarinerServiceBefore1965FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string receivingTreatment {
            get {
                return this.receivingTreatmentField;
            }
            set {
                this.receivingTreatmentField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime verificationDate {
            get {
                return this.verificationDateField;
            }
            set {
                this.verificationDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool verificationDateSpecified {
            get {
                return this.verificationDateFieldSpecified;
            }
            set {
                this.verificationDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string verificationFacility {
            get {
                return this.verificationFacilityField;
            }
            set {
                this.verificationFacilityField = value;
            }
        }
        
        /// <remarks/>
        public string verificationMethod {
            get {
                return this.verificationMethodField;
            }
            set {
                this.verificationMethodField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jaxws.webservices.esr.URL       /schemas")]
    public partial class monetaryBenefitInfo {
        
        private bool monetaryBenefitIndicatorField;
        
        private bool monetaryBenefitIndicatorFieldSpecified;
        
        private string typeField;
        
        /// <remarks/>
        public bool monetaryBenefitIndicator {
            get {
                return this.monetaryBenefitIndicatorField;
            }
            set {
                this.monetaryBenefitIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool monetaryBenefitIndicatorSpecified {
            get {
                return this.monetaryBenefitIndicatorFieldSpecified;
            }
            set {
                this.monetaryBenefitIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jaxws.webservices.esr.URL       /schemas")]
    public partial class monetaryBenefitAwardInfo {
        
        private decimal checkAmountField;
        
        private bool checkAmountFieldSpecified;
        
        private monetaryBenefitInfo[] monetaryBenefitsField;
        
        /// <remarks/>
        public decimal checkAmount {
            get {
                return this.checkAmountField;
            }
            set {
                this.checkAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool checkAmountSpecified {
            get {
                return this.checkAmountFieldSpecified;
            }
            set {
                this.checkAmountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("monetaryBenefit")]
        public monetaryBenefitInfo[] monetaryBenefits {
            get {
                return this.monetaryBenefitsField;
            }
            set {
                this.monetaryBenefitsField = value;
            }
        }
    }
}
