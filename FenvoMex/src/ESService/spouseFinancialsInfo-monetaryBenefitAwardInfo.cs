/*
 * Defines the plain data shapes that XmlSerializer reads from and writes to XML for financial
 * statements, travel, fee, disability, exposure and monetary benefit records. None of the classes
 * has any logic: every property only stores to or returns its backing field, so nothing is
 * computed, checked or copied. financialsInfo groups one financialStatementInfo with
 * beneficiaryTravelInfo entries. The statement nests arrays of spouseFinancialsInfo and
 * dependentFinancialsInfo, and all three repeat the assetInfo, debitInfo, expenseInfo and
 * incomeInfo members. Every value-type member is paired with an XmlIgnore'd bool named after it
 * plus "Specified", and callers must set both halves of each pair themselves.
 */
namespace FenvoMex.ESService {
    using System.Xml.Serialization;
    using System;
    
    
    /// <summary>
    /// One spouse's figures inside a financial statement. The assets, debits, expenses, incomeYear
    /// and incomes members are declared again, with the same names and types, in
    /// dependentFinancialsInfo and financialStatementInfo. There is no shared base type, so a
    /// change to one copy does not reach the others. DebuggerStepThrough makes the debugger step
    /// over every accessor here, and DesignerCategory("code") makes the designer open the class as
    /// code.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class spouseFinancialsInfo {
        
        /// <summary>
        /// Null and empty are not the same on the wire. With no null-handling attribute, a null
        /// array produces no element at all, while an empty array produces an element with no
        /// items. After reading XML that lacks the element, the array stays null, so code that
        /// walks it must check for null first.
        /// </summary>
        private assetInfo[] assetsField;
        
        /// <summary>
        /// A single debitInfo, not an array like assets, expenses and incomes, so this record
        /// carries at most one debit amount. A null reference leaves the element out.
        /// </summary>
        private debitInfo debitsField;
        
        private expenseInfo[] expensesField;
        
        /// <summary>
        /// An int defaults to 0. So 0 with incomeYearFieldSpecified false means "not given", while
        /// 0 with the flag true is a real value that gets written out.
        /// </summary>
        private int incomeYearField;
        
        /// <summary>
        /// Backing flag for incomeYearSpecified. It starts false, so incomeYear is not written
        /// until a caller sets the flag or the serializer sets it on reading an incomeYear element.
        /// </summary>
        private bool incomeYearFieldSpecified;
        
        private incomeInfo[] incomesField;
        
        /// <summary>
        /// false is both the default and a possible real answer. Only
        /// livedWithPatientFieldSpecified tells "answered no" apart from "not answered".
        /// </summary>
        private bool livedWithPatientField;
        
        private bool livedWithPatientFieldSpecified;
        
        /// <summary>
        /// As with livedWithPatientField, a bare false here is ambiguous without
        /// validDependentFieldSpecified.
        /// </summary>
        private bool validDependentField;
        
        private bool validDependentFieldSpecified;
        
        /// <summary>
        /// Reference to a spouseInfo record for this entry. If it is null, the serializer writes no
        /// spouse element.
        /// </summary>
        private spouseInfo spouseField;
        
        /// <summary>
        /// The getter hands back the stored array itself, not a copy. Changing an element through
        /// the returned array changes this object's data, and assigning a new array replaces the
        /// stored one.
        /// </summary>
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
        
        /// <summary>
        /// Setting this value does not touch incomeYearSpecified. For example, assigning 5 while
        /// the flag stays false still writes no incomeYear element, and the 5 is silently dropped
        /// on the wire.
        /// </summary>
        public int incomeYear {
            get {
                return this.incomeYearField;
            }
            set {
                this.incomeYearField = value;
            }
        }
        
        /// <summary>
        /// XmlSerializer pairs this flag with incomeYear purely by its name: the member name plus
        /// "Specified". XmlIgnore keeps the flag from being written as an element of its own. If
        /// either name is changed so they no longer match, the pairing is lost and incomeYear is
        /// written every time, even when it holds the default 0.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool incomeYearSpecified {
            get {
                return this.incomeYearFieldSpecified;
            }
            set {
                this.incomeYearFieldSpecified = value;
            }
        }
        
        public incomeInfo[] incomes {
            get {
                return this.incomesField;
            }
            set {
                this.incomesField = value;
            }
        }
        
        /// <summary>
        /// Written only when livedWithPatientSpecified is true. Reading XML that contains the
        /// element sets both this value and that flag.
        /// </summary>
        public bool livedWithPatient {
            get {
                return this.livedWithPatientField;
            }
            set {
                this.livedWithPatientField = value;
            }
        }
        
        /// <summary>
        /// Must be set to true alongside livedWithPatient for a false answer to reach the XML.
        /// Otherwise a deliberate false looks the same as a missing answer.
        /// </summary>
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
        
        /// <summary>
        /// Controls whether validDependent is written. Its name must stay exactly "validDependent"
        /// plus "Specified" for the serializer to link the two.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool validDependentSpecified {
            get {
                return this.validDependentFieldSpecified;
            }
            set {
                this.validDependentFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Plain reference store with no null check. A caller that reads spouse.* after
        /// deserializing must allow for the element having been absent.
        /// </summary>
        public spouseInfo spouse {
            get {
                return this.spouseField;
            }
            set {
                this.spouseField = value;
            }
        }
    }
    
    /// <summary>
    /// One asset entry: an optional decimal amount and a free-text assetType. Nothing here
    /// restricts which type strings are accepted.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class assetInfo {
        
        /// <summary>
        /// For example, amount 1500.25 with amountFieldSpecified true is written as an amount
        /// element. If the flag is left false, the element is left out and a reader sees amount 0
        /// with amountSpecified false.
        /// </summary>
        private decimal amountField;
        
        private bool amountFieldSpecified;
        
        /// <summary>
        /// Stored exactly as given, with no list of allowed values enforced. A null string produces
        /// no assetType element.
        /// </summary>
        private string assetTypeField;
        
        /// <summary>
        /// The setter stores only the amount. amountSpecified has to be set separately for the
        /// value to be written.
        /// </summary>
        public decimal amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
        
        /// <summary>
        /// Set by the serializer when an amount element is read, and left false when it is absent.
        /// This lets code tell a true zero amount from a missing one.
        /// </summary>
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
    
    /// <summary>
    /// Holds a single optional decimal amount with its Specified flag and nothing else. It is used
    /// as the one debits member of each financial record.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class debitInfo {
        
        /// <summary>
        /// Defaults to 0m. Whether that 0 is real or simply unset is carried only by
        /// amountFieldSpecified.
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
        /// Must be true for amount to appear in the output. An amount assigned without setting this
        /// flag is silently not written.
        /// </summary>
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
    
    /// <summary>
    /// One expense entry, shaped like assetInfo but with expenseType as its text member. The two
    /// classes are separate types, so one cannot be passed where the other is expected.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class expenseInfo {
        
        /// <summary>
        /// Defaults to 0m. It is meaningful only when amountFieldSpecified is true.
        /// </summary>
        private decimal amountField;
        
        private bool amountFieldSpecified;
        
        /// <summary>
        /// Free text with no validation. A null value leaves the expenseType element out.
        /// </summary>
        private string expenseTypeField;
        
        public decimal amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
        
        /// <summary>
        /// Pairs with amount by name. For example, an expense read from XML with no amount element
        /// has amount 0 and this flag false.
        /// </summary>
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
    
    /// <summary>
    /// One income entry. It matches expenseInfo except that its text member is named plainly
    /// "type", and since no element name is given, that becomes the XML element name as well.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class incomeInfo {
        
        /// <summary>
        /// Defaults to 0m. It is written only when amountFieldSpecified is true.
        /// </summary>
        private decimal amountField;
        
        private bool amountFieldSpecified;
        
        /// <summary>
        /// Stored as given. A null value is omitted from the output.
        /// </summary>
        private string typeField;
        
        public decimal amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
        
        /// <summary>
        /// The serializer sets this flag when an amount element is present. Code creating an
        /// incomeInfo must set it to get the amount written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool amountSpecified {
            get {
                return this.amountFieldSpecified;
            }
            set {
                this.amountFieldSpecified = value;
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
    
    /// <summary>
    /// Personal details for one dependent. dob and startDate are held as strings, while endDate is
    /// a DateTime with its own Specified flag, so the three dates are not handled alike.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class dependentInfo {
        
        /// <summary>
        /// Kept as the exact text supplied, with no parsing. A malformed value passes through
        /// unchanged and is written back as it came.
        /// </summary>
        private string dobField;
        
        /// <summary>
        /// Defaults to DateTime.MinValue when unset, so endDateFieldSpecified is the only reliable
        /// sign that a real end date exists. On output, the serializer writes the time-zone part
        /// according to the value's DateTimeKind.
        /// </summary>
        private System.DateTime endDateField;
        
        private bool endDateFieldSpecified;
        
        private string familyNameField;
        
        private string genderField;
        
        private string givenNameField;
        
        private string middleNameField;
        
        private string relationshipField;
        
        /// <summary>
        /// Array of ssnInfo entries for this dependent. Null leaves the element out, and the getter
        /// returns the stored array itself rather than a copy.
        /// </summary>
        private ssnInfo[] ssnsField;
        
        /// <summary>
        /// A string, unlike endDate. Comparing the start date with the end date first requires
        /// parsing this text, and nothing here checks that it parses.
        /// </summary>
        private string startDateField;
        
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
        
        /// <summary>
        /// Must be set for endDate to be written. Reading an endDate element sets it to true.
        /// </summary>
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
        
        /// <summary>
        /// Returns the stored ssnInfo array itself. Edits made through the result change this
        /// dependent's data directly.
        /// </summary>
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
    
    /// <summary>
    /// One dependent's figures in a financial statement. It repeats spouseFinancialsInfo's members
    /// field for field and adds support, schooling and income flags plus a link to the dependent's
    /// personal details. Each bool and decimal has its own Specified flag.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class dependentFinancialsInfo {
        
        /// <summary>
        /// Same null-versus-empty rule as the other assets arrays: null writes nothing, empty
        /// writes an element with no entries.
        /// </summary>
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
        
        /// <summary>
        /// Stored independently of contributedToSupportField. Setting an amount of 200 does not
        /// make contributedToSupport true, and contributedToSupport can be true with no amount
        /// given.
        /// </summary>
        private decimal amountContributedToSupportField;
        
        private bool amountContributedToSupportFieldSpecified;
        
        private bool attendedSchoolField;
        
        private bool attendedSchoolFieldSpecified;
        
        private bool contributedToSupportField;
        
        private bool contributedToSupportFieldSpecified;
        
        /// <summary>
        /// Reference to the dependent's personal record. Its property shares the name dependentInfo
        /// with its type, which C# allows; inside this class the bare name means the property or
        /// the type depending on how it is used.
        /// </summary>
        private dependentInfo dependentInfoField;
        
        /// <summary>
        /// hasIncome is not derived from the incomes array. An entry can carry incomes while
        /// hasIncome is false or unset, and the two are written exactly as set.
        /// </summary>
        private bool hasIncomeField;
        
        private bool hasIncomeFieldSpecified;
        
        /// <summary>
        /// Like the other flags, false here is ambiguous unless
        /// incapableOfSelfSupportFieldSpecified is checked.
        /// </summary>
        private bool incapableOfSelfSupportField;
        
        private bool incapableOfSelfSupportFieldSpecified;
        
        private bool incomeAvailableToPatientField;
        
        private bool incomeAvailableToPatientFieldSpecified;
        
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
        
        /// <summary>
        /// Separate from financialStatementInfo.incomeYear. Nothing keeps a dependent's year equal
        /// to the statement's year.
        /// </summary>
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
        
        /// <summary>
        /// Written only when amountContributedToSupportSpecified is true. For example, 0 with the
        /// flag true writes an explicit zero, while 0 with the flag false writes nothing.
        /// </summary>
        public decimal amountContributedToSupport {
            get {
                return this.amountContributedToSupportField;
            }
            set {
                this.amountContributedToSupportField = value;
            }
        }
        
        /// <summary>
        /// Name-matched to amountContributedToSupport. Renaming either member breaks the link, and
        /// the amount would then be written every time.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool amountContributedToSupportSpecified {
            get {
                return this.amountContributedToSupportFieldSpecified;
            }
            set {
                this.amountContributedToSupportFieldSpecified = value;
            }
        }
        
        public bool attendedSchool {
            get {
                return this.attendedSchoolField;
            }
            set {
                this.attendedSchoolField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attendedSchoolSpecified {
            get {
                return this.attendedSchoolFieldSpecified;
            }
            set {
                this.attendedSchoolFieldSpecified = value;
            }
        }
        
        public bool contributedToSupport {
            get {
                return this.contributedToSupportField;
            }
            set {
                this.contributedToSupportField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool contributedToSupportSpecified {
            get {
                return this.contributedToSupportFieldSpecified;
            }
            set {
                this.contributedToSupportFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Null means no dependentInfo element is written or was read. Code reading given names or
        /// dates through it must check for null first.
        /// </summary>
        public dependentInfo dependentInfo {
            get {
                return this.dependentInfoField;
            }
            set {
                this.dependentInfoField = value;
            }
        }
        
        /// <summary>
        /// Written only when hasIncomeSpecified is true, whatever the incomes array holds.
        /// </summary>
        public bool hasIncome {
            get {
                return this.hasIncomeField;
            }
            set {
                this.hasIncomeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hasIncomeSpecified {
            get {
                return this.hasIncomeFieldSpecified;
            }
            set {
                this.hasIncomeFieldSpecified = value;
            }
        }
        
        public bool incapableOfSelfSupport {
            get {
                return this.incapableOfSelfSupportField;
            }
            set {
                this.incapableOfSelfSupportField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool incapableOfSelfSupportSpecified {
            get {
                return this.incapableOfSelfSupportFieldSpecified;
            }
            set {
                this.incapableOfSelfSupportFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Written only when incomeAvailableToPatientSpecified is true. Reading sets both the value
        /// and the flag.
        /// </summary>
        public bool incomeAvailableToPatient {
            get {
                return this.incomeAvailableToPatientField;
            }
            set {
                this.incomeAvailableToPatientField = value;
            }
        }
        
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
    
    /// <summary>
    /// The statement itself. It holds the filer's own assets, debits, expenses, incomeYear and
    /// incomes, plus arrays of spouse and dependent records that each repeat those same members. It
    /// also carries a few household facts, each gated by its own Specified flag.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class financialStatementInfo {
        
        private assetInfo[] assetsField;
        
        private debitInfo debitsField;
        
        private expenseInfo[] expensesField;
        
        private int incomeYearField;
        
        private bool incomeYearFieldSpecified;
        
        private incomeInfo[] incomesField;
        
        /// <summary>
        /// Defaults to 0m. It is written only when contributionToSpouseFieldSpecified is true.
        /// </summary>
        private decimal contributionToSpouseField;
        
        private bool contributionToSpouseFieldSpecified;
        
        /// <summary>
        /// Each entry is a full dependentFinancialsInfo. The array length is not tied to
        /// numberOfDependentChildrenField.
        /// </summary>
        private dependentFinancialsInfo[] dependentFinancialsListField;
        
        private bool marriedLastCalendarYearField;
        
        private bool marriedLastCalendarYearFieldSpecified;
        
        /// <summary>
        /// Stored as given, not counted from dependentFinancialsListField. For example, a value of
        /// 2 alongside three list entries is kept and written exactly that way.
        /// </summary>
        private int numberOfDependentChildrenField;
        
        private bool numberOfDependentChildrenFieldSpecified;
        
        /// <summary>
        /// An array, so any number of spouse entries can be held. Nothing here limits or checks
        /// that count, or compares it with marriedLastCalendarYearField.
        /// </summary>
        private spouseFinancialsInfo[] spouseFinancialsListField;
        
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool incomeYearSpecified {
            get {
                return this.incomeYearFieldSpecified;
            }
            set {
                this.incomeYearFieldSpecified = value;
            }
        }
        
        public incomeInfo[] incomes {
            get {
                return this.incomesField;
            }
            set {
                this.incomesField = value;
            }
        }
        
        /// <summary>
        /// Written only when contributionToSpouseSpecified is true. A value set without that flag
        /// never reaches the XML.
        /// </summary>
        public decimal contributionToSpouse {
            get {
                return this.contributionToSpouseField;
            }
            set {
                this.contributionToSpouseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool contributionToSpouseSpecified {
            get {
                return this.contributionToSpouseFieldSpecified;
            }
            set {
                this.contributionToSpouseFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// The getter returns the stored array itself. Adding entries means assigning a new, larger
        /// array, because C# arrays have a fixed length.
        /// </summary>
        public dependentFinancialsInfo[] dependentFinancialsList {
            get {
                return this.dependentFinancialsListField;
            }
            set {
                this.dependentFinancialsListField = value;
            }
        }
        
        /// <summary>
        /// false is the default, so marriedLastCalendarYearSpecified decides whether a false answer
        /// is written at all.
        /// </summary>
        public bool marriedLastCalendarYear {
            get {
                return this.marriedLastCalendarYearField;
            }
            set {
                this.marriedLastCalendarYearField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool marriedLastCalendarYearSpecified {
            get {
                return this.marriedLastCalendarYearFieldSpecified;
            }
            set {
                this.marriedLastCalendarYearFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Must be paired with numberOfDependentChildrenSpecified. Without it, a count of 0 is
        /// indistinguishable from "not given".
        /// </summary>
        public int numberOfDependentChildren {
            get {
                return this.numberOfDependentChildrenField;
            }
            set {
                this.numberOfDependentChildrenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfDependentChildrenSpecified {
            get {
                return this.numberOfDependentChildrenFieldSpecified;
            }
            set {
                this.numberOfDependentChildrenFieldSpecified = value;
            }
        }
        
        public spouseFinancialsInfo[] spouseFinancialsList {
            get {
                return this.spouseFinancialsListField;
            }
            set {
                this.spouseFinancialsListField = value;
            }
        }
    }
    
    /// <summary>
    /// Certification details for one travel entry: a decimal amount, a DateTime and an eligibility
    /// flag. Each is written only when its own Specified flag is true.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class beneficiaryTravelInfo {
        
        /// <summary>
        /// Defaults to 0m. It is meaningful only when amountCertifiedFieldSpecified is true.
        /// </summary>
        private decimal amountCertifiedField;
        
        private bool amountCertifiedFieldSpecified;
        
        /// <summary>
        /// Defaults to DateTime.MinValue when unset. dateCertifiedFieldSpecified is what marks a
        /// real certification date.
        /// </summary>
        private System.DateTime dateCertifiedField;
        
        private bool dateCertifiedFieldSpecified;
        
        /// <summary>
        /// Kept apart from the amount and date. eligible can be false while an amount is certified,
        /// and it is stored exactly as set.
        /// </summary>
        private bool eligibleField;
        
        private bool eligibleFieldSpecified;
        
        public decimal amountCertified {
            get {
                return this.amountCertifiedField;
            }
            set {
                this.amountCertifiedField = value;
            }
        }
        
        /// <summary>
        /// Name-matched to amountCertified by the serializer. Setting the amount alone writes
        /// nothing.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool amountCertifiedSpecified {
            get {
                return this.amountCertifiedFieldSpecified;
            }
            set {
                this.amountCertifiedFieldSpecified = value;
            }
        }
        
        public System.DateTime dateCertified {
            get {
                return this.dateCertifiedField;
            }
            set {
                this.dateCertifiedField = value;
            }
        }
        
        /// <summary>
        /// Must be true for dateCertified to be written. Reading a dateCertified element sets it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dateCertifiedSpecified {
            get {
                return this.dateCertifiedFieldSpecified;
            }
            set {
                this.dateCertifiedFieldSpecified = value;
            }
        }
        
        public bool eligible {
            get {
                return this.eligibleField;
            }
            set {
                this.eligibleField = value;
            }
        }
        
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
    
    /// <summary>
    /// Groups the financial data: travel entries, one financialStatementInfo and one
    /// incomeTestInfo. Each reference or array is written only when it is not null.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class financialsInfo {
        
        /// <summary>
        /// Array of beneficiaryTravelInfo. Null writes nothing, and the getter hands back the
        /// stored array, not a copy.
        /// </summary>
        private beneficiaryTravelInfo[] beneficiaryTravelsField;
        
        /// <summary>
        /// Single statement reference. A null value means no statement element, so readers must
        /// check it before walking the nested spouse and dependent lists.
        /// </summary>
        private financialStatementInfo financialStatementField;
        
        /// <summary>
        /// Reference to an incomeTestInfo record. It is stored and returned as given.
        /// </summary>
        private incomeTestInfo incomeTestField;
        
        public beneficiaryTravelInfo[] beneficiaryTravels {
            get {
                return this.beneficiaryTravelsField;
            }
            set {
                this.beneficiaryTravelsField = value;
            }
        }
        
        public financialStatementInfo financialStatement {
            get {
                return this.financialStatementField;
            }
            set {
                this.financialStatementField = value;
            }
        }
        
        public incomeTestInfo incomeTest {
            get {
                return this.incomeTestField;
            }
            set {
                this.incomeTestField = value;
            }
        }
    }
    
    /// <summary>
    /// Fee-basis details: an authorization range, a report date and three text members. The dates
    /// are DateTimes, each with its own Specified flag.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class feeBasisInfo {
        
        /// <summary>
        /// The From date and authorizationToDateField are not checked against each other. A From
        /// date later than the To date is stored and written unchanged.
        /// </summary>
        private System.DateTime authorizationFromDateField;
        
        private bool authorizationFromDateFieldSpecified;
        
        private System.DateTime authorizationToDateField;
        
        private bool authorizationToDateFieldSpecified;
        
        private string programField;
        
        /// <summary>
        /// Defaults to DateTime.MinValue. reportDateFieldSpecified tells whether a real report date
        /// was given.
        /// </summary>
        private System.DateTime reportDateField;
        
        private bool reportDateFieldSpecified;
        
        /// <summary>
        /// Free text with no validation. A null value is left out of the output.
        /// </summary>
        private string reportSiteField;
        
        private string treatmentTypeField;
        
        public System.DateTime authorizationFromDate {
            get {
                return this.authorizationFromDateField;
            }
            set {
                this.authorizationFromDateField = value;
            }
        }
        
        /// <summary>
        /// Must be set together with authorizationFromDate. Otherwise the start of the range is
        /// silently not written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authorizationFromDateSpecified {
            get {
                return this.authorizationFromDateFieldSpecified;
            }
            set {
                this.authorizationFromDateFieldSpecified = value;
            }
        }
        
        public System.DateTime authorizationToDate {
            get {
                return this.authorizationToDateField;
            }
            set {
                this.authorizationToDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authorizationToDateSpecified {
            get {
                return this.authorizationToDateFieldSpecified;
            }
            set {
                this.authorizationToDateFieldSpecified = value;
            }
        }
        
        public string program {
            get {
                return this.programField;
            }
            set {
                this.programField = value;
            }
        }
        
        /// <summary>
        /// Written only when reportDateSpecified is true.
        /// </summary>
        public System.DateTime reportDate {
            get {
                return this.reportDateField;
            }
            set {
                this.reportDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reportDateSpecified {
            get {
                return this.reportDateFieldSpecified;
            }
            set {
                this.reportDateFieldSpecified = value;
            }
        }
        
        public string reportSite {
            get {
                return this.reportSiteField;
            }
            set {
                this.reportSiteField = value;
            }
        }
        
        public string treatmentType {
            get {
                return this.treatmentTypeField;
            }
            set {
                this.treatmentTypeField = value;
            }
        }
    }
    
    /// <summary>
    /// Three indicator bools, each with a Specified flag. Two of them have a text companion:
    /// agentOrangeLocation and radiationExposureMethod. envContaminantsInd has no text member of
    /// its own.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class specialFactorsInfo {
        
        /// <summary>
        /// Not linked to agentOrangeLocationField. A location can be stored while this is false or
        /// unset, and each is written as set.
        /// </summary>
        private bool agentOrangeIndField;
        
        private bool agentOrangeIndFieldSpecified;
        
        /// <summary>
        /// Free text, written whenever it is not null, regardless of agentOrangeInd or its flag.
        /// </summary>
        private string agentOrangeLocationField;
        
        private bool envContaminantsIndField;
        
        private bool envContaminantsIndFieldSpecified;
        
        private bool radiationExposureIndField;
        
        private bool radiationExposureIndFieldSpecified;
        
        /// <summary>
        /// Stored independently of radiationExposureIndField. Nothing clears it when the indicator
        /// is false.
        /// </summary>
        private string radiationExposureMethodField;
        
        public bool agentOrangeInd {
            get {
                return this.agentOrangeIndField;
            }
            set {
                this.agentOrangeIndField = value;
            }
        }
        
        /// <summary>
        /// Must be true for agentOrangeInd to be written. Without it, a false indicator and a
        /// missing one look the same.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool agentOrangeIndSpecified {
            get {
                return this.agentOrangeIndFieldSpecified;
            }
            set {
                this.agentOrangeIndFieldSpecified = value;
            }
        }
        
        public string agentOrangeLocation {
            get {
                return this.agentOrangeLocationField;
            }
            set {
                this.agentOrangeLocationField = value;
            }
        }
        
        public bool envContaminantsInd {
            get {
                return this.envContaminantsIndField;
            }
            set {
                this.envContaminantsIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool envContaminantsIndSpecified {
            get {
                return this.envContaminantsIndFieldSpecified;
            }
            set {
                this.envContaminantsIndFieldSpecified = value;
            }
        }
        
        public bool radiationExposureInd {
            get {
                return this.radiationExposureIndField;
            }
            set {
                this.radiationExposureIndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool radiationExposureIndSpecified {
            get {
                return this.radiationExposureIndFieldSpecified;
            }
            set {
                this.radiationExposureIndFieldSpecified = value;
            }
        }
        
        public string radiationExposureMethod {
            get {
                return this.radiationExposureMethodField;
            }
            set {
                this.radiationExposureMethodField = value;
            }
        }
    }
    
    /// <summary>
    /// One rated disability entry. Its three dates are strings kept as given, with no parsing.
    /// percentage and serviceConnected are value types with their own Specified flags.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ratedDisabilityInfo {
        
        private string diagnosticExtremityField;
        
        private string disabilityField;
        
        private string originalEffectiveRatingDateField;
        
        /// <summary>
        /// An int with no range check. For example, 150 or -5 is stored and written unchanged, and
        /// 0 means "not given" only when percentageFieldSpecified is false.
        /// </summary>
        private int percentageField;
        
        private bool percentageFieldSpecified;
        
        /// <summary>
        /// Text kept as supplied. Comparing it with originalEffectiveRatingDateField requires
        /// parsing both strings first.
        /// </summary>
        private string ratingDateField;
        
        private bool serviceConnectedField;
        
        private bool serviceConnectedFieldSpecified;
        
        public string diagnosticExtremity {
            get {
                return this.diagnosticExtremityField;
            }
            set {
                this.diagnosticExtremityField = value;
            }
        }
        
        public string disability {
            get {
                return this.disabilityField;
            }
            set {
                this.disabilityField = value;
            }
        }
        
        public string originalEffectiveRatingDate {
            get {
                return this.originalEffectiveRatingDateField;
            }
            set {
                this.originalEffectiveRatingDateField = value;
            }
        }
        
        public int percentage {
            get {
                return this.percentageField;
            }
            set {
                this.percentageField = value;
            }
        }
        
        /// <summary>
        /// Name-matched to percentage. A percentage set without this flag is silently not written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool percentageSpecified {
            get {
                return this.percentageFieldSpecified;
            }
            set {
                this.percentageFieldSpecified = value;
            }
        }
        
        public string ratingDate {
            get {
                return this.ratingDateField;
            }
            set {
                this.ratingDateField = value;
            }
        }
        
        public bool serviceConnected {
            get {
                return this.serviceConnectedField;
            }
            set {
                this.serviceConnectedField = value;
            }
        }
        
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
    
    /// <summary>
    /// An award summary that holds the ratedDisabilityInfo entries along with award-wide flags and
    /// percentages. awardDate and the combined effective date are strings, while
    /// permanentAndTotalEffectiveDate is a DateTime.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class serviceConnectionAwardInfo {
        
        private string awardDateField;
        
        private string combinedServiceConnectedPercentageEffectiveDateField;
        
        private bool permanentAndTotalField;
        
        private bool permanentAndTotalFieldSpecified;
        
        /// <summary>
        /// Defaults to DateTime.MinValue. permanentAndTotalEffectiveDateFieldSpecified is what
        /// marks a real date.
        /// </summary>
        private System.DateTime permanentAndTotalEffectiveDateField;
        
        private bool permanentAndTotalEffectiveDateFieldSpecified;
        
        /// <summary>
        /// Each entry has its own percentage. Nothing here combines them into
        /// serviceConnectedPercentageField.
        /// </summary>
        private ratedDisabilityInfo[] ratedDisabilitiesField;
        
        private bool serviceConnectedIndicatorField;
        
        private bool serviceConnectedIndicatorFieldSpecified;
        
        /// <summary>
        /// Stored as set, not computed from ratedDisabilitiesField. For example, entries rated 30
        /// and 20 leave this at whatever value the caller assigned, including an unset 0.
        /// </summary>
        private int serviceConnectedPercentageField;
        
        private bool serviceConnectedPercentageFieldSpecified;
        
        /// <summary>
        /// false is the default, so unemployableFieldSpecified decides whether a false answer is
        /// written.
        /// </summary>
        private bool unemployableField;
        
        private bool unemployableFieldSpecified;
        
        public string awardDate {
            get {
                return this.awardDateField;
            }
            set {
                this.awardDateField = value;
            }
        }
        
        public string combinedServiceConnectedPercentageEffectiveDate {
            get {
                return this.combinedServiceConnectedPercentageEffectiveDateField;
            }
            set {
                this.combinedServiceConnectedPercentageEffectiveDateField = value;
            }
        }
        
        public bool permanentAndTotal {
            get {
                return this.permanentAndTotalField;
            }
            set {
                this.permanentAndTotalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool permanentAndTotalSpecified {
            get {
                return this.permanentAndTotalFieldSpecified;
            }
            set {
                this.permanentAndTotalFieldSpecified = value;
            }
        }
        
        public System.DateTime permanentAndTotalEffectiveDate {
            get {
                return this.permanentAndTotalEffectiveDateField;
            }
            set {
                this.permanentAndTotalEffectiveDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool permanentAndTotalEffectiveDateSpecified {
            get {
                return this.permanentAndTotalEffectiveDateFieldSpecified;
            }
            set {
                this.permanentAndTotalEffectiveDateFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// The getter returns the stored array itself. A null value leaves the ratedDisabilities
        /// element out entirely.
        /// </summary>
        public ratedDisabilityInfo[] ratedDisabilities {
            get {
                return this.ratedDisabilitiesField;
            }
            set {
                this.ratedDisabilitiesField = value;
            }
        }
        
        public bool serviceConnectedIndicator {
            get {
                return this.serviceConnectedIndicatorField;
            }
            set {
                this.serviceConnectedIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool serviceConnectedIndicatorSpecified {
            get {
                return this.serviceConnectedIndicatorFieldSpecified;
            }
            set {
                this.serviceConnectedIndicatorFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Written only when serviceConnectedPercentageSpecified is true. No range is enforced on
        /// the value.
        /// </summary>
        public int serviceConnectedPercentage {
            get {
                return this.serviceConnectedPercentageField;
            }
            set {
                this.serviceConnectedPercentageField = value;
            }
        }
        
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
    
    /// <summary>
    /// Holds two strings and no value types, so it has no Specified flags. Each member is written
    /// whenever it is not null.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class eligibilityInfo {
        
        /// <summary>
        /// Text, not a bool. Whatever string is supplied is carried unchanged, with no check on its
        /// content.
        /// </summary>
        private string indicatorField;
        
        private string typeField;
        
        public string indicator {
            get {
                return this.indicatorField;
            }
            set {
                this.indicatorField = value;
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
    
    /// <summary>
    /// Verification and diagnosis details. Four value-type members each have a Specified flag,
    /// while the facility, treatment and method members are plain strings.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class noseThroatRadiumInfo {
        
        private string determinationFacilityField;
        
        /// <summary>
        /// false is the default, so diagnosedWithCancerFieldSpecified is the only way to tell an
        /// answered "no" from a missing answer.
        /// </summary>
        private bool diagnosedWithCancerField;
        
        private bool diagnosedWithCancerFieldSpecified;
        
        /// <summary>
        /// diagnosisVerifiedDateField and verificationDateField are separate DateTimes. Neither is
        /// checked against the other, and each defaults to DateTime.MinValue when unset.
        /// </summary>
        private System.DateTime diagnosisVerifiedDateField;
        
        private bool diagnosisVerifiedDateFieldSpecified;
        
        private bool fromAviatorServiceBefore1955Field;
        
        private bool fromAviatorServiceBefore1955FieldSpecified;
        
        private bool fromSubmarinerServiceBefore1965Field;
        
        private bool fromSubmarinerServiceBefore1965FieldSpecified;
        
        /// <summary>
        /// A string rather than a bool, so its value is whatever text is supplied. It has no
        /// Specified flag and is written whenever it is not null.
        /// </summary>
        private string receivingTreatmentField;
        
        private System.DateTime verificationDateField;
        
        private bool verificationDateFieldSpecified;
        
        private string verificationFacilityField;
        
        private string verificationMethodField;
        
        public string determinationFacility {
            get {
                return this.determinationFacilityField;
            }
            set {
                this.determinationFacilityField = value;
            }
        }
        
        public bool diagnosedWithCancer {
            get {
                return this.diagnosedWithCancerField;
            }
            set {
                this.diagnosedWithCancerField = value;
            }
        }
        
        /// <summary>
        /// Must be true for diagnosedWithCancer to be written. The serializer sets it when it reads
        /// a diagnosedWithCancer element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diagnosedWithCancerSpecified {
            get {
                return this.diagnosedWithCancerFieldSpecified;
            }
            set {
                this.diagnosedWithCancerFieldSpecified = value;
            }
        }
        
        public System.DateTime diagnosisVerifiedDate {
            get {
                return this.diagnosisVerifiedDateField;
            }
            set {
                this.diagnosisVerifiedDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diagnosisVerifiedDateSpecified {
            get {
                return this.diagnosisVerifiedDateFieldSpecified;
            }
            set {
                this.diagnosisVerifiedDateFieldSpecified = value;
            }
        }
        
        public bool fromAviatorServiceBefore1955 {
            get {
                return this.fromAviatorServiceBefore1955Field;
            }
            set {
                this.fromAviatorServiceBefore1955Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fromAviatorServiceBefore1955Specified {
            get {
                return this.fromAviatorServiceBefore1955FieldSpecified;
            }
            set {
                this.fromAviatorServiceBefore1955FieldSpecified = value;
            }
        }
        
        public bool fromSubmarinerServiceBefore1965 {
            get {
                return this.fromSubmarinerServiceBefore1965Field;
            }
            set {
                this.fromSubmarinerServiceBefore1965Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fromSubmarinerServiceBefore1965Specified {
            get {
                return this.fromSubmarinerServiceBefore1965FieldSpecified;
            }
            set {
                this.fromSubmarinerServiceBefore1965FieldSpecified = value;
            }
        }
        
        public string receivingTreatment {
            get {
                return this.receivingTreatmentField;
            }
            set {
                this.receivingTreatmentField = value;
            }
        }
        
        /// <summary>
        /// Written only when verificationDateSpecified is true. A date assigned without that flag
        /// is dropped on output.
        /// </summary>
        public System.DateTime verificationDate {
            get {
                return this.verificationDateField;
            }
            set {
                this.verificationDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool verificationDateSpecified {
            get {
                return this.verificationDateFieldSpecified;
            }
            set {
                this.verificationDateFieldSpecified = value;
            }
        }
        
        public string verificationFacility {
            get {
                return this.verificationFacilityField;
            }
            set {
                this.verificationFacilityField = value;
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
    
    /// <summary>
    /// One benefit entry: an indicator bool with its Specified flag and a text type. It has no
    /// amount member; the only amount is checkAmount on monetaryBenefitAwardInfo.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class monetaryBenefitInfo {
        
        /// <summary>
        /// Written only when monetaryBenefitIndicatorFieldSpecified is true. Otherwise a false here
        /// is indistinguishable from a missing value.
        /// </summary>
        private bool monetaryBenefitIndicatorField;
        
        private bool monetaryBenefitIndicatorFieldSpecified;
        
        private string typeField;
        
        public bool monetaryBenefitIndicator {
            get {
                return this.monetaryBenefitIndicatorField;
            }
            set {
                this.monetaryBenefitIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool monetaryBenefitIndicatorSpecified {
            get {
                return this.monetaryBenefitIndicatorFieldSpecified;
            }
            set {
                this.monetaryBenefitIndicatorFieldSpecified = value;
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
    
    /// <summary>
    /// An award made of one optional checkAmount and an array of monetaryBenefitInfo entries.
    /// Nothing derives the amount from the entries or checks one against the other.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class monetaryBenefitAwardInfo {
        
        /// <summary>
        /// Defaults to 0m. It is meaningful only when checkAmountFieldSpecified is true, and it is
        /// stored exactly as set.
        /// </summary>
        private decimal checkAmountField;
        
        private bool checkAmountFieldSpecified;
        
        private monetaryBenefitInfo[] monetaryBenefitsField;
        
        public decimal checkAmount {
            get {
                return this.checkAmountField;
            }
            set {
                this.checkAmountField = value;
            }
        }
        
        /// <summary>
        /// Name-matched to checkAmount. For example, checkAmount 0 with this flag true writes an
        /// explicit zero, while with the flag false no checkAmount element is written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool checkAmountSpecified {
            get {
                return this.checkAmountFieldSpecified;
            }
            set {
                this.checkAmountFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Returns the stored array itself. A null value leaves the element out, and an empty array
        /// writes an element with no entries.
        /// </summary>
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
