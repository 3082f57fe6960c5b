using System;

namespace Selvovan.RpcSupport
{
    /// <summary>
    /// Names the remote service an interface maps to; an interface may carry only one.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface, AllowMultiple = false)]
    public class RpcServiceAttribute : Attribute
    {
        public readonly string Name;
        public readonly bool UseEncryption;

        /// <summary>
        /// A method's payload is encrypted only when useEncryption is set here and on its [Rpc].
        /// </summary>
        public RpcServiceAttribute(string name, bool useEncryption = false)
        {
            Name = name;
            UseEncryption = useEncryption;
        }
    }
}
