/*
 * Plain data holder for one source party; its public string fields carry no logic and default to
 * null.
 */
namespace VA270Parser
{
    public class InformationSource
    {
        public string EntityIdentifierCode;
        public string  EntityTypeQualifier;
        public string  LastName;
        public string  FirstName;
        public string  IdentificationCodeQualifier;
        public string  PrimaryIdentifier;
        public string  AAA;
    }
}
