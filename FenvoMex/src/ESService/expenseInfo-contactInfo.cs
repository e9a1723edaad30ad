namespace FenvoMex.ESService {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Xml.Schema;
    using System.Xml;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.ee.vetsconnect.va.gov/services")]
    public class expenseInfo {
        
        private decimal amountField;
        
        private bool amountFieldSpecified;
        
        private string expenseTypeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal amount {
            set {
                this.amountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool amountSpecified {
            set {
                this.amountFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string expenseType {
            set {
                this.expenseTypeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.ee.vetsconnect.va.gov/services")]
    public class incomeInfo {
        
        private decimal amountField;
        
        private bool amountFieldSpecified;
        
        private string typeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal amount {
            set {
                this.amountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool amountSpecified {
            set {
                this.amountFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string type {
            set {
                this.typeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.ee.vetsconnect.va.gov/services")]
    public class dependentInfo {
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dob {
            set {
                this.dobField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime endDate {
            set {
                this.endDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool endDateSpecified {
            set {
                this.endDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string familyName {
            set {
                this.familyNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string gender {
            set {
                this.genderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string givenName {
            set {
                this.givenNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string middleName {
            set {
                this.middleNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string relationship {
            set {
                this.relationshipField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ssnInfo[] ssns {
            set {
                this.ssnsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string startDate {
            set {
                this.startDateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.ee.vetsconnect.va.gov/services")]
    public class dependentFinancialsInfo {
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public assetInfo[] assets {
            set {
                this.assetsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public debitInfo debits {
            set {
                this.debitsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public expenseInfo[] expenses {
            set {
                this.expensesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int incomeYear {
            set {
                this.incomeYearField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool incomeYearSpecified {
            set {
                this.incomeYearFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("spouseFinancials", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public incomeInfo[] incomes {
            set {
                this.incomesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool livedWithPatient {
            set {
                this.livedWithPatientField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool livedWithPatientSpecified {
            set {
                this.livedWithPatientFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool validDependent {
            set {
                this.validDependentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool validDependentSpecified {
            set {
                this.validDependentFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal amountContributedToSupport {
            set {
                this.amountContributedToSupportField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool amountContributedToSupportSpecified {
            set {
                this.amountContributedToSupportFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool attendedSchool {
            set {
                this.attendedSchoolField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attendedSchoolSpecified {
            set {
                this.attendedSchoolFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool contributedToSupport {
            set {
                this.contributedToSupportField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool contributedToSupportSpecified {
            set {
                this.contributedToSupportFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public dependentInfo dependentInfo {
            set {
                this.dependentInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool hasIncome {
            set {
                this.hasIncomeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hasIncomeSpecified {
            set {
                this.hasIncomeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool incapableOfSelfSupport {
            set {
                this.incapableOfSelfSupportField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool incapableOfSelfSupportSpecified {
            set {
                this.incapableOfSelfSupportFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool incomeAvailableToPatient {
            set {
                this.incomeAvailableToPatientField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool incomeAvailableToPatientSpecified {
            set {
                this.incomeAvailableToPatientFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.ee.vetsconnect.va.gov/services")]
    public class financialStatementInfo {
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public assetInfo[] assets {
            set {
                this.assetsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public debitInfo debits {
            set {
                this.debitsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public expenseInfo[] expenses {
            set {
                this.expensesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int incomeYear {
            set {
                this.incomeYearField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool incomeYearSpecified {
            set {
                this.incomeYearFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("spouseFinancials", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public incomeInfo[] incomes {
            set {
                this.incomesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal contributionToSpouse {
            set {
                this.contributionToSpouseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool contributionToSpouseSpecified {
            set {
                this.contributionToSpouseFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public dependentFinancialsInfo[] dependentFinancialsList {
            set {
                this.dependentFinancialsListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool marriedLastCalendarYear {
            set {
                this.marriedLastCalendarYearField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool marriedLastCalendarYearSpecified {
            set {
                this.marriedLastCalendarYearFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int numberOfDependentChildren {
            set {
                this.numberOfDependentChildrenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfDependentChildrenSpecified {
            set {
                this.numberOfDependentChildrenFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public spouseFinancialsInfo[] spouseFinancialsList {
            set {
                this.spouseFinancialsListField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.ee.vetsconnect.va.gov/services")]
    public class beneficiaryTravelInfo {
        
        private decimal amountCertifiedField;
        
        private bool amountCertifiedFieldSpecified;
        
        private System.DateTime dateCertifiedField;
        
        private bool dateCertifiedFieldSpecified;
        
        private bool eligibleField;
        
        private bool eligibleFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal amountCertified {
            set {
                this.amountCertifiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool amountCertifiedSpecified {
            set {
                this.amountCertifiedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime dateCertified {
            set {
                this.dateCertifiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dateCertifiedSpecified {
            set {
                this.dateCertifiedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool eligible {
            set {
                this.eligibleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eligibleSpecified {
            set {
                this.eligibleFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.ee.vetsconnect.va.gov/services")]
    public class financialsInfo {
        
        private beneficiaryTravelInfo[] beneficiaryTravelsField;
        
        private financialStatementInfo financialStatementField;
        
        private incomeTestInfo incomeTestField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public beneficiaryTravelInfo[] beneficiaryTravels {
            set {
                this.beneficiaryTravelsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public financialStatementInfo financialStatement {
            set {
                this.financialStatementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public incomeTestInfo incomeTest {
            set {
                this.incomeTestField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.ee.vetsconnect.va.gov/services")]
    public class feeBasisInfo {
        
        private System.DateTime authorizationFromDateField;
        
        private bool authorizationFromDateFieldSpecified;
        
        private System.DateTime authorizationToDateField;
        
        private bool authorizationToDateFieldSpecified;
        
        private string programField;
        
        private System.DateTime reportDateField;
        
        private bool reportDateFieldSpecified;
        
        private string reportSiteField;

        private string treatmentTypeField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime authorizationFromDate {
            set {
                this.authorizationFromDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authorizationFromDateSpecified {
            set {
                this.authorizationFromDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime authorizationToDate {
            set {
                this.authorizationToDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authorizationToDateSpecified {
            set {
                this.authorizationToDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string program {
            set {
                this.programField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime reportDate {
            set {
                this.reportDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reportDateSpecified {
            set {
                this.reportDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string reportSite {
            set {
                this.reportSiteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string treatmentType {
            set {
                this.treatmentTypeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.ee.vetsconnect.va.gov/services")]
    public class specialFactorsInfo {
        
        private bool agentOrangeIndField;
        
        private bool agentOrangeIndFieldSpecified;
        
        private string agentOrangeLocationField;
        
        private bool envContaminantsIndField;
        
        private bool envContaminantsIndFieldSpecified;
        
        private bool radiationExposureIndField;
        
        private bool radiationExposureIndFieldSpecified;

        private string radiationExposureMethodField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool agentOrangeInd {
            set {
                this.agentOrangeIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool agentOrangeIndSpecified {
            set {
                this.agentOrangeIndFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string agentOrangeLocation {
            set {
                this.agentOrangeLocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool envContaminantsInd {
            set {
                this.envContaminantsIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool envContaminantsIndSpecified {
            set {
                this.envContaminantsIndFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool radiationExposureInd {
            set {
                this.radiationExposureIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool radiationExposureIndSpecified {
            set {
                this.radiationExposureIndFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string radiationExposureMethod {
            set {
                this.radiationExposureMethodField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.ee.vetsconnect.va.gov/services")]
    public class ratedDisabilityInfo {
        
        private string diagnosticExtremityField;
        
        private string disabilityField;
        
        private string originalEffectiveRatingDateField;
        
        private int percentageField;
        
        private bool percentageFieldSpecified;
        
        private string ratingDateField;
        
        private bool serviceConnectedField;

        private bool serviceConnectedFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string diagnosticExtremity {
            set {
                this.diagnosticExtremityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string disability {
            set {
                this.disabilityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string originalEffectiveRatingDate {
            set {
                this.originalEffectiveRatingDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int percentage {
            set {
                this.percentageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool percentageSpecified {
            set {
                this.percentageFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ratingDate {
            set {
                this.ratingDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool serviceConnected {
            set {
                this.serviceConnectedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool serviceConnectedSpecified {
            set {
                this.serviceConnectedFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.ee.vetsconnect.va.gov/services")]
    public class serviceConnectionAwardInfo {
        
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

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string awardDate {
            set {
                this.awardDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string combinedServiceConnectedPercentageEffectiveDate {
            set {
                this.combinedServiceConnectedPercentageEffectiveDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool permanentAndTotal {
            set {
                this.permanentAndTotalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool permanentAndTotalSpecified {
            set {
                this.permanentAndTotalFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime permanentAndTotalEffectiveDate {
            set {
                this.permanentAndTotalEffectiveDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool permanentAndTotalEffectiveDateSpecified {
            set {
                this.permanentAndTotalEffectiveDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ratedDisabilityInfo[] ratedDisabilities {
            set {
                this.ratedDisabilitiesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool serviceConnectedIndicator {
            set {
                this.serviceConnectedIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool serviceConnectedIndicatorSpecified {
            set {
                this.serviceConnectedIndicatorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int serviceConnectedPercentage {
            set {
                this.serviceConnectedPercentageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool serviceConnectedPercentageSpecified {
            set {
                this.serviceConnectedPercentageFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool unemployable {
            set {
                this.unemployableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool unemployableSpecified {
            set {
                this.unemployableFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.ee.vetsconnect.va.gov/services")]
    public class eligibilityInfo {
        
        private string indicatorField;

        private string typeField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string indicator {
            set {
                this.indicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string type {
            set {
                this.typeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.ee.vetsconnect.va.gov/services")]
    public class noseThroatRadiumInfo {
        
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

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string determinationFacility {
            set {
                this.determinationFacilityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool diagnosedWithCancer {
            set {
                this.diagnosedWithCancerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diagnosedWithCancerSpecified {
            set {
                this.diagnosedWithCancerFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime diagnosisVerifiedDate {
            set {
                this.diagnosisVerifiedDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diagnosisVerifiedDateSpecified {
            set {
                this.diagnosisVerifiedDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool fromAviatorServiceBefore1955 {
            set {
                this.fromAviatorServiceBefore1955Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fromAviatorServiceBefore1955Specified {
            set {
                this.fromAviatorServiceBefore1955FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool fromSubmarinerServiceBefore1965 {
            set {
                this.fromSubmarinerServiceBefore1965Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fromSubmarinerServiceBefore1965Specified {
            set {
                this.fromSubmarinerServiceBefore1965FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string receivingTreatment {
            set {
                this.receivingTreatmentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime verificationDate {
            set {
                this.verificationDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool verificationDateSpecified {
            set {
                this.verificationDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string verificationFacility {
            set {
                this.verificationFacilityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string verificationMethod {
            set {
                this.verificationMethodField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.ee.vetsconnect.va.gov/services")]
    public class monetaryBenefitInfo {
        
        private bool monetaryBenefitIndicatorField;
        
        private bool monetaryBenefitIndicatorFieldSpecified;

        private string typeField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool monetaryBenefitIndicator {
            set {
                this.monetaryBenefitIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool monetaryBenefitIndicatorSpecified {
            set {
                this.monetaryBenefitIndicatorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string type {
            set {
                this.typeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.ee.vetsconnect.va.gov/services")]
    public class monetaryBenefitAwardInfo {
        
        private decimal checkAmountField;
        
        private bool checkAmountFieldSpecified;

        private monetaryBenefitInfo[] monetaryBenefitsField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal checkAmount {
            set {
                this.checkAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool checkAmountSpecified {
            set {
                this.checkAmountFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public monetaryBenefitInfo[] monetaryBenefits {
            set {
                this.monetaryBenefitsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.ee.vetsconnect.va.gov/services")]
    public class militarySexualTraumaInfo {
        
        private string determinationFacilityField;
        
        private string statusField;
        
        private System.DateTime statusChangeDateField;
        
        private bool statusChangeDateFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string determinationFacility {
            set {
                this.determinationFacilityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string status {
            set {
                this.statusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime statusChangeDate {
            set {
                this.statusChangeDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusChangeDateSpecified {
            set {
                this.statusChangeDateFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.ee.vetsconnect.va.gov/services")]
    public class ineligibilityFactorInfo {
        
        private string facilityReceivedField;
        
        private System.DateTime ineligibleDateField;
        
        private bool ineligibleDateFieldSpecified;
        
        private string reasonField;

        private string varoDecisionField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string facilityReceived {
            set {
                this.facilityReceivedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime ineligibleDate {
            set {
                this.ineligibleDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ineligibleDateSpecified {
            set {
                this.ineligibleDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string reason {
            set {
                this.reasonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string varoDecision {
            set {
                this.varoDecisionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.ee.vetsconnect.va.gov/services")]
    public class cdProcedureInfo {
        
        private string affectedExtremityField;

        private string procedureField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string affectedExtremity {
            set {
                this.affectedExtremityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string procedure {
            set {
                this.procedureField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.ee.vetsconnect.va.gov/services")]
    public class cdConditionInfo {
        
        private string conditionField;
        
        private bool permanentIndicatorField;
        
        private bool permanentIndicatorFieldSpecified;
        
        private int scoreField;
        
        private bool scoreFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string condition {
            set {
                this.conditionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool permanentIndicator {
            set {
                this.permanentIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool permanentIndicatorSpecified {
            set {
                this.permanentIndicatorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int score {
            set {
                this.scoreField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scoreSpecified {
            set {
                this.scoreFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.ee.vetsconnect.va.gov/services")]
    public class catastrophicDisabilityInfo {
        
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

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool catastrophicallyDisabled {
            set {
                this.catastrophicallyDisabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool catastrophicallyDisabledSpecified {
            set {
                this.catastrophicallyDisabledFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public cdConditionInfo[] cdConditions {
            set {
                this.cdConditionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public cdProcedureInfo[] cdProcedures {
            set {
                this.cdProceduresField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime decisionDate {
            set {
                this.decisionDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool decisionDateSpecified {
            set {
                this.decisionDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string determinationFacility {
            set {
                this.determinationFacilityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string determinationMethod {
            set {
                this.determinationMethodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string determinedBy {
            set {
                this.determinedByField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] diagnoses {
            set {
                this.diagnosesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime facilityInitiatedCDReviewDate {
            set {
                this.facilityInitiatedCDReviewDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool facilityInitiatedCDReviewDateSpecified {
            set {
                this.facilityInitiatedCDReviewDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime reviewDate {
            set {
                this.reviewDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reviewDateSpecified {
            set {
                this.reviewDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime veteranRequestedCDReviewDate {
            set {
                this.veteranRequestedCDReviewDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool veteranRequestedCDReviewDateSpecified {
            set {
                this.veteranRequestedCDReviewDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime veteranWasNotifiedCDDate {
            set {
                this.veteranWasNotifiedCDDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool veteranWasNotifiedCDDateSpecified {
            set {
                this.veteranWasNotifiedCDDateFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.ee.vetsconnect.va.gov/services")]
    public class cancelDeclineInfo {
        
        private bool cancelDeclineIndicatorField;
        
        private bool cancelDeclineIndicatorFieldSpecified;
        
        private string reasonField;

        private string remarksField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool cancelDeclineIndicator {
            set {
                this.cancelDeclineIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cancelDeclineIndicatorSpecified {
            set {
                this.cancelDeclineIndicatorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string reason {
            set {
                this.reasonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string remarks {
            set {
                this.remarksField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.ee.vetsconnect.va.gov/services")]
    public class enrollmentDeterminationInfo {
        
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

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime applicationDate {
            set {
                this.applicationDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool applicationDateSpecified {
            set {
                this.applicationDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string calculationSource {
            set {
                this.calculationSourceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public cancelDeclineInfo cancelDeclineInfo {
            set {
                this.cancelDeclineInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public catastrophicDisabilityInfo catastrophicDisabilityInfo {
            set {
                this.catastrophicDisabilityInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime effectiveDate {
            set {
                this.effectiveDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool effectiveDateSpecified {
            set {
                this.effectiveDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool eligibleForMedicaid {
            set {
                this.eligibleForMedicaidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eligibleForMedicaidSpecified {
            set {
                this.eligibleForMedicaidFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime endDate {
            set {
                this.endDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool endDateSpecified {
            set {
                this.endDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime enrollmentDate {
            set {
                this.enrollmentDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enrollmentDateSpecified {
            set {
                this.enrollmentDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string enrollmentStatus {
            set {
                this.enrollmentStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string facilityReceived {
            set {
                this.facilityReceivedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ineligibilityFactorInfo ineligibilityFactor {
            set {
                this.ineligibilityFactorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public militarySexualTraumaInfo militarySexualTraumaInfo {
            set {
                this.militarySexualTraumaInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public monetaryBenefitAwardInfo monetaryBenefitAwardInfo {
            get {
                return this.monetaryBenefitAwardInfoField;
            }
            set {
                this.monetaryBenefitAwardInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public noseThroatRadiumInfo noseThroatRadiumInfo {
            get {
                return this.noseThroatRadiumInfoField;
            }
            set {
                this.noseThroatRadiumInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public eligibilityInfo[] otherEligibilities {
            set {
                this.otherEligibilitiesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public eligibilityInfo primaryEligibility {
            set {
                this.primaryEligibilityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string priorityGroup {
            set {
                this.priorityGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string prioritySubGroup {
            set {
                this.prioritySubGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public eligibilityInfo[] secondaryEligibilities {
            set {
                this.secondaryEligibilitiesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public serviceConnectionAwardInfo serviceConnectionAward {
            set {
                this.serviceConnectionAwardField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public specialFactorsInfo specialFactors {
            set {
                this.specialFactorsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string userEnrolleeSite {
            set {
                this.userEnrolleeSiteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int userEnrolleeValidThrough {
            set {
                this.userEnrolleeValidThroughField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool userEnrolleeValidThroughSpecified {
            set {
                this.userEnrolleeValidThroughFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool veteran {
            set {
                this.veteranField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool veteranSpecified {
            set {
                this.veteranFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.ee.vetsconnect.va.gov/services")]
    public class eligibilityVerificationInfo {
        
        private string eligibilityStatusField;
        
        private string eligibilityStatusDateField;
        
        private string verificationMethodField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string eligibilityStatus {
            set {
                this.eligibilityStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string eligibilityStatusDate {
            set {
                this.eligibilityStatusDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string verificationMethod {
            set {
                this.verificationMethodField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.ee.vetsconnect.va.gov/services")]
    public class emailInfo {
        
        private string addressField;
        
        private System.DateTime changeDateField;
        
        private bool changeDateFieldSpecified;
        
        private string siteOfChangeField;
        
        private string sourceOfChangeField;

        private string typeField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string address {
            set {
                this.addressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime changeDate {
            set {
                this.changeDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool changeDateSpecified {
            set {
                this.changeDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string siteOfChange {
            set {
                this.siteOfChangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sourceOfChange {
            set {
                this.sourceOfChangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string type {
            set {
                this.typeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.ee.vetsconnect.va.gov/services")]
    public class contactInfo {
        
        private addressInfo[] addressesField;
        
        private emailInfo[] emailsField;

        private phoneInfo[] phonesField;

        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public addressInfo[] addresses {
            set {
                this.addressesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public emailInfo[] emails {
            set {
                this.emailsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public phoneInfo[] phones {
            set {
                this.phonesField = value;
            }
        }
    }
}
