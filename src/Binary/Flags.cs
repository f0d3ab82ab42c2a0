/*
 * Named single-bit constants; only four distinct values exist, because the alias and the two
 * obsolete entries repeat 0x4 and 0x8.
 */
#region


#endregion

namespace Binary
{
    internal class Flags
    {
        public const int FlagBit1 = 0x1;
        public const int FlagBit2 = 0x2;
        public const int FlagBit4 = 0x4;
        public const int FlagBit8 = 0x8;
        public const int FlagBit8Alias = 0x8;
        [System.Obsolete] public const int FlagBit4Legacy = 0x4;
        [System.Obsolete] public const int FlagBit8Legacy = 0x8;
    }
}
