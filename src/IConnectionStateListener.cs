/// <summary>
/// Two callbacks, for a connect attempt and a disconnect, each taking a success flag.
/// </summary>
internal interface IConnectionStateListener
{
	void OnConnectAttempted(bool succeeded);

	void OnDisconnected(bool succeeded);
}
