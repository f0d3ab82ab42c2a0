using System.Text;
using App.Strings;
using ByteUtil;
using Mail.Connection;

namespace App.Imap
{
    /// <summary>
    /// Proxy client that opens a tunnel with an HTTP CONNECT request carrying basic login built
    /// from the user name and password.
    /// </summary>
    internal class HttpProxyConnection : ProxyClientBase
    {
        public HttpProxyConnection(string proxyHost, int proxyPort, string userName, string password, Encoding encoding) : base(proxyHost, proxyPort, encoding)
        {
            this.userName = userName;
            this.password = password;
        }

        /// <summary>
        /// The request line, the login header and the terminator are joined, then encoded as one
        /// block with the proxy's text encoding.
        /// </summary>
        private byte[] BuildConnectRequest(string host, int port)
        {
            string text = string.Format(StringTable.agU(), host, port);
            // The login pair is encoded with the proxy's encoding before Base64, so non-ASCII
            // names depend on StringEncoding.
            string value = System.Convert.ToBase64String(encoding.GetBytes(string.Format(StringTable.aBP(), userName, password)));
            string text2 = string.Format(StringTable.agu(), value);
            return encoding.GetBytes(text + text2 + StringTable.EY());
        }

        protected override void SendConnectRequest(string host, int port)
        {
            conn.Send(this.BuildConnectRequest(host, port));
        }

        /// <summary>
        /// Returns the bytes before the header terminator, or null if the terminator is not yet in
        /// the first length bytes. Bytes after the terminator are kept in response, or an empty
        /// array if none follow.
        /// </summary>
        private byte[] ExtractResponseHeader(byte[] data, int length)
        {
            byte[] bytes = System.Text.Encoding.ASCII.GetBytes(StringTable.jA());
            int num = ByteArrays.IndexOfSequence(data, 0, length, bytes);
            // A terminator at index 0 counts as not found, so an empty header never ends the read
            // loop.
            if (num > 0)
            {
                byte[] array = new byte[num];
                System.Buffer.BlockCopy(data, 0, array, 0, num);
                if (num + bytes.Length < length)
                {
                    response = new byte[length - (num + bytes.Length)];
                    System.Buffer.BlockCopy(data, num + bytes.Length, response, 0, length - (num + bytes.Length));
                }
                else
                {
                    response = new byte[0];
                }

                return array;
            }

            return null;
        }

        /// <summary>
        /// Reads until a full reply header has arrived. The buffer doubles whenever it fills, so a
        /// long header is never cut off.
        /// </summary>
        protected override byte[] ReceiveResponse()
        {
            byte[] array = new byte[MailBee.Global.TcpBufSize];
            int totalRecv = 0;
            int localRecv;
            byte[] array2;
            while (true)
            {
                if (totalRecv == array.Length)
                {
                    byte[] array3 = new byte[array.Length * 2];
                    System.Array.Copy(array, 0, array3, 0, array.Length);
                    array = array3;
                }

                localRecv = conn.Receive(array, totalRecv);
                // A read of zero or less ends the wait with an empty array, which
                // IsSuccessResponse then rejects.
                if (localRecv <= 0)
                {
                    return new byte[0];
                }

                totalRecv += localRecv;
                array2 = this.ExtractResponseHeader(array, totalRecv);
                if (array2 != null)
                {
                    break;
                }
            }

            return array2;
        }

        /// <summary>
        /// Looks only at the second space-separated token of the first line, e.g. the "200" in
        /// "HTTP/1.1 200 OK".
        /// </summary>
        protected override bool IsSuccessResponse(byte[] data)
        {
            if (data != null)
            {
                string[] array = encoding.GetString(data, 0, data.Length).Split('\n');
                if (array != null && array.Length != 0)
                {
                    string[] array2 = array[0].Split(' ');
                    if (array2 != null && array2.Length > 1 && array2[1] == StringTable.agV())
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        protected override System.Threading.Tasks.Task SendConnectRequestAsync(string host, int port)
        {
            return conn.SendAsync(this.BuildConnectRequest(host, port));
        }

        /// <summary>
        /// Async twin of ReceiveResponse with the same growth, end-of-stream and header rules.
        /// </summary>
        async protected override System.Threading.Tasks.Task<byte[]> ReceiveResponseAsync()
        {
            byte[] array = new byte[MailBee.Global.TcpBufSize];
            int totalRecv = 0;
            int localRecv;
            byte[] array3;
            while (true)
            {
                if (totalRecv == array.Length)
                {
                    byte[] array2 = new byte[array.Length * 2];
                    System.Array.Copy(array, 0, array2, 0, array.Length);
                    array = array2;
                }

                localRecv = await conn.ReceiveAsync(array, totalRecv);
                if (localRecv <= 0)
                {
                    return new byte[0];
                }

                totalRecv += localRecv;
                array3 = this.ExtractResponseHeader(array, totalRecv);
                if (array3 != null)
                {
                    break;
                }
            }

            return array3;
        }
    }
}
