/*
 * Supplies the server's versions of the BaseItemGenService hooks, using StubWorldObject as the
 * world object type. LoadArtInstance creates a StubWorldObject and passes control back through
 * AfterLoadArtInstance. SetupWorldItem wraps that object and the generation data in a
 * BaseWorldItem, and SetInitialState positions it. The hooks for activation, destroying the world
 * object and cleanup do nothing. MonsterHitItemComm moves a world item into the touching
 * character's inventory, destroys the world item and returns an AddToInventory result.
 */
using Domain;
using Common;
using Domain.Rpg;


namespace Services.Rpg
{
    public class ServerItemGenService : global::Services.Rpg.BaseItemGenService<Domain.Rpg.BaseWorldItem, Domain.Rpg.StubWorldObject, Domain.Rpg.Item>
    {
        #region item creation

        protected override void SetupWorldItem(GameState gs, FullItemGenData idata)
        {
            if (idata == null)
            {
                return;
            }

            BaseWorldItem bwp = new BaseWorldItem();

            // This reads ArtInstance, so LoadArtInstance must have run first. If ArtInstance is
            // not a StubWorldObject, WorldObject ends up null.
            bwp.WorldObject = idata.ArtInstance as StubWorldObject;
            bwp.GenData = idata.Iwd;

            idata.Wi = bwp;
        }

        protected override void LoadArtInstance(GameState gs, FullItemGenData idata)
        {
            if (idata == null)
            {
                return;
            }

            idata.ArtInstance = new StubWorldObject();
            // Once the instance exists, the rest of the base class's creation flow continues from
            // here.
            AfterLoadArtInstance(gs, idata);
        }

        protected override void SetActive(GameState gs, IWorldItem wi, bool active)
        {
        }

        protected override void DestroyWorldObject(GameState gs, StubWorldObject art)
        {
        }

        protected override void StartCleanupProcess(GameState gs)
        {
        }
        #endregion

        protected override void SetInitialState(GameState gs, IWorldItem wp, float x, float y, float rotDegrees)
        {
            if (gs == null || wp == null)
                return;

            StubWorldObject wo = wp.WorldObject as StubWorldObject;

            if (wo == null)
                return;

            // The item starts at rest, and the 2D y value goes onto the Z axis.
            wo.Speed = 0;
            wo.X = x;
            wo.Z = y;
            wo.Rot = rotDegrees;
        }

        public override void CreateWorldItem(GameState gs, ItemWorldGenData iwd, GameStateObjectDelegate handler)
        {
            this.InnerCreateWorldItem(gs, iwd, handler);
        }

        public override Result MonsterHitItemComm(GameState gs, Command comm)
        {
            if (gs == null || gs.fact == null || comm == null)
                return new Result("Missing data");

            string monId = comm.GetVar("monsterid");

            string itemId = comm.GetVar("itemid");

            IMonsterGenService mspawn = gs.fact.GetInstance<IMonsterGenService>();

            IWorldMonster mon = mspawn.FindMonster(gs, monId);

            if (mon == null)
                return new Result("No monster to hit item");

            RpgCharacter ch = mon.DataObject as RpgCharacter;

            // Only monsters backed by an RpgCharacter can pick items up.
            if (ch == null)
                return new Result("Only players can pick up items");

            IWorldItem iwi = FindItem(gs, itemId);

            if (iwi == null || iwi.DataObject == null)
                return new Result("item not found");

            Item item = iwi.DataObject;

            IInventoryService inv = gs.fact.GetInstance<IInventoryService>();

            // The Data sent back is the MakeCopy result taken before AddItem, not the instance
            // passed to the inventory.
            Item copy = DomainSerializer.MakeCopy(item) as Item;

            bool ok = ch.GetItems().AddItem(gs, ch, item, false, true);

            if (!ok)
                return new Result("Could not pick up item");

            // The world item is destroyed only after AddItem succeeds, so a failed pickup leaves
            // it in the world.
            Destroy(gs, iwi); // destroy the world object

            // The result has the same shape as the inventory commands: Ok, the character id in
            // Msg, and the item in Data.
            return new Result() { Ok = true, Name = "AddToInventory", Msg = ch.Id, Data = copy };
        }
    }
}
