/*
 * Opens a level from the level map as a React coroutine node. OnStart pulls map services from the
 * object named LevelMapContext and records the start time. The first OnContinue refills lives and
 * starts an asset bundle preload for the level. Later calls return whatever result the preload
 * callbacks or the timeout have set. On a successful preload, the level is looked up by ordinal
 * and a start request is dispatched.
 */
using com.elroria.puzzlerone.map.bootstrap;
using strange.extensions.context.impl;
using React;
using com.elroria.puzzlerone.common.fileLoading.model.assetbundles;
using UnityEngine;
using UnityEngine.Events;

internal class BoardLevelSwitcher : ReactCoroutine
{
	private LevelMapLayoutModel _levelMapLayoutModel;
	private GameStateModel _gameStateModel;
	private ClientGameStateModel _clientGameStateModel;
	private AssetBundleModel _assetBundleModel;
	private AssetBundleHelper _assetBundleListFactory;
	private CreatureInventoryModel _creatureInventory;
	private RequestLevelStartSignal _requestLevelStartSignal;
	
	private float _startTime;
	private bool _assetBundleTriggered;

	/// <summary>
	/// Returned by every OnContinue after the preload starts; it is written by PreloadSuccess,
	/// PreloadFailiure or the timeout.
	/// </summary>
	private NodeResult _nextNodeResult;

	/// <summary>
	/// Selects the asset bundles and the level data, and appears in the log lines.
	/// </summary>
	public int LevelOrdinal { get; set; }

	protected override NodeResult OnStart()
	{
		if (!SetInjects())
		{
			return NodeResult.Failure;
		}

		_startTime = Time.time;
		ReactLogger.Log("Opening level: " + LevelOrdinal, com.elroria.cyleNor.LogMessageType.AUTOTEST);
		return NodeResult.CallAgainThisFrame;
	}

	protected override NodeResult OnContinue()
	{
		float time = Time.time;
		if (!_assetBundleTriggered)
		{
			// Lives are topped up to the maximum each time a preload is started.
			_gameStateModel.Lives = PuzzlerGameConstants.MAX_LIVES;
			_assetBundleTriggered = true;
			_nextNodeResult = NodeResult.Continue;

			AssetBundlePreloadVO assetBundleVo = new AssetBundlePreloadVO(PreloadSuccess, PreloadFailiure);
			assetBundleVo.AssetBundleNames = _assetBundleListFactory.GetAssetListWithLevelOrdinal(LevelOrdinal);
			// The success and failure callbacks set _nextNodeResult, which later OnContinue calls
			// pick up.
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
			// Reveal prefabs are preloaded only for levels that name a creature to unlock.
			CreaturePrefabsCache.PreloadRevealCreaturePrefabs(unlockCreatureId);
		}

		LevelStartRequestPayloadVO payload = new LevelStartRequestPayloadVO(level, StartLevelTypeEnum.Start);
		// The request carries the level data and the Start type; the node succeeds as soon as it
		// is dispatched.
		_requestLevelStartSignal.Dispatch(payload);
		_nextNodeResult = NodeResult.Success;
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
			_requestLevelStartSignal = levelMapContext.injectionBinder.GetInstance<RequestLevelStartSignal>();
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
		_requestLevelStartSignal = null;
		// Reset so that a later run of the node starts the preload again.
		_assetBundleTriggered = false;
		_assetBundleListFactory = null;
		_clientGameStateModel = null;
	}
}
