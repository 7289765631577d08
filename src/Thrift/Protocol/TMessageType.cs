/*
 * Thrift message kinds, numbered 1 to 4: Call, Reply, Exception and Oneway.
 */
using System;
using System.Runtime.CompilerServices;
namespace Thrift.Protocol
{
	public enum TMessageType
	{
		Call = 1,
		Reply,
		Exception,
		Oneway
	}
}
