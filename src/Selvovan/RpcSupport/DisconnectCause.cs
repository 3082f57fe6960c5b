namespace Selvovan.RpcSupport
{
    /// <summary>
    /// Why a connected link failed, as raised by ClientService.ConnectionFailed.
    /// </summary>
    public enum DisconnectCause
    {
        ConnectionTimeout,
        ReceiveTimeout,
        ExceptionOnSend,
        ExceptionOnReceive
    }
}
