/*
 * Declares a void callback type that takes a single SkeletonRenderer argument.
 */
using UnityEngine;

public delegate void UpdateBonesDelegate(SkeletonRenderer skeletonRenderer);
