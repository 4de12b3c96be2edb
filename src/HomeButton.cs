/*
 * Handles the main-menu buttons. Play loads "MapLevel", and rate and more open the same store page
 * built from the saved "market_package" string. Sound toggles global audio, and quit or Escape
 * shows the exit popup rather than quitting. Start matches the sound icon and isMuted to
 * AudioListener.volume before wiring the buttons, so the toggle starts from the real audio state.
 */
using UnityEngine;
using UnityEngine.UI;

public class HomeButton : MonoBehaviour
{
    public Button BtnPlay;
    public Button BtnRate;
    public Button BtnSound;
    public Button BtnQuit;
    public Button BtnMore;
	public GameObject PopupExit;
    private bool isMuted = false;

    public Sprite soundOn;
    public Sprite soundOff;

    void Start()
    {
        // AudioListener.volume outlives scene loads, so the icon and the muted flag follow it. A
        // value other than 0 or 1 keeps the default sprite.
        if (AudioListener.volume == 1)
        {
            BtnSound.GetComponent<Image>().sprite = soundOn;
        }
        else if (AudioListener.volume == 0)
        {
            BtnSound.GetComponent<Image>().sprite = soundOff;
            isMuted = true;
        }
        BtnPlay.onClick.AddListener(ActionBtnPlayClick);
        BtnRate.onClick.AddListener(ActionBtnRateClick);
        BtnSound.onClick.AddListener(ActionBtnSoundClick);
        BtnQuit.onClick.AddListener(ActionBtnQuitClick);
        BtnMore.onClick.AddListener(ActionBtnMoreClick);
    }
    void Update()
    {
        // Escape goes through the quit button's handler, so it also plays the click sound and only
        // opens the popup.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            ActionBtnQuitClick();
        }
    }
    public void ActionBtnPlayClick()
    {
        SoundController.Instance.PlaySoundEffect(Sounds.button);
        // The scene is loaded by name, so "MapLevel" must be in the build's scene list.
        Application.LoadLevel("MapLevel");
    }
    public void ActionBtnRateClick()
    {
        SoundController.Instance.PlaySoundEffect(Sounds.button);
        Application.OpenURL("market://details?id=" + PlayerPrefs.GetString("market_package"));
    }
    public void ActionBtnMoreClick()
    {
        SoundController.Instance.PlaySoundEffect(Sounds.button);
        Application.OpenURL("market://details?id=" + PlayerPrefs.GetString("market_package"));
    }
    public void ActionBtnSoundClick()
    {
        SoundController.Instance.PlaySoundEffect(Sounds.button);
        // Pause, volume and sprite change together so they stay in step.
        if (!isMuted)
        {
            // Start checks volume 0 on the next visit to show the muted icon; setting pause alone
            // would not be seen there.
            isMuted = true;
            AudioListener.pause = true;
            AudioListener.volume = 0;
            BtnSound.GetComponent<Image>().sprite = soundOff;
        }
        else
        {
            isMuted = false;
            AudioListener.pause = false;
            AudioListener.volume = 1;
            BtnSound.GetComponent<Image>().sprite = soundOn;
        }

    }
    public void ActionBtnQuitClick()
	{
        SoundController.Instance.PlaySoundEffect(Sounds.button);
        PopupExit.SetActive(true);

	}
}
