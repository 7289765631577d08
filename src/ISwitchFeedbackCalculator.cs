/*
 * Chooses a switch feedback category at step end from score and cascade count, at cycle end from
 * score alone, or on goal completion; Init receives the board, and the three category lists are
 * exposed.
 */
using System.Collections.Generic;

public interface ISwitchFeedbackCalculator
{
    void Reset();
    void Init(BoardVO boardVo);
    BalancingSwitchFeedbackCategoryVO GetSwitchFeedbackCategoryForStepEnd(int scoreAmount, int cascadeCount);
    BalancingSwitchFeedbackCategoryVO GetSwitchFeedbackCategoryForCycleEnd(int scoreAmount);
    BalancingSwitchFeedbackCategoryVO GetSwitchFeedbackCategoryForGoalsComplete();

    List<BalancingSwitchFeedbackCategoryVO> BeatStepEndCategoryList { get; }
    List<BalancingSwitchFeedbackCategoryVO> BeatCycleEndCategoryList { get; }
    List<BalancingSwitchFeedbackCategoryVO> GoalsCompleteCategoryList { get; }
}
