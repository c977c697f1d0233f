/*
 * Serializable record holding nothing but a gift's string id.
 */
namespace Domain {
	using System;

	[Serializable]
	public class Gift {
		public string Id { get; set; }
	}

}
