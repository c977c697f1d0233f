using System;
using System.Collections.Generic;

namespace Domain.Rpg
{
    /// <summary>
    /// A monster's items: the bag (_inventory) and what it wears (_equip, one entry per slot).
    /// An item is in one of the two, never in both.
    /// </summary>
    [Serializable]
    public class Inventory
    {
        /// <summary>
        /// Most bag entries; 0 or less means no limit.
        /// </summary>
        public int InventoryLimit { get; set; }

        public IList<Item> _inventory { get; set; }
        public IList<EquippedItem> _equip { get; set; }

        public Inventory()
        {
            _inventory = new List<Item>();
            _equip = new List<EquippedItem>();
        }

        /// <summary>
        /// Puts the item in the bag. Its quantity first fills the stacks of the same item type up
        /// to the type's StackSize, so the item's own Quantity can drop; what is left becomes a new
        /// entry. With checkLimit (and not fromServer, whose items the server already placed) the
        /// item is refused, with nothing changed, when it needs a new entry and the bag is full.
        /// </summary>
        public bool AddItem(GameState gs, IMonster monster, Item item, bool fromServer, bool checkLimit)
        {
            if (item == null)
                return false;
            if (_inventory == null)
                _inventory = new List<Item>();

            long stackSize = 1;
            ItemType itemType = GetItemType(gs, item.ItemTypeId);
            if (itemType != null && itemType.StackSize > 1)
                stackSize = itemType.StackSize;

            long room = 0;
            if (stackSize > 1)
            {
                foreach (Item other in _inventory)
                {
                    if (other != null && other != item && other.ItemTypeId == item.ItemTypeId && other.Quantity < stackSize)
                        room += stackSize - other.Quantity;
                }
            }

            bool needsEntry = stackSize <= 1 || item.Quantity > room;
            if (needsEntry && checkLimit && !fromServer && InventoryLimit > 0 && _inventory.Count >= InventoryLimit)
                return false;

            if (room > 0)
            {
                foreach (Item other in _inventory)
                {
                    if (item.Quantity <= 0)
                        break;
                    if (other == null || other == item || other.ItemTypeId != item.ItemTypeId || other.Quantity >= stackSize)
                        continue;
                    long moved = Math.Min(stackSize - other.Quantity, item.Quantity);
                    other.Quantity += moved;
                    item.Quantity -= moved;
                }
            }

            if (needsEntry)
                _inventory.Add(item);
            return true;
        }

        /// <summary>
        /// Takes the item out of the bag or, failing that, out of its equip slot, and returns it;
        /// null when the monster has no item with this id.
        /// </summary>
        public Item DropItem(GameState gs, IMonster monster, string itemId, bool recalcStats)
        {
            Item item = FindInBag(itemId);
            if (item != null)
            {
                _inventory.Remove(item);
                return item;
            }

            EquippedItem eq = FindEquipped(itemId);
            if (eq == null)
                return null;
            _equip.Remove(eq);
            if (recalcStats)
                RecalcStats(gs, monster);
            return eq.Equipment;
        }

        /// <summary>
        /// The item with this id, in the bag or equipped; null if there is none.
        /// </summary>
        public Item GetItem(GameState gs, IMonster monster, string itemId)
        {
            Item item = FindInBag(itemId);
            if (item != null)
                return item;
            EquippedItem eq = FindEquipped(itemId);
            return eq != null ? eq.Equipment : null;
        }

        /// <summary>
        /// Moves the bag item into the slot, which must be its item type's first or second equip
        /// slot. An item already in that slot goes back to the bag.
        /// </summary>
        public bool EquipItem(GameState gs, IMonster monster, string itemId, int slotId, bool recalcStats)
        {
            Item item = FindInBag(itemId);
            if (item == null)
                return false;

            ItemType itemType = GetItemType(gs, item.ItemTypeId);
            if (itemType == null)
                return false;
            if (slotId < 1 || (slotId != itemType.FirstEquipSlotId && slotId != itemType.SecondEquipSlotId))
                return false;

            if (_equip == null)
                _equip = new List<EquippedItem>();

            _inventory.Remove(item);
            EquippedItem eq = FindSlot(slotId);
            if (eq == null)
            {
                _equip.Add(new EquippedItem() { EquipSlotId = slotId, Equipment = item });
            }
            else
            {
                if (eq.Equipment != null)
                    _inventory.Add(eq.Equipment);
                eq.Equipment = item;
            }

            if (recalcStats)
                RecalcStats(gs, monster);
            return true;
        }

        /// <summary>
        /// Moves the equipped item with this id back to the bag.
        /// </summary>
        public bool UnequipItem(GameState gs, IMonster monster, string itemId, bool recalcStats)
        {
            return Unequip(gs, monster, FindEquipped(itemId), recalcStats);
        }

        /// <summary>
        /// The item in this equip slot, or null when the slot is empty.
        /// </summary>
        public Item GetEquipBySlot(GameState gs, IMonster monster, int slotId)
        {
            EquippedItem eq = FindSlot(slotId);
            return eq != null ? eq.Equipment : null;
        }

        /// <summary>
        /// Moves the item in this equip slot back to the bag.
        /// </summary>
        public bool UnequipSlot(GameState gs, IMonster monster, int slotId, bool recalcStats)
        {
            return Unequip(gs, monster, FindSlot(slotId), recalcStats);
        }

        protected bool Unequip(GameState gs, IMonster monster, EquippedItem eq, bool recalcStats)
        {
            if (eq == null || eq.Equipment == null)
                return false;

            _equip.Remove(eq);
            if (_inventory == null)
                _inventory = new List<Item>();
            _inventory.Add(eq.Equipment);

            if (recalcStats)
                RecalcStats(gs, monster);
            return true;
        }

        protected Item FindInBag(string itemId)
        {
            if (_inventory == null || string.IsNullOrEmpty(itemId))
                return null;
            foreach (Item item in _inventory)
            {
                if (item != null && item.Id == itemId)
                    return item;
            }
            return null;
        }

        protected EquippedItem FindEquipped(string itemId)
        {
            if (_equip == null || string.IsNullOrEmpty(itemId))
                return null;
            foreach (EquippedItem eq in _equip)
            {
                if (eq != null && eq.Equipment != null && eq.Equipment.Id == itemId)
                    return eq;
            }
            return null;
        }

        protected EquippedItem FindSlot(int slotId)
        {
            if (_equip == null)
                return null;
            foreach (EquippedItem eq in _equip)
            {
                if (eq != null && eq.EquipSlotId == slotId)
                    return eq;
            }
            return null;
        }

        protected ItemType GetItemType(GameState gs, int itemTypeId)
        {
            if (gs == null)
                return null;
            RpgGameData data = gs.data as RpgGameData;
            if (data == null)
                return null;
            return data.Get<ItemType>(itemTypeId);
        }

        /// <summary>
        /// Equipment changed: the monster's stats are worked out again, keeping its current
        /// health and mana.
        /// </summary>
        protected void RecalcStats(GameState gs, IMonster monster)
        {
            if (gs == null || gs.fact == null || monster == null)
                return;
            IStatService statService = gs.fact.GetInstance<IStatService>();
            if (statService != null)
                statService.CalcStats(gs, monster, false);
        }
    }
}
