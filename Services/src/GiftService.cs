/*
 * Saves, deletes and fetches a user's GiftList through the GiftList repository, doing nothing when
 * the list or factory is null.
 */
using System.Collections.Generic;
using Domain;

namespace Services
{
	public class GiftService : IService
	{
		public GiftService()
		{
			
		}

		public void SaveGifts(GiftList gl, IRepositoryFactory repoFact)
		{
			if ((gl == null) || (repoFact == null))
				return;
			
			IRepository<GiftList> rep = repoFact.Find<GiftList>();
			rep.Save(gl);
		}
		
		public void DeleteGifts(GiftList gl, IRepositoryFactory repoFact)
		{
			if ((gl == null) || (repoFact == null))
				return;
			
			IRepository<GiftList> rep = repoFact.Find<GiftList>();
			rep.Delete(gl);
		}
		
		/// <summary>
		/// Returns gs.gifts when already set. Without a user or repository it stores an empty list
		/// keyed by the empty string; otherwise it loads by user id, creates a list for that id if
		/// none is stored, and makes sure Data is not null.
		/// </summary>
		public GiftList GetCurrentGifts(GameState gs)
		{
			if ((gs != null) && (gs.gifts != null))
				return gs.gifts;
			
			if (gs == null)
				return new GiftList("");
			
			if ((gs.user == null) || (gs.repoFact == null))
			{
				gs.gifts = new GiftList("");
				return gs.gifts;
			}
			IRepository<GiftList> rep = gs.repoFact.Find<GiftList>();
			gs.gifts = rep.Load(gs.user.Id);
			if (gs.gifts == null)
			{
				gs.gifts = new GiftList(gs.user.Id);
			}
			if (gs.gifts.Data == null)
				gs.gifts.Data = new List<Gift>();
			
			return gs.gifts;
		}
	}
}
