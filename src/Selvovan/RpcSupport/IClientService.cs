/*
 * Contract for a client that connects over a TcpClient to a host and port and sends an RpcRequest
 * to get an RpcResponse, with optional cancellation. It also holds encryption keys and timeout
 * settings, registers and removes listener objects, and raises Disconnected.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using Selvovan.RpcSupport.Protobuf;

namespace Selvovan.RpcSupport
{
    public interface IClientService
    {
        long ConnectionTimeout { get; set; }
        long RequestTimeout { get; set; }
        int Timeout { get; set; }

        bool ProcessEvents { get; set; }
        byte PongSignal { get; set; }

        int ResponseQueueCount { get; }
        TcpClient TcpClient { get; }
        IRpcExceptionProvider ExceptionProvider { get; }
        IEncryption Encryption { get; }

        void SetKeys(string key, string iv);
        void Connect(string host, int port);
        void Disconnect();
        T Create<T>();

        void AddEventListener(object eventListener);
        void RemoveEventListener(object eventListener);
        RpcResponse SendRequest(RpcRequest request, CancellationToken ct = default);

        event Action Disconnected;
    }
}
