using UnityEngine;

namespace com.elroria.puzzlerone.common.fileLoading.model
{
	/// <summary>
	/// A loaded file: the asset bundle it holds.
	/// </summary>
	public class FileResponseVO
	{
		public FileResponseVO(WWW www)
		{
			AssetBundle = www.assetBundle;
		}

		public AssetBundle AssetBundle { get; private set; }
	}
}
