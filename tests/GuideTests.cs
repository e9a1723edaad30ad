/*
 * Runs a sample X12 270 inquiry through Parser, which checks it against the guide database. It
 * then builds a 271 response from the parsed data and checks ANSIWriter's numbering and
 * ANSIReader's HTML view. Text270 makes the inquiry text and can swap out one segment. Parse opens
 * a Parser on the ANSI5010 catalog with the Db credentials. Build271 fills in AAA segments, a
 * benefit date and a nearest facility on a parsed inquiry, then writes the 271 with two EB
 * segments. Where outputs carry the current date and time, the tests mask those before comparing
 * whole interchanges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using AnsiParser5010;
using LANMEROShared;
using VA270Parser;
using Xunit;

namespace LANMERO.Tests
{
    /// <summary>The 005010X279A1 guide of database/ansi5010_x279a1.sql, through the parser, the writer and the reader.</summary>
    public class GuideTests
    {
        // A 270 for a subscriber and a dependent, one segment a line
        static readonly string[] Inquiry = {
            "ISA*00*          *00*          *ZZ*SUBMITTERID    *ZZ*RECEIVERID     *240101*1200*^*00501*000000123*0*T*:",
            "GS*HS*SENDERGS*RECEIVERGS*20240101*1200*123*X*005010X279A1", "ST*270*0001*005010X279A1", "BHT*0022*13*TRACE0001*20240101*1200",
            "HL*1**20*1", "NM1*PR*2*VETERANS AFFAIRS*****PI*VA0001", "HL*2*1*21*1", "NM1*1P*2*GOOD CLINIC*****XX*1234567893",
            "REF*TJ*123456789", "N3*1 MAIN ST", "N4*ANCHORAGE*AK*99501", "HL*3*2*22*1", "TRN*1*93175-012547*9877281234",
            "NM1*IL*1*DOE*JOHN*Q***MI*123456789", "REF*SY*123456789", "N3*2 ELM ST", "N4*ANCHORAGE*AK*99504", "DMG*D8*19500101*M",
            "DTP*291*D8*20240101", "EQ*30", "HL*4*3*23*0", "NM1*03*1*DOE*JANE", "DMG*D8*19800101*F", "EQ*1", "SE*23*0001",
            "GE*1*123", "IEA*1*000000123" };

        /// <summary>
        /// Each Inquiry line is joined with "~\r\n", and a final terminator is appended so the last
        /// segment ends like the others. Only a line exactly equal to segment is replaced, so with
        /// both arguments left null nothing changes; for example Text270("EQ*30", "EQ*ZZ") changes
        /// just the subscriber's EQ.
        /// </summary>
        static string Text270(string segment = null, string replacement = null) =>
            string.Join("~\r\n", Inquiry.Select(s => s == segment ? replacement : s)) + "~\r\n";

        static Parser Parse(string text)
        {
            Parser parser = new Parser(Db.Server, "ANSI5010", Db.User, Db.Password, "90");
            parser.Parse270(text);
            return parser;
        }

        /// <summary>
        /// The third argument to Build271 is the AAA list it writes for the subscriber; here it is
        /// the same list as PatientData.AAASegments. The expected 271 below shows each AAA after
        /// its entity's name and address segments, and DTP*291 carrying BenefitBeginDate 20230101
        /// rather than the inquiry's 20240101.
        /// </summary>
        static string Build271()
        {
            Parser parser = Parse(Text270());
            parser.InfoSource.AAA = "AAA*Y**42*R";
            parser.InfoReceiver.AAA = "AAA*Y**50*N";
            parser.PatientData.AAASegments.Add("AAA*Y**72*C");
            parser.PatientData.BenefitBeginDate = "20230101";
            parser.NearestVAFacility = new RelatedEntity { FacilityName = "ANCHORAGE VA MEDICAL CENTER", NPI = "1234567890",
                AddressLine1 = "1201 N MULDOON RD", City = "ANCHORAGE", State = "AK", Zip = "99504", Telephone = "9072574700" };
            return parser.Build271(new List<EBSegment> { new EBSegment("1", "", "30", "VA FEE BASIS PROGRAM", "", "", "", "Y"),
                new EBSegment("C", "IND", "30", "VA FEE BASIS PROGRAM", "29", "250", "", "Y") }, parser.PatientData.AAASegments);
        }

        [Fact]
        public void Parse270ReadsTheSourceTheReceiverTheSubscriberAndTheDependent()
        {
            Parser p = Parse(Text270());

            Assert.Empty(p.ErrorList);
            // ISA sender and receiver keep their trailing spaces, since the fixed-width ISA fields
            // are read as they stand.
            Assert.Equal("SUBMITTERID    |RECEIVERID     |000000123|T|SENDERGS|RECEIVERGS|123|TRACE0001", string.Join("|", p.ISASender,
                p.ISAReceiver, p.ISAControlNumber, p.ISATestProductionFlag, p.GSSender, p.GSReceiver, p.GSControlNumber, p.SubmitterTransactionIdentifier));
            InformationSource s = p.InfoSource;
            Assert.Equal("PR|2|VETERANS AFFAIRS||PI|VA0001", string.Join("|", s.EntityIdentifierCode, s.EntityTypeQualifier, s.LastName,
                s.FirstName, s.IdentificationCodeQualifier, s.PrimaryIdentifier));
            InformationReceiver r = p.InfoReceiver;
            // AddressLine2 is empty because the receiver's N3 has only one element.
            Assert.Equal("1P|2|GOOD CLINIC|XX|1234567893|REF*TJ*123456789|1 MAIN ST||ANCHORAGE|AK|99501", string.Join("|", r.EntityIdentifierCode,
                r.EntityTypeQualifier, r.LastName, r.IdentificationCodeQualifier, r.IdentificationNumber, string.Join(",", r.RefSegments),
                r.AddressLine1, r.AddressLine2, r.City, r.State, r.Zip));
            Patient a = p.PatientData;
            TRN t = a.TraceNumbers.Single();
            Assert.Equal("93175-012547|9877281234||TRN*1*93175-012547*9877281234", string.Join("|", t.TraceNumber, t.TraceAssigningEntityIdentifier,
                t.TraceAssigningEntityAdditionalIdentifier, t.TraceSegment));
            // NameSuffix, PRV and HI come back empty because the inquiry carries no suffix, PRV or
            // HI segment; SocialSecurityNum takes the REF*SY value.
            Assert.Equal("DOE|JOHN|Q||MI|123456789|19500101|123456789|REF*SY*123456789|2 ELM ST|ANCHORAGE|AK|99504||M||DTP*291*D8*20240101|30",
                string.Join("|", a.LastName, a.FirstName, a.MiddleName, a.NameSuffix, a.IDCodeQualifier, a.PrimaryIdentifier,
                a.DateOfBirth.ToString("yyyyMMdd"), a.SocialSecurityNum, string.Join(",", a.RefSegments), a.AddressLine1, a.City, a.State, a.Zip,
                a.PRV, a.Gender, a.HI, string.Join(",", a.DtpSegments), a.ServiceTypeCode));
            Patient d = p.DependentData;
            Assert.Equal("DOE|JANE|19800101|F|1", string.Join("|", d.LastName, d.FirstName, d.DateOfBirth.ToString("yyyyMMdd"), d.Gender, d.ServiceTypeCode));

            // The same inquiry with a line feed as its segment terminator
            Parser lf = Parse(string.Join("\n", Inquiry) + "\n");
            // A bare line feed as segment terminator, with no "~", must still give an inquiry
            // without errors that the parser reads fully.
            Assert.Empty(lf.ErrorList);
            Assert.Equal("DOE|JOHN|JANE", string.Join("|", lf.PatientData.LastName, lf.PatientData.FirstName, lf.DependentData.FirstName));
        }

        [Fact]
        public void Parse270PassesOnTheErrorOfTheGuideDatabase()
        {
            // A wrong password is not turned into an entry in ErrorList: the database's
            // DbException reaches the caller and names the password.
            Exception e = Assert.ThrowsAny<System.Data.Common.DbException>(() =>
                new Parser(Db.Server, "ANSI5010", Db.User, "wrong", "90").Parse270(Text270()));
            Assert.Contains("password", e.Message);
        }

        [Theory]
        [InlineData("DTP*291*D8*20240101", "DTP*291*D8*", "DTP03 is required but missing.")]
        [InlineData("REF*SY*123456789", "REF*SY", "REF02 is required but is empty or missing.")]
        [InlineData("EQ*30", "EQ*ZZ", "EQ01 Element ID is not a valid ID")]
        [InlineData("DMG*D8*19500101*M", "DMG*D8*19500101*X", "DMG03 Element ID is not a valid ID")]
        [InlineData("DMG*D8*19500101*M", "DMG*D8**M", "DMG01 Pair element relation not met.  Specified elements: 01, 02  ")]
        [InlineData("DMG*D8*19500101*M", "DMG*D8*19501301*M", "Invalid Birthdate")]
        [InlineData("HL*4*3*23*0", "HL*4*3*23", "HL04 is required but is empty or missing.")]
        public void Parse270ListsTheFaultOfABadInquiry(string segment, string replacement, string error)
        {
            Parser p = Parse(Text270(segment, replacement));

            Assert.Equal(new[] { error }, p.ErrorList);
            Assert.Equal("DOE", p.PatientData.LastName);
        }

        [Fact]
        public void Build271AnswersTheSenderWithTheLoopsTheBenefitsAndTheAAAsInTheirPlaces()
        {
            // Every date followed by a time, whether six or eight digits and then four, becomes
            // "*D*T". For example, ISA "*240101*1200*" and BHT "*20240101*1200~" both turn into
            // "*D*T". TRN's "93175-012547" is left alone because a hyphen, not "*", comes before
            // its digits.
            string text = Regex.Replace(Build271(), @"\*(\d{6}|\d{8})\*\d{4}(?=[*~])", "*D*T");

            // The answer swaps the ISA and GS sender and receiver, uses GS01 HB and BHT02 11, and
            // turns TRN01 into 2. The dependent loop is left out, so subscriber HL04 becomes 0.
            // SE*29 counts the 29 segments from ST through SE, and the final empty string comes
            // from the trailing terminator.
            Assert.Equal(new[] {
                "ISA*00*          *00*          *ZZ*RECEIVERID     *ZZ*SUBMITTERID    *D*T*^*00501*000000123*0*T*:",
                "GS*HB*RECEIVERGS*SENDERGS*D*T*123*X*005010X279A1", "ST*271*000000001*005010X279A1", "BHT*0022*11*TRACE0001*D*T",
                "HL*1**20*1", "NM1*PR*2*VETERANS AFFAIRS*****PI*VA0001", "AAA*Y**42*R",
                "HL*2*1*21*1", "NM1*1P*2*GOOD CLINIC*****XX*1234567893", "REF*TJ*123456789", "N3*1 MAIN ST", "N4*ANCHORAGE*AK*99501", "AAA*Y**50*N",
                "HL*3*2*22*0", "TRN*2*93175-012547*9877281234", "NM1*IL*1*DOE*JOHN*Q***MI*123456789", "REF*SY*123456789", "N3*2 ELM ST",
                "N4*ANCHORAGE*AK*99504", "AAA*Y**72*C", "DMG*D8*19500101*M", "DTP*291*D8*20230101",
                "EB*1**30**VA FEE BASIS PROGRAM******Y", "EB*C*IND*30**VA FEE BASIS PROGRAM*29*250****Y",
                "LS*2120", "NM1*FA*2*ANCHORAGE VA MEDICAL CENTER*****XX*1234567890", "N3*1201 N MULDOON RD", "N4*ANCHORAGE*AK*99504",
                "PER*IC**TE*9072574700", "LE*2120", "SE*29*000000001", "GE*1*123", "IEA*1*000000123", "" }, text.Split(new[] { "~\r\n" }, StringSplitOptions.None));
        }

        [Fact]
        public void Build271WritesTheSubscriberAAAsItIsGiven()
        {
            Parser parser = Parse(Text270());
            parser.PatientData.AAASegments.Add("AAA*Y**72*C");

            // PatientData.AAASegments holds a 72 AAA, but only the 73 from the argument is
            // written. Source and receiver have no AAA set here, so the result has exactly one.
            string[] text = parser.Build271(new List<EBSegment>(), new List<string> { "AAA*Y**73*C" }).Split(new[] { "~\r\n" }, StringSplitOptions.None);

            Assert.Equal(new[] { "AAA*Y**73*C" }, text.Where(s => s.StartsWith("AAA")));
        }

        [Fact]
        public void TheWriterNumbersEachTransactionSetAndEachLevelUnderItsParent()
        {
            // A writer set to the 270's file type and then to the 271's writes the 271.
            ANSIWriter writer = new ANSIWriter(Db.ConnectionString("ANSI5010"));
            // Only the second SetFileType shows in the output: GS01 is HB and ST01 is 271.
            writer.SetFileType("005010X279A1", "HS");
            writer.SetFileType("005010X279A1", "HB");
            writer.SetSeparators('*', ':', '^', '~');
            // Each pass writes one transaction set. Each set restarts HL numbering at 1 and takes
            // the next ST control number.
            for (int transaction = 0; transaction < 2; transaction++)
            {
                writer.StartLoop("000003");
                writer.StartLoop("2000A");
                writer.StartLoop("2000B");
                foreach (string first in new[] { "JOHN", "JANE" })
                {
                    // Both 2000C loops get parent HL 2 and HL04 0, while the parents above them
                    // get 1.
                    writer.StartLoop("2000C");
                    writer.Set("Subscriber.LastName", "DOE");
                    writer.Set("Subscriber.FirstName", first);
                    writer.EndLoop();
                }
                writer.EndLoop();
                writer.EndLoop();
                writer.EndLoop();
            }
            // The ISA and GS fields are set after the loops are written, yet GetCompletedFile
            // still puts them in the envelope.
            writer.SetISAFields("RECEIVERID", "SUBMITTERID", "123", "T");
            writer.SetGSFields("RECEIVERGS", "SENDERGS", "123");
            writer.SetSubmitterTransactionIdentifier("TRACE0001");
            string text = Regex.Replace(writer.GetCompletedFile(), @"\*(\d{6}|\d{8})\*\d{4}(?=[*~])", "*D*T");

            string[] Transaction(string number) => new[] { "ST*271*" + number + "*005010X279A1", "BHT*0022*11*TRACE0001*D*T", "HL*1**20*1",
                "HL*2*1*21*1", "HL*3*2*22*0", "NM1*IL**DOE*JOHN", "HL*4*2*22*0", "NM1*IL**DOE*JANE", "SE*9*" + number };
            // GE*2 counts the two transaction sets; SE*9 counts the nine segments of each, ST and
            // SE included.
            Assert.Equal(new[] { "ISA*00*          *00*          *ZZ*RECEIVERID     *ZZ*SUBMITTERID    *D*T*^*00501*000000123*0*T*:",
                "GS*HB*RECEIVERGS*SENDERGS*D*T*123*X*005010X279A1" }.Concat(Transaction("000000001")).Concat(Transaction("000000002"))
                .Concat(new[] { "GE*2*123", "IEA*1*000000123", "" }), text.Split(new[] { "~\r\n" }, StringSplitOptions.None));
        }

        [Fact]
        public void ParseFileShowsTheInquiryAndTheResponseAsTheSnapInDoes()
        {
            ANSIReader reader = new ANSIReader(Db.ConnectionString("ANSI5010"));
            // The second argument true makes ParseFile return HTML; both files go through the same
            // reader, whose errorList must stay empty after both.
            string html270 = reader.ParseFile(Text270(), true);
            string html271 = reader.ParseFile(Build271(), true);

            Assert.Empty(reader.errorList);
            // The subscriber NM1 row must be labelled with loop 2100C and its segment name, and
            // the NM101 value IL must show with its code description in the green font.
            Assert.Matches("2100C</td>\\s*<td bgcolor='White'[^>]*><STRONG>&nbsp;<a [^>]*>NM1\\*IL\\*1\\*DOE[^<]*</STRONG></td>\\s*<td >Subscriber Name <", html270);
            Assert.Matches(">NM101</td>\\s*<td width='150'> &nbsp;<STRONG>IL</STRONG></td>\\s*<td [^>]*><STRONG><FONT color='#006600'>Insured or Subscriber<", html270);
            Assert.Contains("#006600'>Health Benefit Plan Coverage<", html270);
            Assert.Matches("2110C</td>\\s*<td [^>]*><STRONG>&nbsp;<a [^>]*>EB\\*1\\*[^<]*</STRONG></td>\\s*<td >Subscriber Eligibility or Benefit Information <", html271);
            Assert.Contains("#006600'>Active Coverage<", html271);
            // Spaces inside element values are written as &nbsp; in the HTML.
            Assert.Matches("2120C</td>\\s*<td [^>]*><STRONG>&nbsp;<a [^>]*>N3\\*1201&nbsp;N&nbsp;MULDOON&nbsp;RD</STRONG>", html271);
            foreach (string html in new[] { html270, html271 })
                Assert.DoesNotMatch("bgcolor='(Red|Yellow)'", html);
            // A separate reader parses the inquiry with EQ01 ZZ; the bad element is marked red and
            // followed by the same message ErrorList gives.
            Assert.Matches("bgcolor='Red' width='10' >EQ01</td>\\s*<td width='150'> &nbsp;<STRONG>ZZ</STRONG>[\\s\\S]*?Element ID is not a valid ID",
                new ANSIReader(Db.ConnectionString("ANSI5010")).ParseFile(Text270("EQ*30", "EQ*ZZ"), true));
        }
    }
}
