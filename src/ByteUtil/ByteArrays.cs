using System;
using System.Text;
using System.Collections;

namespace ByteUtil
{
    /// <summary>
    ///	Static class with useful helper methods.
    /// </summary>
	internal class ByteArrays
	{
		/// <summary>
		/// Private constructor so the class is used only through its static members.
		/// </summary>
		private ByteArrays(){}

		/// <summary>
		///	Converts an array of bytes to a Base64-encoded string, ignoring trailing zero bytes.
		/// </summary>
		/// <param name="source">Source data.</param>
		/// <returns>Base64-encoded string.</returns>
		public static string EncodeBase64Trimmed(byte[] source)
		{
			// Scans from the end so trailing zero bytes are excluded; an all-zero or empty array
			// yields an empty string.
			for(int index = source.Length - 1; index > -1; index--)
			{
				if(source[index] != 0)
					return Convert.ToBase64String(source,0,index+1);
			}

			return string.Empty;
		}

		/// <summary>
		///	Copies the specified range, replacing every primary delimiter with the secondary one.
		/// </summary>
		/// <param name="source">Array of bytes.</param>
		/// <param name="offset">Offset to the beginning of data.</param>
		/// <param name="length">Length of source data.</param>
		/// <returns>Processed data.</returns>
		public static byte[] NormalizeRange(byte[] source, int offset, int length)
		{
			// The result may be the source array itself when the whole array is given and no
			// delimiter occurs, so callers must not assume a copy.
			return ReplaceSequence(source, offset, length, 
				ByteArrays.PrimaryDelimiter, ByteArrays.SecondaryDelimiter);
		}

		/// <summary>
		/// Removes the last byte of every secondary delimiter found in the range, in place.
		/// </summary>
		/// <param name="segment">Source data.</param>
		/// <param name="offset">Offset to the beginning of data.</param>
		/// <param name="length">Length of source data.</param>
		/// <returns>Segment over the processed data.</returns>
		public static ByteSegment RemoveMarkers(ByteSegment segment, int offset, int length)
		{
			byte[] bytes = segment.Bytes();
			int readPos = offset;
			int found = 0;
			int writePos = offset;

			// Each pass copies up to the third byte of a found delimiter and resumes past its
			// fourth, so the delimiter is taken to be four bytes long. Data is only moved left, so
			// writing into the same array never overtakes unread bytes.
			for(; found < offset + length && (found = IndexOfSequence(bytes, readPos, offset + length - readPos, ByteArrays.SecondaryDelimiter)) > -1; readPos = found + 4)
			{
				System.Buffer.BlockCopy(bytes,readPos,bytes,writePos,found-readPos+3);
				writePos += found-readPos+3;
			}

			// Copies whatever follows the last delimiter; skipped when the range ended exactly at
			// a delimiter.
			if(readPos < offset + length)
			{
				System.Buffer.BlockCopy(bytes,readPos,bytes,writePos,offset + length - readPos);
				writePos += offset + length - readPos;
			}

			// The returned segment shares the original buffer; bytes beyond the new length keep
			// their old values.
			return new ByteSegment(segment,offset,writePos-offset);
		}

        /// <summary>
		///	Resizes the array if new size is larger than old, or does nothing.
		/// </summary>
		/// <param name="source">Source array.</param>
		/// <param name="count">Count of elements in array.</param>
		/// <param name="size">Required size.</param>
		/// <param name="copy">Specifies whether to copy existing data to the new array.</param>
		/// <returns>The same or resized array.</returns>
		/// <remarks>If the array is enlarged, its new size is at least twice the old one.</remarks>
		public static byte[] EnsureCapacity(byte[] source, int count, int size, bool copy)
		{
			if(source == null)
				throw new ArgumentNullException();

			// A requested size at or below the current length leaves the array untouched.
			int newSize = size > source.Length ? size : source.Length;

			if(newSize > source.Length)
			{
				// Growth at least doubles the length, so repeated small increases cost amortized
				// linear time. Example: length 10, size 12 gives 20; size 30 gives 30.
				if(newSize < source.Length * 2)
					newSize = source.Length * 2;

				byte[] result = new byte[newSize];
				// Only the first count bytes are kept; with copy false the new array is all zeros.
				if(copy && count > 0)
					System.Buffer.BlockCopy(source,0,result,0,count);

				return result;
			}
			else
				return source;
		}

		/// <summary>
		///	Resizes the array if new size is not close to old one.
		/// </summary>
		/// <param name="source">Source array.</param>
		/// <param name="count">Count of elements in array.</param>
		/// <param name="size">Required size.</param>
		/// <param name="copy">If the size is to be reduced, specifies whether to copy all data from old array.</param>
		/// <returns>The same or resized array.</returns>
		/// <remarks>Resizes the array to new size if it is less than a half of
		///	array size. Returns the same array otherwise.
		///	
		///	Pay attention that if shrink action is performed, new array is always allocated.
		///	For this reason, one shold not call this method too often.
		///	</remarks>
		public static byte[] ShrinkBuffer(byte[] source, int count, int size, bool copy)
		{
			if(source == null)
				throw new ArgumentNullException();

			// An empty array is rejected because halving its length leaves nothing to shrink
			// below.
			if(source.Length == 0)
				throw new ArgumentException();

            // Shrinks only when the new size is under half the current length. Example: length
            // 100, size 49 shrinks, size 50 does not.
            if (size < source.Length / 2)
            {
                // When copying, the new size must leave room for twice the live data; otherwise
                // the array is kept so the data is not cut and the next append does not reallocate
                // at once.
                if (!copy || size >= count * 2)
                {
                    byte[] result = new byte[size];
                    if (copy && count > 0)
                        System.Buffer.BlockCopy(source, 0, result, 0, count);

                    return result;
                }
            }
			
			return source;
		}

		/// <summary>
		/// Performs a search of specified array of bytes and returns an index of array beginning.
		/// </summary>
		/// <param name="source">Source data.</param>
		/// <param name="offset">Search offset.</param>
		/// <param name="length">Count of bytes to search.</param>
		/// <param name="search">Data to find.</param>
		/// <returns>Index of first occurrance found.</returns>
		public static int IndexOfSequence(byte[] source, int offset, int length, byte[] search)
		{
			// An empty pattern matches at the start offset.
			if(search.Length < 1)
				return offset;

			// last is one past the final position where the whole pattern still fits. Example:
			// offset 0, length 10, pattern 3 gives 8, so starts 0 to 7 are searched.
			int last = (offset + length - search.Length) + 1;
			int pos = offset;

			//find first byte
			while(last - pos >= 0 && (pos = Array.IndexOf(source, search[0], pos, last - pos)) > -1)
			{
				//test others
				bool matched = true;
				for(int i = 1; i < search.Length; i++)
				{
					// No bounds check is needed because a start before last leaves room for the
					// whole pattern inside the range.
					if(source[pos + i] != search[i])
					{
						matched = false;
						break;
					}
				}

				if(matched)
					return pos;

				// Resumes just after the failed start, so overlapping candidates are still tried.
				pos++;
			}

			return -1;
		}

		/// <summary>
		///	Returns index of the first CR+LF (\r\n).
		/// </summary>
		/// <param name="source">Source array of bytes.</param>
		/// <param name="offset">Offset to start search from.</param>
		/// <param name="length">Length of source array of bytes.</param>
		/// <returns>Index of occurence if there found, or -1.</returns>
		public static int IndexOfCrLf(byte[] source, int offset, int length)
		{
			// The last byte of the range is excluded from the CR search because a CR there has no
			// LF following inside the range.
			int last = (offset + length) - 1;
			int pos = offset;

			// A count of zero when the range holds one byte or none makes Array.IndexOf return -1.
			while(last - pos >= 0 && (pos = Array.IndexOf(source, (byte)13, pos, last - pos)) > -1)
			{
				if(source[pos + 1] == 10)
					return pos;

				pos++;
			}

			return -1;
		}

		/// <summary>
		///	Determines whether the specified array of bytes has non-ASCII bytes in specified range.
		/// </summary>
		/// <param name="bytes">Array of bytes to check.</param>
		/// <param name="offset">Offset to begin testing.</param>
		/// <param name="length">Count of bytes to test.</param>
		/// <returns>true if array of bytes has non-ASCII bytes in specified range, false otherwise.</returns>
		public static bool ContainsNonAscii(byte[] bytes, int offset, int length)
		{
			for(int index = offset; index < offset + length; index++)
			{
				// Bytes above 127 lie outside 7-bit ASCII.
				if(bytes[index] > 127)
					return true;
			}

			return false;
		}

		/// <summary>
		///	Determines whether the specified array of bytes has non-ASCII bytes.
		/// </summary>
		/// <param name="bytes">Array of bytes to check.</param>
		/// <returns>true if array of bytes has non-ASCII bytes, false otherwise.</returns>
		public static bool ContainsNonAscii(byte[] bytes)
		{
			return ContainsNonAscii(bytes, 0, bytes.Length);
		}

		/// <summary>
		///	Returns a list of indices of all occurrences of the specified array of bytes.
		/// </summary>
		/// <param name="source">Source array of bytes.</param>
		/// <param name="offset">Offset to begin search with.</param>
		/// <param name="length">Length of array to test.</param>
		/// <param name="test">Array of bytes to search for.</param>
		/// <returns>List of indices of all occurrences of the specifird array of bytes.</returns>
		public static ArrayList FindAllPositions(byte[] source, int offset, int length, byte[] test)
		{
			// Initial capacity is a guess of one match per 10000 bytes; the list grows as needed.
			ArrayList positions = new ArrayList(length/10000);
			int pos = offset;
			
			while(pos < offset+length && (pos = IndexOfSequence(source,pos,length - (pos-offset),test)) > -1)
			{
				positions.Add(pos);
				// Skips past the whole match, so overlapping occurrences are not reported.
				// Example: "aa" in "aaa" finds only index 0.
				pos += test.Length;
			}

			return positions;
		}

		/// <summary>
		/// Returns the specified range with every occurrence of <paramref name="find"/> replaced by <paramref name="replacement"/>.
		/// </summary>
		/// <param name="source">Array to copy data from.</param>
		/// <param name="offset">Offset to begin copying data from.</param>
		/// <param name="length">Number of elements to copy.</param>
		/// <param name="find">Pattern to search.</param>
		/// <param name="replacement">Pattern to replace the found one.</param>
		/// <returns>The source array itself if it is taken whole and nothing is replaced, a new array otherwise.</returns>
		public static byte[] ReplaceSequence(byte[] source, int offset, int length, byte[] find, byte[] replacement)
		{
			if(find.Length == 0)
			{
				// An empty pattern is not replaced at all; the range is returned as in the
				// no-match case.
				if(offset == 0 && length == source.Length)
					return source;
				else
				{
					byte[] copy = new byte[length];
					System.Buffer.BlockCopy(source, offset, copy, 0, length);

					return copy;
				}
			}

			ArrayList positions = new ArrayList(length/10000);
			int pos = offset;

			// Matches are collected first so the result can be allocated once at its exact size.
			while(pos < offset+length && (pos = IndexOfSequence(source,pos,length - (pos-offset),find)) > -1)
			{
				positions.Add(pos);
				pos += find.Length;
			}

			if(positions.Count == 0)
			{
				if(offset == 0 && length == source.Length)
					return source;
				else
				{
					byte[] copy = new byte[length];
					System.Buffer.BlockCopy(source, offset, copy, 0, length);
					return copy;
				}
			}

			// Each match changes the length by the difference in pattern lengths. Example: length
			// 20, 3 matches, find 1 byte, replacement 2 bytes gives 23.
			byte[] result = new byte[length + positions.Count*(replacement.Length - find.Length)];
			pos = offset;
			int writePos = 0;

			for(int i = 0; i < positions.Count; i++)
			{
				System.Buffer.BlockCopy(source, pos, result, writePos, (int)positions[i] - pos);
				writePos += (int)positions[i] - pos;
				System.Buffer.BlockCopy(replacement, 0, result, writePos, replacement.Length);
				writePos += replacement.Length;
				pos = (int)positions[i] + find.Length;
			}

			// Copies the tail after the last match; this may be zero bytes.
			System.Buffer.BlockCopy(source, pos, result, writePos, length + offset - pos);
			return result;
		}

        /// <summary>
		/// Replaces all occurrences of the given pattern to the replacement pattern.
		/// </summary>
		/// <param name="source">Source array of bytes.</param>
		/// <param name="offset">Offset to begin search with.</param>
		/// <param name="length">Length of range to search.</param>
		/// <param name="find">Pattern to search.</param>
		/// <param name="replacement">Pattern to replace the found one.</param>
		/// <returns>Number of replaces performed.</returns>
		/// <exception cref="ArgumentException"><paramref name="find"/> and <paramref name="replacement"/> hasn't ben specified as arrays of equal length.</exception>
		public static int ReplaceInPlace(byte[] source, int offset, int length, byte[] find, byte[] replacement)
		{
			// Equal lengths are required because bytes are overwritten in place and the array
			// cannot grow.
			if(find.Length != replacement.Length)
				throw new ArgumentException();

			int pos = offset;
			int replaced = 0;

			while(pos < offset + length && (pos = IndexOfSequence(source,pos,length - (pos-offset),find)) > -1)
			{
				System.Buffer.BlockCopy(replacement, 0, source, pos, replacement.Length);
				replaced++;
				// Continues after the written replacement, so a replacement containing the pattern
				// is not matched again.
				pos += find.Length;
			}

			return replaced;
		}

		/// <summary>
		///	Concatenates two arrays of bytes to single one.
		/// </summary>
		/// <param name="dest">Byte array to link to.</param>
		/// <param name="source">Byte array to link from.</param>
		/// <returns>A single array (newly allocated).</returns>
		public static byte[] Concat(byte[] dest, byte[] source)
		{
			// When either input is null the other is returned as is, not a new array.
			if(dest == null)
				return source;

			if(source == null)
				return dest;

			byte[] result = new byte[dest.Length+source.Length];

			System.Buffer.BlockCopy(dest,0,result,0,dest.Length);
			System.Buffer.BlockCopy(source,0,result,dest.Length,source.Length);

			return result;

		}

		/// <summary>
		///	Concactenates two arrays of bytes to single one.
		/// </summary>
		/// <param name="dest">Byte array to link to.</param>
		/// <param name="source">Byte array to link from.</param>
		/// <param name="length">Number of bytes to append.</param>
		/// <returns>A single array (newly allocated).</returns>
		public static byte[] AppendBytes(byte[] dest, byte[] source, int length)
		{
			if(dest == null)
				return source;

			if(source == null)
				return dest;


			// Only the first length bytes of source are appended; length must not exceed
			// source.Length.
			byte[] result = new byte[dest.Length + length];
			System.Buffer.BlockCopy(dest,0,result,0,dest.Length);
			System.Buffer.BlockCopy(source,0,result,dest.Length,length);

			return result;
		}
		
		/// <summary>
		///	Detaches part of the array of bytes to newly allocated one.
		///	Rest of data is left as new array.
		/// </summary>
		/// <param name="source">Source byte array.</param>
		/// <param name="offset">Offset to detach bytes from.</param>
		/// <param name="length">Number of bytes to detach.</param>
		/// <returns>Detached bytes, or null if the range exceeds the array.</returns>
		public static byte[] ExtractRange(ref byte[] source, int offset, int length)
		{
			// An out-of-range request leaves source unchanged and returns null.
			if(offset + length > source.Length)
				return null;

			byte[] detached = new byte[length];
			System.Buffer.BlockCopy(source, offset, detached, 0, detached.Length);

			byte[] rest = new byte[source.Length - length];
			System.Buffer.BlockCopy(source,0,rest,0,offset);
			System.Buffer.BlockCopy(source, offset + length,rest,offset,source.Length-(offset+length));

			// The caller's reference is replaced by a new array without the detached range.
			source = rest;

			return detached;
		}
		
		/// <summary>
		/// Compares two arrays of bytes. Lenghts must be equal to return 0.
		/// </summary>
		/// <param name="left">The first array of bytes to test.</param>
		/// <param name="right">The second array of bytes to test.</param>
		/// <returns>-1 if <paramref name="left"/> fewer than <paramref name="right"/>; 0 if the two are equal; +1 if <paramref name="left"/> greater than <paramref name="right"/></returns>
		public static int CompareBytes(byte[] left, byte[] right)
		{
			// Length is compared first, so any shorter array orders before a longer one whatever
			// its contents.
			if(left.Length < right.Length)
				return -1;
			else if(left.Length > right.Length)
				return 1;

			for(int i = 0; i < left.Length; i++)
			{
				if(left[i] < right[i])
					return -1;
				if(left[i] > right[i])
					return 1;
			}
			return 0;
		}

		/// <summary>
		///	Returns index of the first occurence of specified byte, or -1.
		/// </summary>
		/// <param name="array">Array to search.</param>
		/// <param name="search">Byte to find.</param>
		/// <param name="offset">Offset to begin search at.</param>
		/// <returns>Index of occurence or -1.</returns>
		public static int IndexOfByte(byte[] array, byte search, int offset)
		{
			int result = -1;
			for(int i = offset; i < array.Length; i++)
			{
				if(array[i] == search)
				{
					result = i;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Delimiter byte patterns built once at type initialization from the string table.
		/// </summary>
		public static readonly byte[]	PrimaryDelimiter = Encoding.ASCII.GetBytes(App.Strings.StringTable.EX());
		private static readonly byte[]	SecondaryDelimiter = Encoding.ASCII.GetBytes(App.Strings.StringTable.Ex());
		public static readonly byte[]	TertiaryDelimiter = Encoding.ASCII.GetBytes(App.Strings.StringTable.EY());

		/// <summary>
		/// Trims the specified bytes from the start and end of the array of bytes.
		/// </summary>
		/// <param name="array">Array to trim.</param>
		/// <param name="separators">Bytes to trim off.</param>
		public static byte[] TrimBytes(byte[] array, char[] separators)
		{
			// Separators are mapped through ASCII, so characters outside it do not match their
			// original values.
			byte[] trimBytes = System.Text.Encoding.ASCII.GetBytes(separators);
			int	start = 0;
			int	end = array.Length;

			for(int i = start; i < end; i++)
			{
				bool trimmed = false;
				
				foreach(byte b in trimBytes)
				{
					if(array[i] == b)
					{
						start++;
						trimmed = true;
						break;
					}
				}

				if(!trimmed)
					break;
			}

			// The backward scan stops at start, so an array made only of separators gives an empty
			// result and no byte is counted twice.
			for(int i = end - 1; i >= start; i--)
			{
				bool trimmed = false;
				
				foreach(byte b in trimBytes)
				{
					if(array[i] == b)
					{
						end--;
						trimmed = true;
						break;
					}
				}
				
				if(!trimmed)
					break;
			}

			byte[] result = new byte[end-start];
			System.Buffer.BlockCopy(array, start, result, 0, end-start);
			return result;

		}
	}
}
