/*
 * Builds an RpcException from an id, a status code and string parameters.
 */
using System.Collections.Generic;

namespace Selvovan.RpcSupport
{
    public interface IRpcExceptionProvider
    {
        RpcException Instantiate(long id, int code, Dictionary<string, string> parameters);
    }
}
