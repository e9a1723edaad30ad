/*
 * Plain data holder for a related facility's name, address and contact fields; every field is a
 * string that stays null until assigned.
 */
namespace VA270Parser
{
    public class RelatedEntity
    {
        public string FacilityName;
        public string NPI;
        public string AddressLine1;
        public string AddressLine2;
        public string City;
        public string State;
        public string Zip;
        public string Email;
        public string Telephone;
        public string TelephoneExtension;
        public string Fax;
        public string URL;
    }
}
