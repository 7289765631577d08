/*
 * Declares a registry and runner for board effects. Helper classes are registered by effect name,
 * and effect process classes by enum. Each kind of effect (match, piece, combo, generic) has an
 * enabled check beside a start call that returns a helper and accepts an optional parent helper.
 * Advance and AdvanceDelayed return the board operations for a step, and HasActiveHandlers reports
 * whether handlers are active. Piece removal and piece activation are reported through their own
 * hooks.
 */
using System;
using System.Collections.Generic;

public interface IEffectCalculator
{
	/// <summary>
	/// Registration takes a Type rather than an instance of the helper.
	/// </summary>
	void RegisterEffectHelper(string effectName, Type effectClass);

	bool Initialized { get; set; }

	bool MatchEffectHandlingEnabled(string effectId);
	MatchEffectHelperBase StartHandlingMatchEffect(string effectId, BoardVO board, MatchTestResultBase matchResult, EffectHelperBase parentEffectHelper = null);

	bool PieceEffectHandlingEnabled(string effectId);
	PieceEffectHelperBase StartHandlePieceEffect(string effectId, BoardVO board, BoardPieceVO boardPiece, PieceEffectPayloadVO pieceEffectPayload, EffectHelperBase parentEffectHelper = null);

	bool ComboEffectHandlingEnable(string effectId);
	PieceEffectHelperBase StartHandleComboEffect(string effectId, BoardVO boardVO, BoardPieceVO piece1, BoardPieceVO piece2, bool switchedPieceIsPiece1, BalancingDefinitionsComboVO balancingComboVO, EffectHelperBase parentEffectHelper = null);

	// generic
	bool GenericEffectHandlingEnable(string effectId);
	GenericEffectHelperBase StartHandleGenericEffect(string effectId, BoardVO boardVO, object payload, EffectHelperBase parentEffectHelper = null);

	bool HasActiveHandlers();
	List<BoardOperationVO> Advance(int step);
	List<BoardOperationVO> AdvanceDelayed(int step);

	void SetRecentEffectsProcessingMode();

	void OnPieceRemoved(BoardPieceVO boardPiece, BoardVO board, PieceEffectPayloadVO pieceEffectPayload);

	bool PieceActivationEnabled(BoardPieceVO boardPiece);
	void OnPieceActivated(BoardPieceVO boardPiece, BoardVO board, PieceEffectPayloadVO pieceEffectPayload);

	void RegisterEffectProcess(EffectProcessTypeEnum effectProcessType, Type effectProcessClass);
	/// <summary>
	/// The configuration defaults to null when omitted.
	/// </summary>
	AbstractEffectProcess ProduceEffectProcess(EffectProcessTypeEnum effectProcessType, EffectProcessConfiguration effectProcessConfiguration = null);
}
