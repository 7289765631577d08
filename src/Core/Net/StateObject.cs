/*
 * Holds one direction's buffer state shared by LEBAProtocol and the socket connection: the bytes,
 * how many are valid, a position and the latest receive count.
 */
using System;

namespace Core.Net
{
    public class StateObject
    {
        private int bufferSize = 0;
        public byte[] Buffer;
        public int Offset;
        public int LastBytesCount;
        public int TotalBytesCount;

        public StateObject(int size)
        {
            bufferSize = size;
            Buffer = new byte[bufferSize];
        }

        public override string ToString()
        {
            return
                string.Format(
                    "[StateObject: ] OFFSET: {0} lastBytesRead {1} BUFFER.LENGTH {2}  REMAINING SIZE BUFFER {3}  ",
                    Offset, LastBytesCount, TotalBytesCount, Buffer.Length - TotalBytesCount);
        }
    }
}
