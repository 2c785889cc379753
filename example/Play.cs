/*
 * Runs the game's components on the stub engine and prints the results: a scene with a manual
 * paddle gets a fake click and three brick hits, then a rebuilt one gets an autoplay paddle,
 * before the void is triggered and the game quits.
 */
#:project ../src/Game.csproj
// Does the engine's part, building each level as its scene would.
using UnityEngine;

Application.levels = new [] { "Start", "Level_01", "Level_02", "Lose" };
Make<Levelmanager> ().LoadLevel ("Level_01");
foreach (bool autoplay in new [] { false, true }) {
	Make<Levelmanager> ();
	Make<MusicPlayer> ();
	Paddle paddle = Make<Paddle> ();
	paddle.autoplay = autoplay;
	Ball ball = Make<Ball> ();
	ball.transform.position.y = 1.5f;
	ball.gameObject.AddComponent<Rigidbody2D> ();
	ball.gameObject.AddComponent<AudioSource> ().clip = new AudioClip { name = "bounce" };
	Brick brick = Make<Brick> ("Brekable");
	brick.hitsprites = new [] { new Sprite { name = "cracked" } };
	brick.Kaputt = new AudioClip { name = "Kaputt" };
	SpriteRenderer renderer = brick.gameObject.AddComponent<SpriteRenderer> ();
	Brick plain = Make<Brick> ();
	Make<VoidScript> ();
	Send ("Start");
	Send ("Update");
	Console.WriteLine ($"Paddle at {paddle.transform.position}, ball at {ball.transform.position}");
	if (autoplay) break;
	Input.buttonDown = 0;
	Send ("Update");
	// The stub reports a click on every call while buttonDown is 0, so it is cleared after one
	// Update.
	Input.buttonDown = -1;
	foreach (Brick hit in new [] { plain, brick, brick }) {
		ball.gameObject.SendMessage ("OnCollisionEnter2D");
		hit.gameObject.SendMessage ("OnCollisionExit2D");
		// The renderer starts with no sprite, hence the null check.
		Console.WriteLine ($"Ball velocity {ball.rigidbody2D.velocity}, brick sprite {renderer.sprite?.name}");
	}
}
Send ("OnTriggerEnter2D");
Make<Levelmanager> ().QuitLevel ();

static T Make<T> (string? tag = null) where T : Component, new () => new GameObject (tag) { tag = tag }.AddComponent<T> ();

static void Send (string message) {
	// Walks a copy of the scene, since a handler that loads a level or destroys an object changes
	// the list mid-loop.
	foreach (GameObject g in GameObject.scene.ToArray ()) g.SendMessage (message);
}
