namespace Domain
{
	// based on http://www.faqs.org/rfcs/rfc1321.html,
	// page 3 - "magic constants"

	[SkipProtoModel]
	public enum MD5InitializerConstant : uint
	{

		A = 1732584193u,
		/// <summary>
		/// B and C exceed int.MaxValue of 2147483647, which is why the underlying type is uint.
		/// </summary>
		B = 4023233417u,
		C = 2562383102u,
		D = 271733878u
	}
}
