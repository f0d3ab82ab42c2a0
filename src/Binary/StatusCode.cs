/*
 * Sixteen status values numbered explicitly from 1, so no member has the default value 0.
 */
namespace Binary
{
	internal enum StatusCode
	{
		Unspecified = 1,
		Connecting = 2,
		Connected = 3,
		Sending = 4,
		Sent = 5,
		Receiving = 6,
		Received = 7,
		Closing = 8,
		Closed = 9,
		Failed = 10,
		Timeout = 11,
		Cancelled = 12,
		Retrying = 13,
		Suspended = 14,
		Resumed = 15,
		Completed = 16
	}
}
