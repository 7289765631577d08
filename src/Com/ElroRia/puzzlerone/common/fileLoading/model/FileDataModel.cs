/*
 * Keeps the parsed bundle version table, a map from hashed to plain bundle names, the platform
 * AssetBundleManifest and a list used as a download priority queue. InitFileLoadingSystemCommand
 * fills the versions and the manifest. FileRequestCommand adds and removes queue entries and polls
 * HighestQueuedPriority. Lookups accept lowercased plain names and also fall back to hashed names.
 */
using System.CodeDom;
using System.Collections;
using System.Collections.Generic;
using com.elroria.cyleNor;
using com.elroria.puzzlerone.common.fileLoading.constants;
using com.elroria.puzzlerone.common.fileLoading.enums;
using com.elroria.puzzlerone.common.fileLoading.model.assetbundles;
using com.elroria.puzzlerone.common.versions.models;
using UnityEngine;

namespace com.elroria.puzzlerone.common.fileLoading.model
{
	public class FileDataModel : IFileDataModel
	{
		public FileDataModel()
		{
			versionFileParser = new VersionFileParser();
		}

		/// <summary>
		/// Set only by UpdateHighestPriority: the Priority of the entry at index 0 after sorting,
		/// or Low when the queue is empty.
		/// </summary>
		public FileDownloadPriority HighestQueuedPriority { get; private set; }

		public bool AreVersionsLoaded { get { return versions != null; } }

		public bool ArePlatformManifestLoaded{ get { return platformManifest != null; } }


		public string BaseAssetPath { get { return FileConstants.BaseAssetPath; } }


		private readonly VersionFileParser versionFileParser;
		private Dictionary<string, AssetVersionVO> versions;
		private Dictionary<string, string> nonHashedBundleNames;
		private AssetBundleManifest platformManifest;


		/// <summary>
		/// Replaces both dictionaries on every call, so loading again discards earlier entries; a
		/// duplicate name inside one file makes the parser throw.
		/// </summary>
		public void SetBundleVersions(string text)
		{
			versions = new Dictionary<string, AssetVersionVO>();
			nonHashedBundleNames = new Dictionary<string, string>();
			versionFileParser.DeserializeFromXML(text, versions, nonHashedBundleNames);
		}

		public string GetBundlesPath(TargetPlatform platform, FileConstants.Location location)
		{
			return AssetBundlePathCreator.GetBundleFilePath(platform, VersionsModel.ServerVersionString, location);
		}

		public string GetPlatformManifestPath(TargetPlatform platform, FileConstants.Location location)
		{
			return AssetBundlePathCreator.GetManifestPath(platform, VersionsModel.ServerVersionString, location);
		}

		/// <summary>
		/// Appends an underscore and the stored AssetVersionVO's string form to the name, asks the
		/// manifest for its dependencies, then maps each one back to its plain name. An unknown
		/// name is logged and passed to the manifest unchanged.
		/// </summary>
		public IEnumerable<string> GetAllDependencies(string mainBundle)
		{
			var bundleName = mainBundle;

			if (versions.ContainsKey(mainBundle))
			{
				bundleName = bundleName + "_" + versions[mainBundle];
			}
			else
			{
                CyleNor.LogError("Requested a hashed file version!\n" + mainBundle + string.Empty, LogMessageType.ASSET_BUNDLE);
			}

			var match = platformManifest.GetAllDependencies(bundleName);
			var dehashed = Dehash(match);
			return dehashed;
		}

		/// <summary>
		/// Every dependency must be a key in nonHashedBundleNames; otherwise the indexer throws
		/// KeyNotFoundException.
		/// </summary>
		private IEnumerable<string> Dehash(string[] deps)
		{
			var result = new string[deps.Length];
			for (int i = 0; i < deps.Length; i++)
			{
				result[i] = nonHashedBundleNames[deps[i]];
			}
			return result;
		}

		public IEnumerable<string> GetBundlesName()
		{
			foreach (var version in versions)
			{
				yield return version.Key;
			}
		}
		
		/// <summary>
		/// Returns false until SetBundleVersions has run. Plain names are looked up lowercased and
		/// hashed names exactly as given; a match in either map counts.
		/// </summary>
		public bool BundleVersionExists(string path)
		{
			if (versions == null || nonHashedBundleNames == null)
			{
				return false;
			}

			AssetVersionVO vo;
			var result = versions.TryGetValue(path.ToLower(), out vo);
			var result2 = nonHashedBundleNames.ContainsKey(path);
			return result || result2;
		}

		/// <summary>
		/// Uses the same lookup order as BundleVersionExists. A hashed name is resolved through its
		/// plain name and logged, and a name found in neither map throws.
		/// </summary>
		public AssetVersionVO GetBundleVersionByPath(string path)
		{
			AssetVersionVO vo;
			if (versions.TryGetValue(path.ToLower(), out vo))
			{
				return vo;
			}
			if (nonHashedBundleNames.ContainsKey(path))
			{
				versions.TryGetValue(nonHashedBundleNames[path], out vo);
                CyleNor.LogError("This should not happen! Got the hashed path: " + path + "\nI think its version " + vo, LogMessageType.ASSET_BUNDLE);
				return vo;
			}
			throw new System.Exception("Unknown bundle path\n" + path);
		}

		// Priority Queue stuff
		private List<FileRequestVO> priorityQueue = new List<FileRequestVO>();

		/// <summary>
		/// Sorting after every add relies on FileRequestVO's own comparison to put the entry that
		/// sets HighestQueuedPriority at index 0.
		/// </summary>
		public void AddFileToPriorityQueue(FileRequestVO fileRequestVo)
		{
			priorityQueue.Add(fileRequestVo);
			// Workaround for list to act like a priority queue

			priorityQueue.Sort();
			UpdateHighestPriority();
		}

		public void RemoveFileFromPriorityQueue(FileRequestVO fileRequestVo)
		{
			priorityQueue.Remove(fileRequestVo);
			UpdateHighestPriority();
		}

		private void UpdateHighestPriority()
		{
			HighestQueuedPriority = priorityQueue.Count > 0 ? priorityQueue[0].Priority : FileDownloadPriority.Low;
		}

		public void SetPlatformManifest(AssetBundleManifest manifest)
		{
			platformManifest = manifest;
		}
	}
}
