/*
 * Drives typed proxies from ClientService.Create against the connected server: results and
 * argument types surviving the round trip, two proxies called at once from two threads, server
 * error codes, request timeouts, and raw SendRequest with its id and null results.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace Selvovan.RpcSupport.Tests
{
    using Selvovan.RpcSupport;
    using Selvovan.RpcSupport.Protobuf;

    public class TypedCallTests
    {
        [Fact]
        public void TypedCallReturnsWhatTheServerComputes()
        {
            using var link = new Connected();
            var calc = link.Client.Create<ICalc>();

            Assert.Equal(42, calc.Add(2, 40));
            Assert.Equal("ab-cd", calc.Concat("ab", "-cd"));
        }

        [Fact]
        public void ArgumentsAndValuesKeepTheirTypes()
        {
            using var link = new Connected();
            var calc = link.Client.Create<ICalc>();

            // Both arguments and the sum 5000000000 are beyond int range, so the long values must
            // travel intact.
            Assert.Equal(5000000000L, calc.AddLong(2000000000L, 3000000000L));
            Assert.Equal(0.75, calc.Multiply(1.5, 0.5));
            Assert.False(calc.Not(true));
            Assert.Equal(10, calc.Sum(new[] { 1, 2, 3, 4 }));
            Assert.Equal(new[] { 3, 2, 1 }, calc.Reverse(new[] { 1, 2, 3 }));
            Assert.Empty(calc.Reverse(new int[0]));
            // Saturday is the last Day value, so the next day wraps to Sunday.
            Assert.Equal(Day.Sunday, calc.NextDay(Day.Saturday));
            Assert.Equal(new[] { Day.Friday, Day.Monday }, calc.ReverseDays(new[] { Day.Monday, Day.Friday }));
            // Double goes out under the remote name DoubleEnum, as its Rpc attribute gives.
            Assert.Equal(new Enum { Value = 600 }, calc.Double(new Enum { Value = 300 }));
            calc.Log("written");
            Assert.Contains("written", link.Server.Logged);
        }

        [Fact]
        public async Task TwoProxiesOnTwoThreadsGetTheirOwnAnswers()
        {
            using var link = new Connected();
            var calc = link.Client.Create<ICalc>();
            // IPlainCalc maps Join onto the same Calc.Concat, but its service attribute leaves
            // encryption off, which the client logs.
            var plain = link.Client.Create<IPlainCalc>();

            // Both tasks share one client, so each answer must reach the call that made it.
            var sums = Task.Run(() => Enumerable.Range(0, 10).Select(i => calc.Add(i, 100)).ToArray());
            var joins = Task.Run(() => Enumerable.Range(0, 10).Select(i => plain.Join("n", i.ToString())).ToArray());

            Assert.Equal(Enumerable.Range(100, 10), await sums);
            Assert.Equal(Enumerable.Range(0, 10).Select(i => "n" + i), await joins);
            Assert.Contains($"Encryption is disabled for {typeof(IPlainCalc)}", link.Log.Text);
        }

        [Fact]
        public void ServerErrorsThrowRpcExceptionWithTheirCode()
        {
            using var link = new Connected();
            var calc = link.Client.Create<ICalc>();

            Assert.Equal(RpcStatus.RpcNotFound, Assert.Throws<RpcException>(() => calc.Missing()).Code);
            var failed = Assert.Throws<RpcException>(() => calc.Fail("on purpose"));
            Assert.Equal(RpcStatus.InternalError, failed.Code);
            // The server's failure text comes back in the exception's Parameters under "message".
            Assert.Equal("Fail called with on purpose", failed.Parameters["message"]);
        }

        [Fact]
        public void UnansweredCallThrowsRpcTimeoutExceptionAfterRequestTimeout()
        {
            using var link = new Connected();
            link.Client.RequestTimeout = 500;
            link.Client.Timeout = 1000;
            var calc = link.Client.Create<ICalc>();
            var watch = Stopwatch.StartNew();

            Assert.Throws<RpcTimeoutException>(() => calc.Hang());

            // The upper bound of 900 ms stays under Timeout's 1000, so the call ends on
            // RequestTimeout's 500 ms.
            Assert.InRange(watch.ElapsedMilliseconds, 450, 900);
        }

        [Fact]
        public async Task SendRequestReturnsTheResponseWithItsId()
        {
            using var link = new Connected();
            var request = new RpcRequest { Id = 77, Name = "Calc.Add" };
            request.Args.Add(new ConvertibleToByteMethod().ToBytes(20));
            request.Args.Add(new ConvertibleToByteMethod().ToBytes(22));

            var response = link.Client.SendRequest(request);

            Assert.Equal(77, response.Id);
            // The result comes back as the UTF-8 text "42", and taking the matched response leaves
            // the response queue empty.
            Assert.Equal("42", response.Value.Value[0].ToStringUtf8());
            Assert.Equal(0, link.Client.ResponseQueueCount);

            link.Client.RequestTimeout = 300;
            var unanswered = Task.Run(() => link.Client.SendRequest(new RpcRequest { Id = 79, Name = "Calc.Hang" }));
            // Unlike the typed proxy, SendRequest gives null for an unanswered request instead of
            // throwing; WaitAsync caps the wait at five seconds so a hang fails the test.
            Assert.Null(await unanswered.WaitAsync(TimeSpan.FromSeconds(5)));

            link.Client.Timeout = 0;
            // With Timeout at zero, SendRequest returns null and logs a refusal, even for a method
            // that would answer.
            Assert.Null(link.Client.SendRequest(new RpcRequest { Id = 78, Name = "Calc.Add" }));
            Assert.Contains("Rpc request timeout must be greater than zero", link.Log.Text);
        }
    }
}
