/*
 * Arranges its child floaters in a vertical column, with the last child at y 0 and each earlier
 * child one spacing step higher. Expanding or collapsing tweens that spacing between 20 and 90
 * over one second, and the layout is redone on every tween step. Adding or removing a floater
 * reparents it and redoes the layout at once.
 */
using DG.Tweening;
using UnityEngine;

public class FloaterStackManager : MonoBehaviour
{
    private const float ClosedSpacing = 20f;
    private const float OpenedSpacing = 90f;
    private const float AnimationDuration = 1f;

    private float _spacing = ClosedSpacing;

    public void AnimateExpandStack()
    {
        // The tween always starts from ClosedSpacing, whatever the current spacing is, and calls
        // SetFloaterSpacing on each step.
        DOTween.To(SetFloaterSpacing, ClosedSpacing, OpenedSpacing, AnimationDuration);
    }

    public void AnimateColapseStack()
    {
        DOTween.To(SetFloaterSpacing, OpenedSpacing, ClosedSpacing, AnimationDuration);
    }

	public void AddFloater(PlayerFloaterView floater, int index = 0)
	{
        // A floater that is already a child keeps its place, and no layout is redone.
        if (floater.transform.parent == transform)
        {
            return;
        }
        floater.transform.SetParent(transform);
        floater.transform.localPosition = Vector3.zero;

        RefreshSpacing();
	}

	public void RemoveFloater(PlayerFloaterView floater)
	{
	    if (floater.transform.parent != transform)
	    {
	        return;
	    }

	    // The floater is detached to the scene root, and the children that remain close the gap.
	    floater.transform.SetParent(null);
        RefreshSpacing();
	}

    

	private void RefreshSpacing()
	{
        int spacingCouter = 0;
	    // Runs from the last child to the first. With three children at spacing 20, child 2 sits
	    // at y 0, child 1 at y 20 and child 0 at y 40.
	    for (int i = transform.childCount - 1; i >= 0 ; i--)
	    {
            Transform t = transform.GetChild(i);
            t.localPosition = new Vector3(0, spacingCouter++ * _spacing);
	    }
	}

    public void SetFloaterSpacing(float spacing)
    {
         _spacing = spacing;
         RefreshSpacing();
    }
}
