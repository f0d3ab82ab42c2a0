/*
 * Holds the settings for one SMTP server connection (address, ports, timeouts, authentication,
 * local binding and extended options) together with counters that limit how many connections may
 * be open and how soon after a marked moment a new one may start. Every constructor passes its
 * arguments down the chain to the fifteen-argument one, which fills both the inherited server
 * fields and the local ones. The connection count only balances if each successful
 * TryAcquireConnection is later matched by one ReleaseConnection. IsLimitReached applies the same
 * two checks as TryAcquireConnection but does not take a slot. A lazily created SharedDefaults
 * instance follows in the same namespace.
 */
namespace App.Mail
{
    using ByteUtil;
    using MailBee;
    using MailBee.Proxy;
    using MailBee.Security;
    using MailBee.SmtpMail;
    using System;
    using System.Net;
    using System.Threading;

    internal class SmtpConnectionOptions : ServerSettings
    {
        /// <summary>
        /// Used by GetDefaultPort and by the shorter constructors when no port is given.
        /// </summary>
        public const int DefaultPort = 25;
        public const int ImplicitSslPort = 0x1d1;
        public const int SubmissionPort = 0x24b;
        private int localPort;
        private string localHostName;
        private bool autoEhlo;
        private bool isConnected;
        private ExtendedSmtpOptions extendedOptions;
        private bool isSessionOpen;
        /// <summary>
        /// A negative value means no limit; the shorter constructors pass -1.
        /// </summary>
        private int maxConnections;
        /// <summary>
        /// Changed only through Interlocked calls in TryAcquireConnection and ReleaseConnection.
        /// </summary>
        private int connectionCount;
        private int responseTimeout;
        /// <summary>
        /// Zero turns throttling off, and the shorter constructors pass zero.
        /// </summary>
        private int throttleMilliseconds;
        /// <summary>
        /// Starts at DateTime.MinValue, so the first throttle check never blocks.
        /// </summary>
        private DateTime lastThrottleTime;

        /// <summary>
        /// Returns 25 whatever port was set on the instance.
        /// </summary>
        public override int GetDefaultPort()
        {
            return DefaultPort;
        }

        public SmtpConnectionOptions() : this(MailBee.Global.DefaultServerName)
        {
        }

        public SmtpConnectionOptions(string serverName) : this(serverName, DefaultPort, 0)
        {
        }

        public SmtpConnectionOptions(string serverName, string accountName, string password) : this(serverName, accountName, password, AuthenticationMethods.Auto)
        {
        }

        public SmtpConnectionOptions(string serverName, string accountName, string password, AuthenticationMethods authMethods) : this(serverName, DefaultPort, 0, MailBee.Global.DefaultTimeout, MailBee.Global.Pipelining, authMethods, accountName, password, true, null, SmtpOptionsFactory.GetDefaultOptions())
        {
        }

        public SmtpConnectionOptions(string serverName, int port, int localPort) : this(serverName, port, localPort, MailBee.Global.DefaultTimeout, MailBee.Global.Pipelining, AuthenticationMethods.None, string.Empty, string.Empty, true, null, SmtpOptionsFactory.GetDefaultOptions())
        {
        }

        /// <summary>
        /// Adds the defaults of no connection limit (-1), a response timeout of -1, throttling off
        /// (0) and no local end point.
        /// </summary>
        public SmtpConnectionOptions(string serverName, int port, int localPort, int timeout, bool pipelining, AuthenticationMethods authMethods, string accountName, string password, bool autoEhlo, string localHostName, ExtendedSmtpOptions extendedOptions) : this(serverName, port, localPort, timeout, pipelining, authMethods, accountName, password, autoEhlo, localHostName, extendedOptions, -1, -1, 0, null)
        {
        }

        /// <summary>
        /// The single timeout sets both the read and the connect timeout. Under Global.SafeMode,
        /// authentication prefers simple methods. Each instance gets its own new certificate and
        /// proxy objects.
        /// </summary>
        public SmtpConnectionOptions(string serverName, int port, int localPort, int timeout, bool pipelining, AuthenticationMethods authMethods, string accountName, string password, bool autoEhlo, string localHostName, ExtendedSmtpOptions extendedOptions, int maxConnections, int responseTimeout, int throttleMilliseconds, EndPoint localEndPoint)
        {
            base.SetName(serverName);
            base.SetPort(port);
            base.SetTimeout(timeout);
            base.SetConnectTimeout(timeout);
            this.pipelining = pipelining;
            this.authMethods = authMethods;
            if (MailBee.Global.SafeMode)
            {
                this.authOptions = AuthenticationOptions.PreferSimpleMethods;
            }
            else
            {
                this.authOptions = AuthenticationOptions.None;
            }
            this.bom = null;
            this.accountName = accountName;
            this.boo = null;
            this.password = password;
            this.sslMode = MailBee.Security.SslStartupMode.Manual;
            this.securityProtocol = MailBee.Security.SecurityProtocol.Auto;
            this.certificates = new ClientServerCertificates();
            this.proxy = new ProxyServer();
            this.localPort = localPort;
            this.localHostName = localHostName;
            this.extendedOptions = extendedOptions;
            this.autoEhlo = autoEhlo;
            this.isConnected = false;
            this.isSessionOpen = false;
            this.maxConnections = maxConnections;
            this.connectionCount = 0;
            this.responseTimeout = responseTimeout;
            this.throttleMilliseconds = throttleMilliseconds;
            this.lastThrottleTime = DateTime.MinValue;
            this.localEndPoint = localEndPoint;
        }

        public int GetLocalPort()
        {
            return this.localPort;
        }

        public void SetLocalPort(int value)
        {
            this.localPort = value;
        }

        public bool GetAutoEhlo()
        {
            return this.autoEhlo;
        }

        public void SetAutoEhlo(bool value)
        {
            this.autoEhlo = value;
        }

        public string GetLocalHostName()
        {
            return this.localHostName;
        }

        public void SetLocalHostName(string value)
        {
            this.localHostName = value;
        }

        public bool GetIsConnected()
        {
            return this.isConnected;
        }

        public void SetIsConnected(bool value)
        {
            this.isConnected = value;
        }

        public ExtendedSmtpOptions GetExtendedOptions()
        {
            return this.extendedOptions;
        }

        public void SetExtendedOptions(ExtendedSmtpOptions value)
        {
            this.extendedOptions = value;
        }

        public bool GetIsSessionOpen()
        {
            return this.isSessionOpen;
        }

        public void SetIsSessionOpen(bool value)
        {
            this.isSessionOpen = value;
        }

        public int GetMaxConnections()
        {
            return this.maxConnections;
        }

        /// <summary>
        /// Zero is rejected because it would make every acquire fail. Negative values are accepted
        /// and remove the limit.
        /// </summary>
        public void SetMaxConnections(int value)
        {
            if (value == 0)
            {
                throw new MailBee.MailBeeInvalidArgumentException(20);
            }
            this.maxConnections = value;
        }

        /// <summary>
        /// Example: with a throttle of 500 ms marked at time T, a call at T+200 ms returns true.
        /// Once the window has passed, the result depends only on whether the count has reached the
        /// maximum.
        /// </summary>
        public bool IsLimitReached()
        {
            if ((this.throttleMilliseconds > 0) && (this.lastThrottleTime.AddMilliseconds(this.throttleMilliseconds) > DateTime.Now))
            {
                return true;
            }
            return ((this.maxConnections >= 0) && (this.connectionCount >= this.maxConnections));
        }

        /// <summary>
        /// Returns false while the throttle window is open or when all slots are taken. Returns
        /// true when a slot was claimed, or when there is no limit, in which case nothing is
        /// counted.
        /// </summary>
        public bool TryAcquireConnection()
        {
            if ((this.throttleMilliseconds > 0) && (this.lastThrottleTime.AddMilliseconds(this.throttleMilliseconds) > DateTime.Now))
            {
                return false;
            }
            if (this.maxConnections >= 0)
            {
                // Compare-and-swap loop. Example: with a maximum of 2 and a count of 1, the swap
                // from 1 to 2 succeeds and returns true. If another thread changed the count
                // first, the swap fails and the count is read again. A maximum of 0 from the
                // constructor makes this loop never run, so the method returns false.
                while (this.connectionCount < this.maxConnections)
                {
                    int current = this.connectionCount;
                    if (current >= this.maxConnections)
                    {
                        return false;
                    }
                    if (Interlocked.CompareExchange(ref this.connectionCount, current + 1, current) == current)
                    {
                        return true;
                    }
                }
                return false;
            }
            return true;
        }

        public void ReleaseConnection()
        {
            // Decrements only when a positive limit exists, matching TryAcquireConnection, which
            // counts nothing when the limit is negative.
            if (this.maxConnections > 0)
            {
                Interlocked.Decrement(ref this.connectionCount);
            }
        }

        /// <summary>
        /// Starts the throttle window that IsLimitReached and TryAcquireConnection compare against.
        /// Does nothing when throttling is off.
        /// </summary>
        public void MarkThrottleTime()
        {
            if (this.throttleMilliseconds > 0)
            {
                this.lastThrottleTime = DateTime.Now;
            }
        }

        public int GetResponseTimeout()
        {
            return this.responseTimeout;
        }

        /// <summary>
        /// Zero is rejected. Negative values, such as the -1 default, are accepted.
        /// </summary>
        public void SetResponseTimeout(int value)
        {
            if (value == 0)
            {
                throw new MailBee.MailBeeInvalidArgumentException(20);
            }
            this.responseTimeout = value;
        }

        public int GetThrottleMilliseconds()
        {
            return this.throttleMilliseconds;
        }

        /// <summary>
        /// Zero is allowed and turns throttling off.
        /// </summary>
        public void SetThrottleMilliseconds(int value)
        {
            if (value < 0)
            {
                throw new MailBee.MailBeeInvalidArgumentException(0x17);
            }
            this.throttleMilliseconds = value;
        }
    }
}

namespace App.Mail
{
    using ByteUtil;
    using System;

    internal class SharedDefaults : ComponentBase
    {
        private static SharedDefaults instance;

        /// <summary>
        /// Creates the instance on the first call and returns that same object on later calls.
        /// </summary>
        public static SharedDefaults GetInstance()
        {
            if (instance == null)
            {
                instance = new SharedDefaults();
            }
            return instance;
        }

        /// <summary>
        /// The constructor is public, so instances can also be created without going through
        /// GetInstance.
        /// </summary>
        public SharedDefaults()
        {
        }
    }
}
