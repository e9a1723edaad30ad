/*
 * Checks that VAFacilities finds a facility by zip in the VAZip database. The test seeds one
 * ZipLookup row, then expects a zip with a suffix to match that row, with its fields split into
 * parts, and expects an unknown zip to give an empty result without errors.
 */
using VAZip;
using Xunit;

namespace LANMERO.Tests
{
    [Collection("Service")]
    public class VAZipTests
    {
        [Fact]
        public void FindFacilityReadsTheZipLookupRowOfAZipAndDefaultsForAnUnknownOne()
        {
            // Clearing both zips first stops the insert from duplicating a row left by an earlier
            // run, and ensures 99599 has no row.
            Db.Execute("VAZip", "DELETE FROM ZipLookup WHERE LookupZip IN ('99501', '99599')");
            Db.Execute("VAZip", "INSERT INTO ZipLookup (LookupZip, FacilityName, AddressLine1, City, State, FacilityZip, ContactPhone) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                "99501", "Anchorage VA Medical Center", "1201 N Muldoon Rd", "Anchorage", "AK", "99504-1234", "257-4700 OR 353-7574");
            VAFacilities facilities = new VAFacilities(Db.Server, "VAZip", Db.User, Db.Password);

            // The "-0001" suffix is expected to be ignored, so the lookup matches the 99501 row.
            Facility found = facilities.FindFacility("99501-0001");
            Assert.False(found.hasErrors, found.errorMsg);
            Assert.Equal("Anchorage VA Medical Center", found.name);
            Assert.Equal("1201 N Muldoon Rd", found.address.street);
            Assert.Equal("Anchorage", found.address.city);
            Assert.Equal("AK", found.address.state);
            // The stored "99504-1234" is expected to split at the hyphen into zip and zipEx.
            Assert.Equal("99504", found.address.zip);
            Assert.Equal("1234", found.address.zipEx);
            // " OR " in ContactPhone is expected to separate the two numbers.
            Assert.Equal(new[] { "257-4700", "353-7574" }, found.address.phones);

            // An unknown zip is expected to give defaults rather than an error.
            Facility missing = facilities.FindFacility("99599");
            Assert.False(missing.hasErrors, missing.errorMsg);
            Assert.Equal("", missing.name);
            Assert.Empty(missing.address.phones);
        }
    }
}
