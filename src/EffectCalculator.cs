/*
 * Helper and process classes are created by reflection from the registered types, then passed
 * through the injector so their [Inject] members are filled before use. Each Start method relies
 * on its matching Enabled check: the effect id must have settings in BoardBalancingModel, and
 * those settings' EffectName must have a registered helper. New helpers wait in a staging list
 * that Advance drains before it loops, and helpers that report complete are dropped after the
 * loop. Power pieces are tied in through OnPieceRemoved, which looks up the piece kind's effect
 * id.
 */
using System;
using System.Collections.Generic;
using strange.extensions.injector.api;

/// <summary>
/// Runs the board's effects. Helpers are registered by effect name and processes by type; an effect id of the
/// gameplay definitions names its effect. A removed power piece starts the effect of its kind. Each Advance
/// moves every running effect one step on; effects started meanwhile run from the next Advance.
/// </summary>
public class EffectCalculator : IEffectCalculator
{
	/// <summary>
	/// A power piece kind missing from this map starts no effect, as PieceActivationEnabled returns
	/// false for it.
	/// </summary>
	private static readonly Dictionary<PowerPieceTypeEnum,
		string> PowerPieceEffectIds = new Dictionary<PowerPieceTypeEnum, string>
	{
		{ PowerPieceTypeEnum.HorizontalLine, "removeRow" },
		{ PowerPieceTypeEnum.VerticalLine, "removeColumn" },
		{ PowerPieceTypeEnum.Bomb, "bomb" },
		{ PowerPieceTypeEnum.ColorRemoval, "colorRemoval" },
		{ PowerPieceTypeEnum.ColorChange, "colorChange" },
		{ PowerPieceTypeEnum.Targeting, "targeting" }
	};

	private readonly Dictionary<string, Type> _effectHelpers = new Dictionary<string, Type>();
	private readonly Dictionary<EffectProcessTypeEnum, Type> _effectProcesses = new Dictionary<EffectProcessTypeEnum,
		Type>();
	/// <summary>
	/// Not readonly, because Advance replaces it with a new list holding only the helpers that are
	/// not yet complete.
	/// </summary>
	private List<EffectHelperBase> _activeHelpers = new List<EffectHelperBase>();
	/// <summary>
	/// Helpers started since the last Advance, including those started from inside a helper's
	/// Advance; keeping them apart means the active list is never changed while the foreach in
	/// Advance enumerates it, which would throw.
	/// </summary>
	private readonly List<EffectHelperBase> _startedHelpers = new List<EffectHelperBase>();

	[Inject]
	public IInjectionBinder InjectionBinder { get; set; }

	[Inject]
	public BoardBalancingModel BoardBalancingModel { get; set; }

	public bool Initialized { get; set; }

	public void RegisterEffectHelper(string effectName, Type effectClass)
	{
		// Indexer assignment, so registering the same name again replaces the earlier type rather
		// than throwing.
		_effectHelpers[effectName] = effectClass;
	}

	public void RegisterEffectProcess(EffectProcessTypeEnum effectProcessType, Type effectProcessClass)
	{
		_effectProcesses[effectProcessType] = effectProcessClass;
	}

	public AbstractEffectProcess ProduceEffectProcess(EffectProcessTypeEnum effectProcessType,
		EffectProcessConfiguration effectProcessConfiguration = null)
	{
		// An unregistered process type throws KeyNotFoundException, and the class needs a
		// parameterless constructor for Activator.CreateInstance.
		var process = (AbstractEffectProcess) InjectionBinder.injector.Inject(Activator.CreateInstance(_effectProcesses[effectProcessType]));
		// Configuration is set before Init so Init can read it; it stays null when the caller
		// passes none.
		process.Configuration = effectProcessConfiguration;
		process.Init();
		return process;
	}

	private bool HandlingEnabled(string effectId)
	{
		// A null id returns false without consulting the balancing model.
		EffectSettingsBase settings = effectId == null ? null : BoardBalancingModel.GetEffectSettingsById(effectId);
		return settings != null && _effectHelpers.ContainsKey(settings.EffectName);
	}

	private T Start<T>(string effectId, BoardVO board, EffectHelperBase parentEffectHelper, Action<T> setup) where T
		: EffectHelperBase
	{
		// No check is made here: an id with no settings throws on settings.EffectName, and an
		// unregistered effect name throws KeyNotFoundException.
		EffectSettingsBase settings = BoardBalancingModel.GetEffectSettingsById(effectId);
		// The cast throws InvalidCastException when the type registered for this effect name does
		// not derive from T.
		var helper = (T) InjectionBinder.injector.Inject(Activator.CreateInstance(_effectHelpers[settings.EffectName]));
		helper.EffectId = effectId;
		helper.EffectSettings = settings;
		helper.BoardVo = board;
		helper.ParentEffectHelper = parentEffectHelper;
		// The setup callback fills the kind-specific fields before Start, so Start can already use
		// them.
		setup(helper);
		helper.Start();
		// Staged, not active: the helper first advances on the next Advance call.
		_startedHelpers.Add(helper);
		return helper;
	}

	public bool MatchEffectHandlingEnabled(string effectId)
	{
		return HandlingEnabled(effectId);
	}

	public MatchEffectHelperBase StartHandlingMatchEffect(string effectId, BoardVO board,
		MatchTestResultBase matchResult, EffectHelperBase parentEffectHelper = null)
	{
		return Start<MatchEffectHelperBase>(effectId, board, parentEffectHelper, helper =>
			helper.MatchResult = matchResult);
	}

	public bool PieceEffectHandlingEnabled(string effectId)
	{
		return HandlingEnabled(effectId);
	}

	public PieceEffectHelperBase StartHandlePieceEffect(string effectId, BoardVO board, BoardPieceVO boardPiece,
		PieceEffectPayloadVO pieceEffectPayload, EffectHelperBase parentEffectHelper = null)
	{
		return Start<PieceEffectHelperBase>(effectId, board, parentEffectHelper, helper =>
		{
			helper.PieceVO = boardPiece;
			helper.PieceEffectPayload = pieceEffectPayload;
		});
	}

	public bool ComboEffectHandlingEnable(string effectId)
	{
		return HandlingEnabled(effectId);
	}

	public PieceEffectHelperBase StartHandleComboEffect(string effectId, BoardVO boardVO, BoardPieceVO piece1,
		BoardPieceVO piece2, bool switchedPieceIsPiece1, BalancingDefinitionsComboVO balancingComboVO,
		EffectHelperBase parentEffectHelper = null)
	{
		return Start<PieceEffectHelperBase>(effectId, boardVO, parentEffectHelper, helper =>
		{
			helper.PieceVO = piece1;
			helper.PieceVO2 = piece2;
			helper.SwitchedPieceIsPiece1 = switchedPieceIsPiece1;
			helper.BalancingComboVO = balancingComboVO;
		});
	}

	public bool GenericEffectHandlingEnable(string effectId)
	{
		return HandlingEnabled(effectId);
	}

	public GenericEffectHelperBase StartHandleGenericEffect(string effectId, BoardVO boardVO, object payload,
		EffectHelperBase parentEffectHelper = null)
	{
		return Start<GenericEffectHelperBase>(effectId, boardVO, parentEffectHelper, helper =>
			helper.Payload = payload);
	}

	public bool HasActiveHandlers()
	{
		// Staged helpers count too, so an effect started after the last Advance still keeps the
		// calculator busy.
		return _activeHelpers.Count > 0 || _startedHelpers.Count > 0;
	}

	public List<BoardOperationVO> Advance(int step)
	{
		// Staged helpers move in first and advance in this very step; any helper they start during
		// the loop goes back to the now empty staging list.
		_activeHelpers.AddRange(_startedHelpers);
		_startedHelpers.Clear();
		var operationList = new List<BoardOperationVO>();
		foreach (EffectHelperBase helper in _activeHelpers)
		{
			operationList.AddRange(helper.AdvanceEffect(step));
		}
		// Completion is read after advancing, so a helper that is not async is dropped after its
		// first Advance, while an async one stays until it sets IsAsyncHandlingComplete.
		_activeHelpers = _activeHelpers.FindAll(helper => !helper.IsComplete);
		return operationList;
	}

	public List<BoardOperationVO> AdvanceDelayed(int step)
	{
		return new List<BoardOperationVO>();
	}

	public void SetRecentEffectsProcessingMode()
	{
	}

	/// <summary>
	/// A removed power piece starts its effect.
	/// </summary>
	public void OnPieceRemoved(BoardPieceVO boardPiece, BoardVO board, PieceEffectPayloadVO pieceEffectPayload)
	{
		if (PieceActivationEnabled(boardPiece))
		{
			OnPieceActivated(boardPiece, board, pieceEffectPayload);
		}
	}

	public bool PieceActivationEnabled(BoardPieceVO boardPiece)
	{
		string effectId;
		// TryGetValue lets a piece whose kind is not in the map simply return false; the effect id
		// must then also pass HandlingEnabled.
		return PowerPieceEffectIds.TryGetValue(boardPiece.BalancingPieceVo.PowerPieceType, out effectId)
			&& PieceEffectHandlingEnabled(effectId);
	}

	public void OnPieceActivated(BoardPieceVO boardPiece, BoardVO board, PieceEffectPayloadVO pieceEffectPayload)
	{
		// The map is indexed directly here, so calling this for a kind absent from the map throws;
		// OnPieceRemoved checks PieceActivationEnabled first.
		StartHandlePieceEffect(PowerPieceEffectIds[boardPiece.BalancingPieceVo.PowerPieceType], board, boardPiece,
			pieceEffectPayload);
	}
}
