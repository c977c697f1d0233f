/*
 * Handles client inventory commands for the current character in gs.ch (add, remove, sell,
 * quantity update, equip and unequip) and computes weapon damage from equipped items. Most command
 * methods first check the input with Params.Bad, cast gs.ch to IMonster, and call the container
 * returned by GetItems(). They then return a Result whose Msg is the character id and whose Data
 * is the affected item. HandleResult reads that shape back. Selling drops the item first and only
 * then credits gold through CurrencyService. GetWeaponDamage combines GetOneWeaponDamage for the
 * two weapon slots.
 */
using System;
using System.Linq;
using Domain;
using Common;
using Domain.Rpg;

namespace Services.Rpg
{
    public class InventoryService : IInventoryService
    {
        public const int TradeGoodStackSize = 100;

        /// <summary>
        /// The item comes from comm.Data rather than from a command variable. Ok is whatever
        /// AddItem reports, and the character id goes into Msg so HandleResult can tell whose
        /// inventory changed.
        /// </summary>
        public Result AddToInventoryComm(GameState gs, Command comm)
        {
            // client only
            if (Params.Bad(gs, comm))
                return Params.Failure(gs, comm);


            IMonster monster = gs.ch as IMonster;

            if (monster == null)
                return new Result("No inventory character found");

            Item newItem = comm.Data as Item;

            if (newItem == null)
                return new Result("No item found to add");

            // add it to inventory

            bool ok = monster.GetItems().AddItem(gs, monster, newItem, false, true);

            return new Result()
            {
                Ok = ok,
                Msg = monster.Id,
                Data = newItem
            };
        }

        public Result RemoveFromInventoryComm(GameState gs, Command comm)
        {
            // client only
            if (Params.Bad(gs, comm))
                return Params.Failure(gs, comm);


            IMonster monster = gs.ch as IMonster;

            if (monster == null)
                return new Result("No inventory character found");

            string itemId = comm.GetVar("itemid");

            // DropItem returns the removed item, or null when nothing was removed, so Ok is
            // derived from whether an item came back.
            Item existing = monster.GetItems().DropItem(gs, monster, itemId, true);

            return new Result()
            {
                Ok = (existing != null),
                Msg = monster.Id,
                Data = existing
            };
        }

        /// <summary>
        /// SellItem checks gs and the character again on its own because it is public and can be
        /// called without a Command.
        /// </summary>
        public Result SellFromInventoryComm(GameState gs, Command comm)
        {
            // client only
            if (Params.Bad(gs, comm))
                return Params.Failure(gs, comm);


            IMonster monster = gs.ch as IMonster;

            if (monster == null)
                return new Result("No inventory character found");

            string itemId = comm.GetVar("itemid");

            return SellItem(gs, itemId);
        }

        public Result UpdateInventoryComm(GameState gs, Command comm)
        {
            // client only
            if (Params.Bad(gs, comm))
                return Params.Failure(gs, comm);

            IMonster monster = gs.ch as IMonster;

            if (monster == null)
                return new Result("No inventory character found");

            string itemId = comm.GetVar("itemid");
            int quantity = comm.GetInt("quantity");

            // An unknown item id skips the update and still returns Ok = true.
            Item ch = monster.GetItems().GetItem(gs, monster, itemId);

            if(ch != null)
            {
                // The quantity can only be kept or lowered, and 0 is allowed. For example, with a
                // stack of 5, a request for 7 is rejected and a request for 3 sets the stack to 3.
                if (quantity < 0 || quantity > ch.Quantity)
                    return new Result("Invalid quantity");

                ch.Quantity = quantity;
            }

            return new Result() { Ok = true };
        }

        public Result SellItem(GameState gs, string itemId)
        {
            // before we send this - the character will already be dirty in cache and we will send the whole character with the item removed

            if (gs == null || gs.data == null || gs.fact == null)
                return new Result("Bad internal data");

            IMonster monster = gs.ch as IMonster;

            if (monster == null)
                return new Result("Couldn't find sell character");

            IItemGenService igs = gs.fact.GetInstance<IItemGenService>();

            // get the item directly from the monster's inventory

            Item item = monster.GetItems().DropItem(gs, monster, itemId, true);

            // The item is taken out of the inventory before it is priced, so gold is paid only for
            // an item that DropItem actually removed.
            if (item == null)
                return new Result("Couldn't drop item to sell it");

            // The per-unit value is at least 1, and the quantity is treated as at least 1. For
            // example, value 0 with quantity 3 pays 3 gold, and value 12 with quantity 0 pays 12.
            long sellValue = igs.GetSellValue(gs, item);
            if (sellValue < 1)
                sellValue = 1;

            sellValue *= Math.Max(item.Quantity, 1);

            CurrencyService cserv = gs.fact.GetInstance<CurrencyService>();
            // Credits GoldCoin with the Item and ItemSold reason ids, and records the item type
            // and quantity for the currency log.
            cserv.AddCurrency(gs, (int)CurrIdEnum.GoldCoin, sellValue, (int)CurrReasonIdEnum.Item, (int)CurrReasonIdEnum.ItemSold, item.ItemTypeId, item.Quantity, "Sell");

            return new Result()
            {
                Ok = true,
                Msg = monster.Id,
                Data = item
            };
        }

        public Result EquipItemComm(GameState gs, Command comm)
        {
            // client only
            if (Params.Bad(gs, comm))
                return Params.Failure(gs, comm);


            IMonster monster = gs.ch as IMonster;

            if (monster == null)
                return new Result("No inventory character found");

            int slotid = comm.GetInt("slotid");
            string itemId = comm.GetVar("itemid");

            // The item is looked up after the equip attempt, so Data shows its state whether or
            // not equipping succeeded, and it is null if the id is unknown.
            bool equipped = monster.GetItems().EquipItem(gs, monster, itemId, slotid, true);

            Item item = monster.GetItems().GetItem(gs, monster, itemId);

            return new Result()
            {
                Ok = equipped,
                Msg = monster.Id,
                Data = item
            };
        }

        public Result UnequipItemComm(GameState gs, Command comm)
        {
            // client only
            if (Params.Bad(gs, comm))
                return Params.Failure(gs, comm);

            IMonster monster = gs.ch as IMonster;

            if (monster == null)
                return new Result("No inventory character found");

            string itemId = comm.GetVar("itemid");

            // As with equipping, the item is re-read after the attempt so the client gets its
            // current state.
            bool ok = monster.GetItems().UnequipItem(gs, monster, itemId, true);

            Item item = monster.GetItems().GetItem(gs, monster, itemId);

            return new Result()
            {
                Ok = ok,
                Msg = monster.Id,
                Data = item
            };
        }

        public Result UnequipSlotComm(GameState gs, Command comm)
        {
            // client only
            if (Params.Bad(gs, comm))
                return Params.Failure(gs, comm);

            IMonster monster = gs.ch as IMonster;

            if (monster == null)
                return new Result("No inventory character found");

            int slotId = comm.GetInt("slotid");

            // The slot's item is read before unequipping, because the slot no longer points to it
            // afterwards and the result would lose which item was removed.
            Item item = monster.GetItems().GetEquipBySlot(gs, monster, slotId);

            bool unequipped = monster.GetItems().UnequipSlot(gs, monster, slotId, true);

            return new Result()
            {
                Ok = unequipped,
                Msg = monster.Id,
                Data = item
            };
        }


        // method to catch actions that should have a side effect, such as picking up items, etc.
        public void HandleResult(GameState gs, Result res)
        {
            // Results that are missing context, that failed, that carry no character id or that
            // have no Item in Data need no follow-up.
            if (gs == null || gs.fact == null || gs.ch == null || res == null)
                return;

            // detect character id...
            if (!res.Ok || String.IsNullOrEmpty(res.Msg))
                return;

            Item item = res.Data as Item;

            if (item == null)
                return;

            // A result about the current character needs nothing more. Only results naming another
            // character go on to a monster lookup.
            if (res.Msg == gs.ch.Id)
                return; // then it's ok

            IMonsterGenService mongs = gs.fact.GetInstance<IMonsterGenService>();

            IWorldMonster monster = mongs.FindMonster(gs, res.Msg);

            if (monster == null)
                return;

            RpgCharacter ch = monster.DataObject as RpgCharacter;

            if (ch == null)
                return;
        }

        MyRandom damRand = new MyRandom();

        /// <summary>
        /// Both slots return 0 when empty and at least 1 when holding a weapon, so a check that
        /// both are positive means dual wielding. In that case, for example, main 20 and off 10
        /// gives (20 + 5) × 0.8 = 20. A single weapon counts in full, and no weapon still returns
        /// 1.
        /// </summary>
        public virtual int GetWeaponDamage(GameState gs, IMonster monster)
        {
            if (gs == null || monster == null)
            {
                return 0;
            }

            float max = 0.0f;

            const int mainSlot = (int)EquipSlotEnum.Weapon1;
            const int offSlot = (int)EquipSlotEnum.Weapon2;

            // check both weapon slots and if both combine them
            float max1 = GetOneWeaponDamage(gs, monster, mainSlot);
            float max2 = GetOneWeaponDamage(gs, monster, offSlot);

            if (max1 > 0 && max2 > 0)
            {
                // if two slots - add 50% of offhand
                max = max1 + (max2 * 0.5f);
                max *= 0.8f; // dual wield penalty
            }
            else
            {
                max = max1 + max2;
            }

            return (int)Math.Max(max, 1);
        }

        /// <summary>
        /// Any slot other than the two weapon slots returns 0, and so does an empty slot.
        /// </summary>
        public int GetOneWeaponDamage(GameState gs, IMonster monster, int equipSlot)
        {
            if (gs == null || monster == null || (equipSlot != (int)EquipSlotEnum.Weapon1 && equipSlot != (int)EquipSlotEnum.Weapon2))
            {
                return 0;
            }

            Item wp = monster.GetItems().GetEquipBySlot(gs, monster, equipSlot);

            if (wp == null || wp.Effects == null)
            {
                return 0;
            }

            float max = 0.0f;
            float mod = 1.0f;
            // Only Damage effects count. A Tbl_Base effect sets the base and a Tbl_PCT effect sets
            // the multiplier, and if an effect kind appears more than once the last one wins. For
            // example, base 15 with multiplier 1.2 gives 18.
            foreach (ItemEffect effect in wp.Effects)
            {
                if (effect.EffectTypeId == (int)EffectTypeIdEnum.Damage)
                {
                    // type
                    if (effect.EntityId == (int)EffectEntityIdEnum.Tbl_Base)
                    {
                        max = effect.Value;
                    }
                    else if (effect.EntityId == (int)EffectEntityIdEnum.Tbl_PCT)
                    {
                        mod = effect.Value;
                    }
                }
            }
            max *= mod;
            // A weapon with no base damage effect gives 0 × mod, which is raised to 1 here.
            // Fractions are cut off by the int cast.
            return (int)Math.Max(max, 1);
        }

    }
}
