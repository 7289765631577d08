/*
 * Drives a loaded puzzle board automatically as a React coroutine node. OnStart pulls board
 * services from the object named BoardContext and speeds up game time. Each later OnContinue call
 * either reports the level's end or makes at most one move. Moves are tried in this order:
 * activate a charged selected creature, apply a combo hint, apply a match hint, or swap the first
 * two adjacent switchable pieces found. The hint results and the move-made flag are React
 * variables assigned from outside through the three properties. OnFinish drops the services,
 * resets those variables and puts the time scale back to 1.
 */
using com.elroria.puzzlerone.board.bootstrap;
using strange.extensions.context.impl;
using React;
using Com.ElroRia.CasualUI;
using React.Utils;
using UnityEngine;

public class BoardAutoBot : ReactCoroutine
{
	private BoardDataModel _boardDataModel;
	private SwitchPiecesTrigger _switchPiecesCommand;
	private TutorialDialogButtonTriggeredSignal _tutorialDialogButtonTriggeredSignal;
	private TutorialHideDialogTriggeredSignal _tutorialHideDialogTriggeredSignal;
	private ActivateCreatureSignal _activateCreatureSignal;
	private BoardCreatureModel _boardCreatureModel;
	private BoardCreatureHelper _boardCreatureHelper;
	private LevelResultVOFactory _levelResultVOFactory;
	private SaveLevelResultSignal _saveLevelResultSignal;
	private BoardCompleteGameSignal _boardCompleteGameSignal;
	private ReactMatchHintTestResult _matchHintTestResult;
	private ReactComboHintTestResult _comboHintTestResult;
	private ReactBool _moveMade;
	/// <summary>
	/// Counts frames with interaction enabled before hints are reset and a blind swap is allowed.
	/// It is set to 5 after a hint move, to 300 after a blind swap, and to -1 when a hint points at
	/// an empty tile.
	/// </summary>
	private int _counter = 1;

	/// <summary>
	/// Copied into Time.timeScale for the whole run; 10 makes scaled game time pass ten times
	/// faster than real time.
	/// </summary>
	public float TestTimeScale = 10;

	public IReactVariable MatchHintTestResultVar
	{
		get { return _matchHintTestResult; }
		// The as-cast leaves the field null when a variable of another type is assigned.
		set { _matchHintTestResult = value as ReactMatchHintTestResult; }
	}

	public IReactVariable ComboHintTestResultVar
	{
		get { return _comboHintTestResult; }
		set { _comboHintTestResult = value as ReactComboHintTestResult; }
	}

	public IReactVariable MoveMadeVar
	{
		// Write-only; OnContinue reads this flag and resets it on every frame where it is set.
		set { _moveMade = value as ReactBool; }
	}

	protected override NodeResult OnStart()
	{
		if (!SetInjects())
		{
			ReactLogger.Log("Play level failed (BoardAutoBot injects)", com.elroria.cyleNor.LogMessageType.AUTOTEST);
			return NodeResult.Failure;
		}

		ReactLogger.Log("Starting to play level " + _boardDataModel.SelectedLevel.LevelOrdinal + " (timeScale: " + TestTimeScale + ")",
			com.elroria.cyleNor.LogMessageType.AUTOTEST);

		// Clears hints left from an earlier run so the first move uses fresh ones.
		_matchHintTestResult.Reset();
		_comboHintTestResult.Reset();
		Time.timeScale = TestTimeScale;
		return NodeResult.CallAgainThisFrame;
	}

	protected override void OnFinish()
	{
		CleanInjects();
		// Sets the time scale to 1, not to whatever value it had before OnStart.
		Time.timeScale = 1;

		base.OnFinish();
	}

	protected override NodeResult OnContinue()
	{
		// Any non-null complete result is reported as a Win: saved first, then sent as the
		// game-complete signal, ending the node with Success.
		if (_boardDataModel.CompleteResult != null)
		{
			LevelResultVO result = _levelResultVOFactory.GetResultVO(FinishLevelTypeEnum.Win);
			_saveLevelResultSignal.Dispatch(result);
			_boardCompleteGameSignal.Dispatch(result);

			ReactLogger.Log("Level completed: " + _boardDataModel.SelectedLevel.LevelOrdinal + " " + result.EndType,
				com.elroria.cyleNor.LogMessageType.AUTOTEST);
			return NodeResult.Success;
		}

		// Runs before the interaction check, so dialogs are dismissed on every frame, including
		// frames where input is blocked.
		CloseVisibleDialogs();

		// Each flagged move raises MovesMax by one, and the flag is reset so that a move is
		// counted once.
		if (_moveMade.Value)
		{
			_moveMade.Reset();
			_boardDataModel.MovesMax++;
		}

		if (!_boardDataModel.InteractionEnabled)
		{
			// After 180 seconds of blocked interaction, the level is recorded as Quit and the node
			// fails; until then it keeps waiting.
			if (_boardDataModel.GetInteractionBlockedSeconds() > 180)
			{
				ReactLogger.Log("Level play failed due to interaction blocker timeout (" + _boardDataModel.GetInteractionStateDescription() + ")", 
					com.elroria.cyleNor.LogMessageType.AUTOTEST);

				LevelResultVO result = _levelResultVOFactory.GetResultVO(FinishLevelTypeEnum.Quit);
				_saveLevelResultSignal.Dispatch(result);
				_boardCompleteGameSignal.Dispatch(result);
				return NodeResult.Failure;
			}
			return NodeResult.Continue;
		}

		// Only frames with interaction enabled reach this point. Starting from 1, the first such
		// frame leaves 0 and the second reaches -1, which resets both hints before they are read.
		_counter--;
		if (_counter < 0)
		{
			_comboHintTestResult.Reset();
			_matchHintTestResult.Reset();
		}

		BoardCreatureVO creature = _boardCreatureModel.SelectedCreature;

		// Creature activation takes priority over any hint.
		if (CanActivateCreature(creature))
		{
			ActivateCreature();
		}
		else if (_comboHintTestResult.Value != null)
		{
			SwitchPieceVO pieceToSwitch = new SwitchPieceVO();
			pieceToSwitch = new SwitchPieceVO();
			// A tile with no piece makes the hint unusable. _counter is then set to -1, so the
			// next enabled frame takes it to -2 and resets the hints.
			pieceToSwitch.SwitchedPiece = _boardDataModel.BoardVo.GetPieceAtTile(_comboHintTestResult.Value.PiecePosition1.X, _comboHintTestResult.Value.PiecePosition1.Y);
			pieceToSwitch.RelatedPiece = _boardDataModel.BoardVo.GetPieceAtTile(_comboHintTestResult.Value.PiecePosition2.X, _comboHintTestResult.Value.PiecePosition2.Y);

			if (pieceToSwitch.SwitchedPiece != null && pieceToSwitch.RelatedPiece != null)
			{
				SwitchPieces(pieceToSwitch);
				// The hints are kept for five enabled frames: 5 falls to 0 on the fifth frame and
				// to -1 on the sixth, which resets them.
				_counter = 5;
			}
			else
			{
				_counter = -1;
			}
			// Reset whether or not the swap happened, so the same hint is never applied twice.
			_comboHintTestResult.Reset();
		}
		else if (_matchHintTestResult.Value != null)
		{
			SwitchPieceVO pieceToSwitch = new SwitchPieceVO();
			pieceToSwitch = new SwitchPieceVO();
			// Handled like the combo branch, but uses the match hint's target switch position and
			// neighbour point.
			pieceToSwitch.SwitchedPiece = _boardDataModel.BoardVo.GetPieceAtTile(_matchHintTestResult.Value.TargetSwitchPosition.X, _matchHintTestResult.Value.TargetSwitchPosition.Y);
			pieceToSwitch.RelatedPiece = _boardDataModel.BoardVo.GetPieceAtTile(_matchHintTestResult.Value.NeighbourPointToShapeMatch.X, _matchHintTestResult.Value.NeighbourPointToShapeMatch.Y);

			if (pieceToSwitch.SwitchedPiece != null && pieceToSwitch.RelatedPiece != null)
			{
				SwitchPieces(pieceToSwitch);
				_counter = 5;
			}
			else
			{
				_counter = -1;
			}
			_matchHintTestResult.Reset();
		}
		else if (_boardDataModel.InteractionEnabled && _counter < 0)
		{
			SwitchPieceVO pieceToSwitch = new SwitchPieceVO();
			pieceToSwitch = new SwitchPieceVO();

			BoardPieceVO mainPiece = null;
			BoardPieceVO relatedPiece = null;
			// Walks visible pieces in the order GetVisiblePieces returns them. It stops at the
			// first switchable piece whose right neighbour (Column + 1) is switchable or, failing
			// that, whose lower neighbour (Row + 1) is.
			foreach (BoardPieceVO piece in _boardDataModel.BoardVo.GetVisiblePieces())
			{
				if (piece.IsSwitchable())
				{
					relatedPiece = _boardDataModel.BoardVo.GetPieceAtTile(piece.Column + 1, piece.Row);
					if (relatedPiece == null || !relatedPiece.IsSwitchable())
					{
						relatedPiece = _boardDataModel.BoardVo.GetPieceAtTile(piece.Column, piece.Row + 1);
					}
					if (relatedPiece != null && relatedPiece.IsSwitchable())
					{
						mainPiece = piece;
						break;
					}
				}
			}

			// mainPiece is checked too, because relatedPiece can keep the neighbour of a piece
			// that was rejected.
			if (mainPiece != null && relatedPiece != null)
			{
				// The neighbour becomes the switched piece and the scanned piece the related one.
				pieceToSwitch.SwitchedPiece = _boardDataModel.BoardVo.GetPieceAtTile(relatedPiece.Column, relatedPiece.Row);
				pieceToSwitch.RelatedPiece = _boardDataModel.BoardVo.GetPieceAtTile(mainPiece.Column, mainPiece.Row);
				SwitchPieces(pieceToSwitch);
				// Blocks another blind swap for 300 enabled frames. Hints that arrive meanwhile
				// are still applied, and a hint move sets the counter back to 5.
				_counter = 300;
			}
		}

		return NodeResult.Continue;
	}

	private void CloseVisibleDialogs()
	{
		if (CasualUIManager.Instance.VisibleWindowsCount > 0)
		{
			if (CasualUIManager.Instance.ExistOpenWindow(UIDialogEnum.UnlockCreatureDialog.ToString()))
			{
				var unlockCreatureProperties = CasualUIManager.Instance.GetProperties<UnlockCreatureDialogVo>(UIDialogEnum.UnlockCreatureDialog.ToString());

				// Invokes the unlock dialog's own close callback instead of pressing a button.
				unlockCreatureProperties.OnDialogClosed.Invoke();
			}

			if (CasualUIManager.Instance.ExistOpenWindow(UIDialogEnum.TutorialWithAnimDialog.ToString()) ||
				CasualUIManager.Instance.ExistOpenWindow(UIDialogEnum.TutorialWithBtnDialog.ToString()))
			{
				// Fires the button signal and then the hide signal, as if the tutorial step had
				// been tapped through.
				_tutorialDialogButtonTriggeredSignal.Dispatch();
				_tutorialHideDialogTriggeredSignal.Dispatch();
			}
		}
	}

	private void SwitchPieces(SwitchPieceVO switchPieces)
	{
		_switchPiecesCommand.Execute(switchPieces);
	}

	private void ActivateCreature()
	{
		_activateCreatureSignal.Dispatch();
	}

	private bool CanActivateCreature(BoardCreatureVO selectedCreature)
	{
		// Needs a selected, charged creature with at least one board target for its abilities;
		// otherwise the hint branches are tried.
		bool result = selectedCreature != null 
			&& selectedCreature.IsCharged
			&& _boardCreatureHelper.HasBoardTargetsForCreatureAbilities(selectedCreature.CreatureVo.BalancingCreature);
		return result;
	}

	private bool SetInjects()
	{
		// Succeeds only once an object named BoardContext exists; otherwise OnStart fails the
		// node.
		GameObject boardGO = GameObject.Find("BoardContext");
		if (boardGO != null)
		{
			var boardBootstrap = boardGO.GetComponent<com.elroria.puzzlerone.board.bootstrap.BoardBootstrap>();
			BoardContext boardContext = boardBootstrap.context as BoardContext;
			
			_boardDataModel = boardContext.injectionBinder.GetInstance<BoardDataModel>();
			_switchPiecesCommand = boardContext.injectionBinder.GetInstance<SwitchPiecesTrigger>();
			_tutorialDialogButtonTriggeredSignal = boardContext.injectionBinder.GetInstance <TutorialDialogButtonTriggeredSignal>();
			_tutorialHideDialogTriggeredSignal = boardContext.injectionBinder.GetInstance <TutorialHideDialogTriggeredSignal>();
			_activateCreatureSignal = boardContext.injectionBinder.GetInstance<ActivateCreatureSignal>();
			_boardCreatureModel = boardContext.injectionBinder.GetInstance<BoardCreatureModel>();
			_boardCreatureHelper = boardContext.injectionBinder.GetInstance<BoardCreatureHelper>();
			_levelResultVOFactory = boardContext.injectionBinder.GetInstance<LevelResultVOFactory>();
			_saveLevelResultSignal = boardContext.injectionBinder.GetInstance<SaveLevelResultSignal>();
			_boardCompleteGameSignal = boardContext.injectionBinder.GetInstance<BoardCompleteGameSignal>();
			return true;
		}
		return false;
	}

	private void CleanInjects()
	{
		_boardDataModel = null;
		_switchPiecesCommand = null;
		_tutorialDialogButtonTriggeredSignal = null;
		_tutorialHideDialogTriggeredSignal = null;
		_activateCreatureSignal = null;
		_boardCreatureModel = null;
		_boardCreatureHelper = null;
		_levelResultVOFactory = null;
		_saveLevelResultSignal = null;
		_boardCompleteGameSignal = null;

		// These variables are reset, not nulled, because they are assigned from outside through
		// the properties.
		if (MatchHintTestResultVar != null)
		{
			MatchHintTestResultVar.Reset();
		}
		if (ComboHintTestResultVar != null)
		{
			ComboHintTestResultVar.Reset();
		}
		if (_moveMade != null)
		{
			_moveMade.Reset();
		}
	}
}
