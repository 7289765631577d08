using com.elroria.cyleNor;
using strange.extensions.context.impl;
using UnityEngine;

namespace com.elroria.puzzlerone.board.bootstrap
{
	/// <summary>
	/// The board scene's context, made after the main context, whose shared bindings it sees. Launch dispatches its
	/// StartSignal, which builds the board of the level picked on the map.
	/// </summary>
	public class BoardContext : MVCSContext
	{
		public BoardContext(MonoBehaviour view) : base(view)
		{
		}

		protected override void mapBindings()
		{
			injectionBinder.Bind<StartSignal>().ToSingleton();
			injectionBinder.Bind<BoardDataModel>().ToSingleton();

			// The level's board data
			injectionBinder.Bind<IBalancingBoardParser>().To<BalancingBoardParser>();
			injectionBinder.Bind<IBalancingTilesFactory>().To<BalancingTilesFactory>();
			injectionBinder.Bind<IBalancingBoardSettingsParser>().To<BalancingBoardSettingsParser>();
			injectionBinder.Bind<IBalancingBoardFillSettingsParser>().To<BalancingBoardFillSettingsParser>();
			injectionBinder.Bind<IBalancingTilePropertiesGroupParser>().To<BalancingTilePropertiesGroupParser>();

			// The board, made by its factories and fill calculators
			injectionBinder.Bind<IBoardFactory>().To<BoardFactory>();
			injectionBinder.Bind<IBoardTileFactory>().To<BoardTileFactory>();
			injectionBinder.Bind<IBoardTileLayerFactory>().To<BoardTileLayerFactory>();
			injectionBinder.Bind<IBoardPieceFactory>().To<BoardPieceFactory>().ToSingleton();
			injectionBinder.Bind<IPieceAttachedLockerFactory>().To<PieceAttachedLockerFactory>();
			injectionBinder.Bind<BoardPieceFillCalculator>().ToSingleton();
			injectionBinder.Bind<IBoardPieceFillCalculator>().ToValue(injectionBinder.GetInstance<BoardPieceFillCalculator>());
			injectionBinder.Bind<IBoardFlagFillCalculator>().To<BoardFlagFillCalculator>().ToSingleton();
			injectionBinder.Bind<IBoardPieceAttachedLockerFillCalculator>().To<BoardPieceAttachedLockerFillCalculator>().ToSingleton();
			injectionBinder.Bind<IBoardPieceFillValidationCalculator>().To<BoardPieceFillValidationCalculator>().ToSingleton();
			injectionBinder.GetInstance<IBoardPieceFillValidationCalculator>().RegisterValidator(typeof(NoMatchPieceFillValidator));

			commandBinder.Bind<StartSignal>()
				.To<BuildBoardCommand>()
				.InSequence()
				.Once();
		}

		public override void Launch()
		{
			CyleNor.Log("Board context launched", LogMessageType.BOARD);
			injectionBinder.GetInstance<StartSignal>().Dispatch();
		}
	}
}
