/*
 * Drives a friend-picker dialog panel: it forwards tab clicks, search text, "select all" toggling
 * and per-friend check changes to callbacks a mediator assigns, and it pushes collections,
 * filters, loading state and titles back into the embedded friend list and the host window. The
 * window calls OnAttachToWindow to hand over the window and its "SelectAll" toggle and "Send"
 * button; Start, OnDestroy and the toggle and button setters use those objects without null
 * checks. Awake hides every tab and both hearts until SetDisplayedCollections reveals tabs.
 */
using Com.ElroRia.CasualUI;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using strange.extensions.mediation.impl;
using System.Collections.Generic;
using TMPro;



public class FacebookFriendsDialogSubview : View, IWindowListener
{

    [SerializeField]
    private FacebookFriendsList friendlist;
    [SerializeField]
    private InputField inputSearch;

    [SerializeField]
    private Button buttonAll;
    [SerializeField]
    private Button buttonIngame;
    [SerializeField]
    private Button buttonInvitables;
	
    [SerializeField]
    private Image tabAll;
    [SerializeField]
    private Image tabIngame;
    [SerializeField]
    private Image tabInvitables;

    [SerializeField]
    private TextMeshProUGUI descriptionText;
    [SerializeField]
    private TextMeshProUGUI allFriendsTabText;
    [SerializeField]
    private TextMeshProUGUI littleLostFriendsTabText;
    [SerializeField]
    private TextMeshProUGUI gameFriendsTabText;
    [SerializeField]
    private Text searchFriendsText;
    [SerializeField]
    private TextMeshProUGUI findingFriendsText;
    [SerializeField]
    private TextMeshProUGUI noFriendsHereText;

    [SerializeField]
    private Image HeartLeft;
    [SerializeField]
    private Image HeartRight;

    private IWindow _window;
    private IActionToggle _allToggle;
    private IActionButton _sendButton;

    /// <summary>
    /// Stored here and wrapped by OnAllToggleClick rather than put on the toggle directly, so that
    /// UpdateAllCheck can detach and reattach the toggle listener without losing the caller's
    /// callback.
    /// </summary>
    private UnityAction<bool> _allFriendsCheckCallback;

    public UnityAction<FriendCollectionType> FriendTabCallback { get; set; }

    public UnityAction<bool> AllFriendsCheckCallback
    {
        set
        {
            _allFriendsCheckCallback = value;
        }
    }

    /// <summary>
    /// Each assignment adds one more listener to the search field instead of replacing the earlier
    /// one; all of them are removed together in OnDestroy.
    /// </summary>
    public UnityAction<string> OnSearchInputCallback
    {
        set
        {
            if (inputSearch != null)
            {
                inputSearch.onValueChange.AddListener(value);
            }
        }
    }

    protected override void Awake()
    {
        base.Awake();
        SetDisplayedCollections((int)FriendCollectionType.None);
    }

    protected override void Start()
    {
        base.Start();

        buttonAll.onClick.AddListener(() => { OnTabButtonClick(buttonAll); });
        buttonIngame.onClick.AddListener(() => { OnTabButtonClick(buttonIngame); });
        buttonInvitables.onClick.AddListener(() => { OnTabButtonClick(buttonInvitables); });

        // Needs _allToggle from OnAttachToWindow to be set before Start runs.
        _allToggle.Listener = OnAllToggleClick;

        allFriendsTabText.text = Localize.Text("askForLives_askForLivesMultiFriendSelectorDialog_allFriends");
        littleLostFriendsTabText.text = Localize.Text("askForLives_askForLivesMultiFriendSelectorDialog_alittlelostfriends");
        gameFriendsTabText.text = Localize.Text("askForLives_askForLivesMultiFriendSelectorDialog_gameFriends");
        searchFriendsText.text = Localize.Text("askForLives_askForLivesMultiFriendSelectorDialog_search");
        findingFriendsText.text = Localize.Text("askForLives_askForLivesMultiFriendSelectorDialog_findingFriends");
        noFriendsHereText.text = Localize.Text("askForLives_askForLivesMultiFriendSelectorDialog_noFriends");
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();

        buttonAll.onClick.RemoveAllListeners();
        buttonIngame.onClick.RemoveAllListeners();
        buttonInvitables.onClick.RemoveAllListeners();

        _allToggle.Listener = null;
        inputSearch.onValueChange.RemoveAllListeners();
    }

    /// <summary>
    /// Checks or clears every friend in the list, then syncs the toggle and bar with a matching
    /// count. For example, checking 12 friends passes 12, so the toggle turns on; clearing passes
    /// 0.
    /// </summary>
    public void CheckAllFriends(bool check, bool resetBar)
    {
        if (friendlist != null)
        {
            friendlist.CheckAllFriends(check, resetBar);

            UpdateAllCheck(check ? friendlist.Count : 0, resetBar);
        }
    }

    /// <summary>
    /// Unlike CheckAllFriends, the toggle's current state decides, and the toggle and progress bar
    /// are not updated.
    /// </summary>
    public void CheckAllFriendsIfToggle(bool resetBar)
    {
        if (friendlist != null)
        {
            // only check friends if "all" toggle is on!
            friendlist.CheckAllFriends(_allToggle.IsOn, resetBar);
        }
    }

    /// <summary>
    /// The listener is cleared around the IsOn write so that this programmatic change cannot reach
    /// OnAllToggleClick and report a user action back through the check callback. With 12 friends,
    /// selected 12 turns the toggle on and selected 5 turns it off. With an empty list the toggle
    /// is disabled and IsOn keeps its old value.
    /// </summary>
    public void UpdateAllCheck(int selected, bool resetBar)
    {
        if (friendlist != null)
        {
            // update "all" button state (enable it if friend collection has entries, check if all entries are checked)
            _allToggle.Listener = null;
            _allToggle.Enable = friendlist.Count > 0;
            if (friendlist.Count > 0)
            {
                _allToggle.IsOn = (selected) == friendlist.Count;
            }
            _allToggle.Listener = OnAllToggleClick;

            // update progress bar
            friendlist.UpdateProgressBar(selected, resetBar);
        }
    }

    public void SetTitleText(string title)
    {
        if (_window != null)
        {
            _window.Title = title;
        }
    }

    public void SetDescriptionText(string description)
    {
        if (descriptionText != null)
        {
            descriptionText.text = description;
        }
    }

    /// <summary>
    /// Highlights one tab image for a flag value. When several flags are set, All wins over Ingame,
    /// which wins over Invitables; Ingame|Invitables shows only the Ingame tab. If none match,
    /// every tab image keeps its current state.
    /// </summary>
    public void ShowTab(FriendCollectionType type)
    {
        bool all = (type & FriendCollectionType.All) == FriendCollectionType.All;
        bool ingame = (type & FriendCollectionType.Ingame) == FriendCollectionType.Ingame;
        bool invitables = (type & FriendCollectionType.Invitables) == FriendCollectionType.Invitables;

        if (all)
        {
            tabAll.enabled = true;
            tabIngame.enabled = false;
            tabInvitables.enabled = false;
        }
        else if(ingame)
        {
            tabAll.enabled = false;
            tabIngame.enabled = true;
            tabInvitables.enabled = false;
        }
        else if(invitables)
        {
            tabAll.enabled = false;
            tabIngame.enabled = false;
            tabInvitables.enabled = true;
        }
    }

    /// <summary>
    /// Takes the flags as an int and casts them back. None hides all three tabs and the hearts. Any
    /// other value only activates the matching tabs and never deactivates one, so calling with
    /// Ingame after All leaves both shown.
    /// </summary>
    public void SetDisplayedCollections(int type)
    {
        if (type == (int)FriendCollectionType.None)
        {
            tabAll.gameObject.SetActive(false);
            tabIngame.gameObject.SetActive(false);
            tabInvitables.gameObject.SetActive(false);
            SetHeartsOn(false);
        }
        else
        {
            bool all = ((FriendCollectionType)type & FriendCollectionType.All) == FriendCollectionType.All;
            bool ingame = ((FriendCollectionType)type & FriendCollectionType.Ingame) == FriendCollectionType.Ingame;
            bool invitables = ((FriendCollectionType)type & FriendCollectionType.Invitables) == FriendCollectionType.Invitables;

            if (all)
            {
                tabAll.gameObject.SetActive(true);
            }

            if (ingame)
            {
                tabIngame.gameObject.SetActive(true);
            }

            if (invitables)
            {
                tabInvitables.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Clearing the text when disabling changes the field's value, so the listeners added through
    /// OnSearchInputCallback can receive an empty search string.
    /// </summary>
    public void SetSearchInputEnabled(bool enabled)
    {
        if (inputSearch != null)
        {
            inputSearch.enabled = enabled;
            if (!enabled)
            {
                inputSearch.text = string.Empty;
            }

        }
    }

    public void SetNameFilter(string name)
    {
        if (friendlist != null)
        {
            friendlist.SetNameFilter(name);
        }
    }

    public void SetIsLoadingFriends(bool loading)
    {
        if (friendlist != null)
        {
            friendlist.SetIsLoading(loading);
        }
    }

    public void SetFriendCollection(FacebookUserCollection collection)
    {
        if (friendlist != null)
        {
            friendlist.SetFriendCollection(collection);
        }
    }

    /// <summary>
    /// Both setters rely on the actions fetched in OnAttachToWindow and replace any earlier
    /// listener.
    /// </summary>
    public void SetOnConfirmButton(UnityAction action)
    {
        _sendButton.Listener = action;
    }

    public void SetOnCloseButton(UnityAction action)
    {
        _window.CloseButton.Listener = action;
    }

    /// <summary>
    /// Maps the clicked button to its collection type. An unmatched button gives None, and the
    /// callback still fires with that value.
    /// </summary>
    private void OnTabButtonClick(Button button)
    {
        FriendCollectionType type = FriendCollectionType.None;

        if (button == buttonAll)
        {
            type = FriendCollectionType.All;
        }
        else if(button == buttonIngame)
        {
            type = FriendCollectionType.Ingame;
        }
        else if(button == buttonInvitables)
        {
            type = FriendCollectionType.Invitables;
        }
        if (FriendTabCallback != null)
        {
            FriendTabCallback(type);
        }
    }

    private void OnAllToggleClick(bool value)
    {
        if (_allFriendsCheckCallback != null)
        {
            _allFriendsCheckCallback(value);
        }
    }

    public void SetHeartsOn(bool value)
    {
        if(HeartLeft != null)
        {
            HeartLeft.gameObject.SetActive(value);
        }
        if (HeartRight != null)
        {
            HeartRight.gameObject.SetActive(value);
        }
    }

    /// <summary>
    /// Reads and writes the friend list's callback directly, with no null check on friendlist,
    /// unlike most other forwarding members here.
    /// </summary>
    public UnityAction<List<KeyValuePair<string, bool>>> OnFriendsChecked
    {

        get
        {
            return friendlist.OnCellsChecked;
        }

        set
        {

            friendlist.OnCellsChecked = value;
        }

    }

    public void SetProgressBarLoca(string loca)
    {

        friendlist.ProgressBarLocalizationTextId = loca;

    }

    /// <summary>
    /// Looks up the action controls by their ids "SelectAll" and "Send" and gives both localized
    /// labels. Start, OnDestroy and the confirm and close setters depend on the references stored
    /// here.
    /// </summary>
    public void OnAttachToWindow(IWindow window)
    {
        _window = window;
        _allToggle = _window.GetAction<IActionToggle>("SelectAll");
        _sendButton = _window.GetAction<IActionButton>("Send");
        _allToggle.Text = Localize.Text("askForLives_askForLivesMultiFriendSelectorDialog_selectAll");
        _sendButton.Text = Localize.Text("askForLives_askForLivesMultiFriendSelectorDialog_send");
    }

    public void OnWindowVisibilityChanged(bool visible)
    {
        
    }

    public void OnCloseWindow()
    {
        
    }

    public void OnAnimationEvent(string eventText)
    {
        
    }

}
