namespace MailBee
{
	/// <summary>
	/// The interfaces of the exceptions that a server's negative reply or a failed login raises.
	/// </summary>
	public interface IMailBeeNegativeResponseException
	{
	}

	public interface IMailBeeLoginException
	{
	}

	public interface IMailBeeLoginNegativeResponseException : IMailBeeLoginException, IMailBeeNegativeResponseException
	{
	}
}
