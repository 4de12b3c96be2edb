/*
 * Runs the level-map screen's buttons and the paid power upgrade. Awake loads the cost table from
 * the "upgrade" text resource and shows the saved money. Start depends on that table: it uses the
 * saved "index" to pick the current cost, then wires each button. SetPower reads money and index
 * from PlayerPrefs, charges the current cost, and writes back money, index, "ScoreDan" and the
 * bar's fill as "Pow". The back button and Escape both return to "Main Menu"; the back button
 * shows an ad first.
 */
using System.Collections.Generic;
using System;
using UnityEngine.UI;
using UnityEngine;


public class ActionBtnMapLevel : MonoBehaviour
{
    public GameObject PopupShop;
    public GameObject PopupUpgrade;
    public Button BtnBack;
    public Button BtnShop;
    public Button BtnUpgrade;
    public Button BtnExit;
    public Button BtnPow;
    public GameObject Power;
    public int giatri;
    public int index;
    private int Cost;
    public float pow;
    public int scoredan;
    private int Money;
	public Text TextCost;
    public List<int> listMoney;

    void Awake()
    {
        //level up
        CreatLevelUp();
        //diem
        int money = PlayerPrefs.GetInt("Money");
		GameObject.Find("money").GetComponent<Text> ().text = money.ToString ();
    }

    // Use this for initialization
    void Start()
    {
        // The fill comes back from "Pow", which SetPower saves after each purchase, and is 0 when
        // nothing was saved.
        Power.GetComponent<Image>().fillAmount = PlayerPrefs.GetFloat("Pow");
        index = PlayerPrefs.GetInt("index");
        // SetPower never saves an index past the last entry, so this lookup stays in range while
        // the table is unchanged.
        TextCost.text = listMoney[index].ToString();
        BtnBack.onClick.AddListener(ActionBtnBackClick);
        BtnShop.onClick.AddListener(BtnShopClick);
        BtnUpgrade.onClick.AddListener(BtnUpgradeClick);
        BtnExit.onClick.AddListener(BtnExitClick);
        BtnPow.onClick.AddListener(SetPower);
    }
    void Update()
    {
        //trở về mainmenu
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("Main Menu");
        }
    }
    //back về mainmenu
    public void ActionBtnBackClick()
    {
        ManagerAds.ShowAdmobFull();
        API.MarketSearchStore();
        print("QC");
        SoundController.Instance.PlaySoundEffect(Sounds.button);
        Application.LoadLevel("Main Menu");
    }
    //mở mua quai
    public void BtnShopClick()
    {
        PopupShop.SetActive(true);
    }
    //mở nâng cấp máu
    public void BtnUpgradeClick()
    {
        PopupUpgrade.SetActive(true);
    }
    //thoát nâng cấp máu
    public void BtnExitClick()
    {
        // Closing both popups lets one exit button serve the shop and the upgrade panel.
        PopupShop.SetActive(false);
        PopupUpgrade.SetActive(false);
    }
    //Nâng cấp máu

    public void SetPower()
    {
        // Money and index are re-read from PlayerPrefs rather than taken from the fields, so money
        // earned elsewhere counts.
        index = PlayerPrefs.GetInt("index");
        Money = PlayerPrefs.GetInt("Money");
        // Cost is listMoney[index]. A purchase shows the next cost, so the last entry is only
        // shown and never bought. Only a purchase adds the bullet damage bonus.
        if (index + 1 < listMoney.Count && Money >= listMoney[index])
        {
            Money -= listMoney[index];
            TextCost.text = listMoney[index + 1].ToString();
            scoredan = PlayerPrefs.GetInt("ScoreDan");
            // Each purchase adds 10 to the saved "ScoreDan".
            PlayerPrefs.SetInt ("ScoreDan", scoredan + 10);
            PlayerPrefs.SetInt("index", index + 1);
			GameObject.Find("money").GetComponent<Text> ().text = Money.ToString();
            PlayerPrefs.SetInt("Money", Money);
            // Example: from an empty bar, each purchase adds 0.1, so ten purchases fill it; Image
            // clamps fillAmount to 0..1.
            Power.GetComponent<Image>().fillAmount += 0.1f;
            PlayerPrefs.SetFloat("Pow", Power.GetComponent<Image>().fillAmount);
        }
    }
    public void CreatLevelUp()
    {
        listMoney = new List<int>();
        TextAsset textAsset = Resources.Load("upgrade") as TextAsset;
        // Example: the text "100,200,400" gives costs 100, 200 and 400 for index 0, 1 and 2.
        string[] array = textAsset.text.Split(',');
        foreach (var item in array)
        {
            listMoney.Add(Convert.ToInt32(item));
        }
    }
}
