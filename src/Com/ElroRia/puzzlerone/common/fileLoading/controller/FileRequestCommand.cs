/*
 * Loads one requested file. It queues the request in the model, waits while a higher priority is
 * queued, then downloads through Unity's cache keyed by the version hash, reporting progress every
 * frame. It ends by calling the failure or response delegate and releasing the command.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.elroria.puzzlerone.common.fileLoading.delegates;
using com.elroria.puzzlerone.common.fileLoading.enums;
using com.elroria.puzzlerone.common.fileLoading.model;
using UnityEngine;
using strange.extensions.command.impl;

namespace com.elroria.puzzlerone.common.fileLoading.controller
{
	class FileRequestCommand : Command
	{
		[Inject]
		public IFileDataModel FileDataModel { get; set; }

		[Inject]
		public FileRequestVO FileRequestVO { get; set; }

		[Inject]
		public FileResponseDelegate ResponseCallback { get; set; }

		[Inject]
		public FileProgressDelegate ProgressCallback { get; set; }

		[Inject]
		public FileDownloadFailedDelegate FailedCallback { get; set; }
		

		public override void Execute()
		{
			CoroutineHelper.Start(Load());
			// Retain keeps the command alive after Execute returns, because the coroutine runs
			// over later frames and calls Release only when it finishes.
			Retain();
		}

		private IEnumerator Load()
		{
			FileDataModel.AddFileToPriorityQueue(FileRequestVO);

			// Yields one frame at a time while this request's Priority compares below the model's
			// HighestQueuedPriority.
			while (FileRequestVO.Priority < FileDataModel.HighestQueuedPriority)
			{
				yield return null;
			}

			using (WWW www = WWW.LoadFromCacheOrDownload(FileRequestVO.Path, FileRequestVO.Version.Hash))
			{
				while (!www.isDone)
				{
					ProgressCallback(www.url, www.progress);
					yield return null;
				}
				// Removed before the error check, so waiting requests can proceed whether this
				// download failed or succeeded.
				FileDataModel.RemoveFileFromPriorityQueue(FileRequestVO);

				if (!String.IsNullOrEmpty(www.error))
				{
					var sb = new System.Text.StringBuilder();
					sb.Append("Can't load asset bundle with url: ");
					sb.Append(FileRequestVO.Path);
					sb.Append("\n\t Error: ");
					sb.Append(www.error);

					string error = sb.ToString();
					FailedCallback(FileRequestVO, error);

					Release();
				}
				else
				{
					ResponseCallback(new FileResponseVO(www));
					Release();
				}
			}
		}
	}
}
