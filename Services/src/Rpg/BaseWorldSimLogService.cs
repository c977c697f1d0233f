/*
 * Defines the world-sim action log: each subclass decides where a single action goes, and this
 * base class drains queued actions. GetNewActions reads every queue named "WorldSimQueue" plus an
 * index and pulls batches until one comes back short or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Domain;
using Common;
using Domain.Rpg;

namespace Services.Rpg
{  
  public abstract class BaseWorldSimLogService : IWorldSimLogService
  {
    public const string WorldSimQueueName = "WorldSimQueue"; // WorldSimQueue0, WorldSimQueue1, etc.
    public const int WorldSimQueueCount = 1;

    /// <summary>
    /// Implemented by the client to send actions to the server and by the server to enqueue them.
    /// </summary>
    public abstract void AddNewAction(GameState gs, WorldSimAction action);    

    public void AddNewActions(GameState gs, IList<WorldSimAction> list)
    {
      if (gs == null || list == null)
      {
        return;
      }

      for (int i = 0; i < list.Count; i++)
      {
        AddNewAction(gs, list[i]);
      }
    }

    public IList<WorldSimAction> GetNewActions(GameState gs)
    {
      IList<WorldSimAction> actions = new List<WorldSimAction>();
      if (gs == null || gs.fact == null)
        return actions;

      // Caps one call at 100 batches of 20, i.e. 2000 messages per queue.
      int getIterationMax = 100; // Get as many as we can up to this many times
      int getMax = 20; // Fetch this many at a time if we can
      IQueueService queueService = gs.fact.GetInstance<IQueueService>();

      // Get from X queues. WorldSimQueue0, WorldSimQueue1, WorldSimQueue2, ...
      for (int qcount = 0; qcount < WorldSimQueueCount; qcount++)
      {
        string qname = WorldSimQueueName + qcount;
        for (int getIt = 0; getIt < getIterationMax; getIt++)
        {
          IList<Command> clist = queueService.GetMessages(qname, getMax);
          if (clist != null)
          {
            for (int ccount = 0; ccount < clist.Count; ccount++)
            {
              // Messages whose Data is not a WorldSimAction are consumed but left out of the
              // result.
              WorldSimAction wa = clist[ccount].Data as WorldSimAction;
              if (wa != null)
              {
                actions.Add(wa);
              }
            }            
          }

          // A short batch means the queue is drained, e.g. 45 waiting messages are read as 20, 20
          // and 5, then the loop stops.
          if (clist == null || clist.Count < getMax)
          {
            break;
          }
        }        
      }

      return actions;
    }
  }
}
