/*
 * Holds protobuf messages keyed by an int. The getter returns the live dictionary for callers to
 * change, and Reset empties it in place.
 */
using System.Collections.Generic;
using Core.Net;
using UnityEngine;
using strange.extensions.signal.impl;
using Pz.Protobuf.Raw.Client.Puzzlercore;
using Pz.Protobuf.Raw.Client.Puzzlergame;
using Com.Elroria.Echaplatformserver.Protobuf;
using com.elroria.cyleNor;
using SilentOrbit.ProtocolBuffers;

public class ServerMessageModel : IModel, IServerMessageModel
{
    private Dictionary<int, IProtoBuf> _gameCommandMessageList = new Dictionary<int, IProtoBuf>();

    public void Reset()
    {
        _gameCommandMessageList.Clear();
    }

    public Dictionary<int, IProtoBuf> GameCommandMessageList
    {
        get
        {
            return _gameCommandMessageList;
        }
        set
        {
            // The setter swaps the whole dictionary reference, so a later Reset clears the new
            // dictionary, not the old one.
            _gameCommandMessageList = value;
        }
    }
}
