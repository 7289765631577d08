/*
 * Holds a socket error code and its message, both readable but not settable; clone returns a new
 * instance with the same two values.
 */
namespace Core.Net
{
    public class ConnectionError
    {
        private SocketConnectionErrors _code;
        private string _message;

        public ConnectionError(SocketConnectionErrors code, string message)
        {
            _code = code;
            _message = message;
        }

        public string message
        {
            get { return _message; }
        }

        public SocketConnectionErrors code
        {
            get { return _code; }
        }

        public ConnectionError clone()
        {
            return new ConnectionError (_code, _message);
        }
    }
}
