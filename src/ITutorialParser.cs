using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Reads a tutorial file and returns its parts.
/// </summary>
public interface ITutorialParser
{
    /// <summary>
    /// Parse. In which the file gets fed.
    /// </summary>
    /// <returns>List of tutorial parts.</returns>
    List<TutorialPartVO> Parse(string fileName);
}
