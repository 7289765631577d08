/*
 * Runs the creature picker for a level. When board setup completes, it builds the list of offered
 * creatures and passes each one's evolve and usable flags to the view. It then auto-selects a
 * creature, focuses one silently, or opens the panel. Until a creature is selected, board clicks
 * reopen the panel. Closing the panel checks that the focused creature can be used on the board
 * and otherwise falls back to another creature. Evolution results are held from the evolve signal
 * until the evolve dialog closes, then swapped into the view. Opening the panel blocks board
 * input; closing it restores input and starts a board preview the first time.
 */
using System.Collections.Generic;
using Assets.Scripts.View.Board.Creatures;
using com.elroria.puzzlerone.common.extensions.logging.api;
using com.elroria.puzzlerone.common.extensions.logging.impl;
using com.elroria.puzzlerone.common.extensions.time.api;
using com.elroria.puzzlerone.common.extensions.time.impl;
using Com.ElroRia.CasualUI;
using strange.extensions.mediation.impl;
using UnityEngine;

public class CreatureSelectionMediator : Mediator
{
    [Inject]
    public CreatureSelectionView CreatureSelectionView { get; set; }

    [Inject]
    public BoardDataModel BoardDataModel { get; set; }

    [Inject]
    public BoardBalancingModel BoardBalancingModel { get; set; }

    [Inject]
    public CreatureFocusedSignal CreatureFocusedSignal { get; set; }

    [Inject]
    public CreatureSelectedSignal CreatureSelectedSignal { get; set; }

    [Inject]
    public FocusCreatureSignal FocusCreatureSignal { get; set; }

    [Inject]
    public ConfirmSelectedCreatureSignal SelectCreatureSignal { get; set; }

    [Inject]
    public RecommendedCreaturesHelper RecommendedCreaturesHelper { get; set; }

    [Inject]
    public CreatureHelper CreatureHelper { get; set; }

    [Inject]
    public BoardCreatureHelper BoardCreatureHelper { get; set; }

    [Inject]
    public BoardSetupCompletedSignal BoardSetupCompletedSignal { get; set; }

    [Inject]
    public GameStateModel GameStateModel { get; set; }

    [Inject]
    public TutorialModel TutorialModel { get; set; }

    [Inject]
    public ClientGameStateModel ClientGameStateModel { get; set; }

    [Inject]
    public CreatureInventoryModel CreatureInventoryModel { get; set; }

    [Inject]
    public StartBoardPreviewSignal StartBoardPreviewSignal { get; set; }

    [Inject]
    public CreatureEvolvedSignal CreatureEvolvedSignal { get; set; }

    [Inject]
    public BalancingCreatureModel BalancingCreatureModel { get; set; }

    [Inject]
    public ActivateCreatureSignal ActivateCreatureSignal { get; set; }

    [Inject]
    public BoardStateReadySignal BoardStateReadySignal { get; set; }

    [Inject]
    public BoardCreatureModel BoardCreatureModel { get; set; }

    [Inject]
    public CloseDialogSignal CloseDialogSignal { get; set; }

    [Inject]
    public OpenDialogSignal OpenDialogSignal { get; set; }

    [Inject]
    public PlaySoundEffectSignal PlaySoundEffectSignal { get; set; }

    /// <summary>
    /// Makes PreviewBoard dispatch StartBoardPreviewSignal at most once for the life of this
    /// mediator.
    /// </summary>
    private bool _boardPreviewed;
    /// <summary>
    /// Stays false while OnBoardSetupComplete does its first open or close, so that first
    /// transition plays no menu sound.
    /// </summary>
    private bool _initialized;
    /// <summary>
    /// Holds the first creature reported by CreatureEvolvedSignal since the evolve dialog last
    /// closed. It is kept through repeated evolutions so the view can still find its original list
    /// entry by reference.
    /// </summary>
    private CreatureVO _oldEvolveCreatureVo;
    /// <summary>
    /// Holds the newest max-level inventory entry for the evolving creature's id. Both evolve
    /// fields are cleared once applied in OnCloseDialog.
    /// </summary>
    private CreatureVO _newEvolveCreatureVo;

    /// <summary>
    /// CreatureFocusedSignal is not subscribed here. It is subscribed only at the end of
    /// OnBoardSetupComplete, so focus events raised before then never reach OnCreatureFocused
    /// through the signal.
    /// </summary>
    public override void OnRegister()
    {
        BoardSetupCompletedSignal.AddListener(OnBoardSetupComplete);
        CreatureEvolvedSignal.AddListener(OnCreatureEvolved);
        ActivateCreatureSignal.AddListener(OnCreatureClicked);
        CreatureSelectedSignal.AddListener(OnCreatureSelected);
        CloseDialogSignal.AddListener(OnCloseDialog);
        OpenDialogSignal.AddListener(OnOpenDialog);
    }

    public override void OnRemove()
    {
        BoardSetupCompletedSignal.RemoveListener(OnBoardSetupComplete);
        CreatureEvolvedSignal.RemoveListener(OnCreatureEvolved);
        ActivateCreatureSignal.RemoveListener(OnCreatureClicked);
        CreatureFocusedSignal.RemoveListener(OnCreatureFocused);
        CreatureSelectedSignal.RemoveListener(OnCreatureSelected);
        CloseDialogSignal.RemoveListener(OnCloseDialog);
        OpenDialogSignal.RemoveListener(OnOpenDialog);
    }

    private void OnBoardSetupComplete()
    {
        var creatureList = new List<CreatureVO>();
        // The tutorial part is looked up by the selected level's ordinal. If it names a creature,
        // only that creature's max-level inventory entry is offered.
        TutorialPartVO tutorialPartVo =
            TutorialModel.GetPartByLevelOrdinal(ClientGameStateModel.SelectedLevel.LevelOrdinal);
        if (tutorialPartVo != null && tutorialPartVo.SelectCreature != null)
        {
            creatureList.Add(
                CreatureInventoryModel.GetCreatureMaxLevelById(
                    tutorialPartVo.SelectCreature));
        }
        else
        {
            creatureList.AddRange(CreatureInventoryModel.GetAll());
        }
        UpdateCreatureList(creatureList);

        // There are three branches. A single creature is focused, confirmed and reported
        // board-ready, and the panel closes with no user input; a tutorial part naming a creature
        // always lands here. A retry start focuses the first creature and keeps the panel closed.
        // Any other start focuses the first creature and shows the panel. The last two branches
        // index creatureList[0], so the inventory must hold at least one creature.
        if (creatureList.Count == 1)
        {
            FocusCreatureSignal.Dispatch(creatureList[0]);
            SelectCreatureSignal.Dispatch(creatureList[0]);
            BoardStateReadySignal.Dispatch(ClientGameStateModel.SelectedLevel);
            // The argument is ignored; the call only closes the panel.
            OnCreatureFocused(null);
        }
        else if (ClientGameStateModel.LevelStartType == StartLevelTypeEnum.Retry)
        {
            FocusCreatureSignal.Dispatch(creatureList[0]);
            OnCreatureFocused(null);
        }
        else
        {
            FocusCreatureSignal.Dispatch(creatureList[0]);
            OpenCreatureSelection();
        }

        // Set after the branches so their open or close plays no sound. Later opens and closes do
        // play it.
        _initialized = true;
        CreatureFocusedSignal.AddListener(OnCreatureFocused);
    }

    /// <summary>
    /// Wraps each creature in a list item carrying evolve and usable flags, then replaces the
    /// view's whole list. With no argument, the whole inventory is used.
    /// </summary>
    private void UpdateCreatureList(List<CreatureVO> recommendedCreatures = null)
    {
        // Use all creatures if no list is supplied.
        if (recommendedCreatures == null)
        {
            recommendedCreatures = new List<CreatureVO>();
            recommendedCreatures.AddRange(CreatureInventoryModel.GetAll());
        }
        var itemList = new List<CreatureInventoryListItemVO>();
        // Evolve flags are computed only when more than 10 levels are completed. With 10 or fewer,
        // every item gets CanEvolve false whatever CreatureHelper would say.
        bool evolveStarted = GameStateModel.GetCompletedLevels().Count > 10;
        for (int i = 0; i < recommendedCreatures.Count; i++)
        {
            CreatureVO creatureVo = recommendedCreatures[i];

            var item = new CreatureInventoryListItemVO();
            item.CreatureVo = creatureVo;
            item.CanEvolve = evolveStarted ? CreatureHelper.CanCreatureEvolve(creatureVo) : false;
            item.CanUse = BoardCreatureHelper.CanUseCreatureAtBoard(creatureVo.BalancingCreature);

            itemList.Add(item);
        }

        CreatureSelectionView.SetAvailableCreatures(itemList);
    }

    private void OnCreatureFocused(CreatureVO creatureVo)
    {
        CloseCreatureSelection();
    }

    /// <summary>
    /// Once a board creature is selected, board clicks stop reopening the picker.
    /// </summary>
    private void OnCreatureSelected(BoardCreatureVO boardCreatureVo)
    {
        ActivateCreatureSignal.RemoveListener(OnCreatureClicked);
    }

    /// <summary>
    /// If several evolutions arrive before the evolve dialog closes, the old value stays the first
    /// object seen and the new value follows the latest. For example, A1 to A2 to A3 leaves old =
    /// A1 and new = A3, which matches the A1 entry the view still shows.
    /// </summary>
    private void OnCreatureEvolved(CreatureVO creatureVo)
    {
        if (_oldEvolveCreatureVo == null)
        {
            _oldEvolveCreatureVo = creatureVo;
        }
        _newEvolveCreatureVo = CreatureInventoryModel.GetCreatureMaxLevelById(creatureVo.BalancingCreature.Id);
    }

    private void OnCreatureClicked()
    {
        OpenCreatureSelection();
    }

    /// <summary>
    /// The two dialog-name checks are independent. On picker close with a usable focused creature,
    /// focus moves to that creature's current max-level inventory entry, which picks up any
    /// evolution. With an unusable one, the inventory is scanned for other usable creatures. With
    /// none found, or nothing focused, the panel is closed directly.
    /// </summary>
    private void OnCloseDialog(CloseDialogVO closeDialogVo)
    {
        if (closeDialogVo.DialogName == UIDialogConstants.CREATURE_SELECTION)
        {
            if (BoardCreatureModel.FocusedCreature != null)
            {
                bool canBeUsed = BoardCreatureHelper.CanUseCreatureAtBoard(BoardCreatureModel.FocusedCreature.BalancingCreature);
                if (canBeUsed)
                {
                    CreatureVO newCreatureVo =
                        CreatureInventoryModel.GetCreatureMaxLevelById(BoardCreatureModel.FocusedCreature.BalancingCreature.Id);
                    FocusCreatureSignal.Dispatch(newCreatureVo);
                }
                else
                {
                    var creatureList = new List<CreatureVO>();
                    creatureList.AddRange(CreatureInventoryModel.GetAll());
                    bool creatureFound = false;
                    // The loop does not stop at the first match. Every other usable creature is
                    // dispatched in inventory order, so the last dispatch is the last usable one.
                    for (int i = 0; i < creatureList.Count; i++)
                    {
                        CreatureVO creatureVo = creatureList[i];
                        if (creatureVo.BalancingCreature.Id !=
                            BoardCreatureModel.FocusedCreature.BalancingCreature.Id &&
                            BoardCreatureHelper.CanUseCreatureAtBoard(creatureVo.BalancingCreature))
                        {
                            FocusCreatureSignal.Dispatch(creatureVo);
                            creatureFound = true;
                        }
                    }
                    if (!creatureFound)
                    {
                        OnCreatureFocused(null);
                    }
                }
            }
            else
            {
                OnCreatureFocused(null);
            }
        }

        // After the evolve dialog closes, the panel hidden by OnOpenDialog comes back. Any
        // buffered evolution is swapped into its card, and every card's evolve flag is recomputed
        // against the star bank XP.
        if (closeDialogVo.DialogName == UIDialogConstants.EVOLVE_CREATURE)
        {
            CreatureSelectionView.Show();
            if (_oldEvolveCreatureVo != null && _newEvolveCreatureVo != null)
            {
                CreatureSelectionView.UpdateCreature(_oldEvolveCreatureVo, _newEvolveCreatureVo);
                CreatureSelectionView.UpdateEvolutionStatus(GameStateModel.StarBankAvailableXP, BalancingCreatureModel);
                _oldEvolveCreatureVo = null;
                _newEvolveCreatureVo = null;
            }
        }
    }

    /// <summary>
    /// Hides the picker while the evolve dialog is open; OnCloseDialog shows it again.
    /// </summary>
    private void OnOpenDialog(OpenDialogVO openDialogVo)
    {
        if (openDialogVo.DialogName == UIDialogConstants.EVOLVE_CREATURE)
        {
            CreatureSelectionView.Hide();
        }
    }

    private void PreviewBoard()
    {
        if (!_boardPreviewed)
        {
            StartBoardPreviewSignal.Dispatch();
            _boardPreviewed = true;
        }
    }

    /// <summary>
    /// Shows the panel and blocks board input while it is open.
    /// </summary>
    private void OpenCreatureSelection()
    {
        CreatureSelectionView.Show();
        BoardDataModel.InteractionEnabled = false;

        if (_initialized)
        {
            PlaySoundEffectSignal.Dispatch("UI_MenuOpen");
        }
    }

    /// <summary>
    /// Restores board input and, on the first close only, starts the board preview.
    /// </summary>
    private void CloseCreatureSelection()
    {
        CreatureSelectionView.Hide();
        BoardDataModel.InteractionEnabled = true;

        PreviewBoard();

        if (_initialized)
        {
            PlaySoundEffectSignal.Dispatch("UI_MenuClose");
        }
    }
}
