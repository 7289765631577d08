

/*
 * Pairs a numeric command id with its payload bytes; both properties are set only by the
 * constructor.
 */
namespace Core.Net
{
    public class BinaryServerCommand
    {
        public BinaryServerCommand(int cmd, byte[] payload)
        {
            CommandID = cmd;
            Payload = payload;
        }

        public int CommandID { get; private set; }

        public byte[] Payload { get; private set; }
    }
}
