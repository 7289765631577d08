// Stand-in for Master Audio (DarkTonic.MasterAudio), the sound library: the map view's using names its namespace and
// uses none of its types; no sound is played.
namespace DarkTonic.MasterAudio
{
    public class MasterAudio
    {
    }
}
