/*
 * Creates a new T and returns its ToObject result for the buffer, cast back to T.
 */
using SilentOrbit.ProtocolBuffers;

public class ProtoUtil
{
	public static T GetProtoObject<T>(byte[] buffer) where T : class, new()
	{
		T t = new T();
		IProtoBuf m = t as IProtoBuf;
		return m.ToObject(buffer) as T;
	}
}
