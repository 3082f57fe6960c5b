using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using Xunit;

// Logger.Instance is shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Selvovan.RpcSupport.Tests
{
    using Selvovan.RpcSupport;
    using Selvovan.RpcSupport.Stubs;

    public enum Day { Sunday, Monday, Tuesday, Wednesday, Thursday, Friday, Saturday }

    [RpcService("Calc", useEncryption: true)]
    public interface ICalc
    {
        string Concat(string a, string b);
        int Add(int a, int b);
        long AddLong(long a, long b);
        double Multiply(double a, double b);
        bool Not(bool value);
        int Sum(int[] values);
        int[] Reverse(int[] values);
        Day NextDay(Day day);
        Day[] ReverseDays(Day[] days);
        [Rpc("DoubleEnum")]
        Protobuf.Enum Double(Protobuf.Enum value);
        void Log(string text);
        string Fail(string reason);
        string Missing();
        int Hang();
    }

    [RpcService("Calc")]
    public interface IPlainCalc
    {
        [Rpc("Concat")]
        string Join(string a, string b);
    }

    [RpcService("Secure", useEncryption: true)]
    public interface ISecure
    {
        [Rpc("Greet", encryption: true)]
        string Greet(string name, int[] numbers);
    }

    [RpcService("Events", useEncryption: true)]
    public interface IEvents
    {
        void Push(string listenerName, string eventName, string text, int number);
        [Rpc("Push")]
        void PushDays(string listenerName, string eventName, Day[] days);
    }

    public class LogCapture : ILogStream
    {
        private readonly List<string> _lines = new List<string>();

        public LogCapture()
        {
            Logger.Instance.LogStream = this;
        }

        public string Text
        {
            get { lock (_lines) return string.Join("\n", _lines); }
        }

        public void Debug(object msg) => Add(msg.ToString());
        public void Error(object msg) => Add(msg.ToString());
        public void Exception(Exception ex) => Add(ex.ToString());

        private void Add(string line)
        {
            lock (_lines) _lines.Add(line);
        }
    }

    /// <summary>
    /// A started stand-in and a client connected to it, with fast polling.
    /// </summary>
    public sealed class Connected : IDisposable
    {
        public readonly StubRpcServer Server = new StubRpcServer();
        public readonly ClientService Client;
        public readonly LogCapture Log = new LogCapture();

        public Connected(ClientService client = null, string keys = null)
        {
            Client = client ?? new ClientService();
            Client.Timeout = 10;
            if (keys != null)
            {
                Server.SetKeys(keys, "iv");
                Client.SetKeys(keys, "iv");
            }

            Server.Start();
            Client.Connect("127.0.0.1", Server.Port);
            Assert.Equal(ConnectionState.Connected, Client.ConnectionState);
        }

        public void Dispose()
        {
            Client.Disconnect();
            Server.Stop();
        }
    }

    /// <summary>
    /// The test host keeps one pool thread busy and each test blocks another, while Connect waits
    /// for a socket completion that runs on the pool: with the default minimum of one thread a
    /// core, that completion could wait half a second for the pool to grow, past a test's
    /// ConnectionTimeout.
    /// </summary>
    internal static class ThreadPoolMinimum
    {
        [ModuleInitializer]
        internal static void Raise()
        {
            ThreadPool.SetMinThreads(8, 8);
        }
    }

    public static class Wait
    {
        public static bool Until(Func<bool> condition, int ms = 5000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > ms)
                {
                    return false;
                }

                Thread.Sleep(10);
            }

            return true;
        }
    }
}
