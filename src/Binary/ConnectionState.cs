/*
 * Four connection lifecycle states: Idle, Opening, Open and Closing.
 */
namespace Binary
{
	internal enum ConnectionState
	{
		Idle,
		Opening,
		Open,
		Closing
	}
}
