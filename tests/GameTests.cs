/*
 * Tests the game's components on the stub engine: each test builds objects with Make, delivers
 * messages with Send as the engine would, and asserts positions, sound, sprites and level indices.
 * The constructor resets the stub's static state, and xUnit runs it before every test because it
 * makes a new instance for each one.
 */
using UnityEngine;
using Xunit;
using static Xunit.Assert;

// One class, as the scene is static.
public class GameTests {
	public GameTests () {
		GameObject.scene.Clear ();
		Input.buttonDown = -1;
		// Puts the mouse at 400, half the stub's 800-pixel screen.
		Input.mousePosition.x = Screen.width / 2;
		Application.levels = new [] { "Start", "Level_01", "Level_02", "Lose" };
		Application.loadedLevel = 1;
	}

	static T Make<T> (string tag = null) where T : Component, new () => new GameObject (tag) { tag = tag }.AddComponent<T> ();

	static void Send (string message) {
		foreach (GameObject g in GameObject.scene.ToArray ()) g.SendMessage (message);
	}

	[Fact]
	public void AutoplayPaddleFollowsBall () {
		Paddle paddle = Make<Paddle> ();
		paddle.autoplay = true;
		Make<Ball> ().transform.position.x = 20f;
		Send ("Start");
		Send ("Update");
		// The paddle is expected to stop at x 15.5 rather than reach the ball at 20.
		Equal (new Vector3 (15.5f, 0.5f, 0f), paddle.transform.position);
	}

	[Fact]
	public void PaddleFollowsMouseWithBallUntilClickThenBallBounces () {
		Make<Paddle> ();
		Ball ball = Make<Ball> ();
		ball.gameObject.AddComponent<Rigidbody2D> ();
		ball.gameObject.AddComponent<AudioSource> ().clip = new AudioClip ();
		ball.transform.position.y = 1.5f;
		Send ("Start");
		Send ("Update");
		Send ("OnCollisionEnter2D");
		Equal (new Vector3 (8f, 2.5f, 0f), ball.transform.position);
		False (ball.audio.isPlaying);
		Input.buttonDown = 0;
		Send ("Update");
		Send ("OnCollisionEnter2D");
		Vector2 velocity = ball.rigidbody2D.velocity;
		True (ball.audio.isPlaying);
		InRange (velocity.x, 2f, 2.2f);
		InRange (velocity.y, 10f, 10.2f);
	}

	[Fact]
	public void BricksCrackAndBreakAndTheLastLoadsNextLevel () {
		Make<Levelmanager> ();
		Brick brick = Make<Brick> ("Brekable");
		Brick other = Make<Brick> ("Brekable");
		brick.hitsprites = new [] { new Sprite (), new Sprite () };
		other.hitsprites = new Sprite [0];
		brick.Kaputt = other.Kaputt = new AudioClip ();
		SpriteRenderer renderer = brick.gameObject.AddComponent<SpriteRenderer> ();
		Make<Brick> ();
		Send ("Start");
		foreach (Sprite sprite in brick.hitsprites) {
			Send ("OnCollisionExit2D");
			Same (sprite, renderer.sprite);
		}
		// The brick with no crack sprites is expected to be gone after its first hit, and the stub
		// converts a destroyed object to false.
		False (other);
		Equal (1, Application.loadedLevel);
		// This third hit breaks the last tagged brick, and the untagged one from Make<Brick>() is
		// expected not to hold back the next level.
		Send ("OnCollisionExit2D");
		Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void VoidAndButtonsLoadLevelsOrQuit () {
		Levelmanager levelmanager = Make<Levelmanager> ();
		Make<VoidScript> ();
		Send ("OnTriggerEnter2D");
		Equal (3, Application.loadedLevel);
		Brick.brickcount = 3;
		levelmanager.LoadLevel ("Start");
		Equal (0, Application.loadedLevel);
		Equal (0, Brick.brickcount);
		levelmanager.QuitLevel ();
		True (Application.quitRequested);
	}

	[Fact]
	public void FirstMusicPlayerOutlivesLevelLoads () {
		MusicPlayer first = Make<MusicPlayer> ();
		Application.LoadLevel (2);
		True (first);
		// Make delivers only Awake, so the second player must be removed during Awake to pass this
		// check.
		False (Make<MusicPlayer> ());
	}
}
