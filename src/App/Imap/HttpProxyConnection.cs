/*
 * Opens a tunnel through an HTTP-style proxy. It sends one connect request carrying Base64-encoded
 * login credentials, then reads until a header terminator arrives. It checks the second word of
 * the reply's first line against an expected status token. The base class drives the order of
 * calls: send the request, receive the header, then test it. Any bytes read past the header are
 * kept in the inherited response field rather than dropped. Sync and async paths share the request
 * builder and the header splitter.
 */
using System.Text;
using App.Strings;
using ByteUtil;
using Mail.Connection;

namespace App.Imap
{
    internal class HttpProxyConnection : ProxyClientBase
    {
        public HttpProxyConnection(string proxyHost, int proxyPort, string userName, string password, Encoding encoding) : base(proxyHost, proxyPort, encoding)
        {
            this.userName = userName;
            this.password = password;
        }

        /// <summary>
        /// Joins three string-table patterns: the request line for host and port, a header holding
        /// the Base64 of the formatted account name and password, and a closing terminator. All of
        /// it is encoded with the connection's encoding.
        /// </summary>
        private byte[] BuildConnectRequest(string host, int port)
        {
            string requestLine = string.Format(StringTable.agU(), host, port);
            string encodedLogin = System.Convert.ToBase64String(encoding.GetBytes(string.Format(StringTable.aBP(), userName, password)));
            string loginHeader = string.Format(StringTable.agu(), encodedLogin);
            return encoding.GetBytes(requestLine + loginHeader + StringTable.EY());
        }

        protected override void SendConnectRequest(string host, int port)
        {
            conn.Send(this.BuildConnectRequest(host, port));
        }

        /// <summary>
        /// Looks for the terminator only within the first length bytes. A match at offset 0 is
        /// treated like no match, so null means "keep reading".
        /// </summary>
        private byte[] ExtractResponseHeader(byte[] data, int length)
        {
            byte[] terminator = System.Text.Encoding.ASCII.GetBytes(StringTable.jA());
            int headerLength = ByteArrays.IndexOfSequence(data, 0, length, terminator);
            if (headerLength > 0)
            {
                byte[] header = new byte[headerLength];
                System.Buffer.BlockCopy(data, 0, header, 0, headerLength);
                // Example: length 50, header 30, terminator 4 gives 16 trailing bytes copied into
                // response. If nothing follows the terminator, response becomes empty, never null.
                if (headerLength + terminator.Length < length)
                {
                    response = new byte[length - (headerLength + terminator.Length)];
                    System.Buffer.BlockCopy(data, headerLength + terminator.Length, response, 0, length - (headerLength + terminator.Length));
                }
                else
                {
                    response = new byte[0];
                }

                return header;
            }

            return null;
        }

        /// <summary>
        /// Reads into a growing buffer until a full header is present. It returns an empty array if
        /// the connection yields zero or fewer bytes first.
        /// </summary>
        protected override byte[] ReceiveResponse()
        {
            byte[] buffer = new byte[MailBee.Global.TcpBufSize];
            int totalRecv = 0;
            int localRecv;
            byte[] header;
            while (true)
            {
                // Doubles the buffer only when it is completely full, so the next read always has
                // room. An 8-byte buffer holding 8 bytes grows to 16.
                if (totalRecv == buffer.Length)
                {
                    byte[] larger = new byte[buffer.Length * 2];
                    System.Array.Copy(buffer, 0, larger, 0, buffer.Length);
                    buffer = larger;
                }

                // Passes the running total so each read continues after the bytes already
                // gathered.
                localRecv = conn.Receive(buffer, totalRecv);
                if (localRecv <= 0)
                {
                    return new byte[0];
                }

                totalRecv += localRecv;
                header = this.ExtractResponseHeader(buffer, totalRecv);
                if (header != null)
                {
                    break;
                }
            }

            return header;
        }

        /// <summary>
        /// Success means the first line has at least two space-separated tokens and the second
        /// equals the expected status token. Null or empty input is a failure.
        /// </summary>
        protected override bool IsSuccessResponse(byte[] data)
        {
            if (data != null)
            {
                string[] lines = encoding.GetString(data, 0, data.Length).Split('\n');
                if (lines != null && lines.Length != 0)
                {
                    string[] tokens = lines[0].Split(' ');
                    if (tokens != null && tokens.Length > 1 && tokens[1] == StringTable.agV())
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
        /// Same loop as ReceiveResponse, but it awaits each read.
        /// </summary>
        async protected override System.Threading.Tasks.Task<byte[]> ReceiveResponseAsync()
        {
            byte[] buffer = new byte[MailBee.Global.TcpBufSize];
            int totalRecv = 0;
            int localRecv;
            byte[] header;
            while (true)
            {
                if (totalRecv == buffer.Length)
                {
                    byte[] larger = new byte[buffer.Length * 2];
                    System.Array.Copy(buffer, 0, larger, 0, buffer.Length);
                    buffer = larger;
                }

                localRecv = await conn.ReceiveAsync(buffer, totalRecv);
                if (localRecv <= 0)
                {
                    return new byte[0];
                }

                totalRecv += localRecv;
                header = this.ExtractResponseHeader(buffer, totalRecv);
                if (header != null)
                {
                    break;
                }
            }

            return header;
        }
    }
}
