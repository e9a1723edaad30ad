/*
 * Plain data holder for one receiving party: public string fields with no logic, filled and read
 * directly by callers; any field not assigned stays null.
 */
using System.Collections.Generic;

namespace VA270Parser
{
    public class InformationReceiver
    {
        public string  EntityIdentifierCode;  
        public string  EntityTypeQualifier;
        public string  LastName;
        public string FirstName;
        public string  IdentificationCodeQualifier;
        public string  IdentificationNumber;
        public string  AddressLine1;
        public string  AddressLine2;
        public string  City;
        public string  State;
        public string  Zip;
        public string  ProviderCode;
        public string  ReferenceIdentificationQualifier;
        public string  ProviderTaxonomyCode;
        public string  AAA;
        /// <summary>
        /// Starts empty, never null on a new instance.
        /// </summary>
        public List<string>  RefSegments = new List<string>();
    }
}
