/*
 * Registers the Combinat game, user, game-data, character, friend, AI and UI services in the
 * object factory, and does nothing if any argument is null. One CombinatService object serves both
 * IGameService and CombinatService lookups.
 */
using Domain;

namespace Services.Combinat
{
	public class CombinatFactorySetupService : IFactorySetupService
	{
		public virtual void Setup(IObjectFactory fact, IRepositoryFactory repoFact, IGameSettings settings) {
			if (fact == null || repoFact == null || settings == null)
				return;
			CombinatService tos = new CombinatService ();
			fact.Inject<IGameService> (tos);
			fact.Inject<CombinatService> (tos);
			fact.Inject<IUserService> (new CombinatUserService ());
			fact.Inject<IGameDataService> (new CombinatGameDataService ());
			fact.Inject<ICharacterService> (new CombinatCharacterService ());
			fact.Inject<IFriendService> (new CombinatFriendService ());
			fact.Inject<CombinatAIService> (new CombinatAIService ());
			fact.Inject<IGameUIHandler> (new CombinatUIHandler ());
		}

	}
}
