/*
 * Binds one listener object's attributed methods to pairs of listener name and event name, and
 * calls the matching method when a pushed EventResponse arrives. The constructor scans the object
 * once and prepares a byte converter for each parameter; ExecuteEvent then looks up the pair named
 * in the response, converts each argument by position and invokes the method on the wrapped
 * object. Responses whose pair matches no method are ignored.
 */
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using Selvovan.RpcSupport.Protobuf;

namespace Selvovan.RpcSupport
{
    public class EventListenerWrapper
    {
        private readonly ConcurrentDictionary<EventEndPoint, EventMethod> _eventMethods;
        private readonly object _eventListener;

        /// <summary>
        /// Takes each method of the listener that carries both [EventListener] and [Event].
        /// </summary>
        public EventListenerWrapper(object eventListener)
        {
            _eventListener = eventListener;
            _eventMethods = new ConcurrentDictionary<EventEndPoint, EventMethod>();
            foreach (var method in eventListener.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                // Each attribute may sit on the method or on one of its parameters, since
                // GetAttribute checks both.
                var listener = AttributeUtils.GetAttribute<EventListener>(method);
                var @event = AttributeUtils.GetAttribute<Event>(method);
                if (listener != null && @event != null)
                {
                    // When two methods map to the same pair, the one GetMethods lists later
                    // replaces the earlier.
                    _eventMethods[new EventEndPoint(listener.name, @event.name)] = new EventMethod(method);
                }
            }
        }

        public bool HasEvent(EventResponse eventResponse)
        {
            return _eventMethods.ContainsKey(new EventEndPoint(eventResponse));
        }

        public void ExecuteEvent(EventResponse eventResponse)
        {
            if (!_eventMethods.TryGetValue(new EventEndPoint(eventResponse), out var eventMethod))
            {
                return;
            }

            // Args are matched to parameters by position, so their count must equal the parameter
            // count, or the index or Invoke throws.
            var parameters = eventResponse.Args
                .Select((arg, i) => eventMethod.FromBytesMethods[i].FromBytes(eventMethod.Method.GetParameters()[i].ParameterType, arg)).ToArray();
            // An exception thrown by the listener method comes out wrapped in
            // TargetInvocationException.
            eventMethod.Method.Invoke(_eventListener, parameters);
        }
        
        private class EventEndPoint
        {
            private readonly string _listenerName;
            private readonly string _eventName;

            public EventEndPoint(EventResponse eventResponse) : this(eventResponse.ListenerName, eventResponse.EventName)
            {
            }

            public EventEndPoint(string listenerName, string eventName)
            {
                _listenerName = listenerName;
                _eventName = eventName;
            }

            public override int GetHashCode()
            {
                // The joined text can hash alike for pairs such as ("a.b", "c") and ("a", "b.c"),
                // but Equals compares both names, so lookups stay exact.
                return $"{_listenerName}.{_eventName}".GetHashCode();
            }

            public override bool Equals(object o)
            {
                if (!(o is EventEndPoint ee))
                {
                    return false;
                }

                return _listenerName.Equals(ee._listenerName) && _eventName.Equals(ee._eventName);
            }

            public override string ToString()
            {
                return $"{_listenerName}.{_eventName}";
            }
        }

        private class EventMethod
        {
            private readonly MethodInfo _methodInfo;
            private readonly FromByteMethod[] _fromBytes;

            public EventMethod(MethodInfo methodInfo)
            {
                _methodInfo = methodInfo;
                // Converters are chosen once per method from the parameter types, not per event.
                _fromBytes = methodInfo.GetParameters().Select(p => FromByteMethod.For(p.ParameterType)).ToArray();
            }

            public MethodInfo Method => _methodInfo;

            public FromByteMethod[] FromBytesMethods => _fromBytes;
        }
    }
}
