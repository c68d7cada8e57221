// Stand-in for the iOS native plugin (the device's share sheet and popups), which is not here: it prints
// what the device would show, and lets the engine's part fire the device's answer to a post.
using System;
using System.Collections.Generic;

public class IOSSocialManager
{
	public static readonly IOSSocialManager instance = new IOSSocialManager();
	readonly Dictionary<string, List<Action>> listeners = new Dictionary<string, List<Action>>();

	public void addEventListener(string eventName, Action handler)
	{
		if (!listeners.TryGetValue(eventName, out var handlers)) listeners[eventName] = handlers = new List<Action>();
		handlers.Add(handler);
	}

	public void ShareMedia(string text) => Console.WriteLine("Share sheet: " + text);

	/// <summary>The device's answer: calls each handler kept under the event name, once.</summary>
	public void dispatch(string eventName)
	{
		if (listeners.TryGetValue(eventName, out var handlers)) foreach (var handler in handlers) handler();
	}
}

public static class IOSNativePopUpManager
{
	public static void showMessage(string title, string message) => Console.WriteLine($"Popup {title}: {message}");
}
