/*
 * Holds a request and the records of a summary as plain property bags. One request class carries a
 * key, its key type and a request name. Many record classes cover relatives, identity numbers,
 * military service, insurance, addresses, income tests and spouse finances, and they nest inside
 * one another through single references and arrays. No member computes, checks or converts
 * anything: each property reads or writes one private field, so every rule about formats or
 * required values lies with whoever fills or reads the objects. Optional numbers, dates and flags
 * each come with a bool ending in Specified, which XmlSerializer consults when writing and sets
 * when reading.
 */
#pragma warning disable 1591

namespace FenvoMex.ESService {
    [System.SerializableAttribute()]
    public partial class getEESummaryRequest {
        
        /// <summary>
        /// The request carries three strings and nothing else. None is checked for null, empty text
        /// or length, so a missing key is not caught here; XmlSerializer leaves a null string out
        /// of the output instead of failing. Because the class is marked Serializable, runtime
        /// serializers that copy fields work on these private fields directly, so renaming a
        /// private field can affect such formats even though the public XML names stay the same.
        /// </summary>
        private string keyField;
        
        /// <summary>
        /// keyType is stored apart from key and nothing ties the two together. A caller that
        /// changes one must set the other to match, and neither has a default beyond null.
        /// </summary>
        private string keyTypeField;
        
        private string requestNameField;
        
        /// <summary>
        /// There is no XmlElement attribute, so XmlSerializer names the element after the property.
        /// Renaming key, keyType or requestName therefore changes the XML that is sent or expected,
        /// while the private backing fields can be renamed without touching the XML.
        /// </summary>
        public string key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        public string keyType {
            get {
                return this.keyTypeField;
            }
            set {
                this.keyTypeField = value;
            }
        }
        
        public string requestName {
            get {
                return this.requestNameField;
            }
            set {
                this.requestNameField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    public partial class spinalCordInjuryInfo {
        
        /// <summary>
        /// Both values are free strings with no Specified partners. Strings need none: a null
        /// string is left out when written, and it stays null when the element is absent on
        /// reading.
        /// </summary>
        private string determinationFacilityField;
        
        private string spinalCordInjuryTypeField;
        
        /// <summary>
        /// determinationFacility and spinalCordInjuryType are independent; either may be set
        /// without the other, and no list of allowed values is enforced in this class.
        /// </summary>
        public string determinationFacility {
            get {
                return this.determinationFacilityField;
            }
            set {
                this.determinationFacilityField = value;
            }
        }
        
        public string spinalCordInjuryType {
            get {
                return this.spinalCordInjuryTypeField;
            }
            set {
                this.spinalCordInjuryTypeField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    public partial class sensitivityInfo {
        
        /// <summary>
        /// A DateTime can never be null, so this date is paired with
        /// sensitivityChangeDateFieldSpecified below. Until it is set, the field holds
        /// DateTime.MinValue.
        /// </summary>
        private System.DateTime sensitivityChangeDateField;
        
        /// <summary>
        /// XmlSerializer writes sensitivityChangeDate only while this flag is true, and sets it to
        /// true when it reads that element. Setting the date does not set the flag, so a caller
        /// that assigns a date and forgets the flag sends no date at all.
        /// </summary>
        private bool sensitivityChangeDateFieldSpecified;
        
        private string sensitivityChangeSiteField;
        
        private string sensitivityChangeSourceField;
        
        private bool sensityFlagField;
        
        private bool sensityFlagFieldSpecified;
        
        /// <summary>
        /// After a read, this returns DateTime.MinValue when the source had no such element. Check
        /// sensitivityChangeDateSpecified first rather than comparing against a default date.
        /// </summary>
        public System.DateTime sensitivityChangeDate {
            get {
                return this.sensitivityChangeDateField;
            }
            set {
                this.sensitivityChangeDateField = value;
            }
        }
        
        public bool sensitivityChangeDateSpecified {
            get {
                return this.sensitivityChangeDateFieldSpecified;
            }
            set {
                this.sensitivityChangeDateFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Site and source of the change are plain strings, kept apart from the date; nothing
        /// requires them to be present when the date is, or the other way round.
        /// </summary>
        public string sensitivityChangeSite {
            get {
                return this.sensitivityChangeSiteField;
            }
            set {
                this.sensitivityChangeSiteField = value;
            }
        }
        
        public string sensitivityChangeSource {
            get {
                return this.sensitivityChangeSourceField;
            }
            set {
                this.sensitivityChangeSourceField = value;
            }
        }
        
        /// <summary>
        /// The property name, spelling included, becomes the XML element name, so it must stay
        /// exactly sensityFlag to match what the other side sends. A false value and a missing
        /// value look alike here unless sensityFlagSpecified is read as well.
        /// </summary>
        public bool sensityFlag {
            get {
                return this.sensityFlagField;
            }
            set {
                this.sensityFlagField = value;
            }
        }
        
        /// <summary>
        /// For example, sensityFlag = false with sensityFlagSpecified = true writes an explicit
        /// false element. The same false with the flag left false writes nothing, and a reader then
        /// sees the default false with Specified false.
        /// </summary>
        public bool sensityFlagSpecified {
            get {
                return this.sensityFlagFieldSpecified;
            }
            set {
                this.sensityFlagFieldSpecified = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    public partial class relationInfo {
        
        /// <summary>
        /// dob and startDate are kept as raw strings, while endDate is a DateTime with its own
        /// Specified flag. Only endDate is parsed as a date on reading; the strings pass through in
        /// whatever format the source used, and no member compares start against end.
        /// </summary>
        private string dobField;
        
        /// <summary>
        /// Until set, endDate holds DateTime.MinValue and endDateFieldSpecified holds false, so a
        /// fresh relationInfo writes no end date.
        /// </summary>
        private System.DateTime endDateField;
        
        private bool endDateFieldSpecified;
        
        private string familyNameField;
        
        private string genderField;
        
        private string givenNameField;
        
        private string middleNameField;
        
        private string relationshipField;
        
        /// <summary>
        /// Holds an array of ssnInfo records. The setter keeps the reference it is given, so later
        /// changes the caller makes to that same array show through this property. Null means no
        /// list; an empty array is a list with no entries.
        /// </summary>
        private ssnInfo[] ssnsField;
        
        private string startDateField;
        
        public string dob {
            get {
                return this.dobField;
            }
            set {
                this.dobField = value;
            }
        }
        
        /// <summary>
        /// endDate is written only when endDateSpecified is true. Comparing endDate to
        /// DateTime.MinValue is not a reliable test of whether a value was received; the Specified
        /// flag is.
        /// </summary>
        public System.DateTime endDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
        
        public bool endDateSpecified {
            get {
                return this.endDateFieldSpecified;
            }
            set {
                this.endDateFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Name parts are separate strings with no combined form. Any of them may be null, and no
        /// trimming, casing or length rule is applied here.
        /// </summary>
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
        
        /// <summary>
        /// relationship accepts any string. The allowed codes are set by whoever produces or reads
        /// the record, not by this class.
        /// </summary>
        public string relationship {
            get {
                return this.relationshipField;
            }
            set {
                this.relationshipField = value;
            }
        }
        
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
    }
    
    [System.SerializableAttribute()]
    public partial class ssnInfo {
        
        /// <summary>
        /// Describes one identity number: its text, its type, how it changed, and three ssa dates.
        /// Each of those dates has its own Specified flag, so a record can report a sent date while
        /// leaving the received and verification dates out.
        /// </summary>
        private string pseudoSSNReasonField;
        
        private string sourceOfChangeField;
        
        private string ssaMessageField;
        
        private System.DateTime ssaReceivedDateField;
        
        /// <summary>
        /// Each Specified flag here covers only the date declared just before it. Setting
        /// ssaSentDateSpecified does nothing for ssaReceivedDate or ssaVerificationDate.
        /// </summary>
        private bool ssaReceivedDateFieldSpecified;
        
        private System.DateTime ssaSentDateField;
        
        private bool ssaSentDateFieldSpecified;
        
        /// <summary>
        /// No member relates the sent, received and verification dates, so a verification date
        /// earlier than the sent date is stored as given.
        /// </summary>
        private System.DateTime ssaVerificationDateField;
        
        private bool ssaVerificationDateFieldSpecified;
        
        /// <summary>
        /// ssaVerificationStatus and ssaMessage are free strings that are not linked to the
        /// verification date; either can be present while ssaVerificationDateSpecified is false.
        /// </summary>
        private string ssaVerificationStatusField;
        
        /// <summary>
        /// The number is kept as text, so leading zeros and any separators survive unchanged.
        /// Nothing here checks its length or that it holds only digits.
        /// </summary>
        private string ssnTextField;
        
        private string typeField;
        
        /// <summary>
        /// pseudoSSNReason is a plain string with no tie to type; no rule here requires one when
        /// the other has a particular value.
        /// </summary>
        public string pseudoSSNReason {
            get {
                return this.pseudoSSNReasonField;
            }
            set {
                this.pseudoSSNReasonField = value;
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
        
        public string ssaMessage {
            get {
                return this.ssaMessageField;
            }
            set {
                this.ssaMessageField = value;
            }
        }
        
        public System.DateTime ssaReceivedDate {
            get {
                return this.ssaReceivedDateField;
            }
            set {
                this.ssaReceivedDateField = value;
            }
        }
        
        public bool ssaReceivedDateSpecified {
            get {
                return this.ssaReceivedDateFieldSpecified;
            }
            set {
                this.ssaReceivedDateFieldSpecified = value;
            }
        }
        
        public System.DateTime ssaSentDate {
            get {
                return this.ssaSentDateField;
            }
            set {
                this.ssaSentDateField = value;
            }
        }
        
        public bool ssaSentDateSpecified {
            get {
                return this.ssaSentDateFieldSpecified;
            }
            set {
                this.ssaSentDateFieldSpecified = value;
            }
        }
        
        public System.DateTime ssaVerificationDate {
            get {
                return this.ssaVerificationDateField;
            }
            set {
                this.ssaVerificationDateField = value;
            }
        }
        
        public bool ssaVerificationDateSpecified {
            get {
                return this.ssaVerificationDateFieldSpecified;
            }
            set {
                this.ssaVerificationDateFieldSpecified = value;
            }
        }
        
        public string ssaVerificationStatus {
            get {
                return this.ssaVerificationStatusField;
            }
            set {
                this.ssaVerificationStatusField = value;
            }
        }
        
        public string ssnText {
            get {
                return this.ssnTextField;
            }
            set {
                this.ssnTextField = value;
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
    public partial class purpleHeartInfo {
        
        /// <summary>
        /// Holds a single status string. An instance whose status is null is still written as an
        /// empty element, which differs from leaving the whole object null, since a null object
        /// writes no element at all.
        /// </summary>
        private string statusField;
        
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    public partial class powEpisodeInfo {
        
        /// <summary>
        /// All four values are strings, both dates included, so capture and release dates are
        /// neither parsed nor checked for order.
        /// </summary>
        private string captureDateField;
        
        /// <summary>
        /// dataSource and documentType record where an episode came from; they are free strings
        /// with no checks.
        /// </summary>
        private string dataSourceField;
        
        private string documentTypeField;
        
        private string releaseDateField;
        
        public string captureDate {
            get {
                return this.captureDateField;
            }
            set {
                this.captureDateField = value;
            }
        }
        
        public string dataSource {
            get {
                return this.dataSourceField;
            }
            set {
                this.dataSourceField = value;
            }
        }
        
        public string documentType {
            get {
                return this.documentTypeField;
            }
            set {
                this.documentTypeField = value;
            }
        }
        
        public string releaseDate {
            get {
                return this.releaseDateField;
            }
            set {
                this.releaseDateField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    public partial class prisonerOfWarInfo {
        
        /// <summary>
        /// episodes and powIndicator are set separately. An indicator can come with a null or empty
        /// episodes array, and nothing keeps the two in agreement.
        /// </summary>
        private powEpisodeInfo[] episodesField;
        
        private string powIndicatorField;
        
        /// <summary>
        /// The setter stores the caller's array reference as is; replacing one episode in that
        /// array from outside changes what this object holds.
        /// </summary>
        public powEpisodeInfo[] episodes {
            get {
                return this.episodesField;
            }
            set {
                this.episodesField = value;
            }
        }
        
        public string powIndicator {
            get {
                return this.powIndicatorField;
            }
            set {
                this.powIndicatorField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    public partial class militaryServiceEpisodeInfo {
        
        /// <summary>
        /// Both dates of a service episode are strings, so an episode with an empty or unparsable
        /// endDate is stored and written unchanged.
        /// </summary>
        private string endDateField;
        
        private string serviceBranchField;
        
        /// <summary>
        /// serviceNumber is text, so leading zeros are kept; serviceBranch is a free string with no
        /// fixed list here.
        /// </summary>
        private string serviceNumberField;
        
        private string startDateField;
        
        public string endDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
        
        public string serviceBranch {
            get {
                return this.serviceBranchField;
            }
            set {
                this.serviceBranchField = value;
            }
        }
        
        public string serviceNumber {
            get {
                return this.serviceNumberField;
            }
            set {
                this.serviceNumberField = value;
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
    }
    
    [System.SerializableAttribute()]
    public partial class conflictExperienceInfo {
        
        /// <summary>
        /// Each conflict experience carries its location and two string dates; these instances live
        /// in militaryServiceSiteRecordInfo.conflictExperiences.
        /// </summary>
        private string conflictLocationField;
        
        private string endDateField;
        
        private string startDateField;
        
        public string conflictLocation {
            get {
                return this.conflictLocationField;
            }
            set {
                this.conflictLocationField = value;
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
        
        public string startDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    public partial class militaryServiceSiteRecordInfo {
        
        /// <summary>
        /// Each instance is one site's record, with two arrays, conflictExperiences and
        /// militaryServiceEpisodes, plus servicePeriod and site strings. militaryServiceInfo holds
        /// an array of these, so the service data forms a tree: militaryServiceInfo, then its site
        /// records, then their episodes and conflicts.
        /// </summary>
        private conflictExperienceInfo[] conflictExperiencesField;
        
        private militaryServiceEpisodeInfo[] militaryServiceEpisodesField;
        
        private string servicePeriodField;
        
        private string siteField;
        
        /// <summary>
        /// Either array may be null on its own. Code walking the tree must check each level, since
        /// a site record can be present with no conflicts and no episodes.
        /// </summary>
        public conflictExperienceInfo[] conflictExperiences {
            get {
                return this.conflictExperiencesField;
            }
            set {
                this.conflictExperiencesField = value;
            }
        }
        
        public militaryServiceEpisodeInfo[] militaryServiceEpisodes {
            get {
                return this.militaryServiceEpisodesField;
            }
            set {
                this.militaryServiceEpisodesField = value;
            }
        }
        
        /// <summary>
        /// servicePeriod and site are plain strings and are not compared to the episode dates below
        /// them.
        /// </summary>
        public string servicePeriod {
            get {
                return this.servicePeriodField;
            }
            set {
                this.servicePeriodField = value;
            }
        }
        
        public string site {
            get {
                return this.siteField;
            }
            set {
                this.siteField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    public partial class combatEpisodeInfo {
        
        /// <summary>
        /// Every value of a combat episode is a string, so combatPayType, conflictLocation and both
        /// dates carry no parsing or range check.
        /// </summary>
        private string combatPayTypeField;
        
        private string conflictLocationField;
        
        private string endDateField;
        
        /// <summary>
        /// The backing field begins with a lower-case o while the public property is OEFOIFSource.
        /// XmlSerializer takes the element name from the property, so the upper-case form is what
        /// appears in the XML.
        /// </summary>
        private string oEFOIFSourceField;
        
        private string oEFOIFStationNumberField;
        
        private string startDateField;
        
        public string combatPayType {
            get {
                return this.combatPayTypeField;
            }
            set {
                this.combatPayTypeField = value;
            }
        }
        
        public string conflictLocation {
            get {
                return this.conflictLocationField;
            }
            set {
                this.conflictLocationField = value;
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
        
        /// <summary>
        /// OEFOIFSource and OEFOIFStationNumber are set independently of the episode dates; nothing
        /// requires them to be filled for any combatPayType.
        /// </summary>
        public string OEFOIFSource {
            get {
                return this.oEFOIFSourceField;
            }
            set {
                this.oEFOIFSourceField = value;
            }
        }
        
        public string OEFOIFStationNumber {
            get {
                return this.oEFOIFStationNumberField;
            }
            set {
                this.oEFOIFStationNumberField = value;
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
    }
    
    [System.SerializableAttribute()]
    public partial class militaryServiceInfo {
        
        /// <summary>
        /// Holds combat episodes and site records as arrays beside four optional value-type
        /// members, each with its own Specified flag. For example, dischargeDueToDisability = false
        /// can be an explicit answer with its flag true, or no answer with its flag false.
        /// </summary>
        private combatEpisodeInfo[] combatEpisodesField;
        
        /// <summary>
        /// Holds DateTime.MinValue until set. It is written only when
        /// combatVeteranEligibilityEndDateSpecified is true, and no member compares it with the
        /// combat episode dates.
        /// </summary>
        private System.DateTime combatVeteranEligibilityEndDateField;
        
        private bool combatVeteranEligibilityEndDateFieldSpecified;
        
        /// <summary>
        /// disabilityRetirementIndicator and dischargeDueToDisability are separate flags with
        /// separate Specified partners; setting one gives no value to the other.
        /// </summary>
        private bool disabilityRetirementIndicatorField;
        
        private bool disabilityRetirementIndicatorFieldSpecified;
        
        private bool dischargeDueToDisabilityField;
        
        private bool dischargeDueToDisabilityFieldSpecified;
        
        private militaryServiceSiteRecordInfo[] militaryServiceSiteRecordsField;
        
        /// <summary>
        /// shadIndicator follows the same pattern: it defaults to false and is dropped on output
        /// unless shadIndicatorSpecified is set to true.
        /// </summary>
        private bool shadIndicatorField;
        
        private bool shadIndicatorFieldSpecified;
        
        public combatEpisodeInfo[] combatEpisodes {
            get {
                return this.combatEpisodesField;
            }
            set {
                this.combatEpisodesField = value;
            }
        }
        
        public System.DateTime combatVeteranEligibilityEndDate {
            get {
                return this.combatVeteranEligibilityEndDateField;
            }
            set {
                this.combatVeteranEligibilityEndDateField = value;
            }
        }
        
        public bool combatVeteranEligibilityEndDateSpecified {
            get {
                return this.combatVeteranEligibilityEndDateFieldSpecified;
            }
            set {
                this.combatVeteranEligibilityEndDateFieldSpecified = value;
            }
        }
        
        public bool disabilityRetirementIndicator {
            get {
                return this.disabilityRetirementIndicatorField;
            }
            set {
                this.disabilityRetirementIndicatorField = value;
            }
        }
        
        public bool disabilityRetirementIndicatorSpecified {
            get {
                return this.disabilityRetirementIndicatorFieldSpecified;
            }
            set {
                this.disabilityRetirementIndicatorFieldSpecified = value;
            }
        }
        
        public bool dischargeDueToDisability {
            get {
                return this.dischargeDueToDisabilityField;
            }
            set {
                this.dischargeDueToDisabilityField = value;
            }
        }
        
        public bool dischargeDueToDisabilitySpecified {
            get {
                return this.dischargeDueToDisabilityFieldSpecified;
            }
            set {
                this.dischargeDueToDisabilityFieldSpecified = value;
            }
        }
        
        public militaryServiceSiteRecordInfo[] militaryServiceSiteRecords {
            get {
                return this.militaryServiceSiteRecordsField;
            }
            set {
                this.militaryServiceSiteRecordsField = value;
            }
        }
        
        public bool shadIndicator {
            get {
                return this.shadIndicatorField;
            }
            set {
                this.shadIndicatorField = value;
            }
        }
        
        public bool shadIndicatorSpecified {
            get {
                return this.shadIndicatorFieldSpecified;
            }
            set {
                this.shadIndicatorFieldSpecified = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    public partial class insuranceInfo {
        
        /// <summary>
        /// Mixes true DateTime members, each with a Specified flag, with dates kept as strings,
        /// namely policyEffectiveDate and policyExpirationDate. Only the DateTime members are
        /// parsed when read, and no member checks that expiration follows effect.
        /// </summary>
        private string companyNameField;
        
        /// <summary>
        /// Part A and Part B each have an enrollment flag and an effective date, each with its own
        /// Specified partner, which makes four flags to set independently. enrolledInPartA = true
        /// with enrolledInPartASpecified left false drops the enrollment from the output.
        /// </summary>
        private bool enrolledInPartAField;
        
        private bool enrolledInPartAFieldSpecified;
        
        private bool enrolledInPartBField;
        
        private bool enrolledInPartBFieldSpecified;
        
        private string groupNameField;
        
        private string groupNumberField;
        
        /// <summary>
        /// The insurer's address is one addressInfo and its phones are an array of phoneInfo. Both
        /// are stored by reference, and either may be null.
        /// </summary>
        private addressInfo insAddressField;
        
        private phoneInfo[] insurancePhonesField;
        
        /// <summary>
        /// insuranceSiteUploadStatus and reasonInsuranceNotUploaded are separate strings; a reason
        /// can be present whatever the status says, and neither is checked.
        /// </summary>
        private string insuranceSiteUploadStatusField;
        
        private string insuredRelationshipField;
        
        /// <summary>
        /// lastEditedDate is not updated when other properties change; it holds only what a caller
        /// or the read input put there.
        /// </summary>
        private System.DateTime lastEditedDateField;
        
        private bool lastEditedDateFieldSpecified;
        
        private System.DateTime partAEffectiveDateField;
        
        private bool partAEffectiveDateFieldSpecified;
        
        private System.DateTime partBEffectiveDateField;
        
        private bool partBEffectiveDateFieldSpecified;
        
        private string planTypeField;
        
        /// <summary>
        /// These two dates are strings, unlike the Part A and Part B effective dates, so any text
        /// is kept as given.
        /// </summary>
        private string policyEffectiveDateField;
        
        private string policyExpirationDateField;
        
        private string policyHolderNameField;
        
        private string policyNumberField;
        
        /// <summary>
        /// preadmitCertification needs preadmitCertificationSpecified set to true to be written;
        /// left false, a true certification reads back as missing on the other side.
        /// </summary>
        private bool preadmitCertificationField;
        
        private bool preadmitCertificationFieldSpecified;
        
        private string reasonInsuranceNotUploadedField;
        
        /// <summary>
        /// subscriber, policyHolderName and insuredRelationship are free strings with no link
        /// between them.
        /// </summary>
        private string subscriberField;
        
        public string companyName {
            get {
                return this.companyNameField;
            }
            set {
                this.companyNameField = value;
            }
        }
        
        public bool enrolledInPartA {
            get {
                return this.enrolledInPartAField;
            }
            set {
                this.enrolledInPartAField = value;
            }
        }
        
        public bool enrolledInPartASpecified {
            get {
                return this.enrolledInPartAFieldSpecified;
            }
            set {
                this.enrolledInPartAFieldSpecified = value;
            }
        }
        
        public bool enrolledInPartB {
            get {
                return this.enrolledInPartBField;
            }
            set {
                this.enrolledInPartBField = value;
            }
        }
        
        public bool enrolledInPartBSpecified {
            get {
                return this.enrolledInPartBFieldSpecified;
            }
            set {
                this.enrolledInPartBFieldSpecified = value;
            }
        }
        
        public string groupName {
            get {
                return this.groupNameField;
            }
            set {
                this.groupNameField = value;
            }
        }
        
        public string groupNumber {
            get {
                return this.groupNumberField;
            }
            set {
                this.groupNumberField = value;
            }
        }
        
        public addressInfo insAddress {
            get {
                return this.insAddressField;
            }
            set {
                this.insAddressField = value;
            }
        }
        
        public phoneInfo[] insurancePhones {
            get {
                return this.insurancePhonesField;
            }
            set {
                this.insurancePhonesField = value;
            }
        }
        
        public string insuranceSiteUploadStatus {
            get {
                return this.insuranceSiteUploadStatusField;
            }
            set {
                this.insuranceSiteUploadStatusField = value;
            }
        }
        
        public string insuredRelationship {
            get {
                return this.insuredRelationshipField;
            }
            set {
                this.insuredRelationshipField = value;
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
        
        public bool lastEditedDateSpecified {
            get {
                return this.lastEditedDateFieldSpecified;
            }
            set {
                this.lastEditedDateFieldSpecified = value;
            }
        }
        
        public System.DateTime partAEffectiveDate {
            get {
                return this.partAEffectiveDateField;
            }
            set {
                this.partAEffectiveDateField = value;
            }
        }
        
        public bool partAEffectiveDateSpecified {
            get {
                return this.partAEffectiveDateFieldSpecified;
            }
            set {
                this.partAEffectiveDateFieldSpecified = value;
            }
        }
        
        public System.DateTime partBEffectiveDate {
            get {
                return this.partBEffectiveDateField;
            }
            set {
                this.partBEffectiveDateField = value;
            }
        }
        
        public bool partBEffectiveDateSpecified {
            get {
                return this.partBEffectiveDateFieldSpecified;
            }
            set {
                this.partBEffectiveDateFieldSpecified = value;
            }
        }
        
        public string planType {
            get {
                return this.planTypeField;
            }
            set {
                this.planTypeField = value;
            }
        }
        
        public string policyEffectiveDate {
            get {
                return this.policyEffectiveDateField;
            }
            set {
                this.policyEffectiveDateField = value;
            }
        }
        
        public string policyExpirationDate {
            get {
                return this.policyExpirationDateField;
            }
            set {
                this.policyExpirationDateField = value;
            }
        }
        
        public string policyHolderName {
            get {
                return this.policyHolderNameField;
            }
            set {
                this.policyHolderNameField = value;
            }
        }
        
        public string policyNumber {
            get {
                return this.policyNumberField;
            }
            set {
                this.policyNumberField = value;
            }
        }
        
        public bool preadmitCertification {
            get {
                return this.preadmitCertificationField;
            }
            set {
                this.preadmitCertificationField = value;
            }
        }
        
        public bool preadmitCertificationSpecified {
            get {
                return this.preadmitCertificationFieldSpecified;
            }
            set {
                this.preadmitCertificationFieldSpecified = value;
            }
        }
        
        public string reasonInsuranceNotUploaded {
            get {
                return this.reasonInsuranceNotUploadedField;
            }
            set {
                this.reasonInsuranceNotUploadedField = value;
            }
        }
        
        public string subscriber {
            get {
                return this.subscriberField;
            }
            set {
                this.subscriberField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    public partial class addressInfo {
        
        /// <summary>
        /// Holds state, zipCode and zipPlus4 beside country, postalCode and provinceCode, with no
        /// rule choosing between them, so a record may fill any mix. The same class also serves as
        /// the insurer's, spouse's and employer's address in the classes here.
        /// </summary>
        private string cityField;
        
        private string countryField;
        
        private string countyField;
        
        /// <summary>
        /// Street lines are three separate strings; nothing shifts text up when line1 is empty.
        /// </summary>
        private string line1Field;
        
        private string line2Field;
        
        private string line3Field;
        
        private string postalCodeField;
        
        private string provinceCodeField;
        
        private string stateField;
        
        private string zipCodeField;
        
        private string zipPlus4Field;
        
        /// <summary>
        /// addressChangeDateTime is the only true DateTime in an address and needs
        /// addressChangeDateTimeSpecified to be written. addressChangeEffectiveDate and endDate
        /// stay strings and are never parsed.
        /// </summary>
        private System.DateTime addressChangeDateTimeField;
        
        private bool addressChangeDateTimeFieldSpecified;
        
        private string addressChangeEffectiveDateField;
        
        private string addressChangeSiteField;
        
        private string addressChangeSourceField;
        
        /// <summary>
        /// addressTypeCode is a free string; nothing here restricts it to a known set.
        /// </summary>
        private string addressTypeCodeField;
        
        /// <summary>
        /// Categories are an array of strings stored by reference. A null array and an empty one
        /// are different values to callers that test for null.
        /// </summary>
        private string[] confidentialAddressCategoriesField;
        
        private string endDateField;
        
        /// <summary>
        /// An address carries its own phoneNumber string, separate from any phoneInfo array held
        /// elsewhere; the two are not kept in sync.
        /// </summary>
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
    
    [System.SerializableAttribute()]
    public partial class phoneInfo {
        
        /// <summary>
        /// A phone is a number string and a type string. The number is not normalised, so the same
        /// number in two formats counts as two values to any code comparing them.
        /// </summary>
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
    
    [System.SerializableAttribute()]
    public partial class incompetenceRulingInfo {
        
        /// <summary>
        /// The two ruling dates are strings, while incompetent is a bool with a Specified flag. A
        /// ruling date can be present with incompetentSpecified false, and nothing reconciles them.
        /// </summary>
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
        
        /// <summary>
        /// Read incompetent together with incompetentSpecified: false with the flag false means no
        /// value was given, not a finding of competence.
        /// </summary>
        public bool incompetent {
            get {
                return this.incompetentField;
            }
            set {
                this.incompetentField = value;
            }
        }
        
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
    
    [System.SerializableAttribute()]
    public partial class incomeTestStatusInfo {
        
        /// <summary>
        /// Each status entry records one state of an income test. Its two DateTime members each
        /// need their own Specified flag, while determinedStatus and status are free strings.
        /// </summary>
        private System.DateTime completedDateField;
        
        private bool completedDateFieldSpecified;
        
        private string determinedStatusField;
        
        /// <summary>
        /// incomeTestType here is separate from incomeTestInfo.incomeTestType; nothing makes a
        /// status entry's type match the test that holds it.
        /// </summary>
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
    
    [System.SerializableAttribute()]
    public partial class hardshipInfo {
        
        /// <summary>
        /// A hardship record with two optional dates and an optional granted flag, each paired with
        /// its Specified bool, plus reason and granting site strings.
        /// </summary>
        private System.DateTime effectiveDateField;
        
        private bool effectiveDateFieldSpecified;
        
        /// <summary>
        /// hardshipGranted = false with hardshipGrantedSpecified = true states a denial; with the
        /// flag false, no decision is written.
        /// </summary>
        private bool hardshipGrantedField;
        
        private bool hardshipGrantedFieldSpecified;
        
        private string reasonField;
        
        /// <summary>
        /// No member compares reviewDate with effectiveDate, so a review date before the effective
        /// date is stored as given.
        /// </summary>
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
    
    [System.SerializableAttribute()]
    public partial class incomeTestInfo {
        
        /// <summary>
        /// The largest record here. Nearly every number, date and flag comes with its own Specified
        /// bool, and every one of those must be set by hand for its value to be written. No amount
        /// is computed from another: totals, thresholds and net figures hold only what the caller
        /// assigns.
        /// </summary>
        private System.DateTime adjudicationDateField;
        
        private bool adjudicationDateFieldSpecified;
        
        /// <summary>
        /// agreesToPayDeductible, cadAdjusted and discloseFinancialInformation are separate
        /// optional flags; a false value in any of them counts only when its Specified partner is
        /// true.
        /// </summary>
        private bool agreesToPayDeductibleField;
        
        private bool agreesToPayDeductibleFieldSpecified;
        
        private bool cadAdjustedField;
        
        private bool cadAdjustedFieldSpecified;
        
        /// <summary>
        /// Thresholds are decimals, so cents are kept exactly rather than rounded as binary
        /// floating point would be. Like the other amounts, each defaults to 0, and 0 with
        /// Specified false is left out rather than sent as zero.
        /// </summary>
        private decimal childIncomeExclusionThresholdField;
        
        private bool childIncomeExclusionThresholdFieldSpecified;
        
        private string commentsField;
        
        /// <summary>
        /// dateMTNoLongerRequired is a DateTime with its own flag; it is not linked to
        /// reasonMTNoLongerRequired, so either can be present alone.
        /// </summary>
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
        
        /// <summary>
        /// gmtThresholdAmount, networthThreshold, pensionThreshold and thresholdA are four
        /// independent amounts; none is derived from another or from incomeYear.
        /// </summary>
        private decimal gmtThresholdAmountField;
        
        private bool gmtThresholdAmountFieldSpecified;
        
        /// <summary>
        /// The hardship reason exists twice: as the string hardShipReason and as
        /// hardshipInfo.reason inside the nested object. The two are not synchronised, so a reader
        /// may see different text in each.
        /// </summary>
        private string hardShipReasonField;
        
        private hardshipInfo hardshipInfoField;
        
        private string incomeTestTypeField;
        
        /// <summary>
        /// incomeTestsource is spelled with a lower-case s; that exact spelling is the element name
        /// used in the XML.
        /// </summary>
        private string incomeTestsourceField;
        
        private string incomeVerificationStatusField;
        
        private System.DateTime incomeVerificationStatusDateField;
        
        private bool incomeVerificationStatusDateFieldSpecified;
        
        /// <summary>
        /// incomeYear is an int defaulting to 0, so a record with incomeYearSpecified false reads
        /// back as year 0. Check the flag before using the year.
        /// </summary>
        private int incomeYearField;
        
        private bool incomeYearFieldSpecified;
        
        private System.DateTime ivmTestCompletionDateField;
        
        private bool ivmTestCompletionDateFieldSpecified;
        
        /// <summary>
        /// The amounts are independent. With totalIncome = 50000 and deductibleExpenses = 2000,
        /// netIncome is not set to 48000 here; it stays whatever the caller assigned, or 0 if
        /// unset.
        /// </summary>
        private decimal netIncomeField;
        
        private bool netIncomeFieldSpecified;
        
        private decimal netWorthField;
        
        private bool netWorthFieldSpecified;
        
        private decimal networthThresholdField;
        
        private bool networthThresholdFieldSpecified;
        
        private decimal pensionThresholdField;
        
        private bool pensionThresholdFieldSpecified;
        
        /// <summary>
        /// previousYearThresholdApplies, primaryIncomeTest and futureTest each need their Specified
        /// flag set for an explicit true or false to be written.
        /// </summary>
        private bool previousYearThresholdAppliesField;
        
        private bool previousYearThresholdAppliesFieldSpecified;
        
        private bool primaryIncomeTestField;
        
        private bool primaryIncomeTestFieldSpecified;
        
        /// <summary>
        /// reasonMTNoLongerRequired is held as a decimal with its own Specified flag, so only
        /// numeric values fit in it.
        /// </summary>
        private decimal reasonMTNoLongerRequiredField;
        
        private bool reasonMTNoLongerRequiredFieldSpecified;
        
        /// <summary>
        /// refusedToSign and sendForAdjudication are plain flags; nothing here links
        /// sendForAdjudication to adjudicationDate being specified.
        /// </summary>
        private bool refusedToSignField;
        
        private bool refusedToSignFieldSpecified;
        
        private bool sendForAdjudicationField;
        
        private bool sendForAdjudicationFieldSpecified;
        
        private string siteConductingTestField;
        
        /// <summary>
        /// statuses is an array of incomeTestStatusInfo stored by reference, with no ordering by
        /// date enforced; callers wanting the latest status must sort or scan it themselves.
        /// </summary>
        private incomeTestStatusInfo[] statusesField;
        
        private decimal thresholdAField;
        
        private bool thresholdAFieldSpecified;
        
        private decimal totalIncomeField;
        
        private bool totalIncomeFieldSpecified;
        
        /// <summary>
        /// totalNumberOfDependents is an int with no range check; a negative value would be stored
        /// and written like any other once its Specified flag is true.
        /// </summary>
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
        
        public bool totalNumberOfDependentsSpecified {
            get {
                return this.totalNumberOfDependentsFieldSpecified;
            }
            set {
                this.totalNumberOfDependentsFieldSpecified = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    public partial class spouseInfo {
        
        /// <summary>
        /// The first ten members repeat relationInfo exactly, with the same names and types, and
        /// the class then adds address, employment and maidenName. There is no shared base type, so
        /// turning one into the other means copying member by member.
        /// </summary>
        private string dobField;
        
        /// <summary>
        /// As in relationInfo, endDate is the only parsed date, and it is written only with
        /// endDateSpecified true; dob and startDate remain strings.
        /// </summary>
        private System.DateTime endDateField;
        
        private bool endDateFieldSpecified;
        
        private string familyNameField;
        
        private string genderField;
        
        private string givenNameField;
        
        private string middleNameField;
        
        private string relationshipField;
        
        /// <summary>
        /// The ssnInfo array is kept by reference. Copying it into a relationInfo shares the same
        /// array and entries unless a copy is made.
        /// </summary>
        private ssnInfo[] ssnsField;
        
        private string startDateField;
        
        /// <summary>
        /// address and employment are single nested objects and may each be null; employment holds
        /// its own employerAddress, a second addressInfo.
        /// </summary>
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
    
    [System.SerializableAttribute()]
    public partial class employmentInfo {
        
        /// <summary>
        /// Employer details are strings apart from retirementDate, which is a DateTime needing
        /// retirementDateSpecified to be written.
        /// </summary>
        private addressInfo employerAddressField;
        
        private string employerNameField;
        
        /// <summary>
        /// employerPhone is a plain string here, not a phoneInfo, so it has no type attached.
        /// </summary>
        private string employerPhoneField;
        
        /// <summary>
        /// employmentStatus and retirementDate are not checked against each other; a retirement
        /// date may be present whatever status is stored.
        /// </summary>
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
        
        public bool retirementDateSpecified {
            get {
                return this.retirementDateFieldSpecified;
            }
            set {
                this.retirementDateFieldSpecified = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    public partial class spouseFinancialsInfo {
        
        /// <summary>
        /// Groups one spouse's finances for an income year: arrays of assets, expenses and incomes,
        /// a single debitInfo, two optional flags, and the spouse's own record.
        /// </summary>
        private assetInfo[] assetsField;
        
        /// <summary>
        /// Unlike assets, expenses and incomes, debits is one object rather than an array, so a
        /// spouse's debts are carried as a single amount.
        /// </summary>
        private debitInfo debitsField;
        
        private expenseInfo[] expensesField;
        
        /// <summary>
        /// incomeYear behaves as in incomeTestInfo: an int defaulting to 0 that is written only
        /// when incomeYearSpecified is true, with no check that it matches any test year.
        /// </summary>
        private int incomeYearField;
        
        private bool incomeYearFieldSpecified;
        
        private incomeInfo[] incomesField;
        
        /// <summary>
        /// livedWithPatient and validDependent are optional flags; each false counts as an answer
        /// only when its Specified partner is true.
        /// </summary>
        private bool livedWithPatientField;
        
        private bool livedWithPatientFieldSpecified;
        
        private bool validDependentField;
        
        private bool validDependentFieldSpecified;
        
        /// <summary>
        /// spouse points to a spouseInfo holding identity, address and employment. It is stored by
        /// reference and may be null, in which case the financial data carries no identity.
        /// </summary>
        private spouseInfo spouseField;
        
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
        
        public bool incomeYearSpecified {
            get {
                return this.incomeYearFieldSpecified;
            }
            set {
                this.incomeYearFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Inside the incomes wrapper, XmlSerializer names each incomeInfo item spouseFinancials
        /// instead of using the type name, so renaming this string changes the wire format for
        /// every item. IsNullable=false means null entries in the array are not written as nil
        /// elements.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("spouseFinancials", IsNullable=false)]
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
    
    [System.SerializableAttribute()]
    public partial class assetInfo {
        
        /// <summary>
        /// An asset is one optional amount and a free-text assetType; an amount of 0 is written
        /// only when amountSpecified is true.
        /// </summary>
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
    
    [System.SerializableAttribute()]
    public partial class debitInfo {
        
        /// <summary>
        /// A debit is a single optional amount. A fresh instance holds 0 with amountSpecified
        /// false, so it writes an empty debitInfo element rather than a zero amount.
        /// </summary>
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
        
        /// <summary>
        /// Set this to true whenever amount should be sent, zero included; the setter of amount
        /// does not set it.
        /// </summary>
        public bool amountSpecified {
            get {
                return this.amountFieldSpecified;
            }
            set {
                this.amountFieldSpecified = value;
            }
        }
    }
}

#pragma warning restore 1591
