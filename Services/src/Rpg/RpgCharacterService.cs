/*
 * Adds RPG data handling to the base character service for characters of type C and stubs of type
 * S. On load it raises the level to at least 1 and then has the resolved ILevelService update the
 * level. Stats, effects, currencies, items, affinities and level move between character instances
 * in three ways: stats are copied into simple characters, a reduced C is built for saving, and
 * client-sent values are applied to the current character.
 */
using System.Collections.Generic;

using System.Linq;

using Domain;
using Domain.Rpg;

using Common;

using Services;

namespace Services.Rpg
{
	public class RpgCharacterService<C, S> : CharacterService<C>
		where C : RpgCharacter, new()
		where S : RpgCharacterStub, new()

	{
		public override bool SetupNewCharacter(GameState gs, Command comm) 
		{
			if (gs == null)
				return false;

			var x = base.SetupNewCharacter(gs, comm);

			// Setup only succeeds when the game state's character is of type C.
			var ch = gs.ch as C;
			if (ch == null)
				return false;
			
			return true;
		}

		public override Character CreateSimpleCharacter(GameState gs, Character ch)
		{
			var rpg = ch as RpgCharacter;
			var x = base.CreateSimpleCharacter(gs, ch) as RpgCharacter;
			if (x != null && rpg != null)
			{
				if (rpg.Stats != null)
				{
					x.Stats = new List<Domain.Rpg.Stat>();
					foreach (var s in rpg.Stats)
					{
						// Each copy is cast with as, so a copy that is not a Stat is added as
						// null.
						x.Stats.Add(s.MakeCopy() as Domain.Rpg.Stat);
					}
				}
			}
			return x;
		}

		public override void UpdateOnLoad(GameState gs) 
		{
			base.UpdateOnLoad(gs);
			if (gs == null || gs.ch == null)
				return;

			// Example: a loaded level of 0 becomes 1 before the level service runs.
			if (gs.ch.Level < 1)
				gs.ch.Level = 1;


			var ls = gs.fact.GetInstance<ILevelService>();
			ls.UpdateLevel(gs);
		}
		
		
		public override void CopyDataFromTo(Character from, Character to)
		{
			base.CopyDataFromTo(from, to);

			
			C cfrom = from as C;
			C cto = to as C;
			if (cfrom == null || cto == null)
				return;

			cto.Level = cfrom.Level;
		}

		public override Character StripCharacterForUpdate(GameState gs, Character ch)
		{
			// We only allow RpgCharacters to be saved.
			// See if this character can be cast to the C type

			var ch1 = ch as C;
			if (ch1 == null)
				return null;

			// make a C and only save some of the stats
			var ch2 = new C();
			// Only these fields are kept on the saved character; all other fields stay at C's
			// defaults.
			ch2.Id = ch1.Id;
			ch2.UserId = ch1.UserId;

			if (ch1.Effects != null)
			{
				// New lists hold the same element references, while MyItems and Affinities go
				// through DomainSerializer.MakeCopy.
				ch2.Effects = new List<MonsterEffect>(ch1.Effects);
			}
			
			if (ch1.Stats != null)
			{
				ch2.Stats = new List<Domain.Rpg.Stat>(ch1.Stats);
			}
			if (ch1.Currencies != null)
			{
				ch2.Currencies = new List<Domain.CharacterCurrency>(ch1.Currencies);
			}
			ch2.Level = ch1.Level;
			if (ch1.MyItems != null)
			{
				ch2.MyItems = DomainSerializer.MakeCopy(ch1.MyItems) as Domain.Rpg.Inventory;
			}
			if (ch1.Affinities != null)
			{
				ch2.Affinities = DomainSerializer.MakeCopy(ch1.Affinities) as Domain.Rpg.AffinitySet;
			}

			return ch2;
		}
		
		public override CharacterStub CreateCharacterStub() 
		{ 
			return new S() as CharacterStub;
		}

		public virtual Result UpdateCharacterComm(GameState gs, Command comm)
		{
			if (Params.Bad(gs, comm))
				return Params.Failure(gs, comm);

			// Each non-null part of the client's character replaces the server's, but Level is
			// always overwritten.
			var oldch = comm.Data as C;
			var newch = gs.ch as C;
			if (oldch == null || newch == null)
				return new Result() { Ok = true, Msg = "No character sent to server"};

			if (oldch.Effects != null)
				newch.Effects = oldch.Effects;
			if (oldch.Stats != null)
				newch.Stats = oldch.Stats;
			if (oldch.Currencies != null)
				newch.Currencies = oldch.Currencies;
			if (oldch.Affinities != null)
				newch.Affinities = oldch.Affinities;
			if (oldch.MyItems != null)
				newch.MyItems = oldch.MyItems;
			newch.Level = oldch.Level;
			
			return new Result() { Ok = true};

		}
	}

}
