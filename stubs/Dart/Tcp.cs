// Stand-in for Dart.Sockets (Dart PowerTCP), a vendor library that can't be had: the members
// TcpClient calls, over System.Net.Sockets and SslStream. Tcp connects, secures the connection
// with TLS, reads and writes text as ASCII, and raises its events on the thread of its
// SynchronizingObject (the form) when one is set.
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;

namespace Dart.Sockets
{
    public enum ConnectionState
    {
        Closed,
        Connected,
        SecurelyConnected
    }

    public enum DataDirection
    {
        Read,
        Write
    }

    /// <summary>Bytes read from or written to the connection.</summary>
    public class Data
    {
        private readonly byte[] buffer;
        private readonly int count;

        public Data(byte[] buffer, int count, DataDirection direction)
        {
            this.buffer = buffer;
            this.count = count;
            this.Direction = direction;
        }

        public DataDirection Direction { get; private set; }

        public override string ToString()
        {
            return Encoding.ASCII.GetString(this.buffer, 0, this.count);
        }
    }

    public class DataEventArgs : EventArgs
    {
        public DataEventArgs(Data data)
        {
            this.Data = data;
        }

        public Data Data { get; private set; }
    }

    public class ErrorEventArgs : EventArgs
    {
        private readonly Exception exception;

        public ErrorEventArgs(Exception exception)
        {
            this.exception = exception;
        }

        public Exception GetException()
        {
            return this.exception;
        }
    }

    public delegate void LocalCertificateEventHandler(object sender, LocalCertificateEventArgs e);

    public delegate void RemoteCertificateEventHandler(object sender, RemoteCertificateEventArgs e);

    /// <summary>The server asks for a client certificate during the handshake.</summary>
    public class LocalCertificateEventArgs : EventArgs
    {
    }

    /// <summary>The server's certificate, with what is wrong with it.</summary>
    public class RemoteCertificateEventArgs : EventArgs
    {
        public RemoteCertificateEventArgs(SslPolicyErrors errors, X509Chain chain)
        {
            this.SslPolicyErrors = errors;
            this.Chain = chain;
        }

        public SslPolicyErrors SslPolicyErrors { get; private set; }

        public X509Chain Chain { get; private set; }
    }

    /// <summary>The client certificates offered when the server asks for one.</summary>
    [Serializable]
    public class ClientSecurity
    {
        public ClientSecurity()
        {
            this.Certificates = new X509CertificateCollection();
        }

        public X509CertificateCollection Certificates { get; private set; }
    }

    public class Tcp : Component
    {
        private System.Net.Sockets.TcpClient client;
        private Stream stream;
        private EndPoint remoteEndPoint;

        public Tcp()
        {
        }

        public Tcp(IContainer container)
        {
            container.Add(this);
        }

        public event EventHandler<DataEventArgs> Data;

        public event EventHandler<ErrorEventArgs> Error;

        public event EventHandler StateChanged;

        public ISynchronizeInvoke SynchronizingObject { get; set; }

        public ConnectionState State { get; private set; }

        public EndPoint RemoteEndPoint
        {
            get { return this.remoteEndPoint; }
        }

        public void Connect(string host, int port)
        {
            this.client = new System.Net.Sockets.TcpClient(host, port);
            this.stream = this.client.GetStream();
            this.remoteEndPoint = this.client.Client.RemoteEndPoint;
            this.SetState(ConnectionState.Connected);
        }

        public void AuthenticateAsClient(string targetHost, X509CertificateCollection certificates,
            RemoteCertificateValidationCallback validate, LocalCertificateSelectionCallback select)
        {
            SslStream ssl = new SslStream(this.stream, false, validate, select);
            ssl.AuthenticateAsClient(targetHost, certificates, SslProtocols.Tls12 | SslProtocols.Tls11 | SslProtocols.Tls, false);
            this.stream = ssl;
            this.SetState(ConnectionState.SecurelyConnected);
        }

        /// <summary>
        /// Reads what has arrived and raises Data with it; null when the connection has ended, from
        /// either side.
        /// </summary>
        public Data Read()
        {
            byte[] buffer = new byte[8192];
            int count;
            try
            {
                count = this.stream.Read(buffer, 0, buffer.Length);
            }
            catch (Exception) when (this.client == null)
            {
                count = 0;
            }
            if (count == 0)
            {
                this.Close();
                return null;
            }
            Data data = new Data(buffer, count, DataDirection.Read);
            this.Raise(this.Data, this, new DataEventArgs(data));
            return data;
        }

        public void Write(string text)
        {
            if (this.stream == null)
            {
                throw new InvalidOperationException("The connection is closed.");
            }
            byte[] buffer = Encoding.ASCII.GetBytes(text);
            this.stream.Write(buffer, 0, buffer.Length);
            this.Raise(this.Data, this, new DataEventArgs(new Data(buffer, buffer.Length, DataDirection.Write)));
        }

        public void Close()
        {
            System.Net.Sockets.TcpClient closing;
            Stream closingStream;
            lock (this)
            {
                closing = this.client;
                closingStream = this.stream;
                this.client = null;
                this.stream = null;
            }
            if (closing == null)
            {
                return;
            }
            closingStream.Close();
            closing.Close();
            this.SetState(ConnectionState.Closed);
        }

        /// <summary>Runs the worker on a thread of its own; what it throws is raised as Error.</summary>
        public void Start(WaitCallback worker, object state)
        {
            Thread thread = new Thread(delegate ()
            {
                try
                {
                    worker(state);
                }
                catch (Exception exception)
                {
                    this.Marshal(exception);
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>Raises Error with the exception on the SynchronizingObject's thread.</summary>
        public void Marshal(Exception exception)
        {
            try
            {
                this.Raise(this.Error, this, new ErrorEventArgs(exception));
            }
            catch (InvalidOperationException)
            {
                // the form is gone
            }
        }

        public void Serialize(object value, Stream output)
        {
            new BinaryFormatter().Serialize(output, value);
        }

        public object Deserialize(Stream input)
        {
            return new BinaryFormatter().Deserialize(input);
        }

        internal void Raise(Delegate handler, object sender, EventArgs e)
        {
            if (handler == null)
            {
                return;
            }
            if (this.SynchronizingObject != null && this.SynchronizingObject.InvokeRequired)
            {
                this.SynchronizingObject.Invoke(handler, new object[] { sender, e });
            }
            else
            {
                handler.DynamicInvoke(sender, e);
            }
        }

        private void SetState(ConnectionState state)
        {
            this.State = state;
            this.Raise(this.StateChanged, this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.Close();
            }
            base.Dispose(disposing);
        }
    }
}
