using System;
using com.elroria.puzzlerone.common.fileLoading.enums;

namespace com.elroria.puzzlerone.common.fileLoading.model
{
	/// <summary>
	/// A file to load: its URL, its version and its priority. Requests sort with the highest priority first.
	/// </summary>
	public class FileRequestVO : IComparable<FileRequestVO>
	{
		public FileRequestVO(string path, AssetVersionVO version, FileDownloadPriority priority)
		{
			Path = path;
			Version = version;
			Priority = priority;
		}

		public string Path { get; private set; }
		public AssetVersionVO Version { get; private set; }
		public FileDownloadPriority Priority { get; private set; }

		public int CompareTo(FileRequestVO other)
		{
			return other.Priority.CompareTo(Priority);
		}
	}
}
