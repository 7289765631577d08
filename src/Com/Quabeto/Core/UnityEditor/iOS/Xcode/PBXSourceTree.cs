/*
 * Bases an Xcode path can be relative to, from absolute to SDK.
 */
namespace Com.Quabeto.Core.UnityEditor.iOS.Xcode
{
    public enum PBXSourceTree
    {
        Absolute, Source, Group, 
        Build, Developer, Sdk
    }
}
