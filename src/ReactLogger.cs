/*
 * Writes test-run logs to three files under Application.persistentDataPath. The file is opened and
 * closed on every call, so each line reaches disk at once. The React and game logs are overwritten
 * by their first write in a run and appended to afterwards. The status file is rewritten on every
 * call, so it holds only the latest status.
 */
using System;
using System.IO;
using com.elroria.cyleNor;
using UnityEngine;

public class ReactLogger
{
	/// <summary>
	/// Static flags, so truncation on first write happens once per run for all callers.
	/// </summary>
	private static bool _isFirstRunReactLog = true;
	private static bool _isFirstRunGameLog = true;

	private static string ReactLogFilePath { get { return Path.Combine(Application.persistentDataPath, "reactLog.log"); } }
	private static string TotalLogFilePath { get { return Path.Combine(Application.persistentDataPath, "gameLog.log"); } }
	private static string StatusLogFilePath { get { return Path.Combine(Application.persistentDataPath, "botStatus.log"); } }
	
	public static void Log(string message, LogMessageType messageType)
	{
		using (StreamWriter reactLogFile = new StreamWriter(ReactLogFilePath, !_isFirstRunReactLog))
		{
			reactLogFile.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " [" + messageType + "] " + message);
		}
		_isFirstRunReactLog = false;
	}

	public static void LogError(string message, LogMessageType messageType)
	{
		using (StreamWriter reactLogFile = new StreamWriter(ReactLogFilePath, !_isFirstRunReactLog))
		{
			reactLogFile.WriteLine(DateTime.Now.ToString("HH:mm:ss") + "ERROR [" + messageType + "] " + message);
		}
		_isFirstRunReactLog = false;
	}

	public static void LogStatus(AutoTestStatusType status, string message)
	{
		using (StreamWriter statusLogFile = new StreamWriter(StatusLogFilePath, false))
		{
			// Fields are separated by plus signs: status, the value from
			// TimeStampUtil.GetCurrentTime, the local clock time, then the message.
			statusLogFile.WriteLine(status + "+" + TimeStampUtil.GetCurrentTime(0) + "+" + DateTime.Now.ToString("HH:mm:ss") + "+ " + message);
		}
	}

	/// <summary>
	/// Has the parameter shape of Unity's log message callback. Stack traces are kept only for
	/// errors and exceptions, and a blank line ends each entry.
	/// </summary>
	public static void LogFromConsole(string logString, string stackTrace, LogType type)
	{
		using (StreamWriter gameLogFile = new StreamWriter(TotalLogFilePath, !_isFirstRunGameLog))
		{
			var message = type + ": " + logString;
			gameLogFile.WriteLine(message);
			if (type == LogType.Error || type == LogType.Exception)
			{
				gameLogFile.WriteLine(stackTrace);
			}
			gameLogFile.WriteLine();
		}
		_isFirstRunGameLog = false;
	}
}
