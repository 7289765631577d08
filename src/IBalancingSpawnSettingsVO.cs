/*
 * Spawn settings for one object: its probability and per-move increase, amount limits per game,
 * board, move and area, the triggers that switch it on and off, and lists of spawns and modifiers.
 */
using System.Collections.Generic;

public interface IBalancingSpawnSettingsVO
    {
        /// <summary>
        /// SpawnObject has only a getter, so callers cannot reassign it as they can every other
        /// value here.
        /// </summary>
        int SpawnObject { get; }
        int Probability { get; set; }
        float ProbabilityIncreasePerMove { get; set; }
        int MaxAmountPerGame { get; set; }
        int MaxAmountOnBoard { get; set; }
        int MaxAmountPerMove { get; set; }
        int MinAmountOnBoard { get; set; }
        int MinAmountPerMove { get; set; }
        int MaxAmountOnArea { get; set; }
        int MaxAmountPerGameOnArea { get; set; }
        RefillSettingsTriggerEnum ActivationTrigger { get; set; }
        RefillSettingsTriggerEnum DeactivationTrigger { get; set; }

        List<BalancingPieceSpawnVO> SpawnList { get; set; }
        List<BalancingPieceSpawnModifierVO> ModifierList { get; set; }

        void AddSpawnVo(BalancingPieceSpawnVO pieceSpawnVo);
        void AddFillModifierVo(BalancingPieceSpawnModifierVO pieceSpawnModifierVo);
    }
