/*
 * Checks ClientService's link handling against StubRpcServer on loopback: connecting, keeping the
 * link up with pings, failing it on unanswered pings, a stopped server or a wrong pong signal, and
 * connects that never succeed. RecordingClient puts both the public events and the protected
 * overrides into one ordered list, so the tests can assert exactly what was raised and in what
 * order.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace Selvovan.RpcSupport.Tests
{
    using Selvovan.RpcSupport;
    using Selvovan.RpcSupport.Stubs;

    public class ConnectionTests
    {
        /// <summary>
        /// Records the events and the overrides, in order.
        /// </summary>
        private class RecordingClient : ClientService
        {
            public readonly List<string> Seen = new List<string>();

            public RecordingClient()
            {
                ConnectionTimeout = 500;
                // The events are wired here and the overrides below; the tests expect, for each
                // notice, the event entry before the override entry.
                ConnectionFailed += cause => Add("event " + cause);
                Disconnected += () => Add("event Disconnected");
            }

            protected override void OnConnectionFailed(DisconnectCause cause) => Add("override " + cause);
            protected override void OnDisconnected() => Add("override Disconnected");

            public string[] Events
            {
                // Returns a copy taken under the lock, since entries can be added while a test
                // reads.
                get { lock (Seen) return Seen.ToArray(); }
            }

            private void Add(string text)
            {
                lock (Seen) Seen.Add(text);
            }
        }

        [Theory]
        [InlineData("localhost")]
        [InlineData("127.0.0.1")]
        public void ConnectsLongAfterCreationAndStaysConnectedUntilDisconnect(string host)
        {
            using var server = new StubRpcServer();
            server.Start();
            var client = new RecordingClient();
            // Longer than ConnectionTimeout, so stale ping times would fail the link at once.
            Thread.Sleep(700);

            client.Connect(host, server.Port);
            // In 1.5 s the client must send at least three pings, and the link must still be up.
            Thread.Sleep(1500);

            Assert.Equal(ConnectionState.Connected, client.ConnectionState);
            Assert.True(server.PingsReceived >= 3);
            client.Disconnect();
            // A second Disconnect must raise nothing, as the list below holds exactly one pair.
            client.Disconnect();
            Assert.Equal(ConnectionState.Disconnected, client.ConnectionState);
            Assert.Equal(new[] { "event Disconnected", "override Disconnected" }, client.Events);
        }

        [Fact]
        public void UnansweredPingsFailTheLinkWithReceiveTimeout()
        {
            var log = new LogCapture();
            using var server = new StubRpcServer();
            server.Start();
            var client = new RecordingClient();
            client.Connect("127.0.0.1", server.Port);

            // From now on pings go unanswered, which must fail the link within the two-second
            // wait.
            server.AnswerPings = false;

            Assert.True(Wait.Until(() => client.Events.Length == 4, 2000));
            // The pause lets any extra entry arrive, so the exact-list check would catch a
            // repeated notice.
            Thread.Sleep(300);
            Assert.Equal(new[] { "event ReceiveTimeout", "override ReceiveTimeout", "event Disconnected", "override Disconnected" }, client.Events);
            Assert.Equal(ConnectionState.Disconnected, client.ConnectionState);
            Assert.Contains("Connection failed, cause: ReceiveTimeout", log.Text);
        }

        [Fact]
        public void StoppedServerFailsTheLinkWithExceptionOnReceive()
        {
            // No using here: Stop is called below, and Dispose only calls Stop.
            var server = new StubRpcServer();
            server.Start();
            var client = new RecordingClient();
            client.Connect("127.0.0.1", server.Port);

            // Stop closes the connection from the server side, so the client sees a receive
            // failure, not a timeout.
            server.Stop();

            Assert.True(Wait.Until(() => client.Events.Length == 4, 2000));
            Assert.Equal(new[] { "event ExceptionOnReceive", "override ExceptionOnReceive", "event Disconnected", "override Disconnected" }, client.Events);
            Assert.Equal(ConnectionState.Disconnected, client.ConnectionState);
        }

        [Fact]
        public void FailedConnectLeavesDisconnectedAndRaisesNothing()
        {
            var log = new LogCapture();
            // Opening and closing a listener gives a port with nothing listening, so the connect
            // is refused.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int closedPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var client = new RecordingClient();

            client.Connect("127.0.0.1", closedPort);
            Assert.Equal(ConnectionState.Disconnected, client.ConnectionState);
            Assert.Contains($"Could not connect to 127.0.0.1:{closedPort}", log.Text);

            // Names under .invalid never resolve, which exercises the name-lookup failure.
            client.Connect("no-such-host.invalid", closedPort);
            Assert.Equal(ConnectionState.Disconnected, client.ConnectionState);
            Assert.Contains("Could not resolve host no-such-host.invalid", log.Text);

            // Nothing accepts, so once the backlog is full a connect is never answered.
            var full = new TcpListener(IPAddress.Loopback, 0);
            full.Start(0);
            int fullPort = ((IPEndPoint)full.LocalEndpoint).Port;
            var waiting = Enumerable.Range(0, 3).Select(_ => new TcpClient()).ToList();
            // The connects are not awaited; the pause lets them take the queue before the client
            // tries, and the client's attempt must then run out its 500 ms timeout.
            waiting.ForEach(waiter => waiter.ConnectAsync(IPAddress.Loopback, fullPort));
            Thread.Sleep(200);
            client.Connect("127.0.0.1", fullPort);
            Assert.Equal(ConnectionState.Disconnected, client.ConnectionState);
            Assert.Contains("Connection timeout 500ms", log.Text);
            full.Stop();
            waiting.ForEach(waiter => waiter.Dispose());
            // None of the failed connects raises ConnectionFailed or Disconnected.
            Assert.Empty(client.Events);
        }

        [Fact]
        public void PingsAndCallsFromSeveralThreadsDoNotCorruptTheStream()
        {
            using var link = new Connected(new ClientService { ConnectionTimeout = 400 });
            var calc = link.Client.Create<ICalc>();
            var watch = Stopwatch.StartNew();

            var callers = Enumerable.Range(0, 4).Select(n => Task.Run(() =>
            {
                int calls = 0;
                for (; watch.ElapsedMilliseconds < 5000; calls++)
                {
                    // Each expected sum depends on the caller and its count, so a response handed
                    // to the wrong call fails: task 2 at calls = 9 sends Add(2, 9) and expects 11.
                    Assert.Equal(n + calls, calc.Add(n, calls));
                }

                return calls;
            })).ToArray();

            // Result blocks until each task ends and rethrows a failed assertion wrapped in
            // AggregateException; a count above zero shows each task made progress.
            Assert.All(callers, caller => Assert.True(caller.Result > 0));
            Assert.Equal(ConnectionState.Connected, link.Client.ConnectionState);
        }

        [Theory]
        [InlineData(7, ConnectionState.Connected)]
        [InlineData(8, ConnectionState.Disconnected)]
        public void PongMustBeFollowedByThePongSignal(byte sentByServer, ConnectionState expected)
        {
            // The stub writes this byte after each pong; the client expects 7, so 8 must fail the
            // link as a receive error.
            using var server = new StubRpcServer { PongSignal = sentByServer };
            server.Start();
            var client = new RecordingClient { PongSignal = 7 };
            client.Connect("127.0.0.1", server.Port);

            Thread.Sleep(1500);

            Assert.Equal(expected, client.ConnectionState);
            if (expected == ConnectionState.Disconnected)
            {
                Assert.Equal("event ExceptionOnReceive", client.Events[0]);
            }

            client.Disconnect();
        }
    }
}
