/*
 * Method-only attribute storing an event name; by default a method may carry just one.
 */
using System;

namespace Selvovan.RpcSupport
{
    [AttributeUsage(AttributeTargets.Method)]
    public class Event : Attribute
    {
        public readonly string name;

        public Event(string name)
        {
            this.name = name;
        }
    }
}
