/*
 * Holds one Combinat rule set: board, move, health, damage and upgrade tuning numbers plus display
 * text and art links. Both constructors route to SetupData, whose flag chooses between the
 * built-in defaults and an all-zero object; CombinatAI is the blank case. The class implements
 * IIndexedGameItem, so if it sits in a list property of GameData or a subclass, GameData.Get can
 * find it by Id.
 */
using System;

namespace Domain.Combinat
{
    [Serializable]
    public class CombinatBaseData : IIndexedGameItem
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string IconUrl { get; set; }
        public string Description { get; set; }
        public int MaxLevel { get; set; }

        public int MaxSkinRank { get; set; }
        public int LevelsPerSkinRank { get; set; }

        public int TurnsForSecondPlayerExtraMove { get; set; }

        public int TurnStartMoves { get; set; }

        public double TurnPiecesForExtraMove { get; set; }

        // Extra moves are added before everything.
        public double ExtraMovesPerTurn { get; set; }

        public double MaxPieceMoves { get; set; }
        public double MaxPieceMovesMult { get; set; }

        public int PieceStartMoveDistance { get; set; }
        public double PieceMoveDistanceMult { get; set; }
        public double BlockedCellChance { get; set; }

        // Health starts at max, multiplied by this number.
        public double StartHealthBonusMult { get; set; }

        // Damage Starts at Max; Multiplied by this number.
        public double StartDamageBonusMult { get; set; }

        // Health Added Each Level, Multiplied by this number.
        public double HealthLevelMult { get; set; }


        // Damage Added Each Level, Multiplied by this number.
        public double DamageLevelMult { get; set; }

        public double RetaliateDamagePercent { get; set; }

        public double KillUpgradesPerLevel { get; set; }
        public double AttackUpgradesPerLevel { get; set; }
        public double RetaliateUpgradesPerLevel { get; set; }

        // Upgrades given when a unit attacks/counters combine some amount of upgrades to up their own upgrades
        public double UpgradeCombatIncreaseBonusMult { get; set; }

        // Total number of upgrades needed to level
        public int UpgradesForLevelUp { get; set; }

        public double ExtraUpgradesOnCombine { get; set; }

        public double ExtraNewPieceLevelsPerTurn { get; set; }


        public string ArtUrl { get; set; }

        public int Version { get; set; }


        public CombinatBaseData()
        {
            SetupData(false);
        }

        public CombinatBaseData(bool setBlankData)
        {
            SetupData(setBlankData);
        }

        /// <summary>
        /// With setBlankData true nothing is assigned, so every number stays 0 and every string
        /// null; with false the defaults below are written. Id, Name, Description, IconUrl, ArtUrl,
        /// Version, UpgradeCombatIncreaseBonusMult and ExtraNewPieceLevelsPerTurn are not touched
        /// by either path and keep their zero or null value.
        /// </summary>
        void SetupData(bool setBlankData)
        {
            if (!setBlankData)
            {
                // MaxSkinRank 8, LevelsPerSkinRank 1 and MaxLevel 12 are set independently;
                // nothing in this class checks that they agree with one another.
                MaxSkinRank = 8;
                LevelsPerSkinRank = 1;
                MaxLevel = 12;
                StartHealthBonusMult = 0f;
                StartDamageBonusMult = 0f;
                HealthLevelMult = 1.9;
                DamageLevelMult = 1.5;

                UpgradesForLevelUp = 12;
                TurnStartMoves = 4;
                TurnPiecesForExtraMove = 3;
                TurnsForSecondPlayerExtraMove = 2;

                BlockedCellChance = 0.35;
                ExtraUpgradesOnCombine = 0.0f;

                RetaliateDamagePercent = 0.25;

                PieceStartMoveDistance = 1;
                PieceMoveDistanceMult = .34;

                MaxPieceMoves = 2;
                MaxPieceMovesMult = .25;

                AttackUpgradesPerLevel = 0.1;
                KillUpgradesPerLevel = 0.3;
                RetaliateUpgradesPerLevel = 0.2;

                ExtraMovesPerTurn = 0;
            }
        }
    }
}
