using SilentOrbit.ProtocolBuffers;

/// <summary>
/// Holds a requested Server Response that is associated with a LocalProtoRequestSignal.
/// </summary>
public class LocalProtoRequestVO
{
  /// <summary>
  /// Only the runtime type name affects file naming, so GameState maps to GameState.bin.
  /// </summary>
  public IProtoBuf ProtoInstance { get; private set; }

  public LocalProtoRequestVO(IProtoBuf protoInstance)
  {
    ProtoInstance = protoInstance;
  }
}
