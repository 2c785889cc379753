/*
 * Loads the "Lose" scene when any collider enters this trigger, while plain collisions only print.
 */
using UnityEngine;

public class VoidScript : MonoBehaviour {

	private Levelmanager Levelmanager;

	void OnCollisionEnter2D(Collision2D collision) {
		print ("Collision");

	}


	void OnTriggerEnter2D(Collider2D collider) {
		Levelmanager = FindObjectOfType<Levelmanager>();
		Levelmanager.LoadLevel ("Lose");
	}

}
