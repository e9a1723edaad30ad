/*
 * Data holders for one person and the trace records tied to them, with no logic: callers set
 * public fields directly, and the list fields start empty so entries can be appended at once.
 */
using System;
using System.Collections.Generic;

namespace VA270Parser
{
    /// <summary>
    /// One trace record; a Patient can hold several in TraceNumbers.
    /// </summary>
    public class TRN
    {
        public string TraceNumber;
        public string TraceAssigningEntityIdentifier;
        public string TraceAssigningEntityAdditionalIdentifier;
        public string TraceSegment;
    }    

    public enum PatientTypes
    {
        Subscriber,
        Dependent
    }

    public class Patient
    {
        public string FirstName;
        public string LastName;
        public string MiddleName;
        public string NameSuffix;
        public string IDCodeQualifier;
        public string PrimaryIdentifier;
        /// <summary>
        /// A value type, so an unset date reads as DateTime.MinValue rather than null.
        /// </summary>
        public DateTime DateOfBirth;
        public string SocialSecurityNum;
        public string AddressLine1;
        public string AddressLine2;
        public string City;
        public string State;
        public string Zip;
        public string PRV;
        public string Gender;
        public string MultipleBirthSeqNum;
        public string HI;
        public string EligibilityOrBenefitInformationCode;
        public string BenefitBeginDate;

        public List<string> RefSegments = new List<string>();
        /// <summary>
        /// Defaults to Subscriber, the enum's first value, when never assigned.
        /// </summary>
        public PatientTypes PatientType;
        public string ServiceTypeCode;

        public List<string> DtpSegments = new List<string>();

        public List<TRN> TraceNumbers = new List<TRN>();

        public List<string> AAASegments = new List<string>();
    }
}
