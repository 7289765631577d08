/*
 * Keeps three registries that change together: descriptors by name, the open Window components,
 * and each open window's properties in WindowProperties. CreateWindowFromDescriptor adds to the
 * last two, and DestroyWindow removes from both; the created and destroyed listeners fire during
 * these. Layers must be added and Init called before windows open, because a descriptor's layer is
 * found by name and the default template is set only in Init. Orientation changes reach each open
 * window through OrientationHelper, which is polled every frame in Update.
 */
using System.Collections.Generic;
using System.Linq;
using com.elroria.cyleNor;
using UnityEngine;
using UnityEngine.Events;

namespace Com.ElroRia.CasualUI
{
	/// <summary>
	/// The window manager, on the UI root of the scene: its children are the layers, bottom to top in the order they
	/// are added. A window is made from its descriptor's template and content prefab and kept in its layer under the
	/// descriptor's name until it is destroyed; opening it again replaces it, and opening a window in an exclusive
	/// layer closes the others there. A name without a descriptor opens nothing.
	/// </summary>
	public class CasualUIManager : MonoBehaviour, ICasualUIManager
	{
		public const string DefaultWindowTemplate = "CasualUI/Window";

		private readonly Dictionary<string, WindowDesc> _descriptors = new Dictionary<string, WindowDesc>();
		/// <summary>
		/// Kept in the order the layers were added. WindowOnTop uses the index in this list as the
		/// layer's height.
		/// </summary>
		private readonly List<Layer> _layers = new List<Layer>();
		/// <summary>
		/// Windows are found here by GameObject name, which is always set to the descriptor's name.
		/// </summary>
		private readonly List<Window> _openWindows = new List<Window>();
		private readonly WindowProperties _properties = new WindowProperties();
		private UnityAction<IWindow, IWindowContainer, WindowDesc, OpenDialogVO> _onWindowCreated;
		private UnityAction<string, IUIPropertiesVO> _onWindowDestroyed;
		private string _defaultTemplate;

		/// <summary>
		/// Set in Awake, so it points to the last manager that woke. DontDestroyOnLoad keeps that
		/// manager across scene loads.
		/// </summary>
		public static CasualUIManager Instance { get; private set; }

		public WindowProperties Properties
		{
			get { return _properties; }
		}

		/// <summary>
		/// False until Init is called.
		/// </summary>
		public bool HasDefaultWindowTemplate
		{
			get { return _defaultTemplate != null; }
		}

		public int InputBlockingWindowsCount
		{
			get { return _openWindows.Count(w => w.IsBlockerEnabled); }
		}

		public int VisibleWindowsCount
		{
			get { return _openWindows.Count(w => w.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// The last opened window of the highest layer that holds one.
		/// </summary>
		public GameObject WindowOnTop
		{
			get
			{
				// OrderBy keeps the opening order within a layer, so the last item is the newest
				// window in the highest layer. A window not parented to a layer gets index -1 and
				// sorts lowest. With nothing open, the result is null.
				Window top = _openWindows.OrderBy(w => _layers.FindIndex(l => l.transform == w.transform.parent)).LastOrDefault();
				return top != null ? top.gameObject : null;
			}
		}

		protected void Awake()
		{
			Instance = this;
			DontDestroyOnLoad(gameObject);
		}

		protected void Update()
		{
			OrientationHelper.Refresh();
		}

		protected void OnDestroy()
		{
			OrientationHelper.RemoveListener(AdjustToOrientation);
		}

		public void Init()
		{
			_defaultTemplate = DefaultWindowTemplate;
			OrientationHelper.AddListener(AdjustToOrientation);
		}

		public void AddDescriptor(WindowDesc descriptor)
		{
			// A descriptor with a name already in use replaces the earlier one.
			_descriptors[descriptor.Name] = descriptor;
		}

		/// <summary>
		/// A dialog opens in the first exclusive layer and blocks the input below it.
		/// </summary>
		public WindowDesc AddDialog(string dialogName, string dialogPrefabPath)
		{
			// Takes the first exclusive layer in the order layers were added. If there is none,
			// the descriptor's Layer is null.
			Layer dialogs = _layers.FirstOrDefault(l => l.Exclusive);
			WindowDesc descriptor = new WindowDesc
			{
				Name = dialogName,
				Layer = dialogs != null ? dialogs.name : null,
				PrefabPath = dialogPrefabPath,
				IsModal = true
			};
			AddDescriptor(descriptor);
			return descriptor;
		}

		public GameObject CreateWindowFromDescriptor(string descriptorName, bool attachToCanvas = true)
		{
			return CreateWindowFromDescriptor(new OpenDialogVO(descriptorName), attachToCanvas);
		}

		public GameObject CreateWindowFromDescriptor(OpenDialogVO dialogVo, bool attachToCanvas = true)
		{
			WindowDesc descriptor = GetDescriptor(dialogVo.DialogName);
			if (descriptor == null)
			{
				CyleNor.LogError("No window descriptor for " + dialogVo.DialogName, LogMessageType.UI_SYSTEM);
				return null;
			}
			Layer layer = (Layer)GetLayer(descriptor.Layer);
			// Any window already open under this name is closed first, so a name never has two
			// open windows.
			DestroyWindow(descriptor.Name);
			if (layer != null && layer.Exclusive)
			{
				// ToArray takes a copy first, because DestroyWindow removes from _openWindows
				// while the loop runs.
				foreach (Window other in _openWindows.Where(w => w.transform.parent == layer.transform).ToArray())
				{
					DestroyWindow(other.name);
				}
			}
			GameObject go = descriptor.Template != null ? InstantiateWindowTemplate(descriptor.Template) : InstantiateDefaultWindowTemplate();
			go.name = descriptor.Name;
			// With attachToCanvas false, the window is not parented to a layer, but it is still
			// tracked and can be closed by name.
			if (attachToCanvas) layer.Add(descriptor.Name, go);
			Window window = go.GetComponent<Window>();
			// The VO's IsModal wins when it is set. Otherwise the descriptor's IsModal is used.
			window.IsBlockerEnabled = dialogVo.IsModal ?? descriptor.IsModal;
			_openWindows.Add(window);
			// The properties are stored before Init and the created listeners run, so both can
			// read them by name.
			_properties.Add(descriptor.Name, dialogVo);
			window.Init(descriptor);
			if (_onWindowCreated != null) _onWindowCreated(window, window, descriptor, dialogVo);
			window.Play();
			CyleNor.Log("Window " + descriptor.Name + " opened in layer " + descriptor.Layer, LogMessageType.UI_SYSTEM);
			return go;
		}

		public bool DestroyWindow(string windowName)
		{
			Window window = _openWindows.Find(w => w.name == windowName);
			if (window == null) return false;
			// The properties are read before they are removed, so the destroyed listeners still
			// get them.
			IUIPropertiesVO properties = _properties.GetProperties(windowName);
			_openWindows.Remove(window);
			_properties.Remove(windowName);
			// OnClose runs before Destroy. Unity's Destroy removes the GameObject at the end of
			// the frame.
			window.OnClose();
			Destroy(window.gameObject);
			if (_onWindowDestroyed != null) _onWindowDestroyed(windowName, properties);
			CyleNor.Log("Window " + windowName + " closed", LogMessageType.UI_SYSTEM);
			return true;
		}

		public void AddLayer(string layerName, bool exclusive, bool allowAnonymous, float zOffset = 0F)
		{
			Layer layer = new GameObject(layerName).AddComponent<Layer>();
			layer.Exclusive = exclusive;
			layer.AllowAnonymous = allowAnonymous;
			// Passing false keeps local values, so the layer sits at the manager's origin with
			// only the z offset applied.
			layer.transform.SetParent(transform, false);
			layer.transform.localPosition = new Vector3(0, 0, zOffset);
			_layers.Add(layer);
		}

		public void AddOnWindowCreatedListener(UnityAction<IWindow, IWindowContainer, WindowDesc, OpenDialogVO> listener)
		{
			_onWindowCreated += listener;
		}

		public void RemoveOnWindowCreatedListener(UnityAction<IWindow, IWindowContainer, WindowDesc, OpenDialogVO> listener)
		{
			_onWindowCreated -= listener;
		}

		public void AddOnWindowDestroyedListener(UnityAction<string, IUIPropertiesVO> listener)
		{
			_onWindowDestroyed += listener;
		}

		public void RemoveOnWindowDestroyedListener(UnityAction<string, IUIPropertiesVO> listener)
		{
			_onWindowDestroyed -= listener;
		}

		/// <summary>
		/// Makes the named action of the first descriptor that has one.
		/// </summary>
		public GameObject CreateActionFromDescriptor(string descriptorName)
		{
			// Searches the actions of all descriptors. If two actions share a name, the one
			// returned follows the dictionary's enumeration order.
			ActionDesc action = _descriptors.Values.SelectMany(d => d.Actions).FirstOrDefault(a => a.Name == descriptorName);
			return action != null ? CreateAction(action) : null;
		}

		internal GameObject CreateAction(ActionDesc descriptor)
		{
			GameObject go = (GameObject)Instantiate(Resources.Load(descriptor.PrefabPath));
			// The loaded prefab must carry a component that implements IAction.
			go.GetComponent<IAction>().Init(descriptor);
			return go;
		}

		public bool ExistOpenWindow(string windowName)
		{
			return GetOpenWindow(windowName) != null;
		}

		public GameObject GetOpenWindow(string windowName)
		{
			Window window = _openWindows.Find(w => w.name == windowName);
			return window != null ? window.gameObject : null;
		}

		public WindowDesc GetDescriptor(string descriptorName)
		{
			WindowDesc descriptor;
			return _descriptors.TryGetValue(descriptorName, out descriptor) ? descriptor : null;
		}

		public ILayer GetLayer(string layerName)
		{
			return _layers.Find(l => l.name == layerName);
		}

		public OpenDialogVO GetOpenDialogVo(string dialogName)
		{
			return _properties.GetOpenDialogVo(dialogName);
		}

		public IUIPropertiesVO GetProperties(string propertiesName)
		{
			return _properties.GetProperties(propertiesName);
		}

		public T GetProperties<T>(string propertiesName)
		{
			IUIPropertiesVO properties = GetProperties(propertiesName);
			// Returns the type's default if there are no properties or they are of another type.
			return properties is T ? (T)properties : default(T);
		}

		public GameObject InstantiateDefaultWindowTemplate()
		{
			return InstantiateWindowTemplate(_defaultTemplate);
		}

		public GameObject InstantiateWindowTemplate(string templateName)
		{
			return (GameObject)Instantiate(Resources.Load(templateName));
		}

		private void AdjustToOrientation(global::SimpleOrientationEnum orientation)
		{
			// Maps the global orientation enum to this namespace's enum: Landscape stays
			// Landscape, and any other value becomes Portrait.
			SimpleOrientationEnum simple = orientation == global::SimpleOrientationEnum.Landscape ? SimpleOrientationEnum.Landscape : SimpleOrientationEnum.Portrait;
			foreach (Window window in _openWindows)
			{
				window.AdjustToOrientation(simple);
			}
		}
	}
}
