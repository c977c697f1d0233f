/*
 * Maps an entity type number to its helper, building a shared dictionary on first use and falling
 * back to NoneHelper for unknown types.
 */
using System.Collections.Generic;
using Domain;

namespace Services.Entity
{
	public class EntityHelperFactory
	{
		public static IDictionary <object, IEntityHelper> dict = null;			
		
		public IEntityHelper GetHelper(GameState gs, int type)
		{
			// The dictionary is static, so one build serves all instances; without gs or its
			// factory it stays null and the next call retries.
			if (dict == null)
			{
				if (gs != null && gs.fact != null)
				{
					ReflectionService rs = gs.fact.GetInstance <ReflectionService>();
					dict = rs.SetupDictionary <IEntityHelper>();
				}
			}

			if (dict == null || !dict.ContainsKey(type))
			{		
				return new NoneHelper();
			}
			return dict[type];
		}
	}
}
