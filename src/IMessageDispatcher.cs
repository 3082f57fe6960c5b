/*
 * Dispatches a payload by route and raises an event for each received message.
 */
using System;

internal interface IMessageDispatcher
{
	event Action<GEGEHAFHFCDAGBD> MessageReceived;

	void Dispatch(string route, string payload);
}
