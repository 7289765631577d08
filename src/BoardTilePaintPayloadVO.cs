/// <summary>
/// Named by an operation factory or calculator member that no job reaches yet; no member is read.
/// </summary>
public class BoardTilePaintPayloadVO
{
}
