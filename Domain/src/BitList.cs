/*
 * Sparse bit set built from 32-bit blocks. Each index maps to a block number, index divided by 32,
 * and a bit inside that block. Blocks are created only when a bit is set and are found by a linear
 * search.
 */
using System.Collections.Generic;

namespace Domain
{
	public class BitList
	{
        public List<BitListItem> Items { get; set; }
				
		public bool HasBit(int index)
        {
			var n = GetBitListItem(index);
			if (n != null) return n.HasBit(index);
            return false;
		}

		public void SetBit(int index)
        {
			var n = GetBitListItem(index, true);
            if (n == null) return;
			n.SetBit(index);
        }
		
		public void RemoveBit(int index)
        {
			var n = GetBitListItem(index);
            if (n == null) return;
            n.RemoveBit(index);
        }

		protected BitListItem GetBitListItem(int index, bool createIfNotExist = false)
		{
			// Negative indexes never match a block, so HasBit returns false and SetBit and
			// RemoveBit do nothing.
			if (index < 0) return null;
			
			if (Items == null) {
				Items = new List<BitListItem>();
			}

            // StartIndex stores the block number, not the first index in the block. For example,
            // index 70 goes to block 2, and BitListItem uses bit 70 % 32 = 6.
            int start = index/(BitListItem.BitsPerItem);
            
            for (int i = 0; i < Items.Count; i++) {
				if (Items[i].StartIndex == start) {					
					return Items[i];
				}
			}
			
			// Only SetBit passes true here. Reads and removals of a missing block return null
			// without adding one.
			if (createIfNotExist) {
				var n = new BitListItem { 
					StartIndex = start,
				};
				Items.Add(n);
				return n;
			}

			return null;
		}			
	}

	
}
