/*
 * Creates a TProtocol bound to the transport it is given.
 */
using Thrift.Transport;

namespace Thrift.Protocol
{
	public interface TProtocolFactory
	{
		TProtocol GetProtocol(TTransport trans);
	}
}
