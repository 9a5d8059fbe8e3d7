/*
 * Shows the gold total read from PlayerPrefs and redraws it every frame, so changes to the static
 * total_Ball appear.
 */
using UnityEngine;
using UnityEngine.UI;

public class Buy_Ball_Text : MonoBehaviour {

	public Text total_Ball_Text;

	public static int total_Ball;

	void Awake ()
	{
		total_Ball = PlayerPrefs.GetInt ("TOTALGOLD");
		total_Ball_Text.text = string.Empty + total_Ball;
	}
	void Update()
	{
		total_Ball_Text.text = string.Empty + total_Ball;
	}
}
