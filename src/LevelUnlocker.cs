/*
 * Makes sure the player has reached a given level, as a React coroutine node. The first OnContinue
 * checks progress; if the level is not reached yet, it listens for server responses and calls the
 * cheat unlock. A PushGameState response swaps that listener for a game-state update listener.
 * Once an update shows the level reached, the node succeeds; otherwise a 180-second timeout in
 * scaled time fails it.
 */
using com.elroria.puzzlerone.map.bootstrap;
using React;
using strange.extensions.context.impl;
using UnityEngine;

public class LevelUnlocker : ReactCoroutine
{
	private LevelMapCheatHelper _levelMapCheatHelper;
	private LevelMapProgressHelper _levelMapProgressHelper;
	private ServerResponseSignal _serverResponseSignal;
	private GameStateModelUpdatedSignal _gameStateModelUpdatedSignal;

	private float _startTime;
	/// <summary>
	/// Guards the one-time check and unlock request in OnContinue; OnStart resets it for each run.
	/// </summary>
	private bool _unlockCheatChecked;

	private NodeResult _nextNodeResult;

	public int LevelOrdinal { get; set; }

	protected override NodeResult OnStart()
	{
		if (!SetInjects())
		{
			ReactLogger.LogError("Unlocking level: " + LevelOrdinal + " failed due to injects.", com.elroria.cyleNor.LogMessageType.AUTOTEST);
			return NodeResult.Failure;
		}

		_startTime = Time.time;
		_unlockCheatChecked = false;
		_nextNodeResult = NodeResult.Continue;
		ReactLogger.Log("Unlocking level: " + LevelOrdinal, com.elroria.cyleNor.LogMessageType.AUTOTEST);
		return NodeResult.CallAgainThisFrame;
	}

	protected override NodeResult OnContinue()
	{
		float time = Time.time;
		if (!_unlockCheatChecked)
		{
			// Set first so the unlock is requested only once, even while the node waits for the
			// server.
			_unlockCheatChecked = true;
			if (IsLevelUnlocked())
			{
				ReactLogger.Log("Level " + LevelOrdinal + " is already unlocked.", com.elroria.cyleNor.LogMessageType.AUTOTEST);
				_nextNodeResult = NodeResult.Success;
			}
			else
			{
				// The listener is added before the unlock call, so a response raised during the
				// call is still heard.
				_serverResponseSignal.AddListener(OnServerResponse);
				_levelMapCheatHelper.UnlockLevel(LevelOrdinal);
			}
		}
		else if (_nextNodeResult != NodeResult.Success && (time - _startTime) > 180f)
		{
			ReactLogger.LogError("Failed to unlock level " + LevelOrdinal + " (timeout " + 180f + "s)", com.elroria.cyleNor.LogMessageType.AUTOTEST);
			_nextNodeResult = NodeResult.Failure;
		}

		return _nextNodeResult;
	}

	private void OnServerResponse(ServerResponseEnum serverResponseEnum, bool isSuccess)
	{
		// Only the response type is checked. A push with isSuccess false also moves on to waiting
		// for the game state, and the timeout ends that wait.
		if (serverResponseEnum == ServerResponseEnum.PushGameState)
		{
			_serverResponseSignal.RemoveListener(OnServerResponse);
			_gameStateModelUpdatedSignal.AddListener(OnGameStateModelUpdated);
		}
	}

	private void OnGameStateModelUpdated(GameStateModelUpdateEnum update)
	{
		// An update that does not yet show the level reached keeps the listener in place for the
		// next update.
		if (update == GameStateModelUpdateEnum.GameState && IsLevelUnlocked())
		{
			_gameStateModelUpdatedSignal.RemoveListener(OnGameStateModelUpdated);
			ReactLogger.Log("Level " + LevelOrdinal + " unlocked.", com.elroria.cyleNor.LogMessageType.AUTOTEST);
			_nextNodeResult = NodeResult.Success;
		}
	}

	private bool IsLevelUnlocked()
	{
		// Reached means the player's current level ordinal is at or past the target; e.g. current
		// 12 with target 10 counts as unlocked.
		return _levelMapProgressHelper.GetPlayerCurrentLevel().LevelOrdinal >= LevelOrdinal;
	}

	protected override void OnFinish()
	{
		// Listeners are removed before CleanInjects nulls the signals their handlers use.
		if (_serverResponseSignal != null)
		{
			_serverResponseSignal.RemoveListener(OnServerResponse);
		}
		if (_gameStateModelUpdatedSignal != null)
		{
			_gameStateModelUpdatedSignal.RemoveListener(OnGameStateModelUpdated);
		}
		CleanInjects();
		base.OnFinish();
	}

	private bool SetInjects()
	{
		GameObject mapGO = GameObject.Find("LevelMapContext");
		if (mapGO != null)
		{
			var levelMapBootstrap = mapGO.GetComponent<LevelMapContextBootstrap>();
			var levelMapContext = levelMapBootstrap.context as LevelMapContext;

			_levelMapCheatHelper = levelMapContext.injectionBinder.GetInstance<LevelMapCheatHelper>();
			_levelMapProgressHelper = levelMapContext.injectionBinder.GetInstance<LevelMapProgressHelper>();
			_serverResponseSignal = levelMapContext.injectionBinder.GetInstance<ServerResponseSignal>();
			_gameStateModelUpdatedSignal = levelMapContext.injectionBinder.GetInstance<GameStateModelUpdatedSignal>();
			return true;
		}
		return false;
	}

	private void CleanInjects()
	{
		_levelMapCheatHelper = null;
		_levelMapProgressHelper = null;
		_serverResponseSignal = null;
		_gameStateModelUpdatedSignal = null;
	}
}
