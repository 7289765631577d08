/*
 * Reads and writes this message in the Protocol Buffers wire format. ToBytes and SerializeToBytes
 * write into a memory stream and return its bytes. ToObject and both Deserialize overloads fill
 * the instance they are given and return that same object. A field missing from the stream keeps
 * the value it already had on that instance.
 */
using SilentOrbit.ProtocolBuffers;
using System.IO;

namespace Com.Quabeto.Core.Protocol.Player.Mobile.Pushnotification
{
    /// <summary>
    /// The device's push status: 1 Active, 2 Device (the push token, or empty).
    /// </summary>
    public class ChangePushNotificationDeviceStatusRequestMsg : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public bool Active { get; set; }
        public string Device { get; set; }

        /// <summary>
        /// Fills this instance in place rather than making a new one.
        /// </summary>
        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            return ChangePushNotificationDeviceStatusRequestMsg.Deserialize(buffer, this);
        }

        public static ChangePushNotificationDeviceStatusRequestMsg Deserialize(byte[] buffer, ChangePushNotificationDeviceStatusRequestMsg instance)
        {
            // The bytes are wrapped in a MemoryStream that is disposed once the message has been
            // read.
            using (var ms = new MemoryStream(buffer))
                ChangePushNotificationDeviceStatusRequestMsg.Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Reads until end of stream, so the stream must hold only this message.
        /// </summary>
        public static ChangePushNotificationDeviceStatusRequestMsg Deserialize(Stream stream, ChangePushNotificationDeviceStatusRequestMsg instance)
        {
            while (true)
            {
                // Each field begins with a key byte. A value of -1 means the stream has ended,
                // which is the only way out of the loop.
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                switch (keyByte)
                {
                    // In the standard key encoding, key = field × 8 + wire type. So 8 is 1 × 8 +
                    // 0: field 1 as a varint.
                    case 8:
                        instance.Active = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                        break;
                    // 18 is 2 × 8 + 2: field 2, length-delimited. If a field appears twice, the
                    // later value overwrites the earlier one.
                    case 18:
                        instance.Device = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        break;
                    default:
                        // Any other key is decoded in full, starting from the byte already read. A
                        // field number of 0 is rejected, and any other unknown field is skipped,
                        // so it does not stop the read.
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        if (key.Field == 0)
                            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        break;
                }
            }
            return instance;
        }

        public byte[] ToBytes()
        {
            return ChangePushNotificationDeviceStatusRequestMsg.SerializeToBytes(this);
        }

        /// <summary>
        /// Active is always written; Device only when set.
        /// </summary>
        public static void Serialize(Stream stream, ChangePushNotificationDeviceStatusRequestMsg instance)
        {
            // Active is written even when false. Device is left out when null, but an empty string
            // is still written.
            stream.WriteByte(8);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.Active);
            if (instance.Device != null)
            {
                stream.WriteByte(18);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteString(stream, instance.Device);
            }
        }

        public static byte[] SerializeToBytes(ChangePushNotificationDeviceStatusRequestMsg instance)
        {
            // The message is written into a growing MemoryStream, and its contents are copied out
            // as the result.
            using (var ms = new MemoryStream())
            {
                ChangePushNotificationDeviceStatusRequestMsg.Serialize(ms, instance);
                return ms.ToArray();
            }
        }
    }
}
