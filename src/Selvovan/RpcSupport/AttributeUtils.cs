/*
 * Finds the first custom attribute of type T, inherited ones included, on a type, or on a method
 * and then on its parameters; null comes back when none is found.
 */
using System;
using System.Linq;
using System.Reflection;

namespace Selvovan.RpcSupport
{
    public class AttributeUtils
    {
        public static T GetAttribute<T>(Type type) where T : class
        {
            return type.GetCustomAttributes(typeof(T), true).FirstOrDefault() as T;
        }

        public static T GetAttribute<T>(MethodInfo methodInfo) where T : class
        {
            var attr = methodInfo.GetCustomAttributes(typeof(T), true).FirstOrDefault() as T;

            // The method's own attribute wins; otherwise the first parameter that carries one
            // supplies it.
            return attr ?? methodInfo.GetParameters().Select(param => param.GetCustomAttributes(typeof(T), true).FirstOrDefault() as T)
                .FirstOrDefault(attribute => attribute != null);
        }
    }
}
