// Starts the stand-in server on a free loopback port, makes a typed call, an encrypted call and
// receives one event, then disconnects.
namespace Example
{
    using System;
    using System.Threading;
    // Inside the namespace, so that RpcService means Selvovan's and not the global attribute.
    using Selvovan.RpcSupport;
    using Selvovan.RpcSupport.Stubs;

    [RpcService("Calc", useEncryption: true)]
    public interface ICalc
    {
        /// <summary>
        /// Add is sent unencrypted even though the service sets useEncryption, because
        /// PreparedRpcMethodsProvider encrypts only when the method's [Rpc] attribute also asks for
        /// it.
        /// </summary>
        [Rpc("Add")]
        int Add(int a, int b);
    }

    [RpcService("Secure", useEncryption: true)]
    public interface ISecure
    {
        /// <summary>
        /// With both flags set, each argument and the returned value are encrypted, so the key and
        /// iv given to SetKeys below must be the same on client and server.
        /// </summary>
        [Rpc("Greet", encryption: true)]
        string Greet(string name, int[] numbers);
    }

    [RpcService("Events", useEncryption: true)]
    public interface IEvents
    {
        /// <summary>
        /// With no [Rpc] attribute the request takes the method's own name, Events.Push, and being
        /// void the call decodes no value.
        /// </summary>
        void Push(string listenerName, string eventName, string text, int number);
    }

    public class ChatListener
    {
        public readonly ManualResetEventSlim Received = new ManualResetEventSlim();

        [EventListener("chat")]
        [Event("message")]
        public void OnMessage(string text, int number)
        {
            Console.WriteLine($"Event chat.message: {text}, {number}");
            Received.Set();
        }
    }

    public static class Program
    {
        public static void Main()
        {
            using var server = new StubRpcServer();
            server.SetKeys("example key", "example iv");
            server.Start();

            var client = new ClientService { Timeout = 20 };
            client.SetKeys("example key", "example iv");
            // Port is read after Start, when the listener holds its free port; before Start it
            // would give 0.
            client.Connect("127.0.0.1", server.Port);
            Console.WriteLine($"Connected to port {server.Port}: {client.ConnectionState}");

            Console.WriteLine($"Calc.Add(2, 40) = {client.Create<ICalc>().Add(2, 40)}");
            Console.WriteLine($"Secure.Greet(\"Ada\", [1, 2, 3]) = {client.Create<ISecure>().Greet("Ada", new[] { 1, 2, 3 })}");

            var listener = new ChatListener();
            client.AddEventListener(listener);
            client.Create<IEvents>().Push("chat", "message", "hello", 7);
            // If no event comes within five seconds, Wait returns false and the program still goes
            // on to disconnect.
            listener.Received.Wait(TimeSpan.FromSeconds(5));

            client.Disconnect();
            Console.WriteLine($"Disconnected: {client.ConnectionState}");
        }
    }
}
