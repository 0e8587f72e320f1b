using UnityEngine;
using UnityEngine.Advertisements;

public enum adLocation
{
	MainMenu,
	SceneSelection,
	RewardedVideo,
	Pause,
	LevelFail,
	LevelComplete,
	Store,
	Exit
}

/// <summary>
/// Shows the game's ads through Unity Ads: the rewarded video from the zone "rewardedVideoZone",
/// every other location as a plain ad.
/// </summary>
public class AdsManager
{
	public static AdsManager instance = new AdsManager ();
	public string gameId = "YOUR_UNITY_ADS_GAME_ID";

	public void InitializeAds ()
	{
		if (!Advertisement.isInitialized) 
		{
			Advertisement.Initialize (gameId);
		}
	}

	public void showAd (adLocation location)
	{
		if (location == adLocation.RewardedVideo) 
		{
			if (RewaredVideoStatus ()) 
			{
				Advertisement.Show ("rewardedVideoZone");
			}
		} 
		else if (Advertisement.IsReady ()) 
		{
			Advertisement.Show ();
		}
	}

	public bool RewaredVideoStatus ()
	{
		return Advertisement.IsReady ("rewardedVideoZone");
	}
}
