using UnityEngine;

[System.Serializable]
public class GunRay : MonoBehaviour {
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
// Needs an active object named Gun; the ray below follows its local up axis.
gunTransform = GameObject.Find ("Gun").transform;
}
// Update is called once per frame
public void Update ()
{
	// set direction to "gun" facing direction
dirF = gunTransform.TransformDirection(Vector3.up);
	// Only the nearest collider within 18 units counts, so anything in front of the player blocks
	// the shot.
	if (Time.time > nextFireTime && Physics.Raycast(thisTransform.position, dirF, out hitF, 18))
			if (hitF.collider.name == "Player") {
			print("Fire at Player");
			Rigidbody missile = Instantiate (projectile, transform.position, transform.rotation);
			// Launch speed is 10 units per second along this object's local up.
			missile.velocity = transform.TransformDirection(Vector3.up*10);
			}
	// set next fire call time
	if (Time.time > nextFireTime)
		nextFireTime = Time.time + 0.1f;
}
}
