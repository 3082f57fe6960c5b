/*
 * Runs the client end of an RPC link over one TCP socket, using four background threads that share
 * the connection state. Public SendRequest callers queue a request, which the send thread writes
 * out once per tick, then poll a response store until the receive thread files a response with the
 * same id. The receive thread also records pongs and queues server-pushed events, which the event
 * thread hands to listeners. The monitoring thread pings and, when pongs stop, fails the link once
 * and tears it down through Disconnect. Connect must succeed first, since it creates the queues
 * and starts the workers.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Selvovan.RpcSupport.Protobuf;
using Google.Protobuf;

namespace Selvovan.RpcSupport
{
    public class ClientService : IClientService
    {
        /// <summary>
        /// Only the frame writes in the private SendRequest take this lock; reads on the same
        /// stream do not.
        /// </summary>
        private readonly object _sendLock = new object();
        private Thread _sendThread;
        private Thread _receiveThread;
        private Thread _monitoringThread;
        private Thread _eventNotifyThread;
        /// <summary>
        /// Both are created by Connect and are null before the first one, so SendRequest and
        /// ResponseQueueCount need a prior Connect.
        /// </summary>
        private ConcurrentQueue<RpcRequest> _requests;
        private RpcResponses _responses;
        /// <summary>
        /// Filled by the receive thread with pushed events and drained by the event thread's Notify
        /// calls.
        /// </summary>
        private readonly RpcEvents _events = new RpcEvents();
        /// <summary>
        /// Backing delegate for Disconnected, raised by Disconnect after the state reaches
        /// Disconnected, whether the user or a connection failure started the teardown.
        /// </summary>
        private Action _disconnected;

        public event Action Disconnected
        {
            add
            {
                _disconnected += value;
            }

            remove
            {
                _disconnected -= value;
            }
        }

        /// <summary>
        /// Raised by ConnectionFail before the teardown, with the cause that first failed the link.
        /// </summary>
        private Action<DisconnectCause> _connectionFailed;

        public event Action<DisconnectCause> ConnectionFailed
        {
            add
            {
                _connectionFailed += value;
            }

            remove
            {
                _connectionFailed -= value;
            }
        }

        /// <summary>
        /// Started at construction and not reset in this class; every ping time and request
        /// deadline is a reading of this one clock in milliseconds.
        /// </summary>
        private readonly Stopwatch _pingPongWatch;
        private long _lastRequestId;
        /// <summary>
        /// 0 or 1: set by the first ConnectionFail of a link and reset to 0 by Connect.
        /// </summary>
        private int _connectionFailing;

        public ClientService()
        {
            _pingPongWatch = Stopwatch.StartNew();
            ConnectionState = ConnectionState.Disconnected;
        }

        /// <summary>
        /// Ids for typed calls, unique across every proxy of this instance.
        /// </summary>
        internal long NextRequestId()
        {
            // Interlocked keeps concurrent proxies from drawing the same id; the first id is 1,
            // clear of the negative event ids.
            return Interlocked.Increment(ref _lastRequestId);
        }

        private Encryption _encryption;
        public void SetKeys(string key, string iv)
        {
            // Only the first call takes effect; later keys and IVs are ignored for the life of
            // this instance.
            if (_encryption == null)
            {
                _encryption = new Encryption(key, iv);
            }
        }

        public ConnectionState ConnectionState { get; private set; }
        /// <summary>
        /// With the fixed tick rate of 10 this is 100 ms, the pace of the send and monitoring
        /// loops.
        /// </summary>
        private int TickRateInterval => 1000 / _tickRate;

        /// <summary>
        /// Used for three waits: the TCP connect, the DNS lookup and the longest silence from the
        /// server before the link fails.
        /// </summary>
        private long _connectionTimeoutMs = 10000;

        /// <summary>
        /// Connection timeout. Timeout must be greater than zero
        /// </summary>
        public long ConnectionTimeout
        {
            get => _connectionTimeoutMs;
            set => _connectionTimeoutMs = value;
        }

        /// <summary>
        /// Overall deadline for one public SendRequest call, measured from the moment the request
        /// is queued.
        /// </summary>
        private long _rpcRequestTimeoutMs = 10000;
        public long RequestTimeout
        {
            get => _rpcRequestTimeoutMs;
            set => _rpcRequestTimeoutMs = value;
        }

        /// <summary>
        /// Timeout for RPC requests. Timeout must be greater than zero
        /// </summary>
        public int Timeout { get; set; } = 1000;

        public bool ProcessEvents { get; set; }

        private long _lastReceivedPingTime;
        private long _lastSentPingTime;
        private readonly int _tickRate = 10;

        /// <summary>
        /// When above zero, a pong frame must be followed by one extra byte equal to this value; 0
        /// turns the check off.
        /// </summary>
        public byte PongSignal { get; set; }

        /// <summary>
        /// DefaultEncryption.Instance stands in until SetKeys has been called.
        /// </summary>
        public IEncryption Encryption => _encryption == null ? DefaultEncryption.Instance : _encryption;

        /// <summary>
        /// Synchronized locks this instance, so Connect and Disconnect never run at once, including
        /// a Disconnect started by a worker through ConnectionFail.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void Connect(string host, int port)
        {
            // A call while Connected does nothing; any other state, Connecting included, starts a
            // new attempt.
            if (ConnectionState != ConnectionState.Connected)
            {
                ConnectionState = ConnectionState.Connecting;
                var ipAddress = ResolveHost(host);
                if (ipAddress == null)
                {
                    Logger.Instance.Exception(new RpcLibraryException($"Could not resolve host {host}"));
                    ConnectionState = ConnectionState.Disconnected;
                    return;
                }

                // Fresh queues on every connect drop requests, responses and events left over from
                // an earlier connection; event listeners stay.
                InitQueue();
                TcpClient = new TcpClient();
                var connectResult = TcpClient.BeginConnect(ipAddress, port, null, null);
                // WaitOne returns false when the connect is still pending after the timeout; with
                // the default 10000 ms a silent host fails here after ten seconds.
                var connectSuccess = connectResult.AsyncWaitHandle.WaitOne((int)_connectionTimeoutMs);
                if (!connectSuccess)
                {
                    // ConnectionFail returns at once here because the state is still Connecting,
                    // so ConnectionFailed is not raised for a timed-out connect.
                    ConnectionFail(DisconnectCause.ConnectionTimeout);
                    Logger.Instance.Exception(new RpcTimeoutException("Connection timeout " + _connectionTimeoutMs + "ms"));
                    CloseTcpClient();
                    ConnectionState = ConnectionState.Disconnected;
                    return;
                }

                // A refused connect also completes the wait; EndConnect tells it apart.
                try
                {
                    TcpClient.EndConnect(connectResult);
                }
                catch (SocketException e)
                {
                    Logger.Instance.Exception(new RpcLibraryException($"Could not connect to {host}:{port}", e));
                    CloseTcpClient();
                    ConnectionState = ConnectionState.Disconnected;
                    return;
                }

                // Ping times start afresh, or a connect made long after the last one would fail at
                // once.
                _lastReceivedPingTime = _lastSentPingTime = _pingPongWatch.ElapsedMilliseconds;
                // Re-arms ConnectionFail for this link.
                _connectionFailing = 0;
                _remoteEndPoint = new IPEndPoint(ipAddress, port);

                // Workers start before the state turns Connected, and ConnectionFail ignores
                // anything they report until then.
                StartMonitoringThread();
                StartEventNotifyThread();
                StartReceiveThread();
                StartSendThread();

                ConnectionState = ConnectionState.Connected;
            }
        }

        /// <summary>
        /// A literal address skips DNS. Otherwise the first DNS address is taken, and null comes
        /// back if the lookup fails, outlasts the connection timeout or returns no addresses.
        /// </summary>
        private IPAddress ResolveHost(string host)
        {
            if (!IPAddress.TryParse(host, out var ipAddress))
            {
                var endPointsTask = Dns.GetHostEntryAsync(host);

                try
                {
                    // Wait throws AggregateException when the lookup task faults, which the catch
                    // below absorbs.
                    if (endPointsTask.Wait((int)_connectionTimeoutMs))
                    {
                        var endPoints = endPointsTask.Result.AddressList;
                        if (endPoints.Length > 0)
                        {
                            ipAddress = endPoints[0];
                        }
                    }
                }
                catch (AggregateException)
                {
                    // A failed lookup leaves ipAddress null too.
                }
            }

            return ipAddress;
        }

        private void InitQueue()
        {
            _requests = new ConcurrentQueue<RpcRequest>();
            _responses = new RpcResponses();
            _events.Clear();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void Disconnect()
        {
            // Only a Connected client is torn down; a second call, or one made while Connecting,
            // does nothing.
            if (ConnectionState == ConnectionState.Connected)
            {
                ConnectionState = ConnectionState.Disconnecting;
                // Clearing each thread field ends the loops that test it; closing the socket
                // afterwards makes a read still blocked on it fail, and that failure reaches
                // ConnectionFail while the state is Disconnecting, so it is ignored.
                StopMonitoringThread();
                StopEventNotifyThread();
                StopSendThread();
                StopReceiveThread();
                CloseTcpClient();
                ConnectionState = ConnectionState.Disconnected;
                // Listeners run on whichever thread called Disconnect, still inside the instance
                // lock.
                _disconnected?.Invoke();
                OnDisconnected();
            }
        }

        private void CloseTcpClient()
        {
            TcpClient.Close();
        }

        public T Create<T>()
        {
            // T must carry [RpcService]; here its UseEncryption flag only decides whether a
            // warning is logged.
            if (!AttributeUtils.GetAttribute<RpcServiceAttribute>(typeof(T)).UseEncryption)
            {
                Logger.Instance.Warn($"Encryption is disabled for {typeof(T)}");
            }

            // Each created proxy gets its own provider, built with this instance's exception
            // provider.
            var preparedMethodsProvider = new PreparedRpcMethodsProvider(ExceptionProvider);
            var proxy = new ClientServiceProxy<T>(this, preparedMethodsProvider);
            return proxy.Create();
        }

        public IRpcExceptionProvider ExceptionProvider { get; } = DefaultRpcExceptionProvider.Instance;

        public void AddEventListener(object eventListener)
        {
            _events.AddListener(eventListener);
        }

        public void RemoveEventListener(object eventListener)
        {
            _events.RemoveListener(eventListener);
        }

        /// <summary>
        /// Responses that have arrived but have not yet been claimed by a waiting caller.
        /// </summary>
        public int ResponseQueueCount => _responses.Count;

        private void StartSendThread()
        {
            // A thread field that is still set means its worker is running; the matching Stop
            // clears it.
            if (_sendThread != null)
            {
                return;
            }

            _sendThread = new Thread(SendLoop)
            {
                IsBackground = true,
                Name = nameof(_sendThread)
            };
            _sendThread.Start();
        }

        private void StopSendThread()
        {
            if (_sendThread == null)
            {
                return;
            }

            // The interrupt lands only when the thread next sleeps or blocks in a wait, and
            // ThreadInterruptedException then ends its loop. A worker that reaches here through
            // ConnectionFail is not interrupted, or the interrupt would land in the rest of
            // Disconnect; its loop ends on its own once ConnectionFail returns.
            if (_sendThread != Thread.CurrentThread)
            {
                _sendThread.Interrupt();
            }

            // The loop's own check of _sendThread now fails, which ends it even without an
            // interrupt.
            _sendThread = null;
        }

        private void StartReceiveThread()
        {
            if (_receiveThread != null)
            {
                return;
            }

            _receiveThread = new Thread(ReceiveLoop)
            {
                IsBackground = true,
                Name = nameof(_receiveThread)
            };
            _receiveThread.Start();
        }

        private void StopReceiveThread()
        {
            if (_receiveThread == null)
            {
                return;
            }

            if (_receiveThread != Thread.CurrentThread)
            {
                _receiveThread.Interrupt();
            }

            // ReceiveLoop does not test this field, so it ends only through the interrupt or its
            // own failure path.
            _receiveThread = null;
        }

        private void StartMonitoringThread()
        {
            if (_monitoringThread != null)
            {
                return;
            }

            _monitoringThread = new Thread(MonitoringLoop)
            {
                IsBackground = true,
                Name = nameof(_monitoringThread)
            };
            _monitoringThread.Start();
        }

        private void StopMonitoringThread()
        {
            if (_monitoringThread == null)
            {
                return;
            }

            if (_monitoringThread != Thread.CurrentThread)
            {
                _monitoringThread.Interrupt();
            }

            _monitoringThread = null;
        }

        private void StartEventNotifyThread()
        {
            if (_eventNotifyThread != null)
            {
                return;
            }

            _eventNotifyThread = new Thread(EventNotifyLoop)
            {
                IsBackground = true,
                Name = nameof(_eventNotifyThread)
            };
            _eventNotifyThread.Start();
        }

        private void StopEventNotifyThread()
        {
            if (_eventNotifyThread == null)
            {
                return;
            }

            _eventNotifyThread.Interrupt();
            _eventNotifyThread = null;
        }

        private void MonitoringLoop()
        {
            try
            {
                // The loop runs only while this thread is still the one recorded, so
                // StopMonitoringThread ends it by the next tick.
                while (_monitoringThread == Thread.CurrentThread)
                {
                    long startMs = _pingPongWatch.ElapsedMilliseconds;
                    if (!MonitoringUpdate())
                    {
                        break;
                    }

                    // Keeps a steady 100 ms tick: an update that took 30 ms is followed by a 70 ms
                    // sleep, and one that overran gets no sleep.
                    long sleepMs = TickRateInterval - _pingPongWatch.ElapsedMilliseconds + startMs;
                    if (sleepMs > 0)
                    {
                        Thread.Sleep((int)sleepMs);
                    }
                }
            }
            catch (ThreadInterruptedException)
            {
            }
        }

        private bool MonitoringUpdate()
        {
            if (!PingPong())
            {
                // On the monitoring thread this call runs Disconnect itself; StopMonitoringThread
                // skips the interrupt for it, and the false return ends this loop.
                ConnectionFail(DisconnectCause.ReceiveTimeout);
                return false;
            }

            return true;
        }

        private bool PingPong()
        {
            long ms = _pingPongWatch.ElapsedMilliseconds;

            // No pong for the whole connection timeout (10000 ms by default) fails the link.
            if (ms - _lastReceivedPingTime > _connectionTimeoutMs)
            {
                return false;
            }

            // With the default timeout a ping goes out once more than 3000 ms have passed since
            // the last one, so about three pings fit in the silence that would fail the link.
            if (ms - _lastSentPingTime > _connectionTimeoutMs * 0.3f)
            {
                SendPing();
            }

            return true;
        }

        /// <summary>
        /// Acts only while Connected, so failures reported during connect or teardown are ignored,
        /// and only once a link, so two workers failing together raise ConnectionFailed once.
        /// Disconnect then runs on the calling thread.
        /// </summary>
        private void ConnectionFail(DisconnectCause cause)
        {
            if (ConnectionState != ConnectionState.Connected || Interlocked.Exchange(ref _connectionFailing, 1) != 0)
            {
                return;
            }

            _connectionFailed?.Invoke(cause);
            OnConnectionFailed(cause);
            // The endpoint is the one Connect connected to: the socket's own can no longer be read
            // once the peer has reset the link.
            Logger.Instance.Exception(
                new RpcLibraryException($"Connection failed, cause: {cause}, host: {_remoteEndPoint.Address}, port: {_remoteEndPoint.Port}"));
            Disconnect();
        }

        private void SendLoop()
        {
            try
            {
                // Sends at most one request per 100 ms tick, so a burst of ten queued requests
                // takes about a second to go out.
                while (_sendThread == Thread.CurrentThread)
                {
                    long startMs = _pingPongWatch.ElapsedMilliseconds;
                    if (_requests.TryDequeue(out var request))
                    {
                        SendRequest(request);
                    }

                    long sleepMs = TickRateInterval - _pingPongWatch.ElapsedMilliseconds + startMs;
                    if (sleepMs > 0)
                    {
                        Thread.Sleep((int)sleepMs);
                    }
                }
            }
            catch (ThreadInterruptedException)
            {
            }
        }

        private void SendRequest(RpcRequest request)
        {
            try
            {
                byte[] body = request.ToByteArray();
                byte[] packet = WrapHeader(body);

                // Frame layout: a 4-byte length in platform byte order (little-endian on common
                // hardware, so 300 is 2C 01 00 00), then header and body. The send thread and the
                // monitoring thread's pings both write here, one frame at a time.
                var intBytes = BitConverter.GetBytes(packet.Length);
                lock (_sendLock)
                {
                    TcpClient.GetStream()
                        .WriteAsync(intBytes, 0, intBytes.Length).Wait();

                    TcpClient.GetStream()
                        .WriteAsync(packet, 0, packet.Length).Wait();
                }
            }
            catch (Exception e)
            {
                // WriteAsync(...).Wait() wraps stream errors in AggregateException, which this
                // catch takes along with any thrown directly by GetStream.
                Logger.Instance.Exception(new RpcLibraryException("Sending exception", e));
                // On the monitoring thread this is how a failed ping tears the link down.
                ConnectionFail(DisconnectCause.ExceptionOnSend);
            }
        }

        private void SendPing()
        {
            _lastSentPingTime = _pingPongWatch.ElapsedMilliseconds;
            // Pings go out as ordinary requests with Id long.MaxValue and name "ping", bypassing
            // the request queue but never interleaving with a queued request's frame.
            SendRequest(new RpcRequest { Id = long.MaxValue, Name = "ping" });
        }

        public TcpClient TcpClient { get; private set; }
        private IPEndPoint _remoteEndPoint;

        private static byte[] WrapHeader(byte[] body)
        {
            // GetHeader reports in offset where the body starts within the packet.
            byte[] header = PreparedRpcMethodsProvider.GetHeader(body.Length, out int offset);
            byte[] packet = new byte[header.Length + body.Length];
            Buffer.BlockCopy(header, 0, packet, 0, header.Length);
            Buffer.BlockCopy(body, 0, packet, offset, body.Length);
            return packet;
        }

        private void ReceiveLoop()
        {
            while (true)
            {
                try
                {
                    // Each frame is a varint length followed by that many bytes of one serialized
                    // RpcResponse.
                    int responseSize = ReceiveResponseSize();
                    using (var response = new MemoryStream())
                    {
                        // The buffer is capped at 8192 bytes, so a 20000-byte frame is read in at
                        // least three chunks; a zero size gives an empty buffer, skips the loop
                        // and parses an empty message.
                        var buffer = new byte[Math.Min(responseSize, 8192)];
                        int receivedSize = 0;
                        while (receivedSize < responseSize)
                        {
                            int readSize = TcpClient.GetStream().ReadAsync(buffer, 0, Math.Min(buffer.Length, responseSize - receivedSize)).Result;
                            // A read of 0 bytes means the peer closed the stream mid-frame.
                            if (readSize <= 0)
                            {
                                throw new RpcLibraryException("Could not receive response");
                            }

                            response.Write(buffer, 0, readSize);
                            receivedSize += readSize;
                        }

                        ReceiveResponse(response.ToArray());
                    }
                }
                catch (ThreadInterruptedException)
                {
                    // An interrupt from StopReceiveThread ends the loop quietly, without reporting
                    // a failure.
                    return;
                }
                catch (Exception e)
                {
                    Logger.Instance.Exception(new RpcLibraryException("Receiving exception", e));
                    ConnectionFail(DisconnectCause.ExceptionOnReceive);
                    return;
                }
            }
        }

        private void ReceivePong()
        {
            // The check byte, when enabled, is read straight from the stream after the pong frame,
            // outside any length prefix.
            if (PongSignal > 0 && ReceiveByte() != PongSignal)
            {
                throw new RpcLibraryException($"Received data is not of type {typeof(byte)} with value {PongSignal}");
            }

            // This timestamp is what PingPong compares against the connection timeout.
            _lastReceivedPingTime = _pingPongWatch.ElapsedMilliseconds;
        }

        private void ReceiveResponse(byte[] data)
        {
            var response = RpcResponse.Parser.ParseFrom(data);
            // Id long.MaxValue is the pong. A negative Id marks a server-pushed event, and the same
            // bytes are parsed again as EventResponse. Other ids go to the response store for
            // SendRequest to claim.
            if (response.Id == long.MaxValue)
            {
                ReceivePong();
            }
            else if (response.Id < 0)
            {
                _events.Add(EventResponse.Parser.ParseFrom(data));
            }
            else
            {
                _responses.Add(response);
            }
        }

        private int ReceiveResponseSize()
        {
            // Reads a base-128 varint, low 7 bits first: bytes AC 02 give 0x2C | (0x02 << 7) = 44
            // + 256 = 300.
            int size = 0;
            int shift = 0;

            while (true)
            {
                int b = ReceiveByte();
                size |= ((b & 0x7f) << shift);
                if ((b & 0x80) == 0)
                {
                    // A fifth byte can set bit 31, which turns size negative and is rejected.
                    if (size < 0)
                    {
                        throw new RpcLibraryException("Invalid response size");
                    }

                    return size;
                }

                shift += 7;
                // Allows at most five size bytes: a fifth byte that still has its continuation bit
                // set raises shift to 35 and is refused.
                if (shift > 28)
                {
                    throw new RpcLibraryException("Invalid response size");
                }
            }
        }

        private byte ReceiveByte()
        {
            var bytes = new byte[1];
            // Synchronous one-byte read; 0 bytes back means the server closed the connection.
            int receivedBytes = TcpClient.GetStream().Read(bytes, 0, 1);
            if (receivedBytes <= 0)
            {
                throw new RpcLibraryException("Could not receive byte");
            }

            return bytes[0];
        }

        private void EventNotifyLoop()
        {
            try
            {
                while (true)
                {
                    // Notify runs about every 5 ms on this thread; the loop ends only through an
                    // interrupt.
                    _events.Notify();
                    Thread.Sleep(5);
                }
            }
            catch (ThreadInterruptedException)
            {
            }
        }

        /// <summary>
        /// Blocks the caller until a response with the same Id arrives, RequestTimeout passes or ct
        /// is cancelled; null comes back in the last two cases. Ids must be unique among requests
        /// in flight, or one caller can take another's response.
        /// </summary>
        public RpcResponse SendRequest(RpcRequest request, CancellationToken ct = default)
        {
            // The work runs on a thread-pool task while the caller blocks on .Result; a token
            // already cancelled at this call makes .Result throw instead of returning null.
            return Task<RpcResponse>.Factory.StartNew(() =>
            {
                var id = request.Id;
                // Timeout is the longest single sleep between checks of the response store, so a
                // response can sit up to that long before its caller sees it; zero or less fails
                // the call here before anything is sent.
                if (Timeout <= 0)
                {
                    Logger.Instance.Exception(new RpcLibraryException("Rpc request timeout must be greater than zero"));
                    return null;
                }

                _requests.Enqueue(request);
                // Example: RequestTimeout 10000 and Timeout 1000 give about eleven checks of the
                // response store, one per second, before null comes back.
                long deadlineMs = _pingPongWatch.ElapsedMilliseconds + _rpcRequestTimeoutMs;

                while (true)
                {
                    if (ct.IsCancellationRequested)
                    {
                        return null;
                    }

                    if (_responses.TryRemove(id, out var response))
                    {
                        return response;
                    }

                    long leftMs = deadlineMs - _pingPongWatch.ElapsedMilliseconds;
                    if (leftMs <= 0)
                    {
                        return null;
                    }

                    // If cancellation is seen during this wait, it throws out of .Result as an
                    // AggregateException; a cancellation gives null only when it is seen at the
                    // check above.
                    Task.Delay((int)Math.Min(Timeout, leftMs), ct).Wait(ct);
                }
            }, ct).Result;
        }

        /// <summary>
        /// Called after the ConnectionFailed listeners and before the teardown.
        /// </summary>
        protected virtual void OnConnectionFailed(DisconnectCause cause)
        {
        }

        /// <summary>
        /// Called after the Disconnected listeners, on the same thread.
        /// </summary>
        protected virtual void OnDisconnected()
        {
        }
    }
}
