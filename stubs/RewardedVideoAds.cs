// Stand-in for the video-ad network: a rewarded video stays open until the viewer closes it, watched
// to its end or not; it never answers by itself.
using System;

public static class RewardedVideoAds
{
	static Action<bool> onClosed;

	public static bool IsOpen
	{
		get { return onClosed != null; }
	}

	public static void Show(Action<bool> closed)
	{
		onClosed = closed;
		Console.WriteLine("rewarded video open");
	}

	// The viewer closes the open video.
	public static void Close(bool watchedToEnd)
	{
		Action<bool> closed = onClosed;
		onClosed = null;
		closed(watchedToEnd);
	}
}
