using Spine;

/// <summary>
/// Used to identify skeleton animations. It provides all public properties and methods of the SkeletonAnimation class that are relevant for the interaction with the wrapper.
/// </summary>
public interface ISkeletonAnimation
{
	/// <summary>
	/// These events fire during the skeleton's bone update phases in the order local, world,
	/// complete.
	/// </summary>
	event UpdateBonesDelegate UpdateLocal;
	event UpdateBonesDelegate UpdateWorld;
	event UpdateBonesDelegate UpdateComplete;

	void LateUpdate();

	Skeleton Skeleton { get; }
}
