/*
 * External platform codes, where NONE is 100 rather than following FACEBOOK at one.
 */
namespace Com.Elroria.Echaplatformserver.Protobuf.Common
{
	public enum ExternalPlatform
	{
		FACEBOOK = 1,
		NONE = 100
	}
}
