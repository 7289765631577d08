// The namespace the board's balancing files name in their usings; its types stand in the global namespace.
namespace mergerPlay.Scripts.Balancing
{
}
