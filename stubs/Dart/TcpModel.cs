// Stand-in for the TcpModel sample class that comes with Dart PowerTCP, which can't be had: the
// session TcpClient edits, saves and restores (server, port, TLS, local echo, CR -> CRLF, client
// certificates), connecting and reading through the Tcp it is given and asking its handlers about
// certificates during the TLS handshake.
using System;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Dart.Sockets;

namespace Dart.Samples
{
    [Serializable]
    public class TcpModel
    {
        [NonSerialized]
        private Tcp tcp;

        public TcpModel()
        {
            this.Server = "127.0.0.1";
            this.Port = 9270;
            this.UseSsl = true;
            this.UseCrLf = true;
            this.Security = new ClientSecurity();
        }

        [field: NonSerialized]
        public event LocalCertificateEventHandler CertificateRequested;

        [field: NonSerialized]
        public event RemoteCertificateEventHandler CertificatePresented;

        public string Server { get; set; }

        public int Port { get; set; }

        public bool UseSsl { get; set; }

        public bool LocalEcho { get; set; }

        public bool UseCrLf { get; set; }

        public ClientSecurity Security { get; private set; }

        /// <summary>Set by the CertificatePresented handler: whether the server's certificate is taken.</summary>
        public bool AcceptCertificate { get; set; }

        public Tcp Tcp
        {
            get { return this.tcp; }
            set { this.tcp = value; }
        }

        public ConnectionState State
        {
            get { return this.tcp.State; }
        }

        public EndPoint RemoteEndPoint
        {
            get { return this.tcp.RemoteEndPoint; }
        }

        /// <summary>The worker: connects, secures the connection when UseSsl, and reads until it ends.</summary>
        public void ConnectAndRead(object state)
        {
            try
            {
                this.tcp.Connect(this.Server, this.Port);
                if (this.UseSsl)
                {
                    this.tcp.AuthenticateAsClient(this.Server, this.Security.Certificates, this.ValidateCertificate, this.SelectCertificate);
                }
                while (this.tcp.Read() != null)
                {
                }
            }
            finally
            {
                this.tcp.Close();
            }
        }

        public void Write(string data)
        {
            this.tcp.Write(data);
        }

        public void Close()
        {
            this.tcp.Close();
        }

        private bool ValidateCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
        {
            this.AcceptCertificate = errors == SslPolicyErrors.None;
            if (errors != SslPolicyErrors.None)
            {
                this.tcp.Raise(this.CertificatePresented, this, new RemoteCertificateEventArgs(errors, chain));
            }
            return this.AcceptCertificate;
        }

        private X509Certificate SelectCertificate(object sender, string targetHost, X509CertificateCollection localCertificates,
            X509Certificate remoteCertificate, string[] acceptableIssuers)
        {
            if (remoteCertificate != null && this.Security.Certificates.Count == 0)
            {
                this.tcp.Raise(this.CertificateRequested, this, new LocalCertificateEventArgs());
            }
            return this.Security.Certificates.Count > 0 ? this.Security.Certificates[0] : null;
        }
    }
}
