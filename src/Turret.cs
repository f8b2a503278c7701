using UnityEngine;

[System.Serializable]
public class Turret : MonoBehaviour {
public Transform muzzleFlash;
public Transform fireTrail;

public Rigidbody projectile;
private Vector3 dirF;
private RaycastHit hitF;
private Vector3 offset;

// cache objects being referenced to
private Transform thisTransform;
private Transform gunTransform;

private GameObject gears;
private GameObject turret; 

private float nextFireTime;

public void Start () {
	// start count down for next fire else source will play continously
nextFireTime = Time.time + 1;
thisTransform = transform;
offset = new Vector3 (0.00f, 8.50f, 5.0f);
turret = GameObject.Find ("Turret");
gunTransform = GameObject.Find ("Gun").transform;
}
// Update is called once per frame
public void Update ()
{
	// set next fire call time
	if (Time.time > nextFireTime){
		// Runs SearchAndFire at most once a second, the first about one second after Start.
		nextFireTime = Time.time + 1.0f;
		SearchAndFire();
	}
}
public void SearchAndFire () 
{

	// Ten degrees a call gives a full sweep in 36 calls, about 36 seconds.
	turret.transform.Rotate(new Vector3 (0,10,0));
	// ServoSound must exist with an audio source.
	gears = GameObject.Find ("ServoSound");
gears.audio.Play();
	
		fireTrail.gameObject.SetActive (true);
		fireTrail.localScale = new Vector3(5.1f,50.1f,15.5f);
}
}
