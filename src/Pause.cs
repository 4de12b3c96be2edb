/*
 * Pauses play by stopping time and showing a popup, triggered by Escape or a button, and resumes
 * from the popup. Both are ignored once ManagerController shows win or game over, so they cannot
 * cover or undo those screens.
 */
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine;

public class Pause : MonoBehaviour
{
	public bool checktrue=false;
	public Text ShowLevel;
	public GameObject popUpPause;

	// Use this for initialization
	void Start ()
	{
		popUpPause.SetActive (false);
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {
			PauseScreen ();
		}
	}

	public void PauseScreen ()
	{
		if (ManagerController.Instance.isShowGameOver == false

		    &&ManagerController.Instance.isShowWin == false) {
            CameraShake.Ins.shake = 0;
            ManagerAds.ShowAdmobFull();
            checktrue = true;
            ShowLevel.text = "Level: " + PlayerPrefs.GetInt ("levelgame");
			popUpPause.SetActive (true);
			PlayerControler.Ins.isPlay = false;
			// timeScale 0 freezes scaled time and physics until btnResume restores 1.
			Time.timeScale = 0;
		}
	}

	public void btnResume ()
	{
		if (ManagerController.Instance.isShowGameOver == false
		    && ManagerController.Instance.isShowWin == false) {
			SoundController.Instance.PlaySoundEffect (Sounds.button);
			checktrue = false;
			Time.timeScale = 1;
			PlayerControler.Ins.isPlay = true;
			popUpPause.SetActive (false);
		}
	}


}
