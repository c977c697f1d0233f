using Domain;
using Domain.Pelnevik;
using Common;

namespace Services.Pelnevik
{
    public class PelnevikCharacterService : Rpg.RpgCharacterService<PelnevikCharacter, PelnevikCharacterStub>
    {
        public override Domain.Character CreateSimpleCharacter(GameState gs, Domain.Character ch)
        {
            PelnevikCharacter rch = ch as PelnevikCharacter;

            PelnevikCharacter node = base.CreateSimpleCharacter(gs, ch) as PelnevikCharacter;
            if (rch != null && node !=null)
            {
                node.CurrentRidingAnimalId = rch.CurrentRidingAnimalId;
            }
            return node;
        }
    }
}
