/*
 * Holds shared string constants: a share message with a store link, and key names grouped under
 * the PlayerPrefs comment.
 */
using UnityEngine;

public class AppConstants {

	/// Facebook Invite
	public const string FB_TEXT = "Hey Guys, I have treated the Cursed Zombies and now they look like humans, what are you waiting for? Try this Zombie Surgeon Specialist Game HERE...\nhttps://play.google.com/store/apps/details?id=com.example.zombie.doctor";

	//PlayerPrefs Keys
	public const string IS_SOUND_EFFECTS_ACTIVE = "IS_SOUND_EFFECTS_ACTIVE";
	/// <summary>
	/// Each key's text matches its constant's name, and changing a value makes it refer to a
	/// different saved entry.
	/// </summary>
	public const string COINS_COLLECTED = "COINS_COLLECTED";
	public const string FAILCOUNTER = "FAILCOUNTER";
	public const string SUCCESSCOUNTER = "SUCCESSCOUNTER";
	public const string LEVELS_UNLOCKED = "LEVELS_UNLOCKED";

}
