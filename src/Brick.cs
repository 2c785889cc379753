/*
 * Adds each breakable brick to a shared static tally. Hits are counted as contact ends, and each
 * hit swaps the brick's sprite. The brick is destroyed on one hit more than it has sprites, and
 * the level manager is told.
 */
using UnityEngine;

public class Brick : MonoBehaviour {
	public AudioClip Kaputt;
	public Sprite[] hitsprites;

	public static int brickcount;
	private int TimesHit;
	private Levelmanager Levelmanager;
	private bool isbreakable;
	// Use this for initialization
	void Start () {
		isbreakable = (tag == "Brekable");
		if (isbreakable) {
			brickcount++;		}
		Levelmanager = FindObjectOfType<Levelmanager> ();
		TimesHit = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnCollisionExit2D(Collision2D Hit) {

			if (isbreakable) {
				HandleHit ();

			}
		}
	void HandleHit() {
		TimesHit++;
		// With two sprites, hits one and two show sprites 0 and 1, and hit three destroys the
		// brick.
		int maxhits = hitsprites.Length + 1;
		if (TimesHit >= maxhits) {
			 AudioSource.PlayClipAtPoint(Kaputt, transform.position); 
			brickcount--;
			Debug.Log(brickcount);
			Levelmanager.brickdestroy();
			Destroy (gameObject);
		} else {
		LoadSprites ();
		}
			
		}

	void LoadSprites() {
		int spriteindex = TimesHit - 1;
		if (hitsprites[spriteindex]) {
			GetComponent<SpriteRenderer> ().sprite = hitsprites [spriteindex];
		}
	}
}
