/*
 * Checks that events pushed through the IEvents service reach listener methods only when both the
 * EventListener name and the Event name match, that subclasses keep inherited handlers, that
 * removed listeners get nothing, and that listeners stay through a reconnect.
 */
using System.Collections.Generic;
using Xunit;

namespace Selvovan.RpcSupport.Tests
{
    using Selvovan.RpcSupport;

    public class EventTests
    {
        private class ChatListener
        {
            /// <summary>
            /// Calls is locked on every read and write, because the test thread reads it while
            /// events may be added from another thread.
            /// </summary>
            public readonly List<string> Calls = new List<string>();

            [EventListener("chat")]
            [Event("message")]
            public void OnMessage(string text, int number) => Add($"message {text} {number}");

            [EventListener("chat")]
            [Event("days")]
            public void OnDays(Day[] days) => Add("days " + string.Join(",", days));

            public string[] Seen
            {
                get { lock (Calls) return Calls.ToArray(); }
            }

            private void Add(string call)
            {
                lock (Calls) Calls.Add(call);
            }
        }

        /// <summary>
        /// Inherits OnMessage and OnDays, so it answers both "chat" and "news" message events;
        /// OnNews prefixes "news " and forwards, giving "message news n 1".
        /// </summary>
        private class NewsListener : ChatListener
        {
            [EventListener("news")]
            [Event("message")]
            public void OnNews(string text, int number) => OnMessage("news " + text, number);
        }

        [Fact]
        public void PushedEventsReachTheirListenerMethods()
        {
            using var link = new Connected();
            var listener = new ChatListener();
            link.Client.AddEventListener(listener);
            var events = link.Client.Create<IEvents>();

            events.Push("chat", "message", "hello", 7);
            // PushDays calls the same remote Push, with a Day array in place of the text and
            // number.
            events.PushDays("chat", "days", new[] { Day.Monday, Day.Friday });

            // The test polls for up to 5000 ms instead of asserting right after Push, since the
            // listener calls may land later.
            Assert.True(Wait.Until(() => listener.Seen.Length == 2));
            Assert.Equal(new[] { "message hello 7", "days Monday,Friday" }, listener.Seen);

            // A listener stays through a reconnect.
            link.Client.Disconnect();
            link.Client.Connect("127.0.0.1", link.Server.Port);
            events.Push("chat", "message", "again", 8);
            Assert.True(Wait.Until(() => listener.Seen.Length == 3));
        }

        [Fact]
        public void EventsMatchOnListenerNameAndEventName()
        {
            using var link = new Connected();
            var chat = new ChatListener();
            var news = new NewsListener();
            var removed = new ChatListener();
            link.Client.AddEventListener(chat);
            link.Client.AddEventListener(news);
            link.Client.AddEventListener(removed);
            link.Client.RemoveEventListener(removed);
            var events = link.Client.Create<IEvents>();

            events.Push("news", "message", "n", 1);
            // An unknown event name and an unknown listener name match no method, so neither
            // reaches any listener.
            events.Push("news", "unknown", "u", 2);
            events.Push("nobody", "message", "x", 3);
            events.Push("chat", "message", "c", 4);

            Assert.True(Wait.Until(() => chat.Seen.Length == 1 && news.Seen.Length == 2));
            Assert.Equal(new[] { "message c 4" }, chat.Seen);
            Assert.Equal(new[] { "message news n 1", "message c 4" }, news.Seen);
            Assert.Empty(removed.Seen);
            // An ordinary call still answers after the unmatched events.
            Assert.Equal(42, link.Client.Create<ICalc>().Add(40, 2));
        }
    }
}
