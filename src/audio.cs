/*
 * Keeps a toggle button's sprite and an AudioSource's mute flag in step with the MusicStatus
 * preference, seeding it to ON on first run. MusicChange flips the stored value and also sets the
 * global listener volume.
 */
using UnityEngine;
using UnityEngine.UI;

public class audio : MonoBehaviour
{
	public Button musicButton;
	public Sprite MusicOn;
	public Sprite MusicOff;

	public AudioSource MusicAudio;
	
	void Awake() 
	{
		// Seeding ON guarantees one of the branches below matches on first launch.
		if (!PlayerPrefs.HasKey ("MusicStatus")) 
		{
			PlayerPrefs.SetString("MusicStatus","ON");
		}
		
		if (PlayerPrefs.GetString("MusicStatus")=="ON") 
		{
			musicButton.image.sprite = MusicOn;
			MusicAudio.mute=false;
		} 
		else if(PlayerPrefs.GetString("MusicStatus")=="OFF") 
		{
			musicButton.image.sprite = MusicOff;
			MusicAudio.mute=true;
		}
	}

	public void MusicChange()
	{
		if (PlayerPrefs.GetString("MusicStatus")=="ON") 
		{
            PlayerPrefs.SetString("MusicStatus","OFF");
            musicButton.image.sprite = MusicOff;
            // Zeroing the listener silences every audio source, not only MusicAudio.
            AudioListener.volume = 0f;
            MusicAudio.mute=true;
		} 
		else if(PlayerPrefs.GetString("MusicStatus")=="OFF") 
		{
            PlayerPrefs.SetString("MusicStatus","ON");
            musicButton.image.sprite = MusicOn;
            AudioListener.volume = 1f;
            MusicAudio.mute=false;
		}       
    }
}
