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
            byte[] array = new byte[8];
            array[0] = 4;
            array[1] = 1;
            // BitConverter gives the port in host byte order; taking bytes[1] then bytes[0] writes
            // it high byte first on a little-endian host, so port 1080 (0x0438) becomes 0x04,
            // 0x38.
            byte[] bytes = BitConverter.GetBytes(port);
            array[2] = bytes[1];
            array[3] = bytes[0];
            byte[] bytes2 = this.encoding.GetBytes(this.userName);
            // One byte longer than the user id, so the trailing zero terminates the string.
            byte[] array2 = new byte[bytes2.Length + 1];
            bytes2.CopyTo(array2, 0);
            // The user id is appended before bytes 4 to 7 are filled; those bytes stay within the
            // first 8, so the order is harmless.
            array = ByteArrays.Concat(array, array2);
            Match match = new Regex(StringTable.agv()).Match(host);
            if (match.Success)
            {
                // byte.Parse throws if a matched group is above 255.
                array[4] = byte.Parse(match.Groups[StringTable.agW()].Value);
                array[5] = byte.Parse(match.Groups[StringTable.agw()].Value);
                array[6] = byte.Parse(match.Groups[StringTable.agX()].Value);
                array[7] = byte.Parse(match.Groups[StringTable.agx()].Value);
            }
            else
            {
                array[4] = 0;
                array[5] = 0;
                array[6] = 0;
                array[7] = 1;
                byte[] bytes3 = this.encoding.GetBytes(host);
                // The extra zero byte terminates the host name, as the user id's terminator does.
                byte[] array3 = new byte[bytes3.Length + 1];
                bytes3.CopyTo(array3, 0);
                array = ByteArrays.Concat(array, array3);
            }
            return array;
        }

        protected override void SendConnectRequest(string host, int port)
        {
            this.conn.Send(this.BuildRequest(host, port));
        }

        private byte[] SplitReply(byte[] buffer, int length)
        {
            // A reply of 8 bytes or fewer leaves nothing over, so the caller returns its whole
            // buffer and only its leading bytes matter.
            if (length <= ReplyLength)
            {
                this.response = new byte[0];
                return null;
            }
            byte[] array = new byte[ReplyLength];
            // Bytes past the 8-byte reply are kept for later reads.
            this.response = new byte[length - ReplyLength];
            Array.Copy(buffer, ReplyLength, this.response, 0, this.response.Length);
            Array.Copy(buffer, 0, array, 0, array.Length);
            return array;
        }

        protected override byte[] ReceiveResponse()
        {
            byte[] array = new byte[Global.TcpBufSize];
            int count = 0;
            while (count < ReplyLength)
            {
                // Doubles the buffer when it is full before 8 bytes arrive.
                if (count == array.Length)
                {
                    byte[] array2 = new byte[array.Length * 2];
                    Array.Copy(array, 0, array2, 0, array.Length);
                    array = array2;
                }
                int read = this.conn.Receive(array, count);
                // A read of zero or less ends the loop, so a short reply can still be returned.
                if (read <= 0)
                {
                    break;
                }
                count += read;
            }
            byte[] array3 = this.SplitReply(array, count);
            if (array3 != null)
            {
                return array3;
            }
            return array;
        }

        protected override bool IsSuccessResponse(byte[] reply)
        {
            // Code 90 in the second byte means the request was granted.
            return reply != null && reply.Length > 1 && reply[1] == 90;
        }

        protected override Task SendConnectRequestAsync(string host, int port)
        {
            return this.conn.SendAsync(this.BuildRequest(host, port));
        }

        protected override async Task<byte[]> ReceiveResponseAsync()
        {
            byte[] array = new byte[Global.TcpBufSize];
            int count = 0;
            while (count < ReplyLength)
            {
                if (count == array.Length)
                {
                    byte[] array2 = new byte[array.Length * 2];
                    Array.Copy(array, 0, array2, 0, array.Length);
                    array = array2;
                }
                int read = await this.conn.ReceiveAsync(array, count);
                if (read <= 0)
                {
                    break;
                }
                count += read;
            }
            byte[] array3 = this.SplitReply(array, count);
            if (array3 != null)
            {
                return array3;
            }
            return array;
        }

        public const int ReplyLength = 8;
    }
}
