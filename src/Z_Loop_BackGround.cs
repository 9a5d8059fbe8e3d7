/*
 * Moves this background 55.5 units right whenever the player gets more than 30 units past it.
 */
using UnityEngine;

public class Z_Loop_BackGround : MonoBehaviour {
	public Transform player_Object;
	void Awake () {
	}
	void Update () {
		if (player_Object.position.x > transform.position.x + 30) {
			transform.position = transform.position + new Vector3 (55.5f, 0, 0);
		}
	}
}
