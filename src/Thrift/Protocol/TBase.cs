/*
 * Extends TAbstractBase with reading an object's state back from a TProtocol.
 */
namespace Thrift.Protocol
{
	public interface TBase : TAbstractBase
	{
		void Read(TProtocol tProtocol);
	}
}
