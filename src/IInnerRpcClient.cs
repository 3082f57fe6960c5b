/*
 * Declares an internal client that dispatches route-addressed string messages and signals received
 * responses.
 */
using System;
using System.Runtime.CompilerServices;


internal interface IInnerRpcClient
{
  /// <summary>
  /// SocketInnerRpcClient收到对方RPC服务器回应消息。
  /// </summary>
  event Action<BAEGBAHBFECHHBD> ResponseReceived;

  void Dispatch(string route, string message);
}
