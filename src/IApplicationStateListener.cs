/// <summary>
/// Receives pause and focus changes, each passing a flag with the new state.
/// </summary>
internal interface IApplicationStateListener
{
	void OnPause(bool state);

	void OnFocus(bool state);
}
