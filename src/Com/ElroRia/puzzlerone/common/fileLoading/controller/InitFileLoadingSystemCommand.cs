/*
 * Startup command that starts two local downloads at once, the bundle version list and the
 * platform manifest, and passes each result to the file data model. Once the model holds both, it
 * flags them loaded on SceneLoader and releases itself. A failed download calls Fail. Paths are
 * built for TargetPlatform.Android.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using com.elroria.cyleNor;
using com.elroria.puzzlerone.common.fileLoading.enums;
using com.elroria.puzzlerone.common.fileLoading.model;
using com.elroria.puzzlerone.common.fileLoading.model.assetbundles;
using com.elroria.puzzlerone.common.fileLoading.constants;
using com.elroria.puzzlerone.common.versions.models;
using com.elroria.puzzlerone.common.pathconfig.builder;
using UnityEngine;
using strange.extensions.command.impl;

namespace com.elroria.puzzlerone.common.fileLoading.controller
{
	class InitFileLoadingSystemCommand : Command
	{
		[Inject]
		public IFileDataModel FileDataModel { get; set; }
		
		private const TargetPlatform TARGET_PLATFORM = TargetPlatform.Android;
		private delegate void downloadCallback(WWW www);
		private bool _remoteConfigLoaded;

		public override void Execute()
		{
			// Retained before the coroutine starts, because Release only happens frames later,
			// once both files have reached the model.
			Retain();
			CoroutineHelper.Start(ExternalData());
		}

		private IEnumerator ExternalData() {

			LoadLocalBundle();
			LoadLocalManifest();

			// Polls every frame. Both flags turn true only after the success callbacks have stored
			// the versions and the manifest in the model.
			while (!FileDataModel.AreVersionsLoaded || !FileDataModel.ArePlatformManifestLoaded)
			{
				yield return null;
			}

			SceneLoader.Instance.BundleFileLoaded = true;
			SceneLoader.Instance.ManifestFileLoaded = true;

			Release();
		}

		/// <summary>
		/// Waits frame by frame for the request. It calls OnDownload when error is empty; otherwise
		/// it logs the URL and the error and calls OnDownloadFail. The WWW is disposed after the
		/// callback returns, so callbacks must read its text or assetBundle during the call.
		/// </summary>
		private IEnumerator DownloadFile(String url, downloadCallback OnDownload, downloadCallback OnDownloadFail)
		{
			StringBuilder sb = new StringBuilder(url);
			string finalUrl = sb.ToString();

			using (WWW www = new WWW(finalUrl))
			{
				while (!www.isDone)
				{
					yield return null;
				}

				if (string.IsNullOrEmpty(www.error))
				{
					OnDownload(www);
				}
				else
				{
					CyleNor.LogError("Failed to load file from " + finalUrl + ".\nError: " + www.error, LogMessageType.ASSET_BUNDLE);
					OnDownloadFail(www);
				}
			}
		}

		/// <summary>
		/// Deletes the destination only if the origin exists, then copies. A missing origin makes
		/// CopyTo throw FileNotFoundException, an IOException, so it is logged and swallowed like
		/// any other IO error.
		/// </summary>
		private void CopyFileTo(string origin, string destination)
		{
			FileInfo originFInfo = new FileInfo(origin);
			FileInfo destinationFInfo = new FileInfo(destination);

			try
			{
				if (File.Exists(origin))
				{
					destinationFInfo.Delete();
				}

				originFInfo.CopyTo(destination);
			}
			catch (IOException ioe)
			{
				CyleNor.LogError(ioe.Message, LogMessageType.ASSET_BUNDLE);
			}
		}


		private void LoadLocalBundle()
		{
			string path = AssetBundlePathCreator.GetBundleFilePath(TargetPlatform.Android, VersionsModel.ServerVersionString, FileConstants.Location.LOCAL);
			CoroutineHelper.Start(DownloadFile(path, OnLocalBundleLoaded, OnFailLoadLocalBundle));
		}

		private void OnFailLoadLocalBundle(WWW www)
		{
			Fail();
		}

		private void OnLocalBundleLoaded(WWW www)
		{
			string text = www.text;
			// Hands the raw text to the model for parsing; AreVersionsLoaded becomes true from
			// here on.
			FileDataModel.SetBundleVersions(text);
		}

		private void LoadLocalManifest()
		{
			string path = AssetBundlePathCreator.GetManifestPath(TargetPlatform.Android,
				VersionsModel.ServerVersionString, FileConstants.Location.LOCAL);
			CoroutineHelper.Start(DownloadFile(path, OnLocalManifestLoaded, OnFailLoadLocalManifest));
		}

		private void OnFailLoadLocalManifest(WWW www)
		{
			Fail();
		}

		private void OnLocalManifestLoaded(WWW www)
		{
			AssetBundleManifest[] manifest = www.assetBundle.LoadAllAssets<AssetBundleManifest>();
			// A manifest is accepted only when the bundle holds exactly one AssetBundleManifest;
			// otherwise nothing is stored and ExternalData keeps waiting.
			if (manifest.Length == 1)
			{
				CyleNor.Log("Manifest file downloaded from local directory!", LogMessageType.UI);
				FileDataModel.SetPlatformManifest(manifest[0]);
			}
		}

		/// <summary>
		/// Writes the bytes under Application.persistentDataPath; any exception is swallowed
		/// without logging.
		/// </summary>
		private void SaveToPersistentData(string fileName, byte[] bytes)
		{
			string path = Path.Combine(Application.persistentDataPath, fileName);
			try
			{
				File.WriteAllBytes(path, bytes);
			}
			catch (Exception)
			{
			}

		}

		public override void Fail()
		{
			base.Fail();
		}
	}
}
