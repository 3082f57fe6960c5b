/*
 * Declares a logger with debug, error and exception outputs.
 */
using System;

public interface IRpcLogger
{
  void Debug(object message);

  void Error(object message);

  void Exception(Exception exception);
}
