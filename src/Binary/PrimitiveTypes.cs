/*
 * Stateless static helpers: numeric and integer checks on an object's runtime type, logical right
 * shifts for signed integers, and a test for an eight-byte signature at a buffer offset. Only the
 * numeric check uses the cached Type fields.
 */
#region

using System;

#endregion

namespace Binary
{
    internal class PrimitiveTypes
    {
        public static bool IsNumericPrimitive(object value)
        {
            if (value == null)
            {
                return false;
            }

            // Uses the runtime type, so a boxed double or decimal passes while bool, char, IntPtr
            // and UIntPtr fail even though the runtime counts them as primitive.
            Type type = value.GetType();
            return (type.IsPrimitive || type == DecimalType) && (type != BoolType && type != CharType && type != IntPtrType && type != UIntPtrType);
        }

        public static bool IsIntegerType(object value)
        {
            if (value == null)
            {
                return false;
            }
            // Each test matches only the exact boxed type, so the eight signed and unsigned
            // integer types pass while char, float, double and decimal fall through to false.
            if (value is int)
            {
                return true;
            }
            if (value is uint)
            {
                return true;
            }
            if (value is long)
            {
                return true;
            }
            if (value is ulong)
            {
                return true;
            }
            if (value is sbyte)
            {
                return true;
            }
            if (value is byte)
            {
                return true;
            }
            if (value is short)
            {
                return true;
            }
            if (value is ushort)
            {
                return true;
            }
            return false;
        }

        private static Type BoolType = typeof(bool);
        private static Type CharType = typeof(char);
        private static Type IntPtrType = typeof(IntPtr);
        private static Type UIntPtrType = typeof(UIntPtr);
        private static Type DecimalType = typeof(decimal);
    }
    internal static class ShiftExtensions
    {
        /// <summary>
        /// Gives a zero-filled shift for every input: positive values shift normally, and zero or
        /// negative values go through the unsigned type so the sign bit is not copied in, e.g. -8
        /// shifted by 1 gives 0x7FFFFFFC rather than -4.
        /// </summary>
        public static int ShiftRight(int value, int count)
        {
            if (value > 0)
            {
                return value >> count;
            }
            return (int)((uint)value >> count);
        }

        public static long ShiftRight(long value, int count)
        {
            if (value > 0)
            {
                return value >> count;
            }
            return (long)((ulong)value >> count);
        }

        public static short ShiftRight(short value, int count)
        {
            if (value > 0)
            {
                return (short)(value >> count);
            }
            // The ushort is widened to int before the shift and the cast keeps the low 16 bits, so
            // -2 (0xFFFE) shifted by 1 gives 0x7FFF.
            return (short)(((ushort)value) >> count);
        }

        public static sbyte ShiftRight(sbyte value, int count)
        {
            if (value > 0)
            {
                return (sbyte)(value >> count);
            }
            return (sbyte)(((byte)value) >> count);
        }
    }
    internal class PngSignature
    {
        private PngSignature()
        {
        }

        public static bool StartsWithSignature(byte[] data, int offset)
        {
            // Returns false for null or when fewer than eight bytes remain after offset, before
            // any element is indexed.
            if (data == null || data.Length - offset < Signature.Length)
            {
                return false;
            }

            for (int i = 0; i < Signature.Length; ++i)
            {
                if (Signature[i] != data[i + offset])
                {
                    return false;
                }
            }
            return true;
        }

        private static byte[] Signature = new byte[]{137, 80, 78, 71, 13, 10, 26, 10};
    }
}
