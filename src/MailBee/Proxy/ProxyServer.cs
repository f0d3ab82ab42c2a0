/*
 * Holds the proxy settings a connection uses and turns them into the matching proxy client. It
 * starts with no proxy, port 1080, empty credentials and the global default encoding. Its setters
 * reject null strings and encodings, and ports outside 0 to 65535. CreateProxyClient and
 * GetProtocolName switch on the same protocol value, so they stay in step.
 */
using System.Text;
using App.Imap;
using App.Strings;
using Mail.Connection;

namespace MailBee.Proxy
{
    public class ProxyServer
    {
        private ProxyProtocol protocol;

        private string name;

        private int port;

        private string accountName;

        private string password;

        private Encoding stringEncoding;

        internal ProxyServer()
        {
            protocol = ProxyProtocol.NoProxy;
            name = string.Empty;
            port = 1080;
            accountName = string.Empty;
            password = string.Empty;
            stringEncoding = Global.DefaultEncoding;
        }

        /// <summary>
        /// Returns null for no proxy, so callers must check for null before using the result. Any
        /// protocol value other than the three named cases falls to the HTTP client.
        /// </summary>
        internal ProxyClientBase CreateProxyClient()
        {
            switch (protocol)
            {
                case ProxyProtocol.NoProxy:
                    return null;
                case ProxyProtocol.Socks4:
                    // The SOCKS4 client gets only the account name; the password is not passed.
                    return new Socks4Client(name, port, accountName, stringEncoding);
                case ProxyProtocol.Socks5:
                    return new Socks5ProxyClient(name, port, accountName, password, stringEncoding);
                default:
                    return new HttpProxyConnection(name, port, accountName, password, stringEncoding);
            }
        }

        /// <summary>
        /// Uses the same case layout as CreateProxyClient, so the name returned matches the client
        /// built; null again means no proxy.
        /// </summary>
        internal string GetProtocolName()
        {
            switch (protocol)
            {
                case ProxyProtocol.NoProxy:
                    return null;
                case ProxyProtocol.Socks4:
                    return StringTable.iv();
                case ProxyProtocol.Socks5:
                    return StringTable.iW();
                default:
                    return StringTable.iw();
            }
        }

        public ProxyProtocol Protocol
        {
            get
            {
                return protocol;
            }
            set
            {
                protocol = value;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                // Null is refused, but an empty string is accepted.
                if (value == null)
                {
                    throw new MailBeeInvalidArgumentException(21);
                }

                name = value;
            }
        }

        public int Port
        {
            get
            {
                return port;
            }
            set
            {
                // Both ends are allowed: 0 and 65535 pass, while -1 or 65536 throw.
                if (value > 65535 || value < 0)
                {
                    throw new MailBeeInvalidArgumentException(23);
                }

                port = value;
            }
        }

        public string AccountName
        {
            get
            {
                return accountName;
            }
            set
            {
                if (value == null)
                {
                    throw new MailBeeInvalidArgumentException(21);
                }

                accountName = value;
            }
        }

        public string Password
        {
            get
            {
                return password;
            }
            set
            {
                if (value == null)
                {
                    throw new MailBeeInvalidArgumentException(21);
                }

                password = value;
            }
        }

        public Encoding StringEncoding
        {
            get
            {
                return stringEncoding;
            }
            set
            {
                // The encoding is handed to each new proxy client, so null would break request
                // building and reply parsing.
                if (value == null)
                {
                    throw new MailBeeInvalidArgumentException(21);
                }

                stringEncoding = value;
            }
        }
    }
}
