/*
 * Wraps Unity Ads rewarded videos. Awake initializes the service where it is supported,
 * FixedUpdate marks the ready label once an ad can play, and the two display methods show the
 * rewardedVideo placement. One revives the player by reloading the game scene and the other grants
 * coins, and each gives its reward only when the result is Finished.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class Unity_adsman : MonoBehaviour {
	
	public GameObject ready;
	public AudioClip successsound;
	
	void Awake () {
        if (Advertisement.isSupported) {
            Advertisement.allowPrecache = true;
            // The second argument turns test mode off.
            Advertisement.Initialize("UNITY_ADS_GAME_ID", false);
        } 
    }
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		if (Advertisement.IsReady()) {
            ready.GetComponent<UILabel>().text = "video ready";
        }
	}
	
	public void displayad () {
		
		if (Advertisement.IsReady())
        {
            // Setting pause to true pauses the game during the ad, and the callback runs with how
            // the viewing ended.
            var options = new ShowOptions { pause = true, resultCallback = result => {
                Debug.Log ("ads displayed");
				
                switch(result) {
						
                  case ShowResult.Finished:
                        Debug.Log("The ad was successfully shown.");
                        SavemePlay();
                        break;
                    case ShowResult.Skipped:
                        Debug.Log("The ad was skipped before reaching the end.");
                        break;
                    case ShowResult.Failed:
                        Debug.LogError("The ad failed to be shown.");
                        break;
                }
				
            }};
			Advertisement.Show("rewardedVideo", options);
		} else {
			// With no ad ready, the ready object is shown instead of playing an ad.
			ready.SetActive(true);
		}
		
	}
	
	void SavemePlay () {
				// The static flag is set before the scene load so that it carries into bahu1.
				Playercntl.saveme = true;
				Application.LoadLevel("bahu1");
	}
	
	public void displayvid () {
		
		if (Advertisement.IsReady())
        {
            var options = new ShowOptions { pause = true, resultCallback = result => {
				
				Debug.Log ("vid displayed");
                switch(result) {
						
                    case ShowResult.Finished:
                        Debug.Log("The ad was successfully shown.");
                        // A finished view adds 1000 coins, so 250 becomes 1250.
                        PlayerPrefs.SetInt("totalcoin", PlayerPrefs.GetInt("totalcoin") + 1000);
						GetComponent<AudioSource>().PlayOneShot(successsound);
                        break;
                    case ShowResult.Skipped:
                        Debug.Log("The ad was skipped before reaching the end.");
                        break;
                    case ShowResult.Failed:
                        Debug.LogError("The ad failed to be shown.");
                        break;
                }
				
            }};
				Advertisement.Show("rewardedVideo", options);
		}
		
	}
}
