// Namespaces that the game's files name in their usings and that hold no type: their types stand in the global namespace.
namespace mergerPlay.Scripts.Balancing
{
}

namespace com.elroria.puzzlerone.common.extensions.logging.api
{
}

namespace com.elroria.puzzlerone.common.extensions.logging.impl
{
}

namespace com.elroria.puzzlerone.common.extensions.time.api
{
}

namespace com.elroria.puzzlerone.common.extensions.time.impl
{
}

namespace Assets.Scripts.View.Board.Creatures
{
}

namespace com.elroria.puzzlerone.common.fileLoading.model.generic
{
}
