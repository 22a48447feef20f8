/*
 * Loads saved level progress from PlayerPrefs into static fields when the object starts, so any
 * script can read which levels are open and their stored times without a reference to this
 * component. Flags come from string keys named level_N_open and times from int keys named
 * level_N_time, for N from 1 to 20, except that level 1's flag is not looked up. Nothing here
 * writes back to PlayerPrefs.
 */
using UnityEngine;

public class TotalStats : MonoBehaviour {
	/// <summary>
	/// Statics default to false and are shared by every instance and scene for the life of the
	/// process; level_1_open is never set in this class.
	/// </summary>
	public static bool level_1_open;
	public static bool level_2_open;
	public static bool level_3_open;
	public static bool level_4_open;
	public static bool level_5_open;
	public static bool level_6_open;
	public static bool level_7_open;
	public static bool level_8_open;
	public static bool level_9_open;
	public static bool level_10_open;
	public static bool level_11_open;
	public static bool level_12_open;
	public static bool level_13_open;
	public static bool level_14_open;
	public static bool level_15_open;
	public static bool level_16_open;
	public static bool level_17_open;
	public static bool level_18_open;
	public static bool level_19_open;
	public static bool level_20_open;

	/// <summary>
	/// Filled from PlayerPrefs.GetInt, which yields 0 for a key that has never been saved.
	/// </summary>
	public static int level_1_time;
	public static int level_2_time;
	public static int level_3_time;
	public static int level_4_time;
	public static int level_5_time;
	public static int level_6_time;
	public static int level_7_time;
	public static int level_8_time;
	public static int level_9_time;
	public static int level_10_time;
	public static int level_11_time;
	public static int level_12_time;
	public static int level_13_time;
	public static int level_14_time;
	public static int level_15_time;
	public static int level_16_time;
	public static int level_17_time;
	public static int level_18_time;
	public static int level_19_time;
	public static int level_20_time;
	/// <summary>
	/// Not read or written in this class.
	/// </summary>
	public static bool nofirstplaying;

	void Start () {
		// Only the exact string "true" opens a level: the comparison is case-sensitive, and a
		// missing key returns an empty string, leaving the flag as it was. Flags are only ever
		// raised here, so a level already marked open stays open even if its key is later deleted
		// and Start runs again.
		if (PlayerPrefs.GetString ("level_2_open") == "true") {
			level_2_open = true;
		}
		if (PlayerPrefs.GetString ("level_3_open") == "true") {
			level_3_open = true;
		}
		if (PlayerPrefs.GetString ("level_4_open") == "true") {
			level_4_open = true;
		}
		if (PlayerPrefs.GetString ("level_5_open") == "true") {
			level_5_open = true;
		}
		if (PlayerPrefs.GetString ("level_6_open") == "true") {
			level_6_open = true;
		}
		if (PlayerPrefs.GetString ("level_7_open") == "true") {
			level_7_open = true;
		}
		if (PlayerPrefs.GetString ("level_8_open") == "true") {
			level_8_open = true;
		}
		if (PlayerPrefs.GetString ("level_9_open") == "true") {
			level_9_open = true;
		}
		if (PlayerPrefs.GetString ("level_10_open") == "true") {
			level_10_open = true;
		}
		if (PlayerPrefs.GetString ("level_11_open") == "true") {
			level_11_open = true;
		}
		if (PlayerPrefs.GetString ("level_12_open") == "true") {
			level_12_open = true;
		}
		if (PlayerPrefs.GetString ("level_13_open") == "true") {
			level_13_open = true;
		}
		if (PlayerPrefs.GetString ("level_14_open") == "true") {
			level_14_open = true;
		}
		if (PlayerPrefs.GetString ("level_15_open") == "true") {
			level_15_open = true;
		}
		if (PlayerPrefs.GetString ("level_16_open") == "true") {
			level_16_open = true;
		}
		if (PlayerPrefs.GetString ("level_17_open") == "true") {
			level_17_open = true;
		}
		if (PlayerPrefs.GetString ("level_18_open") == "true") {
			level_18_open = true;
		}
		if (PlayerPrefs.GetString ("level_19_open") == "true") {
			level_19_open = true;
		}
		if (PlayerPrefs.GetString ("level_20_open") == "true") {
			level_20_open = true;
		}
		// Times, unlike flags, are overwritten on every Start, so a missing key resets the field
		// to 0 each time.
		level_1_time  = PlayerPrefs.GetInt ("level_1_time");
		level_2_time  = PlayerPrefs.GetInt ("level_2_time");
		level_3_time  = PlayerPrefs.GetInt ("level_3_time");
		level_4_time  = PlayerPrefs.GetInt ("level_4_time");
		level_5_time  = PlayerPrefs.GetInt ("level_5_time");
		level_6_time  = PlayerPrefs.GetInt ("level_6_time");
		level_7_time  = PlayerPrefs.GetInt ("level_7_time");
		level_8_time  = PlayerPrefs.GetInt ("level_8_time");
		level_9_time  = PlayerPrefs.GetInt ("level_9_time");
		level_10_time  = PlayerPrefs.GetInt ("level_10_time");
		level_11_time  = PlayerPrefs.GetInt ("level_11_time");
		level_12_time  = PlayerPrefs.GetInt ("level_12_time");
		level_13_time  = PlayerPrefs.GetInt ("level_13_time");
		level_14_time  = PlayerPrefs.GetInt ("level_14_time");
		level_15_time  = PlayerPrefs.GetInt ("level_15_time");
		level_16_time  = PlayerPrefs.GetInt ("level_16_time");
		level_17_time  = PlayerPrefs.GetInt ("level_17_time");
		level_18_time  = PlayerPrefs.GetInt ("level_18_time");
		level_19_time  = PlayerPrefs.GetInt ("level_19_time");
		level_20_time  = PlayerPrefs.GetInt ("level_20_time");
	}
	
	void Update () {
	}
}
