/*
 * Protocol-buffer message returned by verification: a numeric code and a text result. ToObject
 * fills this instance and returns it, ToBytes serializes it back.
 */
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Core.Payment
{
	/// <summary>
	/// The verify-purchase response (VPP): 1 ResponseCode, 2 PHPResponse (the verification's result code, as text).
	/// </summary>
	public class VPPResponse : IVPPResponse
	{
		public int ResponseCode { get; set; }
		public string PHPResponse { get; set; }

		public IProtoBuf ToObject(byte[] buffer)
		{
			using (var stream = new MemoryStream(buffer))
			{
				while (stream.Position < stream.Length)
				{
					Key key = ProtocolParser.ReadKey((byte)stream.ReadByte(), stream);
					// The code is read as a varint and narrowed to int, which undoes the widening
					// done in ToBytes.
					if (key.Field == 1) ResponseCode = (int)ProtocolParser.ReadUInt64(stream);
					else if (key.Field == 2) PHPResponse = ProtocolParser.ReadString(stream);
					else ProtocolParser.SkipKey(stream, key);
				}
			}
			return this;
		}

		public byte[] ToBytes()
		{
			using (var stream = new MemoryStream())
			{
				// Key 8 is field 1 with wire type 0 (varint). The code is written even when it is
				// 0. A negative code such as -1 widens to 0xFFFFFFFFFFFFFFFF, ten varint bytes,
				// and reads back as -1.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)ResponseCode);
				if (PHPResponse != null)
				{
					stream.WriteByte(18);
					ProtocolParser.WriteString(stream, PHPResponse);
				}
				return stream.ToArray();
			}
		}
	}
}
