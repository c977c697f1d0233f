/*
 * Lightweight world state for a monster or item: position, rotation, speed, spawn point, combat
 * and target fields, and regen remainders. It writes itself as one text line of space-separated
 * integers and can parse such a line back. It reports being in combat while the last combat action
 * is under 4.5 seconds old.
 */
using System;
using System.Text;

namespace Domain.Rpg
{
    [Serializable]
	public class StubWorldObject
	{
		#region Properties

        public float X { get; set; }
        public float Z { get; set; }
        public float Rot { get; set; }
        public float Speed { get; set; }
        public float StartX { get; set; }
        public float StartZ { get; set; }
        public bool StartedCombat { get; set; }
        public bool StartedAttacking { get; set; }

        public float CombatStartX { get; set; }
        public float CombatStartZ { get; set; }
        public float CombatStartRot { get; set; }
        public bool HaveTargetPos { get; set; }
		public float TargetX { get; set; }
		public float TargetZ { get; set; }

        public bool EverUpdated { get; set; }
        public string TargetId { get; set; }

		public DateTime LastCombatActionTime { get; set; }

		public float HealthRegenRemainder { get; set; }
		public float ManaRegenRemainder { get; set; }

        public float CurrSpeed { get; set; }

        #endregion

		/// <summary>
		/// Fixed-point factor: values are written multiplied by 100 and truncated, so two decimals
		/// survive.
		/// </summary>
		private float DIV = 100;

		public StubWorldObject()
		{

		}

		public bool InCombat()
		{
			return LastCombatActionTime > DateTime.UtcNow.AddSeconds(-4.5);
		}

		#region Serialization

		protected float GetScaledFloat(string txt)
		{
			int x = 0;
			int.TryParse(txt, out x);
			return x / DIV;
		}

		public string ConvertFromString(string txt)
		{
			if (string.IsNullOrEmpty(txt))
				return "";

			// Token 0 is the id, followed by Rot, Speed, X, Z, StartX and StartZ. With fewer than
			// 7 tokens nothing is changed and "" is returned. A token that fails to parse reads as
			// 0.
			string[] list = txt.Split(new char[] { ' ' });
			string monsterId = list[0];
			if (list.Length >= 7)
			{
				Rot = GetScaledFloat(list[1]);
                // Speed is written with the factor applied twice, so 0.5 becomes 5000 and reads
                // back as 5000/100/100 = 0.5.
                Speed = GetScaledFloat(list[2]) / DIV;
				X = GetScaledFloat(list[3]);
				Z = GetScaledFloat(list[4]);
				StartX = GetScaledFloat(list[5]);
				StartZ = GetScaledFloat(list[6]);
			}
			else
			{
				monsterId = "";
			}

			return monsterId;
		}

		public void ConvertToString(string id, StringBuilder sb)
		{
			if (sb == null)
				return;

			if (string.IsNullOrEmpty(id))
				id = "NoId";

			sb.Append(id);
			sb.Append(" ");
			sb.Append((int)(Rot * DIV));
			sb.Append(" ");
			sb.Append((int)(Speed * DIV * DIV));
			sb.Append(" ");
			// Truncation example: X = 12.345 is written as 1234 and reads back as 12.34.
			sb.Append((int)(X * DIV));
			sb.Append(" ");
			sb.Append((int)(Z * DIV));
			sb.Append(" ");
            sb.Append((int)(StartX * DIV));
            sb.Append(" ");
            sb.Append((int)(StartZ * DIV));
			sb.Append("\n");
		}
		#endregion
	}
}
