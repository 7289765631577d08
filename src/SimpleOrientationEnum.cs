using System;

/// <summary>
/// Enum for simpe orientation. Either portrait or landscape orientation.
/// </summary>
public enum SimpleOrientationEnum
{
    /// <summary>
    /// Unknown is the default before the orientation is detected.
    /// </summary>
    Unknown,
    Landscape,
    Portrait
}
