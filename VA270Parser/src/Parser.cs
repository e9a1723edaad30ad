/*
 * Reads an X12 270 eligibility inquiry into in-memory objects and produces 271 eligibility
 * responses from them in two ways. Parse270 must run first. It fills the information source,
 * receiver, subscriber, dependent and envelope fields, and it records the input's separator
 * characters, which both builders need later. Build271 passes those objects, plus caller-supplied
 * EB and AAA data and the NearestVAFacility contact details, through ANSIWriter, then reorders the
 * finished text with SwapDMGandAAA. Build271InStagingTables writes the subscriber data into
 * staging tables through stored procedures, reads the response tree back and formats each row as a
 * segment line. REF, PRV, HI, DTP and trace segments stay raw, in input separators, until build
 * time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using AnsiParser5010;
using System.Data.SqlClient;
using System.Data;
using LANMEROShared;

namespace VA270Parser {
    /// <summary>
    /// One instance keeps the parsed inquiry between calls. Parse270 fills the public fields,
    /// callers may adjust them, and either builder reads them back. Each Parse270 call replaces
    /// every parsed object, so nothing from an earlier file carries over.
    /// </summary>
    public class Parser {
        /// <summary>
        /// Raw 270 text from the most recent Parse270 call.
        /// </summary>
        private string FileData;
        /// <summary>
        /// Subscriber data from loops 2000C and 2110C. This is the only patient object that either
        /// builder reads.
        /// </summary>
        public Patient PatientData;
        /// <summary>
        /// Filled from loops 2000D and 2110D by the same steps used for PatientData.
        /// </summary>
        public Patient DependentData;
        public InformationSource InfoSource;
        public InformationReceiver InfoReceiver;
        /// <summary>
        /// Parse270 only resets this to an empty object. Build271 writes its fields into the 2120C
        /// related-entity loop, so any facility details must be set between those two calls.
        /// </summary>
        public RelatedEntity NearestVAFacility;
        /// <summary>
        /// Parse270 replaces this list with the reader's own list, so reader errors and the
        /// birth-date check end up in one place. The initial empty list only stands until then.
        /// </summary>
        public List<string> ErrorList = new List<string>();

        /// <summary>
        /// Envelope values copied from the reader at the end of Parse270. Build271 writes them back
        /// with sender and receiver swapped.
        /// </summary>
        public string ISASender;
        public string ISAReceiver;
        public string ISAControlNumber;
        public string ISATestProductionFlag;
        public string GSSender;
        public string GSReceiver;
        public string GSControlNumber;
        /// <summary>
        /// Read from loop 000003 and echoed into the response through
        /// SetSubmitterTransactionIdentifier.
        /// </summary>
        public string SubmitterTransactionIdentifier;

        /// <summary>
        /// Separators of the parsed input, set by Parse270. Stored raw segments still use them, so
        /// Build271 maps them to '*', ':' and '^', and Build271InStagingTables splits on them.
        /// Until Parse270 runs, each holds the default char '\0'.
        /// </summary>
        private char InputElementSeparator;
        private char InputCompositeSeparator;
        private char InputRepetitionSeparator;
        private char InputSegmentSeparator;

        /// <summary>
        /// Settings for the reader and writer database. They are combined into a SQL Server
        /// connection string each time Parse270 or Build271 runs.
        /// </summary>
        private string Server;
        private string Database;
        private string Uid;
        private string Pwd;
        private string Timeout;

        /// <summary>
        /// Only stores the values. Nothing connects until Parse270 or Build271 runs, and Timeout is
        /// inserted into the connection string exactly as given.
        /// </summary>
        public Parser(string server, string database, string uid, string pwd, string timeout) {
            this.Server = server;
            this.Database = database;
            this.Uid = uid;
            this.Pwd = pwd;
            this.Timeout = timeout;
        }

        /// <summary>
        /// Parses the whole file first, then walks it with ReadNext in 270 loop order (000003,
        /// 2000A, 2000B, 2000C, 2110C, 2000D, 2110D) and copies named values out with Get. Each
        /// call recreates every result object.
        /// </summary>
        public void Parse270(string fileData) {
            FileData = fileData;

            // Uses SQL Server authentication with the stored user ID and password, built the same
            // way as in Build271.
            string connectionString = string.Format("Data Source={0};Initial Catalog={1};Integrated Security=False;User ID={2};Password={3};Timeout={4}", Server, Database, Uid, Pwd, Timeout);

            // A new reader is created on each call and given the database connection string. The
            // 270 text itself goes to ParseFile.
            ANSIReader ar = new ANSIReader(connectionString);
            ar.ParseFile(fileData, false);

            // Must follow ParseFile, because the separators come from the parsed input. Later code
            // needs them to translate or split the raw REF, PRV, HI, DTP and trace segments.
            ar.GetSeparators(out this.InputElementSeparator, out this.InputCompositeSeparator, out this.InputRepetitionSeparator, out this.InputSegmentSeparator);

            PatientData = new Patient();
            DependentData = new Patient();
            InfoSource = new InformationSource();
            InfoReceiver = new InformationReceiver();
            NearestVAFacility = new RelatedEntity();
            // Takes the list object the reader exposes instead of copying it, so the "Invalid
            // Birthdate" entry added below goes into the same list as the reader's own errors.
            this.ErrorList = ar.errorList;

            ar.ReadNext("000003");

            SubmitterTransactionIdentifier = ar.Get("Submitter.TransactionIdentifier");

            ar.ReadNext("2000A");

            InfoSource.EntityIdentifierCode = ar.Get("InformationSource.EntityIdentifierCode");
            InfoSource.EntityTypeQualifier = ar.Get("InformationSource.EntityTypeQualifier");
            InfoSource.LastName = ar.Get("InformationSource.LastName");
            InfoSource.FirstName = ar.Get("InformationSource.FirstName");
            InfoSource.IdentificationCodeQualifier = ar.Get("InformationSource.IdentificationCodeQualifier");
            InfoSource.PrimaryIdentifier = ar.Get("InformationSource.PrimaryIdentifier");

            ar.ReadNext("2000B");

            InfoReceiver.EntityIdentifierCode = ar.Get("InformationReceiver.EntityIdentifierCode");
            InfoReceiver.EntityTypeQualifier = ar.Get("InformationReceiver.EntityTypeQualifier");
            InfoReceiver.LastName = ar.Get("InformationReceiver.LastName");
            InfoReceiver.FirstName = ar.Get("InformationReceiver.FirstName");
            InfoReceiver.IdentificationCodeQualifier = ar.Get("InformationReceiver.IdentificationCodeQualifier");
            InfoReceiver.IdentificationNumber = ar.Get("InformationReceiver.IdentificationNumber");
            // Collects REF1 to REF9 in order and stops at the first empty value, so a gap ends the
            // list. With REF1 and REF2 set and REF3 empty, two are kept and REF4 is never read. At
            // most nine are kept.
            for (int i = 1; i < 10; i++) {
                string s = ar.Get("InformationReceiver.REF" + i.ToString());
                if (s != "")
                    InfoReceiver.RefSegments.Add(s);
                else
                    break;
            }
            InfoReceiver.AddressLine1 = ar.Get("InformationReceiver.AddressLine1");
            InfoReceiver.AddressLine2 = ar.Get("InformationReceiver.AddressLine2");
            InfoReceiver.City = ar.Get("InformationReceiver.City");
            InfoReceiver.State = ar.Get("InformationReceiver.State");
            InfoReceiver.Zip = ar.Get("InformationReceiver.Zip");

            // Subscriber loop. Trace numbers come first, then name and identifier, birth date,
            // REFs, address, and the raw PRV, HI and DTP segments.
            ar.ReadNext("2000C");

            // Up to two trace numbers are read. A TRN object is added only when its trace number
            // is non-empty. The whole raw segment is kept in TraceSegment because Build271 echoes
            // that segment instead of rebuilding it from its parts.
            string trn = ar.Get("Subscriber.TraceNumber1");
            if (!string.IsNullOrEmpty(trn)) {
                TRN t = new TRN();
                t.TraceNumber = trn;
                t.TraceAssigningEntityIdentifier = ar.Get("Subscriber.TraceAssigningEntityIdentifier1");
                t.TraceAssigningEntityAdditionalIdentifier = ar.Get("Subscriber.TraceAssigningEntityAdditionalIdentifier1");
                t.TraceSegment = ar.Get("Subscriber.TraceSegment1");
                PatientData.TraceNumbers.Add(t);
            }

            trn = ar.Get("Subscriber.TraceNumber2");
            if (!string.IsNullOrEmpty(trn)) {
                TRN t = new TRN();
                t.TraceNumber = trn;
                t.TraceAssigningEntityIdentifier = ar.Get("Subscriber.TraceAssigningEntityIdentifier2");
                t.TraceAssigningEntityAdditionalIdentifier = ar.Get("Subscriber.TraceAssigningEntityAdditionalIdentifier2");
                t.TraceSegment = ar.Get("Subscriber.TraceSegment2");
                PatientData.TraceNumbers.Add(t);
            }

            PatientData.LastName = ar.Get("Subscriber.LastName");
            PatientData.FirstName = ar.Get("Subscriber.FirstName");
            PatientData.MiddleName = ar.Get("Subscriber.MiddleName");
            PatientData.NameSuffix = ar.Get("Subscriber.NameSuffix");
            PatientData.IDCodeQualifier = ar.Get("Subscriber.IDCodeQualifier");
            PatientData.PrimaryIdentifier = ar.Get("Subscriber.PrimaryIdentifier");
            // DateOfBirth is passed as an out argument, so it must be a field. TryParseExact
            // accepts only eight digits as year, month and day. On failure it leaves
            // DateTime.MinValue, which the rest of the class treats as "no birth date".
            DateTime.TryParseExact(ar.Get("Subscriber.BirthDate"), "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out PatientData.DateOfBirth);
            // An empty birth date is allowed. Only a non-empty value that failed to parse is
            // reported. Get is called again here rather than reusing the earlier result.
            if (ar.Get("Subscriber.BirthDate") != "" && PatientData.DateOfBirth == DateTime.MinValue) {
                ErrorList.Add("Invalid Birthdate");
            }
            PatientData.SocialSecurityNum = ar.Get("Subscriber.SocialSecurityNumber");
            // Same REF1 to REF9 rule as the receiver loop: stop at the first empty value.
            for (int i = 1; i < 10; i++) {
                string s = ar.Get("Subscriber.REF" + i.ToString());
                if (s != "")
                    PatientData.RefSegments.Add(s);
                else
                    break;
            }
            PatientData.AddressLine1 = ar.Get("Subscriber.AddressLine1");
            PatientData.AddressLine2 = ar.Get("Subscriber.AddressLine2");
            PatientData.City = ar.Get("Subscriber.City");
            PatientData.State = ar.Get("Subscriber.State");
            PatientData.Zip = ar.Get("Subscriber.Zip");
            // PRV and HI are kept as whole raw segments in the input separators, to be split or
            // translated when a response is built.
            PatientData.PRV = ar.Get("Subscriber.PRV");
            PatientData.Gender = ar.Get("Subscriber.Gender");
            PatientData.MultipleBirthSeqNum = ar.Get("Subscriber.MultipleBirthSequenceNumber");
            PatientData.HI = ar.Get("Subscriber.HI");
            // At most two DTP segments are kept, each only when non-empty. Unlike the REF loop, an
            // empty DTP1 does not stop DTP2 from being read.
            string dtp = ar.Get("Subscriber.DTP1");
            if (dtp != "")
                PatientData.DtpSegments.Add(dtp);
            dtp = ar.Get("Subscriber.DTP2");
            if (dtp != "")
                PatientData.DtpSegments.Add(dtp);

            ar.ReadNext("2110C");

            PatientData.ServiceTypeCode = ar.Get("SubscriberInquiry.ServiceTypeCode");

            // The dependent is read with the same keys under the Dependent prefix. Neither builder
            // reads DependentData.
            ar.ReadNext("2000D");

            trn = ar.Get("Dependent.TraceNumber1");
            if (!string.IsNullOrEmpty(trn)) {
                TRN t = new TRN();
                t.TraceNumber = trn;
                t.TraceAssigningEntityIdentifier = ar.Get("Dependent.TraceAssigningEntityIdentifier1");
                t.TraceAssigningEntityAdditionalIdentifier = ar.Get("Dependent.TraceAssigningEntityAdditionalIdentifier1");
                t.TraceSegment = ar.Get("Dependent.TraceSegment1");
                DependentData.TraceNumbers.Add(t);
            }

            trn = ar.Get("Dependent.TraceNumber2");
            if (!string.IsNullOrEmpty(trn)) {
                TRN t = new TRN();
                t.TraceNumber = trn;
                t.TraceAssigningEntityIdentifier = ar.Get("Dependent.TraceAssigningEntityIdentifier2");
                t.TraceAssigningEntityAdditionalIdentifier = ar.Get("Dependent.TraceAssigningEntityAdditionalIdentifier2");
                t.TraceSegment = ar.Get("Dependent.TraceSegment2");
                DependentData.TraceNumbers.Add(t);
            }

            DependentData.LastName = ar.Get("Dependent.LastName");
            DependentData.FirstName = ar.Get("Dependent.FirstName");
            DependentData.MiddleName = ar.Get("Dependent.MiddleName");
            DependentData.NameSuffix = ar.Get("Dependent.NameSuffix");
            DependentData.IDCodeQualifier = ar.Get("Dependent.IDCodeQualifier");
            DependentData.PrimaryIdentifier = ar.Get("Dependent.PrimaryIdentifier");
            // A failed parse leaves MinValue here as well, but nothing is added to ErrorList for
            // the dependent.
            DateTime.TryParseExact(ar.Get("Dependent.BirthDate"), "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out DependentData.DateOfBirth);
            DependentData.SocialSecurityNum = ar.Get("Dependent.SocialSecurityNumber");
            for (int i = 1; i < 10; i++) {
                string s = ar.Get("Dependent.REF" + i.ToString());
                if (s != "")
                    DependentData.RefSegments.Add(s);
                else
                    break;
            }
            DependentData.AddressLine1 = ar.Get("Dependent.AddressLine1");
            DependentData.AddressLine2 = ar.Get("Dependent.AddressLine2");
            DependentData.City = ar.Get("Dependent.City");
            DependentData.State = ar.Get("Dependent.State");
            DependentData.Zip = ar.Get("Dependent.Zip");
            DependentData.PRV = ar.Get("Dependent.PRV");
            DependentData.Gender = ar.Get("Dependent.Gender");
            DependentData.MultipleBirthSeqNum = ar.Get("Dependent.MultipleBirthSequenceNumber");
            DependentData.HI = ar.Get("Dependent.HI");
            dtp = ar.Get("Dependent.DTP1");
            if (dtp != "")
                DependentData.DtpSegments.Add(dtp);
            dtp = ar.Get("Dependent.DTP2");
            if (dtp != "")
                DependentData.DtpSegments.Add(dtp);

            ar.ReadNext("2110D");

            DependentData.ServiceTypeCode = ar.Get("DependentInquiry.ServiceTypeCode");

            // These come from the reader's ISA and GS header properties rather than from named
            // loop values.
            this.ISASender = ar.ISASenderID;
            this.ISAReceiver = ar.ISAReceiverID;
            this.ISAControlNumber = ar.ISAControlNumber;
            this.ISATestProductionFlag = ar.ISATestProductionFlag;
            this.GSSender = ar.GSSenderID;
            this.GSReceiver = ar.GSReceiverID;
            this.GSControlNumber = ar.GSControlNumber;

        }

        /// <summary>
        /// Builds a 271 with no EB loops and no subscriber AAA segments by passing two empty lists
        /// to the full overload.
        /// </summary>
        public string Build271() {
            List<EBSegment> EBSegments = new List<EBSegment>();
            List<string> SubscriberAAASegments = new List<string>();
            return Build271(EBSegments, SubscriberAAASegments);
        }

        /// <summary>
        /// Parse270 must have run, because this reads PatientData, InfoSource, InfoReceiver,
        /// NearestVAFacility and the input separators. Loops are opened in nesting order and closed
        /// in reverse at the end. The 2120C related entity is opened inside the last 2110C loop.
        /// The writer's text goes through SwapDMGandAAA before it is returned.
        /// </summary>
        public string Build271(List<EBSegment> EBSegments, List<string> SubscriberAAASegments) {
            string connectionString = string.Format("Data Source={0};Initial Catalog={1};Integrated Security=False;User ID={2};Password={3};Timeout={4}", Server, Database, Uid, Pwd, Timeout);

            // A new writer is created on each call, so nothing from an earlier build is reused.
            ANSIWriter aw = new ANSIWriter(connectionString);
            // File type 005010X279A1 with functional group code HB marks the output as a 5010 271
            // eligibility response.
            aw.SetFileType("005010X279A1", "HB");
            // Output separators are '*' for elements, ':' for composites, '^' for repetitions and
            // '~' for segments. The Replace calls below convert stored input segments into these,
            // and SwapDMGandAAA searches the output for '*' and '~'.
            aw.SetSeparators('*', ':', '^', '~');
            aw.StartLoop("000003");
            aw.StartLoop("2000A");
            // Parse270 never sets AAA, so an information-source AAA segment is written only when a
            // caller has set one before building.
            if (!string.IsNullOrEmpty(this.InfoSource.AAA)) {
                aw.Set("InformationSource.AAA", this.InfoSource.AAA);
            }
            aw.Set("InformationSource.EntityIdentifierCode", InfoSource.EntityIdentifierCode);
            aw.Set("InformationSource.EntityTypeQualifier", InfoSource.EntityTypeQualifier);
            aw.Set("InformationSource.LastName", InfoSource.LastName);
            aw.Set("InformationSource.FirstName", InfoSource.FirstName);
            aw.Set("InformationSource.IdentificationCodeQualifier", InfoSource.IdentificationCodeQualifier);
            aw.Set("InformationSource.PrimaryIdentifier", InfoSource.PrimaryIdentifier);
            aw.StartLoop("2000B");
            // Same rule for the receiver: the AAA segment is written only when a caller has set
            // it.
            if (!string.IsNullOrEmpty(this.InfoReceiver.AAA)) {
                aw.Set("InformationReceiver.AAA", this.InfoReceiver.AAA);
            }
            aw.Set("InformationReceiver.EntityIdentifierCode", InfoReceiver.EntityIdentifierCode);
            aw.Set("InformationReceiver.EntityTypeQualifier", InfoReceiver.EntityTypeQualifier);
            aw.Set("InformationReceiver.LastName", InfoReceiver.LastName);
            aw.Set("InformationReceiver.FirstName", InfoReceiver.FirstName);
            aw.Set("InformationReceiver.IdentificationCodeQualifier", InfoReceiver.IdentificationCodeQualifier);
            aw.Set("InformationReceiver.IdentificationNumber", InfoReceiver.IdentificationNumber);
            int i = 1;
            // Renumbers the stored REF segments from 1 in list order and converts each one to
            // output separators. Example with '|' as the element separator: "REF|EJ|ABC" becomes
            // "REF*EJ*ABC".
            foreach (string s in InfoReceiver.RefSegments) {
                string s2 = s.Replace(InputElementSeparator, '*');
                s2 = s2.Replace(InputCompositeSeparator, ':');
                s2 = s2.Replace(InputRepetitionSeparator, '^');
                aw.Set("InformationReceiver.REF" + i.ToString(), s2);
                i++;
            }
            aw.Set("InformationReceiver.AddressLine1", InfoReceiver.AddressLine1);
            aw.Set("InformationReceiver.AddressLine2", InfoReceiver.AddressLine2);
            aw.Set("InformationReceiver.City", InfoReceiver.City);
            aw.Set("InformationReceiver.State", InfoReceiver.State);
            aw.Set("InformationReceiver.Zip", InfoReceiver.Zip);
            // Parse270 does not fill ProviderCode, ReferenceIdentificationQualifier or
            // ProviderTaxonomyCode. They carry whatever a caller has set.
            aw.Set("InformationReceiver.ProviderCode", InfoReceiver.ProviderCode);
            aw.Set("InformationReceiver.ReferenceIdentificationQualifier", InfoReceiver.ReferenceIdentificationQualifier);
            aw.Set("InformationReceiver.ProviderTaxonomyCode", InfoReceiver.ProviderTaxonomyCode);

            aw.StartLoop("2000C");
            // Entity type 1 marks the subscriber as a person.
            aw.Set("Subscriber.EntityType", "1");
            i = 1;
            foreach (TRN trn in PatientData.TraceNumbers) {
                // Only the element separator is converted here. Replacing "*1*" with "*2*" changes
                // the trace type from 1 to 2. With '|' as separator, "TRN|1|ABC|XYZ" becomes
                // "TRN*1*ABC*XYZ" and then "TRN*2*ABC*XYZ". The replace applies to every "*1*" in
                // the string.
                string s = trn.TraceSegment.Replace(InputElementSeparator, '*').Replace("*1*", "*2*");
                aw.Set("Subscriber.TraceSegment" + i.ToString(), s);
                i++;
            }
            aw.Set("Subscriber.LastName", PatientData.LastName);
            aw.Set("Subscriber.FirstName", PatientData.FirstName);
            aw.Set("Subscriber.MiddleName", PatientData.MiddleName);
            aw.Set("Subscriber.NameSuffix", PatientData.NameSuffix);
            aw.Set("Subscriber.IDCodeQualifier", PatientData.IDCodeQualifier);
            aw.Set("Subscriber.PrimaryIdentifier", PatientData.PrimaryIdentifier);
            // MinValue means the birth date was missing or failed to parse, so no birth date is
            // written.
            if (PatientData.DateOfBirth != DateTime.MinValue)
                aw.Set("Subscriber.BirthDate", PatientData.DateOfBirth.ToString("yyyyMMdd"));
            i = 1;
            foreach (string s in PatientData.RefSegments) {
                string s2 = s.Replace(InputElementSeparator, '*');
                s2 = s2.Replace(InputCompositeSeparator, ':');
                s2 = s2.Replace(InputRepetitionSeparator, '^');
                aw.Set("Subscriber.REF" + i.ToString(), s2);
                i++;
            }
            aw.Set("Subscriber.AddressLine1", PatientData.AddressLine1);
            aw.Set("Subscriber.AddressLine2", PatientData.AddressLine2);
            aw.Set("Subscriber.City", PatientData.City);
            aw.Set("Subscriber.State", PatientData.State);
            aw.Set("Subscriber.Zip", PatientData.Zip);
            // PRV and HI are written only when present. Each is converted from input to output
            // separators in one chain.
            if (!string.IsNullOrEmpty(PatientData.PRV))
                aw.Set("Subscriber.PRV", PatientData.PRV.Replace(InputElementSeparator, '*').Replace(InputCompositeSeparator, ':').Replace(InputRepetitionSeparator, '^'));
            aw.Set("Subscriber.Gender", PatientData.Gender);
            aw.Set("Subscriber.MultipleBirthSequenceNumber", PatientData.MultipleBirthSeqNum);
            if (!string.IsNullOrEmpty(PatientData.HI))
                aw.Set("Subscriber.HI", PatientData.HI.Replace(InputElementSeparator, '*').Replace(InputCompositeSeparator, ':').Replace(InputRepetitionSeparator, '^'));

            aw.StartLoop("2100C");
            i = 1;
            // Writes at most nine AAA segments as AAA1 to AAA9. If eleven are supplied, the last
            // two are dropped.
            foreach (string s in SubscriberAAASegments) {
                if (i > 9) {
                    break;
                }
                aw.Set("Subscriber.AAA" + i.ToString(), s);
                i++;
            }
            // The subscriber date and its D8 qualifier are set together, and only when
            // BenefitBeginDate is non-empty. Parse270 does not set BenefitBeginDate.
            if (!string.IsNullOrEmpty(PatientData.BenefitBeginDate)) {
                aw.Set("Subscriber.SubscriberDate", PatientData.BenefitBeginDate);
                aw.Set("SubscribrtDateQual", "D8");
            }
            // One 2110C loop is opened here. Each EB after the first closes the current 2110C and
            // opens a new one, so three EB segments give three sibling 2110C loops. With an empty
            // list, this single loop stays open with no EB values set.
            aw.StartLoop("2110C");
            i = 1;
            foreach (EBSegment eb in EBSegments) {
                if (i > 1) {
                    aw.EndLoop();
                    aw.StartLoop("2110C");
                }
                aw.Set("EligibilityInformation.Code", eb.EligibilityOrBenefitInformationCode);
                aw.Set("EligibilityInformation.CoverageLevelCode", eb.CoverageLevelCode);
                aw.Set("EligibilityInformation.ServiceTypeCode", eb.ServiceTypeCode);
                aw.Set("EligibilityInformation.PlanName", eb.PlanName);
                aw.Set("EligibilityInformation.TimePeriodQualifier", eb.TimePeriodQualifier);
                aw.Set("EligibilityInformation.MonetaryAmount", eb.MonetaryAmount);
                aw.Set("EligibilityInformation.BenefitPercent", eb.BenefitPercent);
                aw.Set("EligibilityInformation.AuthorizationIndicator", eb.AuthCertIndicator);
                i++;
            }

            // Opened inside the last 2110C loop. FA with entity type 2 names the related entity as
            // a non-person facility, filled from NearestVAFacility.
            aw.StartLoop("2120C");
            aw.Set("RelatedEntity.EntityIdentifierCode", "FA");
            aw.Set("RelatedEntity.EntityTypeQualifier", "2");
            aw.Set("RelatedEntity.LastName", NearestVAFacility.FacilityName);
            aw.Set("RelatedEntity.NPI", NearestVAFacility.NPI);
            aw.Set("RelatedEntity.AddressLine1", NearestVAFacility.AddressLine1);
            aw.Set("RelatedEntity.AddressLine2", NearestVAFacility.AddressLine2);
            aw.Set("RelatedEntity.City", NearestVAFacility.City);
            aw.Set("RelatedEntity.State", NearestVAFacility.State);
            aw.Set("RelatedEntity.Zip", NearestVAFacility.Zip);

            // Builds PER contact segments for the facility. PER01 is IC and PER02 is left empty,
            // so each segment starts "PER*IC*". Each qualifier/value pair adds two elements.
            // PERHasCount counts elements, starting at 2. When a segment reaches 8 elements (three
            // pairs), it is written and a new one begun.
            string PER = "PER*IC*";
            int PERHasCount = 2;
            int PERSegmentCount = 1;
            if (!string.IsNullOrEmpty(NearestVAFacility.Telephone)) {
                PERHasCount += 2;
                PER += "*TE*" + NearestVAFacility.Telephone;
            }
            if (!string.IsNullOrEmpty(NearestVAFacility.TelephoneExtension)) {
                PERHasCount += 2;
                PER += "*EX*" + NearestVAFacility.TelephoneExtension;
            }
            if (!string.IsNullOrEmpty(NearestVAFacility.Fax)) {
                PERHasCount += 2;
                PER += "*FX*" + NearestVAFacility.Fax;
            }
            // Example: telephone, extension and fax all present give 2+2+2+2 = 8. PER1 is then
            // written with TE, EX and FX, and counting restarts at 2.
            if (PERHasCount == 8) {
                aw.Set("RelatedEntity.PER" + PERSegmentCount, PER);
                PERSegmentCount++;
                PER = "PER*IC*";
                PERHasCount = 2;
            }
            // The check after email covers the case where only two of telephone, extension and fax
            // were present: 2+2+2, plus 2 for email, reaches 8.
            if (!string.IsNullOrEmpty(NearestVAFacility.Email)) {
                PERHasCount += 2;
                PER += "*EM*" + NearestVAFacility.Email;
            }
            if (PERHasCount == 8) {
                aw.Set("RelatedEntity.PER" + PERSegmentCount, PER);
                PERSegmentCount++;
                PER = "PER*IC*";
                PERHasCount = 2;
            }
            if (!string.IsNullOrEmpty(NearestVAFacility.URL)) {
                PERHasCount += 2;
                PER += "*UR*" + NearestVAFacility.URL;
            }
            // Any remainder holding at least one pair is written as the last PER segment. Example:
            // telephone, email and URL count 4, 6, then 8 only after the URL, so PER1 holds all
            // three. With all six values, PER1 holds TE, EX and FX, and PER2 holds EM and UR.
            if (PERHasCount > 2)
                aw.Set("RelatedEntity.PER" + PERSegmentCount, PER);

            // Seven EndLoop calls close the seven loops open on the current path, innermost first.
            // The extra 2110C loops opened for later EB segments were already balanced inside the
            // EB loop.
            aw.EndLoop(); // 2120C
            aw.EndLoop(); // 2110C
            aw.EndLoop(); // 2100C
            aw.EndLoop(); // 2000C
            aw.EndLoop(); // 2000B
            aw.EndLoop(); // 2000A
            aw.EndLoop(); // 000003

            // Receiver and sender are passed in the reverse of how Parse270 read them, so the
            // response headers address the party that sent the inquiry. Control numbers and the
            // test/production flag are reused unchanged.
            aw.SetISAFields(ISAReceiver, ISASender, ISAControlNumber, ISATestProductionFlag);
            aw.SetGSFields(GSReceiver, GSSender, GSControlNumber);
            aw.SetSubmitterTransactionIdentifier(SubmitterTransactionIdentifier);

            return this.SwapDMGandAAA(aw.GetCompletedFile());
        }

        /// <summary>
        /// Writes the subscriber's data into staging tables through stored procedures, then reads
        /// the stored response tree back and formats it as segment text. It uses its own connection
        /// string, not the constructor settings, and one connection for every call. Parse270 must
        /// run first, for PatientData and the input separators. The returned text holds subscriber
        /// HL content only, one segment per line, with '*', ':' and '~'.
        /// </summary>
        public string Build271InStagingTables(string connectionString) {
            int ResponseID;
            int SubscriberID;
            StringBuilder sb;

            // This one connection is shared by every command and reader below and closed at the
            // end.
            SqlConnection cn = new SqlConnection(connectionString);
            cn.Open();

            // Creates the response row. Every later insert hangs off the ID returned here and the
            // subscriber ID from the next call.
            SqlCommand cmd = new SqlCommand("spCreateResponse", cn);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@Name", "test");
            // ExecuteScalar returns the first column of the first row, which is taken as the new
            // response ID.
            ResponseID = Convert.ToInt32(cmd.ExecuteScalar());
            cmd.Dispose();

            // Creates the 2100C subscriber row under the response. Its ID is the parent key for
            // every subscriber segment insert below.
            cmd = new SqlCommand("spLoop2100CInsert", cn);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@ResponseID", ResponseID);
            SubscriberID = Convert.ToInt32(cmd.ExecuteScalar());
            cmd.Dispose();

            // The NM1 row belongs only to 2100C, so the other parent keys are DBNull. IL and 1
            // mark the name as the insured or subscriber and as a person. NM106 and NM110 to NM112
            // are left empty.
            cmd = new SqlCommand("spSegmentNM1Insert", cn);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@fk2100C", SubscriberID);
            cmd.Parameters.AddWithValue("@fk2120C", DBNull.Value);
            cmd.Parameters.AddWithValue("@fk2100D", DBNull.Value);
            cmd.Parameters.AddWithValue("@fk2120D", DBNull.Value);
            cmd.Parameters.AddWithValue("@cNM101", "IL");
            cmd.Parameters.AddWithValue("@cNM102", "1");
            cmd.Parameters.AddWithValue("@cNM103", PatientData.LastName);
            cmd.Parameters.AddWithValue("@cNM104", PatientData.FirstName);
            cmd.Parameters.AddWithValue("@cNM105", PatientData.MiddleName);
            cmd.Parameters.AddWithValue("@cNM106", DBNull.Value);
            cmd.Parameters.AddWithValue("@cNM107", PatientData.NameSuffix);
            cmd.Parameters.AddWithValue("@cNM108", PatientData.IDCodeQualifier);
            cmd.Parameters.AddWithValue("@cNM109", PatientData.PrimaryIdentifier);
            cmd.Parameters.AddWithValue("@cNM110", DBNull.Value);
            cmd.Parameters.AddWithValue("@cNM111", DBNull.Value);
            cmd.Parameters.AddWithValue("@cNM112", DBNull.Value);
            // ExecuteScalar is also used for inserts. Any value it returns is ignored.
            cmd.ExecuteScalar();
            cmd.Dispose();

            // Each stored REF is split on the input element separator, so fields[0] is the tag and
            // fields[1] and fields[2] are REF01 and REF02. A segment therefore needs at least
            // three parts. Example with '|': "REF|EJ|ABC" gives REF01 EJ, REF02 ABC and REF03
            // DBNull.
            foreach (string s in PatientData.RefSegments) {
                string[] fields = s.Split(InputElementSeparator);

                cmd = new SqlCommand("spSegmentREFInsert", cn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@fk2100C", SubscriberID);
                cmd.Parameters.AddWithValue("@fk2110C", DBNull.Value);
                cmd.Parameters.AddWithValue("@fk2100D", DBNull.Value);
                cmd.Parameters.AddWithValue("@fk2110D", DBNull.Value);
                cmd.Parameters.AddWithValue("@cREF01", fields[1]);
                cmd.Parameters.AddWithValue("@cREF02", fields[2]);
                if (fields.Length > 3)
                    cmd.Parameters.AddWithValue("@cREF03", fields[3]);
                else
                    cmd.Parameters.AddWithValue("@cREF03", DBNull.Value);
                cmd.ExecuteScalar();
                cmd.Dispose();
            }

            // The address rows are inserted on every call, even when the values are empty. N404 to
            // N407 are DBNull.
            cmd = new SqlCommand("spSegmentN3Insert", cn);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@fk2100C", SubscriberID);
            cmd.Parameters.AddWithValue("@fk2110C", DBNull.Value);
            cmd.Parameters.AddWithValue("@fk2100D", DBNull.Value);
            cmd.Parameters.AddWithValue("@fk2110D", DBNull.Value);
            cmd.Parameters.AddWithValue("@cN301", PatientData.AddressLine1);
            cmd.Parameters.AddWithValue("@cN302", PatientData.AddressLine2);
            cmd.ExecuteScalar();
            cmd.Dispose();

            cmd = new SqlCommand("spSegmentN4Insert", cn);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@fk2100C", SubscriberID);
            cmd.Parameters.AddWithValue("@fk2110C", DBNull.Value);
            cmd.Parameters.AddWithValue("@fk2100D", DBNull.Value);
            cmd.Parameters.AddWithValue("@fk2110D", DBNull.Value);
            cmd.Parameters.AddWithValue("@cN401", PatientData.City);
            cmd.Parameters.AddWithValue("@cN402", PatientData.State);
            cmd.Parameters.AddWithValue("@cN403", PatientData.Zip);
            cmd.Parameters.AddWithValue("@cN404", DBNull.Value);
            cmd.Parameters.AddWithValue("@cN405", DBNull.Value);
            cmd.Parameters.AddWithValue("@cN406", DBNull.Value);
            cmd.Parameters.AddWithValue("@cN407", DBNull.Value);
            cmd.ExecuteScalar();
            cmd.Dispose();

            // Runs only when a PRV was read. Each element is sent when present and DBNull
            // otherwise. Index 5 is not sent, so PRV05 is never stored, and fields[6] goes to
            // PRV06.
            if (!string.IsNullOrEmpty(PatientData.PRV)) {
                string[] fields = PatientData.PRV.Split(InputElementSeparator);
                cmd = new SqlCommand("spSegmentPRVInsert", cn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@fk2100C", SubscriberID);
                cmd.Parameters.AddWithValue("@fk2120C", DBNull.Value);
                cmd.Parameters.AddWithValue("@fk2100D", DBNull.Value);
                cmd.Parameters.AddWithValue("@fk2120D", DBNull.Value);
                if (fields.Length > 1)
                    cmd.Parameters.AddWithValue("@cPRV01", fields[1]);
                else
                    cmd.Parameters.AddWithValue("@cPRV01", DBNull.Value);
                if (fields.Length > 2)
                    cmd.Parameters.AddWithValue("@cPRV02", fields[2]);
                else
                    cmd.Parameters.AddWithValue("@cPRV02", DBNull.Value);
                if (fields.Length > 3)
                    cmd.Parameters.AddWithValue("@cPRV03", fields[3]);
                else
                    cmd.Parameters.AddWithValue("@cPRV03", DBNull.Value);
                if (fields.Length > 4)
                    cmd.Parameters.AddWithValue("@cPRV04", fields[4]);
                else
                    cmd.Parameters.AddWithValue("@cPRV04", DBNull.Value);
                if (fields.Length > 6)
                    cmd.Parameters.AddWithValue("@cPRV06", fields[6]);
                else
                    cmd.Parameters.AddWithValue("@cPRV06", DBNull.Value);
                cmd.ExecuteScalar();
                cmd.Dispose();
            }

            // DMG01 is D8, the qualifier for an eight-digit date. DMG05 is not among the
            // parameters.
            cmd = new SqlCommand("spSegmentDMGInsert", cn);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@fk2100C", SubscriberID);
            cmd.Parameters.AddWithValue("@fk2100D", DBNull.Value);
            cmd.Parameters.AddWithValue("@cDMG01", "D8");
            // DateTime.MinValue is left when the birth date is missing or invalid. As in Build271,
            // no date is written in that case.
            cmd.Parameters.AddWithValue("@cDMG02", PatientData.DateOfBirth != DateTime.MinValue ? (object)PatientData.DateOfBirth.ToString("yyyyMMdd") : DBNull.Value);
            cmd.Parameters.AddWithValue("@cDMG03", PatientData.Gender);
            cmd.Parameters.AddWithValue("@cDMG04", DBNull.Value);
            cmd.Parameters.AddWithValue("@cDMG06", DBNull.Value);
            cmd.Parameters.AddWithValue("@cDMG07", DBNull.Value);
            cmd.Parameters.AddWithValue("@cDMG08", DBNull.Value);
            cmd.Parameters.AddWithValue("@cDMG09", DBNull.Value);
            cmd.Parameters.AddWithValue("@cDMG10", DBNull.Value);
            cmd.Parameters.AddWithValue("@cDMG11", DBNull.Value);
            cmd.ExecuteScalar();
            cmd.Dispose();

            // The fixed INS01 Y and INS02 18 mark the subscriber as the insured person themself.
            // Only INS17 carries read data: the multiple-birth sequence number.
            cmd = new SqlCommand("spSegmentINSInsert", cn);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@fk2100C", SubscriberID);
            cmd.Parameters.AddWithValue("@fk2100D", DBNull.Value);
            cmd.Parameters.AddWithValue("@cINS01", "Y");
            cmd.Parameters.AddWithValue("@cINS02", "18");
            cmd.Parameters.AddWithValue("@cINS03", DBNull.Value);
            cmd.Parameters.AddWithValue("@cINS04", DBNull.Value);
            cmd.Parameters.AddWithValue("@cINS05", DBNull.Value);
            cmd.Parameters.AddWithValue("@cINS06", DBNull.Value);
            cmd.Parameters.AddWithValue("@cINS07", DBNull.Value);
            cmd.Parameters.AddWithValue("@cINS08", DBNull.Value);
            cmd.Parameters.AddWithValue("@cINS09", DBNull.Value);
            cmd.Parameters.AddWithValue("@cINS10", DBNull.Value);
            cmd.Parameters.AddWithValue("@cINS11", DBNull.Value);
            cmd.Parameters.AddWithValue("@cINS12", DBNull.Value);
            cmd.Parameters.AddWithValue("@cINS13", DBNull.Value);
            cmd.Parameters.AddWithValue("@cINS14", DBNull.Value);
            cmd.Parameters.AddWithValue("@cINS15", DBNull.Value);
            cmd.Parameters.AddWithValue("@cINS16", DBNull.Value);
            cmd.Parameters.AddWithValue("@cINS17", PatientData.MultipleBirthSeqNum);
            cmd.ExecuteScalar();
            cmd.Dispose();

            if (PatientData.HI != "") {
                // Element 0 is the "HI" tag itself, so it is skipped and HI01 fills @cHI01. Each
                // composite is split into at most 9 parts, and anything past the ninth is dropped.
                string[] HIs = PatientData.HI.Split(InputElementSeparator);
                cmd = new SqlCommand("spSegmentHIInsert", cn);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.AddWithValue("@fk2100C", SubscriberID);
                cmd.Parameters.AddWithValue("@fk2100D", DBNull.Value);
                // i numbers the composites from 1, and i.ToString("00") pads it to two digits, so
                // the third composite's parts go to @cHI03_1 through @cHI03_9. Example with ':' as
                // composite separator: "A:B" sets @cHI01_1 = A and @cHI01_2 = B, and @cHI01_3 to
                // _9 get DBNull.
                int i = 1;
                foreach (string s in HIs.Skip(1)) {
                    string[] fields = s.Split(InputCompositeSeparator);
                    if (fields.Length > 0)
                        cmd.Parameters.AddWithValue("@cHI" + i.ToString("00") + "_1", fields[0]);
                    else
                        cmd.Parameters.AddWithValue("@cHI" + i.ToString("00") + "_1", DBNull.Value);
                    if (fields.Length > 1)
                        cmd.Parameters.AddWithValue("@cHI" + i.ToString("00") + "_2", fields[1]);
                    else
                        cmd.Parameters.AddWithValue("@cHI" + i.ToString("00") + "_2", DBNull.Value);
                    if (fields.Length > 2)
                        cmd.Parameters.AddWithValue("@cHI" + i.ToString("00") + "_3", fields[2]);
                    else
                        cmd.Parameters.AddWithValue("@cHI" + i.ToString("00") + "_3", DBNull.Value);
                    if (fields.Length > 3)
                        cmd.Parameters.AddWithValue("@cHI" + i.ToString("00") + "_4", fields[3]);
                    else
                        cmd.Parameters.AddWithValue("@cHI" + i.ToString("00") + "_4", DBNull.Value);
                    if (fields.Length > 4)
                        cmd.Parameters.AddWithValue("@cHI" + i.ToString("00") + "_5", fields[4]);
                    else
                        cmd.Parameters.AddWithValue("@cHI" + i.ToString("00") + "_5", DBNull.Value);
                    if (fields.Length > 5)
                        cmd.Parameters.AddWithValue("@cHI" + i.ToString("00") + "_6", fields[5]);
                    else
                        cmd.Parameters.AddWithValue("@cHI" + i.ToString("00") + "_6", DBNull.Value);
                    if (fields.Length > 6)
                        cmd.Parameters.AddWithValue("@cHI" + i.ToString("00") + "_7", fields[6]);
                    else
                        cmd.Parameters.AddWithValue("@cHI" + i.ToString("00") + "_7", DBNull.Value);
                    if (fields.Length > 7)
                        cmd.Parameters.AddWithValue("@cHI" + i.ToString("00") + "_8", fields[7]);
                    else
                        cmd.Parameters.AddWithValue("@cHI" + i.ToString("00") + "_8", DBNull.Value);
                    if (fields.Length > 8)
                        cmd.Parameters.AddWithValue("@cHI" + i.ToString("00") + "_9", fields[8]);
                    else
                        cmd.Parameters.AddWithValue("@cHI" + i.ToString("00") + "_9", DBNull.Value);
                    i++;
                }
                cmd.ExecuteScalar();
                cmd.Dispose();
            }

            // Each stored DTP is split the same way as a REF. fields[1] to fields[3] become DTP01
            // to DTP03, so every kept DTP needs all three elements.
            foreach (string s in PatientData.DtpSegments) {
                string[] fields = s.Split(InputElementSeparator);

                cmd = new SqlCommand("spSegmentDTPInsert", cn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@fk2100C", SubscriberID);
                cmd.Parameters.AddWithValue("@fk2110C", DBNull.Value);
                cmd.Parameters.AddWithValue("@fk2100D", DBNull.Value);
                cmd.Parameters.AddWithValue("@fk2110D", DBNull.Value);
                cmd.Parameters.AddWithValue("@cDTP01", fields[1]);
                cmd.Parameters.AddWithValue("@cDTP02", fields[2]);
                cmd.Parameters.AddWithValue("@cDTP03", fields[3]);
                cmd.ExecuteScalar();
                cmd.Dispose();
            }

            // output
            sb = new StringBuilder();
            // Subscriber HL numbers start at 3 and rise by one per 2100C row. Every HL line is
            // written with parent 2, level code 22 and child code 0.
            int HLNumber = 3;

            // Reads all 2100C IDs for the response into a list and closes the reader before any
            // other command runs. A SqlConnection without multiple active result sets allows only
            // one open reader at a time. The 2110C, 2115C and 2120C ID lists follow the same
            // collect-then-close pattern.
            cmd = new SqlCommand("spLoop2100C", cn);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@fkResponse", ResponseID);

            SqlDataReader dr = cmd.ExecuteReader();
            List<int> Loop2100CIDs = new List<int>();
            while (dr.Read()) {
                Loop2100CIDs.Add(dr.GetInt32(0));
            }
            dr.Close();
            dr.Dispose();
            cmd.Dispose();

            // GetField captures the variable dr, not the reader it holds at this point, so each
            // call reads the current row of whichever reader dr was last set to. NULL columns
            // become empty strings.
            Func<int, string> GetField = ordinal => dr.IsDBNull(ordinal) ? "" : dr.GetString(ordinal);
            // Joins columns first through last, inclusive. Example: JoinFields(4, 7, "*") on a row
            // whose columns 4 to 7 hold 1, X, NULL and Y gives "1*X**Y", keeping an empty element
            // for the NULL.
            Func<int, int, string, string> JoinFields = (first, last, separator) => {
                List<string> values = new List<string>();
                for (int ordinal = first; ordinal <= last; ordinal++)
                    values.Add(GetField(ordinal));
                return string.Join(separator, values);
            };

            // For each subscriber, segments come out in a fixed order: HL, TRN, NM1, REF, N3, N4,
            // AAA, PRV, DMG, INS, HI, DTP, MPI, then each 2110C loop in turn. Each reader is read
            // to the end and closed before the next command starts.
            foreach (int i in Loop2100CIDs) {
                sb.AppendLine("HL*" + HLNumber.ToString() + "*2*22*0~");

                cmd = new SqlCommand("spSegmentTRN", cn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@SubscriberID", i);
                dr = cmd.ExecuteReader();
                while (dr.Read())
                    sb.AppendLine("TRN*" + JoinFields(4, 7, "*") + "~");
                dr.Close();
                dr.Dispose();
                cmd.Dispose();

                cmd = new SqlCommand("spSegmentNM1", cn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@SubscriberID", i);
                dr = cmd.ExecuteReader();
                while (dr.Read())
                    sb.AppendLine("NM1*" + JoinFields(6, 17, "*") + "~");
                dr.Close();
                dr.Dispose();
                cmd.Dispose();

                cmd = new SqlCommand("spSegmentREF", cn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@SubscriberID", i);
                dr = cmd.ExecuteReader();
                while (dr.Read())
                    sb.AppendLine("REF*" + JoinFields(6, 8, "*") + "~");
                dr.Close();
                dr.Dispose();
                cmd.Dispose();

                cmd = new SqlCommand("spSegmentN3", cn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@SubscriberID", i);
                dr = cmd.ExecuteReader();
                while (dr.Read())
                    sb.AppendLine("N3*" + JoinFields(6, 7, "*") + "~");
                dr.Close();
                dr.Dispose();
                cmd.Dispose();

                cmd = new SqlCommand("spSegmentN4", cn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@SubscriberID", i);
                dr = cmd.ExecuteReader();
                while (dr.Read())
                    sb.AppendLine("N4*" + JoinFields(6, 12, "*") + "~");
                dr.Close();
                dr.Dispose();
                cmd.Dispose();

                cmd = new SqlCommand("spSegmentAAA", cn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@SubscriberID", i);
                dr = cmd.ExecuteReader();
                while (dr.Read())
                    sb.AppendLine("AAA*" + JoinFields(6, 9, "*") + "~");
                dr.Close();
                dr.Dispose();
                cmd.Dispose();

                cmd = new SqlCommand("spSegmentPRV", cn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@SubscriberID", i);
                dr = cmd.ExecuteReader();
                while (dr.Read())
                    sb.AppendLine("PRV*" + JoinFields(6, 9, "*") + "**" + GetField(10) + "~");
                dr.Close();
                dr.Dispose();
                cmd.Dispose();

                cmd = new SqlCommand("spSegmentDMG", cn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@SubscriberID", i);
                dr = cmd.ExecuteReader();
                while (dr.Read())
                    sb.AppendLine("DMG*" + JoinFields(4, 7, "*") + "**" + JoinFields(8, 13, "*") + "~");
                dr.Close();
                dr.Dispose();
                cmd.Dispose();

                cmd = new SqlCommand("spSegmentINS", cn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@SubscriberID", i);
                dr = cmd.ExecuteReader();
                while (dr.Read())
                    sb.AppendLine("INS*" + JoinFields(4, 8, "*") + "**" + JoinFields(9, 19, "*") + "~");
                dr.Close();
                dr.Dispose();
                cmd.Dispose();

                cmd = new SqlCommand("spSegmentHI", cn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@SubscriberID", i);
                dr = cmd.ExecuteReader();
                while (dr.Read()) {
                    List<string> composites = new List<string>();
                    // col takes the values 4, 13, 22, 31, 40, 49, 58 and 67. Every HI line
                    // therefore has eight composites of nine colon-joined columns, covering
                    // columns 4 to 75. An empty composite still appears as eight colons.
                    for (int col = 4; col <= 67; col += 9)
                        composites.Add(JoinFields(col, col + 8, ":"));
                    sb.AppendLine("HI*" + string.Join("*", composites) + "~");
                }
                dr.Close();
                dr.Dispose();
                cmd.Dispose();

                cmd = new SqlCommand("spSegmentDTP", cn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@SubscriberID", i);
                dr = cmd.ExecuteReader();
                while (dr.Read())
                    sb.AppendLine("DTP*" + JoinFields(6, 8, "*") + "~");
                dr.Close();
                dr.Dispose();
                cmd.Dispose();

                cmd = new SqlCommand("spSegmentMPI", cn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@SubscriberID", i);
                dr = cmd.ExecuteReader();
                while (dr.Read())
                    sb.AppendLine("MPI*" + JoinFields(4, 10, "*") + "~");
                dr.Close();
                dr.Dispose();
                cmd.Dispose();

                // The 2110C IDs are collected first, like the 2100C list, so the readers for each
                // loop never overlap an open reader.
                List<int> Loop2110C = new List<int>();
                cmd = new SqlCommand("spLoop2110C", cn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@fk2100C", i);
                dr = cmd.ExecuteReader();
                while (dr.Read())
                    Loop2110C.Add(dr.GetInt32(0));
                dr.Close();
                dr.Dispose();
                cmd.Dispose();

                foreach (int j in Loop2110C) {
                    cmd = new SqlCommand("spSegmentEB", cn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Segments inside 2110C pass the 2110C ID as @SubscriberResponseID, where the
                    // subscriber-level calls to the same procedure names pass @SubscriberID.
                    cmd.Parameters.AddWithValue("@SubscriberResponseID", j);
                    dr = cmd.ExecuteReader();
                    while (dr.Read())
                        sb.AppendLine("EB*" + JoinFields(4, 16, "*") + ":" + JoinFields(17, 23, ":") + "*" + JoinFields(24, 27, ":") + "~");
                    dr.Close();
                    dr.Dispose();
                    cmd.Dispose();

                    cmd = new SqlCommand("spSegmentHSD", cn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@SubscriberResponseID", j);
                    dr = cmd.ExecuteReader();
                    while (dr.Read())
                        sb.AppendLine("HSD*" + JoinFields(4, 11, "*") + "~");
                    dr.Close();
                    dr.Dispose();
                    cmd.Dispose();

                    cmd = new SqlCommand("spSegmentREF", cn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@SubscriberResponseID", j);
                    dr = cmd.ExecuteReader();
                    while (dr.Read())
                        sb.AppendLine("REF*" + JoinFields(6, 8, "*") + "~");
                    dr.Close();
                    dr.Dispose();
                    cmd.Dispose();

                    cmd = new SqlCommand("spSegmentDTP", cn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@SubscriberResponseID", j);
                    dr = cmd.ExecuteReader();
                    while (dr.Read())
                        sb.AppendLine("DTP*" + JoinFields(6, 8, "*") + "~");
                    dr.Close();
                    dr.Dispose();
                    cmd.Dispose();

                    cmd = new SqlCommand("spSegmentAAA", cn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@SubscriberResponseID", j);
                    dr = cmd.ExecuteReader();
                    while (dr.Read())
                        sb.AppendLine("AAA*" + JoinFields(6, 9, "*") + "~");
                    dr.Close();
                    dr.Dispose();
                    cmd.Dispose();

                    cmd = new SqlCommand("spSegmentMSG", cn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@SubscriberResponseID", j);
                    dr = cmd.ExecuteReader();
                    // Columns 4 to 6 become MSG01 to MSG03.
                    while (dr.Read())
                        sb.AppendLine("MSG*" + JoinFields(4, 6, "*") + "~");
                    dr.Close();
                    dr.Dispose();
                    cmd.Dispose();

                    List<int> Loop2115C = new List<int>();
                    cmd = new SqlCommand("spLoop2115C", cn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@fk2110C", j);
                    dr = cmd.ExecuteReader();
                    while (dr.Read())
                        Loop2115C.Add(dr.GetInt32(0));
                    dr.Close();
                    dr.Dispose();
                    cmd.Dispose();

                    // For each 2115C row, III01 to III05 come from columns 4 to 8, then an empty
                    // III06, then III07 to III09 from columns 9 to 11.
                    foreach (int k in Loop2115C) {
                        cmd = new SqlCommand("spSegmentIII", cn);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@SubscriberResponseAdditionalID", k);
                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                            sb.AppendLine("III*" + JoinFields(4, 8, "*") + "**" + JoinFields(9, 11, "*") + "~");
                        dr.Close();
                        dr.Dispose();
                        cmd.Dispose();
                    }

                    cmd = new SqlCommand("spSegmentLS", cn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@SubscriberResponseID", j);
                    dr = cmd.ExecuteReader();
                    // One LS line per row, from column 4. It is written after every III line and
                    // before the 2120C entities.
                    while (dr.Read())
                        sb.AppendLine("LS*" + GetField(4) + "~");
                    dr.Close();
                    dr.Dispose();
                    cmd.Dispose();

                    List<int> Loop2120C = new List<int>();
                    cmd = new SqlCommand("spLoop2120C", cn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@fk2110C", j);
                    dr = cmd.ExecuteReader();
                    while (dr.Read())
                        Loop2120C.Add(dr.GetInt32(0));
                    dr.Close();
                    dr.Dispose();
                    cmd.Dispose();

                    // Each related entity writes NM1, N3, N4, PER and PRV, using the same column
                    // layouts as the subscriber-level segments but keyed by
                    // @SubscriberRelatedEntityID.
                    foreach (int k in Loop2120C) {
                        cmd = new SqlCommand("spSegmentNM1", cn);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@SubscriberRelatedEntityID", k);
                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                            sb.AppendLine("NM1*" + JoinFields(6, 17, "*") + "~");
                        dr.Close();
                        dr.Dispose();
                        cmd.Dispose();

                        cmd = new SqlCommand("spSegmentN3", cn);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@SubscriberRelatedEntityID", k);
                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                            sb.AppendLine("N3*" + JoinFields(6, 7, "*") + "~");
                        dr.Close();
                        dr.Dispose();
                        cmd.Dispose();

                        cmd = new SqlCommand("spSegmentN4", cn);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@SubscriberRelatedEntityID", k);
                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                            sb.AppendLine("N4*" + JoinFields(6, 12, "*") + "~");
                        dr.Close();
                        dr.Dispose();
                        cmd.Dispose();

                        cmd = new SqlCommand("spSegmentPER", cn);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@SubscriberRelatedEntityID", k);
                        dr = cmd.ExecuteReader();
                        // The nine columns 4 to 12 become PER01 to PER09.
                        while (dr.Read())
                            sb.AppendLine("PER*" + JoinFields(4, 12, "*") + "~");
                        dr.Close();
                        dr.Dispose();
                        cmd.Dispose();

                        cmd = new SqlCommand("spSegmentPRV", cn);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@SubscriberRelatedEntityID", k);
                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                            sb.AppendLine("PRV*" + JoinFields(6, 9, "*") + "**" + GetField(10) + "~");
                        dr.Close();
                        dr.Dispose();
                        cmd.Dispose();
                    }
                }
                // Incremented once per 2100C row, after all of that row's nested loops are
                // written.
                HLNumber++;
            }

            cn.Close();
            return sb.ToString();
        }

        /// <summary>
        /// Moves the subscriber's run of AAA segments ahead of its DMG block in the writer's
        /// output. Segments are matched as "\r\n" plus tag, so each block starts at the line break
        /// before its tag and ends at its '~'. This relies on the writer placing a line break
        /// before each segment. Only the first DMG and the first AAA run after it are moved. With
        /// no DMG, or no AAA after it, the text is returned unchanged.
        /// </summary>
        private string SwapDMGandAAA(string Unswapped271) {
            StringBuilder SwappedBuf = new StringBuilder();

            // Only the first PRV in the text is considered. PrvEnd starts at -2 so that, when no
            // PRV is found, PrvEnd + 1 is -1 and can never equal a found DMG position.
            var PrvStart = Unswapped271.IndexOf("\r\nPRV*");
            var PrvEnd = -2;
            if (PrvStart > 0) // PRV exists
            {
                PrvEnd = Unswapped271.IndexOf("~", PrvStart);
            }

            var DMGStart = Unswapped271.IndexOf("\r\nDMG*");
            if (DMGStart < 0) // DMG does not exist
            {
                return Unswapped271;
            }

            var DMGEnd = Unswapped271.IndexOf("~", DMGStart);

            // DMG directly follows PRV when its line break starts one character past the PRV's
            // '~'. In that case the PRV moves as part of the DMG block.
            if (DMGStart == PrvEnd + 1) // Move PRV together with DMG
            {
                DMGStart = PrvStart;
            }

            // In the same way, an INS that directly follows the DMG is added to the end of the
            // block.
            var INSStart = Unswapped271.IndexOf("\r\nINS*", DMGEnd);
            if (INSStart == DMGEnd + 1) // Move INS together with DMG
            {
                DMGEnd = Unswapped271.IndexOf("~", INSStart);
            }

            // The search starts after the block, so an AAA that appears before the DMG is never
            // moved.
            var AAAStart = Unswapped271.IndexOf("\r\nAAA*", DMGEnd);
            if (AAAStart < 0) // AAA does not exist
            {
                return Unswapped271;
            }

            var AAAEnd = Unswapped271.IndexOf("~", AAAStart);

            // If there are more AAA segments, skip to the end
            while (Unswapped271.Substring(AAAEnd, 7) == "~\r\nAAA*") {
                // Skips past the "~\r\n" of the current AAA to the next '~', so consecutive AAA
                // segments move together.
                AAAEnd = Unswapped271.IndexOf("~", AAAEnd + 3);
            }

            // The text is cut into five pieces: before the block, the PRV/DMG/INS block, the
            // segments in between, the AAA run, and the rest. They are rejoined with the block and
            // the AAA run swapped. Example: PRV, DMG, INS, HI, AAA, AAA, EB becomes AAA, AAA, HI,
            // PRV, DMG, INS, EB.
            string buf1 = Unswapped271.Substring(0, DMGStart);
            string buf2 = Unswapped271.Substring(DMGStart, DMGEnd - DMGStart + 1);
            string buf3 = Unswapped271.Substring(DMGEnd + 1, AAAStart - DMGEnd - 1);
            string buf4 = Unswapped271.Substring(AAAStart, AAAEnd - AAAStart + 1);
            string buf5 = Unswapped271.Substring(AAAEnd + 1);

            SwappedBuf.Append(buf1);
            SwappedBuf.Append(buf4);
            SwappedBuf.Append(buf3);
            SwappedBuf.Append(buf2);
            SwappedBuf.Append(buf5);

            return SwappedBuf.ToString();
        }
    }
}
