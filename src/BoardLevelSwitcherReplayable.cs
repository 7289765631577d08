/*
 * Opens a level from the level map so that a replay is written as it is played, as a React
 * coroutine node. It uses the same sequence as the plain level switch: resolve map services,
 * refill lives, and preload the level's asset bundles with a 30-second timeout. After a successful
 * preload, it dispatches a request to start writing a replay under the bot replay file name
 * instead of a plain level-start request.
 */
using com.elroria.puzzlerone.map.bootstrap;
using strange.extensions.context.impl;
using React;
using com.elroria.puzzlerone.common.fileLoading.model.assetbundles;
using UnityEngine;
using UnityEngine.Events;

internal class BoardLevelSwitcherReplayable : ReactCoroutine
{
	private LevelMapLayoutModel _levelMapLayoutModel;
	private GameStateModel _gameStateModel;
	private ClientGameStateModel _clientGameStateModel;
	private AssetBundleModel _assetBundleModel;
	private AssetBundleHelper _assetBundleListFactory;
	private CreatureInventoryModel _creatureInventory;
	private StartWriteReplayFromLevelMapSignal _startWriteReplayFromLevelMapSignal;
	
	private float _startTime;
	private bool _assetBundleTriggered;

	/// <summary>
	/// The result for each OnContinue once the preload has begun; the callbacks or the timeout
	/// overwrite it.
	/// </summary>
	private NodeResult _nextNodeResult;

	public int LevelOrdinal { get; set; }

	protected override NodeResult OnStart()
	{
		if (!SetInjects())
		{
			return NodeResult.Failure;
		}

		_startTime = Time.time;
		ReactLogger.Log("Opening level (Replayable): " + LevelOrdinal, com.elroria.cyleNor.LogMessageType.AUTOTEST);
		return NodeResult.CallAgainThisFrame;
	}

	protected override NodeResult OnContinue()
	{
		float time = Time.time;
		// The preload is triggered on the first OnContinue only; later calls just report progress.
		if (!_assetBundleTriggered)
		{
			_gameStateModel.Lives = PuzzlerGameConstants.MAX_LIVES;
			_assetBundleTriggered = true;
			_nextNodeResult = NodeResult.Continue;

			// PreloadSuccess and PreloadFailiure are handed to the preload request and set the
			// node result when it ends.
			AssetBundlePreloadVO assetBundleVo = new AssetBundlePreloadVO(PreloadSuccess, PreloadFailiure);
			assetBundleVo.AssetBundleNames = _assetBundleListFactory.GetAssetListWithLevelOrdinal(LevelOrdinal);
			_assetBundleModel.PreloadAssets(assetBundleVo);
		}
		else if (_nextNodeResult != NodeResult.Success && (time - _startTime) > 30)
		{
			ReactLogger.LogError("Failed to open level " + LevelOrdinal + " (timeout " + 30 + "s)", com.elroria.cyleNor.LogMessageType.AUTOTEST);
			_nextNodeResult = NodeResult.Failure;
		}

		return _nextNodeResult;
	}

	private void PreloadSuccess()
	{
		LevelMapLevelBalancingVO level = _levelMapLayoutModel.GetLevelByOrdinal(LevelOrdinal);

		string unlockCreatureId = level.UnlockCreatureId;
		if (!string.IsNullOrEmpty(unlockCreatureId))
		{
			CreaturePrefabsCache.PreloadRevealCreaturePrefabs(unlockCreatureId);
		}

		// Without the replay signal no replay can start, so the node fails even though the assets
		// loaded.
		if (_startWriteReplayFromLevelMapSignal != null)
		{
			var replayFileName = BoardReplayModel.BotReplayFileName;
			// The payload names the level and the fixed bot replay file name taken from
			// BoardReplayModel.
			var writeReplayPayload = new StartWriteReplayRequestVO(LevelOrdinal, replayFileName);
			_startWriteReplayFromLevelMapSignal.Dispatch(writeReplayPayload);
			_nextNodeResult = NodeResult.Success;
		}
		else
		{
			// Failure here is reported by the next OnContinue call.
			_nextNodeResult = NodeResult.Failure;
		}
	}

	private void PreloadFailiure()
	{
		_nextNodeResult = NodeResult.Failure;
	}

	protected override void OnFinish()
	{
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

			_assetBundleListFactory = levelMapContext.injectionBinder.GetInstance<AssetBundleHelper>();
			_levelMapLayoutModel = levelMapContext.injectionBinder.GetInstance<LevelMapLayoutModel>();
			_gameStateModel = levelMapContext.injectionBinder.GetInstance<GameStateModel>();
			_clientGameStateModel = levelMapContext.injectionBinder.GetInstance<ClientGameStateModel>();
			_assetBundleModel = levelMapContext.injectionBinder.GetInstance<IAssetBundleModel>() as AssetBundleModel;
			_creatureInventory = levelMapContext.injectionBinder.GetInstance<CreatureInventoryModel>();
			_startWriteReplayFromLevelMapSignal = levelMapContext.injectionBinder.GetInstance<StartWriteReplayFromLevelMapSignal>();
			return true;
		}
		return false;
	}

	private void CleanInjects()
	{
		_levelMapLayoutModel = null;
		_gameStateModel = null;
		_assetBundleModel = null;
		_creatureInventory = null;
		_startWriteReplayFromLevelMapSignal = null;
		// Cleared so that running the node again repeats the preload.
		_assetBundleTriggered = false;
		_assetBundleListFactory = null;
		_clientGameStateModel = null;
	}
}
