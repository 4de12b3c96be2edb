using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class LevelControler : MonoBehaviour {
    /// <summary>
    /// Static, so it is shared by all instances and keeps its value across scene loads.
    /// </summary>
    public static int index = 1;
    public Sprite lvOn;//level da hoan thanh
    public Sprite lvPlay; // level dang choi
    public Sprite lvLock; // chua choi
    public Sprite lvBoss; // boss chua chet
    public static LevelControler Instance;
    public Sprite StarOn;
    public Sprite StarOff;

    void Awake()
    {
        Instance = this;
    }
	// Use this for initialization
	void Start () {
        SetNameLevel();
	}

    /// <summary>
    /// Numbers the level items in sibling order from 1 and gives each its sprite by lock state.
    /// Creates the "score" list, one LevelInfor per level, when none is saved.
    /// </summary>
    void SetNameLevel()
    {
        List<LevelInfor> levelInfors = ReadWriteFile.ReadList<List<LevelInfor>>("score");
        if (levelInfors == null)
        {
            levelInfors = new List<LevelInfor>();
            for (int i = 0; i < transform.childCount; i++)
            {
                levelInfors.Add(new LevelInfor());
            }
            ReadWriteFile.SaveList<List<LevelInfor>>(levelInfors, "score");
        }
        int maxLevel = PlayerPrefs.GetInt("MaxLevel", 1);
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform child = transform.GetChild(i);
            int level = i + 1;
            child.name = level.ToString();
            LevelItem item = child.GetComponent<LevelItem>();
            item.Content.text = level.ToString();
            Image image = child.GetComponent<Image>();
            if (level < maxLevel)
            {
                image.sprite = lvOn;
                item.SetStar(levelInfors[i].NumStar);
            }
            else
            {
                // The level being played shows the boss sprite every fifth level.
                image.sprite = level > maxLevel ? lvLock : (level % 5 == 0 ? lvBoss : lvPlay);
                item.LockAll();
            }
        }
    }
	


   
}
