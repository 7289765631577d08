/*
 * Declares read-only device facts: identity and product strings, device category, CPU details, a
 * 64-bit flag, resolution, DPI and physical screen size with fallback DPI and resolution, GPU
 * capabilities, OS, connection type, language and a performance score. IDeviceInfoModelSetter
 * mirrors these members with setters, so a type implementing both can be filled through that
 * interface and read through this one.
 */
using UnityEngine;

public interface IDeviceInfoModel
{
	string UniqueId {get;}

	string ProductModel { get; }
	string ProductBrand { get; }
	string ProductName { get; }
	string ProductManufacturer { get; }

	DeviceCategory DeviceCategory { get; }

	string CPUArchitecture { get; }
	int CPUProcessorCount { get; }
	int CPUMemorySize { get; }

	bool Is64Bit { get; }

	Point Resolution { get; }
	Vector2 DPIVector { get; }
	float DPI { get; }
	Vector2 ScreenSizeCm { get; }
	float ScreenDiagonalInches { get; }
	/// <summary>
	/// The fallback DPI and resolution are separate properties that sit beside the measured DPI and
	/// Resolution.
	/// </summary>
	float FallbackDPI { get; }
	Point FallbackResolution { get; }

	string GPUName { get; }
	string GPUVendor { get; }
	string GPUVersion { get; }
	int GPUMemorySize { get; }
	bool IsMultiThreadedRendering { get; }
	int ShaderLevel { get; }
	int SupportedRenderTargetCount { get; }

	string OS { get; }
	bool IsApple { get;  }
	string OSVersion { get;  }
	string ConnectionType { get;  }
	string Language { get;  }
	int PerformanceScore { get;  }
}
