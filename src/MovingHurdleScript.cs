/*
 * Moves an object forward along world z until it meets a Cars-tagged trigger at z 480 or beyond,
 * then turns it about the world y axis.
 */
using UnityEngine;

public class MovingHurdleScript : MonoBehaviour {

	public bool CarOne;
	public bool CarTwo;

	public float tiltAngle =180;
	// Use this for initialization
	void Start () 
	{
		CarOne = true;
	}
	
	// Update is called once per frame
	void Update () 
	{

		if (CarOne) 
		{
			// Moves 0.5 units per frame, so the speed depends on frame rate.
			transform.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z+0.5f);
		} 
		else if (!CarOne) 
		{
			// Turns at 25 degrees per second while the yaw is at most 180.
			if (transform.rotation.eulerAngles.y <= 180) 
			{
				transform.Rotate (0f, 25f * Time.deltaTime, 0f, Space.World);
			}
		}
	}
	public void OnTriggerEnter(Collider Other)
	{
		if (Other.gameObject.tag == "Cars") 
		{
			if (transform.position.z >= 480) 
			{
				CarOne = false;
			}
		}
	}
}
