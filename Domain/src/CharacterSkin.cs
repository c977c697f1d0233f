/*
 * Serializable reference to one skin owned by a character.
 */
using System;

namespace Domain
{
	[Serializable]
	public class CharacterSkin
	{
		public int SkinId { get; set; }
	}
}
