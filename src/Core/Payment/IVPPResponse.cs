/*
 * Protocol buffer response contract exposing a read-only integer response code and a PHPResponse
 * string.
 */
using SilentOrbit.ProtocolBuffers;
namespace Core.Payment
{
	public interface IVPPResponse : SilentOrbit.ProtocolBuffers.IProtoBuf
	{		
		int ResponseCode
		{
			get;
		}
		
		
		string PHPResponse
		{
			get;
		}
	}
}
