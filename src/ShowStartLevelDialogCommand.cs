/*
 * Responds to a selected map level by checking it can be played and then preparing it. Locked
 * levels are ignored, and with no lives left the get-lives dialog opens instead. Otherwise the
 * level becomes the current one, its asset bundles are preloaded, and the start-level dialog opens
 * once loading succeeds. Load failures are reported through the tracking signal as either no-space
 * or failed.
 */
using System.Collections.Generic;
using Com.ElroRia.CasualUI;
using com.elroria.cyleNor;
using com.elroria.puzzlerone.common.fileLoading.model.assetbundles;
using strange.extensions.command.impl;
using UnityEngine;

internal class ShowStartLevelDialogCommand : Command
{
   public ShowStartLevelDialogCommand()
   {

   }

   [Inject]
   public LevelMapLevelBalancingVO Payload { get; set; }

   [Inject]
   public OpenDialogSignal OpenDialogSignal { get; set; }

   [Inject]
   public LevelMapProgressHelper LevelMapProgressHelper { get; set; }

   [Inject]
   public GameStateModel GameStateModel { get; set; }

   [Inject]
   public IAssetBundleModel AssetBundleModel { get; set; }

   [Inject]
   public AssetBundleHelper AssetBundleHelper { get; set; }

   [Inject]
   public IGameModeModel GameModeModel { get; set; }

   [Inject]
   public TrackAssetBundleSignal TrackAssetBundleSignal { get; set; }

   /// <summary>
   /// Cache state is read before preloading, so the success callback reports a load to tracking
   /// only when bundles were not already cached, and then opens the start-level dialog in both
   /// cases.
   /// </summary>
   public void PreloadAssetsForSelectedLevel( List<string> requiredAssetBundles )
   {
      bool assetsAreInCache = this.AssetBundleModel.AreFilesCached( requiredAssetBundles );

      this.AssetBundleModel.PreloadAssets( delegate
      {
         if( !assetsAreInCache )
         {
            TrackAssetBundleSignal.Dispatch( AssetBundleLoadingState.Succeeded );
         }

         IUIPropertiesVO dialogProps = new GenericUIPropertiesVO();
         this.OpenDialogSignal.Dispatch( new OpenDialogVO( UIDialogConstants.START_LEVEL, dialogProps, true ) );
      },

      delegate()
      {
         CyleNor.LogError( "Unable to load the creatures: " + requiredAssetBundles, LogMessageType.UI );
         // The failure callback tells a lack of storage space, read from the model's request
         // state, apart from any other failure.
         if( this.AssetBundleModel.BundlesRequestState == BundlesRequestState.NoSpace )
         {
            TrackAssetBundleSignal.Dispatch( AssetBundleLoadingState.NoSpace );
         }
         else
         {
            TrackAssetBundleSignal.Dispatch( AssetBundleLoadingState.Failed );
         }
      },
      false,
      null );
   }

   public override void Execute()
   {
      // Locked and RevealLocked levels return silently, with no dialog shown.
      if( this.LevelMapProgressHelper.GetLevelStatus( Payload ) == LevelMapLevelStatusEnum.Locked || this.LevelMapProgressHelper.GetLevelStatus( Payload ) == LevelMapLevelStatusEnum.RevealLocked )
      {
         return;
      }

      if( GameStateModel.Lives > 0 )
      {
         // The ordinal is stored before the asset list is fetched, because that lookup takes no
         // level argument and works from the current game state.
         this.GameStateModel.CurrentLevelOrdinal = this.Payload.LevelOrdinal;
         List<string> requiredAssetBundles = AssetBundleHelper.GetAssetListForCurrentGameState();
         PreloadAssetsForSelectedLevel( requiredAssetBundles );
      }
      else
      {
         OpenDialogSignal.Dispatch( new OpenDialogVO( UIDialogConstants.GET_LIVES, new GenericUIPropertiesVO(), true ) );
      }
   }
}
