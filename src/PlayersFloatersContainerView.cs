/*
 * Keeps floaters keyed by platform id and stack managers keyed by level ordinal. Both dictionaries
 * are exposed so the mediator can query them and place floaters. Each floater click is sent on as
 * a signal carrying the player's platform id.
 */
using System.Collections.Generic;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using UnityEngine;

public class PlayersFloatersContainerView : View
{
    public Signal<string> PlayerFloaterClickedSignal = new Signal<string>();

    private readonly Dictionary<string, PlayerFloaterView> _playerFloaters = new Dictionary<string, PlayerFloaterView>();
    private readonly Dictionary<int, FloaterStackManager> _playerStackManagers = new Dictionary<int, FloaterStackManager>();

    public Dictionary<string, PlayerFloaterView> PlayerFloaters { get { return _playerFloaters; } }
    public Dictionary<int, FloaterStackManager> PlayerStackManagers { get { return _playerStackManagers; } }

    public void AddPlayerFloater(string playerPlatformId, PlayerFloaterView playerFloaterView)
    {
        // A repeated platform id is ignored, and the floater registered first stays.
        if (_playerFloaters.ContainsKey(playerPlatformId))
        {
            return;
        }
        _playerFloaters.Add(playerPlatformId, playerFloaterView);
    }

    public void RemovePlayerFloater(string playerPlatformId)
    {
        if (!_playerFloaters.ContainsKey(playerPlatformId))
        {
            return;
        }

        var floater = _playerFloaters[playerPlatformId];
        // Destroys the floater's game object before dropping its entry, so a removed floater
        // disappears from the scene as well as from the lookup.
        Destroy(floater.gameObject);
        _playerFloaters.Remove(playerPlatformId);
    }

    public void RemovePlayerFloaters(List<string> playerPlatformIds)
    {
        // The caller passes its own list of ids, because each removal changes PlayerFloaters.
        foreach (string playerId in playerPlatformIds)
        {
            RemovePlayerFloater(playerId);
        }
    }

    public void AddPlayerstackManager(int levelOrdinal, FloaterStackManager floaterStackManager)
    {
        // Dictionary.Add throws on a repeated ordinal, so callers check
        // PlayerStackManagers.ContainsKey before calling this.
        _playerStackManagers.Add(levelOrdinal, floaterStackManager);
    }

    public void OnPlayerFloaterClick(string playerPlatformId)
    {
        // Floaters call this through their ClickHandlerAction, and listeners receive the clicked
        // platform id.
        PlayerFloaterClickedSignal.Dispatch(playerPlatformId);
    }
}
