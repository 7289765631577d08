using System;
using System.Collections.Generic;
using com.elroria.puzzlerone.board.bootstrap;
using React;
using UnityEngine;

/// <summary>
/// The auto-test's play on the board, a component on the reactor's object: it plays the loaded level with a
/// BoardAutoBot, and feeds the bot's variables from the board: the combo hint, else the match hint, on its step after
/// the board calculates its switch hint (at the start and after each switch), and each move the board counts.
/// </summary>
public class BoardNavigator : MonoBehaviour, IBoardNavigator
{
	public readonly ReactMatchHintTestResult MatchHintTestResult = new ReactMatchHintTestResult();
	public readonly ReactComboHintTestResult ComboHintTestResult = new ReactComboHintTestResult();
	public readonly ReactBool MoveMade = new ReactBool();

	public IEnumerator<NodeResult> PlayLevel()
	{
		var bot = new BoardAutoBot { MatchHintTestResultVar = MatchHintTestResult, ComboHintTestResultVar = ComboHintTestResult, MoveMadeVar = MoveMade };
		GameObject boardGO = GameObject.Find("BoardContext");
		if (boardGO == null)
		{
			// The bot fails by itself without the board.
			bot.MoveNext();
			yield return bot.Current;
			yield break;
		}

		var injectionBinder = (boardGO.GetComponent<com.elroria.puzzlerone.board.bootstrap.BoardBootstrap>().context as BoardContext).injectionBinder;
		var boardDataModel = injectionBinder.GetInstance<BoardDataModel>();
		var comboTestCalculator = injectionBinder.GetInstance<IComboTestCalculator>();
		var matchTestCalculator = injectionBinder.GetInstance<IMatchTestCalculator>();
		var operationStepCalculator = injectionBinder.GetInstance<IOperationStepCalculator>();
		var calculateSwitchHintSignal = injectionBinder.GetInstance<CalculateSwitchHintSignal>();
		bool hintCalculated = false;
		Action<SwitchHintSettingsVO> onCalculateSwitchHint = settings => hintCalculated = true;
		int movesMade = boardDataModel.MovesMade;
		calculateSwitchHintSignal.AddListener(onCalculateSwitchHint);
		try
		{
			while (true)
			{
				// The hint reaches the bot on its step after the board's calculation (which a switch of the bot's own
				// may run within its step).
				if (hintCalculated)
				{
					hintCalculated = false;
					ComboHintTestResult.Value = comboTestCalculator.TestComboHint(boardDataModel.BoardVo);
					if (ComboHintTestResult.Value == null)
					{
						MatchHintTestResult.Value = matchTestCalculator.TestHintMatches(boardDataModel.BoardVo, operationStepCalculator.GetCurrentStep());
					}
				}
				if (boardDataModel.MovesMade > movesMade)
				{
					movesMade = boardDataModel.MovesMade;
					MoveMade.Value = true;
				}
				if (!bot.MoveNext())
				{
					yield break;
				}
				yield return bot.Current;
			}
		}
		finally
		{
			calculateSwitchHintSignal.RemoveListener(onCalculateSwitchHint);
			bot.Dispose();
		}
	}
}
