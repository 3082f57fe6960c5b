using System;

namespace Selvovan.RpcSupport
{
    /// <summary>
    /// A failure of the library itself: connecting, sending, receiving or a wrong setting.
    /// </summary>
    public class RpcLibraryException : Exception
    {
        public RpcLibraryException(string message) : base(message)
        {
        }

        public RpcLibraryException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
