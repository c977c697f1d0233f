/*
 * The quest-progress methods return fixed values: start, check and update return false, and finish
 * returns true. Completed-quest lists are loaded, saved and deleted through the CompletedQuestList
 * repository. The current character's list is cached in gs.quests.
 */
using System;
using System.Linq;
using Domain.Rpg;
using Domain;
using Common;

namespace Services.Rpg
{
    public class QuestService : IQuestService
    {
        public bool CanStartQuest(GameState gs, Character ch, Quest quest) {
            return false;
        }
        public bool StartQuest(GameState gs, Character ch, Quest quest) {
            return false;
        }
        public bool UpdateQuest(GameState gs, Character ch, Quest quest) {
            return false;
        }
        public bool FinishQuest(GameState gs, Character ch, Quest quest) {
            return true;
        }
        public Result LoadCompletedQuestsComm(GameState gs, Command comm)
        {
            if (Params.Bad(gs, comm)) return Params.Failure(gs, comm);
            string charId = comm.GetVar("charid");
            if (string.IsNullOrEmpty(charId)) return new Result("No Char Id found", false);

            // LoadCompletedQuests returns null only when the game state or its repository factory
            // is missing. In that case an empty list with the requested id is sent instead.
            CompletedQuestList ql = LoadCompletedQuests(gs, charId);
            if (ql == null)
            {
                ql = new CompletedQuestList();
                ql.Id = charId;
            }
            return new Result() { Ok = true, Data = ql };
        }
        /// <summary>
        /// Negative parts are raised to 0 first. For example, world 3, zone -1, spawn 12 and quest
        /// 4 give "3z0s12q4".
        /// </summary>
        public string GetFixedQuestId(GameState gs, int worldId, int zoneId, int monsterSpawnId, int questId) {
            worldId = Math.Max(worldId, 0);
            zoneId = Math.Max(zoneId, 0);
            monsterSpawnId = Math.Max(monsterSpawnId, 0);
            questId = Math.Max(questId, 0);
            string mon = worldId + "z" + zoneId + "s" + monsterSpawnId + "q" + questId;
            return mon;
        }
        public CompletedQuestList LoadCompletedQuests(GameState gs, string charId) {
            if (gs == null || gs.repoFact == null) return null;
            // An empty character id falls back to the current character, whose cached list is
            // returned when its id matches.
            if (string.IsNullOrEmpty(charId) && gs.ch != null) charId = gs.ch.Id;
            if (gs.quests != null) {
                if (gs.quests.Id == charId) {
                    return gs.quests;
                }
            }

            IRepository<CompletedQuestList> rql = gs.repoFact.Find<CompletedQuestList>();
            CompletedQuestList ql = rql.Load(charId);
            if (ql == null)
            {
                ql = new CompletedQuestList();
                ql.Id = charId;
            }
            // Only the current character's list is cached, including a newly made empty one, so
            // lists loaded for other characters never replace gs.quests.
            if (ql != null && ql.Id == charId && gs.ch != null && charId == gs.ch.Id) {
                gs.quests = ql;
            }
            return ql;
        }
        public bool SaveCompletedQuests(GameState gs, CompletedQuestList ql) {
            if (gs == null || gs.repoFact == null || ql == null || string.IsNullOrEmpty(ql.Id)) return false;
            IRepository<CompletedQuestList> rql = gs.repoFact.Find<CompletedQuestList>();
            return rql.Save(ql);
        }
        public bool DeleteCompletedQuests(GameState gs, CompletedQuestList ql) {
            if (gs == null || gs.repoFact == null || ql == null) return false;
            IRepository<CompletedQuestList> rql = gs.repoFact.Find<CompletedQuestList>();
            return rql.Delete(ql);
        }

    }
}
