// Stand-in for the Unity engine (not rebuilt): the screen. No device is rebuilt: this is a phone's screen held upright.
namespace UnityEngine
{
    public static class Screen
    {
        public static int width
        {
            get { return 1080; }
        }

        public static int height
        {
            get { return 1920; }
        }
    }
}
