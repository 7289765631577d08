/*
 * Reacts when the selected creature reaches full charge by playing its fully-charged animation and
 * showing the board border glow. Tutorial state then decides whether the fully-charged dialog step
 * runs and whether the board background is dimmed.
 */
using BoardBootstrap.UnityHelper;
using UnityEngine;
using strange.extensions.command.impl;

public class CreatureFullyChargedCommand : Command
{
    [Inject]
    public BoardCreatureModel BoardCreatureModel { get; set; }

    [Inject]
    public AnimateCreatureSignal AnimateCreatureSignal { get; set; }

    [Inject]
    public ShowBoardBorderGlowSignal ShowBoardBorderGlowSignal { get; set; }
    
    [Inject]
    public TutorialModel TutorialModel { get; set; }

    public override void Execute()
    {
        var creature = BoardCreatureModel.SelectedCreature;
        AnimateCreatureSignal.Dispatch(CreatureAnimationEnum.FullyCharged, creature.CreatureVo);
        ShowBoardBorderGlowSignal.Dispatch();
        
        // The dialog step runs when no tutorial step is active, or when the active step is the one
        // completed by a full charge.
        if (TutorialModel.ActiveStep == null || TutorialModel.ActiveStep.CompleteType == TutorialStepCompleteTriggerEnum.CreatureFullyCharged)
        {
            ShowFullyChargedDialog();
        }
        
        // Dimming is skipped while a tutorial step with an overlay is active.
        if (!HasActiveTutorialOverlay())
        {
            BoardBackgroundDimming.SetDimming(true, true);
        }
    }

    private void ShowFullyChargedDialog()
    {
    }
    
    private bool HasActiveTutorialOverlay()
    {
        return TutorialModel.ActiveStep != null &&
               TutorialModel.ActiveStep.HasOverlay();
    }
}
