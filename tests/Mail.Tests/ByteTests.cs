using System.Text;
using ByteUtil;
using Xunit;

namespace Mail.Tests
{
	public class ByteTests
	{
		[Fact]
		public void SegmentSharesParentBuffer()
		{
			ByteSegment root = new ByteSegment(Encoding.ASCII.GetBytes("hello world"));
			ByteSegment child = new ByteSegment(root, 6, 5);
			Assert.Equal("world", child.GetString(Encoding.ASCII));
			Assert.Same(root.Bytes(), child.Bytes());
		}
	}
}
