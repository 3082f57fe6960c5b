/*
 * Holds received responses keyed by request Id until TryRemove claims one; a second response with
 * the same Id overwrites the first, and Count gives how many are still unclaimed.
 */
using System.Collections.Concurrent;
using Selvovan.RpcSupport.Protobuf;

namespace Selvovan.RpcSupport
{
    /// <summary>
    /// Responses received and not yet claimed by SendRequest, by Id.
    /// </summary>
    internal class RpcResponses
    {
        private readonly ConcurrentDictionary<long, RpcResponse> _responses = new ConcurrentDictionary<long, RpcResponse>();

        public int Count => _responses.Count;

        public void Add(RpcResponse response)
        {
            _responses[response.Id] = response;
        }

        public bool TryRemove(long id, out RpcResponse response)
        {
            return _responses.TryRemove(id, out response);
        }
    }
}
