/*
 * Argument-free strange signal; listeners receive nothing when it is dispatched.
 */
using UnityEngine;
using strange.extensions.signal.impl;

public class FriendUpdateCheckPassedSignal : Signal {

}
