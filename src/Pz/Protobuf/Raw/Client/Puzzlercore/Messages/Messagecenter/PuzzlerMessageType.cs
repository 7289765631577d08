/*
 * Message kinds numbered from 1, so SEND_LIFE=1 and LIFE_AS_REWARD=7, and the eight BUFFER_SLOT
 * entries take 8 to 15.
 */
namespace Pz.Protobuf.Raw.Client.Puzzlercore.Messages.Messagecenter
{
	public enum PuzzlerMessageType
	{
		SEND_LIFE = 1,
		SEND_LIFE_DIRECTLY,
		ASK_FOR_LIFE,
		THANK_YOU,
		ASK_FOR_FRIEND_GATE,
		SEND_FRIEND_GATE_SLOT,
		LIFE_AS_REWARD,
		BUFFER_SLOT_2,
		BUFFER_SLOT_3,
		BUFFER_SLOT_4,
		BUFFER_SLOT_5,
		BUFFER_SLOT_6,
		BUFFER_SLOT_7,
		BUFFER_SLOT_8,
		BUFFER_SLOT_9
	}
}
