/*
 * Protocol buffer message contract carrying a single readable, writable store string.
 */
using SilentOrbit.ProtocolBuffers;
namespace Core.Payment
{
	public interface IOTLRequest : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		string Store
		{
			get;
			set;
		}
	}
}
