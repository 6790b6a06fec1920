using UnityEngine;
using System.Collections;

/// <summary>
/// Binds the native plug-ins; shows rewarded videos and hands their outcome on.
/// </summary>
public class PluginsBinding : MonoBehaviour 
{
	private static PluginsBinding instance = null;
	public static PluginsBinding Instance 
	{ 
		get { return instance; }
	}

	public enum BonusType
	{
		checkpoint,
	}

	BonusType videoBonus;
	float videoOpenTime;

	void Awake()
	{
		instance = this;
	}

	/// <summary>
	/// Opens a rewarded video after delay seconds; its outcome goes to the screen of that bonus.
	/// </summary>
	public void ShowVideo(BonusType bonus, float delay)
	{
		videoBonus = bonus;
		videoOpenTime = Time.unscaledTime + delay;
		StopCoroutine("OpenVideo");
		StartCoroutine("OpenVideo");
	}

	IEnumerator OpenVideo()
	{
		while(Time.unscaledTime < videoOpenTime)
		{
			yield return null;
		}
		RewardedVideoAds.Show(VideoClosed);
	}

	void VideoClosed(bool watchedToEnd)
	{
		if(videoBonus == BonusType.checkpoint)
		{
			if(watchedToEnd)
			{
				ContinueFromCheckpointController.Instance.VideoWatchedSuccess();
			}
			else
			{
				ContinueFromCheckpointController.Instance.VideoWatchFailOrCancel();
			}
		}
	}
}
