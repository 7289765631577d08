public static class SkeletonAnimationExtension
{
	/// <summary>
	/// Restarts animationName on the given track, and a null target is a no-op. Only that track is
	/// cleared, but the setup pose resets the whole skeleton.
	/// </summary>
	public static void Play(this SkeletonAnimation skeletonAnimation, string animationName, bool loop = false, int track = 0)
	{
		if (skeletonAnimation == null) return;

		skeletonAnimation.valid = true; // always validate so you don't have to re-enable the SkeletonAnimation a second time.
		skeletonAnimation.state.ClearTrack(track); // needed so the AnimationName doesn't add itself a second time after a new Skeleton instance is been used. do NOT use for "real" looping.
		skeletonAnimation.skeleton.SetToSetupPose(); // needed when played back animation is not complete (e.g. the JumpToEnd in the POOF state) so another instance doesn't use a wrong starting pose.
		skeletonAnimation.state.SetAnimation(track, animationName, loop);
	}

	/// <summary>
	/// Starts a map animation's idle loop.
	/// </summary>
	public static void PlayLoopAnimations(this SkeletonAnimation skeletonAnimation)
	{
		skeletonAnimation.Play("idle", true);
	}

	/// <summary>
	/// Plays a map animation's reaction to a tap once.
	/// </summary>
	public static void PlayActivatedAnimaton(this SkeletonAnimation skeletonAnimation)
	{
		skeletonAnimation.Play("activated");
	}
}
