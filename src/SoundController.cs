/*
 * Keeps the music and sound preferences in PlayerPrefs in step with two toggles and plays or stops
 * the music source to match. Start writes the defaults on first run, then sets the toggles and the
 * music state; the toggle handlers write back on each change.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundController : MonoBehaviour
{

	//Music
	public Toggle music;
	public AudioSource Musix;

	//Sound
	public Toggle sound;
	public AudioSource Sound;
	// Use this for initialization
	void Start ()
	{
		//For First Time
		if (PlayerPrefs.GetInt ("music_first") == 0) 
		{
			PlayerPrefs.SetInt("music", 1);
			PlayerPrefs.SetInt ("music_first", 1);
		}

		if (PlayerPrefs.GetInt ("sound_first") == 0) 
		{
			PlayerPrefs.SetInt("sound", 1);
			PlayerPrefs.SetInt ("sound_first", 1);
		}
		CheckSoundToggle ();

		if (PlayerPrefs.GetInt ("music") == 1) 
		{
			if (Application.loadedLevel == 0) 
			{
				music.isOn = true;
			}
			Musix.Play ();
		} else 
		{
			if (Application.loadedLevel == 0) 
			{
				music.isOn = false;
			}
			Musix.Stop ();
		}


	}

	void CheckSoundToggle ()
	{

		if (PlayerPrefs.GetInt ("sound") == 1) 
		{
			if (Application.loadedLevel == 0) 
			{
				sound.isOn = true;
			}
		} else 
		{
			if (Application.loadedLevel == 0) 
			{
				sound.isOn = false;
			}
		}
	}

	//This function Called on Music Toggle
	public void ToggleMusic ()
	{
		if (music.isOn) 
		{
			PlayerPrefs.SetInt ("music", 1);
			Musix.Play ();
		} else 
		{
			PlayerPrefs.SetInt ("music", 0);
			// Pauses rather than stops, so turning music back on resumes from the same point.
			Musix.Pause ();
		}
	}

	//This function Called on Sound Toggle
	public void ToggleSound ()
	{
		if (sound.isOn) 
		{
			// Only the stored value changes; the click sound reads it on each press.
			PlayerPrefs.SetInt ("sound", 1);
            
		} else 
		{
			PlayerPrefs.SetInt ("sound", 0);
            
		}
	}
}
