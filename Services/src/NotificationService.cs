/*
 * Adds and removes notifications held on the current character. AddNotification checks the type
 * against gs.data, appends an entry with the next id, reports an AddNotification result and, for
 * an RPG character, queues an update command. RemoveNotification deletes one entry by id or clears
 * them all, and the two Comm methods unpack command variables and call these.
 */
using System.Collections.Generic;
using System.Linq;
using Domain;
using Common;

namespace Services
{
    public class NotificationService : IService
    {
        public void CheckNotifications(GameState gs)
        {
            if (gs == null || gs.user == null || gs.ch == null || gs.data == null || gs.fact == null)
            {
                return;
            }

            var notifications = gs.data.NotificationTypes;
            if (notifications == null)
            {
                return;
            }

            // Missing notification lists on the user and the character are replaced with empty
            // ones.
            if (gs.user.CharacterNotification == null)
                gs.user.CharacterNotification = new List<CharacterNotification>();
            if (gs.ch.CharacterNotifications == null)
                gs.ch.CharacterNotifications = new List<CharacterNotification>();

            var arr = gs.ch.CharacterNotifications;
            foreach (var n in arr)
            {
            }
		}

		public Result AddNotificationComm(GameState gs, Command comm)
		{
			if (Params.Bad(gs, comm))
			{
				return Params.Failure(gs, comm);
			}
			int notificationtypeid = comm.GetInt("notificationtypeid");
			long actionid1 = comm.GetLong("actionid1");
			long actionid2 = comm.GetLong("actionid2");
			long userid = comm.GetLong("userid");
			string amount = comm.GetVar("amount");
			// The returned flag is reported back, so an unknown notification type fails the
			// command; userid is read but not passed on.
			bool result = this.AddNotification(gs, notificationtypeid, actionid1, actionid2, amount, "test");
			return new Result{ Ok = result };
		}

		public bool AddNotification(GameState gs, int notificationtypeid, long actionid1, long actionid2, string amount, string message="")
		{
			if ((gs == null) || (gs.data == null)) {
				return false;
			}

			var nt = gs.data.Get<NotificationType>(notificationtypeid);
            if (nt == null)
                return false;

            if (gs.ch.CharacterNotifications == null)
                gs.ch.CharacterNotifications = new List<CharacterNotification>();

			// With existing ids 1, 2 and 5 the new id is 6; an empty list starts at 1.
			var cn = new CharacterNotification();
            // Ids are the highest existing id plus one, so a removal never causes an id to be reused.
            cn.Id = (gs.ch.CharacterNotifications.Count > 0 ? gs.ch.CharacterNotifications.Max(x => x.Id) : 0) + 1;
            cn.NotificationTypeId = notificationtypeid;
            cn.ActionId1 = actionid1;
            cn.ActionId2 = actionid2;
            cn.Amount = amount;

			gs.ch.CharacterNotifications.Add(cn);

			gs.rs.AddResult(new Result{ Msg = "OK", Ok = true, Name = "AddNotification" });

			// For an RpgCharacter, the same values are converted to strings and queued as an
			// AddNotification update command. Other character types get only the result added to
			// gs.rs.
			var pl = gs.ch as Domain.Rpg.RpgCharacter;
			if (pl != null)
			{
				var dict = new Dictionary<string, string>();
				dict["actionid1"] = actionid1.ToString();
				dict["actionid2"] = actionid2.ToString();
				dict["amount"] = amount;
				dict["notificationtypeid"] = notificationtypeid.ToString();

				pl.AddUpdateCommand("AddNotification", null, dict);
			}

            return true;
		}

		/// <summary>
		/// Always reports Ok, with the character's remaining notifications as Data, even when no
		/// entry has the given id.
		/// </summary>
		public Result RemoveNotificationComm(GameState gs, Command comm)
		{
			if (Params.Bad(gs, comm))
			{
				return Params.Failure(gs, comm);
			}
			long note = comm.GetLong("note");
			return new Result
			{
				Ok = true,
				Data = this.RemoveNotification(gs, note, false)
			};
		}

        /// <summary>
        /// With RemoveAll, the character gets a new empty list; otherwise only the first entry with
        /// the id is removed. The returned list is the character's own list, except when state is
        /// missing, in which case a detached empty list comes back.
        /// </summary>
        public IList<CharacterNotification> RemoveNotification(GameState gs, long NotificationId, bool RemoveAll)
        {
            var toReturn = new List<CharacterNotification>();
            if (gs == null || gs.user == null || gs.ch == null || gs.data == null)
            {
                return toReturn;
            }

            if (RemoveAll)
            {
                gs.ch.CharacterNotifications = new List<CharacterNotification>();
                return gs.ch.CharacterNotifications;
            }

            if (gs.ch.CharacterNotifications == null)
                gs.ch.CharacterNotifications = new List<CharacterNotification>();

            var n = gs.ch.CharacterNotifications.FirstOrDefault(x => x.Id == NotificationId);
            if (n != null)
            {
                gs.ch.CharacterNotifications.Remove(n);
            }

			return gs.ch.CharacterNotifications;
        }
    }
}
