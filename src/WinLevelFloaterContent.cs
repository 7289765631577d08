/*
 * Shows a goal description and goal image inside a win-level floater, and runs a callback assigned
 * from outside when its window closes. Both setters ignore the value when the serialized label or
 * image reference is unassigned. Of the window listener callbacks, only close does real work;
 * animation events are just logged and the others are empty.
 */
using UnityEngine;
using UnityEngine.UI;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using strange.extensions.command.impl;
using Elroria.Core.Localization;
using Elroria.Core.Localization.Helpers;
using Com.ElroRia.CasualUI;
using TMPro;

public class WinLevelFloaterContent : View, IWindowListener
{
    [SerializeField]
    TextMeshProUGUI _labelDescription;
    
    [SerializeField]
    Image _imageGoal;

    UnityEngine.Events.UnityAction _onFloaterClosed;
    
    public UnityEngine.Events.UnityAction OnFloaterClosed
    {
        set { _onFloaterClosed = value; }
    }
    
    public string Description
    {
        set
        {
            if (_labelDescription != null) _labelDescription.text = value;
        }
    }

    public Sprite GoalSprite
    {
        set
        {
            if (_imageGoal != null) _imageGoal.sprite = value;            
        }
    }

    #region IWindowListener implementation

    public void OnAttachToWindow (IWindow window)
    {
    }

    public void OnWindowVisibilityChanged (bool visible)
    {
    }

    /// <summary>
    /// Nothing happens on close if no callback was assigned; the mediator assigns one when it
    /// registers.
    /// </summary>
    public void OnCloseWindow ()
    {
        if (_onFloaterClosed != null) _onFloaterClosed();
    }

    public void OnAnimationEvent(string eventText)
    {
        LogHelper.Log("EVENT: " + eventText);
    }
    #endregion

}
