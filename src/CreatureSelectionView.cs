/*
 * Shows the creature cards as a horizontal list. SetAvailableCreatures creates one card per entry,
 * spaced ItemOffset apart under ItemAnchor. EasyTouch drags feed a speed that FixedUpdate adds to
 * the anchor's x. On release, a short tween snaps the anchor to a whole card and then updates the
 * focused index, which cards accept clicks, and the scrollbar. Lists no longer than VisibleItems
 * do not scroll. Show and Hide switch the GameObject and the drag subscriptions together.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using strange.extensions.mediation.impl;
using UnityEngine;

public class CreatureSelectionView : View
{
    /// <summary>
    /// Number of cards on screen at once. It decides whether scrolling is enabled, the snap range,
    /// the clickable window and the scrollbar width.
    /// </summary>
    private const int VisibleItems = 3;

    // Space between creature icons centers, and max space for the scrollbar
    private const float ItemOffset = 3.8f;
    /// <summary>
    /// Full scrollbar width, split among scroll positions when the list is longer than
    /// VisibleItems. ScrollbarLeft is the bar's start x and ScrollbarSize its total travel.
    /// </summary>
    private const float MaxScrollbarWidth = 576f;
    private const float MaxScrollbarHeight = 13f;
    private const float ScrollbarLeft = -5.75f;
    private const float ScrollbarSize = 11.5f;

    [Header("Title")]
    public tk2dTextMesh TitleText;

    [Header("Creature List")]
    public Transform ItemMask;
    public Transform ItemAnchor;
    public Transform ItemPrefab;
    public tk2dSlicedSprite Scrollbar;

    [Header("Masking")]
    public MeshRenderer[] UnmaskedRenderers;
    public Shader UnmaskedShader;

    private List<CreatureSelectionViewItem> _itemList = new List<CreatureSelectionViewItem>();
    /// <summary>
    /// Index of the leftmost visible card, from 0 to Count - VisibleItems, taken from the snapped
    /// anchor x.
    /// </summary>
    private int _focusedItem;
    private bool _dragging;
    private Vector2 _dragStartPosition;
    private float _lastSampleTime;
    /// <summary>
    /// Share of screen width moved since the last sample, divided by elapsed time times 5.
    /// FixedUpdate uses it once and zeroes it.
    /// </summary>
    private float _dragSpeed;

    /// <summary>
    /// Starts true because the object starts active and Awake already subscribes to the drag
    /// events. Show and Hide keep the subscriptions matched to this flag.
    /// </summary>
    private bool _visible = true;
    /// <summary>
    /// False when the list is too short to scroll, and also while the snap tween runs.
    /// </summary>
    private bool _draggable = true;

    /// <summary>
    /// Restricts drag starts to colliders on the CreatureSelection layer.
    /// </summary>
    private readonly int _dragLayerMask = 1 << LayerMask.NameToLayer("CreatureSelection");

    protected override void Awake()
    {
        base.Awake();

        EasyTouch.On_DragStart += OnDragStart;
        EasyTouch.On_DragEnd += OnDragEnd;

        OrientationHelper.AddListener(OnOrientationChanged);

        // Adjust the masking renderer. always on top
        if (ItemMask != null)
        {
            ItemMask.GetComponent<MeshRenderer>().sortingOrder = 1;
        }

        TitleText.text = Localize.Text("Little_creatureSelection_title");
        TitleText.Commit();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();

        EasyTouch.On_DragStart -= OnDragStart;
        EasyTouch.On_DragEnd -= OnDragEnd;
    }

    protected override void Start()
    {
        base.Start();

        ApplyMasking();
    }

    public void SetAvailableCreatures(List<CreatureInventoryListItemVO> itemList)
    {
        ClearList();

        for (int i = 0; i < itemList.Count; i++)
        {
            CreatureInventoryListItemVO item = itemList[i];
            CreatureVO creatureVo = item.CreatureVo;
            var instance = Instantiate(ItemPrefab);
            instance.parent = ItemAnchor;
            // Card i sits at x = ItemOffset * (i - 1), giving -3.8, 0, 3.8, 7.6 and so on.
            instance.localPosition = new Vector3(-ItemOffset + ItemOffset * i, 0, 0);
            instance.localScale = Vector3.one;
            var uiItem = instance.GetComponent<CreatureSelectionViewItem>();
            uiItem.SetupWithCreature(creatureVo, item.CanUse);
            uiItem.SetupEvolutionStatus(item.CanEvolve);

            _itemList.Add(uiItem);
        }

        // New creature, bring it to the top
        _focusedItem = 0;
        // Kills any running snap tween, so its OnComplete cannot later re-enable dragging or move
        // the anchor away from the reset.
        ItemAnchor.DOKill();
        ItemAnchor.localPosition = new Vector3(0f, ItemAnchor.localPosition.y, ItemAnchor.localPosition.z);
        OnScrollViewMove();

        // Disable scrolling if we don't have enough items
        if (_itemList.Count <= VisibleItems)
        {
            // A later longer list turns dragging back on below.
            _draggable = false;
        }
        else
        {
            _draggable = true;
        }

        UpdateClickability();
        UpdateScrollbarSize();
        UpdateScrollbarPosition();
    }

    /// <summary>
    /// A card is marked evolvable when a next level exists and availableXp is at least its
    /// XpRequired. With 500 XP and 500 required it is true; with 499 it is false. The card then
    /// ANDs this with its own Selectable.
    /// </summary>
    public void UpdateEvolutionStatus(int availableXp, BalancingCreatureModel balancingCreatureModel)
    {
        for (int i = 0; i < _itemList.Count; i++)
        {
            CreatureSelectionViewItem item = _itemList[i];
            BalancingCreatureVO nextLevel = balancingCreatureModel.GetNextLevel(item.CreatureVo.BalancingCreature);
            item.SetupEvolutionStatus(nextLevel != null && !(availableXp < nextLevel.Level.XpRequired));
        }
    }

    /// <summary>
    /// Matches by reference and updates only the first match. The card keeps the Selectable value
    /// it already had.
    /// </summary>
    public void UpdateCreature(CreatureVO oldCreatureVo, CreatureVO newCreatureVo)
    {
        for (int i = 0; i < _itemList.Count; i++)
        {
            CreatureSelectionViewItem item = _itemList[i];
            if (item.CreatureVo == oldCreatureVo)
            {
                item.SetupWithCreature(newCreatureVo, item.Selectable);
                break;
            }
        }
    }

    public void Show()
    {
        if (_visible == false)
        {
            gameObject.SetActive(true);
            EasyTouch.On_DragStart += OnDragStart;
            EasyTouch.On_DragEnd += OnDragEnd;
            _visible = true;
        }
    }

    public void Hide()
    {
        if (_visible)
        {
            gameObject.SetActive(false);
            EasyTouch.On_DragStart -= OnDragStart;
            EasyTouch.On_DragEnd -= OnDragEnd;
            _visible = false;
        }
    }

    /// <summary>
    /// Width is MaxScrollbarWidth / (Count - (VisibleItems - 1)). With 5 items, 576 / 3 gives 192;
    /// with 3 or fewer, the bar keeps the full 576.
    /// </summary>
    private void UpdateScrollbarSize()
    {
        var width = MaxScrollbarWidth;
        if (_itemList.Count > VisibleItems)
        {
            var hideableItems = _itemList.Count - (VisibleItems - 1);
            width = MaxScrollbarWidth / hideableItems;
        }

        Scrollbar.dimensions = new Vector3(width, MaxScrollbarHeight, 1f);
    }

    /// <summary>
    /// With 5 items and _focusedItem 2, step = 11.5 / 3 ≈ 3.83, so x = -5.75 + 7.67 ≈ 1.92. Lists
    /// of 3 or fewer, or focus 0, put the bar at ScrollbarLeft.
    /// </summary>
    private void UpdateScrollbarPosition()
    {
        if (_itemList.Count > VisibleItems && _focusedItem > 0)
        {
            float step = ScrollbarSize / (_itemList.Count - 2);
            Scrollbar.transform.localPosition = new Vector3(ScrollbarLeft + step * _focusedItem, 0f, 0f);
        }
        else
        {
            Scrollbar.transform.localPosition = new Vector3(ScrollbarLeft, 0f, 0f);
        }
    }

    /// <summary>
    /// Only cards in [_focusedItem, _focusedItem + VisibleItems) keep their colliders on; with
    /// _focusedItem 1 that is cards 1 to 3. While a drag is in progress, all cards stay on.
    /// </summary>
    private void UpdateClickability()
    {
        for (int i = 0; i < _itemList.Count; i++)
        {
            CreatureSelectionViewItem item = _itemList[i];

            if ((i >= _focusedItem && i < _focusedItem + VisibleItems) || _dragging)
            {
                item.SetupClickableStatus(true);
            }
            else
            {
                item.SetupClickableStatus(false);
            }
        }
    }

    /// <summary>
    /// Destroys the card GameObjects and empties the list before new cards are added.
    /// </summary>
    private void ClearList()
    {
        for (int i = 0; i < _itemList.Count; i++)
        {
            GameObject item = _itemList[i].gameObject;
            Destroy(item);
        }
        _itemList.Clear();
    }

    /// <summary>
    /// Runs once from Start, swapping the shader on every listed renderer.
    /// </summary>
    private void ApplyMasking()
    {
        for (int i = 0; i < UnmaskedRenderers.Length; i++)
        {
            MeshRenderer unmaskedRenderer = UnmaskedRenderers[i];
            unmaskedRenderer.material.shader = UnmaskedShader;
        }
    }

    /// <summary>
    /// Creature positions depend on the camera, so they are recomputed after an orientation change.
    /// </summary>
    private void OnOrientationChanged(SimpleOrientationEnum obj)
    {
        OnScrollViewMove();
    }

    /// <summary>
    /// A drag counts only if its start point hits a CreatureSelection collider within 100 units.
    /// OnDrag is then subscribed for that gesture alone.
    /// </summary>
    private void OnDragStart(Gesture gesture)
    {
        if (!_draggable)
            return;

        _dragStartPosition = gesture.startPosition;
        Ray ray = Camera.main.ScreenPointToRay(_dragStartPosition);
        RaycastHit raycastHit;
        if (Physics.Raycast(ray, out raycastHit, 100f, _dragLayerMask))
        {
            _dragSpeed = 0f;
            _dragging = true;
            _lastSampleTime = Time.time;
            UpdateClickability();
            EasyTouch.On_Drag += OnDrag;
        }
    }

    /// <summary>
    /// Returns early when dragging is off, which includes while a snap is running. Otherwise it
    /// stops sampling and snaps.
    /// </summary>
    private void OnDragEnd(Gesture gesture)
    {
        if (!_draggable)
            return;

        _dragging = false;
        EasyTouch.On_Drag -= OnDrag;
        FixatePosition();
    }

    /// <summary>
    /// Example: a finger moves 0.1 of the screen width over 0.02 s. Then delta = 0.1 and the speed
    /// is 0.1 / 0.1 = 1 unit. When no time has passed, the raw screen fraction is used.
    /// </summary>
    private void OnDrag(Gesture gesture)
    {
        float delta = (Time.time - _lastSampleTime) * 5f;
        _lastSampleTime = Time.time;
        _dragSpeed = (gesture.position.x - _dragStartPosition.x) / Screen.width;
        _dragStartPosition = gesture.position;
        if (delta > 0f)
        {
            _dragSpeed = _dragSpeed / delta;
        }
    }

    /// <summary>
    /// Applies the sampled speed once per fixed step, then zeroes it, so a finger held still stops
    /// the list.
    /// </summary>
    public void FixedUpdate()
    {
        if (_itemList.Count <= VisibleItems)
        {
            return;
        }

        if (_dragging)
        {
            ItemAnchor.localPosition += new Vector3(_dragSpeed, 0f, 0f);
            _dragSpeed = 0f;
            OnScrollViewMove();
        }
    }

    /// <summary>
    /// Anchor x divided by ItemOffset gives an offset in cards, clamped to [VisibleItems - Count,
    /// 0] and rounded. Example with 6 items and x = -5.0: -1.32 is clamped within [-3, 0] and
    /// rounds to -1, so the anchor tweens to -3.8 and _focusedItem becomes 1. Dragging stays off
    /// until OnFixatePositionComplete.
    /// </summary>
    private void FixatePosition()
    {
        _draggable = false;
        float numElements = ItemAnchor.localPosition.x / ItemOffset;
        float newPos = Mathf.Min(numElements, 0);
        newPos = Mathf.Max(newPos, VisibleItems - _itemList.Count);
        newPos = Mathf.Round(newPos);

        ItemAnchor
            .DOLocalMove(new Vector3(newPos * ItemOffset, ItemAnchor.localPosition.y, ItemAnchor.localPosition.z), 0.2f)
            .OnComplete(OnFixatePositionComplete)
            .OnUpdate(OnScrollViewMove);
        _focusedItem = Mathf.RoundToInt(newPos) * -1;
    }

    /// <summary>
    /// Each card recomputes its creature's placement from its own anchor.
    /// </summary>
    private void OnScrollViewMove()
    {
        for (int i = 0; i < _itemList.Count; i++)
        {
            CreatureSelectionViewItem item = _itemList[i];
            item.UpdateCreatureTransform();
        }
    }

    /// <summary>
    /// Runs when the snap tween ends. It updates clickability and the scrollbar for the new focus,
    /// then allows dragging again.
    /// </summary>
    private void OnFixatePositionComplete()
    {
        UpdateClickability();
        UpdateScrollbarPosition();
        _draggable = true;
    }
}
