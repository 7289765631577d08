/*
 * Client platform codes with explicit values, from standalone Facebook at zero to web at three.
 */
namespace Com.Elroria.Echaplatformserver.Protobuf.Common
{
	public enum ClientEnvironment
	{
		FACEBOOK_STANDALONE = 0,
		ANDROID = 1,
		IOS = 2,
		WEB = 3
	}
}
