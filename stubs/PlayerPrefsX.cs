// Stand-in for the PlayerPrefsX script: bools stored in PlayerPrefs as 1 and 0.
using UnityEngine;

public class PlayerPrefsX {
    public static bool GetBool(string key) {
        return PlayerPrefs.GetInt(key) == 1;
    }
    public static void SetBool(string key, bool value) {
        PlayerPrefs.SetInt(key, value ? 1 : 0);
    }
}
