using System;
using System.Collections.Generic;

namespace Selvovan.RpcSupport
{
    /// <summary>
    /// A call that the server answered with a code other than RpcStatus.Ok.
    /// </summary>
    public class RpcException : Exception
    {
        public readonly long Id;
        public readonly int Code;
        public readonly Dictionary<string, string> Parameters;

        public RpcException(long id, int code, Dictionary<string, string> parameters)
            : base($"Rpc request {id} failed with code {code}")
        {
            Id = id;
            Code = code;
            Parameters = parameters;
        }
    }
}
