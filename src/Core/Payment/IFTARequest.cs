/*
 * Protocol buffer message contract carrying a readable, writable store name and transaction id.
 */
using SilentOrbit.ProtocolBuffers;
namespace Core.Payment
{
	public interface IFTARequest : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		string Store
		{
			get;
			set;
		}

		string TransactionId
		{
			get;
			set;
		}
	}
}
