namespace Valtanix.Utility
{
    /// <summary>
    /// Equivalent to Unity's Application/Environment special folders, unified as an enum.
    /// </summary>
    public enum TargetDirectory
    {
        /// <summary>
        /// Explicit values keep each member's integer stable if members are reordered or new ones
        /// are inserted.
        /// </summary>
        Global = 0,
        DataPath = 1,               // <Value is <c>Application.dataPath</c>.
        PersistentDataPath = 2,     // <Value is <c>Application.persistentDataPath</c>.
        Cache = 3,                  // <Value is <c>Application.temporaryCachePath</c>.
        StreamingAssets = 4,        // <Value is <c>Application.streamingAssetsPath</c>.
    }
}
