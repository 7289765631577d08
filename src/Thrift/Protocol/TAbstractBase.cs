/*
 * Contract for objects that write themselves to a TProtocol.
 */
namespace Thrift.Protocol
{
	public interface TAbstractBase
	{
		void Write(TProtocol tProtocol);
	}
}
