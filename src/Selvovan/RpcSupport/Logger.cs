using System;

namespace Selvovan.RpcSupport
{
    /// <summary>
    /// Writes the library's messages to the ILogStream that the caller hands in; with none set,
    /// nothing is written.
    /// </summary>
    public class Logger
    {
        public static Logger Instance { get; } = new Logger();

        public ILogStream LogStream { get; set; }

        public void Exception(Exception ex)
        {
            LogStream?.Exception(ex);
        }

        /// <summary>
        /// ILogStream has no warning channel, so warnings go to its error channel.
        /// </summary>
        public void Warn(object msg)
        {
            LogStream?.Error(msg);
        }
    }
}
