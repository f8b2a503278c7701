// Does the engine's part: lays out the objects the scripts look for, then runs Start and Update.
using System;
using System.Linq;
using UnityEngine;

public static class Scene {
	public static Turret turret;
	public static GunRay gun;
	public static PingPong man;

	public static void Layout () {
		GameObject.all.Clear ();
		Time.time = 0;
		turret = new GameObject ("Turret").AddComponent<Turret> ();
		turret.fireTrail = new GameObject ("FireTrail").transform;
		turret.fireTrail.gameObject.SetActive (false);
		new GameObject ("ServoSound").AddComponent<AudioSource> ();
		// Turned 90 degrees about x, the gun's up axis aims at the Player.
		gun = new GameObject ("Gun").AddComponent<GunRay> ();
		gun.transform.rotation = new Vector3 (90, 0, 0);
		gun.projectile = new GameObject ("Missile").AddComponent<Rigidbody> ();
		man = new GameObject ("Man").AddComponent<PingPong> ();
		man.transform.position = new Vector3 (0, 0, 9);
		new GameObject ("Player").AddComponent<Collider> ().transform.position = new Vector3 (0, 0, 15);
		turret.Start ();
		gun.Start ();
		man.Start ();
	}

	public static void Main () {
		Layout ();
		for (int frame = 1; frame <= 40; frame++) {
			Time.time = frame / 10f;
			turret.Update ();
			gun.Update ();
			man.Update ();
		}
		Console.WriteLine ($"Turret turned {turret.transform.rotation.y} degrees, trail {turret.fireTrail.localScale}, servo playing {GameObject.Find ("ServoSound").audio.isPlaying}, missiles {GameObject.all.Count (g => g.name == "Missile(Clone)")}");
	}
}
