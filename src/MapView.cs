/*
 * Builds a vertically scrolling level map out of stacked background tiles, level markers, friend
 * gates and animation sets, and moves the main camera over it with touch input. CreateMap must run
 * first: it sets the tile width and the _top/_bottom limits that Update, HandleCameraSize and
 * HandleCameraBounds read. While a finger is down, EasyTouch swipe and drag callbacks move the
 * camera directly. OnSwipeEnd turns the last movement into a velocity in _delta, which Update
 * decays frame by frame, and every Update clamps the camera to the map edges. Taps raycast into
 * the map and pass hits to animations or IMapInteractable components.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.elroria.cyleNor;
using com.elroria.puzzlerone.common.fileLoading.model.assetbundles;
using com.elroria.puzzlerone.common.fileLoading.model.generic;
using DarkTonic.MasterAudio;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using UnityEngine;

public class MapView : View
{
	/// <summary>
	/// Dispatched from OnSwipeStart each time a one-finger swipe or drag begins outside UI
	/// elements.
	/// </summary>
	public readonly Signal MapMovementStartedSignal = new Signal();
	public GameObject StackedFriendFloatersPrefab = null;

	private Camera _camera = null;
	/// <summary>
	/// Scroll velocity in world units per second that Update applies while no finger is down;
	/// OnSwipeEnd sets it, and a new swipe or reaching a map edge zeroes it.
	/// </summary>
	private float _delta = 0f;
	/// <summary>
	/// World y of the top edge of the highest tile and of the bottom edge of the lowest tile, set
	/// in CreateMapSlices; HandleCameraBounds keeps the camera view between them.
	/// </summary>
	private float _top = 0f;
	private float _bottom = 0f;
	/// <summary>
	/// Map width in world units; it stays zero until CreateMap, which is how OnOrientationChange
	/// tells whether a map exists.
	/// </summary>
	private float _sliceWidth = 0f;
	private bool _swiping = false;
	/// <summary>
	/// Time and finger delta of the latest OnSwipe, which OnSwipeEnd uses to estimate fling speed.
	/// </summary>
	private float _lastOnSwipeTime = 0f;
	private float _lastDeltaPositionY = 0f;
	private float _speedOnTouchEnd = 0f;
	/// <summary>
	/// One pixel per world unit, so sprite sizes in world units equal their texture sizes in
	/// pixels.
	/// </summary>
	private const float PixelsPerUnit = 1f;
	private const float SwipeSlowdownMultiplier = 0.85f;
	private const float SwipeInitialVelocityMultiplier = 0.8f;

	private const int TilesLayer = 0; //"Default" layer

	/// <summary>
	/// Set when the orthographic size must be recomputed; Update applies it once on the next frame.
	/// </summary>
	private bool _cameraDirty = false;

	//this has to be in order from bottom to top
	private List<Sprite> _mapTiles = null;

	private GameObject _mapAnimationContainer = null;
	private List<GameObject> _mapAnimations = null;

	protected override void Awake()
	{
		base.Awake();

		_camera = Camera.main;

		EasyTouch.On_SwipeStart += OnSwipeStart;
		EasyTouch.On_SwipeEnd += OnSwipeEnd;
		EasyTouch.On_Swipe += OnSwipe;

		// Drags use the same three handlers as swipes, so both gestures scroll the map, and a
		// cancelled touch ends like a released one.
		EasyTouch.On_DragStart += OnSwipeStart;
		EasyTouch.On_DragEnd += OnSwipeEnd;
		EasyTouch.On_Drag += OnSwipe;

		EasyTouch.On_Cancel += OnSwipeEnd;

		EasyTouch.On_SimpleTap += OnSimpleTap;
		OrientationHelper.AddListener(OnOrientationChange);
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();

		OrientationHelper.RemoveListener(OnOrientationChange);

		EasyTouch.On_SwipeStart -= OnSwipeStart;
		EasyTouch.On_SwipeEnd -= OnSwipeEnd;
		EasyTouch.On_Swipe -= OnSwipe;

		EasyTouch.On_DragStart -= OnSwipeStart;
		EasyTouch.On_DragEnd -= OnSwipeEnd;
		EasyTouch.On_Drag -= OnSwipe;

		EasyTouch.On_Cancel -= OnSwipeEnd;

		EasyTouch.On_SimpleTap -= OnSimpleTap;

		// _mapTiles is still null if CreateMap never ran.
		if(_mapTiles == null)
		{
			return;
		}

		// Frees the textures that LoadPngResources created at runtime for each tile.
		for(int i = 0; i < _mapTiles.Count; i++)
		{
			UnityEngine.Object.Destroy(_mapTiles[i].texture);
		}
	}

	public void CreateMap(IAssetBundleModel levelMapAnimationBundle, IEpisodesModel episodesModel, LevelMapBgConfigVO levelMapBgConfigVo, BalancingLevelMapVO levelsDefinition)
	{
		_sliceWidth = levelMapBgConfigVo.GetMapWidth();
		// Order matters: slices come first because CreateMapSlices fills _mapTiles and
		// _top/_bottom and places the camera; the dirty flag makes the next Update size the camera
		// to _sliceWidth.
		_cameraDirty = true;

		CreateMapSlices(levelMapBgConfigVo);
		CreateLevelNodes(levelMapBgConfigVo, levelsDefinition);
		CreatePlayerMarkerContainer();
		CreateFriendGates(levelMapBgConfigVo, episodesModel.FriendGateVos);

		UpdateMapEffects(levelMapAnimationBundle, levelMapBgConfigVo);
	}

	private void CreateMapSlices(LevelMapBgConfigVO bgDefinition)
	{
		GameObject emptyGameObject = (GameObject) Instantiate(Resources.Load("LevelMap/EmptyGameObject"));
		Transform bgParentTransform = emptyGameObject.transform;
		emptyGameObject.name = "LevelMapBackgrounds";
		bgParentTransform.SetParent(transform);

		// Tiles are stacked with their centers on x 0, each one half its own height plus half the
		// next tile's height above the previous one. For heights 1000 and 800 the centers land at
		// y 0 and 900, giving _bottom -500 and _top 1300. With no pieces, both limits stay 0.
		float offset = 0f;

		int backgroundSpriteCount = bgDefinition.BackgroundPieces.Count();

		_mapTiles = new List<Sprite>();

		for(int i = 0; i < bgDefinition.BackgroundPieces.Count(); i++)
		{
			// Each texture is decoded at runtime and kept through its sprite so OnDestroy can
			// destroy it.
			Texture2D texture = LoadPngResources("LevelMap/MapParts/" + bgDefinition.BackgroundPieces[i].AssetName);

			texture.filterMode = FilterMode.Point;

			texture.wrapMode = TextureWrapMode.Repeat;

			Sprite s = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f), PixelsPerUnit);
			s.name = bgDefinition.BackgroundPieces[i].AssetName;
			_mapTiles.Add(s);
		}

		//turn the sprites into gameobjects and start stacking
		for(int i = 0; i < bgDefinition.BackgroundPieces.Count(); i++)
		{
			Sprite s = _mapTiles[i];
			GameObject go = new GameObject(s.name, typeof(SpriteRenderer));

			SpriteRenderer spriteRenderer = go.GetComponent<SpriteRenderer>();
			spriteRenderer.sprite = s;
			spriteRenderer.sortingOrder = TilesLayer;
			go.transform.SetParent(bgParentTransform);
			go.name = LevelMapEntityNameUtil.GetBackgroundPieceEntityName(bgDefinition.BackgroundPieces[i]);
			go.transform.position = new Vector3(0, offset, 0f);

			if(i == 0)
			{
				// Puts the camera's lower edge on the first tile's lower edge: camera y minus
				// orthographicSize equals -height/2. This uses the camera's current size; the
				// resize queued by _cameraDirty happens in the next Update, after which
				// HandleCameraBounds pulls the camera back inside the map if needed.
				_camera.transform.position = new Vector3(0f, -(s.bounds.size.y - _camera.orthographicSize * 2f) / 2f, _camera.transform.position.z);
				_bottom = offset - s.bounds.size.y / 2f;
			}

			if(i == backgroundSpriteCount - 1)
			{
				_top = offset + s.bounds.size.y / 2f;
			}

			if(i < backgroundSpriteCount - 1)
			{
				float shift = s.bounds.size.y / 2f + _mapTiles[i + 1].bounds.size.y / 2f;
				offset += shift;
			}
		}
	}

	private void CreateLevelNodes(LevelMapBgConfigVO levelMapBgConfigVo, BalancingLevelMapVO levelsDefinition)
	{
		GameObject levelMarkersContainerGo = (GameObject) Instantiate(Resources.Load("LevelMap/LevelMarkersContainer"));
		levelMarkersContainerGo.name = "LevelMapLevelNodes";
		Transform levelMarkersParentTransform = levelMarkersContainerGo.transform;
		levelMarkersParentTransform.SetParent(transform);
		LevelMarkersContainerView levelMarkersContainerView = levelMarkersContainerGo.GetComponent<LevelMarkersContainerView>();

		List<Point> levelPositions = levelMapBgConfigVo.LevelPositions;

		UnityEngine.Object levelMarkerPrefab = Resources.Load("LevelMap/LevelMarker");

		//populate with markers
		foreach(KeyValuePair<int, LevelMapLevelBalancingVO> entry in levelsDefinition.LevelDefinitions)
		{
			int levelOrdinal = entry.Value.LevelOrdinal;
			// Positions are indexed by 1-based ordinal, so ordinal 1 uses index 0, and an ordinal
			// beyond the list throws.
			Point levelPosition = levelPositions[levelOrdinal - 1];

			// Markers sit at z -1, one unit off the tiles' z of 0.
			Vector3 position = new Vector3(levelPosition.X, levelPosition.Y, -1f);

			GameObject levelMarkerGo = (GameObject)Instantiate(levelMarkerPrefab, position, Quaternion.identity);
			LevelMarkerView levelMarkerView = levelMarkerGo.GetComponent<LevelMarkerView>();
			levelMarkerView.LevelOrdinal = levelOrdinal;
			levelMarkerView.name = LevelMapEntityNameUtil.GetLevelEntityName(entry.Value);
			// Clicks on every marker go to the shared container view, which also receives the
			// marker through AddMarker.
			levelMarkerView.ClickAction = levelMarkersContainerView.MarkerClickHandler;

			levelMarkersContainerView.AddMarker(levelOrdinal, entry.Value.Goal, entry.Value.BalancingLevelVo.HardFlag, levelMarkerView, levelMarkerGo.transform);
		}
	}

	private void CreatePlayerMarkerContainer()
	{
		GameObject levelMapPlayersContainerGo = (GameObject) Instantiate(Resources.Load("LevelMap/LevelMapPlayersContainerPrefab"));
		levelMapPlayersContainerGo.name = "LevelMapPlayersContainer";
		Transform levelMapPlayersParentTransform = levelMapPlayersContainerGo.transform;
		levelMapPlayersParentTransform.SetParent(transform);
	}

	private void CreateFriendGates(LevelMapBgConfigVO levelMapBgConfigVo, List<FriendGateVO> friendGateVos)
	{
		GameObject friendGatesContainerGo = (GameObject) Instantiate(Resources.Load("LevelMap/FriendGatesContainer"));
		friendGatesContainerGo.name = "LevelMapFriendGates";
		Transform friendGatesParentTransform = friendGatesContainerGo.transform;
		friendGatesParentTransform.SetParent(transform);
		FriendGateContainerView friendGateContainerView = friendGatesContainerGo.GetComponent<FriendGateContainerView>();

		Dictionary<int, Point> friendGatePositions = levelMapBgConfigVo.FriendGatePositionsPerEpisode;

		UnityEngine.Object friendGatePrefab = Resources.Load("LevelMap/FriendGateNew");

		//populate with gates
		foreach(FriendGateVO friendGateVo in friendGateVos)
		{
			Sprite friendGateSprite = Resources.Load<Sprite>("LevelMap/FriendGates/" + friendGateVo.BalancingFriendGateVO.Episode.Name);
			int episodeId = friendGateVo.BalancingFriendGateVO.OrdinalId;
			// Gates are looked up by OrdinalId, so every gate needs an entry in
			// FriendGatePositionsPerEpisode or the dictionary indexer throws.
			Point fiendGatePosition = friendGatePositions[episodeId];

			Vector3 position = new Vector3(fiendGatePosition.X, fiendGatePosition.Y, 0f);

			GameObject friendGateGo = (GameObject)Instantiate(friendGatePrefab, position, Quaternion.identity);
			FriendGateView friendGateView = friendGateGo.GetComponent<FriendGateView>();

			friendGateView.FriendGateVo = friendGateVo;

			friendGateView.name = LevelMapEntityNameUtil.GetFriendGateEntityName(friendGateVo.BalancingFriendGateVO);
			friendGateView.ClickAction = friendGateContainerView.FriendGateClickHandler;
			friendGateView.SetBackground(friendGateSprite);
			friendGateView.UpdateFriendFrames(friendGateVo.FriendGateData.FriendCredentials);

			friendGateContainerView.AddFriendGate(episodeId, friendGateView, friendGateGo.transform);
		}
	}

	/// <summary>
	/// Create animation assets received from the asset bundles on the level map.
	/// Animations are created in a set which are updated after having received the subscribed balancing asset.
	/// </summary>
	/// <param name="mapAnimationBundle"></param>
	///  <param name="levelMapBgConfigVo"></param>
	public void UpdateMapEffects(IAssetBundleModel mapAnimationBundle, LevelMapBgConfigVO levelMapBgConfigVo)
	{
		// The container and the list are created only once, so later calls from the mediator add
		// to the same set.
		if(_mapAnimationContainer == null)
		{
			_mapAnimationContainer = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("LevelMap/EmptyGameObject"));
			if (_mapAnimationContainer != null)
			{
				_mapAnimationContainer.transform.SetParent(this.transform);
				_mapAnimationContainer.name = "LevelMapAnimations";
			}
			else
			{
				CyleNor.LogError("Could not instantiate level map animation container with LevelMap/EmptyGameObject prefab.", LogMessageType.ASSET_BUNDLE);
				return;
			}
		}

		if(_mapAnimations == null)
		{
			_mapAnimations = new List<GameObject>();
		}

		Transform parent = _mapAnimationContainer.transform;
		Rect baseRect = levelMapBgConfigVo.GetBackgroundPiecePixelPositionByIndex(0);

		// Probes sets numbered from 1 upward and stops at the first number that is not preloaded,
		// so a gap ends the search: if set 2 is missing, set 3 is never read.
		bool searchNextSet = true;
		int setIndex = 1;
		while(searchNextSet)
		{
			string setName = "map_animation_set_" + setIndex;
			if(mapAnimationBundle.IsFilePreloaded(setName))
			{
				GameObject animationSet = mapAnimationBundle.TryGetPrefab(setName, setName);
				for(int i = 0; i < animationSet.transform.childCount; i++)
				{
					string animationName = animationSet.transform.GetChild(i).gameObject.name;
					// Children are matched by name against the animations already created, so this
					// method can run again after more bundles arrive without duplicating
					// animations.
					if(!MapAnimationExists(animationName))
					{
						GameObject mapAnimation = Instantiate<GameObject>(animationSet.transform.GetChild(i).gameObject);
						mapAnimation.name = animationName;
						CreateMapAnimation(mapAnimation, parent, baseRect);
					}
					else
					{
						CyleNor.Log("Map animation: " + animationName + " already exists.", LogMessageType.ASSET_BUNDLE);
					}
				}
			}
			else
			{
				searchNextSet = false;
				CyleNor.Log("level map animation set LevelMapAnimationSet" + setIndex + " could not be instantiated. Was the asset bundle downloaded already?", LogMessageType.ASSET_BUNDLE);
			}
			setIndex++;
		}
	}

	/// <summary>
	/// Every animation is placed at the same point: the base rect's position shifted down and left
	/// by half its size. For example, position (100, 200) with size 640 x 960 gives (-220, -280).
	/// OnSimpleTap checks the tag set here to trigger an activated animation.
	/// </summary>
	private void CreateMapAnimation(GameObject mapAnimation, Transform parent, Rect baseRect)
	{
		mapAnimation.transform.SetParent(parent);
		mapAnimation.transform.tag = "LevelMapAnimation";
		_mapAnimations.Add(mapAnimation);

		Vector3 animationPosition = (Vector3)baseRect.position;
		animationPosition.x -= baseRect.width  / 2f;
		animationPosition.y -= baseRect.height / 2f;
		mapAnimation.transform.position = animationPosition;

		SkeletonAnimation anim = mapAnimation.GetComponent<SkeletonAnimation>();
		if(anim != null)
		{
			anim.PlayLoopAnimations();
		}
	}

	/// <summary>
	/// Linear search by GameObject name; UpdateMapEffects must have created _mapAnimations first.
	/// </summary>
	private bool MapAnimationExists(string name)
	{
		for (int i = 0; i < _mapAnimations.Count; i++)
		{
			if (_mapAnimations[i].name == name)
			{
				return true;
			}
		}

		return false;
	}


	/// <summary>
	/// Reads PNG bytes stored as a TextAsset and decodes them with LoadImage, which resizes the 2 x
	/// 2 placeholder texture to the image's own size.
	/// </summary>
	private Texture2D LoadPngResources(string filePath)
	{
		TextAsset bindata= Resources.Load (filePath) as TextAsset;
		Texture2D tex2d = null;
		tex2d = new Texture2D(2, 2,TextureFormat.BGRA32,false);
		tex2d.LoadImage(bindata.bytes);           // -- Load Images
		return tex2d;
	}

	private void Update()
	{
		// The resize runs at most once per frame, however many times the flag was set.
		if(_cameraDirty)
		{
			HandleCameraSize();
			_cameraDirty = false;
		}

		// Inertial scroll after release: _delta is scaled by the frame time and then cut by 15%
		// per frame, so the decay is per frame, not per second. Because y is rounded to whole
		// units, the camera stops moving once _delta * deltaTime drops under 0.5 (below 30 units
		// per second at 60 fps), even though _delta keeps shrinking toward the 0.001 cutoff.
		if(!_swiping && Mathf.Abs(_delta) > 0.001)
		{
			Vector3 cameraPosition = _camera.transform.position;
			_camera.transform.position = new Vector3(cameraPosition.x, Mathf.RoundToInt(cameraPosition.y + _delta * Time.deltaTime), cameraPosition.z);
			_delta *= SwipeSlowdownMultiplier; // the camera will roll until _delta = 0 s.t. cameraPosition = X.XXX1 <=> X.000
		}


		// Runs every frame, which also corrects the position after a resize or orientation change.
		HandleCameraBounds();
	}

	private void HandleCameraSize()
	{
		// Chooses the size so the visible width equals _sliceWidth: the visible height is
		// Screen.height times _sliceWidth / Screen.width. For a 768-unit map on a 1080 x 1920
		// screen, that is 1920 * 0.711 / 2 ≈ 682.7, so the view spans 768 by about 1365 units.
		float mapTexScalingFactor = _sliceWidth / Screen.width;

		_camera.orthographicSize = Screen.height * mapTexScalingFactor / 2f / PixelsPerUnit;
	}

	private void HandleCameraBounds()
	{
		if(_camera == null)
		{
			return;
		}

		float top = _camera.transform.position.y - _camera.orthographicSize - _bottom; // distance between camera and top-most pixel of the bottom-most stack layer
		float bottom = _top - (_camera.transform.position.y + _camera.orthographicSize); // distance between camera and bottom-most pixel of the top-most stack layer

		Vector3 cameraPosition = _camera.transform.position;

		// The lower limit is checked first, so when the view is taller than the whole map (both
		// distances negative) the camera rests on the bottom edge. Either snap also zeroes _delta
		// to end any fling.
		if(top < 0f) // leaving the mapping area at the bottom
		{
			_delta = 0;
			_camera.transform.position = new Vector3(cameraPosition.x, _bottom + _camera.orthographicSize, cameraPosition.z);
		}
		else if(bottom < 0f) // leaving the mapping area at the top
		{
			_delta = 0;
			_camera.transform.position = new Vector3(cameraPosition.x, _top - _camera.orthographicSize, cameraPosition.z);
		}
	}

	private void OnSimpleTap(Gesture gesture)
	{
		if(_camera != null && !TouchHelper.IsAnyFingerOverUIElement())
		{
			Ray ray = _camera.ScreenPointToRay(gesture.position); // NOTE: Orgin is the camera position!
			RaycastHit hit;

			// Ray length is the camera's z distance to this view; a camera at z -10 and a map at z
			// 0 gives 10, so nothing behind the map is hit. Only 3D colliders respond.
			var cameraToMapDistance = Mathf.Abs(ray.origin.z) - transform.position.z;

			if (Physics.Raycast(ray, out hit, cameraToMapDistance))
			{
				if(hit.collider.transform.tag == "LevelMapAnimation")
				{
					SkeletonAnimation anim = hit.collider.transform.gameObject.GetComponent<SkeletonAnimation>();
					anim.PlayActivatedAnimaton();
				}

				// A single hit can both trigger a tagged animation and call an IMapInteractable on
				// the same object.
				if(hit.collider.transform.gameObject.GetComponent(typeof(IMapInteractable)) != null)
				{
					IMapInteractable mapInteractableObject = (IMapInteractable)hit.collider.transform.gameObject.GetComponent(typeof(IMapInteractable));
					mapInteractableObject.OnMapInteraction();
				}

			}
		}
	}

	private void OnSwipeStart(Gesture gesture)
	{
		if(!TouchHelper.IsAnyFingerOverUIElement())
		{
			if(gesture.fingerIndex > 0) // two-fingers on touch, e.g. zooming
			{
				return;
			}

			// Only the first finger starts a scroll, and starting one cancels any fling in
			// progress.
			_delta = 0;
			_swiping = true;

			MapMovementStartedSignal.Dispatch();
		}
	}

	private void OnSwipe(Gesture gesture)
	{
        if (!TouchHelper.IsAnyFingerOverUIElement())
        {
			if (gesture.fingerIndex > 0) // two-fingers on touch, e.g. zooming
			{
				return;
			}

            Vector3 cameraPosition = _camera.transform.position;

			// Converts the finger's pixel movement into world units as a fraction of screen height
			// times the visible height. With orthographicSize 682.7 on a 1920-pixel-tall screen, a
			// 96-pixel move gives 0.05 * 1365.3 ≈ 68 units. The camera moves opposite the finger
			// so the map follows it.
			float inputPixelDelta = gesture.deltaPosition.y / Screen.height; // map -1/1 to -height/height
			float cameraSwipeDelta = _camera.orthographicSize * 2f * inputPixelDelta;

            _camera.transform.position = new Vector3(cameraPosition.x, cameraPosition.y - cameraSwipeDelta , cameraPosition.z);
            
            
			// store swipe speed values for when touch ends
            _lastOnSwipeTime = Time.time;
            _lastDeltaPositionY = gesture.deltaPosition.y;

            // Clamps at once, so a drag cannot pull the view past the map edges before the next
            // Update.
            HandleCameraBounds();
        }
    }

    private void OnSwipeEnd(Gesture gesture)
	{
		// Returns early only for a non-first finger lifted outside UI during a swipe, so a second
		// finger leaving does not end the scroll.
		if(!TouchHelper.IsAnyFingerOverUIElement() && gesture.fingerIndex > 0 && _swiping) // there was a swipe but its end is not on UI element -> jump backwards
		{
			return;
		}
		
		// Estimates fling velocity from the raw pixel delta, not the world-scaled value OnSwipe
		// uses, falling back to the last OnSwipe delta when the final event barely moved. For
		// example, 30 pixels with 0.016 s since that OnSwipe gives -30 / 0.016 * 0.8 = -1500, so
		// _delta is -3000; the sign matches the camera direction in OnSwipe.
		var fingerReleasedRecentlyTime = Time.time - _lastOnSwipeTime;
		var swipeSpeed = gesture.deltaPosition.y;
		
		
		// touch & hold or quick release event detected (best guess)
		if (Math.Abs(swipeSpeed) < 0.1f){
			swipeSpeed = _lastDeltaPositionY;
		}
		
		_speedOnTouchEnd = - swipeSpeed / fingerReleasedRecentlyTime * SwipeInitialVelocityMultiplier;
		_delta = _speedOnTouchEnd / PixelsPerUnit * 2f;
		_swiping = false;
	}

	private void OnOrientationChange(SimpleOrientationEnum orientation)
	{
		// Only flags a resize once CreateMap has set a width; Update applies it.
		if(Mathf.Abs(_sliceWidth) > 0f)
		{
			_cameraDirty = true;
		}
	}
}
