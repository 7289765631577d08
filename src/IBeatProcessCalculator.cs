/*
 * A calculator that registers process types and answers each point of the beat and game flow with
 * a list of board operations. Those points run from cycle and step start and end to switch, move
 * and game events. Initialized and Priority can be set from outside, and Clear resets it.
 */
using System;
using System.Collections.Generic;

public interface IBeatProcessCalculator {
        bool Initialized { get; set; }
        int Priority { get; set; }

        void RegisterProcess(Type processType);
        void Clear();
		List<BoardOperationVO> OnBeatCycleStart(int step, BoardVO boardVo);
		List<BoardOperationVO> OnBeatCycleEnd(int step, BoardVO boardVo, List<BoardOperationVO> operationList);
		List<BoardOperationVO> OnBeatStepStart(int step, BoardVO boardVo);
		List<BoardOperationVO> OnBeatStepEnd(int step, BoardVO boardVo);
		List<BoardOperationVO> OnBeatStepEffectsAdvanced(int step, BoardVO boardVo);
        List<BoardOperationVO> OnSwitchStarted(int step, BoardPieceVO switchedPiece, BoardPieceVO relatedPiece, BoardVO boardVo);
        List<BoardOperationVO> OnGameStart(int step, BoardVO boardVo);
        List<BoardOperationVO> OnGameComplete(int step, BoardVO boardVo);
        /// <summary>
        /// The move payload parameter defaults to default(T), which is null for reference types,
        /// when left out.
        /// </summary>
        List<BoardOperationVO> OnMoveComplete<T>(int step, BoardVO boardVo, MoveTypeEnum moveType, T movePayload = default(T));
        List<BoardOperationVO> OnMoveStart<T>(int step, BoardVO boardVo, MoveTypeEnum moveType, T movePayload = default(T));
	}
