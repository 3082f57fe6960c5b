/*
 * Holds, in readonly fields set once by the constructor, what describes one remote call: service
 * and method names, ToByteMethod converters for parameters, a FromByteMethod for the return value,
 * and an encryption flag.
 */
namespace Selvovan.RpcSupport
{
    internal class RpcParameters
    {
        public readonly string ServiceName;
        public readonly string MethodName;
        public readonly ToByteMethod[] ParamToBytes;
        public readonly FromByteMethod ReturnFromBytes;
        public readonly bool Encryption;

        public RpcParameters(string serviceName, string methodName, ToByteMethod[] paramToBytes, FromByteMethod returnFromBytes, bool encryption)
        {
            ServiceName = serviceName;
            MethodName = methodName;
            ParamToBytes = paramToBytes;
            ReturnFromBytes = returnFromBytes;
            Encryption = encryption;
        }
    }
}
