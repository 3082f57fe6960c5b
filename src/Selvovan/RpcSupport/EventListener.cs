using System;

namespace Selvovan.RpcSupport
{
    /// <summary>
    /// Marks a method as an event listener bound to the event given in name.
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
