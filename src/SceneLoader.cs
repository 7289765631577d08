using com.elroria.cyleNor;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads the game's scenes and tells which one is current. It waits in the main scene until the startup has loaded
/// the bundle version index and the platform manifest, then loads the map. A loading screen shows from the start and
/// from each scene load until the scene says its own loading is finished (CustomLoadingFinished).
/// </summary>
public class SceneLoader : MonoBehaviour
{
	public enum Scene
	{
		MAIN,
		MAP,
		BOARD
	}

	public static SceneLoader Instance { get; private set; }

	public Scene CurrentScene { get; private set; }

	public bool BundleFileLoaded { get; set; }

	public bool ManifestFileLoaded { get; set; }

	private GameObject _loadingScreen;

	public bool CustomLoadingFinished
	{
		get { return !_loadingScreen.activeSelf; }
		set
		{
			_loadingScreen.SetActive(!value);
			CyleNor.Log(value ? "Loading screen hidden" : "Loading screen shown", LogMessageType.STARTUP);
		}
	}

	private void Awake()
	{
		Instance = this;
		DontDestroyOnLoad(gameObject);
		_loadingScreen = new GameObject("LoadingScreen");
		_loadingScreen.transform.SetParent(transform);
	}

	private void Update()
	{
		if (CurrentScene == Scene.MAIN && BundleFileLoaded && ManifestFileLoaded)
		{
			CyleNor.Log("Startup finished: bundle version index and manifest loaded", LogMessageType.STARTUP);
			LoadScene(Scene.MAP);
		}
	}

	public void LoadScene(Scene scene)
	{
		CustomLoadingFinished = false;
		CurrentScene = scene;
		SceneManager.LoadScene(scene.ToString());
		CyleNor.Log("Scene loaded: " + scene, LogMessageType.STARTUP);
	}
}
