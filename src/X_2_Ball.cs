/*
 * Offers a rewarded ad. When the ad is watched to the end, it adds the GameController's
 * currentGold to its totalGold and stores the sum under TOTALGOLD.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
public class X_2_Ball : MonoBehaviour {
	public Button freeGold_Button;
	public Image freeGold_Image;
	private int totalGold_Value,x2_Earn_Gold;
	public  Text x2_Earn_Gold_Text,totalGold_Text;
	public GameController gamecon;

	#region Advertisements
	public void ShowAd(string zone = ""){
		// Hides the free-gold button first so it can't be pressed again. If no ad is ready,
		// nothing is shown and the button stays hidden.
		freeGold_Button.enabled = false;
		freeGold_Image.enabled = false;
		if (zone == "")
			zone = null;

		ShowOptions options = new ShowOptions ();
		options.resultCallback = AdCallbackhandler;

		if (Advertisement.IsReady (zone)) {
			Advertisement.Show (zone, options);
		}
	}
	private void AdCallbackhandler(ShowResult result){
		switch (result) {
		case ShowResult.Finished:
			totalGold_Value = gamecon.totalGold;
			x2_Earn_Gold = gamecon.currentGold;
			totalGold_Value = totalGold_Value + x2_Earn_Gold;
			totalGold_Text.text = "" + totalGold_Value;
			x2_Earn_Gold_Text.text = "+" + x2_Earn_Gold;
			PlayerPrefs.SetInt ("TOTALGOLD", totalGold_Value);
			break;
		case ShowResult.Skipped:
			break;
		case ShowResult.Failed:
			freeGold_Button.enabled = false;
			freeGold_Image.enabled = false;
			break;
		}
	}
	#endregion
}
