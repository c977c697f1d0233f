using Domain.Rpg;

namespace Domain.Pelnevik
{
    public class PelnevikMoveToZoneData: MoveToZoneData
    {
        public Animal Animal { get; set; }

        public override void SetupExtraData(GameState gs, IWorldMonster monster)
        {
            // If any input is null, nothing changes and the base setup is skipped as well.
            if (gs == null || monster == null || Animal == null)
            {
                return;
            }
            // Existing Pelnevik gen data is reused. Any other GenData is replaced by a fresh
            // PelnevikMonsterGenData.
            var vmgd = monster.GenData as PelnevikMonsterGenData;
            if (vmgd == null)
            {
                vmgd = new PelnevikMonsterGenData();
            }
            vmgd.Animal = Animal;
            monster.GenData = vmgd;

            base.SetupExtraData(gs, monster);
        }
    }
}
