/*
 * Classifies Xcode project files by how they take part in a build.
 */
namespace Com.Quabeto.Core.UnityEditor.iOS.Xcode.PBX
{
    internal enum PBXFileType
    {
        NotBuildable,
        Framework,
        Source,
        Resource,
        CopyFile
    }
}
