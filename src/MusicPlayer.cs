/*
 * Keeps the first music player alive across scene loads and destroys any later copy on Awake.
 */
using UnityEngine;

public class MusicPlayer : MonoBehaviour {
	static MusicPlayer instance = null;

	void Awake() {

			if (instance != null) {
				Destroy (gameObject);
				print ("Duplikat weg!");
			} else {
				instance = this;
				GameObject.DontDestroyOnLoad (gameObject);
		} 
	}
	void Update () {
		
	}

	}
