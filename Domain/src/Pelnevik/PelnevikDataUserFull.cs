/*
 * Full RPG user data extended with the user's animal list.
 */
using System.Collections.Generic;
using Domain.Rpg;

namespace Domain.Pelnevik
{
	public class PelnevikDataUserFull : RpgDataUserFull
	{	
		public IList<Animal> Animals { get; set; }
		
	}
}
