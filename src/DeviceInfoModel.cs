/*
 * Holds device facts as settable properties, read through IDeviceInfoModel and written through
 * IDeviceInfoModelSetter. Nothing here fills them, and IsApple is the only computed member.
 */
using UnityEngine;

/// <summary>
/// What is known of the device the game runs on.
/// </summary>
public class DeviceInfoModel : IDeviceInfoModel, IDeviceInfoModelSetter
{
	public string UniqueId { get; set; }

	public string ProductModel { get; set; }
	public string ProductBrand { get; set; }
	public string ProductName { get; set; }
	public string ProductManufacturer { get; set; }

	public DeviceCategory DeviceCategory { get; set; }

	public string CPUArchitecture { get; set; }
	public int CPUProcessorCount { get; set; }
	public int CPUMemorySize { get; set; }

	public bool Is64Bit { get; set; }

	/// <summary>
	/// FallbackResolution and FallbackDPI are kept apart from Resolution and DPI; this class never
	/// swaps one for the other.
	/// </summary>
	public Point Resolution { get; set; }
	public Vector2 DPIVector { get; set; }
	public float DPI { get; set; }
	public Vector2 ScreenSizeCm { get; set; }
	public float ScreenDiagonalInches { get; set; }
	public float FallbackDPI { get; set; }
	public Point FallbackResolution { get; set; }

	public string GPUName { get; set; }
	public string GPUVendor { get; set; }
	public string GPUVersion { get; set; }
	public int GPUMemorySize { get; set; }
	public bool IsMultiThreadedRendering { get; set; }
	public int ShaderLevel { get; set; }
	public int SupportedRenderTargetCount { get; set; }

	public string OS { get; set; }
	public string OSVersion { get; set; }
	public string ConnectionType { get; set; }
	public string Language { get; set; }
	public int PerformanceScore { get; set; }

	/// <summary>
	/// Derived from DeviceCategory alone, so it changes as soon as the category is set: true for
	/// IPad, IPod, IPhone and AppleTV, false for any other category.
	/// </summary>
	public bool IsApple
	{
		get
		{
			return DeviceCategory == DeviceCategory.IPad || DeviceCategory == DeviceCategory.IPod
				|| DeviceCategory == DeviceCategory.IPhone || DeviceCategory == DeviceCategory.AppleTV;
		}
	}
}
