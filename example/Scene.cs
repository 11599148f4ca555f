/*
 * Creates every object the two stop scripts use and assigns it to their fields, keeping the five
 * buses' Rigidbodies for callers to read; Enter then makes a tagged collider and hands it to both
 * stops' OnTriggerEnter.
 */
using UnityEngine;

// One level as the editor would join it.
public class Scene {
	public AudioSource sound;
	public coinTrigger stop;
	public coinTrigger2 stop2;
	public Rigidbody[] buses;

	public Scene(){
		sound = new GameObject ("stopaudio", typeof(AudioSource)).GetComponent<AudioSource> ();
		stop = new GameObject ("stop").AddComponent<coinTrigger> ();
		stop.humans = Humans ();
		stop.humans1 = Humans ();
		stop.pickStop = new GameObject ("pickStop");
		stop.bus1 = Bus ("bus1");
		stop.bus2 = Bus ("bus2");
		stop.bus3 = Bus ("bus3");
		stop.bus4 = Bus ("bus4");
		stop.bus5 = Bus ("bus5");
		buses = new[] { stop.bus1, stop.bus2, stop.bus3, stop.bus4, stop.bus5 }.Select (b => b.GetComponent<Rigidbody> ()).ToArray ();
		stop.passengerHandle = Handle ();
		stop.passengerHandle1 = Handle ();
		stop2 = new GameObject ("stop2").AddComponent<coinTrigger2> ();
		stop2.humans = Humans ();
		stop2.pickStop = new GameObject ("pickStop");
		// Made with Bus so the player carries a Rigidbody whose constraints callers read; only its
		// name is Player, while its tag stays Untagged.
		stop2.Player = Bus ("Player");
		stop2.passengerHandle = Handle ();
	}

	static GameObject Humans() => new GameObject ("humans", typeof(Animation));
	static GameObject Bus(string name) => new GameObject (name, typeof(Rigidbody));
	static PasengerHandle Handle() => new GameObject ("passengerHandle").AddComponent<PasengerHandle> ();

	// A collider with this tag drives into both stops.
	public void Enter(string tag){
		// Each call leaves a new object in the scene, named and tagged with the argument.
		var collider = new GameObject (tag, typeof(Collider)) { tag = tag }.GetComponent<Collider> ();
		stop.gameObject.SendMessage ("OnTriggerEnter", collider);
		stop2.gameObject.SendMessage ("OnTriggerEnter", collider);
	}
}
