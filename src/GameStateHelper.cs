/*
 * Converts level progress between dictionaries keyed by level ordinal and lists of LevelState and
 * LevelStats messages, and compares old and new game-state values. Scores and earned stars are
 * kept as two parallel dictionaries keyed by ordinal. GetCompletedLevelsAsList merges them into
 * one list, and the two AsDictionary methods for completed levels split that list back out. Other
 * helpers compare creature lists, find a friend gate that became unlocked, and take the highest
 * completed ordinal.
 */
using Com.Elroria.Echaplatformserver.Protobuf.Gamestate;
using Pz.Protobuf.Raw.Client.Puzzlercore.Levelstate;
using System.Collections.Generic;
using UnityEngine;

public class GameStateHelper
{
    /// <summary>
    /// Lists must match element by element in order, so the same names in a different order count
    /// as different. One null list and one non-null list return false.
    /// </summary>
    public static bool IsCreatureListSame(List<string> oldList, List<string> newList)
    {
        if(oldList == null && newList == null)
        {
            return true;
        }

        if(oldList != null && newList != null && oldList.Count == newList.Count)
        {
            for (int i = 0; i < oldList.Count; i++)
            {
                if(oldList[i] != newList[i])
                {
                    return false;
                }
            }
            return true;
        }

        return false;
    }

    public static List<LevelState> GetCompletedLevelsAsList(Dictionary<int, int> completedLevels, Dictionary<int, int> earnedStars)
    {
        List<LevelState> levels = new List<LevelState>();
        foreach(var ordinal in completedLevels.Keys)
        {
            var score = completedLevels[ordinal];
            // Every ordinal in completedLevels must also be a key in earnedStars, or this indexer
            // throws KeyNotFoundException. The uint cast below is unchecked by default, so a score
            // of -1 would become 4294967295.
            var stars = earnedStars[ordinal];

            levels.Add(new LevelState
            {
                Ordinal = ordinal,
                Score = (uint) score,
                Stars = stars
            });
        }

        return levels;
    }

    public static List<LevelStats> GetLevelStatsAsList(Dictionary<int, LevelStats> levelStats)
    {
        List<LevelStats> levels = new List<LevelStats>();

        foreach (var ordinal in levelStats.Keys)
        {
            var stats = levelStats[ordinal];

            levels.Add(stats);
        }

        return levels;
    }

    public static Dictionary<int, int> GetCompletedLevelsAsDictionary(List<LevelState> completedLevels)
    {
        Dictionary<int, int> levels = new Dictionary<int, int>();

        foreach(var level in completedLevels)
        {
            // A later entry with the same ordinal overwrites an earlier one, so the last duplicate
            // wins.
            levels[level.Ordinal] = (int) level.Score;
        }
        return levels;
    }

    public static Dictionary<int, LevelStats> GetLevelStatsAsDictionary(List<LevelStats> levelStats)
    {
        Dictionary<int, LevelStats> levels = new Dictionary<int, LevelStats>();

        foreach (var level in levelStats)
        {
            levels[level.LevelOrder] = level;
        }
        return levels;
    }

    /// <summary>
    /// Returns the id of the first gate in newGates that is unlocked now and was locked in oldGates
    /// under the same id. Gates missing from oldGates are skipped, and -1 means none was found.
    /// </summary>
    public int GetNewlyUnlockedFriendGate(List<FriendGateData> oldGates, List<FriendGateData> newGates)
    {
        foreach(var newGate in newGates)
        {
            if(!FriendGateVO.IsLocked(newGate))
            {
                foreach(var oldGate in oldGates)
                {
                    if(oldGate.FriendGateId == newGate.FriendGateId)
                    {
                        if (FriendGateVO.IsLocked(oldGate))
                        {
                            return (int) newGate.FriendGateId;
                        }
                    }
                }
            }
        }

        return -1;
    }

    public static Dictionary<int, int> GetEarnedStarsAsDictionary(List<LevelState> completedLevels)
    {
        Dictionary<int, int> outputDictionary = new Dictionary<int, int>();

        for (var i = 0; i < completedLevels.Count; i++)
        {
            var state = completedLevels[i];
            outputDictionary[state.Ordinal] = state.Stars;
            
        }
        return outputDictionary;
    }

    public static int GetMaxCompletedLevelOrdinal(GameStateModel gameStateModel)
    {
        var completedLevels = gameStateModel.GetCompletedLevels();
        // Starting from 0 means an empty list returns 0, and ordinals below 0 never lower the
        // result.
        var maxOrdinal = 0;
        for(var i=0; i < completedLevels.Count; i++)
        {
            var l = completedLevels[i];
            maxOrdinal = Mathf.Max(l.Ordinal, maxOrdinal);
        }
        return maxOrdinal;
    }
}
