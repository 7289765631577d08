/*
 * Whether a gradient is applied globally or locally; Global is the default value.
 */
namespace UnityEngine.UI.Extensions
{
    public enum GradientMode
    {
        Global,
        Local
    }
}
