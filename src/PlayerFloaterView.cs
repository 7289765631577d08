/*
 * Shows a player's marker on a map, moves it along paths and keeps the main camera's height on it.
 * MovePlayerFloater drives DOTween: a one-second delay, then a 1.8-second Catmull-Rom path. During
 * the path TrackPlayerFloater runs on every update, and at the end the PlatformId goes to a
 * one-shot completion callback. Clicks reach OnMapInteraction, which passes the PlatformId to
 * ClickHandlerAction. The profile image starts as an offline sprite and can be replaced by a
 * texture.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class PlayerFloaterView : strange.extensions.mediation.impl.View, IMapInteractable
{
    public const int PLAYER_FLOATER_Y_OFFSET_EMPTY = 25;
    public const int PLAYER_FLOATER_Y_OFFSET_STARS = 50;

    [SerializeField]
    private GameObject SendLifeIcon;

    public string PlatformId { get; set; }

    public int Ordinal { get; set; }

    public Sprite[] BorderImages;
    public Action<string> ClickHandlerAction;
    public Action<string> MovementCompleteAction;
    private bool _isMe;
    private int _halfMarkerHeight;
    public Image ProfileImage;
    public Image FrameImage;
    public Sprite OfflineSprite;

    protected override void Awake()
    {
        base.Awake();
        // Rebuilds the offline sprite over the same texture region with a centred pivot at 3.2
        // pixels per unit, so its displayed size follows that value rather than the asset's own.
        var offlineSprite = Sprite.Create(OfflineSprite.texture, OfflineSprite.rect, new Vector2(0.5f, 0.5f), 3.2f);
        SetSprite(offlineSprite);
    }

    public bool IsMe
    {
        get => _isMe;
        set
        {
            _isMe = value;
            // Only the non-local case swaps the frame, to the second border sprite; setting true
            // leaves the frame unchanged.
            if (!_isMe && BorderImages.Any())
            {
                FrameImage.sprite = BorderImages[1];
            }
        }
    }

    public int GetContainerSize()
    {
        // Caches half the frame sprite's pixel height, truncated: a height of 101 gives 50. A
        // result of 0 is not cached, so it is recomputed on each call.
        if (_halfMarkerHeight > 0)
        {
            return _halfMarkerHeight;
        }

        _halfMarkerHeight = (int)(FrameImage.sprite.textureRect.height * 0.5f);
        return _halfMarkerHeight;
    }

    public void InstantMovePlayerFloater(Vector3 targetPos)
    {
        transform.position = targetPos;
        TrackPlayerFloater();
    }

    public void MovePlayerFloater(List<Vector3> path, Action<string> afterMoveAction = null)
    {
        // A null argument keeps any callback already stored, so that earlier one still fires when
        // the path completes.
        if (afterMoveAction != null)
        {
            MovementCompleteAction = afterMoveAction;
        }

        transform.DOPath(path.ToArray(), 1.8f, PathType.CatmullRom, PathMode.Ignore)
            .SetDelay(1.0f)
            .OnUpdate(TrackPlayerFloater)
            .OnComplete(() => MovementCompleteHandler(0));
    }

    /// <summary>
    /// The callback runs once, when the path tween completes, and is then cleared so it doesn't
    /// repeat.
    /// </summary>
    private void MovementCompleteHandler(int waypoint)
    {
        if (MovementCompleteAction != null && waypoint == 0)
        {
            MovementCompleteAction(PlatformId);
            MovementCompleteAction = null;
        }
    }

    public void ShowSendLife(bool value)
    {
        SendLifeIcon.SetActive(value);
    }

    private void TrackPlayerFloater()
    {
        // Another player's marker only pulls the camera when the marker is at or above it, so the
        // camera only moves up. The local player's marker is followed both up and down.
        if (!IsMe && Camera.main.transform.position.y > transform.position.y)
        {
            return;
        }
        Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, transform.position.y,
            Camera.main.transform.position.z);
    }

    public void FocusOnPlayerFloater()
    {
        TrackPlayerFloater();
    }

    public void SetPicture(string userName, Texture2D texture2D)
    {
        if (ProfileImage != null)
        {
            // Uses the whole texture with a centred pivot at 1.1 pixels per unit. Nothing happens
            // when ProfileImage is unassigned.
            ProfileImage.sprite = Sprite.Create(texture2D,
                    new Rect(0, 0, texture2D.width, texture2D.height), new Vector2(0.5f, 0.5f)
                    , 1.1f
                );
        }
    }

    public void SetSprite(Sprite sprite)
    {
        ProfileImage.sprite = sprite;
    }

    public void OnMapInteraction()
    {
        if (ClickHandlerAction != null)
        {
            ClickHandlerAction(PlatformId);
        }
    }
}
