using System;

namespace Selvovan.RpcSupport
{
    /// <summary>
    /// Marks a service method as a remote call; Encryption selects encrypted payloads.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class RpcAttribute : Attribute
    {
        public readonly string Name;
        public readonly bool Encryption;

        /// <summary>
        /// Without a name, the method's own name is sent.
        /// </summary>
        public RpcAttribute(string name = null, bool encryption = false)
        {
            Name = name;
            Encryption = encryption;
        }
    }
}
