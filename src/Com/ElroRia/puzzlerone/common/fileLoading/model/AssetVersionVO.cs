using UnityEngine;

namespace com.elroria.puzzlerone.common.fileLoading.model
{
	/// <summary>
	/// One bundle of the version index: its name, its version (the hash in its file name), whether it ships with the
	/// game, and its size in bytes. It reads as its version.
	/// </summary>
	public class AssetVersionVO
	{
		public AssetVersionVO(string fileName, string version, bool localFile, long fileSize)
		{
			FileName = fileName;
			Version = version;
			LocalFile = localFile;
			FileSize = fileSize;
		}

		public string FileName { get; private set; }
		public string Version { get; private set; }
		public bool LocalFile { get; private set; }
		public long FileSize { get; private set; }

		public Hash128 Hash
		{
			get { return Hash128.Parse(Version); }
		}

		public override string ToString()
		{
			return Version;
		}
	}
}
