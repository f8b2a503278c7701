using UnityEngine;

[System.Serializable]
public class PingPong : MonoBehaviour {
private Vector3 dirF;
private RaycastHit hitF;
private Vector3 offset;

// cache objects being referenced to
private Transform thisTransform;

public void Start () {
thisTransform = transform;
}
// Update is called once per frame
public void Update ()
{
	// set direction to facing direction
dirF = thisTransform.TransformDirection(Vector3.forward);
	// Only the nearest collider within 10 units along local forward is checked.
	if (Physics.Raycast(thisTransform.position, dirF, out hitF, 10))
			if (hitF.collider.name == "Player") {
			print("Wall2 Ahead of Man");
			// A 180 degree turn about Y reverses facing; a Man ahead gets the same turn.
			thisTransform.Rotate(new Vector3 (0,180,0));
					
			}
			else if (hitF.collider.name == "Man"){
				
			print("Man ahead of Man");
				thisTransform.Rotate(new Vector3 (0,180,0));
		}
}
}
