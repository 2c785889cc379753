/*
 * Holds the ball at a fixed offset from the paddle until the first left click launches it. After
 * launch, each collision plays its sound and adds a small random push to its velocity.
 */
using UnityEngine;

public class Ball : MonoBehaviour {

	private Paddle paddle;
	private Vector3 PaddletoBall;
	private bool hasstarted;
	// Use this for initialization
	void Start () {
		paddle = GameObject.FindObjectOfType<Paddle>();
		// The offset is measured once at start and reapplied every frame before launch.
		PaddletoBall = this.transform.position - paddle.transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		if (!hasstarted) {
			this.transform.position = paddle.transform.position + PaddletoBall;
			if (Input.GetMouseButtonDown(0)) {
				print ("Maus geklickt!");
				hasstarted = true;
				this.rigidbody2D.velocity = new Vector2 (2f, 10f);
			}
						
		}
	
	}
	void OnCollisionEnter2D(Collision2D bounce) {
		Vector2 tweak = new Vector2 (Random.Range (0f, 0.2f), Random.Range (0f, 0.2f));
		if (hasstarted) {
			audio.Play ();
			rigidbody2D.velocity += tweak;
		}

	}
}
