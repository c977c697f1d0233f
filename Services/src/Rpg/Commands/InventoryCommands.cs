/*
 * Result handlers for inventory commands, each chosen by the string its GetKey returns. Remove,
 * sell, unequip-slot, unequip-item and equip all hand the whole result to
 * IInventoryService.HandleResult. AddToInventory handles found items itself when they belong to
 * the current character. Every handler returns false only for a null state or result; otherwise it
 * returns true, even when it ignores the result.
 */
using Domain;
using Domain.Rpg;

namespace Services.Rpg.Commands
{
    public class RemoveFromInventoryHandler : IResultHandler
    {
        public object GetKey() { return "RemoveFromInventory"; }
        public bool HandleResult(GameState gs, Result res)
        {
            if (gs == null || res == null)
            {
                return false;
            }
            // gs.fact is used without a check, so it must be set before any of these handlers run.
            IInventoryService invserv = gs.fact.GetInstance<IInventoryService>();
            invserv.HandleResult(gs, res);

            return true;
        }
    }

    public class AddToInventoryHandler : IResultHandler
    {
        public object GetKey() { return "AddToInventory"; }
        public bool HandleResult(GameState gs, Result res)
        {
            if (gs == null || res == null)
            {
                return false;
            }

            // A failed result is consumed quietly; true means handled, not that an item was added.
            if (res.Ok == false)
            {
                return true;
            }

            Item item = res.Data as Item;
            if (item == null)
            {
                return true;
            }

            RpgCharacter ch = gs.ch as RpgCharacter;
            if (ch == null)
            {
                return true;
            }

            // res.Msg carries the target character id. When it isn't the current character, the
            // result is passed on to the inventory service instead of being added locally.
            if (ch.Id != res.Msg)
            {
                IInventoryService invserv = gs.fact.GetInstance<IInventoryService>();
                invserv.HandleResult(gs, res);
                return true;
            }

            // Quantity is read before AddItem so the message shows the amount found. For example,
            // 3 gives "You found X [x3]", while 1 adds no suffix. No message is shown if AddItem
            // returns false.
            long origQ = item.Quantity;
            if (ch.GetItems().AddItem(gs, ch, item, true, false))
            {
                string message = "You found " + item.GetName(gs);
                if (origQ > 1) { message += " [x" + origQ + "]"; }
                gs.Message(message);
            }

            return true;
        }
    }


    public class SellFromInventoryHandler : IResultHandler
    {
        public object GetKey() { return "SellFromInventory"; }
        public bool HandleResult(GameState gs, Result res)
        {
            if (gs == null || res == null)
            {
                return false;
            }

            IInventoryService invserv = gs.fact.GetInstance<IInventoryService>();
            invserv.HandleResult(gs, res);

            return true;
        }
    }



    public class UnequipSlotHandler : IResultHandler
    {
        public object GetKey() { return "UnequipSlot"; }
        public bool HandleResult(GameState gs, Result res)
        {
            if (gs == null || res == null)
            {
                return false;
            }

            IInventoryService invserv = gs.fact.GetInstance<IInventoryService>();
            invserv.HandleResult(gs, res);

            return true;
        }
    }

    public class UnequipItemHandler : IResultHandler
    {
        public object GetKey() { return "UnequipItem"; }
        public bool HandleResult(GameState gs, Result res)
        {
            if (gs == null || res == null)
            {
                return false;
            }
            IInventoryService invserv = gs.fact.GetInstance<IInventoryService>();
            invserv.HandleResult(gs, res);

            return true;
        }
    }

    public class EquipItemHandler : IResultHandler
    {
        public object GetKey() { return "EquipItem"; }
        public bool HandleResult(GameState gs, Result res)
        {
            if (gs == null || res == null)
            {
                return false;
            }

            IInventoryService invserv = gs.fact.GetInstance<IInventoryService>();
            invserv.HandleResult(gs, res);

            return true;
        }
    }
}
