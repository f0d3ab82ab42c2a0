/*
 * Callback signature receiving a fetched item, a byte array slice, position and response context.
 */
using ByteUtil;
using App.Imap;

namespace Binary
{
	internal delegate void BufferHandler(FetchedItem item, byte[] bytes, int offset, int count, int position, ResponseContext context);
}
