/*
 * Checks the startup file data and the asset bundle loading; the constructor starts the host and
 * waits for the map before each test. Files are requested through FileRequestSignal with callbacks
 * for success, progress and failure. Preloads go through the asset bundle model with a VO that
 * holds a success and a failure callback. The tests collect the callback calls in lists so their
 * order can be compared. One test builds an AssetBundleHelper by hand from models filled in the
 * test and an IEpisodesModel made with DispatchProxy, to check which bundles belong to the current
 * game state.
 */
using System.Collections.Generic;
using System.Reflection;
using Com.Elroria.Echaplatformserver.Protobuf.Gamestate;
using com.elroria.puzzlerone.common.fileLoading.constants;
using com.elroria.puzzlerone.common.fileLoading.enums;
using com.elroria.puzzlerone.common.fileLoading.model;
using com.elroria.puzzlerone.common.fileLoading.model.assetbundles;
using Pz.Protobuf.Raw.Client.Puzzlercore.Levelstate;
using UnityEngine;
using Xunit;

public class FileLoadingTests : HostRun
{
    public FileLoadingTests()
    {
        StartHost(ClosedPort());
        RunUntilMapShown();
    }

    [Fact]
    public void TheStartupReadsTheVersionIndexAndTheManifestThenLoadsTheMap()
    {
        var files = Get<IFileDataModel>();

        Assert.Contains("[STARTUP] Startup finished: bundle version index and manifest loaded", Log);
        Assert.Equal(SceneLoader.Scene.MAP, SceneLoader.Instance.CurrentScene);
        Assert.NotNull(UnityEngine.GameObject.Find("MainContext"));
        Assert.Contains("300002", files.GetBundlesName());
        // 300002 is listed in the version index, but not as a local file.
        Assert.False(files.GetBundleVersionByPath("300002").LocalFile);
        Assert.Equal(new[] { "creatures_shared" }, files.GetAllDependencies("300002"));
        Assert.False(files.BundleVersionExists("300999"));

        // Setting CustomLoadingFinished must hide the loading screen at once, with no frame run
        // before the log check.
        SceneLoader.Instance.CustomLoadingFinished = true;
        Assert.Contains("[STARTUP] Loading screen hidden", Log);
    }

    [Fact]
    public void FileRequestsAreServedByPriorityAndAMissingFileFails()
    {
        var served = new List<string>();
        var failed = new List<string>();
        Request("300001", FileDownloadPriority.High, served, failed);
        Request("300002", FileDownloadPriority.Low, served, failed);
        Request("300003", FileDownloadPriority.High, served, failed);
        Request("300004", FileDownloadPriority.High, served, failed);
        // Three frames let the queued requests run. The served order shows priority: 300002 was
        // requested second but comes last, after both High requests that exist (300001, 300003).
        // 300004 is not in the index and fails.
        Frames(3);

        Assert.Equal(new[] { "300001", "300003", "300002" }, served);
        Assert.Equal(new[] { "300004" }, failed);
    }

    /// <summary>Asks for the bundle's file on the bundle server; a bundle that the index doesn't know has no file there.</summary>
    private static void Request(string bundle, FileDownloadPriority priority, List<string> served, List<string> failed)
    {
        // A version for bundles the index doesn't know. It also rides along in every request as
        // the request's version.
        var version = new AssetVersionVO(bundle, "8b02ac8869179ca9a8f1dc4b9a715e70", false, 0);
        var files = Get<IFileDataModel>();
        // The file name is the bundle name, an underscore, then the index's version when the
        // bundle has one, otherwise the version above.
        string file = bundle + "_" + (files.BundleVersionExists(bundle) ? files.GetBundleVersionByPath(bundle) : version);
        // The URL is built for the remote location of the Android platform.
        string url = AssetBundlePathCreator.GetAssetBundlePath(TargetPlatform.Android, FileConstants.Location.REMOTE, file);
        Get<FileRequestSignal>().Dispatch(new FileRequestVO(url, version, priority), response => served.Add(bundle), (name, progress) => { },
            (request, error) => failed.Add(bundle));
    }

    [Fact]
    public void APreloadLoadsTheBundlesAndTheirDependenciesAndFailsOnAnUnknownBundle()
    {
        var model = (AssetBundleModel)Get<IAssetBundleModel>();
        // The bound model is the same object that GetInstance returns, which lets the helper test
        // below use GetInstance.
        Assert.Same(model, AssetBundleModel.GetInstance());
        var results = new List<string>();
        var preload = new AssetBundlePreloadVO(() => results.Add("success"), () => results.Add("failure"));
        preload.AssetBundleNames = new List<string> { "300002", "episode1_background", "map_animation_set_1" };

        Assert.False(model.AreFilesCached(preload.AssetBundleNames));
        model.PreloadAssets(preload);
        Frames(2);

        Assert.Equal(new[] { "success" }, results);
        Assert.Equal(BundlesRequestState.Successed, model.BundlesRequestState);
        // creatures_shared was never asked for, but as 300002's dependency it is preloaded too.
        Assert.True(model.IsFilePreloaded("creatures_shared"));
        Assert.True(model.AreFilesCached(preload.AssetBundleNames));
        Assert.Equal("300002", model.TryGetPrefab("300002", "300002").name);
        // 300003 was not part of this preload, so no prefab is found for it.
        Assert.Null(model.TryGetPrefab("300003", "300003"));

        // 300999 is unknown to the index, so this preload fails as a whole, and 300002 from the
        // earlier preload is no longer held as preloaded.
        preload.AssetBundleNames = new List<string> { "300001", "300999" };
        model.PreloadAssets(preload);
        Frames(2);

        Assert.Equal(new[] { "success", "failure" }, results);
        Assert.Equal(BundlesRequestState.Failed, model.BundlesRequestState);
        Assert.False(model.IsFilePreloaded("300002"));

        // A bundle whose size is long.MaxValue can't fit, so this preload ends in NoSpace. No
        // frames run before the check, so that failure comes within the call itself.
        Get<IFileDataModel>().SetBundleVersions("<AssetBundles><BundleDescriptor><fileName>map_animation_set_2_accbc79cb574fbc3f7e32a98e7789839"
            + "</fileName><fileSize>" + long.MaxValue + "</fileSize></BundleDescriptor></AssetBundles>");
        preload.AssetBundleNames = new List<string> { "map_animation_set_2" };
        model.PreloadAssets(preload);

        Assert.Equal(new[] { "success", "failure", "failure" }, results);
        Assert.Equal(BundlesRequestState.NoSpace, model.BundlesRequestState);
    }

    [Fact]
    public void TheBundlesOfTheCurrentLevelArePreloaded()
    {
        var helper = new GameObject("Helper").AddComponent<AssetBundleHelper>();
        helper.AssetBundleModel = Get<IAssetBundleModel>();
        // DispatchProxy builds the episodes model from OneEpisode, whose Invoke answers every
        // interface call.
        helper.EpisodesModel = DispatchProxy.Create<IEpisodesModel, OneEpisode>();
        helper.LevelMapLayoutModel = new LevelMapLayoutModel { LevelDefinitions = new Dictionary<int, LevelMapLevelBalancingVO>
        {
            { 1, new LevelMapLevelBalancingVO { LevelOrdinal = 1, UnlockCreatureId = "300001" } },
            { 2, new LevelMapLevelBalancingVO { LevelOrdinal = 2, UnlockCreatureId = "300002" } },
            { 3, new LevelMapLevelBalancingVO { LevelOrdinal = 3, UnlockCreatureId = "300002" } }
        } };
        // Level 3 is current and only level 1 is completed.
        helper.GameStateModel = new GameStateModel { CurrentLevelOrdinal = 3, CurrentGameState = new GameState { CompletedLevels = new List<LevelState> { new LevelState { Ordinal = 1 } } } };
        helper.LevelMapProgressHelper = new LevelMapProgressHelper { GameStateModel = helper.GameStateModel, LevelMapLayoutModel = helper.LevelMapLayoutModel };
        helper.CreatureInventoryModel = new CreatureInventoryModel();
        // Creatures 300001 and 300003 are owned; 300002, the unlock creature of levels 2 and 3, is
        // not.
        helper.CreatureInventoryModel.GetAll().Add(new CreatureVO { BalancingCreature = new BalancingCreatureVO { Id = "300001" } });
        helper.CreatureInventoryModel.GetAll().Add(new CreatureVO { BalancingCreature = new BalancingCreatureVO { Id = "300003" } });
        var results = new List<string>();
        var preload = new AssetBundlePreloadVO(() => results.Add("success"), () => results.Add("failure"));

        preload.AssetBundleNames = helper.GetAssetListForCurrentGameState();
        AssetBundleModel.GetInstance().PreloadAssets(preload);
        Frames(2);

        // The list starts with 300002, the current level's unlock creature, followed by the owned
        // 300001 and 300003, the episode background and map_animation_set_1.
        Assert.Equal(new[] { "300002", "300001", "300003", "episode1_background", "map_animation_set_1" }, preload.AssetBundleNames);
        Assert.Equal(new[] { "success" }, results);
    }

    /// <summary>The level map's one episode, with one map animation set.</summary>
    public class OneEpisode : DispatchProxy
    {
        protected override object Invoke(MethodInfo method, object[] args)
        {
            // Only GetEpisodeByLevelOrdinal gets an episode, which holds just the background name;
            // every other method gets the boxed int 1.
            return method.Name == "GetEpisodeByLevelOrdinal" ? new BalancingEpisodeVO { BackgroundName = "episode1_background" } : (object)1;
        }
    }

    [Fact]
    public void AllBundlesCanBePredownloadedIntoTheCache()
    {
        var model = Get<IAssetBundleModel>();
        var bundles = new List<string>(Get<IFileDataModel>().GetBundlesName());
        Assert.False(model.AreFilesCached(bundles));

        // Downloading everything caches all bundles in the index, but that alone preloads none of
        // them.
        model.DownloadAllRequest();
        Frames(2);

        Assert.True(model.AreFilesCached(bundles));
        Assert.False(model.IsFilePreloaded("300002"));
    }
}
