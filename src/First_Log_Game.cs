/*
 * On a first launch it seeds PlayerPrefs with starting progress: level 1, skill and form level 1,
 * no health or mana upgrades, and 50 gold. The saved flag then stops later launches from
 * overwriting that progress.
 */
using UnityEngine;

public class First_Log_Game : MonoBehaviour {

	int first_Login_Game; 
	void Awake () 
	{
		first_Login_Game = PlayerPrefs.GetInt ("FIRST_LOG_GAME");
		if (first_Login_Game <= 0) {
			PlayerPrefs.SetInt ("LEVELS", 1);

			PlayerPrefs.SetInt ("HEALTH", 000);
			PlayerPrefs.SetInt ("MANA", 000);

			PlayerPrefs.SetInt ("BALL_SKILL", 1);
			PlayerPrefs.SetInt ("BIGBOOM_SKILL", 1);
			PlayerPrefs.SetInt ("KAME_SKILL", 1);

			PlayerPrefs.SetInt ("SAIYA_LEVEL", 1);

			PlayerPrefs.SetInt ("TOTALGOLD", 50);

			first_Login_Game = 1;
			PlayerPrefs.SetInt ("FIRST_LOG_GAME", first_Login_Game);
			PlayerPrefs.Save ();
		}
	}
	
	
}
