/*
 * Drives the board scene's tutorial dialogs through that scene's signals and checks the windows in
 * CasualUIManager. The constructor starts the host and selects level 1 in ClientGameStateModel
 * before creating a BoardBootstrap, whose context hands out the signals. Show dispatches a step
 * and waits a frame, and View and Continue then look up the open window by its dialog name.
 */
using Com.ElroRia.CasualUI;
using com.elroria.puzzlerone.board.bootstrap;
using strange.extensions.context.impl;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The tutorial dialogs, shown by the board scene's context beside the main scene.
/// </summary>
public class TutorialDialogTests : HostRun
{
    private MVCSContext board;

    public TutorialDialogTests()
    {
        StartHost(ClosedPort());
        Get<ClientGameStateModel>().SelectedLevel = new LevelMapLevelBalancingVO
        {
            LevelOrdinal = 1,
            BalancingLevelVo = new BoardLevelVO("Config/Boards/level_1", 1, null, 1, 1)
        };
        // Signals come from the board context's injectionBinder, not from the host's.
        board = (MVCSContext)new GameObject("BoardContext", typeof(com.elroria.puzzlerone.board.bootstrap.BoardBootstrap)).GetComponent<com.elroria.puzzlerone.board.bootstrap.BoardBootstrap>().context;
    }

    private static CasualUIManager UI
    {
        get { return CasualUIManager.Instance; }
    }

    private void Show(TutorialDialogVO dialog, int cutouts)
    {
        var step = new TutorialStepVO { Dialog = dialog };
        // Cutouts are empty VOs; only their count matters, and the test shows one or more enable
        // the dialog's Image while zero leaves it disabled.
        for (int i = 0; i < cutouts; i++) step.Cutouts.Add(new TutorialCutoutVO());
        board.injectionBinder.GetInstance<TutorialShowDialogSignal>().Dispatch(step);
        // One frame lets the window open before it is looked up.
        Frames(1);
    }

    private static TutorialDialog View(string dialog)
    {
        return UI.GetOpenWindow(dialog).GetComponentInChildren<TutorialDialog>();
    }

    private static IActionButton Continue(string dialog)
    {
        // Yields null when the window has no continue action, as for a text-only dialog.
        return UI.GetOpenWindow(dialog).GetComponent<IWindow>().GetAction<IActionButton>(TutorialDialog.ContinueButtonId);
    }

    [Fact]
    public void AStepsDialogOpensOfTheKindTheStepAsksForAndClosesWhenTheTutorialHidesIt()
    {
        int pressed = 0;
        board.injectionBinder.GetInstance<TutorialDialogButtonTriggeredSignal>().AddListener(() => pressed++);
        var hide = board.injectionBinder.GetInstance<TutorialHideDialogTriggeredSignal>();

        // An AnimationId picks TUTORIAL_WITH_ANIM, ShowButton alone picks TUTORIAL_WITH_BTN, and
        // neither picks TUTORIAL_WITH_TEXT.
        Show(new TutorialDialogVO { Text = "tutorial_swipe", AnimationId = "swipe", ShowButton = true }, 1);
        Assert.Equal("tutorial_swipe", View(UIDialogConstants.TUTORIAL_WITH_ANIM).GetComponentInChildren<TextMeshProUGUI>().text);
        Assert.True(View(UIDialogConstants.TUTORIAL_WITH_ANIM).GetComponentInChildren<Image>().enabled);
        Continue(UIDialogConstants.TUTORIAL_WITH_ANIM).Invoke();
        // Invoking continue only dispatches the button signal; the window stays open until the
        // hide signal.
        Assert.Equal(1, pressed);
        hide.Dispatch();
        Frames(1);
        Assert.False(UI.ExistOpenWindow(UIDialogConstants.TUTORIAL_WITH_ANIM));

        Show(new TutorialDialogVO { Text = "tutorial_match", ShowButton = true }, 0);
        Assert.False(View(UIDialogConstants.TUTORIAL_WITH_BTN).GetComponentInChildren<Image>().enabled);
        Continue(UIDialogConstants.TUTORIAL_WITH_BTN).Invoke();
        Assert.Equal(2, pressed);

        // Opening the text dialog leaves the button dialog open, so a single hide must close both
        // and leave no visible windows.
        Show(new TutorialDialogVO { Text = "tutorial_goal" }, 2);
        Assert.Null(Continue(UIDialogConstants.TUTORIAL_WITH_TEXT));
        hide.Dispatch();
        Frames(1);
        Assert.False(UI.ExistOpenWindow(UIDialogConstants.TUTORIAL_WITH_BTN));
        Assert.False(UI.ExistOpenWindow(UIDialogConstants.TUTORIAL_WITH_TEXT));
        Assert.Equal(0, UI.VisibleWindowsCount);
    }
}
