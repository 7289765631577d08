/*
 * Copies every bundle name known to the file data model into a list and asks the asset bundle
 * model to predownload them. The versions file must already be loaded, because GetBundlesName
 * enumerates that dictionary.
 */
using System.Collections.Generic;
using com.elroria.puzzlerone.common.fileLoading.model;
using com.elroria.puzzlerone.common.fileLoading.model.assetbundles;
using com.elroria.puzzlerone.common.versions.models;
using strange.extensions.command.impl;

namespace com.elroria.puzzlerone.common.fileLoading.controller
{
	class PredownloadAssetBundlesCommand : Command
	{
		[Inject]
		public IAssetBundleModel AssetBundleModel { get; set; }

		[Inject]
		public IFileDataModel FileDataModel { get; set; }


		public override void Execute()
		{
			List<string> bundlesList = new List<string>();

			foreach (string path in FileDataModel.GetBundlesName())
			{
				bundlesList.Add(path);
			}

			AssetBundleModel.PredownloadAssets(bundlesList);
		}
	}
}
