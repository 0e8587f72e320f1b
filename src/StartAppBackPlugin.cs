using UnityEngine;
using StartApp;

public class StartAppBackPlugin : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		StartApp.StartAppWrapper.loadAd ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			// The back key quits only when the StartApp wrapper returns false.
			if (!StartAppWrapper.onBackPressed (gameObject.name))
				exit ();
		}
	}

	void exit () 
	{
		Application.Quit ();
	}

}
