using System;

namespace Domain
{
	/// <summary>
	/// For member variables of a class that are meant to be skipped during cached serialization.
	/// </summary>
	public class SkipProtoModel : System.Attribute
	{

	}
}
