using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Selvovan.RpcSupport
{
    /// <summary>
    /// Prepares, once per method, how a typed call encodes its arguments and decodes its value.
    /// </summary>
    internal class PreparedRpcMethodsProvider
    {
        private readonly ConcurrentDictionary<MethodInfo, RpcParameters> _methods = new ConcurrentDictionary<MethodInfo, RpcParameters>();

        public PreparedRpcMethodsProvider(IRpcExceptionProvider exceptionProvider)
        {
            ExceptionProvider = exceptionProvider;
        }

        public IRpcExceptionProvider ExceptionProvider { get; }

        /// <summary>
        /// The method is named by its [Rpc] Name, else by its own name. Its payload is encrypted
        /// when both its service's UseEncryption and its [Rpc] Encryption are set. A void method
        /// has no ReturnFromBytes.
        /// </summary>
        public RpcParameters GetParameters(MethodInfo method)
        {
            return _methods.GetOrAdd(method, m =>
            {
                var service = AttributeUtils.GetAttribute<RpcServiceAttribute>(m.DeclaringType);
                var rpc = AttributeUtils.GetAttribute<RpcAttribute>(m);
                return new RpcParameters(service.Name, rpc?.Name ?? m.Name,
                    m.GetParameters().Select(p => ToByteMethod.For(p.ParameterType)).ToArray(),
                    m.ReturnType == typeof(void) ? null : FromByteMethod.For(m.ReturnType),
                    service.UseEncryption && rpc != null && rpc.Encryption);
            });
        }

        /// <summary>
        /// The body length as a base-128 varint, low 7 bits first; the body follows it at offset.
        /// </summary>
        public static byte[] GetHeader(int bodyLength, out int offset)
        {
            var header = new List<byte>();
            uint length = (uint)bodyLength;
            while (length >= 0x80)
            {
                header.Add((byte)(length | 0x80));
                length >>= 7;
            }

            header.Add((byte)length);
            offset = header.Count;
            return header.ToArray();
        }
    }
}
