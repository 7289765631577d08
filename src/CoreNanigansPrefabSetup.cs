using Core;
using Core.Logging;
using Core.Nanigans;
using UnityEngine;

/// <summary>
/// Installs the tracking module on Awake and, once Modularity reports ready, fetches the mapped
/// service and calls Init.
/// </summary>
public class CoreNanigansPrefabSetup : MonoBehaviour {
	
	private INanigansService _nanigansService;
	private ICoreLogger _logger = CoreLoggerFactory.GetLogger<CoreNanigansPrefabSetup>();
	
	private void Awake()
	{
		// The module is installed before the ready callback is queued.
		Modularity.InstallModule<CoreNanigansModule>();
		Modularity.AddOnReadyCallback(onReady);
	}
	
	private void onReady()
	{
		_nanigansService = Modularity.GetService<INanigansService>();
		
		_logger.Debug("Calling init");
		_nanigansService.Init();
	}
}
