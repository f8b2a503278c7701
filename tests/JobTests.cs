/*
 * Xunit tests that rebuild the scene with Scene.Layout, set Time.time by hand and call each
 * script's Update directly, then check rotations, active flags, audio state and spawned
 * Missile(Clone) objects. Layout clears GameObject.all first, so objects from one test don't carry
 * into the next.
 */
using UnityEngine;
using Xunit;

public class JobTests {
	[Fact]
	public void TurretWaitsASecondThenTurns () {
		Scene.Layout ();
		Turret turret = Scene.turret;
		Time.time = 1;
		turret.Update ();
		Assert.Equal (0, turret.transform.rotation.y);
		Time.time = 1.1f;
		turret.Update ();
		Assert.Equal (10, turret.transform.rotation.y);
		Assert.True (GameObject.Find ("ServoSound").audio.isPlaying);
		Assert.True (turret.fireTrail.gameObject.activeSelf);
		Assert.Equal ("(5.1, 50.1, 15.5)", turret.fireTrail.localScale.ToString ());
	}

	[Fact]
	public void GunFiresAtPlayer () {
		Scene.Layout ();
		Time.time = 2;
		Scene.gun.Update ();
		Scene.gun.Update ();
		Assert.Equal ("(0.0, 0.0, 10.0)", Assert.Single (GameObject.all, g => g.name == "Missile(Clone)").GetComponent<Rigidbody> ().velocity.ToString ());
	}

	[Fact]
	public void GunHoldsFireWhenBlockedOrOutOfReach () {
		Scene.Layout ();
		// With a Collider on the Man at z 9, the ray from the gun at the origin along +z enters
		// him at 8.5, ahead of the Player at 14.5.
		Scene.man.gameObject.AddComponent<Collider> ();
		Time.time = 2;
		Scene.gun.Update ();
		Scene.man.gameObject.SetActive (false);
		// With the Man inactive, the ray now first meets the Player at 18.5, one radius short of
		// 19.
		GameObject.Find ("Player").transform.position = new Vector3 (0, 0, 19);
		Time.time = 3;
		Scene.gun.Update ();
		Assert.Null (GameObject.Find ("Missile(Clone)"));
	}

	[Fact]
	public void WalkerTurnsBackForPlayerOrMan () {
		Scene.Layout ();
		Scene.man.Update ();
		Assert.Equal (180, Scene.man.transform.rotation.y);
		GameObject.Find ("Player").SetActive (false);
		new GameObject ("Man").AddComponent<Collider> ().transform.position = new Vector3 (0, 0, 5);
		Scene.man.Update ();
		Scene.man.Update ();
		Assert.Equal (360, Scene.man.transform.rotation.y);
	}
}
