/*
 * Sends metrics in the Graphite plaintext format over a single TCP connection opened in the
 * constructor. Enqueue stores a metric with the Unix time of the call. EmptyQueue writes every
 * queued metric in FIFO order, and Destroy flushes the queue before closing the connection.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Collections.Generic;
using UnityEngine;

public class GraphiteStream
{
	internal TcpClient _connection;
	internal string _deviceName;
	private Queue<SendToGraphiteTask> _queue;

	public GraphiteStream() 
	{
		// The TcpClient constructor connects synchronously, so construction blocks until the
		// connection succeeds or throws.
		_connection = new TcpClient("graphite.example", 2003);
		_queue = new Queue<SendToGraphiteTask> ();
		_deviceName = SystemInfo.deviceModel;
		// Dots separate path segments in a Graphite metric name, so dots and spaces in the device
		// model become underscores.
		_deviceName = _deviceName.Replace (' ', '_');
		_deviceName = _deviceName.Replace ('.', '_');
	}

	internal class SendToGraphiteTask
	{
		private GraphiteStream _stream;
		private string _feature;
		private string _valueName;
		private string _value;
		private int _timestamp;

		internal SendToGraphiteTask(GraphiteStream stream, string feature, string valueName, string value)
		{
			_stream = stream;
			_feature = feature;
			_valueName = valueName;
			_value = value;
			// The timestamp is taken at enqueue time, so a delayed send keeps the time the value
			// was recorded.
			_timestamp = GetUnixTimeStamp ();
		}

		public void Send()
		{
			// One line per metric: a fixed prefix, the feature, the device and the value name
			// joined by dots, then the value and the seconds timestamp.
			string send = "com.elroria.casual.alittlelostmobile." + _feature + "." + _stream._deviceName + "." + _valueName + " " + _value + " " + _timestamp;
			StreamWriter writer = new StreamWriter(_stream._connection.GetStream());
			writer.Write(send+'\n');
			writer.Flush();
		}
	}

	public static int GetUnixTimeStamp()
	{
		long epochTicks = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).Ticks;
		// Whole seconds since the Unix epoch; integer division drops any partial second.
		long unixTime = ((DateTime.UtcNow.Ticks - epochTicks) / TimeSpan.TicksPerSecond);
		return (int) unixTime;
	}

	public void Enqueue(string feature, string valueName, string value)
	{
		SendToGraphiteTask task = new SendToGraphiteTask(this, feature, valueName, value);
		_queue.Enqueue (task);
	}

	public void EmptyQueue()
	{
		while(_queue.Count > 0)
		{
			SendToGraphiteTask task = _queue.Dequeue ();
			// Each send blocks on the socket write and flush before the next task is dequeued.
			task.Send();
		}
	}

	public void Destroy()
	{
		EmptyQueue ();
		_connection.Close ();
	}
}
