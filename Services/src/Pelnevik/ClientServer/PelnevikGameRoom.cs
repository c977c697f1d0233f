/*
 * Extends the generic RPG room with per-player animal data. When a client loads, the player's
 * animal lists come from the caller's GameState, or, with no such state, the full animals are
 * loaded from the store once. A zone move carries an animal: one from the world monster's
 * generation data, else the character's riding animal, else the user's first stored animal.
 * Command handlers call RemoveAnimalById and ReplaceAnimalId to keep the room's Monsters in step
 * with server results.
 */
using System;
using System.Collections.Generic;

using Domain;

using Domain.Rpg;
using Services.Rpg.ClientServer;

using Common;
using Common.Repo;

using Domain.Pelnevik;

namespace Services.Pelnevik.ClientServer
{
  public class PelnevikGameRoom : RpgGameRoom<PelnevikUser, PelnevikCharacter, PelnevikGame>
  {
    /// <summary>
    /// The base load runs before FindPlayer is asked for the player, and the animal fields are then
    /// set on that player, not on the returned character.
    /// </summary>
    public override PelnevikCharacter InnerLoadClient(String clientId, GameState currState = null, Dictionary<string, string> args = null)
    {
      var ch = base.InnerLoadClient(clientId, currState, args);
      if (currState == null || currState.fact == null)
      {
        // No caller's state: the player's own animals come from the store.
        var own = FindPlayer(clientId);
        // Loads only while fullAnimals is still null, so a player who already holds a list keeps
        // it and repeat loads skip the store.
        if (own != null && own.user != null && own.fullAnimals == null)
        {
          own.fullAnimals = PelnevikCharacterService.LoadFullAnimals(own, own.user.DatabaseId);
        }
        return ch;
      }
      var pl = FindPlayer(clientId);
      if (pl != null)
      {
        // Overwrites the player's three lists with whatever the caller's state holds, null lists
        // included.
        pl.animals = currState.animals;
        pl.fullAnimals = currState.fullAnimals;
        pl.visitingAnimals = currState.visitingAnimals;
      }
      return ch;
    }

    /// <summary>
    /// The zone's animals are added while the room sets up, so the room's state names this room
    /// first: the monster service puts each new monster into gs.room.
    /// </summary>
    public override void SetupRoom(GameState gs, IDictionary<string, string> args)
    {
      if (gs != null && gs.room == null)
      {
        gs.room = this;
      }
      base.SetupRoom(gs, args);
    }

    /// <summary>
    /// Returns early when either state is null; otherwise the end state takes the start state's
    /// three animal lists.
    /// </summary>
    protected override void CopyExtraGameStateData(GameState start, GameState end)
    {
      if (start == null || end == null)
      {
        return;
      }

      end.visitingAnimals = start.visitingAnimals;
      end.fullAnimals     = start.fullAnimals;
      end.animals         = start.animals;
    }

    /// <summary>
    /// Supplies the Pelnevik subtype so that SetupExtraMoveToZoneData can cast mtz and fill its
    /// Animal.
    /// </summary>
    protected override MoveToZoneData CreateMoveToZoneData()
    {
      return new PelnevikMoveToZoneData();
    }

    /// <summary>
    /// Chooses the animal that travels with a zone move, in this order: an Animal already set on
    /// the move data, then the world monster's generation data, then the character's riding animal,
    /// then the user's first stored animal. If none is found, Animal is left null.
    /// </summary>
    protected override void SetupExtraMoveToZoneData(GameState gs, MoveToZoneData mtz, IWorldMonster wm = null)
    {
      if (gs == null || gs.user == null || gs.ch == null || mtz == null)
      {
        return;
      }
      var vz = mtz as PelnevikMoveToZoneData;
      if (vz == null)
      {
        return;
      }
      if (vz.Animal != null)
      {
        return;
      }
      if (wm != null)
      {
        var vm = wm.GenData as PelnevikMonsterGenData;
        if (vm != null && vm.Animal != null)
        {
          vz.Animal = vm.Animal;
          return;
        }
      }

      var ch = mtz.ch as PelnevikCharacter;
      if (ch == null)
      {
        return;
      }

      var as1 = gs.fact.GetInstance<IAnimalDataService>();
      Animal an = null;
      // A riding id of 0 or less means none is set, so the store lookup is skipped.
      if (ch.CurrentRidingAnimalId > 0)
      {
        an = as1.LoadSimple(gs, ch.CurrentRidingAnimalId);
      }
      // Falls back to index 0 of the user's list when no riding id is set or its lookup returns
      // null; for example, riding id 7 with no animal 7 stored and a list holding animals 12 then
      // 15 picks 12.
      if (ch.CurrentRidingAnimalId < 1 || an == null)
      {
        var us = gs.fact.GetInstance<IUserService>();
        var user = us.Load(ch.UserId, gs.repoFact);
        if (user != null)
        {
          var li = as1.LoadUserAnimals(gs, user.DatabaseId);
          if (li != null && li.Count > 0)
          {
            an = li[0];
          }
        }
      }
      // The character is saved only when the chosen id differs, so repeat moves on the same animal
      // write nothing.
      if (an != null && ch.CurrentRidingAnimalId != an.Id)
      {
        ch.CurrentRidingAnimalId = an.Id;
        var cs = gs.fact.GetInstance<ICharacterService>();
        cs.Save(ch, gs.repoFact, "");
      }
      if (an != null)
      {
        an.OwnerName = ch.Name;
      }
      vz.Animal = an;
    }

    /// <summary>
    /// Scans the monsters for the one whose generation data holds an animal with this id, stops at
    /// the first match, and passes the result to the monster service's Destroy.
    /// </summary>
    public void RemoveAnimalById(
      GameState gs,
      long      id
    )
    {
      if (Monsters == null || gs == null || gs.fact == null) return;

      IWorldMonster mo = null;
      foreach (var key in Monsters.Keys)
      {
        var wm = Monsters[key];
        var md = wm.GenData as PelnevikMonsterGenData;
        // Monsters without Pelnevik data or without an animal are skipped.
        if (md == null || md.Animal == null)
        {
          continue;
        }
        if (md.Animal.Id == id)
        {
          mo = wm;
          break;
        }
      }

      var ms = gs.fact.GetInstance<IMonsterGenService>();
      ms.Destroy(gs, mo);
    }

    /// <summary>
    /// Changes the animal id in place; the loop has no break, so every match is updated, and no
    /// monster is added or removed.
    /// </summary>
    public void ReplaceAnimalId(
      GameState gs,
      long      oldId,
      long      newId
    )
    {
      if (Monsters == null) return;
      foreach (var key in Monsters.Keys)
      {
        var wm = Monsters[key];
        var md = wm.GenData as PelnevikMonsterGenData;
        if (md == null || md.Animal == null)
        {
          continue;
        }
        if (md.Animal.Id == oldId)
        {
          md.Animal.Id = newId;
        }
      }
    }
  }
}
