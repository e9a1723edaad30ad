/*
 * Exercises the running service end to end: 278 interchanges go through ServiceFixture, text
 * commands go to the TLS control port, and gDataClass reads the service's registry key directly.
 * The 278 template takes its NPI through string.Format. The crosswalk table is reset before each
 * send, so the answer depends only on the rows set here. Membership in the "Service" collection
 * keeps these tests from running in parallel with the other classes that share the same registry
 * key and databases.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Security;
using System.Net.Sockets;
using System.Text;
using Microsoft.Win32;
using Xunit;

namespace LANMERO.Tests
{
    [Collection("Service")]
    public class ServiceTests
    {
        /// <summary>
        /// {0} is the only placeholder, the NPI in NM1*1P. Every other field is fixed, so the
        /// answer can be compared by position. SE*16 counts ST through SE, and the answer adds one
        /// segment, which is why 17 is expected below.
        /// </summary>
        const string Request278 = "ISA*00*          *00*          *ZZ*SUBMITTER      *ZZ*RECEIVER       *261213*1200*^*00501*000000007*0*T*:~" +
            "GS*HI*SUBMITTER*RECEIVER*20261213*1200*7*X*005010X217~ST*278*0001*005010X217~BHT*0007*13*REF12345*20261213*1200~" +
            "HL*1**20*1~NM1*X3*2*VA FEE BASIS*****PI*VA0001~HL*2*1*21*1~NM1*1P*1*SMITH*JOHN****XX*{0}~PRV*AT*PXC*207Q00000X~" +
            "HL*3*2*22*1~NM1*IL*1*DOE*JANE****MI*123456789~DMG*D8*19500101*F~HL*4*3*EV*0~TRN*1*12345*9999999999~UM*HS*I*3*11:B~" +
            "DTP*472*D8*20261220~HI*ABK:R69~SE*16*0001~GE*1*7~IEA*1*000000007~";

        [Fact]
        public void A278FromAProviderOnTheCrosswalkIsPendedAndOneNotOnItIsRefused()
        {
            // Deleting both NPIs first makes the run repeatable: afterwards only the first NPI is
            // on the crosswalk, whatever earlier runs left behind.
            Db.Execute("CDW", "DELETE FROM App.VA_NPI_TINCrossWalk WHERE NPI IN (@p0, @p1)", "1111111112", "2222222220");
            Db.Execute("CDW", "INSERT INTO App.VA_NPI_TINCrossWalk (NPI, TIN) VALUES (@p0, @p1)", "1111111112", "123456789");

            string[] onFile = ServiceFixture.SendInterchange("000042", string.Format(Request278, "1111111112"));
            // The answer swaps the two ids. The first 70 characters run through both 15-character
            // padded ids, so the time fields that follow are not compared.
            Assert.Equal("ISA*00*          *00*          *ZZ*RECEIVER       *ZZ*SUBMITTER      *", onFile[0].Substring(0, 70));
            // The tail keeps the request's control number and its separators; the ~ terminator has
            // already been split off.
            Assert.EndsWith("*^*00501*000000007*0*T*:", onFile[0]);
            Assert.StartsWith("GS*HI*RECEIVER*SUBMITTER*", onFile[1]);
            Assert.EndsWith("*7*X*005010X217", onFile[1]);
            Assert.Equal("ST*278*0001*005010X217", onFile[2]);
            // The purpose code 13 from the request comes back as 11.
            Assert.StartsWith("BHT*0007*11*REF12345*", onFile[3]);
            // The four HL levels come back unchanged and in request order.
            Assert.Equal(new[] { "HL*1**20*1", "HL*2*1*21*1", "HL*3*2*22*1", "HL*4*3*EV*0" }, onFile.Where(s => s.StartsWith("HL*")));
            // The decision is the segment right after UM: HCR*A4 for the provider on the
            // crosswalk, with no AAA anywhere.
            Assert.Equal("HCR*A4", onFile[onFile.ToList().IndexOf("UM*HS*I*3*11:B") + 1]);
            Assert.DoesNotContain(onFile, s => s.StartsWith("AAA"));
            // SE is third from the end, before GE and IEA, and counts 17 because HCR was added.
            Assert.Equal("SE*17*0001", onFile[onFile.Length - 3]);
            Assert.Equal(new[] { "GE*1*7", "IEA*1*000000007" }, onFile.Skip(onFile.Length - 2));

            string[] notOnFile = ServiceFixture.SendInterchange("000042", string.Format(Request278, "2222222220"));
            // An NPI missing from the crosswalk gets AAA*N**51*C right after its NM1 and no HCR;
            // AAA is the added segment, so SE is still 17.
            Assert.Equal("AAA*N**51*C", notOnFile[notOnFile.ToList().IndexOf("NM1*1P*1*SMITH*JOHN****XX*2222222220") + 1]);
            Assert.DoesNotContain(notOnFile, s => s.StartsWith("HCR"));
            Assert.Equal("SE*17*0001", notOnFile[notOnFile.Length - 3]);
        }

        [Fact]
        public void TheControlPortAnswersEachCommandAsCCCServerDoes()
        {
            Assert.Equal("+OK\r\n", ServiceFixture.Send(ServiceFixture.CtlPort, "PING\r\n", true));
            Assert.Equal("+OK send password\r\n", ServiceFixture.Send(ServiceFixture.CtlPort, "USER admin\r\n", true));
            Assert.Equal("-ERR Authorization failed\r\n", ServiceFixture.Send(ServiceFixture.CtlPort, "PASS secret\r\n", true));
            Assert.Equal("-ERR illegal command\r\n", ServiceFixture.Send(ServiceFixture.CtlPort, "STATUS\r\n", true));

            // In one session each line is answered as it comes, until PING ends it; a name and
            // password with no account behind them log no one in.
            using (TcpClient client = new TcpClient("127.0.0.1", ServiceFixture.CtlPort))
            using (SslStream ssl = new SslStream(client.GetStream(), false, (sender, certificate, chain, errors) => true))
            {
                // The 10-second read timeout keeps a silent service from hanging the test.
                client.ReceiveTimeout = 10000;
                ssl.AuthenticateAsClient("lanmero.localhost");
                StreamReader reader = new StreamReader(ssl, Encoding.ASCII);
                // AutoFlush sends each line at once, so every ReadLine waits on a command already
                // sent. NewLine matches the CRLF the replies above end with.
                StreamWriter writer = new StreamWriter(ssl, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
                writer.WriteLine("USER admin");
                Assert.Equal("+OK send password", reader.ReadLine());
                writer.WriteLine("PASS secret");
                Assert.Equal("-ERR Authorization failed", reader.ReadLine());
                writer.WriteLine("PING");
                Assert.Equal("+OK", reader.ReadLine());
                // A null from ReadLine shows the service closed the session after answering PING.
                Assert.Null(reader.ReadLine());
            }
        }

        [Fact]
        public void ThePortsAreReadWhenImportUpdateIsMissing()
        {
            using (RegistryKey parameters = Registry.LocalMachine.OpenSubKey(@"System\CurrentControlSet\Services\FenvoMex\Parameters", true))
            {
                object importUpdate = parameters.GetValue("ImportUpdate");
                // The value is removed here and put back in finally, so later tests see the key as
                // it was.
                parameters.DeleteValue("ImportUpdate");
                try
                {
                    // The gDataClass is built while ImportUpdate is absent, and it must still read
                    // the fixture's port.
                    Assert.Equal(ServiceFixture.LANMEROPort, new FenvoMex.gDataClass().LANMEROPort);
                }
                finally
                {
                    parameters.SetValue("ImportUpdate", importUpdate);
                }
            }
        }

        [Fact]
        public void AFailedLogErrorReleasesTheAuditLock()
        {
            FenvoMex.gDataClass settings = new FenvoMex.gDataClass();
            settings.LogDatabase = "NoSuchDatabase";
            // LogError against a database that does not exist must throw.
            Assert.ThrowsAny<Exception>(() => settings.LogError(1, 107, "No ISA in the 270"));
            // Reading LogServer on a second thread blocks if the failed LogError still holds the
            // lock. IsBackground lets the process end even if that thread stays stuck.
            System.Threading.Thread reader = new System.Threading.Thread(() => settings.LogServer.ToString()) { IsBackground = true };
            reader.Start();
            // Join returns false after 5 seconds if the reader is still blocked.
            Assert.True(reader.Join(5000), "the audit lock is still held");
        }
    }
}
