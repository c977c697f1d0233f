/*
 * Sets the session map from an Ok result. Non-Map data fails and leaves the previous map in place.
 */
using Domain;

namespace Services.Commands
{
	public class LoadMapDataHandler : IResultHandler, ISetupDictionary
	{
		public object GetKey ()
		{
			return "LoadMapData";
		}

		public bool HandleResult (GameState gs, Result res)
		{
			if (gs != null && res != null && res.Ok) {
				Map map = res.Data as Map;
				
				if (map == null) {
					return false;
				}
				
				gs.map = map;
				
				return true;
			}
			return false;
		}
	}
}
