using UnityEngine;

public class AS_rotation : MonoBehaviour 
{
	public Vector3 Speed;
    
    void Start()
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
        // Applied every frame without deltaTime, so rotation rate depends on frame rate.
        transform.Rotate(Speed);
	}
}
