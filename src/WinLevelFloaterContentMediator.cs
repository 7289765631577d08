/*
 * Fills the win-level floater from the board's first balancing goal and decides what happens once
 * the floater closes. On registration it picks a localized description and a sprite for that
 * goal's type, pushes both into the injected view and gives the view its close callback. On close
 * it marks the win floater as shown. It then either starts the last hurray, recording the move
 * count at activation, or builds a win result and dispatches game completion.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System.Collections.Generic;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using Com.ElroRia.CasualUI;
using Elroria.Core.Localization;

public class WinLevelFloaterContentMediator : Mediator
{
    [Inject]
    public WinLevelFloaterContent WinLevelFloaterContent { get; set; }

    [Inject]
    public BoardDataModel BoardDataModel { get; set; }
    
    [Inject]
    public IResourcesService ResourcesService { get; set; }

    [Inject]
    public OpenDialogSignal OpenDialogSignal { get; set; }
    
    [Inject]
    public ApplyLastHurraySignal ApplyLastHurraySignal { get; set; }
    
    [Inject]
    public BoardGoalDataModel BoardGoalDataModel { get; set; }
    
    [Inject]
    public BoardCreatureModel BoardCreatureModel { get; set; }
    
    [Inject]
    public BoardCompleteGameSignal CompleteGameSignal { get; set; }

    [Inject]
    public LevelResultVOFactory LevelResultVOFactory { get; set; }
    

    public override void OnRegister ()
    {
        List<BalancingBoardGoalVO> goals = this.BoardDataModel.BoardVo.BalancingVo.BoardSettings.GoalSettings.Goals;
        
        // Assumes at least one goal is configured; only the first goal is reflected in the
        // floater.
        BalancingBoardGoalVO goal = goals[0];
        
        string description = DescriptionForGoalType(goal.GoalType);
        Sprite sprite = SpriteForGoalType(goal);
        
        WinLevelFloaterContent.Description = description;
        WinLevelFloaterContent.GoalSprite = sprite;
        
        // The view invokes this when its window closes, so the last-hurray decision waits until
        // the player dismisses the floater.
        WinLevelFloaterContent.OnFloaterClosed = OnFloaterClosed;
    }
    
    void OnFloaterClosed()
    {
        // Set before the last-hurray check, so it holds on both branches.
        this.BoardDataModel.BoardVo.ProcessingStateVo.WinFloaterShown = true;

        bool lastHurraySatisfied = BoardHelper.isLastHurrayConditionsSatisfied(this.BoardDataModel, this.BoardGoalDataModel, this.BoardCreatureModel);

        if (lastHurraySatisfied) 
        {
            this.BoardDataModel.BoardVo.ProcessingStateVo.LastHurrayApplied = true;
            // Records the move count at the moment the last hurray starts; for example, with 18
            // moves made, 18 is stored.
            this.BoardDataModel.BoardVo.ProcessingStateVo.MoveMadeOnActivationOfLastHurray = 
                this.BoardDataModel.MovesMade;
            this.ApplyLastHurraySignal.Dispatch();
        } else
        {
            // When the last hurray conditions are not met, the level finishes directly as a win.
            LevelResultVO finishLevelVO = LevelResultVOFactory.GetResultVO(FinishLevelTypeEnum.Win);
            CompleteGameSignal.Dispatch(finishLevelVO);
        }
    }

    string DescriptionForGoalType(string goalType)
    {
        // Goal types without a branch here, such as bringTo, produce an empty description.
        string res = string.Empty;
        
        if (goalType == "collectPieces")
        {
            res = Localize.Text("collectBerries_winLevelFloater_desc", null);
        }
        else if (goalType == "activateCreature")
        {
            res = Localize.Text("meetSparky_winLevelFloater_desc", null);
        }
        else if (goalType == "findMiniMonsters")
        {
            res = Localize.Text("findLoopies_winLevelFloater_desc", null);
        }
        else if (goalType == "collect" || goalType == "collectStackedMiniMonsters")
        {
            res = Localize.Text("collectLoopies_winLevelFloater_desc", null);
        }
        else if (goalType == "jam")
        {
            res = Localize.Text("splashWater_winLevelFloater_desc", null);
        }
        else if (goalType == "reveal")
        {
            res = Localize.Text("reveal_winLevelFloater_desc", null);
        }
        
        return res;
    }

    Sprite SpriteForGoalType (BalancingBoardGoalVO goal)
    {
        string goalType = goal.GoalType;

        string spritePath = null;
        // Goal types with no case leave spritePath null, and that null is passed to the resources
        // service unchanged.
        switch (goalType)
        {
            case "collect":
            case "collectPieces":
            case "collectStackedMiniMonsters":
            case "bringTo": {
                // Collect-style goals take their icon path from their first part, so these goal
                // types must be BalancingCollectGoalVO instances with at least one part.
                BalancingCollectGoalVO cgVO = goal as BalancingCollectGoalVO;
                spritePath = cgVO.Parts[0].CollectTargetIcon;
                break;
            }
            case "findMiniMonsters":
            {
                spritePath = "Board/UI/Goals/icon_goal_mobil_minimonster_find";
                break;
            }
            case "jam":
            {
                spritePath = "Board/UI/Goals/icon_goal_mobil_jam";
                break;
            }
            case "reveal":  
            {
                BalancingCollectGoalVO cgVO = goal as BalancingCollectGoalVO;
                // Appends the first part's icon value to a fixed prefix; for example, a part icon
                // of "_blue" yields "Board/UI/Goals/icon_goal_mobil_reveal_blue".
                spritePath = "Board/UI/Goals/icon_goal_mobil_reveal" + cgVO.Parts[0].CollectTargetIcon; 
                break;
            }
            case "activateCreature":
            {
                spritePath = "Board/UI/Goals/icon_goal_mobil_tutorial";
                break;
            }
        }

        return this.ResourcesService.Get<Sprite>(spritePath);
    }

}
