/*
 * Client-side result handlers for zone traffic. They delete items, projectiles and monsters by id,
 * and build a zone's monsters, players, items and projectiles from room data. They also apply
 * monster position updates. MoveMonstersHandler splits a batch of newline-separated entries into
 * single updates and feeds each to a MoveMonsterHandler. Each handler returns false only on a null
 * state or result.
 */
using Common;
using Domain;
using Domain.Rpg;
using System;

namespace Services.Rpg.Commands
{
    public class DeleteItemHandler : IResultHandler
    {
        public object GetKey() { return "DeleteItem"; }
        public bool HandleResult(GameState gs, Result res)
        {
            if (gs == null || res == null)
            {
                return false;
            }

            // The item id arrives in res.Data as a string. Data of any other type gives a null id,
            // which is passed on to FindItem unchecked.
            string id = res.Data as string;

            IItemGenService igs = gs.fact.GetInstance<IItemGenService>();

            IWorldItem i = igs.FindItem(gs, id);

            if (i != null)
            {
                igs.Destroy(gs, i);
            }

            return true;
        }
    }

    public class LoadZoneDataHandler : IResultHandler
    {
        public object GetKey() { return "LoadZoneData"; }
        public bool HandleResult(GameState gs, Result res)
        {
          
            // A current character is required, because its ZoneEntrance is read after the room is
            // built.
            if (gs == null || res == null || gs.ch == null)
            {
                return false;
            }

            RpgRoomData roomdata = res.Data as RpgRoomData;

            try
            {

                // Missing room data is the only handled failure that returns false. It first
                // clears the screens, shows the main menu and tells the user.
                if (roomdata == null)
                {
                    IScreenService ss = gs.fact.GetInstance<IScreenService>();
                    ss.RemoveAllScreens(gs, true, false, "");
                    ss.ShowScreen(gs, "MainMenu", true, null);
                    gs.Message("Could not load current zone data.");
                    return false;
                }

                // Monsters, players, items and projectiles are created in that order, and the
                // client is moved into the zone only after all four lists are processed. A null
                // list is skipped.
                if (roomdata.Monsters != null)
                {
                    gs.Log("Monsters: " + roomdata.Monsters.Count);
                    IMonsterGenService mgs = gs.fact.GetInstance<IMonsterGenService>();

                    for (int i = 0; i < roomdata.Monsters.Count; i++)
                    {
                        mgs.Create(gs, roomdata.Monsters[i]);
                    }
                }

                if (roomdata.Players != null)
                {
                    gs.Log("Players: " + roomdata.Players.Count);
                    IZoneService cs = gs.fact.GetInstance<IZoneService>();
                    for (int i = 0; i < roomdata.Players.Count; i++)
                    {
                        cs.FullAddPlayerToZone(gs, roomdata.Players[i]);
                    }
                }


                if (roomdata.Items != null)
                {
                    IItemGenService igs = gs.fact.GetInstance<IItemGenService>();
                    for (int i = 0; i < roomdata.Items.Count; i++)
                    {
                        igs.CreateWorldItem(gs, roomdata.Items[i]);
                    }
                }

                if (roomdata.Projectiles != null)
                {
                    IProjectileService projService = gs.fact.GetInstance<IProjectileService>();
                    for (int i = 0; i < roomdata.Projectiles.Count; i++)
                    {
                        FullProjectileGenData genData = new FullProjectileGenData() { Pd = roomdata.Projectiles[i] };

                        projService.Create(gs, genData);
                    }
                }

                // The entrance stays "" when gs.ch isn't an RpgCharacter.
                string entrance = "";
                RpgCharacter rpgch = gs.ch as RpgCharacter;
                if (rpgch != null)
                {
                    entrance = rpgch.ZoneEntrance;
                }

                IWorldService csh = gs.fact.GetInstance<IWorldService>();
                csh.ThreeMoveClientToZone(gs, entrance);
            }

            catch (Exception e)
            {
                // Any exception is logged and swallowed, and true is still returned. Objects
                // created before the failure remain, and the client isn't moved into the zone.
                gs.Log("Exception on load zone data: " + e.Message + "\n" + e.StackTrace);

            }

            return true;
        }
    }


    // Used when a monster character comes within zone and we dont have a full picture
    public class MoveMonstersHandler : IResultHandler
    {

        /// <summary>
        /// These fields are static, so the random source and the packet and monster counts are
        /// shared by every instance and keep growing for the life of the process.
        /// </summary>
        static MyRandom rand = new MyRandom();
        static int totalPackets = 0;
        static int totalMonsters = 0;

        public object GetKey() { return "MoveMonsters"; }

        public bool HandleResult(GameState gs, Result res)
        {
            if (gs == null || res == null)
            {
                return false;
            }

            if (res.Ok == false)
            {
                return true;
            }

            string monsterInfo = res.Msg;

            if (monsterInfo == null)
            {
                return true;
            }

            string[] pieces = monsterInfo.Split('\n');

            MoveMonsterHandler mmh = new MoveMonsterHandler();

            // For debugging networking
            totalPackets++;
            // pieces.Length includes empty entries, so a message ending in a newline adds one more
            // to totalMonsters than it has monster lines.
            totalMonsters += pieces.Length;

            double mpp = 0;
            // The average is monsters per packet. For example, 35 entries over 10 packets gives
            // mpp 3.5.
            if (totalPackets > 0) { mpp = 1.0 * totalMonsters / totalPackets; }

            // The stats are logged only when the random value modulo 200 equals 23, so only a
            // sample of packets writes a log line.
            if (rand.Next() % 200 == 23)
            {
                gs.Log("Mpackets: " + totalPackets + " TMon: " + totalMonsters + " MPP: " + StrUtils.ShowDecimalPlaces(mpp,1));
            }
            // Done debugging network code.

            for (int i = 0; i < pieces.Length; i++)
            {
                string nameAndXYZ = pieces[i];

                if (string.IsNullOrEmpty(nameAndXYZ))
                {
                    continue;
                }

                // ConvertFromString fills the stub from the entry and returns the monster name. An
                // entry that yields no name is skipped.
                StubWorldObject swo = new StubWorldObject();

                // Convert string into dbstub and xyz , returning the name

                string name = swo.ConvertFromString(nameAndXYZ);

                if (string.IsNullOrEmpty(name))
                {
                    continue;
                }

                // Each entry is wrapped as a successful Result with the name in Msg and the stub
                // in Data, the layout MoveMonsterHandler expects.
                Result r = new Result();
                r.Ok = true;
                r.Msg = name;
                r.Data = swo;

                mmh.HandleResult(gs, r);
            }

            return true;
        }

    }

    public class DeleteProjectileHandler : IResultHandler
    {
        public object GetKey() { return "DeleteProjectile"; }
        public bool HandleResult(GameState gs, Result res)
        {
       
            if (gs == null || res == null)
            {
                return false;
            }

            if (res.Ok == false)
            {
                return true;
            }

            // The projectile id must be a string in res.Data; nothing happens when no projectile
            // with that id is found.
            string id = res.Data as string;

            IProjectileService pgs = gs.fact.GetInstance<IProjectileService>();
            IWorldProjectile wp = pgs.FindProjectile(gs, id);

            if (wp != null)
            {
                pgs.Destroy(gs, wp);
            }


            return true;
        }
    }

    // Used when a monster character comes within zone and we dont have a full picture
    public class MoveMonsterHandler : IResultHandler
    {


        public object GetKey() { return "MoveMonster"; }
        public bool HandleResult(GameState gs, Result res)
        {
            if (gs == null || res == null)
            {
                return false;
            }

            if (res.Ok == false)
            {
                return true;
            }

            string monsterName = res.Msg;

            if (string.IsNullOrEmpty(monsterName))
            {
                return true;
            }

            IMonsterGenService mgs = gs.fact.GetInstance<IMonsterGenService>();
            IWorldMonster wm = mgs.FindMonster(gs, monsterName);
            
            if (wm == null)
            {
                return true;
            }

            // The position data must be a StubWorldObject. Other data is ignored, and the monster
            // is left unchanged.
            StubWorldObject swo = res.Data as StubWorldObject;

            if (swo == null)
            {
                return true;
            }

            mgs.UpdateWorldObject(gs, wm, swo);
            
            return true;
        }
    }

    public class DeleteMonsterHandler : IResultHandler
    {
        public object GetKey() { return "DeleteMonster"; }
        public bool HandleResult(GameState gs, Result res)
        {
            if (gs == null || res == null)
            {
                return false;
            }

            if (res.Ok == false)
            {
                return true;
            }

            // The monster id comes from res.Data, unlike MoveMonsterHandler, which takes the name
            // from res.Msg.
            string id = res.Data as string;

            IMonsterGenService mgs = gs.fact.GetInstance<IMonsterGenService>();
            IWorldMonster wm = mgs.FindMonster(gs, id);

            if (wm != null)
            {
                mgs.Destroy(gs, wm);
            }

            return true;
        }
    }
}
