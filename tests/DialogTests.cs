/*
 * Drives the dialog system of the loaded main scene through its signals and checks the windows,
 * views, mediators, callbacks and log lines that follow. The constructor registers the scenes,
 * loads the main scene and runs two frames before it takes the first context, so every test starts
 * from a running scene. Open dispatches an OpenDialogVO on the OpenDialogSignal and runs one
 * frame. After that the window can be found by name through the CasualUIManager instance. Windows
 * are closed by invoking their close or action buttons, and the tests then check window counts,
 * close callbacks and the log.
 */
using System.Collections.Generic;
using System.Linq;
using Com.ElroRia.CasualUI;
using strange.extensions.context.impl;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class DialogTests : GameRun
{
    /// <summary>
    /// Dialog names used as window keys; the permissions name is the enum member's string form.
    /// </summary>
    private static readonly string ConnectionLost = UIDialogConstants.NO_SERVER_CONNECTION;
    private static readonly string Permissions = UIDialogEnum.AndroidReadWritePermissionDialog.ToString();

    private readonly MVCSContext context;

    /// <summary>The main scene loaded as the host loads it, started.</summary>
    public DialogTests()
    {
        Program.RegisterScenes();
        SceneManager.LoadScene(Program.MainScene);
        // The context is read only after two frames have run on the loaded scene.
        Frames(2);
        context = (MVCSContext)Context.firstContext;
    }

    private static CasualUIManager UI
    {
        get { return CasualUIManager.Instance; }
    }

    private void Open(OpenDialogVO vo)
    {
        context.injectionBinder.GetInstance<OpenDialogSignal>().Dispatch(vo);
        Frames(1);
    }

    private static IWindow Window(string name)
    {
        return UI.GetOpenWindow(name).GetComponent<IWindow>();
    }

    [Fact]
    public void ADialogOpensBySignalWithItsViewAndMediatorAndClosesByItsCloseButton()
    {
        CloseDialogVO closed = null;
        // The listener keeps the last CloseDialogVO, so the test can check which dialog the close
        // reported.
        context.injectionBinder.GetInstance<CloseDialogSignal>().AddListener(vo => closed = vo);

        // The null argument hands over no earlier dialog; the reconnect test passes one to have it
        // reopened.
        Open(new OpenDialogVO(ConnectionLost, new ConnectionLostVO(null), true));

        var view = UI.GetOpenWindow(ConnectionLost).GetComponentInChildren<ConnectionLostDialog>();
        Assert.NotNull(view.GetComponent<ConnectionLostDialogMediator>());
        Assert.Equal("The game server can't be reached. Please check your connection and try again.",
            view.GetComponentInChildren<TextMeshProUGUI>().text);
        // Only the opened dialog blocks input, so the count is one.
        Assert.Equal(1, UI.InputBlockingWindowsCount);

        Window(ConnectionLost).CloseButton.Invoke();
        // A frame runs after the close before the window, the visible count and the mediator's
        // removal line are checked.
        Frames(1);

        Assert.False(UI.ExistOpenWindow(ConnectionLost));
        Assert.Equal(0, UI.VisibleWindowsCount);
        Assert.Equal(ConnectionLost, closed.DialogName);
        Assert.Contains("ConnectionLostDialogMediator registered", Log);
        Assert.Contains("ConnectionLostDialogMediator removed", Log);
    }

    [Fact]
    public void ANameWithoutDescriptorOpensNothing()
    {
        // START_LEVEL_FLOATER has no window descriptor, so the open must create no window and only
        // log that fact.
        Open(new OpenDialogVO(UIDialogConstants.START_LEVEL_FLOATER, new GenericUIPropertiesVO(), true));

        Assert.False(UI.ExistOpenWindow(UIDialogConstants.START_LEVEL_FLOATER));
        Assert.Equal(0, UI.VisibleWindowsCount);
        Assert.Contains("No window descriptor for StartLevelFloater", Log);
    }

    [Fact]
    public void TheConnectionLostDialogReplacesTheOpenDialogAndReconnectOpensItAgain()
    {
        Open(new OpenDialogVO(Permissions, new GenericUIPropertiesVO(), null));
        // The permissions dialog's VO is kept so that a later Assert.Same can show the very same
        // object comes back after reconnecting.
        OpenDialogVO busy = UI.Properties.GetOpenDialogVo(Permissions);

        // Passing the busy VO into ConnectionLostVO hands the open dialog over; the permissions
        // window must be gone as soon as the connection-lost dialog opens.
        Open(new OpenDialogVO(ConnectionLost, new ConnectionLostVO(busy), true));
        Assert.False(UI.ExistOpenWindow(Permissions));

        // Reconnect closes the connection-lost dialog and reopens the handed-over dialog with its
        // original VO.
        Window(ConnectionLost).GetAction<IActionButton>(ConnectionLostDialog.ReconnectButtonId).Invoke();
        Frames(1);
        Assert.False(UI.ExistOpenWindow(ConnectionLost));
        Assert.Same(busy, UI.GetOpenDialogVo(Permissions));

        Window(Permissions).CloseButton.Invoke();
        Assert.False(UI.ExistOpenWindow(Permissions));
    }

    [Fact]
    public void AWindowTellsItsContentThatItCloses()
    {
        bool closed = false;
        Open(new OpenDialogVO(UIDialogConstants.WIN_LEVEL_FLOATER));
        // The callback can only be set after opening, because the content component exists only
        // once the window is open.
        UI.GetOpenWindow(UIDialogConstants.WIN_LEVEL_FLOATER).GetComponentInChildren<WinLevelFloaterContent>().OnFloaterClosed = () => closed = true;
        Assert.False(Window(UIDialogConstants.WIN_LEVEL_FLOATER).IsBlockerEnabled);

        // No frame runs between the close and the asserts, so both the content's callback and the
        // window's removal must happen within the close call.
        Window(UIDialogConstants.WIN_LEVEL_FLOATER).CloseButton.Invoke();

        Assert.True(closed);
        Assert.False(UI.ExistOpenWindow(UIDialogConstants.WIN_LEVEL_FLOATER));
    }

    [Fact]
    public void TheShopAndTheFriendsDialogOpenWithTheirContentAndClose()
    {
        string shop = UIDialogConstants.HARD_CURRENCY_SHOP;
        Open(new OpenDialogVO(shop, new GenericUIPropertiesVO(), true));
        int shopClosed = 0;
        // The counter shows that the subview's close callback runs exactly once for one press of
        // the close button.
        UI.GetOpenWindow(shop).GetComponentInChildren<HardCurrencyShopSubview>().SetOnCloseButton(() => shopClosed++);

        Window(shop).CloseButton.Invoke();
        Assert.Equal(1, shopClosed);
        Assert.False(UI.ExistOpenWindow(shop));

        string friends = UIDialogConstants.FACEBOOK_FRIENDS;
        Open(new OpenDialogVO(friends, new GenericUIPropertiesVO(), true));
        var view = UI.GetOpenWindow(friends).GetComponentInChildren<FacebookFriendsDialogSubview>();
        var texts = UI.GetOpenWindow(friends).GetComponentsInChildren<TextMeshProUGUI>().Select(t => t.text).ToList();
        Assert.Contains("Select all", texts);
        Assert.Contains("Send", texts);
        Assert.Contains("Finding friends...", texts);

        List<KeyValuePair<string, bool>> checkedFriends = null;
        view.SetFriendCollection(new FacebookUserCollection { new FacebookUser { Id = "1" }, new FacebookUser { Id = "2" } });
        view.OnFriendsChecked = friendsChecked => checkedFriends = friendsChecked;
        // Wiring CheckAllFriends into the select-all callback makes the toggle check every friend
        // in the collection set above. Turning it on must report both ids as checked, in the order
        // given.
        view.AllFriendsCheckCallback = check => view.CheckAllFriends(check, true);
        Window(friends).GetAction<IActionToggle>("SelectAll").IsOn = true;
        Assert.Equal(new[] { "1", "2" }, checkedFriends.Where(f => f.Value).Select(f => f.Key));

        Window(friends).CloseButton.Invoke();
        Frames(1);
        Assert.False(UI.ExistOpenWindow(friends));
        // The word Exception must not appear anywhere in the log, which covers every step of both
        // dialogs.
        Assert.DoesNotContain("Exception", Log);
    }
}
