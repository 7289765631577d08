/// <summary>
/// Declares an untyped Data object that list row renderers read and write.
/// </summary>
public interface IListItemRenderer
{
	object Data {get; set;}
}
