namespace Core.Commons.Modularity
{
    /// <summary>
    /// Interface for calls from unity to to the core.
    /// </summary>
    public interface IModuleUnityCalls
    {
        /// <summary>
        /// Forwards Unity's per-frame Update to the modules.
        /// </summary>
        void Update();

        void OnDestroy();

        /// <summary>
        /// Receives true when the app is paused and false when it resumes.
        /// </summary>
        void OnApplicationPause(bool pauseStatus);
    }
}
