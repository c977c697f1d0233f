using System.Collections.Generic;
using Common;
using Domain;

namespace Services
{
	public class MockQueueService : IQueueService
	{
		#region IQueueService implementation

		public Command GetMessage (string id)
		{
			return null;
		}

		public void AddMessage (Command comm, string id)
		{
		}

        public void InstantAddMessage(GameState gs, Command comm, string id)
        {
        }

		public IList<Command> GetMessages(string id, int count)
		{
			return new List<Command>();
		}
		#endregion
	}
}
