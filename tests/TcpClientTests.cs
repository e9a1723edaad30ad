/*
 * Runs the sample TcpClient window, loaded under an extern alias, against the live service.
 * ClientWindow starts frmMain with its own message loop on a separate thread and reaches private
 * fields and handlers by reflection. Every read or change is marshalled onto that thread through
 * Invoke or BeginInvoke, and dialogs are answered by polling Application.OpenForms. Each test
 * opens a fresh window, drives its menus, and waits on the model's ConnectionState or on the
 * display before asserting. The session file is deleted on open and on close unless a test keeps
 * it, so saved options do not carry into the next test.
 */
extern alias client;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Security;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Windows.Forms;
using client::Dart.Sockets;
using Xunit;
using frmMain = client::TcpClient.frmMain;
using TcpModel = client::Dart.Samples.TcpModel;

namespace LANMERO.Tests
{
    /// <summary>
    /// The TcpClient's window on a UI thread of its own, driven through its menus and answering its
    /// dialogs as a user does, on the tests' display.
    /// </summary>
    sealed class ClientWindow : IDisposable
    {
        // frmMain keeps its session beside the program, the test host here
        public static readonly string SessionFile;
        /// <summary>
        /// This is the window's own thread; Close joins it after the form closes.
        /// </summary>
        readonly Thread thread;

        static ClientWindow()
        {
            TestDisplay.Ensure();
            SessionFile = Application.StartupPath + @"\session.dat";
        }

        public ClientWindow(bool restore = false)
        {
            // A fresh window starts from defaults. With restore, it reads the file the previous
            // window saved.
            if (!restore)
                File.Delete(SessionFile);
            // The constructor blocks until Load has run on the new thread, so Form is set before
            // any caller uses it.
            using (ManualResetEvent loaded = new ManualResetEvent(false))
            {
                thread = new Thread(() =>
                {
                    Form = new frmMain();
                    Form.Load += delegate { loaded.Set(); };
                    // Application.Run gives the thread the message loop that Invoke and
                    // BeginInvoke need, and returns when the form closes.
                    Application.Run(Form);
                });
                thread.Start();
                // Waits up to 30 seconds for the form to load.
                Assert.True(loaded.WaitOne(30000), "the window did not open");
            }
        }

        public frmMain Form { get; private set; }
        public TcpModel Model => Get<TcpModel>("tcpModel");
        public string Display => Invoke(() => Get<TextBox>("txtDisplay").Text);

        /// <summary>
        /// Fields are looked up by name. A renamed field makes GetField return null, and the
        /// GetValue call then throws.
        /// </summary>
        public T Get<T>(string field) => (T)typeof(frmMain).GetField(field, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);

        /// <summary>
        /// Runs the function on the window's thread and waits for its result.
        /// </summary>
        public T Invoke<T>(Func<T> function) => (T)Form.Invoke(function);

        /// <summary>Clicks the menu item without waiting, as its dialog may stay open.</summary>
        public void Click(string menu) => Form.BeginInvoke((Action)(() => Get<MenuItem>(menu).PerformClick()));

        public void Type(params char[] keys)
        {
            // The key-press handler is called directly with a null sender, as a key typed into
            // txtDisplay would call it.
            MethodInfo keyPress = typeof(frmMain).GetMethod("txtDisplay_KeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (char key in keys)
                Invoke(() => keyPress.Invoke(Form, new object[] { null, new KeyPressEventArgs(key) }));
        }

        /// <summary>Waits for the dialog with the title and closes it with the result, after fill.</summary>
        public void Answer(string title, DialogResult result, Action<Form> fill = null)
        {
            // Polls until a form with the title is open. Setting DialogResult on the window's
            // thread then closes the modal dialog.
            WaitFor(() => Application.OpenForms.Cast<Form>().Any(f => f.Text == title));
            Invoke(() =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().First(f => f.Text == title);
                fill?.Invoke(dialog);
                return dialog.DialogResult = result;
            });
        }

        public void WaitFor(Func<bool> condition)
        {
            // Checks the condition on the window's thread every 100 ms and fails after 600 tries,
            // about a minute.
            for (int tries = 0; !Invoke(condition); tries++)
            {
                Assert.True(tries < 600, "timed out");
                Thread.Sleep(100);
            }
        }

        public void WaitFor(ConnectionState state) => WaitFor(() => Model.State == state);

        /// <summary>Session > Connect to the service over TLS, its self-signed certificate taken by Ignore Untrusted CA.</summary>
        public void Connect()
        {
            // The port is set to the service's before Connect opens its dialog.
            Invoke(() => Model.Port = ServiceFixture.LANMEROPort);
            Click("menuOptionsSecurityCA");
            Click("menuSessionConnect");
            Answer("LANMERO Client - Connect", DialogResult.OK);
            WaitFor(ConnectionState.SecurelyConnected);
        }

        /// <summary>Closes the window, which saves the session; the session file is kept only when asked.</summary>
        public void Close(bool keepSession)
        {
            // Closing the form on its own thread ends Application.Run, so the Join that follows
            // returns.
            Invoke(() => { Form.Close(); return 0; });
            thread.Join();
            if (!keepSession)
                File.Delete(SessionFile);
        }

        public void Dispose() => Close(false);
    }

    [Collection("Service")]
    public class TcpClientTests
    {
        [Theory]
        [InlineData("Good_demo_270.edi", "EB*1**", "DTP*346*D8*20100501")]
        [InlineData("Bad_demo_270.edi", "EB*U**", "AAA*Y**73*C")]
        public void ADemo270SentOverTlsIsAnsweredWithA271ThatTheWindowShows(string file, string eligibility, string segment)
        {
            using (ClientWindow window = new ClientWindow())
            {
                window.Connect();
                // The title ends with the secure state and the service address.
                Assert.EndsWith("[Securely Connected to 127.0.0.1:" + ServiceFixture.LANMEROPort + "]", window.Invoke(() => window.Form.Text));
                // the frame Good 270 and Bad 270 write; they read the file from the folder in the
                // command line, which here is the test host's
                string frame = ServiceFixture.Frame("000001", File.ReadAllText(file).Replace("\r\n", ""));
                // Writes the framed 270 straight onto the open connection. The service answers and
                // closes it, which the wait below detects.
                window.Invoke(() => { window.Form.tcp1.Write(frame); return 0; });
                window.WaitFor(ConnectionState.Closed);

                string shown = window.Display;
                // The first six characters give the length of the rest. For a displayed text of
                // 1006 characters they read 001000.
                Assert.Equal(shown.Length - 6, int.Parse(shown.Substring(0, 6)));
                // After the six-character length and the six-character id comes the 271. Splitting
                // it on ~ puts ST third, after ISA and GS.
                string[] segments = shown.Substring(12).TrimEnd('~').Split('~');
                // The id, ST and TRN are joined so one comparison checks all three.
                Assert.Equal("000001|ST*271*000000001*005010X279A1|TRN*2*93175-012547*9877281234", string.Join("|", shown.Substring(6, 6), segments[2],
                    segments.First(s => s.StartsWith("TRN"))));
                // The first EB differs by file: EB*1 for the good request, and EB*U with an AAA
                // for the bad one.
                Assert.StartsWith(eligibility, segments.First(s => s.StartsWith("EB*")));
                Assert.Contains(segment, segments);
                Assert.EndsWith("[Not Connected]", window.Invoke(() => window.Form.Text));
            }
        }

        [Theory]
        [InlineData("menuItem4", "The LANMERO has responded to a close request by the client.")]
        [InlineData("menuItem7", "The LANMERO has responded to a clean request by the client.")]
        [InlineData("menuItem14", "LANMERO ID,Transaction Number,Request Time,Transaction Time,EB Return Value,")]
        public void QuitCleanAndGetRPT1ShowTheServicesAnswer(string menu, string answer)
        {
            using (ClientWindow window = new ClientWindow())
            {
                window.Connect();
                // Each of these menus sends one command. The service answers in a frame with id
                // 000001 and closes the connection.
                window.Click(menu);
                window.WaitFor(ConnectionState.Closed);
                Assert.Equal("000001", window.Display.Substring(6, 6));
                Assert.Contains(answer, window.Display);
            }
        }

        [Fact]
        public void AnUntrustedServerIsRefusedUnlessTheUserOverridesAndCloseEndsTheSession()
        {
            using (ClientWindow window = new ClientWindow())
            {
                window.Invoke(() => window.Model.Port = ServiceFixture.LANMEROPort);
                window.Click("menuSessionConnect");
                window.Answer("LANMERO Client - Connect", DialogResult.OK);
                // Refusing the alert ends in a client error box and leaves the model closed.
                window.Answer("Security Alert: Server could not be validated", DialogResult.No);
                window.Answer("LANMERO Client Error", DialogResult.OK);
                Assert.Equal(ConnectionState.Closed, window.Invoke(() => window.Model.State));

                window.Click("menuSessionConnect");
                window.Answer("LANMERO Client - Connect", DialogResult.OK);
                // Accepting the same alert lets the TLS handshake complete.
                window.Answer("Security Alert: Server could not be validated", DialogResult.Yes);
                window.WaitFor(ConnectionState.SecurelyConnected);
                window.Click("menuSessionClose");
                window.WaitFor(ConnectionState.Closed);
                // After Close, the title shows no connection (with two spaces before the bracket),
                // Connect is enabled again and Close is disabled.
                Assert.Equal("LANMERO Client  [Not Connected]|True|False", window.Invoke(() => string.Join("|", window.Form.Text,
                    window.Get<MenuItem>("menuSessionConnect").Enabled, window.Get<MenuItem>("menuSessionClose").Enabled)));
            }
        }

        [Fact]
        public void AChainFailingForAnotherReasonThanDateOrRootIsNotTakenSilently()
        {
            using (ClientWindow window = new ClientWindow())
            {
                // the service's certificate with its signature spoiled: UntrustedRoot, which the
                // option ignores, and NotSignatureValid, which no option does
                X509Store store = new X509Store(StoreName.My, StoreLocation.LocalMachine);
                store.Open(OpenFlags.ReadOnly);
                byte[] spoiled = store.Certificates.Cast<X509Certificate2>().First(c => c.GetNameInfo(X509NameType.SimpleName, false) == "lanmero.localhost").RawData;
                // The signature is the last field of the encoding. Flipping its final byte keeps
                // the certificate parseable but makes the signature invalid.
                spoiled[spoiled.Length - 1] ^= 0xFF;
                X509Chain chain = new X509Chain();
                chain.Build(new X509Certificate2(spoiled));
                Assert.Contains(chain.ChainStatus, s => s.Status == X509ChainStatusFlags.NotSignatureValid);

                window.Click("menuOptionsSecurityCA");
                // AcceptCertificate starts true, so the test can see the handler set it to false
                // when the user refuses.
                window.Invoke(() => window.Model.AcceptCertificate = true);
                MethodInfo presented = typeof(frmMain).GetMethod("tcpModel_CertificatePresented", BindingFlags.NonPublic | BindingFlags.Instance);
                // The handler is raised directly with chain errors and the spoiled chain.
                // BeginInvoke is used because the handler shows a modal alert.
                window.Form.BeginInvoke((Action)(() => presented.Invoke(window.Form, new object[] { null, new RemoteCertificateEventArgs(SslPolicyErrors.RemoteCertificateChainErrors, chain) })));
                window.Answer("Security Alert: Server could not be validated", DialogResult.No);
                // Even with Ignore Untrusted CA on, NotSignatureValid brings up the alert, and
                // answering No leaves the certificate refused.
                window.WaitFor(() => !window.Model.AcceptCertificate);
            }
        }

        [Fact]
        public void AutoRunWritesTheFilledTemplateWithEachSegmentWhole()
        {
            using (ClientWindow window = new ClientWindow())
            {
                // C:\270.txt is one file name in the working directory here
                string file = @"C:\270.txt";
                File.Delete(file);
                // menuItem6 writes the filled template to the file. Its 11th to 13th segments,
                // NM1, DMG and DTP, must each arrive whole.
                window.Click("menuItem6");
                window.WaitFor(() => File.Exists(file));
                string[] segments = File.ReadAllText(file).Replace("\r\n", "").TrimEnd('~').Split('~');
                File.Delete(file);
                Assert.Equal("NM1*IL*1*DOE*JOHN****MI*123456789|DMG*D8*19781015*M|DTP*291*D8*20060501", string.Join("|", segments.Skip(10).Take(3)));
            }
        }

        [Fact]
        public void TypedKeysAreSentAndEchoedOnlyWithLocalEchoAndEnterIsCrLfOnlyWithCrToCrLf()
        {
            using (ClientWindow window = new ClientWindow())
            {
                window.Connect();
                string sent = "";
                // Data fires for both reads and writes; only writes are collected, which gives
                // exactly what the window sent.
                window.Form.tcp1.Data += (sender, e) => sent += e.Data.Direction == DataDirection.Write ? e.Data.ToString() : "";
                // Click only posts the menu click, but each Type then runs through Invoke on the
                // same thread, so each toggle takes effect before the next keys.
                window.Click("menuLocalEcho");
                window.Type('A', '\r');
                window.Click("menuOptionsCRLF");
                window.Type('\r');
                window.Click("menuLocalEcho");
                window.Type('B');
                // The expected strings show local echo starting off and CR-to-CRLF starting on. A
                // and the first Enter go out as A CR LF and are echoed. With CRLF off, Enter sends
                // CR alone. With echo off again, B is sent but not shown.
                Assert.Equal("A\r\n\r", window.Display);
                Assert.Equal("A\r\n\rB", sent);
            }
        }

        [Fact]
        public void AClientCertificatePickedFromTheStoreIsNamedInTheMenuUntilRemoved()
        {
            using (ClientWindow window = new ClientWindow())
            {
                // Joins the menu caption, whether Remove is enabled, and the names of the model's
                // client certificates.
                Func<string> menu = () => window.Invoke(() => string.Join("|", window.Get<MenuItem>("menuOptionsCertificate").Text,
                    window.Get<MenuItem>("menuCertificateRemove").Enabled, string.Join(",", window.Model.Security.Certificates.Cast<X509Certificate2>().Select(c => c.GetNameInfo(X509NameType.SimpleName, false)))));
                window.Click("menuCertificateSelect");
                window.Answer("Select a Client Certificate", DialogResult.OK,
                    dialog => dialog.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().First(i => i.Text == "lanmero.localhost").Selected = true);
                window.WaitFor(() => window.Get<MenuItem>("menuCertificateRemove").Enabled);
                Assert.Equal("&Client Certificate  [lanmero.localhost]|True|lanmero.localhost", menu());

                window.Click("menuCertificateRemove");
                window.WaitFor(() => !window.Get<MenuItem>("menuCertificateRemove").Enabled);
                Assert.Equal("&Client Certificate|False|", menu());
            }
        }

        [Fact]
        public void TheSessionIsSavedOnClosingWithoutItsCertificateAndRestoredOnTheNextStart()
        {
            // Not in a using block: the window is closed with keepSession true, so the second
            // window can read the saved file.
            ClientWindow first = new ClientWindow();
            first.Click("menuLocalEcho");
            first.Click("menuOptionsCRLF");
            // The two clicks above are posted to the same thread and run before this, which sets
            // the port and adds a certificate directly on the model.
            first.Invoke(() =>
            {
                first.Model.Port = ServiceFixture.LANMEROPort;
                X509Store store = new X509Store(StoreName.My, StoreLocation.LocalMachine);
                store.Open(OpenFlags.ReadOnly);
                first.Model.Security.Certificates.Add(store.Certificates[0]);
                return 0;
            });
            first.Close(true);

            using (ClientWindow second = new ClientWindow(true))
            {
                // The port and both menu options come back, with CR-to-CRLF now off. A certificate
                // count of 0 shows certificates are not saved.
                Assert.Equal(ServiceFixture.LANMEROPort + "|True|False|0", second.Invoke(() => string.Join("|", second.Model.Port,
                    second.Get<MenuItem>("menuLocalEcho").Checked, second.Get<MenuItem>("menuOptionsCRLF").Checked, second.Model.Security.Certificates.Count)));
            }
        }
    }
}
