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
    }
}
