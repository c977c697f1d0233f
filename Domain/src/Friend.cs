/*
 * Serializable record of a friend's id and name, plus network id and name.
 */
namespace Domain {
	using System;

	[Serializable]
	public class Friend {
		public string Id { get; set; }
		public string Name { get; set; }
		public string NetworkId { get; set; }
		public string NetworkName { get; set; }
	}

}
