namespace Pz.Protobuf.Raw.Client.Puzzlercore.Levelstate
{
    /// <summary>
    /// The statistics of one level, by its order.
    /// </summary>
    public class LevelStats
    {
        public int LevelOrder { get; set; }
    }
}
