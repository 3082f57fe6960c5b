/*
 * Logging sink taking debug messages, error messages and exceptions.
 */
using System;

namespace Selvovan.RpcSupport
{
    public interface ILogStream
    {
        void Debug(object msg);
        void Error(object msg);
        void Exception(Exception ex);
    }
}
