/*
 * Holds default settings and lookup data for Combinat; the constructor fills starting values and
 * empty lists so a fresh instance never exposes null collections.
 */
using System;
using System.Collections.Generic;

namespace Domain.Combinat
{
	[Serializable]
	public class CombinatGameData : GameData
	{
		public int PiecesPlacedForMaxReward { get; set; }
		public IList<CombinatBaseData> CombinatBaseDatas { get; set; }
		public IList<CombinatAI> CombinatAIs { get; set; }
		public int StartHealth { get; set; }
		public int StartDamage { get; set; }

		public CombinatGameData()
		{
			PiecesPlacedForMaxReward = 10;
			StartHealth = 100;
			StartDamage = 40;
			CombinatBaseDatas = new List<CombinatBaseData>();
			CombinatAIs = new List<CombinatAI>();
			Skins = new List<Skin>();
			DataFiles = new List<DataFile>();
			CellXStartPct = 0.2f;
			CellXEndPct = 1.0f;
			CellYStartPct = 0.23f;
			CellYEndPct = 1.06f;
		}

		public CombinatBaseData GetData(int id)
		{
			if (CombinatBaseDatas == null)
				return null;
			// When ids repeat, the first match by Id wins; the result is null if the list is null
			// or has no match.
			for (int i = 0; i < CombinatBaseDatas.Count; i++) {
				if (CombinatBaseDatas[i].Id == id)
					return CombinatBaseDatas[i];
			}
			return null;
		}

	}

}
