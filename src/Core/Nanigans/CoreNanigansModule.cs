/*
 * A core module that, on Initialize, creates the Android tracking service and registers it with
 * Modularity under INanigansService so that other code can look it up.
 */
using Core;
using Core.Logging;
using UnityEngine;

namespace Core.Nanigans
{
	public class CoreNanigansModule : MonoBehaviour, ICoreModule
	{
		public static readonly ModuleVersion Version = new ModuleVersion
		{
			Major = 1,
			Minor = 0,
			Bugfix = 2,
			Compatibility = ModuleCompatibility.ARIEL
		};

		private ICoreLogger _logger = CoreLoggerFactory.GetLogger<CoreNanigansModule>();

		private INanigansService _service;

		public CoreModules Name { get { return CoreModules.Core_Nanigans; } }

		public void Initialize()
		{			
			// The Android implementation is chosen unconditionally, whatever the platform.
			_service = new AndroidNanigansService();

			_logger.Debug("Initializing, using " + _service.GetType() + " as tracker");

			Modularity.MapService<INanigansService>(_service);
		}

		public void ResolveModuleDependencies()
		{
		}
	}
}
