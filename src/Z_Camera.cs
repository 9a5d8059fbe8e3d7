/*
 * Keeps the camera 4 units ahead of the player on x, at fixed y 0 and z -10.
 */
using UnityEngine;

public class Z_Camera : MonoBehaviour {
	public Transform player_Trans;
	Transform this_Trans;
	void Awake(){
		this_Trans = GetComponent<Transform> ();
	}
	void LateUpdate () {
		this_Trans.position = new Vector3 (player_Trans.position.x + 4, 0, -10);
	}
}
