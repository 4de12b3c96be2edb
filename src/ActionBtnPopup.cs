/*
 * A yes/no popup: yes quits the application, and no hides the popup's own GameObject so it can be
 * shown again.
 */
using UnityEngine;
using UnityEngine.UI;

public class ActionBtnPopup : MonoBehaviour
{
    public Button BtnYes;
    public Button BtnNo;

    // Use this for initialization
    void Start()
    {
        BtnYes.onClick.AddListener(ActionBtnYesClick);
        BtnNo.onClick.AddListener(ActionBtnNoClick);
    }
    public void ActionBtnYesClick()

    {
        Application.Quit();
    }
    public void ActionBtnNoClick()
    {
        gameObject.SetActive(false);
    }
}
