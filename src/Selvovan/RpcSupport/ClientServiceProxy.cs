/*
 * Turns calls on an interface into RPC requests sent through a ClientService. Create builds a
 * DispatchProxy whose Dispatcher passes each call to Call, which fetches the method's cached
 * encoders from PreparedRpcMethodsProvider, encodes each argument, sends the request and waits. A
 * missing response, an error code or a void method ends the call early; otherwise the value is
 * decrypted when required and decoded to the method's return type.
 */
using System.Collections.Generic;
using System.Reflection;
using Selvovan.RpcSupport.Protobuf;

namespace Selvovan.RpcSupport
{
    /// <summary>
    /// Makes a T whose methods are sent through the client as requests named
    /// "service.method", one BinaryValue an argument.
    /// </summary>
    internal class ClientServiceProxy<T>
    {
        private readonly ClientService _client;
        private readonly PreparedRpcMethodsProvider _provider;

        public ClientServiceProxy(ClientService client, PreparedRpcMethodsProvider provider)
        {
            _client = client;
            _provider = provider;
        }

        public T Create()
        {
            // The returned object is a generated subclass of Dispatcher, so the cast holds; Owner
            // is set before the proxy is handed out, since every call goes through it.
            var proxy = DispatchProxy.Create<T, Dispatcher>();
            ((Dispatcher)(object)proxy).Owner = this;
            return proxy;
        }

        /// <summary>
        /// Gives up after the client's RequestTimeout with RpcTimeoutException; a code other than
        /// RpcStatus.Ok throws what the exception provider makes of it.
        /// </summary>
        private object Call(MethodInfo method, object[] args)
        {
            var parameters = _provider.GetParameters(method);
            var request = new RpcRequest { Id = _client.NextRequestId(), Name = $"{parameters.ServiceName}.{parameters.MethodName}" };
            for (int i = 0; i < args.Length; i++)
            {
                // Arguments and encoders match by position; each argument becomes its own
                // BinaryValue, encrypted separately when the method is encrypted.
                var value = parameters.ParamToBytes[i].ToBytes(args[i]);
                request.Args.Add(parameters.Encryption ? _client.Encryption.Encrypt(value) : value);
            }

            var response = _client.SendRequest(request);
            if (response == null)
            {
                throw new RpcTimeoutException($"Request {request.Name} timeout {_client.RequestTimeout}ms");
            }

            if (response.Code != RpcStatus.Ok)
            {
                throw _provider.ExceptionProvider.Instantiate(response.Id, response.Code, new Dictionary<string, string>(response.Parameters));
            }

            if (parameters.ReturnFromBytes == null)
            {
                return null;
            }

            var result = parameters.Encryption ? _client.Encryption.Decrypt(response.Value) : response.Value;
            // Decrypts before decoding, the reverse of how arguments were encoded and then
            // encrypted.
            return parameters.ReturnFromBytes.FromBytes(method.ReturnType, result);
        }

        public class Dispatcher : DispatchProxy
        {
            internal ClientServiceProxy<T> Owner;

            protected override object Invoke(MethodInfo targetMethod, object[] args)
            {
                return Owner.Call(targetMethod, args);
            }
        }
    }
}
