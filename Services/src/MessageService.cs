/*
 * Base for showing catalogued message types and counting how often each character has seen one.
 * Callers pick a type by numeric id or by name id. InnerShowMessage enforces the per-type display
 * cap, hands off to the abstract show or post method, and then calls the abstract recorder.
 * InnerRecordMessageShown and TimesSeenMessage read and update the MessagesSeen list on gs.ch.
 */
using System;
using System.Collections.Generic;
using Domain;
using Common;

namespace Services
{
    public abstract class MessageService : IService
    {
        public abstract void ShowMessageToUser(GameState gs, int messageTypeId, string[] args, string toId);
        public abstract void PostMessageToSocialNetwork(GameState gs, int messageTypeId, string[] args, string toId);
        public abstract void RecordMessageShown(GameState gs, int messageTypeId);

        /// <summary>
        /// Records the message type named in the command as shown, without displaying it. An
        /// unknown type still returns Ok, with "Unknown message type" as the message.
        /// </summary>
        public Result OnShowMessageComm(GameState gs, Command comm)
        {
            if (Params.Bad(gs, comm))
            {
                return Params.Failure(gs, comm);
            }

            var messageTypeId = comm.GetInt("messagetypeid");
            var mt = gs.data.Get<MessageType>(messageTypeId);
            if (mt == null)
                return new Result { Ok = true, Msg = "Unknown message type" };

            InnerRecordMessageShown(gs, mt);
            return new Result { Ok = true };
        }

        public void ShowMessage(GameState gs, string messageTypeNameId, string[] args=null, string toId="")
        {
            if (Params.GSBad(gs))
                return;

            var mt = gs.data.GetMessageType(messageTypeNameId);
            InnerShowMessage(gs, mt, args, toId);
        }

        public void ShowMessage(GameState gs, int messageTypeId, string[] args=null, string toId="")
        {
            if (Params.GSBad(gs))
                return;

            var mt = gs.data.Get<MessageType>(messageTypeId);
            InnerShowMessage(gs, mt, args, toId);
        }

        protected void InnerShowMessage(GameState gs, MessageType mt, string[] args, string toId)
        {
            if (Params.GSBad(gs) || mt == null)
                return;

            var count = TimesSeenMessage(gs, mt);
            // A MaxTimesShown of zero or less means no cap. With a cap of 3 and three recorded
            // sightings, the call returns before showing or recording anything.
            if (mt.MaxTimesShown > 0 && count >= mt.MaxTimesShown) //times shown
                return;

            // Showing to the user takes precedence, so a type flagged for both is never posted.
            // The sighting is recorded even when neither flag is set.
            if (mt.ShowToUser)
            {
                ShowMessageToUser(gs, mt.Id, args, toId);
            }
            else if (mt.PostToSocialNetwork)
            {
                PostMessageToSocialNetwork(gs, mt.Id, args, toId);
            }

            RecordMessageShown(gs, mt.Id);
        }

        public void InnerRecordMessageShown(GameState gs, int messageTypeId)
        {
            if (gs == null || gs.data == null)
                return;

            InnerRecordMessageShown(gs, gs.data.Get<MessageType>(messageTypeId));
        }

        public void InnerRecordMessageShown(GameState gs, string messageTypeNameId)
        {
            if (gs == null || gs.data == null)
                return;

            InnerRecordMessageShown(gs, gs.data.GetMessageType(messageTypeNameId));
        }

        /// <summary>
        /// Finds or adds the character's MessageSeen entry for the type, then increments its count
        /// and stamps it with the current UTC time. A repeat within 30 seconds of the last stamp is
        /// not counted: showings at second 0 and second 20 count once, and a third at second 31
        /// counts again.
        /// </summary>
        public void InnerRecordMessageShown(GameState gs, MessageType mt)
        {
            if (Params.GSBad(gs) || mt == null || gs.ch == null)
                return;

            MessageSeen seen = null;
            if (gs.ch.MessagesSeen == null)
                gs.ch.MessagesSeen = new List<MessageSeen>();
            foreach(var s in gs.ch.MessagesSeen)
            {
                if (s.MessageTypeId == mt.Id)
                {
                    seen = s;
                    break;
                }
            }
            if (seen == null)
            {
                seen = new MessageSeen();
                seen.MessageTypeId = mt.Id;
                gs.ch.MessagesSeen.Add(seen);
            }
            else
            {
                if (seen.DateSeen >= DateTime.UtcNow.AddSeconds(-30))
                    return; //no more than once every 30 seconds
            }

            seen.TimesSeen++;
            seen.DateSeen = DateTime.UtcNow;
        }

        public int TimesSeenMessage(GameState gs, int messageTypeId)
        {
            if (gs == null || gs.data == null)
                return 0;

            return TimesSeenMessage(gs, gs.data.Get<MessageType>(messageTypeId));
        }

        public int TimesSeenMessage(GameState gs, string messageTypeNameId)
        {
            if (gs == null || gs.data == null)
                return 0;

            return TimesSeenMessage(gs, gs.data.GetMessageType(messageTypeNameId));
        }

        /// <summary>
        /// Returns the count of the first entry matching the type id. It returns 0 when the state,
        /// type, character or list is missing, or when no entry matches.
        /// </summary>
        public int TimesSeenMessage(GameState gs, MessageType mt)
        {
            if (Params.GSBad(gs) || mt == null || gs.ch == null)
                return 0;

            if (gs.ch.MessagesSeen == null)
                return 0;

            foreach (var s in gs.ch.MessagesSeen)
            {
                if (s.MessageTypeId == mt.Id)
                {
                    return s.TimesSeen;
                }
            }

            return 0;
        }
    }
}
