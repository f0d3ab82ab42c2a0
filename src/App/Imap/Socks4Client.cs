/*
 * Performs a SOCKS4 CONNECT handshake over the base proxy client's connection, in both blocking
 * and async forms. BuildRequest lays out the request bytes, and the receive overrides gather at
 * least the eight-byte reply before handing it to SplitReply. Any bytes that arrive after the
 * reply are kept in the shared response field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using MailBee;
using MailBee.Mime;
using MailBee.ImapMail;
using MailBee.Pop3Mail;
using MailBee.SmtpMail;
using MailBee.Security;
using App.Strings;
using ByteUtil;
using Mail.Connection;

namespace App.Imap
{
    internal class Socks4Client : ProxyClientBase
    {
        public Socks4Client(string proxyHost, int proxyPort, string userId, Encoding encoding) : base(proxyHost, proxyPort, encoding)
        {
            this.userName = userId;
        }

        private byte[] BuildRequest(string host, int port)
        {
            // The fixed header is version 4 and command 1 (CONNECT); bytes 4 to 7 are written only
            // after the user id is appended.
            byte[] request = new byte[8];
            request[0] = 4;
            request[1] = 1;
            // BitConverter gives the port in host byte order; taking portBytes[1] then portBytes[0] writes
            // it high byte first on a little-endian host, so port 1080 (0x0438) becomes 0x04,
            // 0x38.
            byte[] portBytes = BitConverter.GetBytes(port);
            request[2] = portBytes[1];
            request[3] = portBytes[0];
            byte[] userId = this.encoding.GetBytes(this.userName);
            // The extra zero byte in the new array is the NUL terminator the protocol requires; an
            // empty user id yields just that byte.
            byte[] terminatedUserId = new byte[userId.Length + 1];
            userId.CopyTo(terminatedUserId, 0);
            request = ByteArrays.Concat(request, terminatedUserId);
            // The pattern and group names come from StringTable; on a match each capture goes
            // through byte.Parse, so a value above 255 throws.
            Match match = new Regex(StringTable.agv()).Match(host);
            if (match.Success)
            {
                request[4] = byte.Parse(match.Groups[StringTable.agW()].Value);
                request[5] = byte.Parse(match.Groups[StringTable.agw()].Value);
                request[6] = byte.Parse(match.Groups[StringTable.agX()].Value);
                request[7] = byte.Parse(match.Groups[StringTable.agx()].Value);
            }
            else
            {
                request[4] = 0;
                request[5] = 0;
                request[6] = 0;
                request[7] = 1;
                byte[] hostBytes = this.encoding.GetBytes(host);
                byte[] terminatedHost = new byte[hostBytes.Length + 1];
                hostBytes.CopyTo(terminatedHost, 0);
                request = ByteArrays.Concat(request, terminatedHost);
            }
            return request;
        }

        protected override void SendConnectRequest(string host, int port)
        {
            this.conn.Send(this.BuildRequest(host, port));
        }

        private byte[] SplitReply(byte[] buffer, int length)
        {
            // Receiving at most ReplyLength bytes means nothing extra arrived, so response is
            // emptied and null tells the caller to return its own buffer.
            if (length <= ReplyLength)
            {
                this.response = new byte[0];
                return null;
            }
            byte[] reply = new byte[ReplyLength];
            // Example: 12 bytes received give an 8-byte reply and a 4-byte response holding bytes
            // 8 to 11.
            this.response = new byte[length - ReplyLength];
            Array.Copy(buffer, ReplyLength, this.response, 0, this.response.Length);
            Array.Copy(buffer, 0, reply, 0, reply.Length);
            return reply;
        }

        protected override byte[] ReceiveResponse()
        {
            byte[] buffer = new byte[Global.TcpBufSize];
            int count = 0;
            // Stops once eight bytes are in or a read returns zero or less; a short count still
            // goes to SplitReply.
            while (count < ReplyLength)
            {
                if (count == buffer.Length)
                {
                    byte[] larger = new byte[buffer.Length * 2];
                    Array.Copy(buffer, 0, larger, 0, buffer.Length);
                    buffer = larger;
                }
                int read = this.conn.Receive(buffer, count);
                if (read <= 0)
                {
                    break;
                }
                count += read;
            }
            byte[] reply = this.SplitReply(buffer, count);
            if (reply != null)
            {
                return reply;
            }
            // Count was 8 or less here, so the whole buffer is returned, trailing zeros included,
            // with the reply at its start.
            return buffer;
        }

        protected override bool IsSuccessResponse(byte[] reply)
        {
            // Byte 1 is the SOCKS4 status; only 90 means granted.
            return reply != null && reply.Length > 1 && reply[1] == 90;
        }

        protected override Task SendConnectRequestAsync(string host, int port)
        {
            return this.conn.SendAsync(this.BuildRequest(host, port));
        }

        protected override async Task<byte[]> ReceiveResponseAsync()
        {
            byte[] buffer = new byte[Global.TcpBufSize];
            int count = 0;
            // Same loop as ReceiveResponse, awaiting each read.
            while (count < ReplyLength)
            {
                if (count == buffer.Length)
                {
                    byte[] larger = new byte[buffer.Length * 2];
                    Array.Copy(buffer, 0, larger, 0, buffer.Length);
                    buffer = larger;
                }
                int read = await this.conn.ReceiveAsync(buffer, count);
                if (read <= 0)
                {
                    break;
                }
                count += read;
            }
            byte[] reply = this.SplitReply(buffer, count);
            if (reply != null)
            {
                return reply;
            }
            return buffer;
        }

        /// <summary>
        /// SOCKS4 reply size: version, status, two port bytes and four address bytes.
        /// </summary>
        public const int ReplyLength = 8;
    }
}
