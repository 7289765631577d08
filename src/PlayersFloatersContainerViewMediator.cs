/*
 * Builds floaters and per-level stacks from the player model and keeps them in step with injected
 * signals. A movement update or a Facebook connect adds any missing floaters, then moves each
 * friend floater whose level changed. A disconnect removes every floater except the player's own.
 * Tapping a friend's floater sends a life request or expands that level's stack, and a map touch
 * collapses it. _expandedOrdinal records the expanded stack between these handlers.
 */
using System.Collections.Generic;
using System.Linq;
using com.elroria.cyleNor;
using strange.extensions.mediation.impl;
using UnityEngine;
using Object = UnityEngine.Object;

public class PlayersFloatersContainerViewMediator : Mediator
{
    [Inject] public PlayersFloatersContainerView View { get; set; }
    [Inject] public FBSendLifeRequestSignal FBSendLifeRequestSignal { get; set; }
    [Inject] public LevelMapLayoutModel LevelMapLayoutModel { get; set; }
    [Inject] public LevelMapPlayerModel LevelMapPlayerModel { get; set; }
    [Inject] public UpdatePlayerEntitiesMovementSignal UpdatePlayerEntitiesMovementSignal { get; set; }
    [Inject] public LevelMapProgressHelper LevelMapProgressHelper { get; set; }
    [Inject] public MapTouchedSignalSignal MapTouchedSignalSignal { get; set; }
    [Inject] public DisconnectFacebookSuccessSignal DisconnectFacebookSuccessSignal { get; set; }
    [Inject] public ConnectFacebookSuccessSignal ConnectFacebookSuccessSignal { get; set; }
    

    /// <summary>
    /// Zero means no stack is expanded. The checks use &gt; 0, so a level with ordinal 0 is never
    /// collapsed from here.
    /// </summary>
    private int _expandedOrdinal = 0;
    

    public override void OnRegister()
    {
        // Floaters are built before any listener is attached, and OnRemove detaches the same five
        // listeners.
        AddPlayerFloaters();
        View.PlayerFloaterClickedSignal.AddListener(PlayerFloaterClickedHandler);
        UpdatePlayerEntitiesMovementSignal.AddListener(OnPlayerMovementUpdate);
        MapTouchedSignalSignal.AddListener(OnMapTouchedHandler);
        ConnectFacebookSuccessSignal.AddListener(OnPlayerMovementUpdate);
        DisconnectFacebookSuccessSignal.AddListener(RemoveFriendFloaters);
        
    }

    public override void OnRemove()
    {
        View.PlayerFloaterClickedSignal.RemoveListener(PlayerFloaterClickedHandler);
        UpdatePlayerEntitiesMovementSignal.RemoveListener(OnPlayerMovementUpdate);
        MapTouchedSignalSignal.RemoveListener(OnMapTouchedHandler);
        ConnectFacebookSuccessSignal.RemoveListener(OnPlayerMovementUpdate);
        DisconnectFacebookSuccessSignal.RemoveListener(RemoveFriendFloaters);
    }

    /// <summary>
    /// Collect friends and remove them
    /// </summary>
    private void RemoveFriendFloaters()
    {
        // Ids are collected first, because removing floaters while enumerating PlayerFloaters
        // would break the enumeration.
        List<string> playersToRemove = new List<string>();

        foreach (var playerPair in View.PlayerFloaters)
        {
            PlayerFloaterView floater = playerPair.Value;
            // The player's own floater is kept, and only friends are removed.
            if (floater.IsMe)
            {
                continue;
            }

            playersToRemove.Add(playerPair.Key);
        }

        View.RemovePlayerFloaters(playersToRemove);
    }

    /// <summary>
    /// Gives each player on the map who has no floater one, standing in the stack over the player's level; the
    /// player's own floater stays when a login gives the player a platform id.
    /// </summary>
    private void AddPlayerFloaters()
    {
        foreach (LevelMapPlayerVO player in LevelMapPlayerModel.Players)
        {
            if (View.PlayerFloaters.ContainsKey(player.PlatformId) || (player.IsMyPlayer && View.PlayerFloaters.Values.Any(floater => floater.IsMe)))
            {
                continue;
            }

            var playerFloater = ((GameObject)Object.Instantiate(Resources.Load("LevelMap/PlayerFloater"))).GetComponent<PlayerFloaterView>();
            playerFloater.PlatformId = player.PlatformId;
            playerFloater.Ordinal = player.CurrentLevelOrdinal;
            playerFloater.IsMe = player.IsMyPlayer;
            playerFloater.ClickHandlerAction = View.OnPlayerFloaterClick;
            View.AddPlayerFloater(player.PlatformId, playerFloater);

            // Each level ordinal gets one stack, created on first use. It is placed at the first
            // point of that level's transition path, computed for this floater's container size.
            if (!View.PlayerStackManagers.ContainsKey(player.CurrentLevelOrdinal))
            {
                var stack = ((GameObject)Object.Instantiate(Resources.Load("LevelMap/FloaterStack"))).GetComponent<FloaterStackManager>();
                stack.transform.SetParent(View.transform);
                stack.transform.position = LevelMapProgressHelper.GetLevelTransitionPath(player.CurrentLevelOrdinal, playerFloater.GetContainerSize())[0];
                View.AddPlayerstackManager(player.CurrentLevelOrdinal, stack);
            }
            // AddFloater parents the floater under the stack and re-lays out the column.
            View.PlayerStackManagers[player.CurrentLevelOrdinal].AddFloater(playerFloater);
            CyleNor.Log("Floater of " + (player.IsMyPlayer ? "the player" : "friend " + player.PlatformId) + " over level " + player.CurrentLevelOrdinal, LogMessageType.UI);
        }
    }

    private void OnPlayerMovementUpdate()
    {
        // New players get their floaters before positions are compared.
        AddPlayerFloaters();

        foreach (var playerPair in View.PlayerFloaters)
        {
            PlayerFloaterView playerFloater = playerPair.Value;
            // The player's own floater is never moved by this handler.
            if (playerFloater.IsMe)
            {
                continue;
            }

            var player = LevelMapPlayerModel.GetPlayerByPlatformId(playerFloater.PlatformId);
            // A friend moves only when the model's level differs from the Ordinal stored on the
            // floater.
            if (playerFloater.Ordinal.Equals(player.CurrentLevelOrdinal))
            {
                continue;
            }

            MovePlayerFloater(playerFloater, player.CurrentLevelOrdinal);
        }
    }

    private void MovePlayerFloater(PlayerFloaterView playerFloater, int nextLevelOrdinal)
    {
        // The floater animates along the path to the next level, computed for its own container
        // size.
        playerFloater.MovePlayerFloater(LevelMapProgressHelper.GetLevelTransitionPath(nextLevelOrdinal, playerFloater.GetContainerSize()));
    }
   
    private void PlayerFloaterClickedHandler(string facebookUserId)
    {
        LevelMapPlayerVO player = LevelMapPlayerModel.GetPlayerByPlatformId(facebookUserId);

        // Clicks on unknown ids or on the player's own floater do nothing.
        if (player == null) return;
        if (player != null && player.IsMyPlayer) return;

        LevelMapLevelBalancingVO level = LevelMapLayoutModel.GetLevelByOrdinal(player.CurrentLevelOrdinal);
        List<LevelMapPlayerVO> players = LevelMapPlayerModel.GetPlayersForLevel(level);
        int count = players.Count;

        // A friend alone on a level gets a life request straight away, since there is no stack to
        // expand.
        if (count == 1)
        {
            if (!string.IsNullOrEmpty(facebookUserId))
            {
                FBSendLifeRequestSignal.Dispatch(new List<string> { facebookUserId } );
            }
        }
        else
        {
            // For example, a first tap on a friend in a three-floater stack on level 5 expands it.
            // A later tap on any floater there sends that friend a life request.
            if (level.LevelOrdinal == _expandedOrdinal) // double tap
            {
                if (!string.IsNullOrEmpty(facebookUserId))
                {
                    FBSendLifeRequestSignal.Dispatch(new List<string> { facebookUserId } );
                }
            }
            else
            {
                // The stack that was expanded before is collapsed before the new one expands, so
                // at most one is open through this handler.
                if (_expandedOrdinal > 0)
                {
                    View.PlayerStackManagers[_expandedOrdinal].AnimateColapseStack();
                }
                _expandedOrdinal = level.LevelOrdinal;
                View.PlayerStackManagers[_expandedOrdinal].AnimateExpandStack();
            }
        }
    }

	private void OnMapTouchedHandler()
	{
		if (_expandedOrdinal > 0)
		{
            View.PlayerStackManagers[_expandedOrdinal].AnimateColapseStack();
            // Resetting to 0 makes the next tap on a shared stack expand it again rather than send
            // a request.
            _expandedOrdinal = 0;
		}
	}
}
