/*
 * Declares a message-center model contract: PuzzlerMessage lists enter through UpdateMessages, and
 * callers then read, accept, delete or count MessageVO entries.
 */
using System.Collections.Generic;
using Pz.Protobuf.Raw.Client.Puzzlercore.Messages.Messagecenter;

public interface IMessagesModel
{
    void UpdateMessages(List<PuzzlerMessage> messages);
    void AcceptAllMessage();
    void ReadAll();
    void AcceptMessage(MessageVO messageVo);
    void DeleteMessage(MessageVO messageVo);
    List<MessageVO> GetMessages();
    int GetUnreadMessageCount();
}
