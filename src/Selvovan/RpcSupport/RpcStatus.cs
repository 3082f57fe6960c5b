/*
 * Integer status codes for RPC replies in HTTP-style numbering: 200 means success, while the 4xx
 * codes and 500 mean failure.
 */
namespace Selvovan.RpcSupport
{
    public static class RpcStatus
    {
        public const int Ok = 200;
        public const int InvalidRequest = 400;
        public const int RpcNotFound = 404;
        public const int EncryptionFailed = 405;
        public const int InternalError = 500;
        public const int Unauthorized = 401;
    }
}
