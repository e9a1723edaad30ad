/*
 * Wraps one accepted TCP connection in server-side TLS, reads from it asynchronously and routes
 * what it reads by the local port. On the LANMERO port it gathers a length-prefixed or X12 frame,
 * passes it to BLCServer for a 270 or to AuthorizationServer for a 278, then replies and closes.
 * On the control port it feeds each line to a per-connection CCCServer and keeps reading until a
 * command ends the session. Control moves from the constructor's BeginRead to StreamReceiver,
 * which queues further reads until a frame is complete, then to ProcessMessage, then to
 * SendDataString and CloseClient. readBuffer, newMessageStringBuilder and thisLock are shared
 * across those callbacks.
 */
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Security;
using System.Net.Sockets;
using System;
using System.Security.Cryptography.X509Certificates;
using System.Security.Authentication;
using System.IO.Compression;
using System.Text;
using System.Xml.Schema;
using LANMEROShared;
using X12Engine;

namespace FenvoMex
{
    public delegate void LineReceivedEventHandler(ConnectedClient sender, string data);

    public class ConnectedClient
    {
        public TcpClient clientTcpClient;
        public string localEndpointAddress;
        public string remoteEndpointAddress;
        /// <summary>
        /// The socket's OS handle as a number; here it appears only in log lines.
        /// </summary>
        public long handle;
        public int port;
        public SslStream mySslStream;
        private gDataClass configurationData;
        private CCCServer myCccServer;
	
        public X509Certificate serverCertificate;
        /// <summary>
        /// readBufferSize is static, so its initializer has already run when this instance field is
        /// built, and the buffer holds 8192 bytes.
        /// </summary>
        private byte[] readBuffer = new byte[readBufferSize];
        private static int readBufferSize = 8192;

        /// <summary>
        /// Serializes EndRead in StreamReceiver with writes in SendDataString, which may run on
        /// other threads.
        /// </summary>
        private object thisLock = new object();
        /// <summary>
        /// Collects decoded text across reads until a frame counts as complete. StreamReceiver
        /// clears it before the frame is processed.
        /// </summary>
        private StringBuilder newMessageStringBuilder = new StringBuilder();

        public ConnectedClient()
        {	
        }

        public ConnectedClient(TcpClient newTcpClient, X509Certificate ServerCertificate, gDataClass ConfigurationData)
        {
           Utils.LogEvent("ConnectedClient()");

            this.clientTcpClient = newTcpClient;
            this.configurationData = ConfigurationData;
            this.serverCertificate = ServerCertificate;

            try
            {
                this.localEndpointAddress = newTcpClient.Client.LocalEndPoint.ToString();
                this.remoteEndpointAddress = newTcpClient.Client.RemoteEndPoint.ToString();
               this.handle = newTcpClient.Client.Handle.ToInt64();


                IPEndPoint ep = (IPEndPoint)newTcpClient.Client.LocalEndPoint;
                this.port = ep.Port;

                // A CCCServer is created only for control-port connections, and ProcessMessage
                // uses it only on that port.
                if( port == configurationData.CtlPort )
                    myCccServer = new CCCServer();

                // The cast requires an X509Certificate2. Any other certificate type throws here,
                // and the client is then logged and closed.
                X500DistinguishedName certSubject = new X500DistinguishedName(((X509Certificate2)ServerCertificate).SubjectName);

                // leaveInnerStreamOpen is true, so closing the SslStream leaves the network stream
                // open; CloseClient closes it separately.
                mySslStream = new SslStream(this.clientTcpClient.GetStream(), true);
                // No client certificate is asked for, only TLS 1.1 or 1.2 may be negotiated, and
                // revocation is not checked. The call blocks until the handshake finishes or
                // fails.
                mySslStream.AuthenticateAsServer(ServerCertificate, false, SslProtocols.Tls11 | SslProtocols.Tls12, false);
                // Now that we're authenticated, set up our Read callback method
                mySslStream.BeginRead(readBuffer, 0, readBufferSize, new AsyncCallback(StreamReceiver), null);
            }
            catch (Exception ex)
            {
                // A setup failure is logged and the connection closed, but the constructor still
                // returns the object.
                string sMessage = "Exception on Client " + this.remoteEndpointAddress + ";" + this.handle + ";" + this.port + "," + ex.Message + "\r\n" + ex.StackTrace;
                Logging.WriteLogFile(sMessage);
                this.CloseClient();
            }
        }

        public event LineReceivedEventHandler LineReceived;

        protected virtual void OnLineReceived(ConnectedClient sender, string data)
        {
        }


        // Sends data back, and closes the connection unless the session goes on
        public void SendDataString(string DataToSend, bool Close = true)
        {
            
            try
            {
                // A single ConnectedClient object may be accessed from more
                // than one thread, so the write is locked.
                lock (thisLock)
                {
                   	  // The writer is not disposed because disposing it would close the SslStream,
                   	  // which a control session keeps using. Flush pushes the text out.
                   	  System.IO.StreamWriter mSw = new System.IO.StreamWriter(mySslStream);
                      mSw.Write(DataToSend);
                      mSw.Flush();
                      if (Close)
                          this.CloseClient();
                }
            }
            catch (Exception ex)
            {
                string sMessage = "Exception on Client " + this.remoteEndpointAddress + ";" + this.handle + ";" + this.port + "," + ex.Message + "\r\n" + ex.StackTrace;
                Logging.WriteLogFile(sMessage);
            }
            
        }


        private void StreamReceiver(IAsyncResult ar)
        {
            int bytes = 0;
            string newMessage = null;

            try
            {
                lock (thisLock)
                {
                    // Locked so that completing a read cannot overlap a write on the same
                    // SslStream.
                    bytes = mySslStream.EndRead(ar);
                }

                // Zero bytes means the peer closed its side. ASCII decoding turns any byte above
                // 127 into '?'.
                if (bytes > 0)
                    newMessageStringBuilder.Append(Encoding.ASCII.GetString(readBuffer, 0, bytes));

                // A frame is also complete when its 6-digit length prefix is met, as a QUIT, CLEAN
                // or RPT01 frame is; on the control port a command is complete at its line end.
                string received = newMessageStringBuilder.ToString();
                int frameLength;
                // && binds tighter than ||. Example: "000005HELLO" has 11 characters and 11 >= 5 +
                // 6, so it is complete; "000009HELLO" is not. Text that does not start with six
                // digits relies on the other tests.
                bool frameComplete = received.Length >= 6 && int.TryParse(received.Substring(0, 6), out frameLength) && received.Length >= frameLength + 6
                    || (port != configurationData.LANMEROPort && port == configurationData.CtlPort && received.EndsWith("\n"));
                // Another read is queued unless an IEA* trailer has arrived, the peer has closed,
                // or the frame is complete.
                if ((received.IndexOf("IEA*") == -1) && (bytes != 0) && !frameComplete)
                {
                    // This keeps the SslStream receiving data if we haven't gotten
                    // a complete X12 interchange yet
                    mySslStream.BeginRead(readBuffer, 0, readBufferSize, new AsyncCallback(StreamReceiver), null);
                }
                else
                {
                    newMessage = newMessageStringBuilder.ToString();
                    newMessageStringBuilder.Length = 0;
                    // A LANMERO-port frame needs more than its six-character prefix, while on the
                    // control port any text counts. Anything else, such as a peer closing with
                    // nothing buffered, just closes the connection.
                    if (newMessage.Length > 6 || (port == configurationData.CtlPort && newMessage.Length > 0))
                    {
                        Utils.LogEvent("LANMERO ProcessMessage() newMessage - " + newMessage);
                        this.ProcessMessage(newMessage);
                    }
                    else
                        this.CloseClient();
                }
            }
            catch (Exception ex)
            {
                string sMessage = "Exception on Client " + this.remoteEndpointAddress + ";" + this.handle + ";" + this.port + "," + ex.Message + "\r\n" + ex.StackTrace;
                Logging.WriteLogFile(sMessage);
                this.CloseClient();
            }
        }

        protected void ProcessMessage(string NewMessage)
        {
            string[] messages;
            string sType = null;
            string sResponse = null;
        
            try
            {
                if (!string.IsNullOrEmpty(NewMessage))
                {
                    if (port == configurationData.LANMEROPort)
                    {
                        VA270Parser.Parser parser;

                        // Get length from transactions
                        string sTransactionLength = NewMessage.Substring(0, 6);
                        string mes;
                        string sTransactionID = NewMessage.Substring(6, 6);
                        int iTransactionLength;
                        int.TryParse(sTransactionLength, out iTransactionLength);
                        int iTransactionID;
                        int.TryParse(sTransactionID, out iTransactionID);

                        // Segments end with the interchange's own terminator, ISA's last character.
                        int isa = NewMessage.IndexOf("ISA*");
                        // An X12 ISA segment is fixed at 106 characters, so the character at isa +
                        // 105 is the segment terminator. '~' is used when no complete ISA is
                        // present.
                        messages = NewMessage.Split(new char[] { isa != -1 && NewMessage.Length > isa + 105 ? NewMessage[isa + 105] : '~' });

                        // A frame that is not an X12 interchange goes to BLCServer as a 270 does.
                        bool command = NewMessage.IndexOf("ISA*") == -1;
                        // An interchange must split into more than three segments; a frame without
                        // ISA* skips that check.
                        if (messages.Length > 3 || command)
                        {
                            foreach (string message in messages)
                            {
                                // Only the first ST segment is dispatched, because of the break
                                // below. A non-X12 frame is dispatched on its first piece as a
                                // 270.
                                if (message.StartsWith("ST") || command)
                                {
                                    Utils.LogEvent("LANMERO RequestProcessor(270)");
                                    // For "ST*270*0001", Substring(3, 3) gives "270". This assumes
                                    // '*' as the element separator.
                                    sType = command ? "270" : message.Substring(3, 3);
                                    if (sType == "270")
                                    {    
                                        BLCServer eligibilityServer = new BLCServer();
                                        // The whole frame, not the split segment, goes to
                                        // BLCServer. A non-empty trimmed reply is sent with
                                        // SendDataString's default Close, which ends the
                                        // connection.
                                        eligibilityServer.Start(NewMessage, this.configurationData, this, out sResponse, out parser);

                                        if (!string.IsNullOrEmpty(sResponse))
                                        {
                                            sResponse = sResponse.Trim();
                                            if (!string.IsNullOrEmpty(sResponse))
                                            {
                                                SendDataString(sResponse);
                                            }
                                        }
                                    }
                                    else if (sType == "278")
                                    {
                                        Utils.LogEvent("LANMERO RequestProcessor(278)");

                                        System.Data.SqlClient.SqlConnectionStringBuilder connectionString = new System.Data.SqlClient.SqlConnectionStringBuilder();
                                        // Uses Windows integrated security against the configured
                                        // server and database; MARS lets one connection run
                                        // several readers at once.
                                        connectionString.ConnectionString = "Integrated Security=SSPI;";
                                        connectionString.DataSource = this.configurationData.CdwServer;
                                        connectionString.InitialCatalog = this.configurationData.CdwDatabase;
                                        connectionString.MultipleActiveResultSets = true;

                                        AuthorizationServer.RequestProcessor reqRes = new AuthorizationServer.RequestProcessor(connectionString.ConnectionString);
                                        sResponse = reqRes.ProcessRequest(NewMessage);

                                        sResponse = sResponse.Trim();
                                        // The reply is framed like the request. Example: ID
                                        // "000123" and reply "ABC" give "000123ABC", which is 9
                                        // characters, so "000009000123ABC" is sent.
                                        sResponse = sTransactionID + sResponse;
                                        mes = string.Format("{0:D6}", sResponse.Length);
                                        sResponse = mes + sResponse;
                                        Utils.LogEvent("LANMERO RequestProcessor End() response - " + sResponse);
                                        SendDataString(sResponse);
                                        
                                    }
                                    break;
                                }
                            }
                        }
                    }
                    else if (port == configurationData.CtlPort)
                    {
                        // Each command line is answered with a line; the session goes on, reading
                        // the next command, until CCCServer ends it.
                        bool going = true;
                        // CRLF is listed first so it is removed as a unit, and blank lines are
                        // dropped. Several lines in one read are answered in order.
                        foreach (string command in NewMessage.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            if (!going)
                                break;
                            going = myCccServer.ProcessCommand(command, this.configurationData, this, out sResponse);
                            if (!string.IsNullOrEmpty(sResponse))
                            {
                                sResponse = sResponse.Trim();
                                if (!string.IsNullOrEmpty(sResponse))
                                {
                                    // The connection is closed only along with the reply to the
                                    // command that returned false.
                                    SendDataString(sResponse + "\r\n", !going);
                                }
                                else
                                    sResponse = string.Empty;
                            }
                            else
                                sResponse = string.Empty;
                        }
                        // Reading resumes only while the session goes on. Every command that
                        // returns false also sets a non-empty reply, so by this point
                        // SendDataString has already closed the connection.
                        if (going)
                            mySslStream.BeginRead(readBuffer, 0, readBufferSize, new AsyncCallback(StreamReceiver), null);
                    }                    
                }
            }
            catch (Exception ex)
            {
                // The error goes to Utils.LogEvent; the client gets no reply and the connection is
                // not closed here.
                string sMessage = "Exception on Client " + this.remoteEndpointAddress + ";" + this.handle + ";" + this.port + "," + ex.Message + "\r\n" + ex.StackTrace;
                Utils.LogEvent(sMessage);
            }
        }

        // Close our client object.  This is only called internally due to
        // needing a lock on it.
        protected void CloseClient()
        {
            // We may be exiting due to a remote disconnect, so check if it's null first
            if (mySslStream != null)
            {
                mySslStream.Close();
            }

            // Because the SslStream was opened with leaveInnerStreamOpen, the network stream is
            // still open and is closed here if the socket is still connected.
            if (clientTcpClient.Connected && clientTcpClient.GetStream() != null)
                clientTcpClient.GetStream().Close();

            clientTcpClient.Close();
        }
    }
}
