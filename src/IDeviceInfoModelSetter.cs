/*
 * Declares the writable side of the device information. It has the same members as
 * IDeviceInfoModel, each with a setter, so a single object implementing both can be filled here
 * and read there.
 */
using UnityEngine;

public interface IDeviceInfoModelSetter
{
	string UniqueId {get; set;}

	string ProductModel { get; set; }
	string ProductBrand { get; set; }
	string ProductName { get; set; }
	string ProductManufacturer { get; set; }

	DeviceCategory DeviceCategory { get; set; }

	string CPUArchitecture { get; set; }
	int CPUProcessorCount { get; set; }
	int CPUMemorySize { get; set; }

	bool Is64Bit { get; set; }

	Point Resolution { get; set; }
	Vector2 DPIVector { get; set; }
	float DPI { get; set; }
	Vector2 ScreenSizeCm { get; set; }
	float ScreenDiagonalInches { get; set; }
	float FallbackDPI { get; set; }
	Point FallbackResolution { get; set; }

	string GPUName { get; set; }
	string GPUVendor { get; set; }
	string GPUVersion { get; set; }
	int GPUMemorySize { get; set; }
	bool IsMultiThreadedRendering { get; set; }
	int ShaderLevel { get; set; }
	int SupportedRenderTargetCount { get; set; }

	string OS { get; set; }
	/// <summary>
	/// IsApple is the only member here without a setter, so its value cannot be written through
	/// this interface and has to come from the implementing type itself.
	/// </summary>
	bool IsApple { get;  }
	string OSVersion { get; set; }
	string ConnectionType { get; set; }
	string Language { get; set; }
	int PerformanceScore { get; set; }
}
