using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Selvovan.RpcSupport.Protobuf;

namespace Selvovan.RpcSupport
{
    /// <summary>
    /// Events received and not yet handed on, and the listener objects to hand them to.
    /// </summary>
    internal class RpcEvents
    {
        private readonly ConcurrentQueue<EventResponse> _events = new ConcurrentQueue<EventResponse>();
        private readonly ConcurrentDictionary<object, EventListenerWrapper> _listeners =
            new ConcurrentDictionary<object, EventListenerWrapper>(ReferenceEqualityComparer.Instance);

        public void Add(EventResponse eventResponse)
        {
            _events.Enqueue(eventResponse);
        }

        /// <summary>
        /// Drops the queued events; the listeners stay.
        /// </summary>
        public void Clear()
        {
            _events.Clear();
        }

        public void AddListener(object eventListener)
        {
            _listeners.TryAdd(eventListener, new EventListenerWrapper(eventListener));
        }

        public void RemoveListener(object eventListener)
        {
            _listeners.TryRemove(eventListener, out _);
        }

        /// <summary>
        /// Hands each queued event to every listener that has it. A listener that throws is
        /// logged, and the other listeners and events go on.
        /// </summary>
        public void Notify()
        {
            while (_events.TryDequeue(out var eventResponse))
            {
                foreach (var listener in _listeners.Values)
                {
                    try
                    {
                        if (listener.HasEvent(eventResponse))
                        {
                            listener.ExecuteEvent(eventResponse);
                        }
                    }
                    catch (Exception e)
                    {
                        Logger.Instance.Exception(new RpcLibraryException("Event listener exception", e));
                    }
                }
            }
        }
    }
}
