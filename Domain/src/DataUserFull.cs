/*
 * Wraps a single DataUser in the Data property.
 */
namespace Domain
{
	public class DataUserFull {
		public DataUser Data { get; set; }
	}
}
