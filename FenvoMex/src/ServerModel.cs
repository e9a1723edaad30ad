/*
 * Selects a server certificate from the local machine's Personal X509 store and uses it to run the
 * server side of a TLS handshake on a client's SslStream. Authenticate parses a
 * semicolon-separated key list to choose a search by serial number, subject or issuer. It caches
 * the found certificate in a static field, then calls AuthenticateAsServer and requires a client
 * certificate. Failures at each stage are written through Logging and reported as a false return
 * rather than thrown. RemoteCertificateValidation has the shape of an SslStream certificate
 * validation callback and accepts only certificates with no policy errors.
 */
using System;
using System.Net.Sockets;
using LANMEROShared;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;

namespace FenvoMex
{
    public abstract class ServerModel //Base class for the server to handle TCP/IP connections
    {
        /// <summary>
        /// Shared by every ServerModel instance. Once it is set, later Authenticate calls skip the
        /// store search entirely, so the key list used in the first successful lookup decides the
        /// certificate for all connections.
        /// </summary>
        public static X509Certificate2 Certificate = null;
        private string sServerKeyList = string.Empty;

        public abstract ServerModel Clone();

        protected ServerModel()
        {
        }

        /// <summary>
        /// Returns true only if the TLS handshake completes, and every caught failure is logged and
        /// yields false. SSName is the key list, for example "SN;0A1B", "SUB;CN=Host" or a bare
        /// name.
        /// </summary>
        protected bool Authenticate(TcpClient tcp, System.Net.Security.SslStream ClientSslStream, string SSName)
        {
            sServerKeyList = SSName;
            string sLogMessage = string.Empty;
            string sPathType = string.Empty; //(1st position 'SN'= SerialNumber, 'SUB'= Subject Name.)
            string sCertificateName = sServerKeyList;
            string sClientIP = tcp.Client.RemoteEndPoint.ToString();

            // The part count decides the format. Two or three parts give a type and a value. Any
            // other count uses the first part alone with an empty type, which later falls through
            // to the issuer search. For "sub;CN=Host" the type becomes "SUB" after ToUpper, while
            // "MyCert" searches issuers for "MyCert".
            string[] arrParm = sServerKeyList.Split(';');
            bool IsAuthenticated = false;
            try
            {
                //get the authentication certificate from the x509 store
                if (Certificate == null)
                {
                    if (arrParm.Length == 2)
                    {   //[0] =SN, SUBJECT, or ISSUER   [1]=value from the cert
                        sPathType = arrParm[0].ToUpper();
                        sCertificateName = arrParm[1];
                    }
                    else if (arrParm.Length == 3)
                    {//[0]=SN, SUBJECT, or ISSUER   [1]=value from the cert   [2]=PFX file password
                        sPathType = arrParm[0].ToUpper();
                        sCertificateName = arrParm[1];
                    }
                    else
                        sCertificateName = arrParm[0]; //just the name (legacy server key list without the Serial Number or Type before it)                    
                    // Opened read-only, and each exit path below closes it, including the early
                    // return from the catch.
                    X509Store store = new X509Store(StoreName.My, StoreLocation.LocalMachine);
                    store.Open(OpenFlags.ReadOnly);
                    try
                    {
                        if (sPathType == "SN")
                        {
                            X509Certificate2Collection coll = store.Certificates;
                            // validOnly is false, so expired or untrusted certificates still
                            // match. With several matches the first one is used and the count is
                            // logged.
                            X509Certificate2Collection matches = coll.Find(X509FindType.FindBySerialNumber, sCertificateName, false);
                            if (matches.Count > 0)
                            {
                                Certificate = matches[0];
                                if (matches.Count > 1)
                                {
                                    X500DistinguishedName dn = new X500DistinguishedName(Certificate.SubjectName);
                                    sLogMessage = string.Format("The X509Certificate store has {0} Certificate that match Serial Number {1}\n The LANMERO will use the first one found {2} to authentication the client.", matches.Count, sCertificateName, dn.Name);
                                    Logging.WriteLogFile(sLogMessage);
                                }
                            }
                        }
                        else if (sPathType == "SUB")
                        {
                            X509Certificate2Collection coll = store.Certificates;
                            foreach (X509Certificate2 x509 in coll)
                            {
                                X500DistinguishedName dn = new X500DistinguishedName(x509.SubjectName);
                                // Matches a substring of the full distinguished name, so "host"
                                // matches "CN=MyHost, O=Org". The first match in store order wins.
                                if (dn.Name.IndexOf(sCertificateName, StringComparison.OrdinalIgnoreCase) > -1) //Case-Insensitive Search
                                {
                                    Certificate = x509;
                                    break;
                                }
                                // Each non-matching certificate object is reset to release its
                                // resources before the loop moves on.
                                x509.Reset();
                            }
                        }
                        else
                        { //ISSUER                            
                            // Reached for "ISSUER", for any unrecognized type and for the legacy
                            // single-name form, because each of these leaves sPathType equal to
                            // neither SN nor SUB.
                            X509Certificate2Collection coll = store.Certificates;
                            foreach (X509Certificate2 x509 in coll)
                            {
                                string CertIssuer = x509.Issuer;
                                if (CertIssuer.IndexOf(sCertificateName, StringComparison.OrdinalIgnoreCase) > -1) //Case-Insensitive Search
                                {
                                    Certificate = x509;
                                    break;
                                }
                                x509.Reset();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        sLogMessage = string.Format("Error with the Personal x509 Store on the Local Machine. {0}\n{1}.", sCertificateName, ex.Message);
                        Logging.WriteLogFile(sLogMessage + "\r\n" + ex.StackTrace);
                        store.Close();
                        return IsAuthenticated;
                    }
                    store.Close();
                }
                if (Certificate != null)
                {
                    // The arguments require the client to present a certificate, allow only TLS
                    // 1.2 and 1.1, and skip revocation checking. A handshake failure throws and is
                    // logged with the client's address and the certificate's subject and serial
                    // number.
                    try
                    {
                        //Authenticate Here Here
                        ClientSslStream.AuthenticateAsServer(Certificate, true, SslProtocols.Tls12 | SslProtocols.Tls11, false);
                        IsAuthenticated = true;
                    }
                    catch (Exception e)
                    {
                        IsAuthenticated = false;
                        sLogMessage = string.Format("Certificate Authentication ERROR=clientIP={0}\nLocation:Personal x509 Store on the Local Machine.\nCertificate={1}\nCertificate.Subject={2}\nCertificate.SerialNumber={3}\nException={4}.",
                            sClientIP, sCertificateName, Certificate.Subject.ToString(), Certificate.SerialNumber.ToString(), e.ToString());
                        Logging.WriteLogFile(sLogMessage + "\r\n" + e.StackTrace);
                    }
                }
                else
                {
                    // The wording depends on whether a serial number or a name was searched for.
                    if (sPathType == "SN")
                        sLogMessage = string.Format("The LANMERO was unable to locate the Certificate with the SerialNumber:\n{0}\n in the Personal Store on the Local Machine.", sCertificateName);
                    else
                        sLogMessage = string.Format("The LANMERO was unable to locate the Certificate Name:\n{0}\n in the Personal x509 Store on the Local Machine.", sCertificateName);
                    Logging.WriteLogFile(sLogMessage);
                    IsAuthenticated = false;
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the inner handlers, such as opening the store. It logs
                // them with a hint about permissions and whether the certificate exists.
                sLogMessage = string.Format("The LANMERO incountered an exception in accessing or retreiving the SSL cerificate from the x509 store.\nPlease insure the LANMERO has the correct premissions and the cerificate {0} exist in the Personal x509 Store on the Local Machine.\n{1}", sCertificateName, ex.Message.ToString());
                Logging.WriteLogFile(sLogMessage + "\r\n" + ex.StackTrace);
                IsAuthenticated = false;
            }
            return IsAuthenticated;
        }

        /// <summary>
        /// Its signature fits RemoteCertificateValidationCallback. It accepts a peer certificate
        /// only when sslPolicyErrors is None, so chain errors, name mismatches or a missing
        /// certificate all cause rejection.
        /// </summary>
        protected bool RemoteCertificateValidation(object sender, X509Certificate certificate, X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
        }
    }
}
