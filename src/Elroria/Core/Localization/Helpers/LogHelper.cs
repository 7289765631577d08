/*
 * Gives native code a cached cdecl function pointer that calls the managed Log method, and turns a
 * numeric status into a success log or an error message.
 */
using System;
using System.Runtime.InteropServices;

namespace Elroria.Core.Localization.Helpers
{
	internal static class LogHelper
	{
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void LogFuncDelegate(string message);

		/// <summary>
		/// Held in a static field so the delegate stays reachable and the pointer handed to native
		/// code stays valid.
		/// </summary>
		private static LogFuncDelegate logFuncDelegate;

		private static System.IntPtr logFuncPtr;

		public static System.IntPtr GetLogFuncPtr()
		{
			if (logFuncPtr == System.IntPtr.Zero)
			{
				logFuncDelegate = new LogFuncDelegate(Log);
				logFuncPtr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(logFuncDelegate);
			}
			return logFuncPtr;
		}

		public static void Log(string message)
		{
		}

		public static void Log(string message, int status)
		{
			// Only zero counts as success; any other value, such as -1, goes to Error with ",
			// status: failed" appended.
			if (status == 0)
			{
				Log(message + ", status: success");
			}
			else
			{
				Error(message + ", status: failed");
			}
		}

		public static void Warn(string message)
		{
		}

		public static void Error(string message)
		{
		}
	}
}
