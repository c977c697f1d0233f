/*
 * User record with an id, names and a bit-flag field. The flag helpers test, set and clear bits,
 * and flag value 1 marks an admin.
 */
using System;

namespace Domain
{
	public class DataUserFlags {
		public const int Admin = 1;
	}


    public class DataUser : ILongId
	{
		public long Id { get; set; }
		public string UserId { get; set; }
		public string Name { get; set; }
		public string SecondName { get; set; }
		public int Flags { get; set; }

		public void BeforeDBSave()
		{

		}
		
		public void AfterDBLoad()
		{
		}
		
		public DataUser()
		{
            UserId = "";
            Name = "";
            SecondName = "";
		}
		
		public bool HasFlag(int flagBits)
		{
			// True only when every requested bit is set, so HasFlag(3) needs bits 1 and 2.
			// HasFlag(0) is always true.
			return ((Flags & flagBits) == flagBits);
		}
		
		public void AddFlags(int flagBits)
		{
			Flags |= flagBits;
		}
		
		public void RemoveFlags(int flagBits)
		{
			// Clears only the given bits and leaves the others unchanged.
			Flags &= ~flagBits;
		}
	}
}
