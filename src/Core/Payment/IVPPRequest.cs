/*
 * Protocol buffer message contract carrying a readable, writable store name and receipt string.
 */
using SilentOrbit.ProtocolBuffers;
namespace Core.Payment
{
	public interface IVPPRequest : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		string Store
		{
			get;
			set;
		}
		
		string Receipt
		{
			get;
			set;
		}
	}
}
