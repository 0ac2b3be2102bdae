/*
 * Holds game-wide settings and session state in a lazily created singleton that is not a
 * MonoBehaviour, so its fields outlive scene changes for the rest of the run. Only the coin
 * balance is persisted, through PlayerPrefs; every other field resets when the app restarts.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameManager {
    public float time;
    public int currentCart;
    public int strikes=0;
    public int[] cartUnlockPrices = { 0, 2000, 3000, 4000, 5000, 10000};
    public int Chapter2UnlockPrice =5000;
    public bool isSound = true;
     public bool isMusic = true;
    public bool isComingFromSplash;
    public int selectedTrack;
    public bool isRewardPanelShown = false;
    public GameObject noAd;
    public Text rewardText;
    public int RateUsCounter;
    public int selectedLevel;
    public int completionAdCounter=1;
    public string selectedMode = string.Empty;
    public string COIN = "coins";
    /// <summary>
    /// Created on the first read of Instance; the private constructor blocks any other instance.
    /// </summary>
    private static GameManager instance = null;

    public static GameManager Instance {
        get {
            if (instance == null) {
                instance = new GameManager();
            }
            return instance;
        }
    }

    private GameManager() { }


    /// <summary>
    /// Reads the stored balance, adds or subtracts and writes it back, e.g. 100 stored with
    /// SetCoin(30, false) saves 70.
    /// </summary>
    public void SetCoin(int coins,bool isIncrement) {
        int userCoin = PlayerPrefs.GetInt(COIN);
        if (isIncrement)
        {
            userCoin = userCoin + coins;
        }
        else
        {
            userCoin = userCoin - coins;
        }
        PlayerPrefs.SetInt(COIN, userCoin);
    }
    public int GetCoin() {
        return PlayerPrefs.GetInt(COIN);
    }
    public void ResetCoin() {
        PlayerPrefs.SetInt(COIN,0);
    }
}
