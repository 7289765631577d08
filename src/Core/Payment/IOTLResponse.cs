/*
 * Protocol buffer message contract exposing a read-only list of transaction strings.
 */
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;
namespace Core.Payment
{
	public interface IOTLResponse : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		List<string> Transactions
		{
			get;
		}
	}
}
