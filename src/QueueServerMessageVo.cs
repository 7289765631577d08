/*
 * One pending outgoing request: its conditions, the built message, its ids, the seconds left
 * before it expires, a rebuild flag, and the original signal values used to rebuild it.
 */
using SilentOrbit.ProtocolBuffers;

public class QueueServerMessageVo
{
    public RequestMessageConditionsVO RequestMessageVo {  get; set; }

    public IProtoBuf Message { get; set; }
    public int CallbackId { get; set; }
    public int CommandId { get; set; }
    
    /// <summary>
    /// Counted down once per second by RequestMessageModel and removed when it reaches zero.
    /// </summary>
    public int Ttl { get; set; }

    public bool ToRecreate { get; set; }
    public object[] SignalData { get; set; }
}
