/*
 * Link-platform connection states numbered from zero: regular, registered, reconnected.
 */
namespace Com.Elroria.Echaplatformserver.Protobuf.Linkplatform
{
	public enum ConnectionState
	{
		REGULAR = 0,
		REGISTERED = 1,
		RECONNECTED = 2
	}
}
