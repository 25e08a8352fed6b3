// Stands in for Tamir.SharpSsh (SshExec, Scp, SshTransferProtocolBase, jsch.JSchException): only the
// members ZalroDex calls, each doing the real work over SSH with the SSH.NET package (Renci.SshNet).
using System;
using System.IO;
using Renci.SshNet;
using Renci.SshNet.Common;

namespace Tamir.SharpSsh.jsch
{
    /// <summary>
    /// SSH session error (authentication, connection, channel).
    /// </summary>
    public class JSchException : Exception
    {
        public JSchException(string message) : base(message) { }
        public JSchException(string message, Exception inner) : base(message, inner) { }
    }
}

namespace Tamir.SharpSsh
{
    using Tamir.SharpSsh.jsch;

    /// <summary>
    /// Common part of an SSH connection: host, user, password, connect and close.
    /// </summary>
    public abstract class SshBase
    {
        public const int DefaultPort = 22;

        protected string m_host;
        protected string m_user;
        protected string m_pass;

        public SshBase(string sshHost, string sshUser, string sshPassword)
        {
            m_host = sshHost;
            m_user = sshUser;
            m_pass = sshPassword;
        }

        public SshBase(string sshHost, string sshUser) : this(sshHost, sshUser, null)
        {
        }

        public string Host { get { return m_host; } }
        public string Username { get { return m_user; } }

        public string Password
        {
            get { return m_pass; }
            set { m_pass = value; }
        }

        /// <summary>The SSH.NET client this connection uses.</summary>
        protected abstract BaseClient Client { get; }

        protected ConnectionInfo MakeConnectionInfo(int port)
        {
            // Both constructors accept a null password, which becomes an empty string here, so
            // every login in this stub is by password. This stub has no key-file login, unlike
            // SharpSsh, whose SshBase also offers AddIdentityFile.
            return new PasswordConnectionInfo(m_host, port, m_user, m_pass ?? "");
        }

        public void Connect()
        {
            Connect(DefaultPort);
        }

        public void Connect(int tcpPort)
        {
            try
            {
                ConnectClient(tcpPort);
            }
            catch (SshAuthenticationException e)
            {
                throw new JSchException("Auth fail", e);
            }
            catch (SshException e)
            {
                throw new JSchException(e.Message, e);
            }
            catch (System.Net.Sockets.SocketException e)
            {
                throw new JSchException(e.Message, e);
            }
        }

        protected abstract void ConnectClient(int port);

        public bool Connected
        {
            get { return Client != null && Client.IsConnected; }
        }

        public virtual void Close()
        {
            if (Client != null)
            {
                if (Client.IsConnected)
                {
                    Client.Disconnect();
                }
                Client.Dispose();
            }
            ResetClient();
        }

        protected abstract void ResetClient();
    }

    /// <summary>
    /// Runs commands on the remote host.
    /// </summary>
    public class SshExec : SshBase
    {
        private SshClient m_client;

        public SshExec(string sshHost, string sshUser, string sshPassword) : base(sshHost, sshUser, sshPassword) { }
        public SshExec(string sshHost, string sshUser) : base(sshHost, sshUser) { }

        protected override BaseClient Client { get { return m_client; } }

        protected override void ConnectClient(int port)
        {
            m_client = new SshClient(MakeConnectionInfo(port));
            m_client.Connect();
        }

        protected override void ResetClient()
        {
            m_client = null;
        }

        /// <summary>
        /// Runs a command and returns what it wrote to standard output.
        /// </summary>
        public string RunCommand(string command)
        {
            string stdout = "";
            string stderr = "";
            RunCommand(command, ref stdout, ref stderr);
            return stdout;
        }

        /// <summary>
        /// Runs a command and returns its exit status, with its standard output and error.
        /// </summary>
        public int RunCommand(string command, ref string StdOut, ref string StdErr)
        {
            if (!Connected)
            {
                throw new JSchException("session is down");
            }
            try
            {
                using (SshCommand cmd = m_client.CreateCommand(command))
                {
                    StdOut = cmd.Execute() ?? "";
                    StdErr = cmd.Error ?? "";
                    return cmd.ExitStatus ?? -1;
                }
            }
            catch (SshException e)
            {
                throw new JSchException(e.Message, e);
            }
        }
    }

    /// <summary>
    /// File transfer over SSH.
    /// </summary>
    public abstract class SshTransferProtocolBase : SshBase
    {
        public SshTransferProtocolBase(string sshHost, string sshUser, string sshPassword) : base(sshHost, sshUser, sshPassword) { }
        public SshTransferProtocolBase(string sshHost, string sshUser) : base(sshHost, sshUser) { }

        /// <summary>Copies a local file to the remote path.</summary>
        public abstract void Put(string fromFilePath, string toFilePath);

        /// <summary>Copies a remote file to the local path.</summary>
        public abstract void Get(string fromFilePath, string toFilePath);
    }

    /// <summary>
    /// File transfer with SCP.
    /// </summary>
    public class Scp : SshTransferProtocolBase
    {
        private ScpClient m_client;

        public Scp(string sshHost, string sshUser, string sshPassword) : base(sshHost, sshUser, sshPassword) { }
        public Scp(string sshHost, string sshUser) : base(sshHost, sshUser) { }

        protected override BaseClient Client { get { return m_client; } }

        protected override void ConnectClient(int port)
        {
            m_client = new ScpClient(MakeConnectionInfo(port));
            m_client.Connect();
        }

        protected override void ResetClient()
        {
            m_client = null;
        }

        public override void Put(string fromFilePath, string toFilePath)
        {
            if (!Connected)
            {
                throw new JSchException("session is down");
            }
            try
            {
                using (FileStream fs = File.OpenRead(fromFilePath))
                {
                    m_client.Upload(fs, toFilePath);
                }
            }
            catch (ScpException e)
            {
                throw new JSchException(e.Message, e);
            }
        }

        public override void Get(string fromFilePath, string toFilePath)
        {
            if (!Connected)
            {
                throw new JSchException("session is down");
            }
            try
            {
                if (Directory.Exists(toFilePath))
                {
                    toFilePath = Path.Combine(toFilePath, Path.GetFileName(fromFilePath));
                }
                using (FileStream fs = File.Create(toFilePath))
                {
                    m_client.Download(fromFilePath, fs);
                }
            }
            catch (ScpException e)
            {
                throw new JSchException(e.Message, e);
            }
        }
    }
}
