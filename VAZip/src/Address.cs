/*
 * A mailing address with its phone numbers. The constructor sets every text field to empty and
 * phones to an empty list, so a new Address has no null members until a caller assigns one.
 */
using System.Collections.Generic;

namespace VAZip
{
    public class Address
    {
        public string street { get; set; }
        public string city { get; set; }
        public string state { get; set; }
        public string zip { get; set; }
        public string zipEx { get; set; }
        public List<string> phones { get; set; }

        public Address()
        {
            street = string.Empty;
            city = string.Empty;
            state = string.Empty;
            zip = string.Empty;
            zipEx = string.Empty;
            phones = new List<string>();
        }
    }
}
