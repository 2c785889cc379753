using UnityEngine;

public class Paddle : MonoBehaviour {
	public bool autoplay;
	private Vector3 Paddlepos = new Vector3 (0.5f, 1f, 0f);
	private Ball ball;
	// Use this for initialization
	void Start () {
		ball = GameObject.FindObjectOfType<Ball> ();
	}
	
	// Update is called once per frame
	void Update () {
		if (!autoplay){
			Movemouse ();
		} else {
			Autoplay ();
		}
		
	}

	void Autoplay() {
		Vector3 Paddlepos = new Vector3 (0.5f, 0.5f, 0f);
		// Follows the ball's x, kept between 0.5 and 15.5.
		Paddlepos.x = Mathf.Clamp (ball.transform.position.x, 0.5f, 15.5f);
		transform.position = Paddlepos;
	}

	void Movemouse() {
		//Pointmouse x/ bildschirmbreite = bewegungwert.
		//maus auf blickfeld begrenzen
		

		float MauszuPaddle = Input.mousePosition.x / Screen.width * 21.4f -2.7f; 
		Paddlepos.x = Mathf.Clamp (MauszuPaddle, -2.2f, 18.2f);
		transform.position = Paddlepos;
	}
}
