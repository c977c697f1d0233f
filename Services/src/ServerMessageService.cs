/*
 * Server-side message handling: showing adds a "ShowMessage" result carrying only the type id,
 * posting does nothing, and recording updates the character's seen counts.
 */
using Domain;
using Common;

namespace Services
{
    public class ServerMessageService : MessageService
    {
        public override void ShowMessageToUser(GameState gs, int messageTypeId, string[] args, string toId)
        {
            if (Params.GSBad(gs))
                return;

            // args and toId are not included in the result.
            gs.rs.AddResult(new Result { Ok = true, Name = "ShowMessage", Data = messageTypeId});
        }

        public override void PostMessageToSocialNetwork(GameState gs, int messageTypeId, string[] args, string toId)
        {
        }

        public override void RecordMessageShown(GameState gs, int messageTypeId)
        {
            InnerRecordMessageShown(gs, messageTypeId);
        }
    }
}
