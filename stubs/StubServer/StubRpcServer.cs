// Stand-in RPC server for this protocol, on loopback, for the example and the tests: not a production server.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Threading;
using Google.Protobuf;
using Selvovan.RpcSupport.Protobuf;

namespace Selvovan.RpcSupport.Stubs
{
    /// <summary>
    /// Reads frames of a 4-byte length and a varint-delimited RpcRequest, answers with
    /// varint-delimited RpcResponses, and pushes EventResponses with negative ids.
    /// Its services work on the wire form: a value is UTF-8 text, one entry per array element.
    /// Calc: Concat, Add, AddLong, Multiply, Not, Sum, Reverse, NextDay, ReverseDays, DoubleEnum,
    /// Log (void), Fail (throws), Hang (never answers). Secure.Greet is encrypted. Events.Push
    /// pushes its arguments after the first two back as an event named by those two.
    /// </summary>
    public class StubRpcServer : IDisposable
    {
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly ConcurrentDictionary<TcpClient, object> _clients = new ConcurrentDictionary<TcpClient, object>();
        private readonly Dictionary<string, Func<IList<BinaryValue>, BinaryValue>> _methods;
        private readonly HashSet<string> _encrypted = new HashSet<string> { "Secure.Greet" };
        private IEncryption _encryption = DefaultEncryption.Instance;
        private long _lastEventId;
        private int _pingsReceived;

        /// <summary>
        /// Cleared, the server reads pings and leaves them unanswered.
        /// </summary>
        public volatile bool AnswerPings = true;

        /// <summary>
        /// Above zero, this byte is sent after each pong.
        /// </summary>
        public volatile byte PongSignal;

        /// <summary>
        /// The arguments of the last request, as they came over the wire.
        /// </summary>
        public IList<BinaryValue> LastReceivedArgs { get; private set; }

        public List<string> Logged { get; } = new List<string>();

        public int PingsReceived => _pingsReceived;

        public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

        public StubRpcServer()
        {
            _methods = new Dictionary<string, Func<IList<BinaryValue>, BinaryValue>>
            {
                ["Calc.Concat"] = a => Value(Text(a[0]) + Text(a[1])),
                ["Calc.Add"] = a => Value(int.Parse(Text(a[0])) + int.Parse(Text(a[1]))),
                ["Calc.AddLong"] = a => Value(long.Parse(Text(a[0])) + long.Parse(Text(a[1]))),
                ["Calc.Multiply"] = a => Value(double.Parse(Text(a[0])) * double.Parse(Text(a[1]))),
                ["Calc.Not"] = a => Value(!bool.Parse(Text(a[0]))),
                ["Calc.Sum"] = a => Value(Ints(a[0]).Sum()),
                ["Calc.Reverse"] = a => Value(Ints(a[0]).Reverse().ToArray()),
                ["Calc.NextDay"] = a => Value((int.Parse(Text(a[0])) + 1) % 7),
                ["Calc.ReverseDays"] = a => Value(Ints(a[0]).Reverse().ToArray()),
                ["Calc.DoubleEnum"] = a => new BinaryValue { Value = { new Protobuf.Enum { Value = 2 * Protobuf.Enum.Parser.ParseFrom(a[0].Value[0]).Value }.ToByteString() } },
                ["Calc.Log"] = a => { lock (Logged) Logged.Add(Text(a[0])); return null; },
                ["Calc.Fail"] = a => throw new InvalidOperationException("Fail called with " + Text(a[0])),
                ["Secure.Greet"] = a => Value($"Hello {Text(a[0])}, your sum is {Ints(a[1]).Sum()}"),
                ["Events.Push"] = a => { PushEvent(Text(a[0]), Text(a[1]), a.Skip(2)); return null; },
            };
        }

        public void Start()
        {
            _listener.Start();
            new Thread(AcceptLoop) { IsBackground = true, Name = "stub accept" }.Start();
        }

        public void SetKeys(string key, string iv)
        {
            _encryption = new Encryption(key, iv);
        }

        /// <summary>
        /// Sends an event to every connected client.
        /// </summary>
        public void PushEvent(string listenerName, string eventName, IEnumerable<BinaryValue> args)
        {
            var eventResponse = new EventResponse { Id = -Interlocked.Increment(ref _lastEventId), ListenerName = listenerName, EventName = eventName };
            eventResponse.Args.AddRange(args);
            foreach (var client in _clients.Keys)
            {
                Send(client, eventResponse, 0);
            }
        }

        /// <summary>
        /// Closes the listener and every connection.
        /// </summary>
        public void Stop()
        {
            _listener.Stop();
            foreach (var client in _clients.Keys)
            {
                client.Close();
            }
        }

        public void Dispose()
        {
            Stop();
        }

        private void AcceptLoop()
        {
            try
            {
                while (true)
                {
                    var client = _listener.AcceptTcpClient();
                    _clients[client] = new object();
                    new Thread(() => ServeLoop(client)) { IsBackground = true, Name = "stub client" }.Start();
                }
            }
            catch (Exception e) when (e is SocketException || e is ObjectDisposedException || e is InvalidOperationException)
            {
                // The listener was stopped, during an accept or before the next one.
            }
        }

        private void ServeLoop(TcpClient client)
        {
            try
            {
                var stream = client.GetStream();
                var length = new byte[4];
                while (true)
                {
                    stream.ReadExactly(length);
                    var packet = new byte[BitConverter.ToInt32(length, 0)];
                    stream.ReadExactly(packet);
                    var request = RpcRequest.Parser.ParseDelimitedFrom(new MemoryStream(packet));
                    if (request.Id == long.MaxValue)
                    {
                        Interlocked.Increment(ref _pingsReceived);
                        if (AnswerPings)
                        {
                            Send(client, new RpcResponse { Id = long.MaxValue, Code = RpcStatus.Ok }, PongSignal);
                        }
                    }
                    else
                    {
                        LastReceivedArgs = request.Args;
                        var response = Answer(request);
                        if (response != null)
                        {
                            Send(client, response, 0);
                        }
                    }
                }
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is InvalidOperationException)
            {
                // The client or Stop closed the connection.
            }
            finally
            {
                _clients.TryRemove(client, out _);
                client.Close();
            }
        }

        private RpcResponse Answer(RpcRequest request)
        {
            if (request.Name == "Calc.Hang")
            {
                return null;
            }

            var response = new RpcResponse { Id = request.Id };
            if (!_methods.TryGetValue(request.Name, out var method))
            {
                response.Code = RpcStatus.RpcNotFound;
                return response;
            }

            bool encrypted = _encrypted.Contains(request.Name);
            IList<BinaryValue> args;
            try
            {
                args = encrypted ? request.Args.Select(_encryption.Decrypt).ToList() : request.Args;
            }
            catch (CryptographicException)
            {
                response.Code = RpcStatus.EncryptionFailed;
                return response;
            }

            try
            {
                var value = method(args);
                response.Code = RpcStatus.Ok;
                response.Value = value == null || !encrypted ? value : _encryption.Encrypt(value);
            }
            catch (Exception e)
            {
                response.Code = RpcStatus.InternalError;
                response.Parameters.Add("method", request.Name);
                response.Parameters.Add("message", e.Message);
            }

            return response;
        }

        private void Send(TcpClient client, IMessage message, byte pongSignal)
        {
            var frame = new MemoryStream();
            message.WriteDelimitedTo(frame);
            if (pongSignal > 0)
            {
                frame.WriteByte(pongSignal);
            }

            try
            {
                lock (client)
                {
                    client.GetStream().Write(frame.ToArray());
                }
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is InvalidOperationException)
            {
                // The client went away; its serve loop ends.
            }
        }

        private static string Text(BinaryValue value)
        {
            return value.Value[0].ToStringUtf8();
        }

        private static IEnumerable<int> Ints(BinaryValue value)
        {
            return value.Value.Select(bytes => int.Parse(bytes.ToStringUtf8()));
        }

        private static BinaryValue Value(params object[] values)
        {
            var binaryValue = new BinaryValue();
            binaryValue.Value.AddRange(values.SelectMany(v => v is int[] ints ? ints.Cast<object>() : new[] { v })
                .Select(v => ByteString.CopyFromUtf8(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture))));
            return binaryValue;
        }
    }
}
