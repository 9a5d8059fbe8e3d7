/*
 * Offers a rewarded Unity Ads video on the game-over screen that, if watched to the end, adds the
 * run's balls to the saved total a second time.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class Z_X2_Ball : MonoBehaviour
{
    public Button freeGold_Button;
    public Image freeGold_Image;

    private int totalGold_Value;

    private int x2_Earn_Gold;
    public Text x2_Earn_Gold_Text;
    public Text totalGold_Text;
    public Z_PlayerController z_PlayerCon;


    public void ShowAd(string zone = "")
    {
        // The button is hidden before the ad is shown so the reward cannot be requested twice, and
        // no path here shows it again.
        freeGold_Button.enabled = false;
        freeGold_Image.enabled = false;
        if (string.Equals(zone, ""))
        {
            // An empty zone becomes null, which asks Unity Ads for the default placement.
            zone = null;
        }

        ShowOptions options = new ShowOptions();
        options.resultCallback = AdCallbackhandler;

        // If no ad is ready, nothing is shown and the callback never runs.
        if (Advertisement.IsReady(zone))
        {
            Advertisement.Show(zone, options);
        }
    }
    void AdCallbackhandler(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                // total_Ball already includes this run's balls from Lost_Game_Player, so adding
                // current_Ball doubles the run's earnings: a stored 100 plus a run of 20 becomes
                // 120 there, then 140 here.
                totalGold_Value = z_PlayerCon.total_Ball;
                x2_Earn_Gold = z_PlayerCon.current_Ball;
                totalGold_Value += x2_Earn_Gold;
                totalGold_Text.text = "" + totalGold_Value;
                x2_Earn_Gold_Text.text = "+" + x2_Earn_Gold;
                PlayerPrefs.SetInt("TOTALGOLD", totalGold_Value);
                break;
            case ShowResult.Skipped:
                break;
            case ShowResult.Failed:
                freeGold_Button.enabled = false;
                freeGold_Image.enabled = false;
                break;
        }
    }
}
