/*
 * Both facts build a fresh Scene, let one second pass and check that an Untagged collider leaves
 * everything as it was. They then send a Player collider and check the held state eight seconds
 * later and the released state one second after that.
 */
using UnityEngine;
using Xunit;

// One class: the stand-in's scene is static.
public class StopTests {
	/// <summary>
	/// Each Frame(1) moves the engine clock on by one, so every pass is one second of Starts, due
	/// Invokes and Updates.
	/// </summary>
	static void Seconds(int seconds){
		for (var i = 0; i < seconds; i++)
			GameObject.Frame (1);
	}

	[Fact]
	public void CoinTriggerHoldsTheBusesForNineSecondsOnlyForThePlayer(){
		var scene = new Scene ();
		var stop = scene.stop;
		// The first frame runs Start before any collider arrives.
		Seconds (1);
		scene.Enter ("Untagged");
		Seconds (1);
		Assert.False (scene.sound.isPlaying);
		Assert.All (scene.buses, b => Assert.Equal (RigidbodyConstraints.None, b.constraints));
		Assert.False (stop.passengerHandle.enabled || stop.passengerHandle1.enabled);
		scene.Enter ("Player");
		Seconds (8);
		Assert.True (scene.sound.isPlaying && stop.humans.GetComponent<Animation> ().isPlaying && stop.humans1.GetComponent<Animation> ().isPlaying);
		Assert.All (scene.buses, b => Assert.Equal (RigidbodyConstraints.FreezeAll, b.constraints));
		Assert.False (stop.pickStop.activeSelf);
		Assert.True (stop.passengerHandle.enabled && stop.passengerHandle1.enabled);
		Seconds (1);
		Assert.All (scene.buses, b => Assert.Equal (RigidbodyConstraints.None, b.constraints));
		Assert.False (stop.humans.activeSelf || stop.humans1.activeSelf);
	}

	[Fact]
	public void CoinTrigger2HoldsThePlayerForNineSecondsOnlyForThePlayer(){
		var scene = new Scene ();
		var stop = scene.stop2;
		// Read once, as the same Rigidbody is checked before, during and after the hold.
		var player = stop.Player.GetComponent<Rigidbody> ();
		Seconds (1);
		scene.Enter ("Untagged");
		Seconds (1);
		Assert.False (stop.passengerHandle.enabled);
		Assert.Equal (RigidbodyConstraints.None, player.constraints);
		scene.Enter ("Player");
		Seconds (8);
		Assert.Equal (RigidbodyConstraints.FreezeAll, player.constraints);
		Assert.True (stop.humans.GetComponent<Animation> ().isPlaying && stop.passengerHandle.enabled);
		Seconds (1);
		Assert.Equal (RigidbodyConstraints.None, player.constraints);
		Assert.False (stop.humans.activeSelf);
	}
}
