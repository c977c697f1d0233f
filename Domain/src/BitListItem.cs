/*
 * One 32-bit block of a BitList. Each method reduces the index modulo 32, so index 37 addresses
 * bit 5.
 */
namespace Domain
{
    public class BitListItem
    {
        public const int BitsPerItem = 32;
        public int StartIndex { get; set; }
        public int Bits { get; set; }

        public bool HasBit(int bit)
        {
            bit = bit % BitsPerItem;
            return ((Bits & (1 << bit)) != 0);
        }

        public void SetBit(int bit)
        {
            bit = bit % BitsPerItem;
            Bits = Bits | (1 << bit);
        }

        public void RemoveBit(int bit)
        {
            bit = bit % BitsPerItem;
            // Clears the bit by AND-ing with a mask that has every bit set except that one.
            Bits = Bits & (~(1 << bit));
        }
    }
}
