using System.Collections.Generic;
using Domain;
using Common;

namespace Services.Commands
{
	/// <summary>
	/// updates states current character's skins
	/// </summary>
	public class AddSkinHandler : IResultHandler, ISetupDictionary
	{
		public object GetKey ()
		{
			// The key is a string literal rather than an ECommand value, so only this exact
			// spelling matches.
			return "AddSKin";
		}

		/// <summary>
		/// Handles the result.
		/// expect CharacterSkin object
		/// handle updated user
		/// </summary>
		/// <returns>
		/// The result.
		/// </returns>
		/// <param name='res'>
		/// Res.
		/// </param>
		public bool HandleResult(GameState gs, Result res)
		{
			if (gs != null && res != null && res.Ok)
			{
				if (gs.fact == null)
				{
					return false;
				}
				
				CharacterSkin skin = res.Data as CharacterSkin;
				if (skin == null)
				{
					return false;
				}
				
				if (gs.ch == null)
				{
					return false;
				}

				if (gs.ch.Skins == null)
				{
					gs.ch.Skins = new List <CharacterSkin>();
				}
				// The skin is appended with no check for one already in the list.
				gs.ch.Skins.Add(skin);

				
				// The message and popup appear only when the Skin definition exists and has a
				// name. The skin is added either way.
				if (gs.data != null)
				{
					Skin s = gs.data.Get <Skin>(skin.SkinId);
					if (s != null)
					{
						if (!string.IsNullOrEmpty(s.Name))
						{
							gs.Message("You can now play using " + s.Name + "!");

							MessageService ms = gs.fact.GetInstance <MessageService>();
							ms.ShowMessage(gs, "BuySkin", new string[]{s.Name, s.Description});
						}
					}
				}
				return true;
			}
			return false;
		}
    }
}
