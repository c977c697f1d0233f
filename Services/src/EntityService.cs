/*
 * Routes per-entity-type operations to the IEntityHelper that EntityHelperFactory picks for the
 * type. It also classifies entity types as user-level through fixed type and key checks. A missing
 * helper yields false or null rather than an exception.
 */
using Common;
using Domain;
using Services.Entity;



namespace Services {
	public class EntityService : IService {
		private EntityHelperFactory fact = null;
		public EntityService() {
			fact = new EntityHelperFactory();
		}

		/// <summary>
		/// Recreates the factory if the field was cleared, and returns false when no helper exists
		/// for the type.
		/// </summary>
		public bool GiveReward(GameState gs, int type, int entityKey, long quantity, bool isMonetized = false) {
			if(fact==null) fact = new EntityHelperFactory();
			IEntityHelper helper = fact.GetHelper(gs, type);
			if(helper==null) {
				return false;
			}
			return helper.GiveReward(gs, entityKey, quantity, isMonetized);
		}

		public object GetObject(GameState gs, int type, int entityKey) {
			if(Params.GSBad(gs)) return null;
			if(fact==null) fact = new EntityHelperFactory();
			IEntityHelper helper = fact.GetHelper(gs, type);
			if(helper==null) return null;
			var obj = helper.Find(gs, entityKey);
			return obj;
		}

		public bool CanGetMore(GameState gs, int etype, int entityKey, long quantity) {
			if(gs==null) return false;
			// Builds a fresh factory on every call instead of using the field.
			EntityHelperFactory fact = new EntityHelperFactory();
			IEntityHelper helper = fact.GetHelper(gs, etype);
			if(helper==null) return false;
			return helper.CanGetMore(gs, entityKey, quantity);
		}

        /// <summary>
        /// True for type 24 with any key, or for type 1 with key 1. CurrencyService relies on this
        /// to send currency 1 to the user's tokens.
        /// </summary>
        public static bool IsUserEntity(int entityType, int entityKey) {
            if(entityType==24) return true;
            if(entityType==1 && entityKey==1) return true;
            return false;
        }

        public static bool IsAccountEntity(int entityType, int entityKey) {
            return false;
        }
    }
}
