/*
 * Declares logging of debug and error messages, which accept any object, and of exceptions.
 */
using System;

public interface ILogger
{
	void Debug(object message);

	void Error(object message);

	void Exception(Exception exception);
}
