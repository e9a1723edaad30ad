namespace FenvoMex.ESService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jaxws.webservices.esr.URL       /schemas")]
    public partial class addressInfo {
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
        
        private System.DateTime addressChangeDateTimeField;
        
        private bool addressChangeDateTimeFieldSpecified;
        
        private string addressChangeEffectiveDateField;
        
        private string addressChangeSiteField;
        
        private string addressChangeSourceField;
        
        private string addressTypeCodeField;
        
        private string[] confidentialAddressCategoriesField;
        
        private string endDateField;
        
        private string phoneNumberField;
        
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
        
        public System.DateTime addressChangeDateTime {
            get {
                return this.addressChangeDateTimeField;
            }
            set {
                this.addressChangeDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool addressChangeDateTimeSpecified {
            get {
                return this.addressChangeDateTimeFieldSpecified;
            }
            set {
                this.addressChangeDateTimeFieldSpecified = value;
            }
        }
        
        public string addressChangeEffectiveDate {
            get {
                return this.addressChangeEffectiveDateField;
            }
            set {
                this.addressChangeEffectiveDateField = value;
            }
        }
        
        public string addressChangeSite {
            get {
                return this.addressChangeSiteField;
            }
            set {
                this.addressChangeSiteField = value;
            }
        }
        
        public string addressChangeSource {
            get {
                return this.addressChangeSourceField;
            }
            set {
                this.addressChangeSourceField = value;
            }
        }
        
        public string addressTypeCode {
            get {
                return this.addressTypeCodeField;
            }
            set {
                this.addressTypeCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("confidentialAddressCategoryType")]
        public string[] confidentialAddressCategories {
            get {
                return this.confidentialAddressCategoriesField;
            }
            set {
                this.confidentialAddressCategoriesField = value;
            }
        }
        
        public string endDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
        
        public string phoneNumber {
            get {
                return this.phoneNumberField;
            }
            set {
                this.phoneNumberField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jaxws.webservices.esr.URL       /schemas")]
    public partial class phoneInfo {
        private string phoneNumberField;
        
        private string typeField;
        
        public string phoneNumber {
            get {
                return this.phoneNumberField;
            }
            set {
                this.phoneNumberField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jaxws.webservices.esr.URL       /schemas")]
    public partial class incompetenceRulingInfo {
        private string civilRulingDateField;
        
        private bool incompetentField;
        
        private bool incompetentFieldSpecified;
        
        private string vaRulingDateField;
        
        public string civilRulingDate {
            get {
                return this.civilRulingDateField;
            }
            set {
                this.civilRulingDateField = value;
            }
        }
        
        public bool incompetent {
            get {
                return this.incompetentField;
            }
            set {
                this.incompetentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool incompetentSpecified {
            get {
                return this.incompetentFieldSpecified;
            }
            set {
                this.incompetentFieldSpecified = value;
            }
        }
        
        public string vaRulingDate {
            get {
                return this.vaRulingDateField;
            }
            set {
                this.vaRulingDateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jaxws.webservices.esr.URL       /schemas")]
    public partial class incomeTestStatusInfo {
        private System.DateTime completedDateField;
        
        private bool completedDateFieldSpecified;
        
        private string determinedStatusField;
        
        private string incomeTestTypeField;
        
        private System.DateTime lastEditedDateField;
        
        private bool lastEditedDateFieldSpecified;
        
        private string statusField;
        
        public System.DateTime completedDate {
            get {
                return this.completedDateField;
            }
            set {
                this.completedDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool completedDateSpecified {
            get {
                return this.completedDateFieldSpecified;
            }
            set {
                this.completedDateFieldSpecified = value;
            }
        }
        
        public string determinedStatus {
            get {
                return this.determinedStatusField;
            }
            set {
                this.determinedStatusField = value;
            }
        }
        
        public string incomeTestType {
            get {
                return this.incomeTestTypeField;
            }
            set {
                this.incomeTestTypeField = value;
            }
        }
        
        public System.DateTime lastEditedDate {
            get {
                return this.lastEditedDateField;
            }
            set {
                this.lastEditedDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lastEditedDateSpecified {
            get {
                return this.lastEditedDateFieldSpecified;
            }
            set {
                this.lastEditedDateFieldSpecified = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jaxws.webservices.esr.URL       /schemas")]
    public partial class hardshipInfo {
        private System.DateTime effectiveDateField;
        
        private bool effectiveDateFieldSpecified;
        
        private bool hardshipGrantedField;
        
        private bool hardshipGrantedFieldSpecified;
        
        private string reasonField;
        
        private System.DateTime reviewDateField;
        
        private bool reviewDateFieldSpecified;
        
        private string siteGrantingHardshipField;
        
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
        
        public bool hardshipGranted {
            get {
                return this.hardshipGrantedField;
            }
            set {
                this.hardshipGrantedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hardshipGrantedSpecified {
            get {
                return this.hardshipGrantedFieldSpecified;
            }
            set {
                this.hardshipGrantedFieldSpecified = value;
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
        
        public string siteGrantingHardship {
            get {
                return this.siteGrantingHardshipField;
            }
            set {
                this.siteGrantingHardshipField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jaxws.webservices.esr.URL       /schemas")]
    public partial class incomeTestInfo {
        private System.DateTime adjudicationDateField;
        
        private bool adjudicationDateFieldSpecified;
        
        private bool agreesToPayDeductibleField;
        
        private bool agreesToPayDeductibleFieldSpecified;
        
        private bool cadAdjustedField;
        
        private bool cadAdjustedFieldSpecified;
        
        private decimal childIncomeExclusionThresholdField;
        
        private bool childIncomeExclusionThresholdFieldSpecified;
        
        private string commentsField;
        
        private System.DateTime dateMTNoLongerRequiredField;
        
        private bool dateMTNoLongerRequiredFieldSpecified;
        
        private decimal deductibleExpensesField;
        
        private bool deductibleExpensesFieldSpecified;
        
        private bool discloseFinancialInformationField;
        
        private bool discloseFinancialInformationFieldSpecified;
        
        private System.DateTime effectiveDateField;
        
        private bool effectiveDateFieldSpecified;
        
        private bool futureTestField;
        
        private bool futureTestFieldSpecified;
        
        private decimal gmtThresholdAmountField;
        
        private bool gmtThresholdAmountFieldSpecified;
        
        private string hardShipReasonField;
        
        private hardshipInfo hardshipInfoField;
        
        private string incomeTestTypeField;
        
        private string incomeTestsourceField;
        
        private string incomeVerificationStatusField;
        
        private System.DateTime incomeVerificationStatusDateField;
        
        private bool incomeVerificationStatusDateFieldSpecified;
        
        private int incomeYearField;
        
        private bool incomeYearFieldSpecified;
        
        private System.DateTime ivmTestCompletionDateField;
        
        private bool ivmTestCompletionDateFieldSpecified;
        
        private decimal netIncomeField;
        
        private bool netIncomeFieldSpecified;
        
        private decimal netWorthField;
        
        private bool netWorthFieldSpecified;
        
        private decimal networthThresholdField;
        
        private bool networthThresholdFieldSpecified;
        
        private decimal pensionThresholdField;
        
        private bool pensionThresholdFieldSpecified;
        
        private bool previousYearThresholdAppliesField;
        
        private bool previousYearThresholdAppliesFieldSpecified;
        
        private bool primaryIncomeTestField;
        
        private bool primaryIncomeTestFieldSpecified;
        
        private decimal reasonMTNoLongerRequiredField;
        
        private bool reasonMTNoLongerRequiredFieldSpecified;
        
        private bool refusedToSignField;
        
        private bool refusedToSignFieldSpecified;
        
        private bool sendForAdjudicationField;
        
        private bool sendForAdjudicationFieldSpecified;
        
        private string siteConductingTestField;
        
        private incomeTestStatusInfo[] statusesField;
        
        private decimal thresholdAField;
        
        private bool thresholdAFieldSpecified;
        
        private decimal totalIncomeField;
        
        private bool totalIncomeFieldSpecified;
        
        private int totalNumberOfDependentsField;
        
        private bool totalNumberOfDependentsFieldSpecified;
        
        public System.DateTime adjudicationDate {
            get {
                return this.adjudicationDateField;
            }
            set {
                this.adjudicationDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool adjudicationDateSpecified {
            get {
                return this.adjudicationDateFieldSpecified;
            }
            set {
                this.adjudicationDateFieldSpecified = value;
            }
        }
        
        public bool agreesToPayDeductible {
            get {
                return this.agreesToPayDeductibleField;
            }
            set {
                this.agreesToPayDeductibleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool agreesToPayDeductibleSpecified {
            get {
                return this.agreesToPayDeductibleFieldSpecified;
            }
            set {
                this.agreesToPayDeductibleFieldSpecified = value;
            }
        }
        
        public bool cadAdjusted {
            get {
                return this.cadAdjustedField;
            }
            set {
                this.cadAdjustedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cadAdjustedSpecified {
            get {
                return this.cadAdjustedFieldSpecified;
            }
            set {
                this.cadAdjustedFieldSpecified = value;
            }
        }
        
        public decimal childIncomeExclusionThreshold {
            get {
                return this.childIncomeExclusionThresholdField;
            }
            set {
                this.childIncomeExclusionThresholdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool childIncomeExclusionThresholdSpecified {
            get {
                return this.childIncomeExclusionThresholdFieldSpecified;
            }
            set {
                this.childIncomeExclusionThresholdFieldSpecified = value;
            }
        }
        
        public string comments {
            get {
                return this.commentsField;
            }
            set {
                this.commentsField = value;
            }
        }
        
        public System.DateTime dateMTNoLongerRequired {
            get {
                return this.dateMTNoLongerRequiredField;
            }
            set {
                this.dateMTNoLongerRequiredField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dateMTNoLongerRequiredSpecified {
            get {
                return this.dateMTNoLongerRequiredFieldSpecified;
            }
            set {
                this.dateMTNoLongerRequiredFieldSpecified = value;
            }
        }
        
        public decimal deductibleExpenses {
            get {
                return this.deductibleExpensesField;
            }
            set {
                this.deductibleExpensesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deductibleExpensesSpecified {
            get {
                return this.deductibleExpensesFieldSpecified;
            }
            set {
                this.deductibleExpensesFieldSpecified = value;
            }
        }
        
        public bool discloseFinancialInformation {
            get {
                return this.discloseFinancialInformationField;
            }
            set {
                this.discloseFinancialInformationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool discloseFinancialInformationSpecified {
            get {
                return this.discloseFinancialInformationFieldSpecified;
            }
            set {
                this.discloseFinancialInformationFieldSpecified = value;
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
        
        public bool futureTest {
            get {
                return this.futureTestField;
            }
            set {
                this.futureTestField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool futureTestSpecified {
            get {
                return this.futureTestFieldSpecified;
            }
            set {
                this.futureTestFieldSpecified = value;
            }
        }
        
        public decimal gmtThresholdAmount {
            get {
                return this.gmtThresholdAmountField;
            }
            set {
                this.gmtThresholdAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool gmtThresholdAmountSpecified {
            get {
                return this.gmtThresholdAmountFieldSpecified;
            }
            set {
                this.gmtThresholdAmountFieldSpecified = value;
            }
        }
        
        public string hardShipReason {
            get {
                return this.hardShipReasonField;
            }
            set {
                this.hardShipReasonField = value;
            }
        }
        
        public hardshipInfo hardshipInfo {
            get {
                return this.hardshipInfoField;
            }
            set {
                this.hardshipInfoField = value;
            }
        }
        
        public string incomeTestType {
            get {
                return this.incomeTestTypeField;
            }
            set {
                this.incomeTestTypeField = value;
            }
        }
        
        public string incomeTestsource {
            get {
                return this.incomeTestsourceField;
            }
            set {
                this.incomeTestsourceField = value;
            }
        }
        
        public string incomeVerificationStatus {
            get {
                return this.incomeVerificationStatusField;
            }
            set {
                this.incomeVerificationStatusField = value;
            }
        }
        
        public System.DateTime incomeVerificationStatusDate {
            get {
                return this.incomeVerificationStatusDateField;
            }
            set {
                this.incomeVerificationStatusDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool incomeVerificationStatusDateSpecified {
            get {
                return this.incomeVerificationStatusDateFieldSpecified;
            }
            set {
                this.incomeVerificationStatusDateFieldSpecified = value;
            }
        }
        
        public int incomeYear {
            get {
                return this.incomeYearField;
            }
            set {
                this.incomeYearField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool incomeYearSpecified {
            get {
                return this.incomeYearFieldSpecified;
            }
            set {
                this.incomeYearFieldSpecified = value;
            }
        }
        
        public System.DateTime ivmTestCompletionDate {
            get {
                return this.ivmTestCompletionDateField;
            }
            set {
                this.ivmTestCompletionDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ivmTestCompletionDateSpecified {
            get {
                return this.ivmTestCompletionDateFieldSpecified;
            }
            set {
                this.ivmTestCompletionDateFieldSpecified = value;
            }
        }
        
        public decimal netIncome {
            get {
                return this.netIncomeField;
            }
            set {
                this.netIncomeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool netIncomeSpecified {
            get {
                return this.netIncomeFieldSpecified;
            }
            set {
                this.netIncomeFieldSpecified = value;
            }
        }
        
        public decimal netWorth {
            get {
                return this.netWorthField;
            }
            set {
                this.netWorthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool netWorthSpecified {
            get {
                return this.netWorthFieldSpecified;
            }
            set {
                this.netWorthFieldSpecified = value;
            }
        }
        
        public decimal networthThreshold {
            get {
                return this.networthThresholdField;
            }
            set {
                this.networthThresholdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool networthThresholdSpecified {
            get {
                return this.networthThresholdFieldSpecified;
            }
            set {
                this.networthThresholdFieldSpecified = value;
            }
        }
        
        public decimal pensionThreshold {
            get {
                return this.pensionThresholdField;
            }
            set {
                this.pensionThresholdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pensionThresholdSpecified {
            get {
                return this.pensionThresholdFieldSpecified;
            }
            set {
                this.pensionThresholdFieldSpecified = value;
            }
        }
        
        public bool previousYearThresholdApplies {
            get {
                return this.previousYearThresholdAppliesField;
            }
            set {
                this.previousYearThresholdAppliesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool previousYearThresholdAppliesSpecified {
            get {
                return this.previousYearThresholdAppliesFieldSpecified;
            }
            set {
                this.previousYearThresholdAppliesFieldSpecified = value;
            }
        }
        
        public bool primaryIncomeTest {
            get {
                return this.primaryIncomeTestField;
            }
            set {
                this.primaryIncomeTestField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool primaryIncomeTestSpecified {
            get {
                return this.primaryIncomeTestFieldSpecified;
            }
            set {
                this.primaryIncomeTestFieldSpecified = value;
            }
        }
        
        public decimal reasonMTNoLongerRequired {
            get {
                return this.reasonMTNoLongerRequiredField;
            }
            set {
                this.reasonMTNoLongerRequiredField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reasonMTNoLongerRequiredSpecified {
            get {
                return this.reasonMTNoLongerRequiredFieldSpecified;
            }
            set {
                this.reasonMTNoLongerRequiredFieldSpecified = value;
            }
        }
        
        public bool refusedToSign {
            get {
                return this.refusedToSignField;
            }
            set {
                this.refusedToSignField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool refusedToSignSpecified {
            get {
                return this.refusedToSignFieldSpecified;
            }
            set {
                this.refusedToSignFieldSpecified = value;
            }
        }
        
        public bool sendForAdjudication {
            get {
                return this.sendForAdjudicationField;
            }
            set {
                this.sendForAdjudicationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sendForAdjudicationSpecified {
            get {
                return this.sendForAdjudicationFieldSpecified;
            }
            set {
                this.sendForAdjudicationFieldSpecified = value;
            }
        }
        
        public string siteConductingTest {
            get {
                return this.siteConductingTestField;
            }
            set {
                this.siteConductingTestField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("status")]
        public incomeTestStatusInfo[] statuses {
            get {
                return this.statusesField;
            }
            set {
                this.statusesField = value;
            }
        }
        
        public decimal thresholdA {
            get {
                return this.thresholdAField;
            }
            set {
                this.thresholdAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool thresholdASpecified {
            get {
                return this.thresholdAFieldSpecified;
            }
            set {
                this.thresholdAFieldSpecified = value;
            }
        }
        
        public decimal totalIncome {
            get {
                return this.totalIncomeField;
            }
            set {
                this.totalIncomeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool totalIncomeSpecified {
            get {
                return this.totalIncomeFieldSpecified;
            }
            set {
                this.totalIncomeFieldSpecified = value;
            }
        }
        
        public int totalNumberOfDependents {
            get {
                return this.totalNumberOfDependentsField;
            }
            set {
                this.totalNumberOfDependentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool totalNumberOfDependentsSpecified {
            get {
                return this.totalNumberOfDependentsFieldSpecified;
            }
            set {
                this.totalNumberOfDependentsFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jaxws.webservices.esr.URL       /schemas")]
    public partial class spouseInfo {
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
        
        private addressInfo addressField;
        
        private employmentInfo employmentField;
        
        private string maidenNameField;
        
        public string dob {
            get {
                return this.dobField;
            }
            set {
                this.dobField = value;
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
        
        public string familyName {
            get {
                return this.familyNameField;
            }
            set {
                this.familyNameField = value;
            }
        }
        
        public string gender {
            get {
                return this.genderField;
            }
            set {
                this.genderField = value;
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
        
        public string middleName {
            get {
                return this.middleNameField;
            }
            set {
                this.middleNameField = value;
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
        
        [System.Xml.Serialization.XmlArrayItemAttribute("ssn")]
        public ssnInfo[] ssns {
            get {
                return this.ssnsField;
            }
            set {
                this.ssnsField = value;
            }
        }
        
        public string startDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        public addressInfo address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        public employmentInfo employment {
            get {
                return this.employmentField;
            }
            set {
                this.employmentField = value;
            }
        }
        
        public string maidenName {
            get {
                return this.maidenNameField;
            }
            set {
                this.maidenNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jaxws.webservices.esr.URL       /schemas")]
    public partial class employmentInfo {
        private addressInfo employerAddressField;
        
        private string employerNameField;
        
        private string employerPhoneField;
        
        private string employmentStatusField;
        
        private string occupationField;
        
        private System.DateTime retirementDateField;
        
        private bool retirementDateFieldSpecified;
        
        public addressInfo employerAddress {
            get {
                return this.employerAddressField;
            }
            set {
                this.employerAddressField = value;
            }
        }
        
        public string employerName {
            get {
                return this.employerNameField;
            }
            set {
                this.employerNameField = value;
            }
        }
        
        public string employerPhone {
            get {
                return this.employerPhoneField;
            }
            set {
                this.employerPhoneField = value;
            }
        }
        
        public string employmentStatus {
            get {
                return this.employmentStatusField;
            }
            set {
                this.employmentStatusField = value;
            }
        }
        
        public string occupation {
            get {
                return this.occupationField;
            }
            set {
                this.occupationField = value;
            }
        }
        
        public System.DateTime retirementDate {
            get {
                return this.retirementDateField;
            }
            set {
                this.retirementDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool retirementDateSpecified {
            get {
                return this.retirementDateFieldSpecified;
            }
            set {
                this.retirementDateFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jaxws.webservices.esr.URL       /schemas")]
    public partial class spouseFinancialsInfo {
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
        
        private spouseInfo spouseField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("asset")]
        public assetInfo[] assets {
            get {
                return this.assetsField;
            }
            set {
                this.assetsField = value;
            }
        }
        
        public debitInfo debits {
            get {
                return this.debitsField;
            }
            set {
                this.debitsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("expense")]
        public expenseInfo[] expenses {
            get {
                return this.expensesField;
            }
            set {
                this.expensesField = value;
            }
        }
        
        public int incomeYear {
            get {
                return this.incomeYearField;
            }
            set {
                this.incomeYearField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool incomeYearSpecified {
            get {
                return this.incomeYearFieldSpecified;
            }
            set {
                this.incomeYearFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("income")]
        public incomeInfo[] incomes {
            get {
                return this.incomesField;
            }
            set {
                this.incomesField = value;
            }
        }
        
        public bool livedWithPatient {
            get {
                return this.livedWithPatientField;
            }
            set {
                this.livedWithPatientField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool livedWithPatientSpecified {
            get {
                return this.livedWithPatientFieldSpecified;
            }
            set {
                this.livedWithPatientFieldSpecified = value;
            }
        }
        
        public bool validDependent {
            get {
                return this.validDependentField;
            }
            set {
                this.validDependentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool validDependentSpecified {
            get {
                return this.validDependentFieldSpecified;
            }
            set {
                this.validDependentFieldSpecified = value;
            }
        }
        
        public spouseInfo spouse {
            get {
                return this.spouseField;
            }
            set {
                this.spouseField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jaxws.webservices.esr.URL       /schemas")]
    public partial class assetInfo {
        private decimal amountField;
        
        private bool amountFieldSpecified;
        
        private string assetTypeField;
        
        public decimal amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool amountSpecified {
            get {
                return this.amountFieldSpecified;
            }
            set {
                this.amountFieldSpecified = value;
            }
        }
        
        public string assetType {
            get {
                return this.assetTypeField;
            }
            set {
                this.assetTypeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jaxws.webservices.esr.URL       /schemas")]
    public partial class debitInfo {
        private decimal amountField;
        
        private bool amountFieldSpecified;
        
        public decimal amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool amountSpecified {
            get {
                return this.amountFieldSpecified;
            }
            set {
                this.amountFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jaxws.webservices.esr.URL       /schemas")]
    public partial class expenseInfo {
        private decimal amountField;
        
        private bool amountFieldSpecified;
        
        private string expenseTypeField;
        
        public decimal amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool amountSpecified {
            get {
                return this.amountFieldSpecified;
            }
            set {
                this.amountFieldSpecified = value;
            }
        }
        
        public string expenseType {
            get {
                return this.expenseTypeField;
            }
            set {
                this.expenseTypeField = value;
            }
        }
    }
}
