using System;

namespace Selvovan.RpcSupport
{
    /// <summary>
    /// Marks a method as an event listener; name is the listener name that, with [Event], an event
    /// is matched by.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class EventListener : Attribute
    {
        public readonly string name;

        public EventListener(string name)
        {
            this.name = name;
        }
    }
}
