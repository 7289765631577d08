// Replacement for the synchronous Apache Thrift runtime's transports (see Protocol.cs beside this file): the transport
// base the protocols read and write through, and the stream transport over a .NET Stream.
using System;
using System.IO;

namespace Thrift.Transport
{
    public class TTransportException : Exception
    {
        public TTransportException(string message) : base(message)
        {
        }
    }

    public abstract class TTransport
    {
        public abstract int Read(byte[] buf, int off, int len);

        public abstract void Write(byte[] buf, int off, int len);

        /// <summary>Reads exactly len bytes, or throws where the transport ends before.</summary>
        public int ReadAll(byte[] buf, int off, int len)
        {
            int got = 0;
            while (got < len)
            {
                int ret = Read(buf, off + got, len - got);
                if (ret <= 0) throw new TTransportException("Cannot read, remote side has closed");
                got += ret;
            }
            return got;
        }
    }

    public class TStreamTransport : TTransport
    {
        private readonly Stream inputStream;
        private readonly Stream outputStream;

        public TStreamTransport(Stream inputStream, Stream outputStream)
        {
            this.inputStream = inputStream;
            this.outputStream = outputStream;
        }

        public override int Read(byte[] buf, int off, int len)
        {
            return inputStream.Read(buf, off, len);
        }

        public override void Write(byte[] buf, int off, int len)
        {
            outputStream.Write(buf, off, len);
        }
    }
}
