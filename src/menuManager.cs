/*
 * Runs the main menu: hides the large native ad and shows the banner on Start, and opens settings
 * and exit-confirmation panels. Escape is routed by two flags. Exit shows the native and quit ads,
 * Yes quits, and No hides the panel and the native ad.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class menuManager : MonoBehaviour {
	public GameObject exitPanel;
	public GameObject settingsPanel;
	public bool isSetting ;
	public bool isQuit ;
	public void Awake()
	{
	}

	void Start () {

		AdsManager.Instance.HideLargeNative();
		AdsManager.Instance.showBanner();

	}
	// Update is called once per frame
	void Update () {
		// Precedence: an open settings panel is closed first; otherwise isQuit decides whether
		// Escape opens or dismisses the exit panel.
		if(Input.GetKeyDown(KeyCode.Escape) && isSetting == true){
			SettingOk();
		}
		else if(Input.GetKeyDown(KeyCode.Escape) && isSetting == false && isQuit == false){
			Exit ();
		}else if(Input.GetKeyDown(KeyCode.Escape) && isSetting == false && isQuit == true){
			No();
		}
	}

	public void Setting()
	{
		isSetting = true;
		settingsPanel.SetActive (true);
	}

	public void More()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample%20Studio&hl=en");
	}

	public void Share()
	{
		SocialNetworks.ShareURL("Extreme Traffic Car Rush", "https://play.google.com/store/apps/details?id=YOUR_PACKAGE_ID");
	}

	public void Exit()
    {
		// isQuit must be set here so the next Escape calls No instead of reopening the panel.
		isQuit = true;
		exitPanel.SetActive (true);
		AdsManager.Instance.ShowLargeNative ();
		AdsManager.Instance.QuitAD ();
	}
	public void SettingOk()
	{
		isSetting=false;
		settingsPanel.SetActive(false);

	}
	public void Yes()
    {
        // Application.Quit has no effect when running inside the editor.
        Application.Quit();
	}
	public void No()
	{
		isQuit = false;
		exitPanel.SetActive(false);
		AdsManager.Instance.HideLargeNative ();
	}
}
