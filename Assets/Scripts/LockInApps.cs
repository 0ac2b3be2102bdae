/*
 * On the first start that finds the INAPPSLOCKED flag false, sets the flag and zeroes the progress
 * counters and the coin balance; later starts see the flag true and skip the reset.
 */
using UnityEngine;

public class LockInApps : MonoBehaviour {

	// Use this for initialization
	void Start () {
        
            if (!PlayerPrefsX.GetBool("INAPPSLOCKED"))
            {
                PlayerPrefsX.SetBool("INAPPSLOCKED", true);
                PlayerPrefs.SetInt("COINS_COLLECTED", 0);
                PlayerPrefs.SetInt("FAILCOUNTER", 1);
                PlayerPrefs.SetInt("SUCCESSCOUNTER", 1);
                PlayerPrefs.SetInt("LEVELS_UNLOCKED", 0);
                GameManager.Instance.ResetCoin();
            }
    }
}
