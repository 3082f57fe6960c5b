/*
 * Maps every failed response to a plain RpcException with its id, code and parameters;
 * ClientServiceProxy throws whatever Instantiate returns.
 */
using System.Collections.Generic;

namespace Selvovan.RpcSupport
{
    public class DefaultRpcExceptionProvider : IRpcExceptionProvider
    {
        public static DefaultRpcExceptionProvider Instance { get; } = new DefaultRpcExceptionProvider();

        public RpcException Instantiate(long id, int code, Dictionary<string, string> parameters)
        {
            return new RpcException(id, code, parameters);
        }
    }
}
