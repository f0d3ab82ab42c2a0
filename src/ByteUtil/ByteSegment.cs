/*
 * Represents a range of bytes as a view over a shared array. A root segment owns the array. A
 * child segment stores only a start and a count, and it reaches the root array through its parent
 * chain. Reads and writes all resolve to that root array, so when Reserve replaces the array,
 * every segment sharing the root sees the new one.
 */
using System;
using System.Text;
using System.Collections;
namespace ByteUtil
{
	internal class ByteSegment
	{
        /// <summary>
        /// Set only on a root segment; child segments leave it null and read through their parent.
        /// </summary>
        private byte[] buffer;
        private int start;

        private int count;

        private ByteSegment parent;

        public ByteSegment(byte[] bytesArg) 
        {
            buffer = bytesArg; 
            start = 0;
            count = bytesArg.Length;
            parent = null;
        }

        /// <summary>
        /// lenArg may be less than the array length, which leaves the tail as free space that
        /// Append can fill without growing.
        /// </summary>
        public ByteSegment(byte[] bytesArg, int lenArg)
        {
            buffer = bytesArg;
            start = 0;
            count = lenArg;
            parent = null;
        }

        /// <summary>
        /// offsetArg is an absolute index into the root array, not relative to the parent's start;
        /// buffer stays null so Bytes and SetBytes reach the root.
        /// </summary>
        public ByteSegment(ByteSegment parentArg, int offsetArg, int lenArg)
        {
            parent = parentArg;
            start = offsetArg;
            count = lenArg;
        }

        public static ByteSegment UnescapeQuotes(ByteSegment strInSurr, int offset, int len)
        {
            if (0 == len) return new ByteSegment(strInSurr, offset, len);

            int k0 = offset;
            int nQuoteCount = 0;

            // The first pass counts backslashes followed by a quote or backslash; every backslash
            // skips two bytes, so in \\" only the first pair counts, and a backslash on the
            // range's last byte is ignored.
            while (true)
            {
                k0 = Array.IndexOf(strInSurr.Bytes(), (byte)92, k0, offset + len - k0);
                if (-1 < k0 && k0 < offset + len - 1)
                {
                    if (strInSurr.Bytes()[k0 + 1] == 34 || strInSurr.Bytes()[k0 + 1] == 92)
                        nQuoteCount ++;
                    k0 += 2;
                }
                else
                    break;
            }


            if (0 == nQuoteCount) return new ByteSegment(strInSurr, offset, len);

            // Each counted pair loses its backslash, so the 4 bytes a\"b become the 3 bytes a"b.
            byte[] newArr = new byte[len - nQuoteCount];
            k0 = offset;

            int ix0 = offset;
            int ixnew = 0;
            while(true)
            {
                k0 = Array.IndexOf(strInSurr.Bytes(), (byte)92, k0, offset + len - k0);
                if (-1 < k0 && k0 < offset + len - 1)
                {
                    if (strInSurr.Bytes()[k0 + 1] == 34 || strInSurr.Bytes()[k0 + 1] == 92)
                    {
                        Buffer.BlockCopy(strInSurr.Bytes(), ix0, newArr, ixnew, k0 - ix0);
                        ixnew += k0 - ix0;
                        // Skipping only the backslash keeps the escaped byte at the head of the
                        // next copied run.
                        ix0 = k0 + 1;
                    }
                    k0 += 2;
                }
                else
                    break;
            }

            if (ix0 < offset + len)
                Buffer.BlockCopy(strInSurr.Bytes(), ix0, newArr, ixnew,
                    offset + len - ix0);

            // The result is a new root segment, detached from the input's array.
            return new ByteSegment(newArr);
        }


        public byte[] ToArray()
        {
            byte[] bytes = null;

            if (null == parent)
            {
                // A root whose count covers its whole array returns that array itself, so writes
                // to the result change the segment.
                if (count < buffer.Length){bytes = buffer;}
                else{return buffer;}
            }
            else{bytes = parent.Bytes();}

            byte[] nB = new byte[count];
            Buffer.BlockCopy(bytes, start, nB, 0, count);
            return nB;
        }

        public string GetString(Encoding inputEnc)
        {
            byte[] bytes = (parent == null) ? buffer : parent.Bytes();
            return inputEnc.GetString(bytes, start, count);
        }

        /// <summary>
        /// offset is an index into the root array, not relative to start.
        /// </summary>
        public string GetString(Encoding inputEnc, int offset, int len)
        {
            byte[] bytes = (parent == null) ? buffer : parent.Bytes();
            return inputEnc.GetString(bytes, offset, len);
        }

        public static ByteSegment FromString(string str, Encoding inputEnc)
        {
            return new ByteSegment(inputEnc.GetBytes(str));
        }

        public void Append(byte[] bytes, int offset, int len)
        {
            ByteSegment initStr = (parent == null) ? this : parent;
            // Reserve may replace the root array, so Bytes is read only after it; only this
            // segment's count grows, not its parent's.
            Reserve(len);
            Buffer.BlockCopy(bytes, offset, initStr.Bytes(), start + count, len);
            count += len;
        }

        public void Reserve(int newFree)
        {
            if (0 >= newFree) return;
            ByteSegment initZStr = (parent == null) ? this : parent;
            byte[] byteStr = initZStr.Bytes();


            // The new length is old length plus newFree: a 10-byte array with start 2, count 6 and
            // newFree 5 has 2 free bytes, so it becomes 15.
            if (byteStr.Length - (start + count) < newFree)
            {
                byte[] newBytes = new byte[byteStr.Length + newFree];
                Buffer.BlockCopy(byteStr, 0, newBytes, 0, byteStr.Length);
                initZStr.SetBytes(newBytes);
            }
        }


        /// <summary>
        /// Returns null if the list is null or if any item fails to cast or decode, never a partial
        /// array.
        /// </summary>
        public static string[] DecodeAll(ArrayList strZList, Encoding inputEnc)
        {
            if (null == strZList) return null;

            string[] retArr = new string[strZList.Count];
            for (int n0 = 0; n0 < strZList.Count; n0++)
            {
                try { retArr[n0] = ((ByteSegment)strZList[n0]).GetString(inputEnc); }
                catch { return null; }
            }

            return retArr;
        }

        public byte[] Bytes()
        {
            // Walks up the parent chain to the root array.
            return (null == parent) ? buffer : parent.Bytes();
        }

        /// <summary>
        /// Always stores on the root, so every segment sharing it sees the replacement.
        /// </summary>
        private void SetBytes(byte[] value) { if (null == parent) buffer = value; else parent.SetBytes(value); }

        public int Start() { return start; }

        public int Count()
        {
            return count;
        }
	}
}
