/*
 * Runs an upgrade shop for six stats that share indices across the parallel UI arrays: 0 Health, 1
 * Mana, 2 Ball, 3 BigBoom, 4 Kame and 5 Sayia. Awake reads each level and the gold total from
 * PlayerPrefs, fills in costs and labels through the AddLevel_ methods, then enables each button
 * the gold can pay for. Each public purchase method subtracts the current cost, raises one level,
 * refreshes that stat's display, disables the buttons the remaining gold no longer covers and
 * shows the save control. Levels and gold stay in memory until SaveGame writes them back to
 * PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class Upgrades_Shop : MonoBehaviour {
	public Image[] increase_Skill_Image;
	public Button[] increase_Skill_Button;
	public Sprite lockSprite;
	public Sprite unLockSprite;
	public Sprite[] sprite_Saiyan_Icon;
	public Image up_Saiyan_Image;
	public Text[] increase_Skill_Text;
	public Text[] need_Gold_Text;
	/// <summary>
	/// Cost of the next level for each stat, using the same indices as the button arrays. Only the
	/// AddLevel_ methods fill it, so they must run before any lock or unlock check reads it.
	/// </summary>
	private int[] need_Gold_Value;
	public Text[] current_Level_Text;
	private int current_Health_Level,current_Mana_Level,
	current_Ball_Level,current_Kame_Level,
	current_BigBoom_Level,current_Sayia_Level;
	public Image[] ball;
	public Image[] big_Boom;
	public Image[] kame;
	public Text totalGold;
	private int totalGold_Value;
	public Button saveGameButton;
	public Image saveGameImage;
	public Sprite lockSave,unLockSave;
	private AudioSource audi;
	public GameObject save_Object;




	/// <summary>
	/// Costs must exist before Check_UnLockButton_TotalGold compares them with the gold total, so
	/// the AddLevel_ calls and the gold read come first.
	/// </summary>
	void Awake(){
		need_Gold_Value = new int[6];
		// PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install starts every stat and
		// the gold at 0.
		current_Health_Level = PlayerPrefs.GetInt ("HEALTH");
		current_Mana_Level = PlayerPrefs.GetInt ("MANA");
		current_Ball_Level = PlayerPrefs.GetInt ("BALL_SKILL");
		current_BigBoom_Level = PlayerPrefs.GetInt ("BIGBOOM_SKILL");
		current_Kame_Level = PlayerPrefs.GetInt ("KAME_SKILL");
		current_Sayia_Level = PlayerPrefs.GetInt ("SAIYA_LEVEL");
		AddLevel_Health ();
		AddLevel_Mana ();
		AddLevel_Ball ();
		AddLevel_BigBoom ();
		AddLevel_Kame ();
		AddLevel_Sayia ();
		totalGold_Value = PlayerPrefs.GetInt ("TOTALGOLD");
		totalGold.text = "" + totalGold_Value;
		Check_UnLockButton_TotalGold ();
		audi = GetComponent<AudioSource> ();
	}

	/// <summary>
	/// Health grows linearly. At level 3 the shown value is 1000 + 3*100 = 1300, and the next level
	/// costs 50 + 3*10 = 80.
	/// </summary>
	void AddLevel_Health(){
		increase_Skill_Text [0].text = "" + (1000 + current_Health_Level * 100);
		need_Gold_Text  [0].text = "" + (50 + current_Health_Level * 10);
		need_Gold_Value [0] = 50 + current_Health_Level * 10;
		current_Level_Text [0].text = "Lvl +" + current_Health_Level;
	}
	/// <summary>
	/// Same scheme as Health with half the base and step: level 3 shows 500 + 150 = 650 and also
	/// costs 80.
	/// </summary>
	void AddLevel_Mana(){
		increase_Skill_Text [1].text = "" + (500 + current_Mana_Level * 50);
		need_Gold_Text [1].text = "" + (50 + current_Mana_Level * 10);
		need_Gold_Value [1] = 50 + current_Mana_Level * 10;
		current_Level_Text [1].text = "Lvl +" + current_Mana_Level;
	}
	/// <summary>
	/// Tiered cost table for levels 1 to 6, with the first N of the six ball images turned on at
	/// level N. Level 0 or any other value matches no case, so need_Gold_Value[2] keeps its earlier
	/// value (0 right after Awake) and the images are left as they are. At level 6 the text reads
	/// Max and the cost becomes 99999999, so the lock check disables the button for any smaller
	/// gold total.
	/// </summary>
	void AddLevel_Ball(){
		#region Ball
		switch (current_Ball_Level) {
		case 1:
			need_Gold_Text [2].text = "700";
			need_Gold_Value[2] = 700;
			ball [0].enabled = true;
			ball [1].enabled = false;
			ball [2].enabled = false;
			ball [3].enabled = false;
			ball [4].enabled = false;
			ball [5].enabled = false;
			break;
		case 2:
			need_Gold_Text [2].text = "1300";
			need_Gold_Value[2] = 1300;
			ball [0].enabled = true;
			ball [1].enabled = true;
			ball [2].enabled = false;
			ball [3].enabled = false;
			ball [4].enabled = false;
			ball [5].enabled = false;
			break;
		case 3:
			need_Gold_Text [2].text = "2000";
			need_Gold_Value[2] = 2000;
			ball [0].enabled = true;
			ball [1].enabled = true;
			ball [2].enabled = true;
			ball [3].enabled = false;
			ball [4].enabled = false;
			ball [5].enabled = false;
			break;
		case 4:
			need_Gold_Text [2].text = "3000";
			need_Gold_Value[2] = 3000;
			ball [0].enabled = true;
			ball [1].enabled = true;
			ball [2].enabled = true;
			ball [3].enabled = true;
			ball [4].enabled = false;
			ball [5].enabled = false;
			break;
		case 5:
			need_Gold_Text [2].text = "4500";
			need_Gold_Value[2] = 4500;
			ball [0].enabled = true;
			ball [1].enabled = true;
			ball [2].enabled = true;
			ball [3].enabled = true;
			ball [4].enabled = true;
			ball [5].enabled = false;
			break;
		case 6:
			need_Gold_Text [2].text = "Max";
			need_Gold_Value[2] = 99999999;
			ball [0].enabled = true;
			ball [1].enabled = true;
			ball [2].enabled = true;
			ball [3].enabled = true;
			ball [4].enabled = true;
			ball [5].enabled = true;
			break;
		}
		#endregion 
	}
	/// <summary>
	/// Same layout as AddLevel_Ball, applied to the big_Boom images, with costs 1000, 1700, 2600,
	/// 3700 and 5500, then Max.
	/// </summary>
	void AddLevel_BigBoom(){
		#region BigBoom
		switch (current_BigBoom_Level) {
		case 1:
			need_Gold_Text [3].text = "1000";
			need_Gold_Value [3] = 1000;
			big_Boom [0].enabled = true;
			big_Boom [1].enabled = false;
			big_Boom [2].enabled = false;
			big_Boom [3].enabled = false;
			big_Boom [4].enabled = false;
			big_Boom [5].enabled = false;
			break;
		case 2:
			need_Gold_Text [3].text = "1700";
			need_Gold_Value [3] = 1700;
			big_Boom [0].enabled = true;
			big_Boom [1].enabled = true;
			big_Boom [2].enabled = false;
			big_Boom [3].enabled = false;
			big_Boom [4].enabled = false;
			big_Boom [5].enabled = false;
			break;
		case 3:
			need_Gold_Text [3].text = "2600";
			need_Gold_Value [3] = 2600;
			big_Boom [0].enabled = true;
			big_Boom [1].enabled = true;
			big_Boom [2].enabled = true;
			big_Boom [3].enabled = false;
			big_Boom [4].enabled = false;
			big_Boom [5].enabled = false;
			break;
		case 4:
			need_Gold_Text [3].text = "3700";
			need_Gold_Value [3] = 3700;
			big_Boom [0].enabled = true;
			big_Boom [1].enabled = true;
			big_Boom [2].enabled = true;
			big_Boom [3].enabled = true;
			big_Boom [4].enabled = false;
			big_Boom [5].enabled = false;
			break;
		case 5:
			need_Gold_Text [3].text = "5500";
			need_Gold_Value [3] = 5500;
			big_Boom [0].enabled = true;
			big_Boom [1].enabled = true;
			big_Boom [2].enabled = true;
			big_Boom [3].enabled = true;
			big_Boom [4].enabled = true;
			big_Boom [5].enabled = false;
			break;
		case 6:
			need_Gold_Text [3].text = "Max";
			need_Gold_Value [3] = 99999999;
			big_Boom [0].enabled = true;
			big_Boom [1].enabled = true;
			big_Boom [2].enabled = true;
			big_Boom [3].enabled = true;
			big_Boom [4].enabled = true;
			big_Boom [5].enabled = true;
			break;
		}
		#endregion
	}
	/// <summary>
	/// Same layout again for the kame images, with costs rising from 1500 to 6500 before Max.
	/// </summary>
	void AddLevel_Kame(){
		#region kame
		switch (current_Kame_Level) {
		case 1:
			need_Gold_Text [4].text = "1500";
			need_Gold_Value [4] = 1500;
			kame [0].enabled = true;
			kame [1].enabled = false;
			kame [2].enabled = false;
			kame [3].enabled = false;
			kame [4].enabled = false;
			kame [5].enabled = false;
			break;
		case 2:
			need_Gold_Text [4].text = "2100";
			need_Gold_Value [4] = 2100;
			kame [0].enabled = true;
			kame [1].enabled = true;
			kame [2].enabled = false;
			kame [3].enabled = false;
			kame [4].enabled = false;
			kame [5].enabled = false;
			break;
		case 3:
			need_Gold_Text [4].text = "3000";
			need_Gold_Value [4] = 3000;
			kame [0].enabled = true;
			kame [1].enabled = true;
			kame [2].enabled = true;
			kame [3].enabled = false;
			kame [4].enabled = false;
			kame [5].enabled = false;
			break;
		case 4:
			need_Gold_Text [4].text = "4500";
			need_Gold_Value [4] = 4500;
			kame [0].enabled = true;
			kame [1].enabled = true;
			kame [2].enabled = true;
			kame [3].enabled = true;
			kame [4].enabled = false;
			kame [5].enabled = false;
			break;
		case 5:
			need_Gold_Text [4].text = "6500";
			need_Gold_Value [4] = 6500;
			kame [0].enabled = true;
			kame [1].enabled = true;
			kame [2].enabled = true;
			kame [3].enabled = true;
			kame [4].enabled = true;
			kame [5].enabled = false;
			break;
		case 6:
			need_Gold_Text [4].text = "Max";
			need_Gold_Value [4] = 99999999;
			kame [0].enabled = true;
			kame [1].enabled = true;
			kame [2].enabled = true;
			kame [3].enabled = true;
			kame [4].enabled = true;
			kame [5].enabled = true;
			break;
		}
		#endregion 
	}
	/// <summary>
	/// Twelve tiers. Each tier sets the form label in increase_Skill_Text[2], the number in
	/// increase_Skill_Text[3], the cost, and the icon at sprite_Saiyan_Icon[level - 1], so that
	/// array needs 12 sprites. Level 0 matches no case and leaves the Sayia cost at its earlier
	/// value.
	/// </summary>
	void AddLevel_Sayia(){
		#region sayi
		switch (current_Sayia_Level) {
		case 1:
			increase_Skill_Text  [2].text = "SSJ1";
			need_Gold_Text   [5].text = "1000";
			need_Gold_Value  [5] = 1000;
			increase_Skill_Text  [3].text = "360";
			up_Saiyan_Image.sprite = sprite_Saiyan_Icon [0];
			break;
		case 2:
			increase_Skill_Text  [2].text = "SSGod1";
			need_Gold_Text [5].text = "2000";
			need_Gold_Value [5] = 2000;
			increase_Skill_Text  [3].text = "420";
			up_Saiyan_Image.sprite = sprite_Saiyan_Icon [1];
			break;
		case 3:
			increase_Skill_Text  [2].text = "SSBlue1";
			need_Gold_Text   [5].text = "3500";
			need_Gold_Value  [5] = 3500;
			increase_Skill_Text  [3].text = "510";
			up_Saiyan_Image.sprite = sprite_Saiyan_Icon [2];
			break;
		case 4:
			increase_Skill_Text  [2].text = "SSJ2";
			need_Gold_Text   [5].text = "5000";
			need_Gold_Value  [5] = 5000;
			increase_Skill_Text  [3].text = "660";
			up_Saiyan_Image.sprite = sprite_Saiyan_Icon [3];
			break;
		case 5:
			increase_Skill_Text  [2].text = "SSGod2";
			need_Gold_Text   [5].text = "7000";
			need_Gold_Value  [5] = 7000;
			increase_Skill_Text  [3].text = "900";
			up_Saiyan_Image.sprite = sprite_Saiyan_Icon [4];
			break;
		case 6:
			increase_Skill_Text  [2].text = "SSBlue2";
			need_Gold_Text   [5].text = "9500";
			need_Gold_Value  [5] = 9500;
			increase_Skill_Text  [3].text = "1200";
			up_Saiyan_Image.sprite = sprite_Saiyan_Icon [5];
			break;
		case 7:
			increase_Skill_Text  [2].text = "SSJ3";
			need_Gold_Text   [5].text = "12000";
			need_Gold_Value  [5] = 12000;
			increase_Skill_Text  [3].text = "1620";
			up_Saiyan_Image.sprite = sprite_Saiyan_Icon [6];
			break;
		case 8:
			increase_Skill_Text  [2].text = "SSGod3";
			need_Gold_Text   [5].text = "15000";
			need_Gold_Value  [5] = 15000;
			increase_Skill_Text  [3].text = "2220";
			up_Saiyan_Image.sprite = sprite_Saiyan_Icon [7];
			break;
		case 9:
			increase_Skill_Text  [2].text = "SSBlue3";
			need_Gold_Text   [5].text = "19000";
			need_Gold_Value  [5] = 19000;
			increase_Skill_Text  [3].text = "3000";
			up_Saiyan_Image.sprite = sprite_Saiyan_Icon [8];
			break;
		case 10:
			increase_Skill_Text  [2].text = "SSJ4";
			need_Gold_Text   [5].text = "24000";
			need_Gold_Value  [5] = 24000;
			increase_Skill_Text  [3].text = "3900";
			up_Saiyan_Image.sprite = sprite_Saiyan_Icon [9];
			break;
		case 11:
			increase_Skill_Text  [2].text = "SSGod4";
			need_Gold_Text   [5].text = "30000";
			need_Gold_Value  [5] = 30000;
			increase_Skill_Text  [3].text = "4950";
			up_Saiyan_Image.sprite = sprite_Saiyan_Icon [10];
			break;
		case 12:
			increase_Skill_Text  [2].text = "SSBlue4";
			need_Gold_Text   [5].text = "Max";
			// The top-tier cost here is 9999999, seven nines, while the skill tables use eight.
			need_Gold_Value  [5] = 9999999;
			increase_Skill_Text  [3].text = "6300";
			up_Saiyan_Image.sprite = sprite_Saiyan_Icon [11];
			break;
		}
		#endregion
	}
	/// <summary>
	/// Pays the cost of the current level, then computes the next one. Example: with 200 gold at
	/// level 0 it pays 50, leaving 150 gold at level 1 with a new cost of 60. Gold is not compared
	/// here, so the button's enabled state is what limits purchases.
	/// </summary>
	public void Health(){
		totalGold_Value = totalGold_Value - need_Gold_Value [0];
		totalGold.text = "" + totalGold_Value;
		current_Health_Level = current_Health_Level + 1;
		AddLevel_Health ();
		// This check only locks: buttons the smaller gold can no longer cover are disabled, and
		// none are enabled.
		Check_LockButton_TotalGold ();
		// Shows the save control so the changed levels can be written.
		AddSaveGame ();
	}
	public void Mana(){
		totalGold_Value = totalGold_Value - need_Gold_Value [1];
		totalGold.text = "" + totalGold_Value;
		current_Mana_Level = current_Mana_Level + 1;
		AddLevel_Mana ();
		Check_LockButton_TotalGold ();
		AddSaveGame ();
	}
	/// <summary>
	/// Ball, BigBoom, Kame and Sayia purchases follow the same steps as Health and Mana, using
	/// indices 2 to 5.
	/// </summary>
	public void Ball_Skill(){
		totalGold_Value = totalGold_Value - need_Gold_Value [2];
		totalGold.text = "" + totalGold_Value;
		current_Ball_Level = current_Ball_Level + 1;
		AddLevel_Ball ();
		Check_LockButton_TotalGold ();
		AddSaveGame ();
	}
	public void BigBoom_Skill(){
		totalGold_Value = totalGold_Value - need_Gold_Value [3];
		totalGold.text = "" + totalGold_Value;
		current_BigBoom_Level = current_BigBoom_Level + 1;
		AddLevel_BigBoom ();
		Check_LockButton_TotalGold ();
		AddSaveGame ();
	}
	public void Kame_Skill(){
		totalGold_Value = totalGold_Value - need_Gold_Value [4];
		totalGold.text = "" + totalGold_Value;
		current_Kame_Level = current_Kame_Level + 1;
		AddLevel_Kame ();
		Check_LockButton_TotalGold ();
		AddSaveGame ();
	}
	public void Sayia_Skill(){
		totalGold_Value = totalGold_Value - need_Gold_Value [5];
		totalGold.text = "" + totalGold_Value;
		current_Sayia_Level = current_Sayia_Level + 1;
		AddLevel_Sayia ();
		Check_LockButton_TotalGold ();
		AddSaveGame ();
	}
	/// <summary>
	/// Enables the save button, swaps in its unlocked sprite and activates save_Object.
	/// </summary>
	void AddSaveGame(){
		saveGameButton.enabled = true;
		saveGameImage.sprite = unLockSave;
		save_Object.SetActive (true);
	}
	/// <summary>
	/// Writes all six levels and the gold under the same keys Awake reads and flushes them with
	/// PlayerPrefs.Save. It also hides the save control again and plays the AudioSource fetched in
	/// Awake.
	/// </summary>
	public void SaveGame(){
		save_Object.SetActive (false);
		saveGameButton.enabled = false;
		saveGameImage.sprite = lockSave;
		PlayerPrefs.SetInt ("HEALTH", current_Health_Level);
		PlayerPrefs.SetInt ("MANA", current_Mana_Level);
		PlayerPrefs.SetInt ("BALL_SKILL", current_Ball_Level);
		PlayerPrefs.SetInt ("BIGBOOM_SKILL", current_BigBoom_Level);
		PlayerPrefs.SetInt ("KAME_SKILL", current_Kame_Level);
		PlayerPrefs.SetInt ("SAIYA_LEVEL", current_Sayia_Level);
		PlayerPrefs.SetInt ("TOTALGOLD", totalGold_Value);
		PlayerPrefs.Save ();
		audi.Play ();
	}
	/// <summary>
	/// Disables each button whose cost exceeds the gold and gives it the lock sprite. It never
	/// re-enables a button, and Check_UnLockButton_TotalGold runs only from Awake.
	/// </summary>
	void Check_LockButton_TotalGold(){
		// The bound of 6 requires increase_Skill_Button, increase_Skill_Image and need_Gold_Value
		// to hold at least six entries.
		for (int i = 0; i < 6; i++) {
			if (totalGold_Value < need_Gold_Value [i]) {
				increase_Skill_Button [i].enabled = false;
				increase_Skill_Image [i].sprite = lockSprite;
			}
		}
	}
	/// <summary>
	/// Used at start-up: enables and shows as unlocked each button the gold covers, leaving the
	/// rest untouched.
	/// </summary>
	void Check_UnLockButton_TotalGold(){
		for (int i = 0; i < 6; i++) {
			if (totalGold_Value >= need_Gold_Value [i]) {
				increase_Skill_Button [i].enabled = true;
				increase_Skill_Image [i].sprite = unLockSprite;
			}
		}
	}

}
