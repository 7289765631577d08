/*
 * Mirrors the message center messages into a file under Application.persistentDataPath. After
 * injection, Setup subscribes to MessagesModelUpdatedSignal, so every model update rewrites the
 * file with all messages from the model, wrapped in a GetMessagesResponse with a new
 * ResponseHeader. LoadCacheMessages reads that response back and hands its messages to
 * MessagesModel.UpdateMessages. The file is the only state shared between the writing and loading
 * paths.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Com.Elroria.Echaplatformserver.Protobuf.Common;
using com.elroria.cyleNor;
using Pz.Protobuf.Raw.Client.Puzzlercore.Messages.Getmessages;
using Pz.Protobuf.Raw.Client.Puzzlercore.Messages.Messagecenter;
using UnityEngine;

public class MessageCenterCache : IMessageCenterCache
{
    private static readonly String CachePath = Path.Combine(Application.persistentDataPath, Path.GetFileName("OfflineMessageCenterCache.bin"));

    #region Properties

    [Inject] public MessagesModelUpdatedSignal MessagesModelUpdatedSignal { get; set; }
    [Inject] public IMessagesModel MessagesModel { get; set; }

    #endregion

    #region Setup

    [PostConstruct]
    public void Setup()
    {
        CyleNor.Log("Message Center Cache Setup", LogMessageType.FACEBOOK);
        MessagesModelUpdatedSignal.AddListener(OnMessagesUpdated);
    }

    private void OnMessagesUpdated()
    {
        CyleNor.Log("Message Center Cache Update", LogMessageType.FACEBOOK);
        CacheAllMessages();
    }

    #endregion

 

    #region LoadCacheMessages

    public void LoadCacheMessages()
    {

        CyleNor.Log("Message Center Cache Loading", LogMessageType.FACEBOOK);

        FileStream f = OpenCacheStream();

        var messages = GetMessagesResponse.Deserialize(f);

        MessagesModel.UpdateMessages(messages.Messages);

        f.Close();
        CyleNor.Log("TOTAL MESSAGES: " + messages.Messages.Count, LogMessageType.FACEBOOK);
    }

    #endregion

    #region CacheItems

    private void CacheAllMessages()
    {
        CyleNor.Log("Message Center Cache  All Messages", LogMessageType.FACEBOOK);

        List<MessageVO> messages = MessagesModel.GetMessages();

        // A null list from the model leaves the previously written file untouched.
        if (messages == null)
            return;

        List<PuzzlerMessage> msgs = new List<PuzzlerMessage>();
        foreach (MessageVO messageVo in messages)
        {
            msgs.Add(messageVo.Message);
        }

        FileStream f = OpenCacheStream();
        // OpenOrCreate keeps old content, so the file is truncated first; otherwise a shorter
        // message list would leave stale bytes after the new data.
        f.SetLength(0);

        GetMessagesResponse getMessagesResponse = new GetMessagesResponse();
        getMessagesResponse.Header = new ResponseHeader();
        getMessagesResponse.Messages = msgs;

        GetMessagesResponse.Serialize(f, getMessagesResponse);

        f.Close();
    } 

    private FileStream OpenCacheStream()
    {
        return new FileStream(CachePath, FileMode.OpenOrCreate);
    }
    #endregion

}
