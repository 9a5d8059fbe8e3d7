using UnityEngine;

/// <summary>
/// Holds the level the player picked, which GameController and PlayerController read when the
/// boss scene loads.
/// </summary>
public class LevelController : MonoBehaviour {

	public static int this_Level;
}
