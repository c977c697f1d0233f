/*
 * Wraps an Item as a placeable world object and stamps its creation time in UTC. Position and
 * rotation go through whatever WorldObject holds, but only a StubWorldObject is read or written.
 * Any other or null WorldObject yields zero position and rotation, and the setters then do
 * nothing. Scale is fixed at 1, and the update hooks do nothing unless overridden.
 */
using System;

namespace Domain.Rpg
{
    [Serializable]
	public class BaseWorldItem : IWorldItem, IWorldArtObject<Item>
	{
		public Item DataObject { get; set; }
		public object WorldObject { get; set; }
        public string ArtUrl { get; set; }
        public DateTime LastUpdateTime { get; set; }
        public ItemWorldGenData GenData { get; set; }

		public float GetScale()
		{
			return 1.0f;
		}

		public BaseWorldItem()
        {
            LastUpdateTime = DateTime.UtcNow;
        }

		public virtual void StartUpdates(GameState gs)
		{

		}

		public virtual void StopUpdates(GameState gs)
		{
		}

		/// <summary>
		/// Y always stays 0, because the stub only carries X and Z.
		/// </summary>
		public virtual MyPointF GetPos()
		{
			MyPointF pos = new MyPointF(0, 0, 0); 
			StubWorldObject stub = WorldObject as StubWorldObject;
			if (stub != null)
			{
				pos.X = stub.X;
				pos.Z = stub.Z;
			}

			return pos;
		}

		public virtual void SetPos(MyPointF pos)
		{
			if (pos == null)
				return;

			StubWorldObject stub = WorldObject as StubWorldObject;
			if (stub == null)
				return;

			stub.X = pos.X;
			stub.Z = pos.Z;
		}

		public virtual float GetRot()
		{
			StubWorldObject stub = WorldObject as StubWorldObject;
			if (stub != null)
			{
				return stub.Rot;
			}
			return 0.0f;
		}

		public virtual void SetRot(float rot)
		{
			StubWorldObject stub = WorldObject as StubWorldObject;
			if (stub != null)
			{
				stub.Rot = rot;
			}
		}
	}
}
