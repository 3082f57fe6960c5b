namespace Selvovan.RpcSupport
{
    /// <summary>
    /// A connect or a call that got no answer in time.
    /// </summary>
    public class RpcTimeoutException : RpcLibraryException
    {
        public RpcTimeoutException(string message) : base(message)
        {
        }
    }
}
