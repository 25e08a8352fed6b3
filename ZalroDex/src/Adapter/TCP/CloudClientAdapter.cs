/*
 * Sends an XML document over a new TCP connection and waits for a single reply. The document is
 * written to text, encoded as UTF-8 and followed by two zero bytes. The reply is read in 256-byte
 * chunks into a memory stream until it ends with those same two bytes, or until the peer closes
 * after sending something. It is then decoded as UTF-8 and handed back through the out parameter.
 */
using System.Net.Sockets;
using System.Text;
using ZalroDex.Common;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Lifetime;
using System.Xml;

namespace ZalroDex.Adapter.TCP
{
    public class CloudClientAdapter
    {
        private static Encoding ENCODING = Encoding.UTF8;
        /// <summary>
        /// Two zero bytes mark the end of a message in both directions: SendDocument appends them
        /// and EndsWithTerminator looks for them.
        /// </summary>
        private static byte[] TERMINATOR = new byte[] { 0x00, 0x00 };
        private const int RECV_BUFF_SIZE = 1024;

        /// <summary>
        /// Returns SUCCESS with the decoded reply, or CONNECT_ERROR when the peer closes before any
        /// byte arrives, in which case recvMsg stays empty. The terminator is not stripped, so a
        /// terminated reply ends with two NUL characters.
        /// </summary>
        public VirtResult testSend(string host, int Port, XmlDocument sendMsg,out string recvMsg)
        {
            recvMsg = "";
            // This constructor connects at once, so an unreachable host throws out of the method
            // before anything is sent.
            TcpClient client = new TcpClient(host, Port);
            VirtLog.SrvTrace(LogLevel.Info, "サーバーと接続しました。");
            NetworkStream transport = client.GetStream();
            //送信
            byte[] dest = SendDocument(sendMsg);
            transport.Write(dest, 0, dest.Length);
            VirtLog.SrvTrace(LogLevel.Info, "送信メッセージ:{0}", sendMsg);
            //受信
            MemoryStream ms = new MemoryStream();
            byte[] resBytes = new byte[256];
            int resSize;
            // Reading continues until the reply ends with the terminator or the peer closes the
            // connection after sending data.
            do
            {
                //full size unknown
                resSize = transport.Read(resBytes, 0, resBytes.Length);
                // Zero bytes read means the peer closed the socket; with nothing received the method
                // returns here before closing the stream and client.
                if (resSize == 0)
                {
                    // Data was already received, so the peer closing is taken as the end of a
                    // reply that had no terminator.
                    if (ms.Length > 0)
                    {
                        break;
                    }
                    VirtLog.SrvTrace(LogLevel.Info, "クライアントが切断しました。");
                    return VirtResult.CONNECT_ERROR;
                }
                ms.Write(resBytes, 0, resSize);
            } while (!EndsWithTerminator(ms));
            Encoding encoder = Encoding.UTF8;
            recvMsg = encoder.GetString(ms.ToArray());
            VirtLog.SrvTrace(LogLevel.Info, "受信メッセージ:{0}", recvMsg);
            ms.Close();
            transport.Close();
            client.Close();
            VirtLog.SrvTrace(LogLevel.Info, "切断しました。正常終了");

            return VirtResult.SUCCESS;
        }
        /// <summary>
        /// GetBuffer can return an array longer than the written data, so the check indexes back
        /// from ms.Length rather than from the array's length.
        /// </summary>
        private static bool EndsWithTerminator(MemoryStream ms)
        {
            int len = (int)ms.Length;
            if (len < TERMINATOR.Length)
            {
                return false;
            }
            byte[] data = ms.GetBuffer();
            for (int i = 0; i < TERMINATOR.Length; i++)
            {
                if (data[len - TERMINATOR.Length + i] != TERMINATOR[i])
                {
                    return false;
                }
            }
            return true;
        }
        private byte[] SendDocument(XmlDocument SendXml)
        {
            StringBuilder sb = new StringBuilder();
            SendXml.Save(new StringWriter(sb));
            var encoder = ENCODING.GetEncoder();
            var chars = sb.ToString().ToCharArray();
            int charSize = chars.Length;
            // The array gets two extra slots for the terminator; for example, text that encodes to
            // 40 bytes gives a 42-byte array whose last two bytes are the zeros.
            int dstSize = encoder.GetByteCount(chars, 0, charSize, true) + TERMINATOR.Length;
            byte[] result = new byte[dstSize];
            encoder.GetBytes(chars, 0, charSize, result, 0, true);
            for (int i = 0; i < TERMINATOR.Length; i++)
            {
                result[dstSize - TERMINATOR.Length + i] = TERMINATOR[i];
            }
            return result;
        }
    }
}
