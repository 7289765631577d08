/*
 * Categories for tagging log messages, meant to be combined into one mask.
 */
using System;

namespace com.elroria.cyleNor
{
	/// <summary>
	/// Each value is a distinct power of two, so NETWORK | UI gives 9 and each bit can be tested on
	/// its own.
	/// </summary>
	[Flags]
	public enum LogMessageType
	{
		NETWORK = 1,
		FILELOADING = 2,
		SPLIT_RUN = 4,
		UI = 8,
		LOCALIZATION = 16,
		AUDIO = 32,
		BI = 64,
		TUTORIAL = 128,
		STARTUP = 256,
		TRACKING = 512,
		BOARD = 1024,
		CREATURES = 2048,
		OPERATIONS = 4096,
		PRESENTATION = 8192,
		INPUT = 16384,
		ASSET_BUNDLE = 32768,
		UI_SYSTEM = 65536,
		FACEBOOK = 131072,
		AUTOTEST = 262144
	}
}
