#pragma warning disable 1591

namespace FenvoMex.ESService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3362.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://va.gov/ees/ws_service")]
    public class demographicInfo {
        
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
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3362.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://va.gov/ees/ws_service")]
    public class deathRecondInfo {
        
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3362.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://va.gov/ees/ws_service")]
    public class baseAddressInfo {
        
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3362.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://va.gov/ees/ws_service")]
    public class associationInfo {
        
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3362.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://va.gov/ees/ws_service")]
    public class associationCollection {
        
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3362.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://va.gov/ees/ws_service")]
    public class eeSummary {
        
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
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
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
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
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
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3362.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://va.gov/ees/ws_service")]
    public class getEESummaryResponse {
        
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
}

namespace FenvoMex.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.14.1.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public Settings() {
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/Galbetia_ADAPTv3/ADAPTWS/TestHarness/eeSummaryPortService.asmx")]
        public string FenvoMex_ESService_eeSummaryPortService {
            get {
                return ((string)(this["FenvoMex_ESService_eeSummaryPortService"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost:8080/lexicon/v1/its/lex/IdMWebService")]
        public string FenvoMex_v1_its_lex_IdMWebService {
            get {
                return ((string)(this["FenvoMex_v1_its_lex_IdMWebService"]));
            }
        }
    }
}

namespace FenvoMex.ESService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3362.0")]
    public delegate void getEESummaryCompletedEventHandler(object sender, getEESummaryCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3362.0")]
    public partial class getEESummaryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="eeSummaryPortBinding", Namespace="http://va.gov/ees/ws_service")]
    public partial class eeSummaryPortService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        public bool UseDefaultCredentials {
            set {
                base.UseDefaultCredentials = value;
                useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public void getEESummaryAsync(FenvoMex.ESService.getEESummaryRequest getEESummaryRequest) {
            this.getEESummaryAsync(getEESummaryRequest, null);
        }

        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}

#pragma warning restore 1591
