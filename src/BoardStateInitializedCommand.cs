/*
 * Runs once the board state is initialized: it picks the creature to show, either the stored
 * preselection or a recommended one saved back to the model, then decides whether the player still
 * has to choose. It dispatches focus, an optional confirmation, preview start and board-ready
 * signals in that order, then board-setup-completed, and only after that marks the custom loading
 * screen as finished.
 */
using Com.ElroRia.CasualUI;
using strange.extensions.command.impl;

public class BoardStateInitializedCommand : Command
{
    /// <summary>
    /// Set by SetCreatureSelectionParams: true when the player must still pick a creature, false
    /// when one was confirmed automatically.
    /// </summary>
    bool _openCreatureSelectionPanel = false;

    [Inject] public BoardStateReadySignal BoardStateReadySignal { get; set; }

    [Inject] public BoardDataModel BoardDataModel { get; set; }

    [Inject] public CreatureInventoryModel CreatureInventoryModel { get; set; }

    [Inject] public FocusCreatureSignal FocusCreatureSignal { get; set; }

    [Inject] public ConfirmSelectedCreatureSignal SelectCreatureSignal { get; set; }

    [Inject] public StartBoardPreviewSignal StartBoardPreviewSignal { get; set; }

    [Inject] public BoardCreatureModel BoardCreatureModel { get; set; }

    [Inject] public RecommendedCreaturesHelper RecommendedCreaturesHelper { get; set; }

    [Inject] public BoardSetupCompletedSignal BoardSetupCompletedSignal { get; set; }

    [Inject] public OpenDialogSignal OpenDialogSignal { get; set; }

    public override void Execute()
    {
        HandleInitialGameState();
        HideLoadingScreen();
    }

    void HandleInitialGameState()
    {
        var creatures = CreatureInventoryModel.GetAll();


        var firstCreature = BoardCreatureModel.PreselectedCreature;
        if (firstCreature == null)
        {
            firstCreature = RecommendedCreaturesHelper.GetCreatureForBoard();

            // Saving the recommendation lets later reads of PreselectedCreature reuse it instead
            // of asking the helper again.
            BoardCreatureModel.PreselectedCreature = firstCreature;
        }

        var selected = false;
        // Selection stays open only with two or more creatures and no restriction; an inventory of
        // zero or one creature, or a restricted one, is confirmed automatically.
        if (creatures.Count > 1 && !RecommendedCreaturesHelper.IsCreatureSelectionRestricted(null))
        {
            selected = false;
        }
        else
        {
            selected = true;
        }

        SetCreatureSelectionParams(firstCreature, selected);
        BoardSetupCompletedSignal.Dispatch();
    }

    void SetCreatureSelectionParams(CreatureVO creatureVo, bool selected = true)
    {
        //focus card in bottom carousel
        FocusCreatureSignal.Dispatch(creatureVo);

        //Check if creature selection overlay is necessary, if creature is already selected, no need for it
        if (selected)
        {
            _openCreatureSelectionPanel = false;


            // Confirmation is dispatched before the preview and ready signals, so their listeners
            // run after the creature is selected.
            SelectCreatureSignal.Dispatch(creatureVo);
            StartBoardPreviewSignal.Dispatch();
            BoardStateReadySignal.Dispatch(BoardDataModel.SelectedLevel);
        }
        else
        {
            _openCreatureSelectionPanel = true;

            StartBoardPreviewSignal.Dispatch();
            BoardStateReadySignal.Dispatch(BoardDataModel.SelectedLevel);
        }
    }

    void HideLoadingScreen()
    {
        // Set last, after every setup signal has been dispatched.
        SceneLoader.Instance.CustomLoadingFinished = true;
    }
}
