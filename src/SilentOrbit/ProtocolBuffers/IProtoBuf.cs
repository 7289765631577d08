/*
 * Contract for a message that converts itself to a byte array and back.
 */
namespace SilentOrbit.ProtocolBuffers
{
	public interface IProtoBuf
	{
		IProtoBuf ToObject (byte[] buffer);

		byte[] ToBytes ();
	}
}
