namespace FenvoMex.ESService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jaxws.webservices.esr.URL BBPATH /schemas")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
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
        
        [System.Xml.Serialization.XmlArrayItemAttribute("feeBasis")]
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
        
        [System.Xml.Serialization.XmlArrayItemAttribute("insurance")]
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
        
        [System.Xml.Serialization.XmlArrayItemAttribute("relation")]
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jaxws.webservices.esr.URL BBPATH /schemas")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1586.0")]
    public delegate void getEESummaryCompletedEventHandler(object sender, getEESummaryCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1586.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class getEESummaryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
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
