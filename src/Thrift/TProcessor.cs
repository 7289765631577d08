/*
 * Processes a message read from the input protocol and writes the result to the output protocol.
 */
using Thrift.Protocol;

namespace Thrift
{
	public interface TProcessor
	{
		bool Process(TProtocol iprot, TProtocol oprot);
	}
}
