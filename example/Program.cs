/*
 * Builds a scene and runs one second. It then sends a collider tagged with each argument (Player
 * when none are given) into both stops. After every step, and once more nine seconds on, it prints
 * the sound, marker, passenger, bus, player and handle states.
 */
using UnityEngine;

var scene = new Scene ();
var stop = scene.stop;
var stop2 = scene.stop2;
string Shown(GameObject g) => g.activeSelf ? "shown" : "hidden";
string On(Behaviour b) => b.enabled ? "on" : "off";
void Run(string when, int seconds){
	for (var i = 0; i < seconds; i++)
		GameObject.Frame (1);
	Console.WriteLine ($"{when}: sound {(scene.sound.isPlaying ? "playing" : "paused")}, markers {Shown (stop.pickStop)}/{Shown (stop2.pickStop)}, " +
		$"passengers {Shown (stop.humans)}/{Shown (stop.humans1)}/{Shown (stop2.humans)}, buses {string.Join ("/", scene.buses.Select (b => b.constraints))}, " +
		$"player {stop2.Player.GetComponent<Rigidbody> ().constraints}, handles {On (stop.passengerHandle)}/{On (stop.passengerHandle1)}/{On (stop2.passengerHandle)}");
}
Run ("start", 1);
foreach (var tag in args.Length > 0 ? args : new[] { "Player" }) {
	scene.Enter (tag);
	Run (tag, 1);
}
Run ("nine seconds later", 9);
