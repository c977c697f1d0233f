using Common;
using Domain;

namespace Services.Commands
{
	public class ShowMessageLogHandler : IResultHandler, ISetupDictionary
	{
		public object GetKey ()
		{
			return ECommand.ShowMessage;
		}

		/// <summary>
		/// Handles the result.
		/// </summary>
		/// <returns>
		/// The result.
		/// </returns>
		/// <param name='res'>
		/// Res.
		/// </param>
		public bool HandleResult(GameState gs, Result res)
		{
			if (gs != null && gs.fact != null && res != null)
			{
				// Returns true whether or not Data is a MessageType. It returns false only for a
				// null state, factory or result.
				MessageType mt = res.Data as MessageType;
				if (mt == null)
				{
					return true;
				}

				return true;
			}
			return false;
		}		
    }
}
