/*
 * Three write modes numbered zero to two, mirroring ReadMode's members.
 */
namespace Binary
{
	internal enum WriteMode
	{
		Default,
		Buffered,
		Streamed
	}
}
