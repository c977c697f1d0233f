using System.Collections.Generic;
using Common;
using Domain;

namespace Services
{
	/// <summary>
	/// The messages (commands) sent to a user or a named queue, kept in this process in the order
	/// they were added; GetMessage/GetMessages take them out. The query page runs a user's
	/// messages at the user's next request.
	/// </summary>
	public class MockQueueService : IQueueService
	{
		/// <summary>
		/// One first-in, first-out list per user or queue id. A list is created on the first
		/// AddMessage for that id and is never removed.
		/// </summary>
		Dictionary<string, List<Command>> _queues = new Dictionary<string, List<Command>>();
		/// <summary>
		/// Every read and write of _queues happens under this single lock.
		/// </summary>
		object _lock = new object();

		#region IQueueService implementation

		public Command GetMessage (string id)
		{
			IList<Command> list = GetMessages(id, 1);
			return list.Count > 0 ? list[0] : null;
		}

		public void AddMessage (Command comm, string id)
		{
			if (comm == null || string.IsNullOrEmpty(id))
				return;
			lock (_lock)
			{
				if (!_queues.ContainsKey(id))
					_queues[id] = new List<Command>();
				_queues[id].Add(comm);
			}
		}

        /// <summary>
        /// This ignores gs and behaves exactly like AddMessage.
        /// </summary>
        public void InstantAddMessage(GameState gs, Command comm, string id)
        {
			AddMessage(comm, id);
        }

		public IList<Command> GetMessages(string id, int count)
		{
			List<Command> list = new List<Command>();
			lock (_lock)
			{
				if (string.IsNullOrEmpty(id) || !_queues.ContainsKey(id))
					return list;
				List<Command> queue = _queues[id];
				// count is clamped to between 0 and the queue length. For example, asking for 5
				// with 3 queued takes 3, and a negative count takes none. Taken messages leave the
				// queue.
				list.AddRange(queue.GetRange(0, System.Math.Min(System.Math.Max(count, 0), queue.Count)));
				queue.RemoveRange(0, list.Count);
			}
			return list;
		}
		#endregion
	}
}
