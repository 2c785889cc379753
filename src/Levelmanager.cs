/*
 * Loads scenes by name or by next build index, or quits. Both load paths reset the brick tally,
 * and the next level loads once the tally reaches zero.
 */
using UnityEngine;

public class Levelmanager : MonoBehaviour {

	public void LoadLevel(string name) {
		Brick.brickcount = 0;
		Debug.Log ("Level load requested for " + name);
		Application.LoadLevel (name);
	}
	public void QuitLevel() {
		
		Debug.Log ("I want to quit!");
		Application.Quit ();
	}
	public void Loadnextlevel() {
		Brick.brickcount = 0;
		Application.LoadLevel (Application.loadedLevel + 1);

	}
	 public void brickdestroy() {
		if (Brick.brickcount <= 0){
			Loadnextlevel ();
		}
	}

}
