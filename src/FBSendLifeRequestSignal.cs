using System.Collections.Generic;
using strange.extensions.signal.impl;

/// <summary>
/// Asks the Facebook friends with these ids for a life.
/// </summary>
public class FBSendLifeRequestSignal : Signal<List<string>>
{
}
