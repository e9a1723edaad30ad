/*
 * Runs end-to-end tests of the eligibility service. Each test builds an X12 270 interchange and
 * sends it, framed under a control id, through ServiceFixture. It gets the reply back as segments
 * and checks them, then reads the audit row the service wrote under the same control id. The
 * static constructor runs before any test: it seeds a ZIP lookup for 99701, the ZIP in the
 * provider's N4, and puts one NPI on the LEIE list. Each test uses its own control ids, so
 * AuditRow reads that test's row.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using Xunit;

namespace LANMERO.Tests
{
    /// <summary>270 inquiries sent over TLS to the service, which asks the MVI and ES stand-in.</summary>
    [Collection("Service")]
    public class EligibilityTests
    {
        const string Provider = "1234567893";
        const string ExcludedProvider = "1497758544";

        static EligibilityTests()
        {
            // Deleting before inserting keeps the seed to one row when the class runs again.
            Db.Execute("VAZip", "DELETE FROM ZipLookup WHERE LookupZip = @p0", "99701");
            Db.Execute("VAZip", "INSERT INTO ZipLookup (LookupZip, FacilityName, AddressLine1, City, State, FacilityZip, ContactPhone) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                "99701", "Fairbanks VA Clinic", "4076 Neely Rd", "Fort Wainwright", "AK", "99703", "(907) 361-6370");
            Db.Execute("VALEIE", "DELETE FROM LEIELookup WHERE NPI = @p0", ExcludedProvider);
            Db.Execute("VALEIE", "INSERT INTO LEIELookup (NPI) VALUES (@p0)", ExcludedProvider);
        }

        /// <summary>
        /// The subscriber argument supplies the NM1*IL and DMG segments, which makes ST through SE
        /// 15 segments and matches SE*15. The service date is today, and the TRN reference is TRN-
        /// plus the NPI, which shows up in the audit row's TRNID.
        /// </summary>
        static string Inquiry(string npi, string subscriber) =>
            "ISA*00*          *00*          *ZZ*SUBMITTERID    *ZZ*RECEIVERID     *261213*1200*^*00501*000000123*0*T*:~" +
            "GS*HS*SENDERGS*RECEIVERGS*20261213*1200*123*X*005010X279A1~ST*270*0001*005010X279A1~BHT*0022*13*TRACE0001*20261213*1200~" +
            "HL*1**20*1~NM1*PR*2*VETERANS AFFAIRS*****PI*VA0001~HL*2*1*21*1~NM1*1P*2*GOOD CLINIC*****XX*" + npi + "~" +
            "N3*1 MAIN ST~N4*FAIRBANKS*AK*99701~HL*3*2*22*0~TRN*1*TRN-" + npi + "*9877281234~" + subscriber +
            "DTP*291*D8*" + DateTime.Today.ToString("yyyyMMdd") + "~EQ*30~SE*15*0001~GE*1*123~IEA*1*000000123~";

        /// <summary>EBReturn, ErrorID, ErrorMessage, TRNID, MVIStatus, ESRStatus of the audit row of the id.</summary>
        static string AuditRow(string id)
        {
            using (SqlConnection connection = new SqlConnection(Db.ConnectionString("VA_Audit")))
            {
                connection.Open();
                // The newest row is read first, by k_pk_id, so a rerun's row wins. The seventh
                // column becomes a flag: the last field is 271 when the outbound payload holds a
                // 271 transaction set, and is empty otherwise.
                SqlCommand command = new SqlCommand("SELECT EBReturn, ErrorID, ErrorMessage, TRNID, MVIStatus, ESRStatus, OutboundPayload FROM BenefitAuditLog WHERE ClearingHouseCtlID = @p0 ORDER BY k_pk_id DESC", connection);
                command.Parameters.AddWithValue("@p0", id);
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    Assert.True(reader.Read(), "no audit row for " + id);
                    return string.Join("|", Enumerable.Range(0, 6).Select(i => reader.GetValue(i).ToString()))
                        + (reader.GetValue(6).ToString().Contains("ST*271*") ? "|271" : "|");
                }
            }
        }

        [Fact]
        public void AKnownVerifiedVeteranIsEligibleFromTheEnrollmentDateWithTheNearestFacility()
        {
            string[] reply = ServiceFixture.SendInterchange("610001", Inquiry(Provider, "NM1*IL*1*DOE*JOHN****MI*123456789~DMG*D8*19500101*M~"));

            Assert.StartsWith("ST*271*", reply[2]);
            Assert.Contains("N3*2 ELM ST", reply);
            Assert.Contains("DTP*346*D8*20100501", reply);
            Assert.StartsWith("EB*1**", reply.First(s => s.StartsWith("EB*")));
            // The six segments from LS*2120 on must describe the seeded Fairbanks clinic, and the
            // seeded phone (907) 361-6370 is expected as 907 3616370.
            Assert.Equal(new[] { "LS*2120", "NM1*FA*2*Fairbanks VA Clinic", "N3*4076 Neely Rd", "N4*Fort Wainwright*AK*99703", "PER*IC**TE*907 3616370", "LE*2120" },
                reply.SkipWhile(s => s != "LS*2120").Take(6));
            Assert.DoesNotContain(reply, s => s.StartsWith("AAA"));
            // SE's count covers ST through SE. With ISA at index 0, GS at 1 and ST at 2, an SE at
            // index 16 must read 15.
            Assert.Equal((Array.FindIndex(reply, s => s.StartsWith("SE*")) - 1).ToString(), reply.First(s => s.StartsWith("SE*")).Split('*')[1]);
            Assert.Equal("1|0||TRN-" + Provider + "|1012345678V123456|OK!|271", AuditRow("610001"));

            // The same inquiry with a line feed as its segment terminator is answered alike.
            string[] lineFeeds = ServiceFixture.SendInterchange("610006", Inquiry(Provider, "NM1*IL*1*DOE*JOHN****MI*123456789~DMG*D8*19500101*M~").Replace('~', '\n'));
            Assert.Contains("DTP*346*D8*20100501", lineFeeds);
        }

        [Fact]
        public void APersonMVIDoesNotKnowOrWhoseNameDiffersIsAnsweredU()
        {
            string[] unknown = ServiceFixture.SendInterchange("610002", Inquiry(Provider, "NM1*IL*1*SMITH*ADAM****MI*111223333~DMG*D8*19600606*M~"));
            // Every EB segment must carry U: each is cut to its first four characters and the
            // distinct results must be exactly EB*U.
            Assert.Equal(new[] { "EB*U" }, unknown.Where(s => s.StartsWith("EB*")).Select(s => s.Substring(0, 4)).Distinct());
            Assert.Equal(new[] { "AAA*Y**72*C", "AAA*Y**73*C" }, unknown.Where(s => s.StartsWith("AAA")));
            Assert.Equal("0|130|MVI Not Found: NF|TRN-" + Provider + "|*MVI Not Found|ESR not Called|271", AuditRow("610002"));

            // This inquiry has the same SSN and birth date as the known veteran but a different
            // given name.
            string[] mismatch = ServiceFixture.SendInterchange("610003", Inquiry(Provider, "NM1*IL*1*DOE*JACK****MI*123456789~DMG*D8*19500101*M~"));
            Assert.StartsWith("EB*U", mismatch.First(s => s.StartsWith("EB*")));
            Assert.Equal(new[] { "AAA*Y**73*C" }, mismatch.Where(s => s.StartsWith("AAA")));
            Assert.Equal("0|130|MVI Not Found: NF|TRN-" + Provider + "|*MVI Not Found|ESR not Called|271", AuditRow("610003"));
        }

        [Fact]
        public void AProviderOnTheLEIEListIsExcluded()
        {
            string[] reply = ServiceFixture.SendInterchange("610004", Inquiry(ExcludedProvider, "NM1*IL*1*DOE*JOHN****MI*123456789~DMG*D8*19500101*M~"));

            // The AAA is expected three segments after the provider's NM1, following that
            // provider's N3 and N4.
            Assert.Equal("AAA*Y**50*N", reply[Array.IndexOf(reply, "NM1*1P*2*GOOD CLINIC*****XX*" + ExcludedProvider) + 3]);
            Assert.StartsWith("EB*V", reply.First(s => s.StartsWith("EB*")));
            Assert.Equal("0|110|Provider NPI: " + ExcludedProvider + " found in LEIE database||MVI Not Called:|ESR not Called|271", AuditRow("610004"));
        }

        [Fact]
        public void TheGenericCoinsuranceIsSentAsAFractionAsEachCodesIs()
        {
            // Only code 30 is set to 20, yet both 30 and 33 are expected to give 0.2. The finally
            // block writes back '0', which the test takes as the seeded value.
            Db.Execute("VA_STC", "UPDATE Service_Type_Code SET Coinsurance_Generic = '20' WHERE Service_Type_Code = '30'");
            try
            {
                FenvoMex.gDataClass settings = new FenvoMex.gDataClass();
                settings.LoadSTCData();
                Assert.Equal(new[] { "0.2", "0.2" }, new[] { "30", "33" }.Select(code =>
                    settings.GenerateEBSegments(code, "1").Single(eb => eb.EligibilityOrBenefitInformationCode == "A").BenefitPercent));
            }
            finally
            {
                Db.Execute("VA_STC", "UPDATE Service_Type_Code SET Coinsurance_Generic = '0' WHERE Service_Type_Code = '30'");
            }
        }

        [Fact]
        public void AnInquiryWithoutAnISAGetsNoAnswerAndIsLogged()
        {
            string inquiry = Inquiry(Provider, "NM1*IL*1*DOE*JOHN****MI*123456789~DMG*D8*19500101*M~");
            // Cutting the interchange at GS drops the ISA segment, and the reply is expected to be
            // empty.
            Assert.Equal("", ServiceFixture.Send(ServiceFixture.LANMEROPort, ServiceFixture.Frame("610005", inquiry.Substring(inquiry.IndexOf("GS*"))), true, 5000));
            // With no 271 sent, the audit row's EBReturn and last field are both empty.
            Assert.Equal("|107|No ISA in the 270||MVI Not Called:|ESR not Called|", AuditRow("610005"));
        }
    }
}
