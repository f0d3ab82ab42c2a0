/*
 * Tests for reading PST data. Some tests open a sample file from the shared test data, and one
 * grows a copy of it in memory so that a distribution list keeps its members in a sub-node. Others
 * build heap-on-node property contexts by hand with Context and feed them to PropertyTable,
 * Attachment and PstObject with no file behind them. Words packs 64-bit values for patching file
 * bytes, and DataFile finds the sample files by walking up from the build output.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using App.Mail;
using App.Text;
using MailBee.Outlook;
using Properties;
using Xunit;

namespace Mail.Tests
{
	public class PstTests
	{
		[Fact]
		public void DistributionListMembers()
		{
			using (FileStream stream = File.OpenRead(DataFile("dist-list.pst")))
			{
				PstFile file = new PstFile(stream);
				// Node 2097188 in the sample file is the distribution list, and the test expects
				// its three members.
				NamedPropertyReader list = Assert.IsType<NamedPropertyReader>(PstObject.LoadObject(file, 2097188));
				object[] members = list.ReadPropertyValues();
				Assert.Equal(3, members.Length);
				List<string> found = new List<string>();
				foreach (object member in members)
				{
					// A member that is not a NamedProperty must be an EmbeddedObject, so the else
					// branch asserts that type.
					NamedPropertyReader.NamedProperty oneOff = member as NamedPropertyReader.NamedProperty;
					if (oneOff != null)
					{
						found.Add(oneOff.GetPropertyName() + " <" + oneOff.GetValueText() + "> " + oneOff.GetPropertySet());
					}
					else
					{
						EmbeddedObject contact = Assert.IsType<EmbeddedObject>(member);
						// The contact's address is read through the id that the file resolves for
						// named property 0x8083.
						found.Add(contact.GetStringValue(file.ResolvePropertyId(0x8083, 2)));
					}
				}
				// Ordinal sorting makes the check independent of member order, and the expected
				// array is already in ordinal order.
				found.Sort(StringComparer.Ordinal);
				Assert.Equal(new[] { "contact1@rjohnson.id.au", "dist name 1 <dist1@rjohnson.id.au> SMTP", "dist name 2 <dist2@rjohnson.id.au> SMTP" }, found);
			}
		}

		[Fact]
		public void DistributionListMembersInSubNode()
		{
			byte[] pst = File.ReadAllBytes(DataFile("dist-list.pst"));
			PstFile file = new PstFile(new MemoryStream(pst));
			int id = file.ResolvePropertyId(0x8055, 2);
			byte[] list = ((PstObject) PstObject.LoadObject(file, 2097188)).GetBinaryValue(id);
			// The int at byte 12 is the third offset (the count is at 0 and the offsets start at
			// 4), so this slice is the last member through to the end.
			byte[] oneOff = list[BitConverter.ToInt32(list, 12)..];
			// 40 one-off members, over the 3580 bytes a heap holds: the count, the offsets, then the list's last member 40 times.
			MemoryStream value = new MemoryStream();
			value.Write(BitConverter.GetBytes(40));
			// The first 40 passes write the offsets and the last 40 write the member copies,
			// giving the layout the member list is read with.
			for (int i = 0; i < 80; i++)
			{
				// The first copy starts at 164, after the 4-byte count and forty 4-byte offsets.
				// Copy i starts at 164 + i * oneOff.Length.
				value.Write(i < 40 ? BitConverter.GetBytes(164 + i * oneOff.Length) : oneOff);
			}
			// A block is stored through the inverse of the permutation the reader decrypts with.
			byte[] decoded = PstObject.Decrypt(Enumerable.Range(0, 256).Select(i => (byte) i).ToArray());
			// Bytes are encoded only when the file's CryptMethod is 1; any other method stores
			// them as they are.
			Func<byte[], byte[]> store = bytes => file.CryptMethod == 1 ? bytes.Select(b => (byte) Array.IndexOf(decoded, b)).ToArray() : bytes;
			// The list's record now names sub-node 0x803F, which its new SLBLOCK 0x2002 maps to data block 0x2000.
			ParentNode node = file.FindNode(2097188);
			OffsetRecord context = file.FindBlock(node.DataBid);
			// The search looks for the encoded property id followed by type bytes 2, 0x11, which
			// the reader sees as 0x1102. The index is relative to the block, so FileOffset is
			// added below.
			int record = pst.AsSpan((int) context.FileOffset, context.Size).IndexOf(store(new byte[] { (byte) id, (byte) (id >> 8), 2, 0x11 }));
			// The 4-byte value follows the 2-byte id and the 2-byte type, hence the offset of
			// record + 4.
			store(BitConverter.GetBytes(0x803F)).CopyTo(pst, context.FileOffset + record + 4);
			// The node's entry is found by its id and data block id as two adjacent words, and the
			// word after them (+16) receives the sub-node block id.
			BitConverter.GetBytes(0x2002L).CopyTo(pst, pst.AsSpan().IndexOf(Words(2097188, node.DataBid)) + 16);
			byte[] data = store(value.ToArray());
			// The last leaf of the block B-tree, at 0x9800, has room after its 14 entries.
			Words(0x2000, pst.Length, data.Length, 0x2002, pst.Length + data.Length, 32).CopyTo(pst, 0x9800 + 14 * 24);
			// 16 matches the leaf's 14 entries plus the two just written.
			pst[0x9800 + 488] = 16;
			MemoryStream grown = new MemoryStream();
			grown.Write(pst);
			grown.Write(data);
			// This 8-byte header and the single 24-byte entry below make up the 32 bytes recorded
			// for block 0x2002.
			grown.Write(new byte[] { 2, 0, 1, 0, 0, 0, 0, 0 });
			grown.Write(Words(0x803F, 0x2000, 0));
			object[] members = ((NamedPropertyReader) PstObject.LoadObject(new PstFile(grown), 2097188)).ReadPropertyValues();
			Assert.Equal(40, members.Length);
			// Every member is a copy of the original third member, so each must give the same
			// address.
			Assert.All(members, member => Assert.Equal("dist2@rjohnson.id.au", ((NamedPropertyReader.NamedProperty) member).GetValueText()));
		}

		[Fact]
		public void RecipientRow()
		{
			PropertyRow row = new PropertyRow();
			row[0x3001] = new PropertyValue(0x1F, 0, Encoding.Unicode.GetBytes("Ann Lee"));
			// Type 3 carries its value, 2, inline with no bytes.
			row[0x0C15] = new PropertyValue(3, 2, null);
			// An 8-bit string with a trailing terminator. With this address type, ReadSmtpAddress
			// is expected to return 0x3003's value.
			row[0x3002] = new PropertyValue(0x1E, 0, Encoding.ASCII.GetBytes("smtp\0"));
			row[0x3003] = new PropertyValue(0x1F, 0, Encoding.Unicode.GetBytes("ann@example.com"));
			// 0xFFFF in a 16-bit property is expected to read back as -1.
			row[0x5FDF] = new PropertyValue(2, 0xFFFF, null);
			row[0x39FE] = new PropertyValue(0x1F, 0, Encoding.Unicode.GetBytes("other@example.com"));
			PropertyReader recipient = new PropertyReader(row);
			Assert.Equal("Ann Lee", recipient.ReadDisplayName());
			Assert.Equal(2, recipient.ReadRecipientType());
			Assert.Equal("ann@example.com", recipient.ReadSmtpAddress());
			Assert.Equal(-1, recipient.ReadRecipientOrder());
			// No property in the row supplies flags, so 0 is expected.
			Assert.Equal(0, recipient.ReadRecipientFlags());
			// The row is changed after the reader was built, and the reader sees the change. With
			// type "EX", the address comes from 0x39FE.
			row[0x3002] = new PropertyValue(0x1F, 0, Encoding.Unicode.GetBytes("EX"));
			Assert.Equal("other@example.com", recipient.ReadSmtpAddress());
		}

		[Fact]
		public void AttachmentPropertiesAndContent()
		{
			byte[] content = Encoding.ASCII.GetBytes("attached text");
			// Int values stay inline in the records, and the byte arrays become separate heap
			// items. PstStream gets no file here, only the bytes.
			Attachment attachment = new Attachment(null, new PropertyTable(new PstStream(null, Context(
				(0x0E20, 3, 13),
				(0x0E21, 3, 2),
				(0x3004, 0x1F, Encoding.Unicode.GetBytes("the figures")),
				(0x3701, 0x102, content),
				(0x3704, 0x1F, Encoding.Unicode.GetBytes("REPORT~1.TXT")),
				(0x3705, 3, Attachment.AttachByValue),
				(0x3707, 0x1F, Encoding.Unicode.GetBytes("report of 2026.txt")),
				(0x370E, 0x1F, Encoding.Unicode.GetBytes("text/plain")),
				(0x3712, 0x1F, Encoding.Unicode.GetBytes("part1@example")),
				(0x3714, 3, 4)), false)), new AttachmentDictionary());
			Assert.Equal(Attachment.AttachByValue, attachment.AttachMethod());
			Assert.Equal("REPORT~1.TXT", attachment.Filename());
			Assert.Equal("report of 2026.txt", attachment.LongFilename());
			Assert.Equal("text/plain", attachment.MimeType());
			Assert.Equal("part1@example", attachment.ContentId());
			Assert.Equal("the figures", attachment.Comment());
			Assert.Equal(13, attachment.AttachSize());
			Assert.Equal(2, attachment.AttachNumber());
			Assert.Equal(4, attachment.AttachFlags());
			// Both sizes are 13 here: 0x0E20 says 13, and "attached text" is 13 bytes long.
			Assert.Equal(13, attachment.ContentSize());
			Assert.Equal(content, ((MemoryStream) attachment.OpenContentStream()).ToArray());
			Assert.Null(attachment.GetEmbeddedMessage());
		}

		[Fact]
		public void AttachedMessage()
		{
			// The attachment's binary data is itself a property context holding only a subject.
			byte[] message = Context((0x0037, 0x1F, Encoding.Unicode.GetBytes("Inner subject")));
			Attachment attachment = new Attachment(null, new PropertyTable(new PstStream(null, Context(
				(0x3701, 0x102, message),
				(0x3705, 3, 5)), false)), new AttachmentDictionary());
			Assert.Equal(Attachment.AttachEmbeddedMessage, attachment.AttachMethod());
			Assert.Equal("Inner subject", attachment.GetEmbeddedMessage().GetStringValue(0x0037));
		}

		[Fact]
		public void AppointmentExceptionAttachment()
		{
			using (FileStream stream = File.OpenRead(DataFile("dist-list.pst")))
			{
				PstFile file = new PstFile(stream);
				// Descriptor 0x80E5 under node 0x2000C4's sub-node tree is the attachment, and its
				// own descriptors are passed on for the embedded message.
				AttachmentDescriptor node = file.LoadDescriptors(file.FindNode(0x2000C4).SubBid)[0x80E5];
				Attachment attachment = new Attachment(file, new PropertyTable(new PstStream(file, node)), file.LoadDescriptors(node.DescriptorId));
				Assert.Equal("Untitled", attachment.DisplayName());
				Assert.Equal(8043, attachment.AttachSize());
				Assert.Equal(-1, attachment.RenderingPosition());
				Assert.Equal(Attachment.AttachEmbeddedMessage, attachment.AttachMethod());
				Assert.StartsWith("IPM.OLE.CLASS.", attachment.GetEmbeddedMessage().GetStringValue(0x001A));
			}
		}

		[Fact]
		public void BlockTreeEntry()
		{
			// Unicode layout: an 8-byte block id, an 8-byte offset, a 2-byte size (0x40, 0x01 is
			// 0x140), a 2-byte index (2), then 4 bytes of padding.
			byte[] unicode = { 0x44, 0x33, 0x22, 0x11, 0, 0, 0, 0, 0x00, 0x02, 0, 0, 0, 0, 0, 0, 0x40, 0x01, 0x02, 0x00, 0, 0, 0, 0 };
			OffsetRecord entry = new OffsetRecord(unicode, 23);
			Assert.Equal(new long[] { 0x11223344, 0x200, 0x140, 2 }, new long[] { entry.BlockId, entry.FileOffset, entry.Size, entry.Index });
			// ANSI layout: a 4-byte block id, a 4-byte offset, then the same 2-byte size and
			// 2-byte index, with the index set to 3.
			byte[] ansi = { 0x44, 0x33, 0x22, 0x11, 0x00, 0x02, 0, 0, 0x40, 0x01, 0x03, 0x00 };
			entry = new OffsetRecord(ansi, 14);
			Assert.Equal(new long[] { 0x11223344, 0x200, 0x140, 3 }, new long[] { entry.BlockId, entry.FileOffset, entry.Size, entry.Index });
		}

		[Fact]
		public void BadTables()
		{
			// Each copy changes one byte of a valid table. Bytes 2 and 3 are in the 12-byte heap
			// header, and byte 12 is the first byte of the BTH header that follows it.
			byte[] good = Context((0x0037, 3, 1));
			byte[] heap = (byte[]) good.Clone();
			heap[2] = 0xEB;
			byte[] type = (byte[]) good.Clone();
			type[3] = 0x6C;
			byte[] tree = (byte[]) good.Clone();
			tree[12] = 0xB4;
			foreach (byte[] bad in new[] { heap, type, tree })
			{
				MailBeePstParsingException error = Assert.Throws<MailBeePstParsingException>(() => new PropertyTable(new PstStream(null, bad, false)));
				Assert.Equal(1210, error.ErrorCode);
			}
			// The unaltered table still parses, and it returns the inline value 1.
			Assert.Equal(1, new PstObject(null, null, new PropertyTable(new PstStream(null, good, false)), null).GetIntValue(0x0037));
		}

		/// <summary>
		/// A heap-on-node holding a property context: the BTH header, its records, then the values
		/// that are not inline, one allocation each.
		/// </summary>
		private static byte[] Context(params (int Id, int Type, object Value)[] properties)
		{
			// Item 0 is the BTH header and item 1 is reserved for the records. An item at index i
			// gets id (i + 1) << 5, so the header's 0x40 names item 1.
			List<byte[]> items = new List<byte[]> { new byte[] { 0xB5, 2, 6, 0, 0x40, 0, 0, 0 }, null };
			MemoryStream records = new MemoryStream();
			foreach ((int Id, int Type, object Value) property in properties)
			{
				// The id is computed before the item is added. For example, the first byte array
				// goes to index 2 and gets id 3 << 5 = 0x60.
				int value = property.Value is int ? (int) property.Value : (items.Count + 1) << 5;
				if (property.Value is byte[])
				{
					items.Add((byte[]) property.Value);
				}
				records.Write(BitConverter.GetBytes((short) property.Id));
				records.Write(BitConverter.GetBytes((short) property.Type));
				records.Write(BitConverter.GetBytes(value));
			}
			items[1] = records.ToArray();
			MemoryStream heap = new MemoryStream();
			// The 12-byte heap header. Its first 2 bytes are filled in at the end, and 0x20 at
			// offset 4 is item 0's id.
			heap.Write(new byte[] { 0, 0, 0xEC, 0xBC, 0x20, 0, 0, 0, 0, 0, 0, 0 });
			List<short> starts = new List<short>();
			foreach (byte[] item in items)
			{
				starts.Add((short) heap.Length);
				heap.Write(item);
			}
			// The map lists count + 1 starts, so the final start marks the end of the last item.
			starts.Add((short) heap.Length);
			heap.Write(BitConverter.GetBytes((short) items.Count));
			heap.Write(new byte[2]);
			foreach (short start in starts)
			{
				heap.Write(BitConverter.GetBytes(start));
			}
			byte[] data = heap.ToArray();
			// The last start is where the map begins, and that offset goes into the heap's first
			// two bytes.
			BitConverter.GetBytes(starts[starts.Count - 1]).CopyTo(data, 0);
			return data;
		}

		private static byte[] Words(params long[] words)
		{
			// Each value becomes 8 bytes in BitConverter's byte order.
			return words.SelectMany(word => BitConverter.GetBytes(word)).ToArray();
		}

		private static string DataFile(string name)
		{
			string dir = AppContext.BaseDirectory;
			while (!File.Exists(Path.Combine(dir, "src", "Mail.csproj")))
			{
				// BaseDirectory ends with a separator. Trimming it makes GetDirectoryName climb
				// one level instead of only dropping the separator.
				dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
			}
			return Path.Combine(dir, "..", "shared", "testdata", name);
		}
	}
}
