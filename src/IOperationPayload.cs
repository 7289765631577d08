/// <summary>
/// The data an operation carries to the board's operation player, by operation type.
/// </summary>
public interface IOperationPayload
{
}
