// Stand-in for the Spine runtime for Unity (skeletal animation; a renderer, not rebuilt): the skeleton components with
// only the members the built files call. Nothing is drawn: the animation state keeps the animation set on each track.
using System.Collections.Generic;
using UnityEngine;

namespace Spine
{
    public class Skeleton
    {
        public void SetToSetupPose()
        {
        }
    }

    public class AnimationState
    {
        private readonly Dictionary<int, string> _tracks = new Dictionary<int, string>();

        public void ClearTrack(int trackIndex)
        {
            _tracks.Remove(trackIndex);
        }

        public void SetAnimation(int trackIndex, string animationName, bool loop)
        {
            _tracks[trackIndex] = animationName;
        }
    }

    public class AtlasPage
    {
    }

    public class Event
    {
    }
}

public class SkeletonRenderer : MonoBehaviour
{
    public bool valid;
    public Spine.Skeleton skeleton = new Spine.Skeleton();
}

public class SkeletonAnimation : SkeletonRenderer
{
    public Spine.AnimationState state = new Spine.AnimationState();
}
