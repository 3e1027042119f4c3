/*
 * Drives a mode-and-weather selection screen. On Start it applies the saved MusicStatus preference
 * to the global audio volume and shows a banner ad. Mode handlers and weather handlers each light
 * one highlight in their own group and reveal or enable the matching next button. SelectMode
 * persists the chosen index, and Escape loads scene index 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class ModesManager : MonoBehaviour
{

	public GameObject Next_btn;
	public GameObject oneWaySelected;
	public GameObject twoWaySelected;
	public GameObject timeAttackSelected;
	public GameObject bombSelected;

	public GameObject sunnySelected;
	public GameObject nightSelected;
	public GameObject rainySelected;
	public GameObject stageNextBtn;

	void Start()
	{
        // If MusicStatus holds neither ON nor OFF, neither branch runs and the listener volume is
        // left as it was.
        if (PlayerPrefs.GetString("MusicStatus") == "ON")
        {
            AudioListener.volume = 1f;
        }
        else if (PlayerPrefs.GetString("MusicStatus") == "OFF")
        {
            AudioListener.volume = 0f;
        }

		AdsManager.Instance.showBanner ();

	}
	// Update is called once per frame
	void Update()
	{
		if (Input.GetKeyDown (KeyCode.Escape))
		{
			// Escape always goes to build index 1, the same target a back button would pass.
			ModesBack (1);
		}
	}

	public void SelectMode(int _modeIndex)
	{
		// Stored at once in PlayerPrefs with no range check, so any int a button passes is kept as
		// is.
		PlayerPrefs.SetInt ("SelectedModeIndex", _modeIndex);
	}

	public void oneWayClicked()
	{
		// Each of the four mode handlers enables Next and leaves exactly one highlight active, so
		// the highlights behave as a radio group.
		Next_btn.GetComponent<Button>().interactable=true;
		oneWaySelected.SetActive(true);
		twoWaySelected.SetActive(false);
		timeAttackSelected.SetActive(false);
		bombSelected.SetActive(false);
	}
	public void twoWayClicked()
	{
		Next_btn.GetComponent<Button>().interactable=true;
		oneWaySelected.SetActive(false);
		twoWaySelected.SetActive(true);
		timeAttackSelected.SetActive(false);
		bombSelected.SetActive(false);
	}
	public void timeAttackClicked()
	{
		Next_btn.GetComponent<Button>().interactable=true;
		oneWaySelected.SetActive(false);
		twoWaySelected.SetActive(false);
		timeAttackSelected.SetActive(true);
		bombSelected.SetActive(false);
	}

	public void bombClicked()
	{
		Next_btn.GetComponent<Button>().interactable=true;
		oneWaySelected.SetActive(false);
		twoWaySelected.SetActive(false);
		timeAttackSelected.SetActive(false);
		bombSelected.SetActive(true);
	}

	public void ModesBack(int levelIndex)
	{
		// The load starts asynchronously and is not awaited; levelIndex is a build-order index.
		SceneManager.LoadSceneAsync (levelIndex);
	}

	public void onClickSunny()
	{
		// Unlike the mode handlers, the stage button is revealed by activating its GameObject
		// rather than by setting interactable.
		stageNextBtn.SetActive(true);
		sunnySelected.SetActive (true);
		nightSelected.SetActive (false);
		rainySelected.SetActive (false);
	}
	public void onClicknight()
	{
		stageNextBtn.SetActive(true);
		sunnySelected.SetActive (false);
		nightSelected.SetActive (true);
		rainySelected.SetActive (false);
	}
	public void onClickrainy()
	{
		stageNextBtn.SetActive(true);
		sunnySelected.SetActive (false);
		nightSelected.SetActive (false);
		rainySelected.SetActive (true);
	}
}
