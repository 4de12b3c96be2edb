/*
 * Represents one button on the level map, whose level number is read back from the Content text
 * that the level controller writes. SetTextLevel hides the label and gift box based on that number
 * and the saved "MaxLevel". The controller calls SetStar or LockAll to show earned stars or hide
 * them. Every frame, the item matching "MaxLevel" pulls the scene's "planelv" marker under itself.
 * Clicking an unlocked item stores the level as "levelgame" and loads "Lever1".
 */
using System.Collections.Generic;
using System;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelItem : MonoBehaviour
{
    public Text Content;
    public GameObject text;
    public List<Image> Stars;// 3 sao
    public GameObject box; // hộp quà
    public Sprite dong;
    public Sprite bac;
    public Sprite vang;
    private int index;
    private int MaxLevel;

    void Awake()
    {


    }
    // Use this for initialization
    void Start()
    {
        this.gameObject.GetComponent<Button>().onClick.AddListener(itemlevelclick);
        List<LevelInfor> levelInfors = ReadWriteFile.ReadList<List<LevelInfor>>("score");
        SetTextLevel();

    }
    private void SetTextLevel()
    {
        // Content must hold a whole number by now, or Convert.ToInt32 throws.
        index = Convert.ToInt32(this.Content.text);
        if (index > PlayerPrefs.GetInt("MaxLevel", 1))
        {
            text.SetActive(false);
        }
        else if (index <= PlayerPrefs.GetInt("MaxLevel", 1))
        {
            // Example: with MaxLevel 12, level 10 hides both label and box, while level 15 is
            // locked and hides only its label.
            if (index == 5 || index == 10 || index == 15 || index == 20 || index == 25 || index == 30)
            {
                text.SetActive(false);
                box.SetActive(false);
            }
        }

    }

    // Update is called once per frame
    void Update()
    {
        index = Convert.ToInt32(this.Content.text);

        if (index == PlayerPrefs.GetInt("MaxLevel", 1))
        {

            GameObject planelv = GameObject.Find("planelv");
            planelv.transform.SetParent(transform);

            // The position is relative to the new parent, so the marker sits 80 units above this
            // item.
            planelv.GetComponent<RectTransform>().anchoredPosition = Vector2.up * 80;

        }
    }
    public void SetStar(int numStar)
    {

        // Example: numStar 2 turns stars 0 and 1 on, shows star 2 as off, and gives the box the
        // bac sprite. With 0, all three show as off and the box is left as it was.
        for (int i = 0; i < numStar; i++)
        {
            Stars[i].sprite = LevelControler.Instance.StarOn;
            Stars[i].gameObject.SetActive(true);
        }

        for (int i = numStar; i < 3; i++)
        {
            Stars[i].sprite = LevelControler.Instance.StarOff;
            Stars[i].gameObject.SetActive(true);
        }

        switch (numStar)
        {
            case 1:
                box.SetActive(true);
                box.GetComponent<Image>().sprite = dong;
                break;
            case 2:
                box.SetActive(true);
                box.GetComponent<Image>().sprite = bac;
                break;
            case 3:
                box.SetActive(true);
                box.GetComponent<Image>().sprite = vang;
                break;
        }
    }



    public void LockAll()
    {
        for (int i = 0; i < 3; i++)
        {

            Stars[i].gameObject.SetActive(false);
        }
    }
    void itemlevelclick()
    {
        print("click");
        MaxLevel = PlayerPrefs.GetInt("MaxLevel", 1);
        int level = Convert.ToInt32(Content.text);
        // Clicks on locked levels do nothing. timeScale goes back to 1 because the pause screen
        // sets it to 0.
        if (level <= MaxLevel)
        {
            Time.timeScale = 1;
            SoundController.Instance.PlaySoundEffect(Sounds.button);
            PlayerPrefs.SetInt("statusDan", 1);
            PlayerPrefs.SetInt("levelgame", level);
            Application.LoadLevel("Lever1");
        }
    }
}
